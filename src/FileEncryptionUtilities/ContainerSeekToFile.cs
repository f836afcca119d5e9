/*
 * Finds the archive entry whose GUID property equals the identifier set through Param1, and
 * returns it from End, or null when nothing matched.
 */
using System;
using System.IO;

namespace FileEncryptionUtilities
{
    internal class ContainerSeekToFile : IFileContainerCommand
    {
        private ArchiveFile _repoFile;
        private string fileId = "";

        bool IFileContainerCommand.Begin(ref System.IO.FileStream repoStream )
        {
            // Only the result is cleared here, so an id set through Param1 before or after Begin
            // is kept.
            _repoFile = null;
            return true;
        }

        bool IFileContainerCommand.ProcessFile(ArchiveFile fileEntry)
        {
            // A match returns false; a later match would overwrite the kept entry.
            if (fileEntry.Properties["GUID"] == fileId)
            {
                _repoFile = fileEntry;
                return false;
            }
            return true;
        }

        void IFileContainerCommand.Param1(string param)
        {
            fileId = param;
        }

        Object IFileContainerCommand.End()
        {
            return _repoFile;
        }
    }
}
