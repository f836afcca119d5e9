/*
 * Builds one XML document from the properties of each archive entry. Begin resets it to an empty
 * root, ProcessFile appends a File element, and End returns the document.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

namespace FileEncryptionUtilities
{
    internal class ExtractAllMetaData : IFileContainerCommand
    {
        private XmlDocument _doc = new XmlDocument();

        bool IFileContainerCommand.Begin(ref FileStream repoStream)
        {
            _doc.LoadXml("<root></root>");
            return true;
        }

        bool IFileContainerCommand.ProcessFile(ArchiveFile fileEntry)
        {
            bool ok = true;
            try
            {
                XmlElement e = _doc.CreateElement("File");
                _doc.DocumentElement.AppendChild(e);
                XmlNode fn;
                // Each property becomes a child element named by its key and holding its value as
                // text.
                foreach (KeyValuePair<string, string> kvp in fileEntry.Properties)
                {
                    fn = _doc.CreateElement(kvp.Key);
                    fn.InnerText = kvp.Value;
                    e.AppendChild(fn);
                }
            }
            catch (System.Exception)
            {
            }
            // Returns true even when CreateElement throws, for example on a key that is not a
            // valid XML name; the File element is already appended and stays partly filled.
            return ok;
        }

        void IFileContainerCommand.Param1(string param)
        {
        }

        Object IFileContainerCommand.End()
        {
            return _doc;
        }
    }
}
