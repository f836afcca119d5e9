using System;
using System.Windows.Forms;

namespace BulkWatermarkTool
{
    static class Program
    {
        //
        // main entry point for the application
        //
        [STAThread]
        static void Main()
        {
            // Mono's blocking web requests (licence service, links) can wait on a context
            // installed on the UI thread and time out; the program uses none.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
