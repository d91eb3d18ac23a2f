// Stand-in for the CAD host's plug-in runner: finds the [Plugin] class of an assembly, fills its
// data from the attribute file its dialog saved, gets its input (pickers answer from the model's
// <pick> entries; a connection gets its objects and points from them), runs it and commits the
// model; or, for --dialog, shows the plug-in's [PluginUserInterface] form.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Plugins;
using TSG = Tekla.Structures.Geometry3d;

namespace HostRunner
{
    public static class PluginRunner
    {
        /// <summary>Exit codes: 0 run (or dialog closed), 1 input interrupted, 2 failed. With a plug-in
        /// name, the [Plugin] class of that name (an assembly may hold several); else the first.</summary>
        public static int Run(Assembly assembly, bool dialog, string pluginName = null)
        {
            Type pluginType = Types(assembly).FirstOrDefault(t => !t.IsAbstract && Attribute.IsDefined(t, typeof(PluginAttribute))
                && (pluginName == null || ((PluginAttribute)Attribute.GetCustomAttribute(t, typeof(PluginAttribute))).Name == pluginName));
            if (pluginType == null)
            {
                Console.Error.WriteLine("No [Plugin] class " + (pluginName == null ? "" : pluginName + " ") + "in " + assembly.GetName().Name);
                return 2;
            }
            string name = ((PluginAttribute)Attribute.GetCustomAttribute(pluginType, typeof(PluginAttribute))).Name;
            return dialog ? ShowDialog(assembly, pluginType) : RunPlugin(pluginType, name);
        }

        private static Type[] Types(Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
        }

        private static int ShowDialog(Assembly assembly, Type pluginType)
        {
            var ui = (PluginUserInterfaceAttribute)Attribute.GetCustomAttribute(pluginType, typeof(PluginUserInterfaceAttribute));
            Type formType = ui == null ? null : assembly.GetType(ui.Description);
            if (formType == null || !typeof(Form).IsAssignableFrom(formType))
            {
                Console.Error.WriteLine("The plug-in has no dialog form" + (ui == null ? "" : ": " + ui.Description));
                return 2;
            }
            Application.EnableVisualStyles();
            using (var form = (Form)Activator.CreateInstance(formType))
                Application.Run(form);
            return 0;
        }

        /// <summary>Opens the assembly's form of that name (full or plain type name), as the host opens a dialog.</summary>
        public static int ShowForm(Assembly assembly, string formName)
        {
            Type formType = Types(assembly).FirstOrDefault(t => t.FullName == formName || t.Name == formName);
            if (formType == null || !typeof(Form).IsAssignableFrom(formType))
            {
                Console.Error.WriteLine("No form " + formName + " in " + assembly.GetName().Name);
                return 2;
            }
            Application.EnableVisualStyles();
            using (var form = (Form)Activator.CreateInstance(formType))
                Application.Run(form);
            return 0;
        }

        private static int RunPlugin(Type pluginType, string name)
        {
            object plugin = Create(pluginType, AttributeFile.Read(name, AttributeFile.StandardSet));
            var model = new Tekla.Structures.Model.Model();
            try
            {
                bool done;
                if (plugin is ConnectionBase) done = RunConnection((ConnectionBase)plugin);
                else
                {
                    object input = pluginType.GetMethod("DefineInput", Type.EmptyTypes).Invoke(plugin, null);
                    done = (bool)pluginType.GetMethods().First(m => m.Name == "Run" && m.GetParameters().Length == 1).Invoke(plugin, new[] { input });
                }
                model.CommitChanges();
                Console.WriteLine(name + (done ? " ran." : " ran and reported failure."));
                return done ? 0 : 2;
            }
            catch (TargetInvocationException e) when (e.InnerException is ApplicationException)
            {
                // The picker ran out of <pick> entries: the host's interrupted input; nothing is run.
                Console.Error.WriteLine(name + ": " + e.InnerException.Message);
                return 1;
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(name + ": " + e.InnerException);
                return 2;
            }
        }

        /// <summary>The primary and secondary objects and the points from the &lt;pick&gt; entries, in order.</summary>
        private static bool RunConnection(ConnectionBase connection)
        {
            var picker = new Tekla.Structures.Model.UI.Picker();
            var objects = new List<Identifier>();
            var points = new List<TSG.Point>();
            while (true)
            {
                try { objects.Add(picker.PickObject(Tekla.Structures.Model.UI.Picker.PickObjectEnum.PICK_ONE_OBJECT).Identifier); continue; }
                catch (ApplicationException) { }
                try { points.Add(picker.PickPoint()); continue; }
                catch (ApplicationException) { }
                break;
            }
            if (objects.Count == 0) throw new TargetInvocationException(new ApplicationException("User interrupt"));
            connection.Primary = objects[0];
            connection.Secondaries = objects.Skip(1).ToList();
            connection.Positions = points;
            return connection.Run();
        }

        /// <summary>The plug-in, built with its data object (the one constructor parameter) filled from the values.</summary>
        private static object Create(Type pluginType, Dictionary<string, string> values)
        {
            ConstructorInfo constructor = pluginType.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            ParameterInfo[] parameters = constructor.GetParameters();
            if (parameters.Length == 0) return constructor.Invoke(null);
            object data = Activator.CreateInstance(parameters[0].ParameterType);
            foreach (FieldInfo field in parameters[0].ParameterType.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                var attribute = (StructuresFieldAttribute)Attribute.GetCustomAttribute(field, typeof(StructuresFieldAttribute));
                if (attribute == null) continue;
                string text;
                values.TryGetValue(attribute.AttributeName, out text);
                field.SetValue(data, Value(text, field.FieldType));
            }
            return constructor.Invoke(new[] { data });
        }

        /// <summary>The field's value from the text; the unset markers of PluginBase where there is none.</summary>
        private static object Value(string text, Type type)
        {
            if (type == typeof(string)) return text ?? PluginBase.DefaultString;
            double number = 0.0;
            bool parsed = text != null && (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                || double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out number));
            if (!parsed) number = type == typeof(int) ? PluginBase.DefaultInt : PluginBase.DefaultDouble;
            if (type == typeof(int)) return (int)Math.Round(number);
            return Convert.ChangeType(number, type, CultureInfo.InvariantCulture);
        }
    }
}
