// Part of the stand-in for the CAD host's API: how a plug-in depends on its input objects.
using System;

namespace Tekla.Structures.Plugins
{
    [AttributeUsage(AttributeTargets.Class)]
    public class InputObjectDependencyAttribute : Attribute
    {
        public InputObjectDependencyAttribute(PluginBase.InputObjectDependency dependency)
        {
            Dependency = dependency;
        }

        public PluginBase.InputObjectDependency Dependency { get; }
    }
}
