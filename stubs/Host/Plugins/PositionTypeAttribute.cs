// Part of the stand-in for the CAD host's API: a connection's position type.
using System;

namespace Tekla.Structures.Plugins
{
    [AttributeUsage(AttributeTargets.Class)]
    public class PositionTypeAttribute : Attribute
    {
        public PositionTypeAttribute(PositionTypeEnum type)
        {
            Type = type;
        }

        public PositionTypeEnum Type { get; }
    }
}
