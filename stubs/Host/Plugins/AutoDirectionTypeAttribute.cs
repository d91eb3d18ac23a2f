// Part of the stand-in for the CAD host's API: a connection's up-direction type.
using System;

namespace Tekla.Structures.Plugins
{
    [AttributeUsage(AttributeTargets.Class)]
    public class AutoDirectionTypeAttribute : Attribute
    {
        public AutoDirectionTypeAttribute(AutoDirectionTypeEnum type)
        {
            Type = type;
        }

        public AutoDirectionTypeEnum Type { get; }
    }
}
