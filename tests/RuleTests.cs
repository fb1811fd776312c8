/*
 * Checks the rules the jobs depend on: sign-in to the gallery server, the album list, adding,
 * updating and removing sessions in the settings document, the selected session, upload data
 * round-tripping through the session document, and how Album prints itself. Each test builds its
 * own documents, so only the sign-in and album tests use the shared server.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

namespace WLPGZenphotoPlugin.Tests
{
    /// <summary>
    /// The rules and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void SignInAcceptsOnlyTheRightPassword()
        {
            Assert.True(ZenphotoHelper.ZenphotoLogin(Gallery.NewSession("home", Gallery.Password)));
            // A wrong password gives false rather than an exception.
            Assert.False(ZenphotoHelper.ZenphotoLogin(Gallery.NewSession("home", "wrong")));
        }

        [Fact]
        public void AlbumListNeedsSignInAndHoldsRootAndSubAlbums()
        {
            // The albums folder is shared with other tests, so the list is checked with Contains;
            // only the root's place, first, is fixed.
            Directory.CreateDirectory(Path.Combine(Gallery.Albums, "trips", "Rome"));
            Session session = Gallery.NewSession("home", Gallery.Password);
            Assert.True(ZenphotoHelper.ZenphotoLogin(session));
            List<Album> albums;

            ZenphotoHelper.ZenphotoGetAlbums(session, out albums);
            List<string> folders = albums.Select(a => a.Folder).ToList();
            Assert.Equal("", folders[0]);
            Assert.Contains("trips", folders);
            Assert.Contains("trips/Rome", folders);

            string albumsFolder;
            // The new server never issued the token from the earlier sign-in, so even if that
            // cookie is sent, the request counts as signed out and the list comes back empty,
            // without even the root.
            ZenphotoHelper.ZenphotoGetAlbums(new Session("other", Gallery.Start(out albumsFolder)), out albums);
            Assert.Empty(albums);
        }

        [Fact]
        public void PersistedSessionIsAddedOnceThenUpdatedAndRemoved()
        {
            XmlDocument persistXml = Gallery.PersistWith();
            Assert.False(XmlHelper.PersistHasSessions(persistXml));

            XmlHelper.PersistUpdateSession(persistXml, new Session("home", "http://localhost/a"));
            // A second update under the same name replaces the Url instead of adding another
            // session.
            XmlHelper.PersistUpdateSession(persistXml, new Session("home", "http://localhost/b"));
            List<Session> sessions;
            XmlHelper.PersistLoadSessions(persistXml, out sessions);
            Assert.Equal("http://localhost/b", sessions.Single().Url);

            XmlHelper.PersistRemoveSession(persistXml, "home");
            // Removing a name that was never stored must not throw.
            XmlHelper.PersistRemoveSession(persistXml, "never stored");
            Assert.False(XmlHelper.PersistHasSessions(persistXml));
        }

        [Fact]
        public void SelectedSessionIsStoredAndCleared()
        {
            XmlDocument persistXml = Gallery.PersistWith();
            string name;

            XmlHelper.PersistStoreSelectedSession(persistXml, "home");
            XmlHelper.PersistLoadSelectedSession(persistXml, out name);
            Assert.Equal("home", name);

            XmlHelper.PersistStoreSelectedSession(persistXml, "");
            XmlHelper.PersistLoadSelectedSession(persistXml, out name);
            Assert.Equal("", name);
        }

        /// <summary>
        /// An XPath 1.0 string literal cannot contain both quote kinds, so the third name cannot be
        /// written as any single literal.
        /// </summary>
        [Theory]
        [InlineData("Bob's")]
        [InlineData("the \"best\"")]
        [InlineData("Bob's \"best\"")]
        public void SessionNamesMayHoldQuotes(string name)
        {
            XmlDocument persistXml = Gallery.PersistWith();
            XmlHelper.PersistUpdateSession(persistXml, new Session(name, "http://localhost/a"));
            XmlHelper.PersistUpdateSession(persistXml, new Session(name, "http://localhost/b"));

            Session session;
            XmlHelper.PersistLoadSession(persistXml, name, out session);
            Assert.Equal("http://localhost/b", session.Url);
            // Exactly one node proves the second update replaced the first session instead of
            // adding a new one.
            Assert.Single(persistXml.SelectNodes("/Settings/Sessions/Session"));

            XmlHelper.PersistRemoveSession(persistXml, name);
            Assert.False(XmlHelper.PersistExistsSession(persistXml, name));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void UploadDataRoundTrips(bool isNewAlbum)
        {
            XmlDocument sessionXml = Gallery.NewSessionXml("1", "a.jpg");
            UploadData stored = new UploadData();
            stored.parentAlbum = new Album("Trips", "trips");
            stored.isPublic = true;
            stored.isNewAlbum = isNewAlbum;
            if (isNewAlbum) stored.newAlbum = new Album("Rome", "trips/Rome");

            XmlHelper.SessionStoreUploadData(sessionXml, stored);
            UploadData loaded;
            XmlHelper.SessionLoadUploadData(sessionXml, out loaded);

            // Album prints as folder(name), so Album("Trips", "trips") gives "trips(Trips)".
            Assert.Equal("trips(Trips)", loaded.parentAlbum.ToString());
            Assert.True(loaded.isPublic);
            Assert.Equal(isNewAlbum, loaded.isNewAlbum);
            // When isNewAlbum is false, newAlbum is never set and must load back as null.
            Assert.Equal(isNewAlbum ? "trips/Rome(Rome)" : null, loaded.newAlbum == null ? null : loaded.newAlbum.ToString());
        }

        [Fact]
        public void AlbumShowsFolderAndNameAndKnowsTheRoot()
        {
            Assert.Equal("trips(Holiday)", new Album("Holiday", "trips").ToString());
            // A name that is a single space prints only the folder, and a one-argument Album built
            // from a single space is the root and prints "/".
            Assert.Equal("trips", new Album(" ", "trips").ToString());
            Assert.False(new Album("trips").IsRoot());
            Assert.Equal("/", new Album(" ").ToString());
            Assert.True(new Album(" ").IsRoot());
        }
    }
}
