/*
 * Manages a product's license on the client. It loads an encrypted license file from the temp
 * folder, turns its XML into a ProductLicense, and checks that license against this machine and
 * the clock. The service calls first refresh Links from the XML at LinksUrl, whose "Activation"
 * and "License" entries supply the SOAP endpoint and the license download base. Activation asks
 * the service to activate a key, downloads the license file for the returned key, and only then
 * confirms with CompleteActivation. Most methods catch every exception, some recording a message
 * in Errors, and return null, false or an empty string.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using FileEncryptionUtilities;
using System.Net;
using System.Reflection;

using BulkWatermarkTool.SoftwareServices;

namespace ProductManagement
{
    /// <summary>
    /// Invalid is the zero value, so an unset value of this type reads as Invalid; ParseLicenseType
    /// never produces it.
    /// </summary>
    public enum ProductLicenseType
    {
        Invalid = 0,
        Full = 1,
        Free = 2,
        Pro = 3,
        Trial = 4
    }

    public class ProductManagerClient
    {
        /// <summary>
        /// Set only by LoadLicenseFile after a successful parse. CheckForUpdates and IsProVersion
        /// read it, and GetServerLinks uses it to choose product links by license type.
        /// </summary>
        public ProductLicense License;
        /// <summary>
        /// NewError only ever adds to this list, so within this class messages pile up across
        /// calls.
        /// </summary>
        public List<string> Errors = new List<string>();
        /// <summary>
        /// Replaced by a fresh object at the start of each GetServerLinks call; the service and
        /// download methods read its GlobalLinks entries.
        /// </summary>
        public ServerLinks Links = new ServerLinks();
        /// <summary>
        /// Read once from the application settings when the object is built; it is null if the
        /// setting is absent.
        /// </summary>
        public string LinksUrl = System.Configuration.ConfigurationManager.AppSettings["LinksUrl"];

        /// <summary>
        /// Compared exactly with each product's version element in GetServerLinks and sent to the
        /// service on activation.
        /// </summary>
        public string Version = "";
        public string Product = "";

        public ProductManagerClient(string ver, string prod)
        {
            this.Product = prod;
            this.Version = ver;
        }

        private void NewError(string val)
        {
            Errors.Add(val);
        }

        public string AppFolder()
        {
            try
            {
                // License files live in the folder returned by Path.GetTempPath.
                return Path.GetTempPath();
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Returns the directory of the running assembly's first module by cutting its path at the
        /// last separator. It returns null when there is no separator or the lookup throws.
        /// </summary>
        public string ProgFolder()
        {
            try
            {
                Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
                string file = thisExe.GetModules()[0].FullyQualifiedName;
                int pos = file.LastIndexOf(Path.DirectorySeparatorChar);
                if (pos != -1)
                {
                    return (file.Substring(0, pos));
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        public string LicenseFilePath()
        {
            try
            {
                // Shared by LicenseExists, LoadLicenseFile and DownloadLicense, so the file that
                // gets downloaded is the one later loaded.
                return AppFolder() + @"\license.dat";
            }
            catch (Exception ex)
            {
                NewError("Exception in LicenseFilePath(): " + ex.Message);
            }
            return null;
        }

        public bool LicenseExists()
        {
            // File.Exists returns false rather than throwing for a null or inaccessible path.
            return File.Exists(LicenseFilePath());
        }

        public string LicenseXmlFilePath()
        {
            try
            {
                return AppFolder() + @"\license.xml";
            }
            catch (Exception ex)
            {
                NewError("Exception in LicenseXmlFilePath(): " + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// The key is used as the archive password. Any exception, a missing file or an empty
        /// archive gives null and leaves License as it was.
        /// </summary>
        public ProductLicense LoadLicenseFile(string key)
        {
            try
            {
                string path = LicenseFilePath();

                EncryptedArchive ea = new EncryptedArchive();
                ea.ArchiveFile = path;
                ea.Password = key;

                List<ArchiveFile> files = ea.ListFiles();
                if (files != null && files.Count > 0)
                {
                    // Only the first listed entry is read, located again by its GUID property; the
                    // first child of its XML root is parsed as the license.
                    string guid = files[0].Properties["GUID"];
                    XmlDocument doc = ea.LoadXmlDocument(guid);

                    if (doc != null)
                    {
                        License = this.NodeToLicense(doc.DocumentElement.ChildNodes[0]);
                        return License;
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        public ProductLicenseType ParseLicenseType(string val)
        {
            // Matching ignores case, so "PRO" gives Pro. Any other text, including an empty
            // string, falls through to Trial. A null value throws here, and NodeToLicense catches
            // it.
            string str = val.ToLower();
            if (str == "full")
            {
                return ProductLicenseType.Full;
            }
            if (str == "free")
            {
                return ProductLicenseType.Free;
            }
            if (str == "pro")
            {
                return ProductLicenseType.Pro;
            }
            return ProductLicenseType.Trial;
        }

        /// <summary>
        /// Fields are read by element name through GetNodeValue. ExpirationDate, InstallDate and
        /// Trial each have their own catch, so a missing or malformed one keeps its default. A
        /// failure in any other parse, such as a missing Activated element, jumps to the outer
        /// catch and skips every later field. The partly filled license is still returned.
        /// </summary>
        public ProductLicense NodeToLicense(XmlNode node)
        {
            ProductLicense license = new ProductLicense();
            try
            {
                license.Activated = Boolean.Parse(GetNodeValue(node, "Activated"));
                license.ActivationServer = GetNodeValue(node, "ActivationServer");
                license.ComputerName = GetNodeValue(node, "ComputerName");
                try
                {
                    license.ExpirationDate = DateTime.Parse(GetNodeValue(node, "ExpirationDate"));
                }
                catch (Exception)
                {
                }
                try
                {
                    license.InstallDate = DateTime.Parse(GetNodeValue(node, "InstallDate"));
                }
                catch (Exception)
                {
                }
                try
                {
                    license.Trial = Boolean.Parse(GetNodeValue(node, "Trial"));
                }
                catch (Exception)
                {
                }
                license.OSVersion = GetNodeValue(node, "OSVersion");
                license.ProductName = GetNodeValue(node, "ProductName");
                license.ProductVersion = GetNodeValue(node, "ProductVersion");
                // Convert.ToInt32 turns a missing element (null) into 0, but non-numeric text
                // throws and skips the fields after it.
                license.RemainingActivations = Convert.ToInt32(GetNodeValue(node, "RemainingActivations"));
                license.UserEmail = GetNodeValue(node, "UserEmail");
                license.UserName = GetNodeValue(node, "UserName");
                // A missing LicenseType gives null, which throws in ParseLicenseType, so Flags is
                // then never read.
                license.LicenseType = ParseLicenseType(GetNodeValue(node, "LicenseType"));

                try
                {
                    foreach (XmlNode n in node.ChildNodes)
                    {
                        // Each Flags element starts a new list, so with several Flags elements the
                        // last one wins, and with none Flags is not assigned here. The text of
                        // every child counts as a flag, whatever that child's name.
                        if (n.Name == "Flags")
                        {
                            license.Flags = new List<string>();
                            foreach (XmlNode cn in n.ChildNodes)
                            {
                                license.Flags.Add(cn.InnerText);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }
            return license;
        }

        /// <summary>
        /// Returns the text of the first direct child whose name matches exactly, with case
        /// counted. It returns null when there is none; the callers' parses turn that null into an
        /// exception, a default or 0.
        /// </summary>
        private string GetNodeValue(XmlNode node, string nodeName)
        {
            try
            {
                foreach (XmlNode n in node.ChildNodes)
                {
                    if (nodeName == n.Name)
                    {
                        return n.InnerText;
                    }
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in GetNodeValue(): " + ex.Message);
            }
            return null;
        }

        public string CheckForUpdates()
        {
            try
            {
                this.GetServerLinks();
                var ss = new SoftwareSoapClient();
                // The endpoint comes from the "Activation" global link just reloaded, replacing
                // the address the client was configured with.
                ss.Endpoint.Address = new System.ServiceModel.EndpointAddress(Links.GlobalLinks["Activation"]);
                // License must already be loaded, because its ProductName is sent; with License
                // null the exception lands in the catch and the method returns an empty string.
                string result = ss.GetCurrentVersion(License.ProductName);

                var softwareServicesReturn = TranslateWebServiceReturn(result);

                if (softwareServicesReturn.IsSuccess)
                {
                    // On a success status the reply's key text is returned; any other status gives
                    // an empty string.
                    return softwareServicesReturn.Key;
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in CheckForUpdates(): " + ex.Message);
            }
            return "";
        }

        /// <summary>
        /// Has three outcomes: the reply's message on a success status, the literal "Error" on any
        /// other status, and null when an exception is thrown.
        /// </summary>
        public string GetLicenseType(string licenseKey)
        {
            try
            {
                this.GetServerLinks();
                var ss = new SoftwareSoapClient();
                ss.Endpoint.Address = new System.ServiceModel.EndpointAddress(Links.GlobalLinks["Activation"]);
                var result = ss.GetLicenseType(licenseKey);

                var softwareServicesReturn = TranslateWebServiceReturn(result);

                return (softwareServicesReturn.IsSuccess) ? softwareServicesReturn.Message : "Error";

            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Steps run in order. It refreshes links, then asks the service to activate the key for
        /// this machine name and Version. Next it downloads the license file named by the returned
        /// key, and calls CompleteActivation only if that download worked. message receives the
        /// service's message before success is checked.
        /// </summary>
        public bool ActivateLicense(string licenseKey, ref string message)
        {
            try
            {
                this.GetServerLinks();
                var ss = new SoftwareSoapClient();
                ss.Endpoint.Address = new System.ServiceModel.EndpointAddress(Links.GlobalLinks["Activation"]);
                var result = ss.ActivateLicense(licenseKey, Environment.MachineName, this.Version);

                var softwareServicesReturn = this.TranslateWebServiceReturn(result);
                message = softwareServicesReturn.Message;

                if (softwareServicesReturn.IsSuccess)
                {
                    bool success = this.DownloadLicense(softwareServicesReturn.Key);

                    if (success)
                    {
                        // If CompleteActivation throws, the catch returns false even though the
                        // license file is already saved.
                        ss.CompleteActivation(softwareServicesReturn.Key);
                    }

                    return success;
                }
                // Reached only when the status is not success, so it returns false.
                return softwareServicesReturn.IsSuccess;
            }
            catch (Exception ex)
            {
                NewError("Exception in ActivateLicense(): " + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Relies on Links having been filled earlier, since it does not call GetServerLinks
        /// itself.
        /// </summary>
        public bool DownloadLicense(string fileKey)
        {
            bool result = false;
            try
            {
                string url = Links.GlobalLinks["License"];
                // A slash is added only when missing, then the key and ".dat" are appended; key
                // "K1" on a base without a trailing slash becomes base + "/K1.dat". An empty base
                // makes Substring throw, so the method returns false.
                if (url.Substring(url.Length - 1, 1) != "/")
                {
                    url += '/';
                }
                url += fileKey + ".dat";

                WebClient webClient = new WebClient();
                // Saves straight to the path LoadLicenseFile reads, replacing any earlier license
                // file there.
                webClient.DownloadFile(url, this.LicenseFilePath());
                result = true;
            }
            catch (Exception ex)
            {
                NewError("Exception in DownloadLicense(): " + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Expects an XML reply with message, status and key elements anywhere in it; the first of
        /// each is used.
        /// </summary>
        public SoftwareServicesReturn TranslateWebServiceReturn(string val)
        {
            var ssr = new SoftwareServicesReturn();
            try
            {
                var activationResponseDocument = new XmlDocument();
                // Clearing the resolver stops the parser from fetching external DTDs or entities
                // named in the reply.
                activationResponseDocument.XmlResolver = null;
                activationResponseDocument.LoadXml(val);

                // A missing element yields a null node, so reading InnerText throws. Fields set
                // before that stay, and IsSuccess is never assigned, keeping the new object's
                // starting value.
                ssr.Message = activationResponseDocument.GetElementsByTagName("message")[0].InnerText;
                ssr.Status = activationResponseDocument.GetElementsByTagName("status")[0].InnerText;
                ssr.Key = activationResponseDocument.GetElementsByTagName("key")[0].InnerText;

                // Case is ignored, so "Success" and "SUCCESS" both count.
                ssr.IsSuccess = ssr.Status.ToLower() == "success";
            }
            catch (Exception ex)
            {
                NewError("Exception in TranslateWebServiceReturn(): " + ex.Message);
            }
            return ssr;
        }

        /// <summary>
        /// A missing file gives null with "License file does not exist". A failed load gives null
        /// with "Invalid license file", and a failed check gives null with VerifyLicense's message.
        /// Otherwise the verified license is returned. Loading already sets License, so it stays
        /// set even when verification rejects it.
        /// </summary>
        public ProductLicense GetLicense(string key, ref string message)
        {
            try
            {
                if (LicenseExists())
                {
                    ProductLicense license = LoadLicenseFile(key);
                    if (license != null)
                    {
                        if (!VerifyLicense(license, ref message))
                        {
                            return null;
                        }
                    }
                    else
                    {
                        message = "Invalid license file";
                    }
                    return license;
                }
                else
                {
                    message = "License file does not exist";
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in GetLicense(): " + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Checks run in this order, and the first failure decides the message: required fields
        /// present, activated, same computer, trial not expired, and a non-trial license not
        /// expired.
        /// </summary>
        public bool VerifyLicense(ProductLicense license, ref string message)
        {
            try
            {
                // All five strings must be non-empty; a null license throws here and is handled by
                // the catch.
                if (string.IsNullOrEmpty(license.UserName) || string.IsNullOrEmpty(license.UserEmail) || string.IsNullOrEmpty(license.ProductName) || string.IsNullOrEmpty(license.ProductVersion) || string.IsNullOrEmpty(license.ComputerName))
                {
                    message = "License is invalid";
                    return false;
                }
                else if (!license.Activated)
                {
                    message = "License is not activated";
                    return false;
                }
                else if ((Environment.MachineName != license.ComputerName) && (!license.ContainsFlag("BULK")))
                {
                    message = "License is not activated for this computer";
                    return false;
                }
                else if (license.Trial && (license.ExpirationDate < DateTime.Now))
                {
                    message = "The free trial period has expired";
                    return false;
                }
                else if (!license.Trial && (license.ExpirationDate > DateTime.Parse("1/1/1900")) && (license.ExpirationDate < DateTime.Now))
                {
                    message = "License is expired";
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The exception text becomes the message shown to the caller.
                message = ex.Message;
                NewError("Exception in VerifyLicense(): " + message);
                return false;
            }
            return true;                    
        }

        /// <summary>
        /// Loads the XML at LinksUrl into a new ServerLinks. Each named link under settings/links
        /// goes into GlobalLinks. Each product element adds its links to ProductLinks, under the
        /// product's name, when its version and type match this client. Links is replaced before
        /// loading, so after a failure it holds an empty or partly filled object while the method
        /// returns null.
        /// </summary>
        public ServerLinks GetServerLinks()
        {
            try
            {
                ServerLinks links = new ServerLinks();
                Links = links;
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(LinksUrl);
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    if (node.Name == "settings")
                    {
                        foreach (XmlNode n in node.ChildNodes)
                        {
                            if (n.Name == "links")
                            {
                                foreach (XmlNode l in n.ChildNodes)
                                {
                                    if (l.Name == "link")
                                    {
                                        string name = "";
                                        string url = "";
                                        foreach (XmlNode c in l.ChildNodes)
                                        {
                                            if (c.Name == "name")
                                            {
                                                name = c.InnerText;
                                            }
                                            if (c.Name == "url")
                                            {
                                                url = c.InnerText;
                                            }
                                        }
                                        // Links missing either a name or a url are skipped.
                                        if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(url))
                                        {
                                            links.GlobalLinks.Add(name, url);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (node.Name == "product")
                    {
                        string productName = "";
                        string productVersion = "";
                        string productType = "";
                        // With no License loaded, only products typed "Full" match; otherwise the
                        // enum name, such as "Pro" or "Trial", must equal the product's type text
                        // exactly.
                        string type = (License == null) ? "Full" : "" + License.LicenseType;

                        SortedList<string, string> ll = new SortedList<string, string>();
                        foreach (XmlNode n in node.ChildNodes)
                        {
                            if (n.Name == "name")
                            {
                                productName = n.InnerText;
                            }
                            if (n.Name == "version")
                            {
                                productVersion = n.InnerText;
                            }
                            if (n.Name == "type")
                            {
                                productType = n.InnerText;
                            }
                            // Checked as children are visited, so version and type must come
                            // before links inside a product element; links that appear earlier are
                            // ignored.
                            if ((n.Name == "links") && (productVersion == Version) && (type == productType))
                            {
                                foreach (XmlNode l in n.ChildNodes)
                                {
                                    if (l.Name == "link")
                                    {
                                        string name = "";
                                        string url = "";
                                        foreach (XmlNode c in l.ChildNodes)
                                        {
                                            if (c.Name == "name")
                                            {
                                                name = c.InnerText;
                                            }
                                            if (c.Name == "url")
                                            {
                                                url = c.InnerText;
                                            }
                                        }
                                        if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(url))
                                        {
                                            // SortedList.Add throws on a repeated name within one
                                            // product, which ends the whole load in the catch.
                                            ll.Add(name, url);
                                        }
                                    }
                                }
                            }
                        }
                        // Products with no name or no matching links are left out.
                        if (!string.IsNullOrEmpty(productName) && (ll.Count > 0))
                        {
                            links.ProductLinks.Add(productName, ll);
                        }                       
                    }
                }
                return links;
            }
            catch (Exception ex)
            {
                NewError("Exception in GetServerLinks(): " + ex.Message);
            }
            return null;
        }

        public bool IsProVersion()
        {
            try
            {
                // With License null the exception is caught and the method returns false.
                return (License.LicenseType == ProductLicenseType.Pro);
            }
            catch (Exception)
            {
            }
            return false;
        }
    }
}
