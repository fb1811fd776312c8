/*
 * Console entry point that runs one upload by hand. It logs in with a Session, opens an image file
 * from disk, and sends it through ZenphotoSendFile with an UploadData that asks for a new album.
 */
using System;
using System.IO;

namespace WLPGZenphotoPlugin
{
    internal class Test
    {
        public static void Main(string[] args)
        {
            Console.WriteLine("Hello world");

            Session session = new Session("localhost", "http://localhost/zenphoto-1.2");
            session.Username = "admin";
            session.Password = "admin";
            // Login is done before the file is opened or sent.
            ZenphotoHelper.ZenphotoLogin(session);

            FileStream fileStream = new FileStream("c:\\movie.jpg", FileMode.Open, FileAccess.Read);
            PhotoAttributes photoAttributes = new PhotoAttributes();
            photoAttributes.Id = "123";
            photoAttributes.Filename = "movie.jpg";
            // The target is a new album under the gallery root, so the check works on an empty gallery.
            UploadData uploadData = new UploadData();
            uploadData.parentAlbum = new Album("");
            uploadData.isNewAlbum = true;
            // The new album's name and folder are both "movies", so ToString would show
            // "movies(movies)".
            uploadData.newAlbum = new Album("movies", "movies");
            ZenphotoHelper.ZenphotoSendFile(session, uploadData, photoAttributes, fileStream);
            // The stream is closed only after the send returns.
            fileStream.Close();
        }
    }
}
