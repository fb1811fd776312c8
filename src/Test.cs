using System;
using System.IO;

namespace WLPGZenphotoPlugin
{
    /// <summary>
    /// Manual console check: logs in to a local server, then sends one file from disk.
    /// </summary>
    internal class Test
    {
        public static void Main(string[] args)
        {
            Console.WriteLine("Hello world");

            Session session = new Session("localhost", "http://localhost/zenphoto-1.2");
            session.Username = "admin";
            session.Password = "admin";
            ZenphotoHelper.ZenphotoLogin(session);

            FileStream fileStream = new FileStream("c:\\movie.jpg", FileMode.Open, FileAccess.Read);
            PhotoAttributes photoAttributes = new PhotoAttributes();
            photoAttributes.Id = "123";
            photoAttributes.Filename = "movie.jpg";
            // uploadData is passed as null here, so ZenphotoSendFile receives no target album.
            UploadData uploadData = null;
            ZenphotoHelper.ZenphotoSendFile(session, uploadData, photoAttributes, fileStream);
            // The stream is closed only if the upload returns; an exception leaves it open until
            // the process ends.
            fileStream.Close();
        }
    }
}
