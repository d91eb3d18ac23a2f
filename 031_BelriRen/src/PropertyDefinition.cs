/*
 * Holds a user property's name, value kind and default text. TypeFromIndex turns a combo index
 * into a kind: 0 gives Integer, 1 gives Double, and any other index, including -1, gives String.
 * Flag is never returned.
 */
using System;

internal class PropertyDefinition
{
    public string Name;
    public PropertyType Type;
    public string DefaultValue;

    public PropertyDefinition()
    {
        Name = "";
        Type = PropertyType.Integer;
        DefaultValue = "";
    }

    public PropertyDefinition(string tName, PropertyType tType)
    {
        Name = tName;
        Type = tType;
        DefaultValue = "";
    }

    public static PropertyType TypeFromIndex(int index)
    {
        if (index == 0)
            return PropertyType.Integer;
        if (index == 1)
            return PropertyType.Double;
        return PropertyType.String;
    }

    public enum PropertyType
    {
        Integer = 0,
        Double = 1,
        String = 2,
        Flag = 3,
    }
}
