// Part of the stand-in for the CAD host's API: how many secondary objects a connection takes.
using System;

namespace Tekla.Structures.Plugins
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SecondaryTypeAttribute : Attribute
    {
        public SecondaryTypeAttribute(ConnectionBase.SecondaryType type)
        {
            Type = type;
        }

        public ConnectionBase.SecondaryType Type { get; }
    }
}
