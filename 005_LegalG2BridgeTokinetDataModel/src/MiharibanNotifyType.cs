/*
 * Declares a three-level notification severity: error, warning and information.
 */
using System.Diagnostics.Contracts;
using System.ServiceModel.Syndication;

using Legal;
using Legal.Util.LXml;

namespace Legal.G2Bridge.Tokinet.DataModel
{
    public enum MiharibanNotifyType
    {
        Error,

        Warning,

        Information,
    }
}
