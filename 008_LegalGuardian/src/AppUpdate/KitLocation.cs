/*
 * Gives callers one way to reach a kit's manifest and base location, whether the kit sits on disk
 * or behind a network URI. CreateKitLocation picks the subclass from the URI scheme. Each subclass
 * loads its KitManifestValue on first access and keeps it in a field, so later reads return the
 * cached object. The disk variant reads KitManifest.xml under its root path. The network variant
 * first downloads KitManifest.xml into the app environment's net feed cache directory and then
 * loads that local copy.
 */
using System;
using Legal.Guardian.Model.Cm;
using Legal.Guardian.Model.SDM;
using Legal.Guardian.AppUpdate.Net;
using System.IO;
using Legal.Guardian.AppEnv;
using Legal.Util;
using Legal.Guardian.UI;
using Legal.Guardian.Backup;
using System.Windows;

namespace Legal.Guardian.AppUpdate
{
  /// <summary>
  /// KitManifestが保管されている場所を表すクラス
  /// </summary>
  /// <remarks>
  /// Uriとは別にセキュリティチェックまでできるKitManifest自体の
  /// キャッシュを返すもの。
  /// </remarks>
  public abstract class KitLocation
  {
    /// <summary>
    /// KitLocationオブジェクトの作成
    /// </summary>
    public static KitLocation CreateKitLocation(string uriString)
    {
      Uri uri = new Uri(uriString);
      if (uri.Scheme == Uri.UriSchemeFile)
      {
        return new DiskKitLocation(uri);
      }
      else
      {
        return new NetKitLocation(uri);
      }
    }

    /// <summary>
    /// キットマニフェストを取得します
    /// </summary>
    public abstract KitManifestValue KitManifest { get; }

    /// <summary>
    /// Kits自体のベースとなるURIを取得します。
    /// setup.exeなどを得る場合はこのUriを参照します
    /// </summary>
    public abstract Uri BaseUri { get; }

    public abstract Uri KitManifestUri { get; }
  }

  /// <summary>
  /// ディスクに保管されているキットの情報
  /// </summary>
  public class DiskKitLocation : KitLocation
  {
    string rootPath;
    KitManifestValue _manifest;
    public DiskKitLocation(Uri uri)
    {
      //file://を削除してパス化する
      this.rootPath = uri.LocalPath;
    }

    public DiskKitLocation(string rootPath)
    {
      this.rootPath = rootPath;
    }

    /// <summary>
    /// 完全なキットマニフェストへのパスを返します
    /// </summary>
    private string GetManifestFullPath()
    {
      return Path.Combine(rootPath, "KitManifest.xml");
    }

    #region KitLocation メンバ

    public override KitManifestValue KitManifest
    {
      get 
      {
        //ディスク読み込み専用になってしまうが、キャッシュを優先する
        if (this._manifest == null)
        {
          // Loaded only once, so a manifest file changed on disk after the first read is not seen
          // by this instance.
          this._manifest = KitManifestValue.LoadFromFile(GetManifestFullPath());
        }
        return this._manifest;
      }
    }

    /// <summary>
    /// マニフェスト単位ではなく、kits単位でのベースUri
    /// </summary>
    public override Uri BaseUri
    {
      // rootPath must be absolute here, as the Uri constructor rejects a relative path.
      get { return new Uri(this.rootPath); }
    }

    public override Uri KitManifestUri
    {
      get 
      {
        return new Uri(GetManifestFullPath());
      }
    }
    #endregion
  }

  /// <summary>
  /// ネットに置かれているKitのロケーション情報
  /// </summary>
  public class NetKitLocation : KitLocation
  {
    private Uri _baseUri;
    private KitManifestValue _manifest;

    public NetKitLocation(Uri baseUri)
    {
      this._baseUri = baseUri;
    }

    #region KitLocation メンバ

    /// <summary>
    /// キットマニフェストを読み込みする場合、
    /// ネットダウンロードが発生する
    /// </summary>
    public override KitManifestValue KitManifest
    {
      get
      {
        if (this._manifest == null)
        {
          // The download is stored under a fixed file name in the shared cache directory and then
          // loaded from there.
          var dir = Path.Combine(
            AppCtx.Instance.CurrentAppEnv.GetNetFeedCacheDir()
            , "KitManifest.xml");

          using (UriConnection conn = UriConnection.CreateUriConnection(this.KitManifestUri))
          {
            var updater = new UriFileResourceUpdater();
            //フォーカスへの影響を避けるため、ダイアログ表示はOFFにする
            updater.DoUpdate(conn, dir, false);
            this._manifest = KitManifestValue.LoadFromFile(dir);
          }
        }
        return this._manifest;
      }
    }

    public override Uri BaseUri
    {
      get { return this._baseUri; }
    }

    public override Uri KitManifestUri
    {
      get { return new Uri(this._baseUri, "KitManifest.xml"); }
    }
    #endregion
  }
}
