namespace Stereo2Mono;

partial class StereoToMono
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StereoToMono));
        this.convertButton = new System.Windows.Forms.Button();
        this.selectButton = new System.Windows.Forms.Button();
        this.outputTypeDropdown = new System.Windows.Forms.ComboBox();
        this.dragBox = new System.Windows.Forms.ListBox();
        this.clearSelectionButton = new System.Windows.Forms.Button();
        this.clearAllButton = new System.Windows.Forms.Button();
        this.wwiseConnectButton = new System.Windows.Forms.Button();
        this.disconnectWwiseButton = new System.Windows.Forms.Button();
        this.deleteSourceFilesCB = new System.Windows.Forms.CheckBox();
        this.deleteConvertedFilesCB = new System.Windows.Forms.CheckBox();
        this.suffixTextBox = new System.Windows.Forms.TextBox();
        this.suffixLabel = new System.Windows.Forms.Label();
        this.logoButton = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // convertButton
        // 
        this.convertButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(51)))), ((int)(((byte)(59)))));
        this.convertButton.Font = new System.Drawing.Font("Segoe UI", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        this.convertButton.Location = new System.Drawing.Point(1271, 621);
        this.convertButton.Name = "convertButton";
        this.convertButton.Size = new System.Drawing.Size(267, 71);
        this.convertButton.TabIndex = 0;
        this.convertButton.Text = "Start";
        this.convertButton.UseVisualStyleBackColor = false;
        this.convertButton.Click += new System.EventHandler(this.convertButton_Click);
        // 
        // selectButton
        // 
        this.selectButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(51)))), ((int)(((byte)(59)))));
        this.selectButton.Location = new System.Drawing.Point(1269, 220);
        this.selectButton.Name = "selectButton";
        this.selectButton.Size = new System.Drawing.Size(269, 34);
        this.selectButton.TabIndex = 1;
        this.selectButton.Text = "Select Files";
        this.selectButton.UseVisualStyleBackColor = false;
        this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
        // 
        // outputTypeDropdown
        // 
        this.outputTypeDropdown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(51)))), ((int)(((byte)(59)))));
        this.outputTypeDropdown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.outputTypeDropdown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(224)))), ((int)(((byte)(213)))));
        this.outputTypeDropdown.FormattingEnabled = true;
        this.outputTypeDropdown.Items.AddRange(new object[] {
            ".wav (16-bit, 1536Kbps)",
            ".wav (24-bit, 2304Kbps)",
            ".wav (tiny . wav, 705kbps)",
            ".mp3 (192 Kbps)",
            "Wwise (16-bit .wav, 1536Kbps)",
            "Wwise (24-bit, 2304Kbps)",
            "Wwise (tiny . wav, 705Kbps)"});
        this.outputTypeDropdown.Location = new System.Drawing.Point(1271, 582);
        this.outputTypeDropdown.Name = "outputTypeDropdown";
        this.outputTypeDropdown.Size = new System.Drawing.Size(267, 33);
        this.outputTypeDropdown.TabIndex = 2;
        // 
        // dragBox
        // 
        this.dragBox.AllowDrop = true;
        this.dragBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(51)))), ((int)(((byte)(59)))));
        this.dragBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(224)))), ((int)(((byte)(213)))));
        this.dragBox.FormattingEnabled = true;
        this.dragBox.ItemHeight = 25;
        this.dragBox.Location = new System.Drawing.Point(12, 12);
        this.dragBox.Name = "dragBox";
        this.dragBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
        this.dragBox.Size = new System.Drawing.Size(1251, 679);
        this.dragBox.TabIndex = 3;
        // 
        // clearSelectionButton
        // 
        this.clearSelectionButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(80)))), ((int)(((byte)(63)))));
        this.clearSelectionButton.Location = new System.Drawing.Point(1269, 260);
        this.clearSelectionButton.Name = "clearSelectionButton";
        this.clearSelectionButton.Size = new System.Drawing.Size(269, 34);
        this.clearSelectionButton.TabIndex = 4;
        this.clearSelectionButton.Text = "Clear Selection";
        this.clearSelectionButton.UseVisualStyleBackColor = false;
        this.clearSelectionButton.Click += new System.EventHandler(this.clearSelectionButton_Click);
        // 
        // clearAllButton
        // 
        this.clearAllButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(80)))), ((int)(((byte)(63)))));
        this.clearAllButton.Location = new System.Drawing.Point(1269, 300);
        this.clearAllButton.Name = "clearAllButton";
        this.clearAllButton.Size = new System.Drawing.Size(269, 34);
        this.clearAllButton.TabIndex = 5;
        this.clearAllButton.Text = "Clear All";
        this.clearAllButton.UseVisualStyleBackColor = false;
        this.clearAllButton.Click += new System.EventHandler(this.clearAllButton_Click);
        // 
        // wwiseConnectButton
        // 
        this.wwiseConnectButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(51)))), ((int)(((byte)(59)))));
        this.wwiseConnectButton.Location = new System.Drawing.Point(1269, 391);
        this.wwiseConnectButton.Name = "wwiseConnectButton";
        this.wwiseConnectButton.Size = new System.Drawing.Size(269, 34);
        this.wwiseConnectButton.TabIndex = 7;
        this.wwiseConnectButton.Text = "Connect To Wwise";
        this.wwiseConnectButton.UseVisualStyleBackColor = false;
        this.wwiseConnectButton.Click += new System.EventHandler(this.wwiseConnectButton_Click);
        // 
        // disconnectWwiseButton
        // 
        this.disconnectWwiseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(80)))), ((int)(((byte)(63)))));
        this.disconnectWwiseButton.Location = new System.Drawing.Point(1269, 431);
        this.disconnectWwiseButton.Name = "disconnectWwiseButton";
        this.disconnectWwiseButton.Size = new System.Drawing.Size(269, 34);
        this.disconnectWwiseButton.TabIndex = 8;
        this.disconnectWwiseButton.Text = "Disconnect To Wwise";
        this.disconnectWwiseButton.UseVisualStyleBackColor = false;
        this.disconnectWwiseButton.Click += new System.EventHandler(this.disconnectWwiseButton_Click);
        // 
        // deleteSourceFilesCB
        // 
        this.deleteSourceFilesCB.AutoSize = true;
        this.deleteSourceFilesCB.Location = new System.Drawing.Point(1271, 340);
        this.deleteSourceFilesCB.Name = "deleteSourceFilesCB";
        this.deleteSourceFilesCB.Size = new System.Drawing.Size(186, 29);
        this.deleteSourceFilesCB.TabIndex = 9;
        this.deleteSourceFilesCB.Text = "Delete Source Files";
        this.deleteSourceFilesCB.UseVisualStyleBackColor = true;
        // 
        // deleteConvertedFilesCB
        // 
        this.deleteConvertedFilesCB.AutoSize = true;
        this.deleteConvertedFilesCB.Location = new System.Drawing.Point(1269, 471);
        this.deleteConvertedFilesCB.Name = "deleteConvertedFilesCB";
        this.deleteConvertedFilesCB.Size = new System.Drawing.Size(214, 29);
        this.deleteConvertedFilesCB.TabIndex = 10;
        this.deleteConvertedFilesCB.Text = "Delete Converted Files";
        this.deleteConvertedFilesCB.UseVisualStyleBackColor = true;
        // 
        // suffixTextBox
        // 
        this.suffixTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(224)))), ((int)(((byte)(213)))));
        this.suffixTextBox.Location = new System.Drawing.Point(1271, 545);
        this.suffixTextBox.Name = "suffixTextBox";
        this.suffixTextBox.Size = new System.Drawing.Size(267, 31);
        this.suffixTextBox.TabIndex = 11;
        this.suffixTextBox.Text = "_mono";
        // 
        // suffixLabel
        // 
        this.suffixLabel.AutoSize = true;
        this.suffixLabel.Location = new System.Drawing.Point(1360, 517);
        this.suffixLabel.Name = "suffixLabel";
        this.suffixLabel.Size = new System.Drawing.Size(123, 25);
        this.suffixLabel.TabIndex = 12;
        this.suffixLabel.Text = "Custom Suffix";
        // 
        // logoButton
        // 
        this.logoButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(9)))), ((int)(((byte)(8)))));
        this.logoButton.BackgroundImage = global::Stereo2Mono.Properties.Resources.logo_no_background;
        this.logoButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
        this.logoButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.logoButton.ForeColor = System.Drawing.Color.Black;
        this.logoButton.Location = new System.Drawing.Point(1306, 12);
        this.logoButton.Name = "logoButton";
        this.logoButton.Size = new System.Drawing.Size(199, 188);
        this.logoButton.TabIndex = 14;
        this.logoButton.UseVisualStyleBackColor = false;
        this.logoButton.Click += new System.EventHandler(this.logoButton_Click);
        // 
        // StereoToMono
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.AutoSize = true;
        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(9)))), ((int)(((byte)(8)))));
        this.ClientSize = new System.Drawing.Size(1550, 705);
        this.Controls.Add(this.logoButton);
        this.Controls.Add(this.suffixLabel);
        this.Controls.Add(this.suffixTextBox);
        this.Controls.Add(this.deleteConvertedFilesCB);
        this.Controls.Add(this.disconnectWwiseButton);
        this.Controls.Add(this.wwiseConnectButton);
        this.Controls.Add(this.deleteSourceFilesCB);
        this.Controls.Add(this.outputTypeDropdown);
        this.Controls.Add(this.clearAllButton);
        this.Controls.Add(this.clearSelectionButton);
        this.Controls.Add(this.selectButton);
        this.Controls.Add(this.dragBox);
        this.Controls.Add(this.convertButton);
        this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(224)))), ((int)(((byte)(213)))));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "StereoToMono";
        this.Text = "Stereo2Mono";
        this.Load += new System.EventHandler(this.StereoToMono_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    

    #endregion
    private System.Windows.Forms.Button convertButton;
    private System.Windows.Forms.Button selectButton;
    private System.Windows.Forms.ComboBox outputTypeDropdown;
    private System.Windows.Forms.ListBox dragBox;
    private System.Windows.Forms.Button clearSelectionButton;
    private System.Windows.Forms.Button clearAllButton;
    private System.Windows.Forms.Button wwiseConnectButton;
    private System.Windows.Forms.Button disconnectWwiseButton;
    private System.Windows.Forms.CheckBox deleteSourceFilesCB;
    private System.Windows.Forms.CheckBox deleteConvertedFilesCB;
    private System.Windows.Forms.TextBox suffixTextBox;
    private System.Windows.Forms.Label suffixLabel;
    private System.Windows.Forms.Button logoButton;
}
