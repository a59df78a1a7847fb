/*
 * Lists the active rooms on load, lets the user pick a folder and a date range, and shows the hand
 * files in that range that the XML record does not list as uploaded. The search stores its result
 * in handsCollections, and the upload button zips and sends exactly that list, so an upload always
 * acts on the most recent search. On full success the same list is added to the record and then
 * cleared, which keeps those files out of later searches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GestorTaldeLio.Models;
using Ionic.Zip;

namespace GestorTaldeLio
{
    /// <summary>
    /// Shows the active rooms, finds the files not uploaded yet and uploads them.
    /// </summary>
    public partial class MainForm : Form
    {
        private IWebService service;
        private User user;
        private IHandsCollectionsRepository repository;
        /// <summary>
        /// Starts empty, so an upload before any search works on an empty list.
        /// </summary>
        private List<IHandsCollection> handsCollections = new List<IHandsCollection>();

        public MainForm(IWebService service, User user)
        {
            InitializeComponent();
            this.service = service;
            this.user = user;
            // One record file beside the executable serves both the search filter and the upload
            // bookkeeping.
            repository = new XmlHandsCollectionsRepository(Path.Combine(Application.StartupPath, "HandsCollections.xml"));
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (PokerRoom room in new PokerRoomRepository(service).getAllActivePokerRooms())
                {
                    roomsListBox.Items.Add(room.name);
                }
            }
            catch (Exception ex)
            {
                // Rooms added before a failure stay in the list.
                MessageBox.Show(ex.Message, "Error");
            }
        }

        private void folderButton_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    folderTextBox.Text = dialog.SelectedPath;
                }
            }
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty or invalid folder box makes the DirectoryInfo constructor throw, and
                // the catch below shows the message.
                HandsCollectionsFinder finder = new HandsCollectionsFinder(new DirectoryInfo(folderTextBox.Text), fromPicker.Value, toPicker.Value);
                HandsCollectionsInspector inspector = new HandsCollectionsInspector(new IHandsCollectionValidator[] { new HandsCollectionNotUploadedValidator(repository) });
                ShowHandsCollections(inspector.ExtractValidHands(finder.HandsCollection()));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }

        private void ShowHandsCollections(List<IHandsCollection> list)
        {
            handsCollections = list;
            handsListBox.Items.Clear();
            foreach (IHandsCollection hc in list)
            {
                handsListBox.Items.Add(hc.FileName() + "   " + hc.DateTime().ToShortDateString() + "   " + hc.Length() + " KB");
            }
            countLabel.Text = list.Count + " archivos";
        }

        /// <summary>
        /// Zips the listed files and sends each segment of the split set, the .zip last; the
        /// record is saved only when every segment went up.
        /// </summary>
        private void uploadButton_Click(object sender, EventArgs e)
        {
            try
            {
                // A fresh GUID name keeps each upload's archive and its segment files apart from
                // earlier ones in the temp folder.
                string zipPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zip");
                ZipFile zip = new HandsCollectionsCompressor(service, handsCollections, new ZipFile(zipPath)).CompressHands();
                if (zip == null)
                {
                    MessageBox.Show("No se han podido comprimir los archivos", "Error");
                    return;
                }

                bool success = true;
                int segments = zip.NumberOfSegmentsForMostRecentSave;
                // The success test in the loop condition stops at the first failed segment, so the
                // segments after it are not sent.
                for (int segment = 1; success && segment <= segments; segment++)
                {
                    // With three segments, parts 1 and 2 are the .z01 and .z02 files beside the
                    // archive and part 3 is the .zip itself.
                    string part = segment < segments ? Path.ChangeExtension(zipPath, ".z" + segment.ToString("00")) : zipPath;
                    success = service.SendHands(user, new FileInfo(part)).success;
                }

                if (success)
                {
                    // Reached only after every segment succeeded, so a failed upload leaves these
                    // files eligible for the next search.
                    repository.AddUploadedHandsCollection(handsCollections);
                    repository.Save();
                    MessageBox.Show(handsCollections.Count + " archivos subidos", "Subir");
                    // Clearing the shared list keeps another click from sending the same files
                    // again.
                    ShowHandsCollections(new List<IHandsCollection>());
                }
                else
                {
                    MessageBox.Show("La subida ha fallado", "Error");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }
    }
}
