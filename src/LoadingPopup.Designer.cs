using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Stereo2Mono
{
    partial class LoadingPopup
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label loadingLabel;
        private PictureBox pictureBox1;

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
            this.pictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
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
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::Stereo2Mono.Properties.Resources.logo_no_background;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(367, 275);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // LoadingPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(34, 51, 59);
            this.ClientSize = new System.Drawing.Size(372, 336);
            this.Controls.Add(pictureBox1);
            this.Controls.Add(this.loadingLabel);
            
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Text = "LoadingPopup";
            this.UseWaitCursor = true;
            this.Name = "LoadingPopup";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
