// Part of the stand-in for the CAD host's API: a set of straight dimensions and its attributes.
// The attributes load from a dimension settings file "<name>.dim" in the model folder's
// "attributes" folder, one "Member.Sub=value" line per attribute (e.g. "Text.Font.Height=3.5").
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;

namespace Tekla.Structures.Drawing
{
    public class StraightDimensionSet : DrawingObject
    {
        private StraightDimensionSet()
        {
        }

        /// <summary>A new set in the view (stored by StraightDimensionSetHandler).</summary>
        internal StraightDimensionSet(ViewBase view, StraightDimensionSetAttributes attributes) : base(view)
        {
            Attributes = attributes ?? new StraightDimensionSetAttributes(null);
        }

        public StraightDimensionSetAttributes Attributes { get; set; } = new StraightDimensionSetAttributes(null);

        /// <summary>The dimensions of the set (its stored &lt;object type="StraightDimension"&gt; children).</summary>
        public DrawingObjectEnumerator GetObjects()
        {
            XElement stored = StoredElement;
            return new DrawingObjectEnumerator(stored == null ? Enumerable.Empty<XElement>() : stored.Elements(DrawingStore.ObjectElement));
        }

        /// <summary>Moves the dimensions of the other set into this one and deletes the other set; false when either is not stored.</summary>
        public bool AddToDimensionSet(StraightDimensionSet other)
        {
            XElement stored = StoredElement;
            XElement otherStored = other == null ? null : other.StoredElement;
            if (stored == null || otherStored == null || otherStored == stored) return false;
            foreach (XElement dimension in otherStored.Elements(DrawingStore.ObjectElement).ToList())
            {
                dimension.Remove();
                stored.Add(dimension);
            }
            return other.Delete();
        }

        public class StraightDimensionSetAttributes : DimensionSetBaseAttributes
        {
            /// <summary>The file extension of dimension settings files.</summary>
            internal const string FileExtension = "dim";

            private StraightDimensionSetAttributes()
            {
            }

            /// <summary>The attributes for the object; the stand-in keeps none per object, so the defaults stand.</summary>
            public StraightDimensionSetAttributes(ModelObject modelObject)
            {
            }

            /// <summary>The attributes of the settings file "&lt;name&gt;.dim"; the defaults where there is none.</summary>
            public StraightDimensionSetAttributes(ModelObject modelObject, string attributesFile)
            {
                LoadAttributes(attributesFile);
            }

            /// <summary>The tag shown at the right upper end of the set (kept in memory only).</summary>
            public ContainerElement RightUpperTag { get; set; } = new ContainerElement(string.Empty);

            /// <summary>The attributes of the dimension's text.</summary>
            public Text.TextAttributes Text { get; set; } = new Text.TextAttributes();

            /// <summary>Reads the attributes of the settings file; false (attributes unchanged) when there is none.</summary>
            public bool LoadAttributes(string attributesFile)
            {
                string path = AttributeFile.PathOf(attributesFile, FileExtension);
                if (string.IsNullOrEmpty(attributesFile) || !File.Exists(path)) return false;
                XElement values = new XElement("attributes");
                foreach (var pair in AttributeFile.Read(attributesFile, FileExtension))
                    values.SetAttributeValue(pair.Key, pair.Value);
                ObjectXml.ReadObject(values, this, null);
                return true;
            }
        }
    }
}
