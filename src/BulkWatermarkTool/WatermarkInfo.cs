using System;
using System.Collections.Generic;
using System.Drawing;

namespace BulkWatermarkTool
{
    /// <summary>
    /// holds information about the watermark info
    /// 
    /// note: if more key/value pairs are added, make sure to modify:
    /// app settings (to new variable), and GUI
    /// </summary>
    public class WatermarkInfo
    {
        public string ProfileName = "";
        public string WatermarkText = "";
        public Color TextColor = System.Drawing.Color.White;
        public Color BackColor = System.Drawing.Color.Black;
        /// <summary>
        /// These defaults are what a loaded profile keeps for any field that is missing or fails to
        /// parse in NodeToProfile.
        /// </summary>
        public Font WatermarkFont = new Font("Arial", 14);
        public float FontSizeModifier = 3.0F;
        public int ImageSizePercent = 10;
        public WatermarkLocation Location;
        public int TransparencyPercent;
        public string Version = "";
        public bool AutoCalcMargin = true;
        public bool AutoSizeFont = true;
        public WatermarkMargins Margins;
        public bool ShowBackground;
        public bool OverwriteFiles;
        /// <summary>
        /// True here, while CreateDefaultProfile sets false for the built-in default.
        /// </summary>
        public bool SubFolders = true;
        //metadata fields
        public string ProgramName = "";
        public string WatermarkPath = "";
        public string InputPath = "";
        public string OutputPath = "";
        public bool SetMetaData;
        public string Copyright = "";
        public string Author = "";
        public string Comments = "";
        public bool ForceAspectRatio;
        /// <summary>
        /// Null until set; ProfileToNode then writes an empty file_types node, and loading always
        /// yields a list.
        /// </summary>
        public List<string> FileTypes;
        public WatermarkType MarkType;
    }
}
