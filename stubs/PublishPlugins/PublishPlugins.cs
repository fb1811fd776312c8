// Stand-in for the photo manager's publish plug-in SDK (the host's own assembly, which no
// registry serves). It declares only the members that ZenphotoPlugin implements and calls.
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace Microsoft.WindowsLive.PublishPlugins
{
    /// <summary>
    /// What the host's publish wizard calls on a plug-in.
    /// </summary>
    public interface IPublishPlugin
    {
        bool ShowConfigurationSettings(IWin32Window parentWindow, XmlDocument sessionXml, XmlDocument persistXml, IPublishProperties publishProperties);

        bool PublishItem(IWin32Window parentWindow, string mediaObjectId, Stream stream, XmlDocument sessionXml, IPublishProperties publishProperties, IPublishProgressCallback callback, EventWaitHandle cancelEvent);

        bool HasSummaryInformation(XmlDocument sessionXml);

        void ShowSummaryInformation(IWin32Window parentWindow, XmlDocument sessionXml);

        bool HasPublishResults(XmlDocument sessionXml);

        void LaunchPublishResults(XmlDocument sessionXml);
    }

    /// <summary>
    /// Properties of a publish that the host hands in; the plug-in reads none of them.
    /// </summary>
    public interface IPublishProperties
    {
    }

    /// <summary>
    /// The host's progress report for the item being published.
    /// </summary>
    public interface IPublishProgressCallback
    {
        void SetPublishProgress(int percent);
    }
}
