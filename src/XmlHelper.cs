/*
 * Reads and writes two XML documents through XPath. The persisted settings document has a Settings
 * root holding a Sessions list of Session elements keyed by their Name attribute, and a Defaults
 * element holding the selected session name. The publish session document has a
 * PhotoGalleryPublishSession root with PublishParameters, an ItemSet and a Log. Most Persist
 * methods select /Settings/Sessions or /Settings/Defaults and use the result without a null check,
 * so PersistInitializeDocument must have built that skeleton first. Sessions map to the Name, Url,
 * Username and Password attributes both in createSession and in the two store methods, so those
 * names must stay in step.
 */
using System;
using System.Xml;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.WindowsLive.PublishPlugins;

namespace WLPGZenphotoPlugin
{
    internal class XmlHelper
    {
        /// <summary>
        /// The constructor is private and every member is static, so the class is only used through
        /// its static methods.
        /// </summary>
        private XmlHelper()
        {
        }

        //builds an xpath string literal that is safe for any value
        private static string XPathLiteral(string value)
        {
            // A null value is treated as empty and yields the literal ''.
            if (value == null)
            {
                value = string.Empty;
            }
            // XPath 1.0 string literals have no escape character, so the value is wrapped in
            // whichever quote character it does not contain.
            if (!value.Contains("'"))
            {
                return "'" + value + "'";
            }
            if (!value.Contains("\""))
            {
                return "\"" + value + "\"";
            }
            // When the value holds both quote kinds, it is split at each apostrophe and rejoined
            // with concat. For example, ab'c"d becomes concat('ab',"'",'c"d').
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        #region Persisted Document Helpers

        //creates a skeleton of a persisted xml file if the file didn't exist before
        //this ensures that we don't have to check for node and attribute creation
        //every time we use the file
        public static void PersistInitializeDocument(XmlDocument persistXml)
        {
            // Clears any existing content, so the skeleton replaces the whole document rather than
            // merging with it.
            persistXml.RemoveAll();
            persistXml.AppendChild(persistXml.CreateProcessingInstruction("xml", "version=\"1.0\""));

            System.Xml.XmlNode settingsNode = persistXml.CreateElement("Settings");
            persistXml.AppendChild(settingsNode);

            settingsNode.AppendChild(persistXml.CreateElement("Sessions"));
            settingsNode.AppendChild(persistXml.CreateElement("Defaults"));
        }

        //checks if there are any sessions stored
        public static bool PersistHasSessions(XmlDocument persistXml)
        {
            // Only checks whether at least one Session element exists.
            XmlElement sessionElement = persistXml.SelectSingleNode("/Settings/Sessions/Session") as XmlElement;
            return (sessionElement != null);
        }

        //checks if a session name exists
        public static bool PersistExistsSession(XmlDocument persistXml, string name)
        {
            XmlNode sessionsNode = persistXml.SelectSingleNode("/Settings/Sessions");
            // The name goes through XPathLiteral, so names containing quotes still match. If names
            // are duplicated, only the first match is considered.
            XmlElement sessionElement = sessionsNode.SelectSingleNode(String.Format("Session[@Name={0}]", XPathLiteral(name))) as XmlElement;
            return (sessionElement != null);
        }

        //loads all sessions
        public static void PersistLoadSessions(XmlDocument persistXml, out List<Session> sessions)
        {
            // Returns an empty list when there are no Session elements.
            sessions = new List<Session>();

            XmlNode sessionsNode = persistXml.SelectSingleNode("/Settings/Sessions");
            XmlNodeList nodes = sessionsNode.SelectNodes("Session");

            foreach (XmlNode node in nodes)
            {
                XmlElement sessionElement = node as XmlElement;
                // SelectNodes("Session") matches only elements, so the cast always succeeds here.
                Session session = createSession(sessionElement);
                sessions.Add(session);
            }
        }

        //updates session information, creates session if it didn't exist
        public static void PersistUpdateSession(XmlDocument persistXml, Session session)
        {
            XmlNode sessionsNode = persistXml.SelectSingleNode("/Settings/Sessions");

            // The Name attribute acts as the key. A session whose name has changed therefore gets
            // a new element, and the element under the old name stays in place.
            XmlElement sessionElement = sessionsNode.SelectSingleNode(String.Format("Session[@Name={0}]", XPathLiteral(session.Name))) as XmlElement;
            if (sessionElement == null)
            {
                sessionElement = persistXml.CreateElement("Session");
                sessionsNode.AppendChild(sessionElement);
            }

            // The Name attribute only matters for a newly created element. For an existing one, it
            // rewrites the same value it was found by.
            sessionElement.SetAttribute("Name", session.Name);
            sessionElement.SetAttribute("Url", session.Url);
            sessionElement.SetAttribute("Username", session.Username);
            sessionElement.SetAttribute("Password", session.Password);
        }

        //loads a single session
        public static void PersistLoadSession(XmlDocument persistXml, string name, out Session session)
        {
            XmlNode sessionsNode = persistXml.SelectSingleNode("/Settings/Sessions");

            XmlElement sessionElement = sessionsNode.SelectSingleNode(String.Format("Session[@Name={0}]", XPathLiteral(name))) as XmlElement;
            if (sessionElement == null)
            {
                // Callers get null rather than an exception when the name is not stored.
                session = null;
                return;
            }

            session = createSession(sessionElement);
        }

        //loads the name of the selected session
        public static void PersistLoadSelectedSession(XmlDocument persistXml, out string name)
        {
            // Stays empty when Defaults has no Name attribute, meaning no session is selected.
            name = string.Empty;

            XmlElement defaultsElement = persistXml.SelectSingleNode("/Settings/Defaults") as XmlElement;
            if (defaultsElement.HasAttribute("Name"))
            {
                name = defaultsElement.GetAttribute("Name");
            }
        }

        //stores the name of the selected session
        public static void PersistStoreSelectedSession(XmlDocument persistXml, string name)
        {
            XmlElement defaultsElement = persistXml.SelectSingleNode("/Settings/Defaults") as XmlElement;
            // An empty name removes the attribute, so PersistLoadSelectedSession returns an empty
            // string again afterwards.
            if (name == string.Empty)
            {
                defaultsElement.RemoveAttribute("Name");
            }
            else
            {
                defaultsElement.SetAttribute("Name", name);
            }
        }

        //removes a session
        public static void PersistRemoveSession(XmlDocument persistXml, string name)
        {
            //this can be null if the name doesn't exist
            XmlNode sessionElement = persistXml.SelectSingleNode(String.Format("/Settings/Sessions/Session[@Name={0}]", XPathLiteral(name)));
            // This is a no-op when the name is absent. Because it uses an absolute path, it also
            // does not depend on the Sessions node existing.
            if (sessionElement != null)
            {
                sessionElement.ParentNode.RemoveChild(sessionElement);
            }
        }

        #endregion

        //loads the session details from the temporary session file
        //the file contains last used session by the user
        public static void SessionLoadZenphotoSession(XmlDocument sessionXml, out Session session)
        {
            // The Session element must already have been written, for example by
            // SessionStoreZenphotoSession, because createSession reads attributes from the element
            // it is given without checking it.
            XmlElement sessionElement = sessionXml.SelectSingleNode("/PhotoGalleryPublishSession/PublishParameters/Session") as XmlElement;
            session = createSession(sessionElement);
        }

        //store the dimensions of the images that this plugin should generate
        public static void SessionStoreDimensions(XmlDocument sessionXml, int maxWidth, int maxHeight)
        {
            XmlNode publishNode = sessionXml.SelectSingleNode("/PhotoGalleryPublishSession/PublishParameters");

            // MaxWidth and MaxHeight must already exist in the document. Unlike Session and
            // UploadData, they are not created here.
            XmlNode node = publishNode.SelectSingleNode("MaxWidth");
            node.InnerText = Convert.ToString(maxWidth);

            node = publishNode.SelectSingleNode("MaxHeight");
            node.InnerText = Convert.ToString(maxHeight);
        }

        //store the session data
        public static void SessionStoreZenphotoSession(XmlDocument sessionXml, Session session)
        {
            XmlNode publishNode = sessionXml.SelectSingleNode("/PhotoGalleryPublishSession/PublishParameters");

            XmlElement sessionElement = publishNode.SelectSingleNode("Session") as XmlElement;
            // The Session element is created on the first store and overwritten in place on later
            // ones.
            if (sessionElement == null)
            {
                sessionElement = sessionXml.CreateElement("Session");
                publishNode.AppendChild(sessionElement);
            }

            sessionElement.SetAttribute("Name", session.Name);
            sessionElement.SetAttribute("Url", session.Url);
            sessionElement.SetAttribute("Username", session.Username);
            sessionElement.SetAttribute("Password", session.Password);
        }

        private static Session createSession(XmlElement element)
        {
            // GetAttribute returns an empty string for a missing attribute, so absent fields
            // become empty strings rather than null.
            string name = element.GetAttribute("Name");
            string url = element.GetAttribute("Url");
            string username = element.GetAttribute("Username");
            string password = element.GetAttribute("Password");

            Session session = new Session(name, url);
            session.Username = username;
            session.Password = password;

            return session;
        }

        //load the upload related data
        public static void SessionLoadUploadData(XmlDocument sessionXml, out UploadData uploadData)
        {
            XmlElement uploadElement = sessionXml.SelectSingleNode("/PhotoGalleryPublishSession/PublishParameters/UploadData") as XmlElement;

            string name = uploadElement.GetAttribute("ParentAlbumName");
            string folder = uploadElement.GetAttribute("ParentAlbumFolder");

            string newAlbumString = uploadElement.GetAttribute("IsNewAlbum");
            bool isNewAlbum = false;

            bool isPublic = false;
            Album newAlbum = null;

            string publicString = uploadElement.GetAttribute("IsPublic");
            // Boolean.Parse accepts the "True"/"False" text written by SessionStoreUploadData. A
            // missing IsPublic attribute gives an empty string, which Parse rejects with a
            // FormatException.
            isPublic = Boolean.Parse(publicString);

            // The mere presence of IsNewAlbum marks a new album. SessionStoreUploadData writes it
            // only when isNewAlbum is true and removes it otherwise.
            if ((newAlbumString != null) && (newAlbumString.Length > 0))
            {
                isNewAlbum = true;

                string newAlbumName = uploadElement.GetAttribute("NewAlbumName");
                string newAlbumFolder = uploadElement.GetAttribute("NewAlbumFolder");
                // The NewAlbum attributes are read only when the flag is present; otherwise
                // newAlbum stays null.
                newAlbum = new Album(newAlbumName, newAlbumFolder);
            }

            uploadData = new UploadData();
            uploadData.parentAlbum = new Album(name, folder);
            uploadData.isNewAlbum = isNewAlbum;
            uploadData.isPublic = isPublic;
            uploadData.newAlbum = newAlbum;
        }

        //store the upload related data
        public static void SessionStoreUploadData(XmlDocument sessionXml, UploadData uploadData)
        {
            XmlNode publishNode = sessionXml.SelectSingleNode("/PhotoGalleryPublishSession/PublishParameters");

            XmlElement uploadElement = publishNode.SelectSingleNode("UploadData") as XmlElement;
            if (uploadElement == null)
            {
                uploadElement = sessionXml.CreateElement("UploadData");
                publishNode.AppendChild(uploadElement);
            }

            uploadElement.SetAttribute("ParentAlbumName", uploadData.parentAlbum.Name);
            uploadElement.SetAttribute("ParentAlbumFolder", uploadData.parentAlbum.Folder);
            uploadElement.SetAttribute("IsPublic", uploadData.isPublic.ToString());

            // newAlbum must be non-null whenever isNewAlbum is true, because its Name and Folder
            // are read here.
            if (uploadData.isNewAlbum)
            {
                uploadElement.SetAttribute("IsNewAlbum", uploadData.isNewAlbum.ToString());
                uploadElement.SetAttribute("NewAlbumName", uploadData.newAlbum.Name);
                uploadElement.SetAttribute("NewAlbumFolder", uploadData.newAlbum.Folder);
            }
            else
            {
                // Only the flag is removed. Stale NewAlbumName and NewAlbumFolder values may
                // remain, but SessionLoadUploadData ignores them once the flag is absent.
                uploadElement.RemoveAttribute("IsNewAlbum");
            }
        }

        //loads media specific information into the photoAttributes class
        public static bool SessionLoadItemInfo(XmlDocument sessionXml, string mediaObjectId, out PhotoAttributes photoAttributes)
        {
            // Get the information from the xml
            XmlNode itemNode = sessionXml.SelectSingleNode(string.Format("/PhotoGalleryPublishSession/ItemSet/Item[@id='{0}']", mediaObjectId));
            // When no Item has this id, the method returns false with photoAttributes set to null.
            if (itemNode != null)
            {
                photoAttributes = new PhotoAttributes();
                photoAttributes.Id = mediaObjectId;

                // A matched Item is expected to contain OriginalFileName, Title and KeywordSet
                // children, which are read without null checks.
                XmlElement fileNameElement = itemNode.SelectSingleNode("OriginalFileName") as XmlElement;
                photoAttributes.Filename = fileNameElement.InnerText;

                XmlElement titleElement = itemNode.SelectSingleNode("Title") as XmlElement;
                photoAttributes.Title = titleElement.InnerText;

                XmlElement keywordSetElement = itemNode.SelectSingleNode("KeywordSet") as XmlElement;
                XmlNodeList nodes = keywordSetElement.SelectNodes("Keyword");
                foreach (XmlNode node in nodes)
                {
                    // Keywords are added in document order. An empty KeywordSet adds no tags.
                    photoAttributes.Tags.Add(node.InnerText);
                }

                return true;
            }

            photoAttributes = null;
            return false;
        }

        //loads number of errors
        public static void SessionGetErrorLogCount(XmlDocument sessionXml, out int count)
        {
            // Unlike SessionLoadLog, this requires the Log element to exist. It counts only Error
            // entries, not Action entries.
            XmlNode logNode = sessionXml.SelectSingleNode("/PhotoGalleryPublishSession/Log");
            XmlNodeList nodes = logNode.SelectNodes("Error");
            count = nodes.Count;
        }

        //loads all errors from the log
        public static void SessionLoadLog(XmlDocument sessionXml, out List<string> log)
        {
            log = new List<string>();

            XmlElement logElement = sessionXml.SelectSingleNode("/PhotoGalleryPublishSession/Log") as XmlElement;
            if (logElement != null)
            {
                // Takes every child in document order, both Error and Action entries, so the
                // dialog shows the full activity log.
                foreach (XmlNode node in logElement.ChildNodes)
                {
                    log.Add(node.InnerText);
                }
            }
        }

        //logs results of plugin activity to the temporary xml
        public static void SessionLog(XmlDocument sessionXml, bool fError, string message)
        {
            XmlNode publishNode = sessionXml.SelectSingleNode("/PhotoGalleryPublishSession");

            XmlElement logElement = publishNode.SelectSingleNode("Log") as XmlElement;
            // The Log element is created on the first logged entry and reused for every entry
            // after that.
            if (logElement == null)
            {
                logElement = sessionXml.CreateElement("Log");
                publishNode.AppendChild(logElement);
            }

            // Only entries logged with fError true become Error elements, which are the ones
            // SessionGetErrorLogCount counts.
            string tag = fError ? "Error" : "Action";

            XmlElement errorElement = sessionXml.CreateElement(tag);
            logElement.AppendChild(errorElement);
            // Setting InnerText escapes markup characters, so any message text is stored as plain
            // text.
            errorElement.InnerText = message;
        }
    }
}
