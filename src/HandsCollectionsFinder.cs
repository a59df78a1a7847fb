/*
 * Collects the .txt files under a directory tree whose creation day falls strictly between two
 * dates, wrapped as HandsCollection objects. The scan is lazy: HandsCollection() runs it on first
 * use and caches the list for later calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GestorTaldeLio.Models
{
    public class HandsCollectionsFinder
    {
        private DateTime _minimum;
        private DateTime _maximum;
        private DirectoryInfo rootDirectory;
        private List<IHandsCollection> handsFiles;

        public List<IHandsCollection> HandsCollection()
        {
            // An empty cached list is treated as not yet scanned, so a scan that found nothing is
            // repeated on the next call.
            if (handsFiles.Count <= 0)
            {
                handsFiles = this.FetchDirectoryAndGetHandsCollectionFiles();
            }
            return handsFiles;
        }

        public HandsCollectionsFinder(DirectoryInfo directory, DateTime minimum_date, DateTime maximum_date)
        {
            rootDirectory = directory;
            handsFiles = new List<IHandsCollection>();
            _minimum = minimum_date;
            _maximum = maximum_date;
        }

        private List<IHandsCollection> FetchDirectoryAndGetHandsCollectionFiles()
        {
            List<IHandsCollection> hc = new List<IHandsCollection>();

            // AsParallel filters without AsOrdered, so the resulting file order can differ from
            // the order GetFiles returned.
            List<FileInfo> files = rootDirectory
                .GetFiles("*.txt", SearchOption.AllDirectories)
                .AsParallel()
                .Where(x => HandCollectionIsInTime(x.CreationTime.Date))
                .ToList();

            foreach (FileInfo file in files)
            {
                hc.Add(new HandsCollection(file));
            }

            return hc;
        }

        public bool HandCollectionIsInTime(DateTime handsCollectionDate)
        {
            // Both bounds are exclusive: a file created on the minimum or maximum day itself is
            // left out.
            return (_minimum.CompareTo(handsCollectionDate) < 0 && _maximum.CompareTo(handsCollectionDate) > 0);
        }
    }

}
