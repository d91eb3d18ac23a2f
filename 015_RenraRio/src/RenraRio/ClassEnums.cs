/*
 * Lets enum members carry a text value through the StringValue attribute, which GetStringValue
 * reads back by reflection.
 */
using System;
using System.Reflection;

namespace RenraRio
{
    public class StringValue : Attribute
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

    public static class StringEnum
    {

        public static string GetStringValue(Enum value)
        {
            string output = null;
            Type type = value.GetType();

            // The member is looked up by its name, and a member without the attribute yields null.
            FieldInfo fi = type.GetField(value.ToString());
            StringValue[] attrs = fi.GetCustomAttributes(typeof(StringValue), false) as StringValue[];
            if (attrs.Length > 0)
            {
                output = attrs[0].Value;
            }
            return output;
        }
    }
}
