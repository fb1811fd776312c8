using System;
using System.IO;
using System.Xml;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace WLPGZenphotoPlugin
{
    /// <summary>
    /// All requests share one static cookie container, so the cookie set by ZenphotoLogin is sent
    /// with later album and upload requests.
    /// </summary>
    internal class ZenphotoHelper
    {
        private static CookieContainer cookieContainer = new CookieContainer();

        private static void ZenphotoPostMultipart(string boundary, NameValueCollection map, Stream stream)
        {
            // Each field starts with CRLF and a delimiter and ends without one, so the caller must
            // write the next delimiter. For example, user=bob gives
            // "\r\n--b\r\nContent-Disposition: form-data; name=\"user\";\r\n\r\nbob".
            string entryTemplate = "\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"{0}\";\r\n\r\n{1}";

            foreach (string key in map.Keys)
            {
                string entry = string.Format(entryTemplate, key, map[key]);
                byte[] entryBytes = Encoding.UTF8.GetBytes(entry);
                stream.Write(entryBytes, 0, entryBytes.Length);
            }
        }

        /// <summary>
        /// Writes the file part's header, its content and the closing delimiter, and returns the
        /// byte count. The caller must already have written the delimiter that opens this part.
        /// </summary>
        private static int ZenphotoPostMultipartStream(string boundary, string streamId, string streamName, Stream inputStream, Stream stream)
        {
            // The file is the last part, so the body ends with the closing delimiter
            byte[] boundarybytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");

            string streamTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: application/octet-stream\r\n\r\n";
            string streamHeader = string.Format(streamTemplate, streamId, streamName);
            byte[] streamBytes = Encoding.UTF8.GetBytes(streamHeader);

            int streamLength = 0;

            // Write out our multi-part header for the request
            stream.Write(streamBytes, 0, streamBytes.Length);
            streamLength += streamBytes.Length;

            // Write out the input stream to the end of the post request
            byte[] buffer = new byte[1024];
            int length = 0;
            // The input is read from its current position until Read returns 0. It is neither
            // rewound nor closed here.
            while ((length = inputStream.Read(buffer, 0, buffer.Length)) != 0)
            {
                stream.Write(buffer, 0, length);
                streamLength += length;
            }

            // Write out the boundary bytes
            stream.Write(boundarybytes, 0, boundarybytes.Length);
            streamLength += boundarybytes.Length;

            return streamLength;
        }

        // Write url encoded request data
        private static void ZenphotoPostUrlencoded(NameValueCollection map, Stream stream)
        {
            // Pairs are joined with &, for example login=1&user=bob.
            string bodyTemplate = "{0}={1}";

            bool isFirst = true;
            foreach (string key in map.Keys)
            {
                // Create our body text and insert
                string body = string.Format(bodyTemplate, key, map[key]);
                if (!isFirst)
                {
                    body = "&" + body;
                }
                else
                {
                    isFirst = false;
                }

                // We must escape any uri specific characters
                string escapedBody = Uri.EscapeUriString(body);
                byte[] bodyBytes = Encoding.ASCII.GetBytes(escapedBody);
                stream.Write(bodyBytes, 0, bodyBytes.Length);
            }
        }

        // Fetches a html page and returns it as a string
        // This version uses the album cookies to get links that aren't otherwise
        // visible to guests
        private static string GetWebString(Uri uri)
        {
            // Without Expect: 100-continue, the body is sent at once. This setting is
            // process-wide.
            System.Net.ServicePointManager.Expect100Continue = false;

            HttpWebRequest request = WebRequest.Create(uri) as HttpWebRequest;
            request.Method = "GET";
            request.CookieContainer = cookieContainer;

            WebResponse response = request.GetResponse();
            StreamReader reader = new StreamReader(response.GetResponseStream());

            string responseText = reader.ReadToEnd();
            if (Log.DEBUG)
            {
                Log.Debug(responseText);
            }

            reader.Close();
            response.Close();

            return responseText;
        }

        /// <summary>
        /// Posts login, user and pass as multipart and reports success from the zenphoto_auth
        /// response cookie. The boundary is the current tick count in hex, so 255 ticks gives ff.
        /// Rejected credentials return false; network errors propagate.
        /// </summary>
        public static bool ZenphotoLogin(Session session)
        {
            // Whether or not to use multipart
            bool fMultipart = true;

            // Create our boundary for multipart forms
            string boundary = System.DateTime.Now.Ticks.ToString("x");

            // Use this to terminate the form
            byte[] boundarybytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");

            // Do this because we're using continuation requests heavily
            System.Net.ServicePointManager.Expect100Continue = false;

            // Create our wrapper
            HttpWebRequest login = WebRequest.Create(session.GetLoginUri()) as HttpWebRequest;
            login.Method = "POST";
            login.KeepAlive = true;
            login.Credentials = System.Net.CredentialCache.DefaultCredentials;
            login.Expect = null;
            login.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
            login.CookieContainer = cookieContainer;
            if (fMultipart)
            {
                login.ContentType = "multipart/form-data; boundary=" + boundary;
            }
            else
            {
                login.ContentType = "application/x-www-form-urlencoded";
            }

            // Memory stream because we don't know the full size of everything yet
            Stream memStream = new System.IO.MemoryStream();

            NameValueCollection map = new NameValueCollection();
            map.Add("login", "1");
            map.Add("user", session.Username);
            map.Add("pass", session.Password);

            // Write our form posts
            if (fMultipart)
            {
                ZenphotoPostMultipart(boundary, map, memStream);
            }
            else
            {
                ZenphotoPostUrlencoded(map, memStream);
            }

            // If we're using multipart, send a multipart terminator
            if (fMultipart)
            {
                // Close the form with the boundary and EOL
                memStream.Write(boundarybytes, 0, boundarybytes.Length);
            }

            // Set the content length hint, have to do this
            login.ContentLength = memStream.Length;

            // Send the data to target
            Stream requestStream = login.GetRequestStream();
            // The writes above left the position at the end, so without this rewind Read would
            // return 0 bytes. ContentLength has to be set before GetRequestStream, which is why
            // the body is buffered first.
            memStream.Position = 0;
            byte[] tempBuffer = new byte[memStream.Length];
            memStream.Read(tempBuffer, 0, tempBuffer.Length);
            requestStream.Write(tempBuffer, 0, tempBuffer.Length);

            memStream.Close();
            requestStream.Close();

            // Get the response and read it
            HttpWebResponse response = login.GetResponse() as HttpWebResponse;
            Stream responseStream = response.GetResponseStream();

            // Logging consumes the response body. Cookies come from the headers, so the check
            // below is unaffected.
            if (Log.DEBUG)
            {
                StreamReader reader = new StreamReader(responseStream);
                Log.Debug(reader.ReadToEnd());
            }

            // Get the authentication cookie to see if we logged in properly
            bool loggedIn = false;
            foreach (Cookie c in response.Cookies)
            {
                // A zenphoto_auth cookie whose value is deleted counts as not logged in.
                if ((c.Name == "zenphoto_auth") && (c.Value != "deleted"))
                {
                    loggedIn = true;
                }
            }

            response.Close();
            login = null;
            response = null;

            Log.Info("User " + session.Username + (loggedIn ? " is " : " is not ") + "logged in");
            return loggedIn;
        }

        /// <summary>
        /// The body is the form fields, then a part separator, then the file part with the closing
        /// delimiter. Here boundarybytes has no trailing -- because it separates parts rather than
        /// ending the body.
        /// </summary>
        public static void ZenphotoSendFile(Session session, UploadData uploadData, PhotoAttributes photoAttributes, Stream stream)
        {
            // Create our boundary for multipart forms
            string boundary = System.DateTime.Now.Ticks.ToString("x");

            // Use this to terminate the form
            byte[] boundarybytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");

            // Do this because we're using continuation requests heavily
            System.Net.ServicePointManager.Expect100Continue = false;

            // Create our wrapper
            HttpWebRequest post = WebRequest.Create(session.GetUploadUri()) as HttpWebRequest;
            post.Method = "POST";
            post.KeepAlive = true;
            post.Credentials = System.Net.CredentialCache.DefaultCredentials;
            post.Expect = null;
            post.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
            post.CookieContainer = cookieContainer;
            post.ContentType = "multipart/form-data; boundary=" + boundary;

            // Memory stream because we don't know the full size of everything yet
            Stream memStream = new System.IO.MemoryStream();

            NameValueCollection map = new NameValueCollection();
            map.Add("processed", "1");
            map.Add("albumselect", uploadData.parentAlbum.Folder);
            // bool.ToString gives True or False; it is lowered to true or false.
            map.Add("existingfolder", uploadData.isNewAlbum.ToString().ToLower());
            map.Add("publishalbum", uploadData.isPublic ? "1" : "0");

            // folder names the new album's folder when one is created, otherwise the parent
            // album's folder.
            if (uploadData.isNewAlbum)
            {
                map.Add("newalbum", "on");
                map.Add("albumtitle", uploadData.newAlbum.Name);
                map.Add("folder", uploadData.newAlbum.Folder);
                map.Add("folderdisplay", uploadData.newAlbum.Folder);
            }
            else
            {
                map.Add("folder", uploadData.parentAlbum.Folder);
            }

            ZenphotoPostMultipart(boundary, map, memStream);

            // Close the form with the boundary and EOL
            memStream.Write(boundarybytes, 0, boundarybytes.Length);

            // Zenphoto derives its filename from this :/
            ZenphotoPostMultipartStream(boundary, "files[]", photoAttributes.Filename, stream, memStream);

            // Set the content length hint, have to do this
            post.ContentLength = memStream.Length;

            // Send the data to target
            Stream requestStream = post.GetRequestStream();
            memStream.Position = 0;
            byte[] tempBuffer = new byte[memStream.Length];
            memStream.Read(tempBuffer, 0, tempBuffer.Length);
            requestStream.Write(tempBuffer, 0, tempBuffer.Length);

            // Logs the whole request body, including the raw file bytes read as text.
            if (Log.DEBUG)
            {
                // The copy above left the position at the end.
                memStream.Position = 0;
                StreamReader reader = new StreamReader(memStream);
                Log.Debug(reader.ReadToEnd());
            }

            memStream.Close();
            requestStream.Close();

            // Get the response and read it
            HttpWebResponse response = post.GetResponse() as HttpWebResponse;
            Stream responseStream = response.GetResponseStream();

            if (Log.DEBUG)
            {
                StreamReader reader = new StreamReader(responseStream);
                Log.Debug(reader.ReadToEnd());
            }

            response.Close();
            post = null;
            response = null;
        }

        // Returns a list of the albums offered by the upload page
        public static void ZenphotoGetAlbums(Session session, out List<Album> albums)
        {
            // Any failure leaves the list empty or partly filled. The error is logged, not thrown.
            albums = new List<Album>();

            try
            {
                // Because to login we need to do a 302 redirect, it's easier
                // to just parse the entire page and extract what we need
                string text = GetWebString(session.GetAlbumsUri());
                // A missing marker gives -1, and the next IndexOf then throws. The catch below
                // handles that.
                int offset = text.IndexOf("<select id=\"albumselectmenu\"");
                // For example, a marker at 100 and </select> at 400 give lastOffset 409 and a
                // 309-character substring spanning the whole element.
                int lastOffset = text.IndexOf("</select>", offset) + "</select>".Length;

                // Extract the album drop down only
                string selectText = text.Substring(offset, lastOffset - offset);

                // Remove a couple of entities that would break the xml load
                selectText = selectText.Replace("&nbsp;", "");
                // These HTML entities are undeclared in XML and would make Load fail.
                selectText = selectText.Replace("&raquo;", "");

                XmlReaderSettings settings = new XmlReaderSettings();
                // With a null resolver, no external resources are fetched while parsing.
                settings.XmlResolver = null;
                settings.ValidationType = ValidationType.None;

                // Make an xml reader and call create
                StringReader sr = new StringReader(selectText);
                XmlReader reader = XmlReader.Create(sr, settings);

                // Create the xml document and load it
                XmlDocument xml = new XmlDocument();
                xml.Load(reader);

                // Find all the albumselect elements
                XmlNode node = xml.SelectSingleNode("//*[@id=\"albumselectmenu\"]");
                if (node != null)
                {
                    // Only direct option children are taken, so options nested in an optgroup are
                    // skipped.
                    XmlNodeList options = node.SelectNodes("option");
                    foreach (XmlNode optionNode in options)
                    {
                        XmlElement option = optionNode as XmlElement;
                        string folder = option.GetAttribute("value");

                        // Only the value attribute is kept; the option's text is ignored.
                        Album album = new Album(folder);
                        albums.Add(album);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }
    }
}
