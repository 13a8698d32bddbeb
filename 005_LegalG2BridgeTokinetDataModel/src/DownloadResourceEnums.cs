/*
 * Declares the shared vocabulary for resource updates: which resource kind is meant, whether an
 * update compares or forces, and which location it targets. It also declares the
 * ResourceUpdateEngineHandler callback. Each callback reports one resource, a target, a step of
 * the check/transaction/update sequence or an error, and a free-text message.
 */
using System.ServiceModel;
using System.ServiceModel.Syndication;

using Legal;
using Legal.Util.LXml;
using Legal.Util.IO;
using Legal.LibComWrapper.PKI;
using Legal.LibComWrapper;
using Legal.G2Bridge.G2ENV;

namespace Legal.G2Bridge.Tokinet.DataModel
{
    public enum DownloadResourceType
    {
        Yoshiki,
        SiteFudosan,
        SiteShogyo,
        SiteChizu,
        SiteZumen,
        SiteShogyoOtsugo,
        SiteKyoutaku,
        MojNews,
        LegalNews,
        LegalPatch,
        KoshoList,
    }

    public enum DownloadResourceUpdateMode
    {
        Compare,
        Force,
    }

    public enum DownloadResourceUpdateTarget
    {
        Share,
        Local,
        ShareLocal,
    }

    /// <summary>
    /// A subscriber gets the resource info with its target and status, so one handler can follow
    /// start/end pairs and errors for several resources and targets.
    /// </summary>
    public delegate void ResourceUpdateEngineHandler(Legal.G2Bridge.Tokinet.DataModel.DownloadResource.ResourceInfo info, DownloadResourceUpdateTarget updateTarget, ResourceUpdatingStatus updateStatus, string message);
    public enum ResourceUpdatingStatus
    {
        CheckFeedStart,
        CheckFeedEnd,
        TransactionStart,
        TransactionEnd,
        UpdateStart,
        UpdateEnd,
        Error,
    }

}
