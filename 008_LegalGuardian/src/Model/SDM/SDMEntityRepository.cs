/*
 * Keeps process-wide registries of entity definitions and role definitions keyed by name, and
 * creates entity and role objects from them through SDMImplUtil. Both dictionaries are created on
 * first use. The static constructor registers two role types before any member of the class is
 * used.
 */
using System.Collections.Generic;
using Legal.Guardian.Model;
using Legal.Util;
using Legal.TemplateEngine;
using Legal.Guardian.Model.Externalization;

namespace Legal.Guardian.Model.SDM
{
  #region ISDMEntityRepository

  /// <summary>
  /// ISDMEntityを登録、参照するためのクラス。
  /// </summary>
  public static class SDMEntityRepository
  {
    #region メンバ

    private static Dictionary<string, ISDMEntityDef> _entityMaps;
    private static Dictionary<string, ISDMEntityRoleDef> _roleMaps;

    private static Dictionary<string, ISDMEntityDef> EntityMap
    {
      get
      {
        if (_entityMaps == null)
        {
          _entityMaps = new Dictionary<string, ISDMEntityDef>();
        }
        return _entityMaps;
      }
    }

    private static Dictionary<string, ISDMEntityRoleDef> RoleMap
    {
      get
      {
        if (_roleMaps == null)
        {
          _roleMaps = new Dictionary<string, ISDMEntityRoleDef>();
        }
        return _roleMaps;
      }
    }
    #endregion

    static SDMEntityRepository()
    {
      // Runs once, before the first access to any static member of this class.
      SDMLinkFileRole.Regist();
      SDMExternalReferenceRole.Regist();
    }

    #region ISDMEntityRepository メンバ

    /// <summary>
    /// SDMEntityを登録する。
    /// </summary>
    /// <param name="def">登録するSDMEntity。</param>
    public static void RegisterEntityDef(ISDMEntityDef def)
    {
      // Dictionary.Add throws ArgumentException when a definition with the same name is already
      // registered; RegisterRoleDef behaves the same.
      EntityMap.Add(def.Name, def);
    }

    public static ISDMEntityDef GetEntityDef(string name)
    {
      // An unregistered name throws KeyNotFoundException rather than returning null; the role
      // lookup behaves the same.
      return EntityMap[name];
    }
    
    public static ISDMEntity CreateEntity(string name)
    {
      return SDMImplUtil.CreateEntityObject(GetEntityDef(name));
    }

    public static void RegisterRoleDef(ISDMEntityRoleDef def)
    {
      RoleMap.Add(def.Name, def);
    }

    public static ISDMEntityRoleDef GetRoleDef(string name)
    {
      return RoleMap[name];
    }
    
    public static ISDMEntityRole CreateRole(string name)
    {
      return SDMImplUtil.CreateRoleObject(GetRoleDef(name));
    }

    public static ISDMEntityRole CreateRole(ISDMEntityRoleDef roleDef)
    {
      return SDMImplUtil.CreateRoleObject(roleDef);
    }
    #endregion
  }
  #endregion
}
