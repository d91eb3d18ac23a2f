/*
 * Keeps a list of string name and value pairs. AddNewAttribut appends a pair only when no pair
 * already in the list has the same name, so the first pair added for a name wins. The list can be
 * read from outside, and BlindAttribute sorts by name through CompareTo.
 */
using System;
using System.Collections.Generic;

namespace CS_BlindAttributes
{
    public class BlindAttributes
    {
        private List<BlindAttributes.BlindAttribute> _attributies;

        public List<BlindAttributes.BlindAttribute> attributies
        {
            get { return _attributies; }
            protected set { _attributies = value; }
        }

        public BlindAttributes()
        {
            attributies = new List<BlindAttributes.BlindAttribute>();
        }

        public void AddNewAttribut(BlindAttributes.BlindAttribute attribut)
        {
            bool exists = false;
            // This is a linear scan using ordinal, case-sensitive ==, so "Width" and "width" are
            // both kept.
            foreach (BlindAttributes.BlindAttribute item in attributies)
            {
                if (item.name == attribut.name)
                {
                    exists = true;
                    break;
                }
            }
            if (!exists)
                attributies.Add(attribut);
        }

        public class BlindAttribute : IComparable<BlindAttributes.BlindAttribute>
        {
            private string _name;
            private string _value;

            public string name
            {
                get { return _name; }
                set { _name = value; }
            }

            public string value
            {
                get { return _value; }
                set { _value = value; }
            }

            public BlindAttribute()
                : this("", "")
            {
            }

            public BlindAttribute(string nameAttribute, string valueAttribute)
            {
                name = nameAttribute;
                value = valueAttribute;
            }

            public int CompareTo(BlindAttributes.BlindAttribute other)
            {
                // string.Compare is culture-sensitive here, unlike the ordinal test in
                // AddNewAttribut. A null other throws.
                return string.Compare(name, other.name);
            }
        }
    }
}
