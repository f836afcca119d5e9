namespace BulkWatermarkTool
{
    partial class NagPopup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.proLabel = new System.Windows.Forms.Label();
            this.getProButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // proLabel
            // 
            this.proLabel.Location = new System.Drawing.Point(12, 12);
            this.proLabel.Name = "proLabel";
            this.proLabel.Size = new System.Drawing.Size(360, 80);
            this.proLabel.TabIndex = 0;
            this.proLabel.Text = "Upgrade to the Pro version of Bulk Watermark Tool for:\r\n\r\n" +
    "  - Profiles: save and reload your watermark settings\r\n" +
    "  - Metadata: copyright, author and comments in every image\r\n" +
    "  - Image watermarks: mark your photos with your logo";
            // 
            // getProButton
            // 
            this.getProButton.Location = new System.Drawing.Point(186, 100);
            this.getProButton.Name = "getProButton";
            this.getProButton.Size = new System.Drawing.Size(105, 23);
            this.getProButton.TabIndex = 1;
            this.getProButton.Text = "Get Pro Version";
            this.getProButton.UseVisualStyleBackColor = true;
            this.getProButton.Click += new System.EventHandler(this.getProButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(297, 100);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // NagPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(384, 135);
            this.Controls.Add(this.proLabel);
            this.Controls.Add(this.getProButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NagPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Upgrade to Pro";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label proLabel;
        private System.Windows.Forms.Button getProButton;
        private System.Windows.Forms.Button closeButton;
    }
}
