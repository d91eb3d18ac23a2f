using System;
using System.Reflection;

namespace RenraRio
{
    /// <summary>
    /// StringValue Attribute
    /// </summary>
    public class StringValueAttribute : Attribute
    {
        #region Fields
        /// <summary>
        /// Holds the stringvalue for a value in an enum.
        /// </summary>
        public string StringValue { get; protected set; }

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor used to init a StringValue Attribute
        /// </summary>
        /// <param name="value"></param>
        public StringValueAttribute(string value)
        {
            // May hold null; GetStringValue returns whatever is stored here without checking it.
            this.StringValue = value;
        }

        #endregion
    }

    /// <summary>
    /// The string enum class
    /// </summary>
    static public class StringEnum
    {
        /// <summary>
        /// Will get the string value for a given enums value, this will
        /// only work if you assign the StringValue attribute to
        /// the items in your enum.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetStringValue(Enum value)
        {
            // Get the type
            Type type = value.GetType();

            // Get fieldinfo for this type
            FieldInfo fieldInfo = type.GetField(value.ToString());

            // Get the stringvalue attributes
            StringValueAttribute[] attribs = fieldInfo.GetCustomAttributes(
                                                typeof(StringValueAttribute),
                                                false) as StringValueAttribute[];

            // Return the first if there was a match.
            return attribs.Length > 0 ? attribs[0].StringValue : null;
        }
    }
}
