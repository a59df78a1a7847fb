/*
 * Keeps the upload history in an XML file: a HandsCollections root holding one HandsCollection
 * element per upload, with FileName, Path, Creation and Upload children. GetHandsCollectionHistory
 * rereads the file on every call. Uploads are recorded in two steps: AddUploadedHandsCollection
 * stages a list, then Save appends it to the in-memory history and to the file. A file that fails
 * to parse is replaced by an empty history.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace GestorTaldeLio.Models
{
    public class XmlHandsCollectionsRepository : IHandsCollectionsRepository
    {
        private List<IHandsCollection> uploadedHandsCollectionList;
        private List<IHandsCollection> newHandsCollectionList;

        private string _filepath;

        public XmlHandsCollectionsRepository(string filepath)
        {
            uploadedHandsCollectionList = new List<IHandsCollection>();
            _filepath = filepath;
        }

        public List<IHandsCollection> GetHandsCollectionHistory()
        {
            XmlDocument xml = ReadXml();
            uploadedHandsCollectionList = ParseXml(xml);
            return uploadedHandsCollectionList;
        }

        public void AddUploadedHandsCollection(List<IHandsCollection> handsCollectionList)
        {
            // Only stores the reference; nothing is written until Save, and a second call replaces
            // the staged list.
            newHandsCollectionList = handsCollectionList;
        }

        public void Save()
        {
            // Keeps the list already returned by GetHandsCollectionHistory in step with the file,
            // since callers may hold that same list.
            uploadedHandsCollectionList.AddRange(newHandsCollectionList);

            // Rereads the file rather than rebuilding it from memory, so entries already in the
            // file are kept and only the staged ones are appended.
            XmlDocument xml = ReadXml();
            GenerateXml(xml);
        }

        private XmlDocument ReadXml()
        {
            XmlDocument xml = new XmlDocument();
            // With no resolver, DTDs and other external resources referenced by the file are not
            // fetched.
            xml.XmlResolver = null;
            try
            {
                xml.Load(_filepath);
            }
            catch (XmlException)
            {
                // Drops what loaded before the error, such as the declaration.
                xml.RemoveAll();
                // The unparsable file is overwritten with a declaration and an empty root, so its
                // previous entries are lost.
                this.InitializeXml(xml);
                xml.Save(_filepath);
            }
            return xml;
        }

        private List<IHandsCollection> ParseXml(XmlDocument xml)
        {
            List<IHandsCollection> handsList = new List<IHandsCollection>();

            XmlNodeList lista = xml.GetElementsByTagName("HandsCollections");
            // Uses only the first HandsCollections element; each entry needs all four child
            // elements for the [0] lookups below.
            XmlNodeList batchHandsCollectionsList = ((XmlElement)lista[0]).GetElementsByTagName("HandsCollection");

            foreach (XmlElement batchHandsCollection in batchHandsCollectionsList)
            {
                HandsCollectionHistory batch = new HandsCollectionHistory();
                
                batch.FileName(batchHandsCollection.GetElementsByTagName("FileName")[0].InnerText);
                batch.Path(batchHandsCollection.GetElementsByTagName("Path")[0].InnerText);
                batch.HandsCollectionDateTimeCreation = FormatDateTimeFromXML(batchHandsCollection.GetElementsByTagName("Creation")[0].InnerText);
                batch.HandsCollectionDateTimeUpload = FormatDateTimeFromXML(batchHandsCollection.GetElementsByTagName("Upload")[0].InnerText);

                handsList.Add(batch);
            }

            return handsList;
        }
        
        private DateTime FormatDateTimeFromXML(string datetime)
        {
            // Reverses the yyyy-MM-dd HH:mm:ss text written by GenerateXml: the space splits date
            // from time, then '-' and ':' give year, month, day, hour, minute and second in that
            // order.
            string[] datetimeArray = datetime.Split(' ');
            string[] dateArray = datetimeArray[0].Split('-');
            string[] timeArray = datetimeArray[1].Split(':');
            return new DateTime(
                Convert.ToInt32(dateArray[0]),
                Convert.ToInt32(dateArray[1]),
                Convert.ToInt32(dateArray[2]),
                Convert.ToInt32(timeArray[0]),
                Convert.ToInt32(timeArray[1]),
                Convert.ToInt32(timeArray[2])
            );
        }

        private void GenerateXml(XmlDocument xml)
        {
            // A document with no nodes at all gets the declaration and empty root before entries
            // are appended.
            if (!xml.HasChildNodes)
            {
                this.InitializeXml(xml);
            }

            XmlNode batches = xml.GetElementsByTagName("HandsCollections")[0];

            foreach (IHandsCollection l in newHandsCollectionList)
            {
                XmlNode batch = xml.CreateNode(XmlNodeType.Element, "HandsCollection", "");
                
                XmlElement filename = xml.CreateElement("FileName");
                filename.InnerText = l.FileName();
                batch.AppendChild(filename);

                XmlElement path = xml.CreateElement("Path");
                path.InnerText = l.Path();
                batch.AppendChild(path);

                XmlElement creation = xml.CreateElement("Creation");
                creation.InnerText = l.DateTime().ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                batch.AppendChild(creation);

                XmlElement upload = xml.CreateElement("Upload");
                // Upload time is the local time of Save, in the same invariant format that
                // FormatDateTimeFromXML reads back.
                upload.InnerText = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                batch.AppendChild(upload);

                batches.AppendChild(batch);
            }
            xml.Save(_filepath);
        }

        private void InitializeXml(XmlDocument xml)
        {
            XmlNode xmlnode = xml.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xml.AppendChild(xmlnode);
            xml.AppendChild(xml.CreateNode(XmlNodeType.Element, "HandsCollections", ""));
        }
    }
}
