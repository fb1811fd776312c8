/*
 * Holds the connection settings for one gallery: display name, base URL and credentials. It builds
 * the admin page URIs by joining the base URL, the zp-core folder and a page name. The copy
 * constructor duplicates all four fields, and ToLog renders them for logging.
 */
using System;

namespace WLPGZenphotoPlugin
{
    internal class Session
    {
        public string Name;
        public string Url;
        public string Username;
        public string Password;

        //folders
        private const string ZENFOLDER = "zp-core";

        /// <summary>
        /// Credentials start as null and must be set on the fields afterwards.
        /// </summary>
        public Session(string Name, string Url)
        {
            this.Name = Name;
            this.Url = Url;
            this.Username = null;
            this.Password = null;
        }


        public Session(Session session)
        {
            this.Name = session.Name;
            this.Url = session.Url;
            this.Username = session.Username;
            this.Password = session.Password;
        }

        public override string ToString()
        {
            return Name;
        }

        public string ToLog()
        {
            // An unset password logs as empty and any other password as asterisks, so the log
            // shows whether one exists but not its value.
            return "Session: \r\n\tName: " + Name + "\r\n\tUrl: " + Url + "\r\n\tUsername: " + Username + "\r\n\tPassword: " + (string.IsNullOrEmpty(Password) ? string.Empty : "********");
        }

        /// <summary>
        /// A slash is inserted only when the URL lacks one, so a base with or without a trailing
        /// slash both yield ".../zp-core/admin.php". The upload and album URIs below join their
        /// parts the same way.
        /// </summary>
        public Uri GetLoginUri()
        {
            string separator = string.Empty;
            if (!Url.EndsWith("/")) separator = "/";
            return new Uri(Url + separator + ZENFOLDER + "/" + "admin.php");
        }

        public Uri GetUploadUri()
        {
            string separator = string.Empty;
            if (!Url.EndsWith("/")) separator = "/";
            return new Uri(Url + separator + ZENFOLDER + "/" + "admin-upload.php?action=upload");
        }
        
        public Uri GetAlbumsUri()
        {
            string separator = string.Empty;
            if (!Url.EndsWith("/")) separator = "/";
            return new Uri(Url + separator + ZENFOLDER + "/" + "admin-upload.php");
        }

    }
}
