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
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
