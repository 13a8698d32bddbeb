/*
 * Entity role that keeps a list of link-file entries, each a key, path and extension, and saves
 * them as a "LinkFiles" element with one "LinkFileInfo" child per entry. The list container is
 * created on first use. Setting a key that already exists updates that entry in place; a new key
 * adds an entry. Regist must be called to make the shared role definition known to
 * SDMEntityRepository. On load, the LinkFiles element goes to the container and every other
 * element goes to the base role.
 */
using System;
using System.Collections.Generic;

namespace Legal.Guardian.Model.SDM
{
  public class SDMLinkFileRole : SDMEntityRole, ISDMLinkFileRole, Legal.Guardian.Model.Externalization.IXStreamable
  {
    /// <summary>
    /// One shared definition used by every instance's constructor and by the GetLinkFileRole
    /// lookup.
    /// </summary>
    public static ISDMEntityRoleDef LinkFileRoleDef = new SDMEntityRoleDef(typeof(SDMLinkFileRole), "LinkFileRole");

    private const string STREAM_ELEMENT_NAME_LinkFiles = "LinkFiles";
    private LinkFileInfoContainer _lfs;
    /// <summary>
    /// Created on first access, so an instance that never touches links holds no list.
    /// </summary>
    private LinkFileInfoContainer LinkFiles
    {
      get
      {
        if (this._lfs == null)
          this._lfs = new LinkFileInfoContainer();
        return this._lfs;
      }
    }

    public static void Regist()
    {
      SDMEntityRepository.RegisterRoleDef(LinkFileRoleDef);
    }

    #region LinkFileInfoContainer
    private class LinkFileInfoContainer
    {
      private const string STREAM_ELEMENT_NAME_LinkFileInfo = "LinkFileInfo";

      private List<LinkFileInfoValue> infos = new List<LinkFileInfoValue>();

      /// <summary>
      /// For example, if key "doc" already exists with path "a", setting path "b" changes that same
      /// entry and returns it; an unknown key appends a new entry at the end.
      /// </summary>
      public LinkFileInfoValue SetLinkFileInfo(SDMStringValue key, SDMStringValue path, SDMStringValue ext)
      {
        LinkFileInfoValue lfi = GetLinkFileInfoByKey(key);
        if (lfi != null)
        {
          lfi.Path = path;
          lfi.Ext = ext;
        }
        else
        {
          lfi = new LinkFileInfoValue(key, path, ext);
          this.infos.Add(lfi);
        }

        return lfi;
      }

      /// <summary>
      /// Linear search that compares keys with StringComparison.OrdinalIgnoreCase and returns the
      /// first match, or null.
      /// </summary>
      public LinkFileInfoValue GetLinkFileInfoByKey(SDMStringValue key)
      {
        foreach (LinkFileInfoValue lfi in this.infos)
        {
          if (lfi.Key.Equals(key, StringComparison.OrdinalIgnoreCase))
          {
            return lfi;
          }
        }

        return null;
      }

      /// <summary>
      /// Returns a new array, so later adds and removes do not change it, though the entries in it
      /// are the same objects.
      /// </summary>
      public LinkFileInfoValue[] GetAllLinkFileInfo()
      {
        return this.infos.ToArray();
      }

      /// <summary>
      /// Returns the removed entry, or null when no key matched.
      /// </summary>
      public LinkFileInfoValue RemoveLinkFileInfoByKey(SDMStringValue key)
      {
        LinkFileInfoValue lfi = GetLinkFileInfoByKey(key);
        if (lfi != null)
          this.infos.Remove(lfi);

        return lfi;
      }

      public void ClearAll()
      {
        this.infos.Clear();
      }

      #region Externalize
      public void OnExternalizeTo(Legal.Guardian.Model.Externalization.IXExternalizeStreamElement target)
      {
        foreach (LinkFileInfoValue lfi in this.infos)
        {
          // Each entry is written into its own child element, in list order, and the element is
          // disposed after writing.
          using (Legal.Guardian.Model.Externalization.IXExternalizeStreamElement elm = target.CreateElement(STREAM_ELEMENT_NAME_LinkFileInfo))
          {
            lfi.ExternalizeTo(elm);
          }
        }
      }

