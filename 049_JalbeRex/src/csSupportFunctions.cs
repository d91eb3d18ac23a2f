/*
 * Attaches a fixed text to enum members through an attribute and reads it back by reflection, so
 * an enum value can be turned into its configured label.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures.Model;

class StringValueAttribute : System.Attribute
{
    private string value;

    public StringValueAttribute(string value)
    {
        this.value = value;
    }

    /// <summary>
    /// public string Value.
    /// </summary>
    public string Value
    {
        get { return value; }
    }
}

static class EnumHelper
{
    /// <summary>
    /// Returns you string.
    /// </summary>
    /// <param name="en">Enum.</param>
    /// <returns>Sting representation.</returns>
    public static string GetDescription(Enum en)
    {
        string strReturn = null;
        Type type = en.GetType();
        System.Reflection.FieldInfo fieldInfo = type.GetField(en.ToString());

        StringValueAttribute[] attribs = fieldInfo.GetCustomAttributes(
            typeof(StringValueAttribute), false) as StringValueAttribute[];
        // Yields null when the member carries no such attribute; only the first attribute found is
        // used.
        if (attribs.Length > 0)
        {
            strReturn = attribs[0].Value;
        }

        return strReturn;
    }
}
