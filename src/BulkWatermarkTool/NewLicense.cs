/*
 * Shows a licence dialog and activates a typed key through Manager. On load it shows the caller's
 * Message and LicenseKey. A successful activation stores the key in Profiles.Settings, sets
 * ReturnStatus and closes. A failed one leaves the dialog open with the service's message.
 */
using System;
using System.Windows.Forms;
using ProductManagement;

namespace BulkWatermarkTool
{
    /// <summary>
    /// Licence activation dialog: sends the key to the licence service through Manager.
    /// </summary>
    public partial class NewLicense : Form
    {
        /// <summary>
        /// Both must be set before Activate is clicked, since activateButton_Click uses them
        /// without a null check.
        /// </summary>
        public WatermarkProfiles Profiles;
        public ProductManagerClient Manager;

        //message shown on opening, and the dialog's outcome for Form1
        public string Message = "";
        public string LicenseKey = "";

        //true once a key is activated
        public bool ReturnStatus = false;

        public NewLicense()
        {
            InitializeComponent();
        }

        void NewLicense_Load(object sender, EventArgs e)
        {
            messageLabel.Text = Message;
            licenseKeyTextBox.Text = LicenseKey;
        }
        //
        // activate the entered key
        //
        void activateButton_Click(object sender, EventArgs e)
        {
            try
            {
                string key = licenseKeyTextBox.Text.Trim();
                if (string.IsNullOrEmpty(key))
                {
                    messageLabel.Text = "Please enter a license key";
                    return;
                }

                string message = "";
                // The service fills message. On success it becomes the dialog's outcome text, and
                // on failure it is shown in the label.
                if (Manager.ActivateLicense(key, ref message))
                {
                    // The trimmed key is what gets saved, not the raw text box contents.
                    Profiles.Settings.LicenseKey = key;
                    ReturnStatus = true;
                    Message = message;
                    Close();
                    return;
                }
                messageLabel.Text = string.IsNullOrEmpty(message) ? "License activation failed" : message;
            }
            catch (Exception ex)
            {
                messageLabel.Text = "Exception in activateButton_Click(): " + ex.Message;
            }
        }

        void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        void NewLicense_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ReturnStatus is set before Close runs, so a successful activation keeps the
            // service's message. Cancel, Escape or the title bar close all replace Message here.
            if (!ReturnStatus)
            {
                Message = "License activation cancelled";
            }
        }
    }
}
