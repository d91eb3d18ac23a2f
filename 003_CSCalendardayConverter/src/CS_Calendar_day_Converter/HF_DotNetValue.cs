/*
 * Defines a StringValue attribute that stores one text on an enum member, and
 * StringEnum.GetStringValue, which reads that text back through reflection for a given enum value.
 */
using System;


namespace CS_Calendar_day_Converter
{
    #region Calendar Day
    // Attribute
    public class StringValue : System.Attribute
    {
        private string _value;

        public StringValue(string value)
        {
            _value = value;
        }
        public string Value
        {
            get { return _value; }
        }
    }

    // Enum handle
    public static class StringEnum
    {
        // find out stringvalue attribute and return string
        public static string GetStringValue(Enum value)
        {
            string output = null;
            Type type = value.GetType();
            
            System.Reflection.FieldInfo fi = type.GetField(value.ToString());
            //Get StringValueAttribut array from enum type
            StringValue[] attrs = fi.GetCustomAttributes(typeof(StringValue), false) as StringValue[];
            
            // Only the first StringValue attribute is read; for a member without the attribute the
            // method returns null, not an empty string.
            if (attrs.Length > 0)
                output = attrs[0].Value;

            return output;
        }
    }
    #endregion


}
