using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Xml;
using Xunit;

// The dialogs and the plug-in's cookies are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WLPGZenphotoPlugin.Tests
{
    /// <summary>
    /// The gallery server stand-in, started once in-process on a free loopback port.
    /// </summary>
    internal static class Gallery
    {
        public const string User = "admin";
        public const string Password = "secret";
        public static readonly string Albums;
        public static readonly string Url;

        static Gallery()
        {
            if (Environment.GetEnvironmentVariable("TEMP") == null) Environment.SetEnvironmentVariable("TEMP", Path.GetTempPath());
            Url = Start(out Albums) + "/zenphoto";
        }

        // Starts a server of its own and returns its base URL.
        public static string Start(out string albums)
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint) free.LocalEndpoint).Port;
            free.Stop();
            albums = Path.Combine(Path.GetTempPath(), "zp-albums-" + Guid.NewGuid().ToString("N"));
            new GalleryServer.Server(port, albums, User, Password).Start();
            return "http://localhost:" + port;
        }

        public static Session NewSession(string name, string password)
        {
            Session session = new Session(name, Url);
            session.Username = User;
            session.Password = password;
            return session;
        }

        // Initialized settings holding a session of each name.
        public static XmlDocument PersistWith(params string[] names)
        {
            XmlDocument persistXml = new XmlDocument();
            XmlHelper.PersistInitializeDocument(persistXml);
            foreach (string name in names)
            {
                XmlHelper.PersistUpdateSession(persistXml, NewSession(name, Password));
            }
            return persistXml;
        }

        // The publish session document as the host builds it, with one item.
        public static XmlDocument NewSessionXml(string id, string fileName)
        {
            XmlDocument sessionXml = new XmlDocument();
            sessionXml.LoadXml("<PhotoGalleryPublishSession><PublishParameters><MaxWidth>0</MaxWidth><MaxHeight>0</MaxHeight></PublishParameters><ItemSet>"
                + "<Item id='" + id + "'><OriginalFileName>" + fileName + "</OriginalFileName><Title>t</Title><KeywordSet/></Item></ItemSet></PhotoGalleryPublishSession>");
            return sessionXml;
        }

        public static string Text(XmlDocument xml, string xpath)
        {
            XmlNode node = xml.SelectSingleNode(xpath);
            return node == null ? null : node.Value ?? node.InnerText;
        }
    }

    /// <summary>
    /// Drives a modal dialog on its own thread: show runs here, and once its dialog is open the
    /// steps run from the same message loop. The dialog is closed after the steps if it is open.
    /// </summary>
    internal static class Ui
    {
        public static T Drive<T>(Func<T> show, Action<Form> steps)
        {
            Exception failure = null;
            EventHandler idle = null;
            idle = delegate
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (form == null) return;
                Application.Idle -= idle;
                try
                {
                    steps(form);
                }
                catch (Exception e)
                {
                    failure = e;
                }
                if (form.Visible) form.Close();
            };
            Application.Idle += idle;
            T result = show();
            Application.Idle -= idle;
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
            return result;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T) form.Controls.Find(name, true).Single();
        }

        public static void Click(Form form, string name)
        {
            Control control = Find<Control>(form, name);
            LinkLabel link = control as LinkLabel;
            if (link == null)
            {
                ((Button) control).PerformClick();
                return;
            }
            // A LinkLabel has no PerformClick; raise LinkClicked as a click on its link does.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }
    }
}
