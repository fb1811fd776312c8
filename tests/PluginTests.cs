/*
 * Runs each plug-in job through the same interface calls the host makes, against the in-process
 * gallery server that Gallery starts. Dialog tests pass their steps to Ui.Drive, so the asserts
 * inside a step run while the form is open, and the asserts after Drive check the documents the
 * plug-in changed. Publish tests skip the dialog: they sign in directly and store the session and
 * upload data in the session document, which is where PublishItem reads them from. The server and
 * its albums folder are shared by every test.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.WindowsLive.PublishPlugins;
using Xunit;

namespace WLPGZenphotoPlugin.Tests
{
    /// <summary>
    /// One test a job, through ZenphotoPlugin as the photo manager calls it.
    /// </summary>
    public class PluginTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets a fresh
        /// plug-in.
        /// </summary>
        private readonly ZenphotoPlugin plugin = new ZenphotoPlugin();

        private class Progress : IPublishProgressCallback
        {
            /// <summary>
            /// Starts at -1 so an assertion can tell a callback that was never called from one that
            /// reported 0%.
            /// </summary>
            public int Percent = -1;

            public void SetPublishProgress(int percent)
            {
                Percent = percent;
            }
        }

        [Fact]
        public void ConfigureFirstRunAddsSessionSignsInAndChoosesNewAlbum()
        {
            XmlDocument sessionXml = Gallery.NewSessionXml("1", "a.jpg");
            XmlDocument persistXml = new XmlDocument();

            // With no saved sessions the dialog opens on the session panel. Next there and on the
            // publish panel leads to the upload panel, where naming a new album and pressing
            // Publish ends the dialog with true.
            bool configured = Ui.Drive(() => plugin.ShowConfigurationSettings(null, sessionXml, persistXml, null), form =>
            {
                Assert.True(Ui.Find<Panel>(form, "sesPanel").Visible);
                Ui.Find<TextBox>(form, "sesNameTextBox").Text = "home";
                Ui.Find<TextBox>(form, "sesUrlTextBox").Text = Gallery.Url;
                Ui.Find<TextBox>(form, "sesUserTextBox").Text = Gallery.User;
                Ui.Find<TextBox>(form, "sesPassTextBox").Text = Gallery.Password;
                Ui.Click(form, "sesNextButton");
                Ui.Click(form, "pubNextButton");
                Assert.True(Ui.Find<Panel>(form, "uplPanel").Visible);
                Ui.Find<TextBox>(form, "uplAlbumNameTextBox").Text = "Holiday";
                Ui.Click(form, "uplPublishButton");
            });

            Assert.True(configured);
            const string parameters = "/PhotoGalleryPublishSession/PublishParameters/";
            Assert.Equal("home", Gallery.Text(sessionXml, parameters + "Session/@Name"));
            Assert.Equal(Gallery.Password, Gallery.Text(sessionXml, parameters + "Session/@Password"));
            // An empty parent folder is the gallery root, matching the server's first album
            // option, whose value is "".
            Assert.Equal("", Gallery.Text(sessionXml, parameters + "UploadData/@ParentAlbumFolder"));
            Assert.Equal("Holiday", Gallery.Text(sessionXml, parameters + "UploadData/@NewAlbumName"));
            Assert.Equal("Holiday", Gallery.Text(sessionXml, parameters + "UploadData/@NewAlbumFolder"));
            // The plug-in replaces the host's starting 0 with 1280 in both dimensions.
            Assert.Equal("1280", Gallery.Text(sessionXml, parameters + "MaxWidth"));
            Assert.Equal("1280", Gallery.Text(sessionXml, parameters + "MaxHeight"));
            Assert.Equal(Gallery.Url, Gallery.Text(persistXml, "/Settings/Sessions/Session[@Name='home']/@Url"));
            Assert.Equal("home", Gallery.Text(persistXml, "/Settings/Defaults/@Name"));
        }

        [Fact]
        public void ClosedConfigurationDialogNoLongerHandlesThreadExceptions()
        {
            Form closed = null;
            // The steps only capture the form, and Drive then closes it without any choice being
            // made.
            Ui.Drive(() => plugin.ShowConfigurationSettings(null, Gallery.NewSessionXml("1", "a.jpg"), Gallery.PersistWith("one"), null), form => closed = form);
            Assert.True(closed.IsDisposed);

            // A dialog still attached would show its error message box here.
            bool shown = false;
            EventHandler closeShown = delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    shown = true;
                    form.Close();
                }
            };
            // While any ThreadException handler is attached, Application.OnThreadException raises
            // the event instead of showing its own error dialog. So a visible form during the call
            // can only come from a handler the plug-in left attached.
            ThreadExceptionEventHandler hostHandler = delegate { };
            Application.Idle += closeShown;
            Application.ThreadException += hostHandler;
            Application.OnThreadException(new Exception("after the dialog"));
            Application.ThreadException -= hostHandler;
            Application.Idle -= closeShown;
            Assert.False(shown);
        }

        [Fact]
        public void PublishPanelEditsAndRemovesSessions()
        {
            // The combo lists sessions in this order: index 0 is "one" (checked below) and index 1
            // is "two".
            XmlDocument persistXml = Gallery.PersistWith("one", "two");

            Ui.Drive(() => plugin.ShowConfigurationSettings(null, Gallery.NewSessionXml("1", "a.jpg"), persistXml, null), form =>
            {
                ComboBox sessions = Ui.Find<ComboBox>(form, "pubSessionComboBox");
                sessions.SelectedIndex = 0;
                Ui.Click(form, "pubEditLink");
                Assert.True(Ui.Find<Panel>(form, "sesPanel").Visible);
                Assert.Equal("one", Ui.Find<TextBox>(form, "sesNameTextBox").Text);
                Ui.Find<TextBox>(form, "sesUrlTextBox").Text = "http://localhost/edited";
                Ui.Click(form, "sesNextButton");

                // The session edit has already been written to persistXml, so both changes are
                // visible after Drive even though the dialog is closed without confirming.
                sessions.SelectedIndex = 1;
                Ui.Click(form, "pubRemoveLink");
            });

            Assert.Equal("http://localhost/edited", Gallery.Text(persistXml, "/Settings/Sessions/Session[@Name='one']/@Url"));
            Assert.Null(persistXml.SelectSingleNode("/Settings/Sessions/Session[@Name='two']"));
        }

        [Fact]
        public void PrivacyPageClosesBackToPublishPanel()
        {
            Ui.Drive(() => plugin.ShowConfigurationSettings(null, Gallery.NewSessionXml("1", "a.jpg"), Gallery.PersistWith("one"), null), form =>
            {
                Ui.Click(form, "pubPrivacyLink");
                Assert.True(Ui.Find<Panel>(form, "priPanel").Visible);
                Assert.False(Ui.Find<Panel>(form, "pubPanel").Visible);
                Ui.Click(form, "priCloseButton");
                Assert.True(Ui.Find<Panel>(form, "pubPanel").Visible);
            });
        }

        /// <summary>
        /// Signing in first leaves the auth cookie in the plug-in's process-wide cookies, which
        /// PublishItem needs for the upload. The upload data names only a parent album, so no new
        /// album is created.
        /// </summary>
        private XmlDocument SessionXmlFor(string folder)
        {
            Session session = Gallery.NewSession("home", Gallery.Password);
            Assert.True(ZenphotoHelper.ZenphotoLogin(session));
            XmlDocument sessionXml = Gallery.NewSessionXml("7", "a.jpg");
            XmlHelper.SessionStoreZenphotoSession(sessionXml, session);
            UploadData uploadData = new UploadData();
            uploadData.parentAlbum = new Album(folder);
            XmlHelper.SessionStoreUploadData(sessionXml, uploadData);
            return sessionXml;
        }

        [Fact]
        public void PublishItemUploadsIntoAlbumAndLogsSuccess()
        {
            Directory.CreateDirectory(Path.Combine(Gallery.Albums, "trips"));
            XmlDocument sessionXml = SessionXmlFor("trips");
            // These bytes contain 0xFF, CR LF and "--", which could be mistaken for a multipart
            // boundary or changed by a text encoding. The byte comparison below proves they arrive
            // unchanged.
            byte[] photo = { 0xFF, 0xD8, 0, 13, 10, 45, 45, 0xFF, 0xD9 };
            Progress progress = new Progress();

            bool published = plugin.PublishItem(null, "7", new MemoryStream(photo), sessionXml, null, progress, new ManualResetEvent(false));

            Assert.True(published);
            Assert.Equal(photo, File.ReadAllBytes(Path.Combine(Gallery.Albums, "trips", "a.jpg")));
            // The success entry is built from OriginalFileName and the item id: "a.jpg" and "7"
            // give "a.jpg (7) uploaded successfully".
            Assert.Equal("a.jpg (7) uploaded successfully", Gallery.Text(sessionXml, "/PhotoGalleryPublishSession/Log/Action"));
            Assert.Equal(100, progress.Percent);
        }

        [Fact]
        public void PublishItemToMissingAlbumFailsAndLogsError()
        {
            // No folder named "missing" is created, so the server answers 404 and PublishItem
            // returns false.
            XmlDocument sessionXml = SessionXmlFor("missing");

            bool published = plugin.PublishItem(null, "7", new MemoryStream(new byte[] { 1 }), sessionXml, null, new Progress(), new ManualResetEvent(false));

            Assert.False(published);
            Assert.StartsWith("ERROR: a.jpg failed to upload", Gallery.Text(sessionXml, "/PhotoGalleryPublishSession/Log/Error"));
            Assert.Null(sessionXml.SelectSingleNode("/PhotoGalleryPublishSession/Log/Action"));
        }

        [Fact]
        public void SummaryShowsTheSessionLog()
        {
            XmlDocument sessionXml = Gallery.NewSessionXml("1", "a.jpg");
            // The flag chooses the entry kind: false is logged as an Action, true as an Error.
            XmlHelper.SessionLog(sessionXml, false, "a.jpg (1) uploaded successfully");
            XmlHelper.SessionLog(sessionXml, true, "ERROR: b.jpg failed");
            string shown = null;

            Assert.True(plugin.HasSummaryInformation(sessionXml));
            Ui.Drive(() => { plugin.ShowSummaryInformation(null, sessionXml); return true; }, form =>
            {
                shown = Ui.Find<TextBox>(form, "infoTextBox").Text;
                Ui.Click(form, "okButon");
            });

            // The summary lists the log entries in the order they were written, joined by CRLF.
            Assert.Equal("a.jpg (1) uploaded successfully\r\nERROR: b.jpg failed", shown);
        }
    }
}
