// Part of the stand-in for the CAD host's API: names the dialog (form class) of a plug-in.
using System;

namespace Tekla.Structures.Plugins
{
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginUserInterfaceAttribute : Attribute
    {
        public PluginUserInterfaceAttribute(string description)
        {
            Description = description;
        }

        /// <summary>The full name of the form class (or a dialog definition the stand-in cannot show).</summary>
        public string Description { get; }
    }
}
