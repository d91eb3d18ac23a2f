// Part of the stand-in for the CAD host's API: drawing object settings files "<name>.<extension>"
// in the model folder's "attributes" folder, one "Member.Sub=value" line per attribute (e.g.
// "Font.Height=3.5"); members a file doesn't name take their defaults.
using System.IO;
using System.Xml.Linq;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;

namespace Tekla.Structures.Drawing
{
    internal static class DrawingAttributesFile
    {
        /// <summary>Reads the attributes of the settings file into the target; false (target unchanged) when there is none.</summary>
        public static bool Load(object target, string attributesFile, string extension)
        {
            if (string.IsNullOrEmpty(attributesFile) || !File.Exists(AttributeFile.PathOf(attributesFile, extension))) return false;
            XElement values = new XElement("attributes");
            foreach (var pair in AttributeFile.Read(attributesFile, extension))
                values.SetAttributeValue(pair.Key, pair.Value);
            ObjectXml.ReadObject(values, target, null);
            return true;
        }
    }
}
