using System;
using System.Collections.Generic;
using System.IO;

namespace BulkWatermarkTool
{
    /// <summary>
    /// Writes a watermarked copy of every image of the chosen types in the input folder into the
    /// output folder, at the same relative path.
    /// </summary>
    class BatchWatermark
    {
        //files written by the last run
        public int FileCounter = 0;

        //watermark drawing utility
        public PhotoUtils Utils = new PhotoUtils();

        public List<string> Errors = new List<string>();

        //set to stop the run after the current file
        public bool Cancel = false;

        //raised with the stage, files done and files found
        public event Action<BulkTask, int, int> OnProgress;

        private string _inputPath = "";
        private string _outputPath = "";
        private List<string> _fileTypes;
        private WatermarkInfo _profile;
        private bool _subFolders;
        private bool _overwriteFiles;

        private void NewError(string val)
        {
            Errors.Add(val);
        }
        //
        // settings for the next run
        //
        public void Initialize(string inputPath, List<string> fileTypes, string outputPath,
            WatermarkInfo profile, bool subFolders, bool overwriteFiles)
        {
            _inputPath = inputPath;
            _fileTypes = fileTypes;
            _outputPath = outputPath;
            _profile = profile;
            _subFolders = subFolders;
            _overwriteFiles = overwriteFiles;
            FileCounter = 0;
            Cancel = false;
        }
        //
        // scan the input folder, then watermark each image found
        //
        public void Run()
        {
            try
            {
                Progress(BulkTask.ScanFolders, 0, 0);
                ImageSearch search = new ImageSearch();
                search.FindImage(_inputPath, _fileTypes, _subFolders);
                List<string> images = search.Images ?? new List<string>();

                string inputFolder = Path.GetFullPath(_inputPath).TrimEnd(Path.DirectorySeparatorChar);
                for (int i = 0; i < images.Count && !Cancel; i++)
                {
                    Progress(BulkTask.BulkWatermark, i, images.Count);
                    string outputFile = Path.Combine(_outputPath, images[i].Substring(inputFolder.Length + 1));
                    WatermarkFile(images[i], outputFile);
                }
                Progress(BulkTask.BulkWatermark, images.Count, images.Count);
            }
            catch (Exception ex)
            {
                NewError("Exception in Run(): " + ex.Message);
            }
        }
        //
        // write one file unless it exists and may not be overwritten
        //
        void WatermarkFile(string inputFile, string outputFile)
        {
            try
            {
                if (File.Exists(outputFile) && !_overwriteFiles)
                {
                    return;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(outputFile));
                if (Utils.WatermarkFile(inputFile, outputFile, _profile))
                {
                    FileCounter++;
                }
                else
                {
                    NewError("Could not watermark " + inputFile);
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in WatermarkFile(): " + ex.Message);
            }
        }

        void Progress(BulkTask task, int done, int found)
        {
            if (OnProgress != null)
            {
                OnProgress(task, done, found);
            }
        }
    }
}
