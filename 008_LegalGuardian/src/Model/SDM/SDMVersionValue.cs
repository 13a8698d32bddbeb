/*
 * Wraps System.Version as a model value that can be serialized, cloned, compared and bound. The
 * constructors, SetVal and Reset keep the wrapped version non-null by falling back to 0.0.
 * Comparison and equality defer to Version.
 */
using System;
using Legal.Guardian.Model.Externalization;

namespace Legal.Guardian.Model.SDM
{
  #region SDMVersionValue クラス

  /// <summary>
  /// SDMバージョン値クラス。System.Versionをラップしている。
  /// </summary>
  public class SDMVersionValue : ISDMValue, ICloneable, IXStreamable, IBindableObjectItemContainer,
    IEquatable<SDMVersionValue>, IComparable, IComparable<SDMVersionValue>
  {
    private Version ver;

    public SDMVersionValue()
    {
      // Starts at version 0.0.
      Reset();
    }

    public SDMVersionValue(Version value)
    {
      SetVal(value);
    }

    public SDMVersionValue(SDMVersionValue value)
    {
      SetVal(value);
    }

    /// <summary>
    /// 値。
    /// </summary>
    public System.Version VersionValue
    {
      get
      {
        return this.ver;
      }
      set
      {
        this.ver = value;
      }
    }

    public override string ToString()
    {
      return this.ver.ToString();
    }

    protected void SetVal(Version value)
    {
      if (value != null)
      {
        this.ver = value;
      }
      else
      {
        Reset();
      }
    }

    protected void SetVal(SDMVersionValue value)
    {
      if (value != null)
      {
        // Takes over the source's Version reference.
        SetVal(value.ver);
      }
      else
      {
        Reset();
      }
    }

    #region ISDMValue メンバ

    /// <summary>
    /// 値のクローンを作成する。
    /// </summary>
    /// <returns>値のクローン。</returns>
    public object Clone()
    {
      return new SDMVersionValue(this);
    }

    /// <summary>
    /// XML出力する。<see cref="Externalization.IXExternalizeStreamElement"/>参照。
    /// </summary>
    public void ExternalizeTo(IXExternalizeStreamElement target)
    {
      target.WriteString(ver.ToString());
    }

    /// <summary>
    /// XML入力する。<see cref="Externalization.IXInternalizeStreamElement"/>参照。
    /// </summary>
    public void InternalizeFrom(IXInternalizeStreamElement source)
    {
      try
      {
        var work = source.ReadString();
        // Text such as "1.2.3" parses to that version; empty or malformed text resets the value to
        // 0.0 instead of throwing.
        ver = new Version(work);
      }
      catch
      {
        Reset();
      }
    }

    public object Value
    {
      get
      {
        // The getter returns the Version, but the setter accepts only another SDMVersionValue;
        // null resets to 0.0 and any other type throws.
        return this.ver;
      }
      set
      {
        if (value == null)
        {
          Reset();
          return;
        }

        var cast = value as SDMVersionValue;
        if (cast != null)
        {
          SetVal(cast);
          return;
        }
        throw new NotImplementedException("SDMVersionValueの値を変換して設定できません");
      }
    }

    public void Reset()
    {
      this.ver = new Version();
    }
    #endregion

    #region IBindableObjectItemContainer メンバ

    public object GetObjectItem(string name)
    {
      // Returns the Version for every name.
      return this.ver;
    }

    #endregion

    #region IEquatable<SDMVersionValue> メンバ

    public bool Equals(SDMVersionValue other)
    {
      if (other == null)
      {
        return false;
      }
      return this.ver.Equals(other.ver);
    }

    public override bool Equals(object obj)
    {
      var cast = obj as SDMVersionValue;
      if (cast != null)
      {
        return Equals(cast);
      }
      return false;
    }

    public override int GetHashCode()
    {
      // Equal instances give the same hash because both delegate to Version.
      return this.ver.GetHashCode();
    }

    #endregion

    #region IComparable メンバ

    public int CompareTo(object obj)
    {
      var cast = obj as SDMVersionValue;
      if (cast != null)
      {
        return CompareTo(cast);
      }
      return this.ver.CompareTo(obj);
    }

    #endregion

    #region IComparable<SDMVersionValue> メンバ

    public int CompareTo(SDMVersionValue other)
    {
      // Components are compared in order, major first, as numbers: 1.10 sorts after 1.9.
      return this.ver.CompareTo(other.ver);
    }

    #endregion
  }
  #endregion
}
