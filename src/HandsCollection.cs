/*
 * Wraps a hand history file on disk so it can be listed, filtered and zipped like the other hand
 * collections.
 */
using System;
using System.IO;

namespace GestorTaldeLio.Models
{
    public class HandsCollection : IHandsCollection
    {
        private FileInfo handsFile;

        public HandsCollection(FileInfo file)
        {
            handsFile = file;
        }

        public string FileName()
        {
            return handsFile.Name;
        }

        public DateTime DateTime()
        {
            // Only the day counts; the time of creation is dropped.
            return handsFile.CreationTime.Date;
        }

        public string Path()
        {
            return handsFile.FullName;
        }
    
        public long Length()
        {
            // Size in whole kilobytes, truncated: 2047 bytes gives 1.
            return handsFile.Length / 1024;
        }
    }
}
