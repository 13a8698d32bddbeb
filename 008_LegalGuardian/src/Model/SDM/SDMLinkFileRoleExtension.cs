/*
 * Extension that fetches an entity's link-file role, creating and registering one only when
 * bCreate is true; a null entity gives null.
 */
using System;

namespace Legal.Guardian.Model.SDM
{
  public static class SDMLinkFileRoleExtension
  {
    public static ISDMLinkFileRole GetLinkFileRole(this ISDMEntity entity, bool bCreate)
    {
      ISDMLinkFileRole conRole = null;
      if (entity != null)
      {
        ISDMEntityRole rl = entity.GetRole(SDMLinkFileRole.LinkFileRoleDef);
        if (rl == null)
        {
          if (bCreate)
          {
            conRole = new SDMLinkFileRole();
            entity.RegisterRole(conRole);
          }
        }
        else
        {
          conRole = rl as ISDMLinkFileRole;
          if (conRole == null)
          {
            // A registered role of another type makes this throw instead of returning null.
            throw new Exception("SDMLinkeFileRoleへキャストできなかった");
          }
        }
      }

      return conRole;
    }
  }
}
