// Stand-in for the gallery web server that the plug-in publishes to, which no registry serves.
// Written from the plug-in's own HTTP calls: sign-in (admin.php), the album list and the upload
// (admin-upload.php), under any path prefix. Albums are folders on disk.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace GalleryServer
{
    public class Server
    {
        private const string AuthCookie = "zenphoto_auth";

        // Multipart bodies are read as Latin-1, so each byte stays one char and file bytes survive.
        private static readonly Encoding Bytes = Encoding.GetEncoding("ISO-8859-1");

        private readonly HttpListener listener = new HttpListener();
        private readonly string albumsFolder;
        private readonly string user;
        private readonly string password;
        private readonly HashSet<string> issuedTokens = new HashSet<string>();
        /// <summary>
        /// This stub keeps album titles and published flags only in memory for the life of the
        /// process and shows them only in its console line, whereas Zenphoto stores them in its
        /// database.
        /// </summary>
        private readonly Dictionary<string, string> albumTitles = new Dictionary<string, string>();
        private readonly Dictionary<string, string> albumPublished = new Dictionary<string, string>();

        public Server(int port, string albumsFolder, string user, string password)
        {
            this.albumsFolder = Path.GetFullPath(albumsFolder);
            this.user = user;
            this.password = password;
            listener.Prefixes.Add("http://localhost:" + port + "/");
        }

        // Usage: GalleryServer.exe <port> <albums folder> <user> <password>
        public static void Main(string[] args)
        {
            Server server = new Server(int.Parse(args[0]), args[1], args[2], args[3]);
            server.Start();
            Console.WriteLine("Gallery server on http://localhost:{0}/ serving {1}", args[0], server.albumsFolder);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            Directory.CreateDirectory(albumsFolder);
            listener.Start();
            Thread thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                try
                {
                    Handle(context.Request, context.Response);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        private void Handle(HttpListenerRequest request, HttpListenerResponse response)
        {
            string path = request.Url.AbsolutePath;
            Cookie cookie = request.Cookies[AuthCookie];
            bool signedIn = cookie != null && issuedTokens.Contains(cookie.Value);

            if (path.EndsWith("/zp-core/admin.php") && request.HttpMethod == "POST")
            {
                Dictionary<string, string> form = ReadForm(request, out _);
                bool accepted = Value(form, "user") == user && Value(form, "pass") == password;
                if (accepted)
                {
                    string token = Guid.NewGuid().ToString("N");
                    issuedTokens.Add(token);
                    response.Headers.Add("Set-Cookie", AuthCookie + "=" + token + "; path=/");
                }
                Write(response, 200, accepted ? "<p>Signed in.</p>" : "<p>Wrong user or password.</p>");
            }
            else if (path.EndsWith("/zp-core/admin-upload.php") && request.HttpMethod == "GET")
            {
                Write(response, 200, signedIn ? AlbumSelect() : SignInPage);
            }
            else if (path.EndsWith("/zp-core/admin-upload.php") && request.QueryString["action"] == "upload")
            {
                if (!signedIn)
                {
                    Write(response, 403, SignInPage);
                    return;
                }
                Upload(request, response);
            }
            else
            {
                Write(response, 404, "<p>Not found.</p>");
            }
        }

        private void Upload(HttpListenerRequest request, HttpListenerResponse response)
        {
            string fileName;
            Dictionary<string, string> form = ReadForm(request, out fileName);
            string folder = Value(form, "folder");
            string folderPath = Path.Combine(albumsFolder, folder);

            if (Value(form, "newalbum") == "on")
            {
                Directory.CreateDirectory(folderPath);
                albumTitles[folder] = Value(form, "albumtitle");
                albumPublished[folder] = Value(form, "publishalbum");
            }
            else if (!Directory.Exists(folderPath))
            {
                Write(response, 404, "<p>No album " + SecurityElement.Escape(folder) + ".</p>");
                return;
            }

            // Latin-1 gives the file part's raw bytes back unchanged.
            byte[] data = Bytes.GetBytes(form["files[]"]);
            File.WriteAllBytes(Path.Combine(folderPath, Path.GetFileName(fileName)), data);

            string title, published;
            albumTitles.TryGetValue(folder, out title);
            if (!albumPublished.TryGetValue(folder, out published)) published = Value(form, "publishalbum");
            Console.WriteLine("folder={0} file={1} bytes={2} title={3} published={4}", folder, fileName, data.Length, title, published);
            Write(response, 200, "<p>Uploaded.</p>");
        }

        // The album list as the upload page offers it: the root, then every folder on disk.
        private string AlbumSelect()
        {
            StringBuilder html = new StringBuilder("<form><select id=\"albumselectmenu\" name=\"albumselect\">\n<option value=\"\">/</option>\n");
            IEnumerable<string> folders = Directory.GetDirectories(albumsFolder, "*", SearchOption.AllDirectories)
                .Select(d => d.Substring(albumsFolder.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/'))
                .OrderBy(f => f, StringComparer.Ordinal);
            foreach (string folder in folders)
            {
                string text = SecurityElement.Escape(folder);
                html.AppendFormat("<option value=\"{0}\">{0}</option>\n", text);
            }
            return html.Append("</select></form>").ToString();
        }

        private const string SignInPage = "<form method=\"post\" action=\"admin.php\"><input name=\"user\"/><input name=\"pass\" type=\"password\"/></form>";

        // Parses a multipart form: each part follows "\r\n--boundary", the last one may end with "--".
        // Field values come back decoded as UTF-8; a file part keeps its Latin-1 bytes.
        private static Dictionary<string, string> ReadForm(HttpListenerRequest request, out string fileName)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            fileName = null;
            string boundary = Regex.Match(request.ContentType ?? "", "boundary=\"?([^\";]+)").Groups[1].Value;
            string body;
            using (StreamReader reader = new StreamReader(request.InputStream, Bytes))
            {
                body = "\r\n" + reader.ReadToEnd();
            }

            foreach (string part in body.Split(new[] { "\r\n--" + boundary }, StringSplitOptions.None))
            {
                int headerEnd = part.IndexOf("\r\n\r\n");
                if (!part.StartsWith("\r\n") || headerEnd < 0) continue;
                string headers = part.Substring(0, headerEnd);
                string value = part.Substring(headerEnd + 4);
                string name = Regex.Match(headers, "name=\"([^\"]*)\"").Groups[1].Value;
                Match file = Regex.Match(headers, "filename=\"([^\"]*)\"");
                if (file.Success)
                {
                    fileName = file.Groups[1].Value;
                    form[name] = value;
                }
                else
                {
                    form[name] = Encoding.UTF8.GetString(Bytes.GetBytes(value));
                }
            }
            return form;
        }

        private static string Value(Dictionary<string, string> form, string name)
        {
            string value;
            return form.TryGetValue(name, out value) ? value : "";
        }

        private static void Write(HttpListenerResponse response, int status, string body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes("<html><body>" + body + "</body></html>");
            response.StatusCode = status;
            response.ContentType = "text/html; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
