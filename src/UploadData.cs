/*
 * Describes an upload target: the parent album, whether to create a new album, the new album, and
 * a public flag.
 */
using System;

namespace WLPGZenphotoPlugin
{
    internal class UploadData
    {
        public Album parentAlbum;
        public Boolean isNewAlbum;
        public Boolean isPublic;
        public Album newAlbum;

        /// <summary>
        /// All fields start null or false, so nothing is set until assigned.
        /// </summary>
        public UploadData()
        {
            this.parentAlbum = null;
            this.isNewAlbum = false;
            this.isPublic = false;
            this.newAlbum = null; 
        }
    }
}
