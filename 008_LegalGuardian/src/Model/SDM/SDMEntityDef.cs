/*
 * Fixed definition that pairs a name, an entity type and a property-set definition; the
 * two-argument constructor supplies EmptyPropertySet.EmptyPropertySetDef.
 */
using System;

namespace Legal.Guardian.Model.SDM
{
  public class SDMEntityDef : ISDMEntityDef
  {
    private String name;
    private Type entityType;
    private ISDMPropertySetDef propertySetDef;

    public SDMEntityDef(String name, Type entityType)
      : this(name, entityType, EmptyPropertySet.EmptyPropertySetDef)
    {
    }

    public SDMEntityDef(String name, Type entityType, ISDMPropertySetDef propertySetDef)
    {
      // An empty name is rejected with ArgumentNullException, the same as a null name.
      if (String.IsNullOrEmpty(name))
        throw new ArgumentNullException("name");
      this.name = name;

      if (entityType == null)
        throw new ArgumentNullException("entityType");
      this.entityType = entityType;

      if (propertySetDef == null)
        throw new ArgumentNullException("propertySetDef");
      this.propertySetDef = propertySetDef;
    }

    public String Name
    {
      get { return this.name; }
    }

    public Type EntityType
    {
      get { return this.entityType; }
    }

    public ISDMPropertySetDef PropertySetDef
    {
      get { return this.propertySetDef; }
    }
  }
}
