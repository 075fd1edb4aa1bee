using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Stereo2Mono
{
    partial class LoadingPopup
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label loadingLabel;
        private PictureBox logoPictureBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.loadingLabel = new System.Windows.Forms.Label();
            this.logoPictureBox = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            SuspendLayout();
            // 
            // loadingLabel
            // 
            this.loadingLabel.AutoSize = true;
            this.loadingLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.loadingLabel.ForeColor = Color.FromArgb(234, 224, 213);
            this.loadingLabel.Location = new System.Drawing.Point(136, 290);
            this.loadingLabel.Name = "loadingLabel";
            this.loadingLabel.Size = new System.Drawing.Size(88, 25);
            this.loadingLabel.TabIndex = 0;
            this.loadingLabel.Text = "Loading...";
            this.loadingLabel.UseWaitCursor = true;
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.BackgroundImage = global::Stereo2Mono.Properties.Resources.logo_no_background;
            this.logoPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.logoPictureBox.Location = new System.Drawing.Point(0, 2);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(367, 275);
            this.logoPictureBox.TabIndex = 1;
            this.logoPictureBox.TabStop = false;
            // 
            // LoadingPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(34, 51, 59);
            this.ClientSize = new System.Drawing.Size(372, 336);
            this.Controls.Add(logoPictureBox);
            this.Controls.Add(this.loadingLabel);
            
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Text = "LoadingPopup";
            this.UseWaitCursor = true;
            this.Name = "LoadingPopup";
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