      public void OnInternalizeFrom(Legal.Guardian.Model.Externalization.IXInternalizeStreamElement source)
      {
        // Loading replaces the current entries instead of merging with them.
        ClearAll();

        Legal.Guardian.Model.Externalization.IXInternalizeStreamElement elm = null;
        while ((elm = source.ReadElement()) != null)
        {
          using (elm)
          {
            // Elements with any other name are skipped but still disposed.
            if (elm.ElementName.Equals(STREAM_ELEMENT_NAME_LinkFileInfo, StringComparison.OrdinalIgnoreCase))
            {
              LinkFileInfoValue lfi = new LinkFileInfoValue();
              lfi.InternalizeFrom(elm);
              this.infos.Add(lfi);
            }
          }
        }
      }
      #endregion //Externalize
    }
    #endregion //LinkFileInfoContainer

    #region ctor
    public SDMLinkFileRole() : base(LinkFileRoleDef)
    {
    }
    #endregion //ctor

    #region Externalize
    protected override void OnExternalizeTo(Legal.Guardian.Model.Externalization.IXExternalizeStreamElement target)
    {
      // The base content is written first, then the LinkFiles element.
      base.OnExternalizeTo(target);

      using (Legal.Guardian.Model.Externalization.IXExternalizeStreamElement hElm = target.CreateElement(STREAM_ELEMENT_NAME_LinkFiles))
      {
        this.LinkFiles.OnExternalizeTo(hElm);
      }
    }

    protected override void OnInternalizeFrom(Legal.Guardian.Model.Externalization.IXInternalizeStreamElement source)
    {
      // Sends the LinkFiles element to the container and passes any other element to the base
      // role.
      if (source.ElementName.Equals(STREAM_ELEMENT_NAME_LinkFiles, StringComparison.OrdinalIgnoreCase))
      {
        this.LinkFiles.OnInternalizeFrom(source);
      }
      else
      {
        base.OnInternalizeFrom(source);
      }
    }
    #endregion //Externalize


    #region Implements SDMEntity
    protected override void OnDestroy()
    {
      // Entries are cleared before the base destroy runs.
      this.LinkFiles.ClearAll();

      base.OnDestroy();
    }
    #endregion //Implements SDMEntity

    #region ISDMLFRole ÉÅÉìÉo
    public LinkFileInfoValue SetLinkFileInfo(SDMStringValue key, SDMStringValue path, SDMStringValue ext)
    {
      return this.LinkFiles.SetLinkFileInfo(key, path, ext);
    }

    public LinkFileInfoValue GetLinkFileInfoByKey(String key)
    {
      // Wraps the string so the lookup uses the same comparison as keys given as SDMStringValue.
      return GetLinkFileInfoByKey(new SDMStringValue(key));
    }

    public LinkFileInfoValue GetLinkFileInfoByKey(SDMStringValue key)
    {
      return this.LinkFiles.GetLinkFileInfoByKey(key);
    }

    public SDMStringValue GetLinkFilePathByKey(SDMStringValue key)
    {
      LinkFileInfoValue inf = GetLinkFileInfoByKey(key);
      if (inf != null)
        return inf.Path;

      // A missing key gives SDMStringValue.Empty rather than null; the extension lookup below
      // works the same way.
      return SDMStringValue.Empty;
    }

    public SDMStringValue GetLinkFileExtByKey(SDMStringValue key)
    {
      LinkFileInfoValue inf = GetLinkFileInfoByKey(key);
      if (inf != null)
        return inf.Ext;

      return SDMStringValue.Empty;
    }

    public LinkFileInfoValue[] GetAllLinkFileInfo()
    {
      return this.LinkFiles.GetAllLinkFileInfo();
    }

    public LinkFileInfoValue RemoveLinkFileInfoByKey(SDMStringValue key)
    {
      return this.LinkFiles.RemoveLinkFileInfoByKey(key);
    }
    #endregion //ISDMLFRole ÉÅÉìÉo
  }
}
