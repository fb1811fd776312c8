/*
 * Represents a gallery album as a folder path plus an optional display name; a blank or whitespace
 * folder marks the gallery root. ToString shows "folder(name)", the folder alone, or "/" for the
 * root.
 */
using System;

namespace WLPGZenphotoPlugin
{
    internal class Album
    {
        private string name;
        private string folder;

        public Album(string folder)
        {
            this.name = string.Empty;
            this.folder = folder;
        }

        public Album(string name, string folder)
        {
            this.name = name;
            this.folder = folder;
        }

        public override string ToString()
        {
            // A name of only spaces counts as blank: folder "movies" with name " " gives "movies",
            // and with name "Movies" gives "movies(Movies)".
            if (Name != null && !(Name.Trim().Length == 0))
            {
                return Folder + "(" + Name + ")";
            }

            // name was blank
            return ((Folder.Trim() != "") ? Folder : "/");
        }

        public bool IsRoot()
        {
            return (Folder.Trim() == "");
        }

        public string Name
        {
            get { return name; }
        }

        public string Folder
        {
            get { return folder; }
        }
    }
}
