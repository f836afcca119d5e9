using System;
using System.Collections.Generic;
using System.IO;

namespace BulkWatermarkTool
{
    class ImageSearch
    {
        private string _imageName = "";
        private List<string> _fileTypes;

        public List<string> Images;

        /// <summary>
        /// Returns the full path of the first match, or an empty string when nothing matches or the
        /// search fails.
        /// </summary>
        public string FindImage(string startingFolder, List<string> fileTypes, bool subFolders)
        {
            // Cleared first so a failed search never returns the previous call's match.
            _imageName = "";

            try
            {
                //create the list containing our found images
                Images = new List<string>();

                // FileIsImage reads the extensions from this field, so it is set before scanning.
                _fileTypes = fileTypes;

                //lets start scanning
                ScanFolder(new DirectoryInfo(startingFolder), subFolders);
    
                //set the _imageanme to the first item in our list
                if (Images != null && Images.Count > 0)
                {
                    _imageName = Images[0];
                }
            }
            catch (Exception)
            {
            }

            //and return the found imagename
            return _imageName;
        }

        /// <summary>
        /// Checks if the given file is of one of the input extensions.
        /// </summary>
        /// <param name="imageFile">The File to check.</param>
        /// <returns>true if the file is one of the input extensions, otherwise false.</returns>
        private bool FileIsImage(FileInfo imageFile)
        {
            //loop tru our filetypes
            try
            {
                // Matched without the dot and ignoring case, so "JPG" matches "photo.jpg". A file
                // with no extension makes Substring throw and counts as not an image.
                foreach (string c in _fileTypes)
                {
                    //we only need the extension string, not it's dot
                    if (imageFile.Extension.Substring(1, imageFile.Extension.Length - 1).ToLower() == c.ToLower())
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Does the searching
        /// </summary>
        /// <param name="currentFolder">The folder to scan</param>
        private void ScanFolder(DirectoryInfo currentFolder, bool subFolders)
        {
            //start scanning tru our currentfolder
            try
            {
                //get images
                foreach (FileInfo f in currentFolder.GetFiles())
                {
                    if (FileIsImage(f))
                    {
                        Images.Add(f.FullName);
                    }
                }

                //scan subfolders
                if (subFolders)
                {
                    // Files go in before subfolders are entered, so Images[0] comes from the
                    // starting folder when it has any match.
                    foreach (DirectoryInfo d in currentFolder.GetDirectories())
                    {
                        ScanFolder(d, subFolders);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
