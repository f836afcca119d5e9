/*
 * Contract for a command run over archive entries: Begin, then ProcessFile per entry, then End.
 */
using System;
using System.IO;

namespace FileEncryptionUtilities
{
    public interface IFileContainerCommand
    {
        bool Begin(ref FileStream repoStream);
        Object End();
        bool ProcessFile(ArchiveFile repoFile);
        void Param1(String param);
    }
}
