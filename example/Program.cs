/*
 * Acts as the photo manager from the command line, publishing the files named as arguments. It
 * builds a publish session document with one Item per file, loads any saved settings, and lets the
 * plug-in's configuration dialog fill in the session's publish parameters. It then reads MaxWidth
 * and MaxHeight back from the session, opens each file sized to fit them, and passes it to
 * PublishItem under the same item id, printing each outcome. Settings are saved whether or not
 * configuration succeeded, and a cancelled configuration ends the run before any upload.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Xml;
using Microsoft.WindowsLive.PublishPlugins;
using WLPGZenphotoPlugin;

namespace ExampleHost
{
    /// <summary>
    /// Does the photo manager's part, no more: publishes the photo files given as arguments
    /// through the plug-in, and keeps the plug-in's settings in a file between runs.
    /// </summary>
    internal class Program
    {
        /// <summary>
        /// A relative path, so the settings file is read from and written to the current working
        /// directory.
        /// </summary>
        private const string SettingsFile = "ZenphotoPluginSettings.xml";

        /// <summary>
        /// The plug-in shows Windows Forms dialogs, which expect a single-threaded apartment
        /// thread.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            XmlDocument sessionXml = new XmlDocument();
            // MaxWidth and MaxHeight start at 0, which OpenPhoto treats as "send the original
            // file"; the configuration dialog may overwrite them.
            sessionXml.LoadXml("<PhotoGalleryPublishSession><PublishParameters><MaxWidth>0</MaxWidth><MaxHeight>0</MaxHeight></PublishParameters><ItemSet/></PhotoGalleryPublishSession>");
            XmlNode itemSet = sessionXml.SelectSingleNode("/PhotoGalleryPublishSession/ItemSet");
            for (int i = 0; i < args.Length; i++)
            {
                XmlElement item = sessionXml.CreateElement("Item");
                // Ids are 1-based argument positions, and the publish loop rebuilds the same id
                // from i + 1, so the third argument is item "3" in both loops and both loops must
                // keep the argument order.
                item.SetAttribute("id", Convert.ToString(i + 1));
                item.AppendChild(sessionXml.CreateElement("OriginalFileName")).InnerText = Path.GetFileName(args[i]);
                item.AppendChild(sessionXml.CreateElement("Title")).InnerText = Path.GetFileNameWithoutExtension(args[i]);
                item.AppendChild(sessionXml.CreateElement("KeywordSet"));
                itemSet.AppendChild(item);
            }

            XmlDocument persistXml = new XmlDocument();
            // On a first run persistXml stays empty, and the plug-in starts from that.
            if (File.Exists(SettingsFile))
            {
                persistXml.Load(SettingsFile);
            }

            ZenphotoPlugin plugin = new ZenphotoPlugin();
            bool configured = plugin.ShowConfigurationSettings(null, sessionXml, persistXml, null);
            persistXml.Save(SettingsFile);
            if (!configured)
            {
                return;
            }

            // These are read only after configuration, because the dialog may have replaced the
            // starting zeros; int.Parse throws if the text is not an integer.
            int maxWidth = int.Parse(sessionXml.SelectSingleNode("/PhotoGalleryPublishSession/PublishParameters/MaxWidth").InnerText);
            int maxHeight = int.Parse(sessionXml.SelectSingleNode("/PhotoGalleryPublishSession/PublishParameters/MaxHeight").InnerText);
            for (int i = 0; i < args.Length; i++)
            {
                // The cancel event is never set here, so no upload is cancelled from this host.
                using (Stream photo = OpenPhoto(args[i], maxWidth, maxHeight))
                using (EventWaitHandle cancelEvent = new ManualResetEvent(false))
                {
                    bool published = plugin.PublishItem(null, Convert.ToString(i + 1), photo, sessionXml, null, new ConsoleProgress(), cancelEvent);
                    Console.WriteLine("{0}: {1}", args[i], published ? "published" : "failed");
                }
            }

            if (plugin.HasSummaryInformation(sessionXml))
            {
                plugin.ShowSummaryInformation(null, sessionXml);
            }
            if (plugin.HasPublishResults(sessionXml))
            {
                plugin.LaunchPublishResults(sessionXml);
            }
        }

        // The photo as the host hands it on: scaled to fit the chosen size, or the original for 0.
        private static Stream OpenPhoto(string path, int maxWidth, int maxHeight)
        {
            if (maxWidth == 0 || maxHeight == 0)
            {
                return File.OpenRead(path);
            }
            using (Image original = Image.FromFile(path))
            {
                // The scale is capped at 1.0, so small photos are never enlarged. For example, a
                // 4000x3000 photo with a 1280x1280 limit gets min(0.32, 0.4267) = 0.32 and becomes
                // 1280x960.
                double scale = Math.Min(1.0, Math.Min((double) maxWidth / original.Width, (double) maxHeight / original.Height));
                using (Bitmap scaled = new Bitmap(original, (int) Math.Round(original.Width * scale), (int) Math.Round(original.Height * scale)))
                {
                    MemoryStream stream = new MemoryStream();
                    // The scaled copy is always re-encoded as JPEG, whatever the source format
                    // was.
                    scaled.Save(stream, ImageFormat.Jpeg);
                    // The stream is rewound so the plug-in reads from the first byte; the caller's
                    // using block disposes it.
                    stream.Position = 0;
                    return stream;
                }
            }
        }

        private class ConsoleProgress : IPublishProgressCallback
        {
            public void SetPublishProgress(int percent)
            {
                Console.WriteLine("Progress: {0}%", percent);
            }
        }
    }
}
