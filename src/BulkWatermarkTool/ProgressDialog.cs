using System;
using System.Threading;
using System.Windows.Forms;

namespace BulkWatermarkTool
{
    /// <summary>
    /// Runs the batch off the UI thread while showing its progress, and closes when it ends.
    /// </summary>
    partial class ProgressDialog : Form
    {
        //batch to run
        public BatchWatermark WatermarkTool;

        public ProgressDialog()
        {
            InitializeComponent();
        }
        //
        // start the batch once the dialog shows
        //
        void ProgressDialog_Shown(object sender, EventArgs e)
        {
            WatermarkTool.OnProgress += OnProgress;
            Thread t = new Thread(RunBatch);
            t.Start();
        }

        void RunBatch()
        {
            WatermarkTool.Run();
            BeginInvoke(new Action(BatchDone));
        }

        void BatchDone()
        {
            WatermarkTool.OnProgress -= OnProgress;
            Close();
        }
        //
        // show stage and files done out of files found
        //
        void OnProgress(BulkTask task, int done, int found)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<BulkTask, int, int>(OnProgress), task, done, found);
                return;
            }
            if (task == BulkTask.ScanFolders)
            {
                taskLabel.Text = "Scanning folders...";
            }
            else
            {
                taskLabel.Text = string.Format("Watermarking {0} of {1} files", Math.Min(done + 1, found), found);
                progressBar.Maximum = Math.Max(found, 1);
                progressBar.Value = done;
            }
        }
        //
        // stop after the current file
        //
        void cancelButton_Click(object sender, EventArgs e)
        {
            WatermarkTool.Cancel = true;
            cancelButton.Enabled = false;
            taskLabel.Text = "Cancelling...";
        }
    }
}
