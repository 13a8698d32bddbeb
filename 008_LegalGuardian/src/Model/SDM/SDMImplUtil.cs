/*
 * Creates model objects from their definitions by reflection. Each definition supplies a Type,
 * which is instantiated through its parameterless constructor and cast to the interface the caller
 * needs. It also generates identifiers and pairs the writing and reading of entity roles. There,
 * the XML element name carries the role definition name, which later recreates the role through
 * SDMEntityRepository.
 */
using System;
using Legal.Guardian.Model.Externalization;

namespace Legal.Guardian.Model.SDM
{
  #region SDMImplUtil

  /// <summary>
  /// ISDMEntity用実装補助Utilityクラス。
  /// </summary>
  internal class SDMImplUtil
  {
    #region ユーティリティーメソッド

    internal static string GenerateID()
    {
      // The "N" format gives 32 hexadecimal digits without hyphens or braces.
      return Guid.NewGuid().ToString("N");
    }

    /// <summary>
    /// 対象クラスのオブジェクトを作成
    /// </summary>
    private static object CreateObject(Type typ)
    {
      // The type needs a public parameterless constructor, otherwise Activator.CreateInstance
      // throws.
      return Activator.CreateInstance(typ);
    }

    /// <summary>
    /// 対象クラスのオブジェクトを作成
    /// </summary>
    private static ISDMValue CreateValueObject(Type typ)
    {
      object dest = CreateObject(typ);
      // A type that does not implement ISDMValue makes this cast throw InvalidCastException; the
      // other factories cast the same way.
      return (ISDMValue)dest;
    }
    #endregion

    #region SDMPropertyDef
    /// <summary>
    /// プロパティ値のオブジェクトを作成
    /// </summary>
    internal static ISDMValue CreatePropertyValueObject(ISDMPropertyDef pdef)
    {
      if (pdef == null)
      {
        throw new ArgumentNullException("propertyDef");
      }
      return SDMImplUtil.CreateValueObject(pdef.ValueType);
    }
    #endregion

    #region SDMPropertySetDef
    /// <summary>
    /// プロパティセットオブジェクトを作成
    /// </summary>
    internal static SDMPropertySet CreatePropertySetObject(ISDMPropertySetDef psetDef)
    {

      if (psetDef == null)
      {
        throw new ArgumentNullException("propertySetDef");
      }
      return (SDMPropertySet)SDMImplUtil.CreateObject(psetDef.PropertySetType);
    }
    #endregion

    #region SDMListValueDef
    /// <summary>
    /// ValueListオブジェクトを作成
    /// </summary>
    internal static ISDMValueList CreateValueListObject(ISDMValueListDef valListDef)
    {
      if (valListDef == null)
      {
        throw new ArgumentNullException("valueListDef");
      }
      return (ISDMValueList)CreateObject(valListDef.ValueListType);
    }
    #endregion

    #region SDMListValueItemDef
    /// <summary>
    /// リスト要素の値オブジェクトを作成
    /// </summary>
    internal static ISDMValue CreateListValueObject(ISDMValueListItemDef valueListItemDef)
    {

      if (valueListItemDef == null)
      {
        throw new ArgumentNullException("valueListItemDef");
      }
      return CreateValueObject(valueListItemDef.ValueType);
    }
    #endregion

    #region SDMEntityDef
    internal static ISDMEntity CreateEntityObject(ISDMEntityDef def)
    {
      if (def == null)
      {
        throw new ArgumentNullException("def");
      }
      return (ISDMEntity) CreateObject(def.EntityType);
    }
    #endregion

    #region SDMRoleDef
    internal static ISDMEntityRole CreateRoleObject(ISDMEntityRoleDef def)
    {
      if (def == null)
      {
        throw new ArgumentNullException("def");
      }
      return (ISDMEntityRole)CreateObject(def.EntityRoleType);
    }
    #endregion

    #region EntityRole: Write/Read
    internal static void WriteRoleExternalizeTo(
      ISDMEntityRole role, IXExternalizeStreamElement target)
    {
      string name = role.RoleDef.Name;
      // The element is named after the role definition, which LoadRoleInternalizeFrom uses to find
      // the role again.
      using (var element = target.CreateElement(name))
      {
        role.ExternalizeTo(element);
      }
    }

    // roleの入力処理
    internal static ISDMEntityRole LoadRoleInternalizeFrom(IXInternalizeStreamElement source)
    {
      // The element name must be a registered role name, or the repository lookup throws
      // KeyNotFoundException.
      string roleName = source.ElementName;
      var role = SDMEntityRepository.CreateRole(roleName);
      role.InternalizeFrom(source);
      return role;
    }
    #endregion
  }
  #endregion
}
