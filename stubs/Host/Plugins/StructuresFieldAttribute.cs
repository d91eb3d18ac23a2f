// Part of the stand-in for the CAD host's API: names the attribute that fills a plug-in data field.
using System;

namespace Tekla.Structures.Plugins
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class StructuresFieldAttribute : Attribute
    {
        public StructuresFieldAttribute(string attributeName)
        {
            AttributeName = attributeName;
        }

        public string AttributeName { get; }
    }
}
