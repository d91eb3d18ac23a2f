// Part of the stand-in for the CAD host's API: dialog texts. Each key answers itself, or the text a
// loaded localization file gives it (lines "key=text" or "key<TAB>text").
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Tekla.Structures.Dialog
{
    public class Localization
    {
        private readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        public Localization() { }

        public Localization(string path, string language)
        {
            Language = language;
            LoadFile(path);
        }

        public string Language { get; set; } = "enu";

        public void LoadFile(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                int separator = line.IndexOfAny(new[] { '=', '\t' });
                if (separator > 0) texts[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
            }
        }

        public string GetText(string key)
        {
            string text;
            if (key == null) return string.Empty;
            return texts.TryGetValue(key, out text) ? text : key;
        }

        /// <summary>Replaces the texts of the control and its children by their localized texts.</summary>
        public void Localize(Control control)
        {
            if (control == null) return;
            if (!string.IsNullOrEmpty(control.Text)) control.Text = GetText(control.Text);
            foreach (Control child in control.Controls) Localize(child);
        }
    }
}
