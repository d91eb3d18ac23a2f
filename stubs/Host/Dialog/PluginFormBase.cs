// Part of the stand-in for the CAD host's API: the base of plug-in dialogs. Its attribute files
// carry the name of the plug-in whose [PluginUserInterface] names this form, so the host runner
// fills the plug-in's data from what Apply wrote.
using System;
using System.Linq;
using Tekla.Structures.Plugins;

namespace Tekla.Structures.Dialog
{
    public class PluginFormBase : ApplicationFormBase
    {
        internal override string AttributeFileName
        {
            get { return PluginName(GetType()); }
        }

        /// <summary>The [Plugin] name of the class that shows this form type; the form's name when none does.</summary>
        internal static string PluginName(Type formType)
        {
            Type[] types;
            try { types = formType.Assembly.GetTypes(); }
            catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            foreach (Type type in types)
            {
                var ui = (PluginUserInterfaceAttribute)Attribute.GetCustomAttribute(type, typeof(PluginUserInterfaceAttribute));
                var plugin = (PluginAttribute)Attribute.GetCustomAttribute(type, typeof(PluginAttribute));
                if (ui != null && plugin != null && ui.Description == formType.FullName) return plugin.Name;
            }
            return formType.Name;
        }
    }
}
