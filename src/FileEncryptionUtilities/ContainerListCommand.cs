/*
 * Collects every archive entry passed to ProcessFile into a list and returns that list from End;
 * ProcessFile returns true for each entry it adds.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace FileEncryptionUtilities
{
    internal class ContainerListCommand : IFileContainerCommand
    {
        private List<ArchiveFile> _fileList;
        private FileStream _stream;

        bool IFileContainerCommand.Begin(ref FileStream repoStream)
        {
            _stream = repoStream;
            // Begin starts a fresh list, so a reused command does not carry entries over from an
            // earlier walk.
            _fileList = new List<ArchiveFile>();
            return true;
        }

        void IFileContainerCommand.Param1(String param)
        {
        }

        Object IFileContainerCommand.End()
        {
            return _fileList;
        }

        bool IFileContainerCommand.ProcessFile(ArchiveFile fileEntry)
        {
            try
            {
                _fileList.Add(fileEntry);
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }
    }
}
