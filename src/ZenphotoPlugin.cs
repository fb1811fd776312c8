/*
 * Connects the Windows Live publishing host to a Zenphoto gallery. ShowConfigurationSettings fills
 * the session XML through ConfigForm. PublishItem then reads the session, the item's attributes
 * and the upload target from that XML, uploads through ZenphotoHelper, and writes a success or
 * failure record back into the same XML. Because HasSummaryInformation returns true,
 * ShowSummaryInformation follows and passes that XML to StatusForm. Configuration, publishing and
 * summary catch every exception, log it to file and return false or nothing, so errors stay inside
 * the plugin.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.WindowsLive.PublishPlugins;

namespace WLPGZenphotoPlugin
{
    public class ZenphotoPlugin : IPublishPlugin
    {
        #region Interface Methods


        // Runs when the user clicks "Configure"
        // Called each time to show the config dialog box.
        public bool ShowConfigurationSettings(IWin32Window parentWindow, XmlDocument sessionXml, XmlDocument persistXml, IPublishProperties publishProperties)
        {
            try
            {
                // Any exception from the form is logged and reported as false.
                return ConfigForm.GetSessionInfo(parentWindow, sessionXml, persistXml);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }


        // Runs to publish a photo
        // Return *true* if it succeeds, *false* otherwise
        // Has access to session xml to upload to servers.
        public bool PublishItem(IWin32Window parentWindow, string mediaObjectId, Stream stream, XmlDocument sessionXml, IPublishProperties publishProperties, IPublishProgressCallback callback, EventWaitHandle cancelEvent)
        {
            try
            {
                Session session = null;
                // Session and item info are loaded outside the inner try. A failure here writes no
                // failure record to the session XML and reaches only the outer catch.
                XmlHelper.SessionLoadZenphotoSession(sessionXml, out session);

                PhotoAttributes photoAttributes = null;
                XmlHelper.SessionLoadItemInfo(sessionXml, mediaObjectId, out photoAttributes);

                // These lines appear only when Log.DEBUG is set.
                Log.Debug("PublishItem " + mediaObjectId);
                Log.Debug("Session " + session.ToString());
                Log.Debug("\tTitle: " + photoAttributes.Title);
                Log.Debug("\tFilename: " + photoAttributes.Filename);
                Log.Debug("\tDescription: " + photoAttributes.Description);


                // This inner try covers loading the target and uploading. A failure here is logged
                // and also recorded in the session XML with the exception message, since that XML
                // later reaches the summary form, and then false is returned.
                try
                {
                    UploadData uploadData = null;
                    XmlHelper.SessionLoadUploadData(sessionXml, out uploadData);

                    ZenphotoHelper.ZenphotoSendFile(session, uploadData, photoAttributes, stream);

                    // The false flag marks a non-error record; for example filename "a.jpg" and id
                    // "7" give "a.jpg (7) uploaded successfully".
                    XmlHelper.SessionLog(sessionXml, false, string.Format(uploadSuccessLogFormat, photoAttributes.Filename, photoAttributes.Id)); // create success log message
                }
                catch (Exception ex)
                {
                    Log.Error(ex);

                    // The true flag marks the record as an error, using uploadFailureLogFormat.
                    XmlHelper.SessionLog(sessionXml, true, string.Format(uploadFailureLogFormat, photoAttributes.Filename, ex.Message)); // create error log message

                    return false;
                }

                // Progress jumps straight to 100, and only after a successful upload.
                callback.SetPublishProgress(100);

                return true;

            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

      

        // Does this plugin do anything after the publish step?
        // Once this methods returns true it will call your ShowSummaryInformation method.
        public bool HasSummaryInformation(XmlDocument sessionXml)
        {
            // Returns true whatever the outcome, so the summary is requested even when every item
            // failed.
            return true;
        }


        public void ShowSummaryInformation(IWin32Window parentWindow, XmlDocument sessionXml)
        {
            try
            {
                StatusForm.DisplayResults(parentWindow, sessionXml);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }


        // Implementing IPublishPlugin

        public bool HasPublishResults(XmlDocument sessionXml)
        {
            // Returns false, and LaunchPublishResults is left empty to match.
            return false;
        }


        public void LaunchPublishResults(XmlDocument sessionXml)
        {
        }
        #endregion

        #region Constants

        /// <summary>
        /// Puts the file name on the first line and the exception message on an indented second
        /// line, e.g. "ERROR: a.jpg failed to upload with the following error:" then a tab and the
        /// message.
        /// </summary>
        private static readonly string uploadFailureLogFormat = "ERROR: {0} failed to upload with the following error:\r\n\t{1}";
        private static readonly string uploadSuccessLogFormat = "{0} ({1}) uploaded successfully";
        #endregion
    }
}
