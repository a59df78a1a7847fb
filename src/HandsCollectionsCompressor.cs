/*
 * Adds each hand collection file to a given zip archive under a shortened, numbered name, then
 * saves the archive split into segments. It returns the archive, or null when DotNetZip raises a
 * ZipException while adding or saving.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ionic.Zip;
using System.Text.RegularExpressions;

namespace GestorTaldeLio.Models
{
    public class HandsCollectionsCompressor
    {
        private const long max_size = 3145728;
        private const int filename_max_length = 120;

        private Regex fileNameExtractor;
        private IWebService service;
        private List<IHandsCollection> listHandsCollection;
        private ZipFile zipFile;

        public HandsCollectionsCompressor(IWebService webService, List<IHandsCollection> hands, ZipFile file)
        {
            service = webService;
            listHandsCollection = hands;
            zipFile = file;

            fileNameExtractor = new Regex(@"^(.+?)\.txt$");
        }

        public ZipFile CompressHands()
        {
            try
            {
                int index = 1;
                foreach (IHandsCollection hc in listHandsCollection)
                {
                    // Every ".txt" in the name is removed, then the rest is cut to 120 characters.
                    string filename = hc.FileName().Replace(".txt", "");
                    if (filename.Length > filename_max_length)
                        filename = filename.Substring(0, filename_max_length);

                    // The empty directory puts the entry at the archive root; the index keeps
                    // names unique, so "game.txt" third in the list becomes "game-3.txt".
                    zipFile.AddFile(hc.Path(), "").FileName = filename + "-" + index + ".txt";

                    index++;
                }

                // Must be set before Save; DotNetZip then writes the archive as segments of at
                // most 1,048,576 bytes each.
                zipFile.MaxOutputSegmentSize = 1024 * 1024;
                zipFile.Save();
            }
            catch (ZipException)
            {
                return null;
            }

            return zipFile;
        }
    }
}
