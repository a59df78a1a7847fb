/*
 * Builds temporary folders of hand files dated through their write time and checks, without a
 * server, which files the finder and the not-uploaded validator keep. It also checks that the XML
 * record survives a save and reload under unusual cultures, that it rebuilds itself when broken,
 * and how the compressor names archive entries. Each test makes its own GUID-named folder and
 * record file, so tests share nothing on disk.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using GestorTaldeLio.Models;
using Ionic.Zip;
using Xunit;

namespace GestorTaldeLio.Tests
{
    /// <summary>
    /// Finding, recording and zipping the hand-history files, with no server.
    /// </summary>
    public class HandsTests
    {
        /// <summary>
        /// A new empty folder under the temp folder.
        /// </summary>
        public static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        }

        /// <summary>
        /// Writes a file dated by its write time, which Mono reports as its creation time.
        /// </summary>
        public static IHandsCollection Hand(string folder, string name, DateTime date)
        {
            string path = Path.Combine(folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "Mano #1");
            // Set after writing, because the write itself moves the time to now.
            File.SetLastWriteTime(path, date);
            return new HandsCollection(new FileInfo(path));
        }

        private static string EmptyRecord()
        {
            string path = Path.Combine(NewFolder(), "HandsCollections.xml");
            // A bare root element is what the repository reads as a record with no uploads.
            File.WriteAllText(path, "<?xml version=\"1.0\"?>\n<HandsCollections />\n");
            return path;
        }

        [Fact]
        public void FinderAndInspectorKeepTheFilesInsideTheRangeNotUploadedYet()
        {
            string folder = NewFolder();
            // The time of day is there so the last assertion can check that DateTime() returns the
            // date alone.
            DateTime day = new DateTime(2024, 5, 2, 13, 7, 9);
            Hand(folder, "a.txt", day);
            // Expected in the result, so the finder searches subfolders; c.log below is expected
            // out, as only the .txt files come back.
            Hand(folder, Path.Combine("sub", "b.txt"), day);
            Hand(folder, "c.log", day);
            // A file on the from bound's day is expected out even though its time is past that
            // midnight, and the one a day later is past the to bound, so neither survives.
            Hand(folder, "old.txt", day.AddDays(-1));
            Hand(folder, "last.txt", day.AddDays(1));
            string record = EmptyRecord();
            XmlHandsCollectionsRepository repository = new XmlHandsCollectionsRepository(record);
            // Sits in the searched range but is recorded as uploaded, so only the validator
            // removes it.
            repository.AddUploadedHandsCollection(new List<IHandsCollection> { Hand(folder, "sent.txt", day) });
            repository.Save();

            HandsCollectionsFinder finder = new HandsCollectionsFinder(new DirectoryInfo(folder), new DateTime(2024, 5, 1), new DateTime(2024, 5, 3));
            // A fresh repository reads the file back, so the rejection proves Save wrote it.
            HandsCollectionsInspector inspector = new HandsCollectionsInspector(new IHandsCollectionValidator[] { new HandsCollectionNotUploadedValidator(new XmlHandsCollectionsRepository(record)) });
            List<IHandsCollection> found = inspector.ExtractValidHands(finder.HandsCollection());

            // Sorted first, since the finder's order is not part of what is checked.
            Assert.Equal(new[] { "a.txt", "b.txt" }, found.Select(hand => hand.FileName()).OrderBy(name => name));
            Assert.All(found, hand => Assert.Equal(day.Date, hand.DateTime()));
        }

        [Fact]
        public void SavedRecordIsReadBackKeepsOlderEntriesAndRejectsItsNames()
        {
            string folder = NewFolder();
            DateTime day = new DateTime(2024, 5, 2);
            string record = EmptyRecord();
            // Kept to restore in the finally block, so later tests on this thread keep their
            // culture.
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                // A Buddhist calendar year and a dot as time separator must not reach the record.
                CultureInfo.CurrentCulture = new CultureInfo("th-TH");
                XmlHandsCollectionsRepository first = new XmlHandsCollectionsRepository(record);
                first.AddUploadedHandsCollection(new List<IHandsCollection> { Hand(folder, "a.txt", day) });
                first.Save();
                CultureInfo.CurrentCulture = new CultureInfo("fi-FI");
                // Loads the first save, and the reload below shows its Save keeps that entry ahead
                // of the new one.
                XmlHandsCollectionsRepository second = new XmlHandsCollectionsRepository(record);
                second.AddUploadedHandsCollection(new List<IHandsCollection> { Hand(folder, "b.txt", day) });
                second.Save();
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }

            List<IHandsCollection> history = new XmlHandsCollectionsRepository(record).GetHandsCollectionHistory();
            Assert.Equal(new[] { "a.txt", "b.txt" }, history.Select(hand => hand.FileName()));
            Assert.Equal(Path.Combine(folder, "a.txt"), history[0].Path());
            Assert.Equal(day, history[0].DateTime());

            HandsCollectionNotUploadedValidator validator = new HandsCollectionNotUploadedValidator(new XmlHandsCollectionsRepository(record));
            // The same name in another folder is still refused, so the validator matches on file
            // name, not full path.
            Assert.False(validator.ValidateHandsCollection(Hand(NewFolder(), "a.txt", day)));
            Assert.True(validator.ValidateHandsCollection(Hand(folder, "c.txt", day)));
        }

        [Fact]
        public void MalformedRecordIsReplacedByAnEmptyOne()
        {
            string record = EmptyRecord();
            // Plain text instead of XML yields an empty history, and the file is rewritten with a
            // HandsCollections root.
            File.WriteAllText(record, "esto no es xml");
            Assert.Empty(new XmlHandsCollectionsRepository(record).GetHandsCollectionHistory());
            Assert.Contains("<HandsCollections", File.ReadAllText(record));

            // A record cut short after its declaration.
            File.WriteAllText(record, "<?xml version=\"1.0\"?>\n<HandsCollections><HandsCollection>");
            Assert.Empty(new XmlHandsCollectionsRepository(record).GetHandsCollectionHistory());
        }

        [Fact]
        public void CompressorNumbersEntriesAndCutsLongNames()
        {
            string folder = NewFolder();
            string longName = new string('x', 130);
            List<IHandsCollection> hands = new List<IHandsCollection>
            {
                Hand(folder, "a.txt", DateTime.Now),
                Hand(folder, "b.txt", DateTime.Now),
                Hand(folder, longName + ".txt", DateTime.Now)
            };
            string zipPath = Path.Combine(folder, "hands.zip");

            Assert.NotNull(new HandsCollectionsCompressor(null, hands, new ZipFile(zipPath)).CompressHands());

            using (ZipFile zip = ZipFile.Read(zipPath))
            {
                // Each entry gets a hyphen and its 1-based position before the extension, and a
                // name longer than 120 characters is first cut to 120, here the 130 x's.
                Assert.Equal(new[] { "a-1.txt", "b-2.txt", longName.Substring(0, 120) + "-3.txt" }, zip.Entries.Select(entry => entry.FileName));
            }
        }
    }
}
