/*
 * Holds a license key as a public field that callers read and assign directly.
 */
namespace BulkWatermarkTool
{
    public class GlobalSettings
    {
        public string LicenseKey = "";
    }
}
