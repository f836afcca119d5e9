/*
 * Persists watermark profiles to a single XML file in AppFolder, and converts between
 * WatermarkInfo objects and XML elements. Loading reads the file once into the cached Document, or
 * starts from an empty root when the file is missing. LoadAllProfiles, LoadSettings and
 * LoadDefaultProfile then each scan the root's direct children for their own tag. Saving never
 * edits the file in place: SaveProfiles builds a new document from the settings node, the
 * default_profile node and one profile node per entry, then overwrites the path that the last load
 * recorded in ProfileDocPath. Most methods catch exceptions and append a message to Errors instead
 * of throwing, so callers should check that list after an operation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Data;

namespace BulkWatermarkTool
{
    /// <summary>
    /// Keeps in-memory state (Profiles, DefaultProfile, Settings, Document) alongside the file.
    /// Changes made through DeleteProfile or FindProfile stay in memory until one of the
    /// SaveProfiles overloads writes everything back.
    /// </summary>
    public class WatermarkProfiles
    {
        /// <summary>
        /// Element names for the root's direct children. The loaders compare them against node
        /// names exactly and case-sensitively, so the writer and reader must use the same values.
        /// </summary>
        public string ProfileTag = "profile";
        public string SettingsTag = "settings";
        public string DefaultProfileTag = "default_profile";
        /// <summary>
        /// Set as a side effect of GetProfileDoc and used as the target by SaveProfiles. A save
        /// before any load sees the empty string, and the resulting exception ends up in Errors.
        /// </summary>
        public string ProfileDocPath = "";
        /// <summary>
        /// Replaced with a new list by each LoadAllProfiles and DeleteAllProfiles call. It is null
        /// until one of them runs.
        /// </summary>
        public List<WatermarkInfo> Profiles;    //list of all profiles
        /// <summary>
        /// Cached document shared by the loaders and by every CreateElement call. Elements must be
        /// created from the same document they are appended to, which is why SaveProfiles swaps its
        /// new document in here before building nodes.
        /// </summary>
        public XmlDocument Document;            //document to store all profile
        /// <summary>
        /// Accumulates messages from caught exceptions. Nothing shown clears it, so entries from
        /// earlier operations remain.
        /// </summary>
        public List<string> Errors = new List<string>();
        public WatermarkInfo DefaultProfile;
        /// <summary>
        /// Written into every saved profile as software_version. It comes from this object, not
        /// from the profile's own Version field.
        /// </summary>
        public string Version = "";             //software version at time of profile save
        public GlobalSettings Settings = new GlobalSettings();
        /// <summary>
        /// Must be set before the first load, because the profile file path is built from it.
        /// </summary>
        public string AppFolder = "";
        /// <summary>
        /// Only read by NodeToProfile, where it forces SetMetaData off on every loaded profile.
        /// </summary>
        public bool NagFlag;

        private void NewError(string val)
        {
            Errors.Add(val);
        }

        /// <summary>
        /// Appends the fixed file name to AppFolder with a backslash. For example, AppFolder D:\app
        /// gives D:\app\WatermarkProfiles.xml. An empty AppFolder gives \WatermarkProfiles.xml,
        /// which is relative to the current drive's root.
        /// </summary>
        public string ProfileFilePath()
        {
            try
            {
                return AppFolder + @"\WatermarkProfiles.xml";
            }
            catch (Exception ex)
            {
                NewError("Exception in ProfileFilePath(): " + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns the parsed file, or a document containing only an empty root element when no
        /// file exists yet. Both cases give the loaders a DocumentElement to iterate. It also
        /// records the path in ProfileDocPath so a later save writes back to the same file.
        /// </summary>
        private XmlDocument GetProfileDoc()
        {
            try
            {
                string profilePath = ProfileFilePath();
                ProfileDocPath = profilePath;
                XmlDocument doc = new XmlDocument();
                if (profilePath != null)
                {
                    if (File.Exists(profilePath) == true)
                    {
                        doc.Load(ProfileFilePath());
                    }
                    else
                    {
                        doc.LoadXml("<root></root>");
                    }
                }
                return doc;
            }
            catch (Exception ex)
            {
                NewError("Exception in GetProfileDoc(): " + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Adds or replaces one profile and writes the whole file. It reloads from disk first, so
        /// the saved list reflects the file's contents rather than any unsaved in-memory edits.
        /// Because LoadAllProfiles also assigns that list to Profiles, the change shows up in
        /// Profiles too. Exceptions here are discarded without an Errors entry.
        /// </summary>
        public void SaveProfileEntry(WatermarkInfo info)
        {
            try
            {
                XmlDocument doc = GetProfileDoc();
                // Assigning Document here means the CheckLoadDoc inside LoadAllProfiles keeps this
                // fresh copy instead of an older cached one.
                Document = doc;
                List<WatermarkInfo> list = LoadAllProfiles();
                SaveProfile(info, ref list);
                SaveProfiles(list);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Removes only the first profile whose name matches exactly, and only from memory. The
        /// file changes on the next SaveProfiles call. If Profiles is null, the exception is
        /// recorded in Errors.
        /// </summary>
        public void DeleteProfile(string profileName)
        {
            try
            {
                for (int i = 0; i < Profiles.Count; i++)
                {
                    if (Profiles[i].ProfileName == profileName)
                    {
                        Profiles.RemoveAt(i);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in DeleteProfile(): " + ex.Message);
            }
        }

        /// <summary>
        /// Replacement removes the old entry and appends the new one at the end, so order changes.
        /// For example, saving B into [A, B, C] gives [A, C, B]. A new name is simply appended.
        /// </summary>
        public void SaveProfile(WatermarkInfo saveInfo, ref List<WatermarkInfo> list)
        {
            try
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].ProfileName == saveInfo.ProfileName)
                    {
                        list.RemoveAt(i);
                        break;
                    }
                }
                list.Add(saveInfo);
            }
            catch (Exception ex)
            {
                NewError("Exception in SaveProfile(): " + ex.Message);
            }
        }

        /// <summary>
        /// Loads the file lazily, only while Document is null. Later loads reuse the cached
        /// document until SaveProfiles or SaveProfileEntry replaces it.
        /// </summary>
        private void CheckLoadDoc()
        {
            try
            {
                if (Document == null)
                {
                    XmlDocument doc = GetProfileDoc();
                    Document = doc;
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in CheckLoadDoc(): " + ex.Message);
            }
        }

        /// <summary>
        /// Profiles is pointed at the new list before the try block, so even a failed load leaves
        /// an empty list rather than null. Only direct children tagged profile are converted; the
        /// settings and default_profile nodes are skipped.
        /// </summary>
        public List<WatermarkInfo> LoadAllProfiles()
        {
            List<WatermarkInfo> list = new List<WatermarkInfo>();
            Profiles = list;
            try
            {
                CheckLoadDoc();
                foreach (XmlNode node in Document.DocumentElement.ChildNodes)
                {
                    if (node.Name == ProfileTag)
                    {
                        WatermarkInfo info = NodeToProfile(node);
                        list.Add(info);
                    }
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in LoadAllProfiles(): " + ex.Message);
            }
            return list;
        }

        /// <summary>
        /// Takes the first settings node only. When the file has none, Settings keeps its current
        /// value, which starts as a new GlobalSettings.
        /// </summary>
        public void LoadSettings()
        {
            try
            {
                CheckLoadDoc();
                foreach (XmlNode node in Document.DocumentElement.ChildNodes)
                {
                    if (node.Name == SettingsTag)
                    {
                        Settings = NodeToSettings(node);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in LoadSettings(): " + ex.Message);
            }
        }

        /// <summary>
        /// Uses the first default_profile node if one exists. Otherwise it builds the built-in
        /// default, but only when DefaultProfile is still null, so a default loaded earlier is
        /// kept.
        /// </summary>
        public void LoadDefaultProfile()
        {
            try
            {
                CheckLoadDoc();
                foreach (XmlNode node in Document.DocumentElement.ChildNodes)
                {
                    if (node.Name == DefaultProfileTag)
                    {
                        DefaultProfile = NodeToProfile(node);
                        break;
                    }
                }
                if (DefaultProfile == null)
                {
                    DefaultProfile = CreateDefaultProfile();
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in LoadDefaultProfile(): " + ex.Message);
            }
        }

        /// <summary>
        /// Builds the built-in profile: a text watermark in the upper left, margins in percent, and
        /// JPG, JPEG, PNG and TIFF as file types. This is used when the file holds no
        /// default_profile node.
        /// </summary>
        public WatermarkInfo CreateDefaultProfile()
        {
            try
            {
                WatermarkInfo info = new WatermarkInfo();
                info.Author = "";
                info.AutoCalcMargin = true;
                info.AutoSizeFont = true;
                info.FontSizeModifier = 5.0f;
                info.BackColor = System.Drawing.Color.Black;
                info.Comments = "";
                info.Copyright = "";
                info.FontSizeModifier = 30.0f;
                info.ImageSizePercent = 10;
                info.InputPath = "";
                info.Location = WatermarkLocation.UpperLeft;
                info.MarkType = WatermarkType.Text;
                info.OutputPath = "";
                info.OverwriteFiles = false;
                info.ProfileName = "Default";
                info.ProgramName = "";
                info.SetMetaData = false;
                info.ShowBackground = false;
                info.SubFolders = false;
                info.TextColor = System.Drawing.Color.White;
                info.TransparencyPercent = 5;
                info.Margins.Unit = WatermarkUnits.Percent;
                info.WatermarkFont = new Font("Arial", 24);
                info.WatermarkPath = "";
                info.ForceAspectRatio = true;
                info.WatermarkText = "Your Company";
                List<string> types = new List<string>();
                types.Add("JPG");
                types.Add("JPEG");
                types.Add("PNG");
                types.Add("TIFF");
                info.FileTypes = types;
                return info;
            }
            catch (Exception ex)
            {
                NewError("Exception in CreateDefaultProfile(): " + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Numbers rows from 1 in display order. With showDefault true and two profiles, [Default]
        /// gets ID 1 and the profiles get 2 and 3. Without it, the profiles get 1 and 2. Profiles
        /// must already be loaded; otherwise the table keeps only what was added before the
        /// failure.
        /// </summary>
        public DataTable ProfilesTable(bool showDefault)
        {
            DataTable table = new DataTable("Profiles");
            int i = 1;
            try
            {
                table.Columns.Add("ID", typeof(int));
                table.Columns.Add("Profile Name");
                if (showDefault == true)
                {
                    DataRow drDefault = table.NewRow();
                    table.Rows.Add(drDefault);
                    drDefault["ID"] = i++;
                    drDefault["Profile Name"] = @"[Default]";
                }
                foreach (WatermarkInfo info in Profiles)
                {
                    DataRow dr = table.NewRow();
                    table.Rows.Add(dr);
                    dr["ID"] = i++;
                    dr["Profile Name"] = info.ProfileName;
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in ProfilesTable(): " + ex.Message);
            }
            return table;
        }

        /// <summary>
        /// Returns the inner text of the first direct child with that name, or an empty string if
        /// there is none. Callers must cope with that empty string: Convert and Boolean.Parse throw
        /// on it, while the enum parsers map it to a fallback.
        /// </summary>
        private string GetProfileNodeValue(XmlNode node, string nodeName)
        {
            try
            {
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    if (nodeName == childNode.Name)
                    {
                        return childNode.InnerText;
                    }
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in GetProfileNodeValue(): " + ex.Message);
            }
            return "";
        }

        public void SaveProfiles()
        {
            SaveProfiles(Profiles);
        }

        /// <summary>
        /// Writes the settings node first, then default_profile, then the entries of list in order.
        /// A null list writes just the first two. DefaultProfile must be set, for example by
        /// LoadDefaultProfile, or building its node fails and the file is not written.
        /// </summary>
        public void SaveProfiles(List<WatermarkInfo> list)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml("<root></root>");
                // This must come before any node is built, because SettingsToNode, ProfileToNode
                // and AddField all create elements from Document. Nodes from another document
                // cannot be appended to this root.
                Document = doc;

                //save the settings node
                XmlNode settingNode = SettingsToNode();
                doc.DocumentElement.AppendChild(settingNode);

                XmlNode defaultNode = ProfileToNode(DefaultProfile, DefaultProfileTag);
                doc.DocumentElement.AppendChild(defaultNode);

                if (list != null)
                {
                    foreach (WatermarkInfo info in list)
                    {
                        XmlNode node = ProfileToNode(info, ProfileTag);
                        doc.DocumentElement.AppendChild(node);
                    }
                }

                doc.Save(this.ProfileDocPath);
            }
            catch (Exception ex)
            {
                NewError("Exception in SaveProfiles(): " + ex.Message);
            }
        }

        /// <summary>
        /// Stores only the license key. NodeToSettings reads back the same single field.
        /// </summary>
        public XmlNode SettingsToNode()
        {
            try
            {
                XmlNode node = Document.CreateElement(SettingsTag);
                AddField(ref node, "license_key", Settings.LicenseKey);
                return node;
            }
            catch (Exception ex)
            {
                NewError("Exception in SettingsToNode(): " + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Also replaces this.Settings directly, so the caller's assignment of the return value is
        /// not the only effect.
        /// </summary>
        public GlobalSettings NodeToSettings(XmlNode node)
        {
            try
            {
                GlobalSettings settings = new GlobalSettings();
                settings.LicenseKey = GetProfileNodeValue(node, "license_key");
                this.Settings = settings;
                return settings;
            }
            catch (Exception ex)
            {
                NewError("Exception in NodeToSettings(): " + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Writes each field as a child element whose text is the value's ToString. Booleans become
        /// True or False, which Boolean.Parse reads back. Enums become their names, which the Parse
        /// methods match. Numbers use the current culture, so files are read back correctly under
        /// the same culture.
        /// </summary>
        public XmlNode ProfileToNode(WatermarkInfo info, string tagName)
        {
            try
            {
                //create the root element node
                XmlNode parentNode = Document.CreateElement(tagName);

                AddField(ref parentNode, "profile_name", info.ProfileName);
                AddField(ref parentNode, "watermark_type", info.MarkType.ToString());
                AddField(ref parentNode, "watermark_text", info.WatermarkText);
                AddField(ref parentNode, "watermark_path", info.WatermarkPath);
                AddField(ref parentNode, "input_path", info.InputPath);
                AddField(ref parentNode, "output_path", info.OutputPath);
                AddField(ref parentNode, "program_name", info.ProgramName);

                AddField(ref parentNode, "auto_size_font", info.AutoSizeFont.ToString());
                AddField(ref parentNode, "auto_calc_margin", info.AutoCalcMargin.ToString());
                AddField(ref parentNode, "font_size_modifier", info.FontSizeModifier.ToString());
                // Colors are stored as signed 32-bit ARGB integers. For example, White (FF FF FF
                // FF) is written as -1 and Black (FF 00 00 00) as -16777216. NodeToProfile
                // rebuilds them with Color.FromArgb.
                AddField(ref parentNode, "text_color", info.TextColor.ToArgb().ToString());
                AddField(ref parentNode, "background_color", info.BackColor.ToArgb().ToString());
                AddField(ref parentNode, "copyright_notice", info.Copyright.ToString());
                AddField(ref parentNode, "author", info.Author.ToString());
                AddField(ref parentNode, "show_background", info.ShowBackground.ToString());
                AddField(ref parentNode, "show_subfolders", info.SubFolders.ToString());
                AddField(ref parentNode, "overwrite_existing", info.OverwriteFiles.ToString());
                AddField(ref parentNode, "set_metadata", info.SetMetaData.ToString());
                
                AddField(ref parentNode, "transparency_percent", info.TransparencyPercent.ToString());
                AddField(ref parentNode, "image_size_percent", info.ImageSizePercent.ToString());
                AddField(ref parentNode, "location", info.Location.ToString());
                AddField(ref parentNode, "comments", info.Comments.ToString());
                // The font is split into its name, four style flags and its size, because
                // NodeToProfile reassembles it from exactly these six values.
                AddField(ref parentNode, "font_name", info.WatermarkFont.Name);
                AddField(ref parentNode, "font_bold", info.WatermarkFont.Bold.ToString());
                AddField(ref parentNode, "font_italic", info.WatermarkFont.Italic.ToString());
                AddField(ref parentNode, "font_underline", info.WatermarkFont.Underline.ToString());
                AddField(ref parentNode, "font_strikeout", info.WatermarkFont.Strikeout.ToString());
                AddField(ref parentNode, "font_size", info.WatermarkFont.Size.ToString());
                AddField(ref parentNode, "display_units", info.Margins.Unit.ToString());
               

                AddField(ref parentNode, "margin_left", info.Margins.Left.ToString());
                AddField(ref parentNode, "margin_right", info.Margins.Right.ToString());
                AddField(ref parentNode, "margin_top", info.Margins.Top.ToString());
                AddField(ref parentNode, "margin_bottom", info.Margins.Bottom.ToString());
                AddField(ref parentNode, "force_aspect_ratio", info.ForceAspectRatio.ToString());

                AddField(ref parentNode, "software_version", Version);

                //create a node to hold all the file types
                try
                {
                    XmlNode fileTypeNode = Document.CreateElement("file_types");
                    parentNode.AppendChild(fileTypeNode);

                    if (info.FileTypes != null)
                    {
                        foreach (string fileType in info.FileTypes)
                        {
                            AddField(ref fileTypeNode, "type", fileType);
                        }
                    }
                }
                catch (Exception ex)
                {
                    NewError("Error adding file types in ProfileToNode(): " + ex.Message);
                }

                return parentNode;
            }
            catch (Exception ex)
            {
                NewError("Exception in ProfileToNode(): " + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Only the exact text Image selects an image watermark. Anything else, including an empty
        /// value from a missing element, gives Text.
        /// </summary>
        public WatermarkType GetWatermarkType(string val)
        {
            if (val == "Image")
            {
                return WatermarkType.Image;
            }
            return WatermarkType.Text;
        }

        /// <summary>
        /// Only the exact text Percent gives Percent; every other value, including the empty string
        /// from a missing element, becomes Pixel. The initial Percent is only returned if the
        /// comparison itself fails.
        /// </summary>
        public WatermarkUnits ParseDisplayUnits(string val)
        {
            WatermarkUnits unit = WatermarkUnits.Percent;
            try
            {
                if (val == "Percent")
                {
                    unit = WatermarkUnits.Percent;
                }
                else
                {
                    unit = WatermarkUnits.Pixel;
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in ParseDisplayUnits(): " + ex.Message);
            }
            return unit;
        }

        /// <summary>
        /// Compares the text against each enum value's ToString, so a match must be exact and
        /// case-sensitive. The loop covers the integers from zero up to Center's value.
        /// </summary>
        public WatermarkLocation ParseLocation(string val)
        {
            WatermarkLocation loc = WatermarkLocation.UpperLeft;
            try
            {
                // Every enum value, Center included, is tried; any other name, or "", falls back
                // to UpperLeft.
                for (int i = 0; i <= (int)WatermarkLocation.Center; i++)
                {
                    WatermarkLocation checkLoc = (WatermarkLocation)i;
                    if (checkLoc.ToString() == val)
                    {
                        loc = checkLoc;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in ParseLocation(): " + ex.Message);
            }
            return loc;
        }

        /// <summary>
        /// Reads fields in groups, each with its own handler. A parse failure leaves the rest of
        /// its group at WatermarkInfo's defaults without recording an error. The string fields
        /// before the first numeric parse never throw on a missing element.
        /// </summary>
        public WatermarkInfo NodeToProfile(XmlNode node)
        {
            WatermarkInfo info = new WatermarkInfo();
            try
            {

                info.ProfileName = GetProfileNodeValue(node, "profile_name");
                info.ProgramName = GetProfileNodeValue(node, "program_name");
                info.WatermarkText = GetProfileNodeValue(node, "watermark_text");
                info.WatermarkPath = GetProfileNodeValue(node, "watermark_path");
                info.Version = GetProfileNodeValue(node, "software_version");
                info.MarkType = GetWatermarkType(GetProfileNodeValue(node, "watermark_type"));
                info.Location = ParseLocation(GetProfileNodeValue(node, "location"));
                info.Margins.Unit = ParseDisplayUnits(GetProfileNodeValue(node, "display_units"));
                
                // These three conversions are outside any inner handler. A missing or non-numeric
                // value throws here, the outer handler records it, and every field read after this
                // point keeps its default.
                info.TransparencyPercent = Convert.ToInt32(GetProfileNodeValue(node, "transparency_percent"));
                info.ImageSizePercent = Convert.ToInt32(GetProfileNodeValue(node, "image_size_percent"));
                info.FontSizeModifier = (float)Convert.ToDouble(GetProfileNodeValue(node, "font_size_modifier"));
                //optional retrieval of this flag
                try
                {
                    // A missing element gives an empty string, which makes Parse throw, so
                    // ForceAspectRatio stays false.
                    info.ForceAspectRatio = Boolean.Parse(GetProfileNodeValue(node, "force_aspect_ratio"));
                }
                catch (Exception)
                {
                }

                try
                {
                    // All six values must parse, or the font stays the default Arial 14. Set flags
                    // are combined with bitwise OR; for example, bold plus italic gives Bold |
                    // Italic.
                    string fontName = GetProfileNodeValue(node, "font_name");
                    float fontSize = (float)Convert.ToDouble(GetProfileNodeValue(node, "font_size"));
                    bool fontBold = Boolean.Parse(GetProfileNodeValue(node, "font_bold"));
                    bool fontItalic = Boolean.Parse(GetProfileNodeValue(node, "font_italic"));
                    bool fontUnderline = Boolean.Parse(GetProfileNodeValue(node, "font_underline"));
                    bool fontStrikeout = Boolean.Parse(GetProfileNodeValue(node, "font_strikeout"));
                    FontStyle fStyle = FontStyle.Regular;
                    if (fontBold == true)
                    {
                        fStyle = fStyle | FontStyle.Bold;
                    }
                    if (fontItalic == true)
                    {
                        fStyle = fStyle | FontStyle.Italic;
                    }
                    if (fontUnderline == true)
                    {
                        fStyle = fStyle | FontStyle.Underline;
                    }
                    if (fontStrikeout == true)
                    {
                        fStyle = fStyle | FontStyle.Strikeout;
                    }

                    //apply font
                    Font font = new Font(fontName, fontSize, fStyle);
                    info.WatermarkFont = font;
                }
                catch (Exception)
                {
                }




                try
                {
                    // If text_color fails to parse, background_color is not attempted either, so
                    // both colors keep their defaults of White and Black.
                    info.TextColor = System.Drawing.Color.FromArgb(Int32.Parse(GetProfileNodeValue(node, "text_color")));
                    info.BackColor = System.Drawing.Color.FromArgb(Int32.Parse(GetProfileNodeValue(node, "background_color")));
                }
                catch (Exception)
                {
                }

                try
                {
                    // Read through decimal and then narrowed to float. One bad margin leaves it
                    // and every margin after it at its prior value.
                    info.Margins.Left = (float)(Convert.ToDecimal(GetProfileNodeValue(node, "margin_left")));
                    info.Margins.Right = (float)(Convert.ToDecimal(GetProfileNodeValue(node, "margin_right")));
                    info.Margins.Top = (float)(Convert.ToDecimal(GetProfileNodeValue(node, "margin_top")));
                    info.Margins.Bottom = (float)(Convert.ToDecimal(GetProfileNodeValue(node, "margin_bottom")));
                }
                catch (Exception)
                {
                }

                //metadata fields may not be there
                try
                {
                    info.SetMetaData = Boolean.Parse(GetProfileNodeValue(node, "set_metadata"));
                    info.InputPath = GetProfileNodeValue(node, "input_path");
                    info.OutputPath = GetProfileNodeValue(node, "output_path");
                    
                    info.Author = GetProfileNodeValue(node, "author");
                    info.Copyright = GetProfileNodeValue(node, "copyright_notice");
                    info.Comments = GetProfileNodeValue(node, "comments");
                }
                catch (Exception)
                {
                }

                try
                {
                    // If overwrite_existing is missing or invalid, all five flags in this group
                    // keep their defaults: AutoCalcMargin, AutoSizeFont and SubFolders true, and
                    // OverwriteFiles and ShowBackground false.
                    info.OverwriteFiles = Boolean.Parse(GetProfileNodeValue(node, "overwrite_existing"));
                    info.AutoCalcMargin = Boolean.Parse(GetProfileNodeValue(node, "auto_calc_margin"));
                    info.AutoSizeFont = Boolean.Parse(GetProfileNodeValue(node, "auto_size_font"));
                    info.ShowBackground = Boolean.Parse(GetProfileNodeValue(node, "show_background"));
                    info.SubFolders = Boolean.Parse(GetProfileNodeValue(node, "show_subfolders"));
                }
                catch (Exception)
                {
                }

                try
                {
                    //get all file types

                    info.FileTypes = new List<string>();
                    // Only the first file_types child is read, and only its type elements count. A
                    // profile without that element ends up with an empty list, not null.
                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        if (childNode.Name == "file_types")
                        {
                            foreach (XmlNode fileNode in childNode.ChildNodes)
                            {
                                if (fileNode.Name == "type")
                                {
                                    info.FileTypes.Add(fileNode.InnerText);
                                }
                            }
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                }


                //handle all special junk to free version
                if (NagFlag == true)
                {
                    // Applied after all parsing, so it overrides whatever set_metadata value was
                    // stored.
                    info.SetMetaData = false;
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in NodeToProfile(): " + ex.Message);
            }
            return info;
        }

        /// <summary>
        /// Creates the element from Document, so Document must be the document that node belongs
        /// to.
        /// </summary>
        private void AddField(ref XmlNode node, string name, string value)
        {
            try
            {
                XmlNode newNode = Document.CreateElement(name);
                newNode.InnerText = value;
                node.AppendChild(newNode);
            }
            catch (Exception ex)
            {
                NewError("Exception in AddField(): " + ex.Message);
            }
        }


        /// <summary>
        /// Unlike DeleteProfile, this writes the file immediately. The settings and default profile
        /// are kept, and only the profile entries are removed.
        /// </summary>
        public void DeleteAllProfiles()
        {
            try
            {
                Profiles = new List<WatermarkInfo>();
                SaveProfiles();
            }
            catch (Exception ex)
            {
                NewError("Exception in DeleteAllProfiles(): " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the first profile with that exact name, as the same object held in Profiles, so
        /// edits to it affect the list. It returns null when no name matches or when Profiles is
        /// null, and neither case adds an Errors entry.
        /// </summary>
        public WatermarkInfo FindProfile(string profileName)
        {
            try
            {
                foreach (WatermarkInfo profile in Profiles)
                {
                    if (profile.ProfileName == profileName)
                    {
                        return profile;
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }
    }
}
