// Part of the stand-in for the CAD host's API: the base of application dialogs. Controls bound
// through structuresExtender are written to and read from the dialog's attribute file
// (AttributeFile): Apply/OK write the "standard" set, Get reads it back, the save/load bar saves
// and loads named sets. A plain Windows Form otherwise.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Tekla.Structures.Dialog
{
    public class ApplicationFormBase : FormBase
    {
        protected StructuresExtender structuresExtender = new StructuresExtender();

        private bool valuesLoaded;

        public ApplicationFormBase()
        {
            Localization = new Localization();
        }

        // Localization: declared on FormBase.

        /// <summary>The name the dialog's attribute files carry: the form's class name.</summary>
        internal virtual string AttributeFileName
        {
            get { return GetType().Name; }
        }

        /// <summary>Loads the standard values into the bound controls and localizes the texts.</summary>
        public void InitializeForm()
        {
            LoadValues(AttributeFile.StandardSet);
            valuesLoaded = true;
            Localization.Localize(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!valuesLoaded)
            {
                LoadValues(AttributeFile.StandardSet);
                valuesLoaded = true;
            }
            base.OnLoad(e);
        }

        /// <summary>Writes the bound values to the standard attribute file.</summary>
        public void Apply()
        {
            SaveValues(AttributeFile.StandardSet);
        }

        /// <summary>Writes the bound values, as Apply does (there are no selected instances to change here).</summary>
        public void Modify()
        {
            SaveValues(AttributeFile.StandardSet);
        }

        /// <summary>Reads the standard attribute file back into the bound controls.</summary>
        public void Get()
        {
            LoadValues(AttributeFile.StandardSet);
        }

        /// <summary>Switches every on/off filter box on, or off when all are on.</summary>
        public void ToggleSelection()
        {
            List<CheckBox> boxes = structuresExtender.Bound.Where(b => b.Value.IsFilter).Select(b => b.Key).OfType<CheckBox>().ToList();
            bool allOn = boxes.All(b => b.Checked);
            foreach (CheckBox box in boxes) box.Checked = !allOn;
        }

        public void SetAttributeValue(Control control, object value)
        {
            SetBoundValue(control, Convert.ToString(value is bool ? ((bool)value ? 1 : 0) : value, CultureInfo.InvariantCulture));
        }

        public T GetAttributeValue<T>(Control control)
        {
            string text = GetBoundValue(control);
            if (typeof(T) == typeof(string)) return (T)(object)text;
            double number;
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                && !double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out number))
                // An empty (or unreadable) number field answers the host's unset value, as the plug-in data does.
                number = typeof(T) == typeof(bool) ? 0.0 : Plugins.PluginBase.DefaultDouble;
            if (typeof(T) == typeof(int)) return (T)(object)(int)Math.Round(number);
            if (typeof(T) == typeof(bool)) return (T)(object)(number != 0.0);
            return (T)Convert.ChangeType(number, typeof(T), CultureInfo.InvariantCulture);
        }

        internal void SaveValues(string setName)
        {
            // An on/off filter box shares its field's attribute name; it is not a value of its own.
            var values = structuresExtender.Bound.Where(b => !b.Value.IsFilter).Select(b => new KeyValuePair<string, string>(b.Value.AttributeName, GetBoundValue(b.Key)))
                .OrderBy(v => v.Key, StringComparer.Ordinal).ToList();
            AttributeFile.Write(AttributeFileName, setName, values);
        }

        /// <summary>Loads the named set into the bound controls; gives the set's file, or an empty
        /// string when no such set was saved (nothing is loaded then).</summary>
        protected internal virtual string LoadValuesPath(string FileName)
        {
            string path = AttributeFile.PathOf(AttributeFileName, FileName);
            if (!System.IO.File.Exists(path)) return string.Empty;
            LoadValues(FileName);
            return path;
        }

        internal void LoadValues(string setName)
        {
            Dictionary<string, string> values = AttributeFile.Read(AttributeFileName, setName);
            foreach (KeyValuePair<Control, StructuresExtender.Binding> bound in structuresExtender.Bound.ToList())
            {
                string value;
                if (!bound.Value.IsFilter && values.TryGetValue(bound.Value.AttributeName, out value)) SetBoundValue(bound.Key, value);
            }
        }

        /// <summary>The control property that holds the value: the bound one, else the control's usual one.</summary>
        private string BindProperty(Control control)
        {
            StructuresExtender.Binding binding = structuresExtender.BindingOf(control);
            if (binding != null && !string.IsNullOrEmpty(binding.BindPropertyName)) return binding.BindPropertyName;
            if (control is CheckBox || control is RadioButton) return "Checked";
            if (control is ComboBox && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDownList) return "SelectedIndex";
            if (control is NumericUpDown || control is DateTimePicker) return "Value";
            return "Text";
        }

        private string GetBoundValue(Control control)
        {
            var property = control.GetType().GetProperty(BindProperty(control));
            object value = property == null ? control.Text : property.GetValue(control, null);
            if (value is bool) return (bool)value ? "1" : "0";
            return Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
        }

        private void SetBoundValue(Control control, string text)
        {
            var property = control.GetType().GetProperty(BindProperty(control));
            if (property == null || !property.CanWrite) { control.Text = text; return; }
            Type type = property.PropertyType;
            try
            {
                if (type == typeof(string)) property.SetValue(control, text, null);
                else if (type == typeof(bool)) property.SetValue(control, text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase), null);
                else if (type.IsEnum) property.SetValue(control, Enum.Parse(type, text, true), null);
                else property.SetValue(control, Convert.ChangeType(text, type, CultureInfo.InvariantCulture), null);
            }
            catch (FormatException) { }
            catch (ArgumentException) { }
            catch (System.Reflection.TargetInvocationException) { }
        }
    }
}
