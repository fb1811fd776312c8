/*
 * Appends timestamped, level-prefixed messages to a log file in the TEMP folder. Each public
 * method builds its text and hands it to LogMessageToFile, which opens, appends one entry and
 * closes the file on every call. Debug messages are written only while the static DEBUG flag is
 * true.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace WLPGZenphotoPlugin
{
    internal class Log
    {
        public static bool DEBUG = false;

        public static void Error(string message)
        {
            string logMessage = "ERROR: " + string.Format("{0}", message);
            LogMessageToFile(logMessage);
        }

        public static void Error(Exception e)
        {
            string logMessage = "ERROR: " + string.Format("{0}\r\n{1}\r\n{2}", e.Message, e.GetType(), e.StackTrace);

            // Walks the inner-exception chain so each nested cause is added after the outer one,
            // with its message, type and stack trace.
            while (e.InnerException != null)
            {
                e = e.InnerException;
                logMessage += string.Format("\r\n caused by {0}\r\n{1}\r\n{2}", e.Message, e.GetType(), e.StackTrace);
            }
            
            LogMessageToFile(logMessage);
        }

        public static void Info(string message)
        {
            string logMessage = "INFO: " + string.Format("{0}", message);
            LogMessageToFile(logMessage);
        }

        public static void Debug(string message)
        {
            if (DEBUG)
            {
                string logMessage = "DEBUG: " + string.Format("{0}", message);
                LogMessageToFile(logMessage);
            }
        }

        #region private members

        private static string GetTempPath()
        {
            string path = System.Environment.GetEnvironmentVariable("TEMP");
            // Adds the trailing backslash so the file name can be appended to the path directly.
            if (!path.EndsWith("\\")) path += "\\";
            return path;
        }

        private static void LogMessageToFile(string message)
        {
            StreamWriter sw = File.AppendText(GetTempPath() + "WLPGZenphotoPlugin.log");
            try
            {
                // The timestamp uses the current culture's general date and long time pattern.
                string logLine = string.Format("{0:G}: {1}", System.DateTime.Now, message);
                sw.WriteLine(logLine);
            }
            finally
            {
                // Closing in finally releases the file even if the write throws, so the next call
                // can append to it again.
                sw.Close();
            }
        }
        #endregion

    }
}
