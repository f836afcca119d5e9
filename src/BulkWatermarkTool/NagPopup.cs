using System;
using System.Windows.Forms;
using ProductManagement;

namespace BulkWatermarkTool
{
    /// <summary>
    /// Tells a Free or Trial user what the Pro version adds, with a link to get it.
    /// </summary>
    public partial class NagPopup : Form
    {
        public ProductManagerClient Manager;

        public NagPopup()
        {
            InitializeComponent();
        }
        //
        // open the product's "Create License" link
        //
        void getProButton_Click(object sender, EventArgs e)
        {
            try
            {
                Manager.GetServerLinks();
                PhotoUtils.LaunchBrowser(Manager.Links.ProductLinks[Manager.License.ProductName]["Create License"]);
            }
            catch (Exception ex)
            {
                Manager.Errors.Add("Exception in getProButton_Click(): " + ex.Message);
            }
        }

        void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
