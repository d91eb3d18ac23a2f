using System;

namespace BelriRen
{
    /// <summary>
    /// Attached to enum members to give each a display string that GetStringValue reads back.
    /// </summary>
    public class StringValue : System.Attribute
    {
        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        private string _value;

        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        public StringValue(string value)
        {
            _value = value;
        }
        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        public string Value
        {
            get { return _value; }
        }


    }

    /// <summary>
    /// checked on Apr 20th 2013
    /// </summary>
    public static class StringEnum
    {
        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        public static string GetStringValue(System.Enum value)
        {
            // Get the type
            string output = null;
            // Throws on a null value; GetField on a combined flags value not named in the enum
            // returns null, and the later calls then throw.
            Type type = value.GetType();
            // Get fieldinfo for this type
            System.Reflection.FieldInfo fi = type.GetField(value.ToString());
            // Get the stringvalue attributes
            StringValue[] attrs =
            fi.GetCustomAttributes(typeof(StringValue), false) as StringValue[];
            // Return the first if there was a match.
            if (attrs.Length > 0)
            {
                // Only the first StringValue is used; a member without one gives null, not an
                // empty string.
                output = attrs[0].Value;
            }
            return output;
        }//end of GetStringValue
    }
}
