/*
 * UpdateRequest holds which resource to update, where and how. UpdateResult wraps a request,
 * exposes those three values read-only from it, and adds a message plus the resource feed before
 * and after the update.
 */
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.G2Bridge.Tokinet.DataModel.DownloadResource;

namespace Legal.G2Bridge.Mihariban.DataModel
{
    /// <summary>
    /// リソース更新の要求（どのリソースを、どこへ、どう更新するか）
    /// </summary>
    public class UpdateRequest
    {
        /// <summary>リソースの種類</summary>
        public DownloadResourceType ResourceType { get; set; }

        /// <summary>更新先</summary>
        public DownloadResourceUpdateTarget UpdateTarget { get; set; }

        /// <summary>更新の仕方</summary>
        public DownloadResourceUpdateMode UpdateMode { get; set; }
    }

    /// <summary>
    /// リソース更新の結果
    /// </summary>
    public class UpdateResult
    {
        private readonly UpdateRequest _request;

        public UpdateResult(UpdateRequest request)
        {
            // Only the reference is stored, so later changes to the request's properties show
            // through the result's getters. A null request makes those getters throw
            // NullReferenceException.
            _request = request;
        }

        /// <summary>リソースの種類</summary>
        public DownloadResourceType ResourceType
        {
            get { return _request.ResourceType; }
        }

        /// <summary>更新先</summary>
        public DownloadResourceUpdateTarget UpdateTarget
        {
            get { return _request.UpdateTarget; }
        }

        /// <summary>更新の仕方</summary>
        public DownloadResourceUpdateMode UpdateMode
        {
            get { return _request.UpdateMode; }
        }

        /// <summary>結果のメッセージ</summary>
        public string Message { get; set; }

        /// <summary>更新前のフィード</summary>
        public ResourceFeed Before { get; set; }

        /// <summary>更新後のフィード</summary>
        public ResourceFeed After { get; set; }
    }
}
