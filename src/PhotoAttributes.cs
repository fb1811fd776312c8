/*
 * Holds one photo's id, file name, title, description and tags, and is passed along when the photo
 * is uploaded.
 */
using System.Collections.Generic;

namespace WLPGZenphotoPlugin
{
    internal class PhotoAttributes
    {
        public string Id;
        public string Filename;
        public string Title;
        public string Description;
        public List<string> Tags;

        /// <summary>
        /// Starts with an empty tag list so tags can be added at once; the other constructor keeps
        /// whatever list it is given, which may be null.
        /// </summary>
        public PhotoAttributes()
        {
            this.Tags = new List<string>();
        }

        public PhotoAttributes(string id, string filename, string title, string description, List<string> tags)
        {
            this.Id = id;
            this.Filename = filename;
            this.Title = title;
            this.Description = description;
            this.Tags = tags;
        }
    }
}
