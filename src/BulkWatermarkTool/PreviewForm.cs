using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BulkWatermarkTool
{
    public partial class PreviewForm : Form
    {
        //images found by Form1's scan, and the one shown
        public List<string> FoundImages;
        public int PreviewImageIndex = 0;

        //watermark drawing utility
        public PhotoUtils Utils = new PhotoUtils();

        //raised when the user closes the window
        public event Action OnPreviewClosed;

        //raised with a user-facing message
        public event Action<string> OnPreviewError;

        //last watermark shown, redrawn by Previous and Next
        private WatermarkInfo _info;

        public PreviewForm()
        {
            InitializeComponent();
        }
        //
        // show the current image with the watermark drawn on it
        //
        public void PreviewCurrentImage(WatermarkInfo info)
        {
            _info = info;
            if (FoundImages == null || FoundImages.Count == 0)
            {
                ClearPreview();
                PreviewError("No images found in the input folder");
                return;
            }

            string file = FoundImages[PreviewImageIndex];
            try
            {
                Image image;
                using (Image source = Image.FromFile(file))
                {
                    //a copy, so the file is not held open
                    image = Utils.DrawWatermark(new Bitmap(source), info);
                }
                ClearPreview();
                previewPictureBox.Image = image;
                Text = string.Format("Preview {0} of {1}: {2}", PreviewImageIndex + 1, FoundImages.Count, Path.GetFileName(file));
            }
            catch (Exception)
            {
                ClearPreview();
                PreviewError("Could not read image " + file);
            }
        }
        //
        // empty the picture
        //
        public void ClearPreview()
        {
            Image old = previewPictureBox.Image;
            previewPictureBox.Image = null;
            if (old != null)
            {
                old.Dispose();
            }
        }

        void PreviewError(string message)
        {
            if (OnPreviewError != null)
            {
                OnPreviewError(message);
            }
        }

        void previousButton_Click(object sender, EventArgs e)
        {
            if (FoundImages != null && PreviewImageIndex > 0)
            {
                PreviewImageIndex--;
                PreviewCurrentImage(_info);
            }
        }

        void nextButton_Click(object sender, EventArgs e)
        {
            if (FoundImages != null && PreviewImageIndex < FoundImages.Count - 1)
            {
                PreviewImageIndex++;
                PreviewCurrentImage(_info);
            }
        }
        //
        // closing by the user only hides the window, Form1 shows it again
        //
        void PreviewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                if (OnPreviewClosed != null)
                {
                    OnPreviewClosed();
                }
            }
        }
    }
}
