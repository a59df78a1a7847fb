/*
 * Hand collection rebuilt from one entry of the upload history file, with setter overloads for
 * name and path used while parsing.
 */
using System;

namespace GestorTaldeLio.Models
{
    public class HandsCollectionHistory : IHandsCollection
    {
        public String filename;
        public String path;
        /// <summary>
        /// ParseXml sets every property here except ID.
        /// </summary>
        public Guid ID { get; set; }
        public DateTime HandsCollectionDateTimeCreation { get; set; }
        public DateTime HandsCollectionDateTimeUpload { get; set; }

        public DateTime DateTime()
        {
            return HandsCollectionDateTimeCreation;
        }

        public string Path()
        {
            return path;
        }

        public void Path(string value)
        {
            path = value;
        }

        public string FileName()
        {
            return filename;
        }

        public void FileName(string value)
        {
            filename = value;
        }

        public long Length()
        {
            // The history keeps no size, so this reports 0.
            return 0;
        }
    }
}
