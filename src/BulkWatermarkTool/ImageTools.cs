/*
 * Declares an ImageTools class whose only member is an empty public constructor.
 */
using System.Drawing.Imaging;
using System.IO.Ports;

namespace BulkWatermarkTool
{
    class ImageTools
    {
        public ImageTools()
        {
        }
    }
}
