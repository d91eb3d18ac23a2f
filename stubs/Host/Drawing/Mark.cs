// Part of the stand-in for the CAD host's API: a mark of one object in a view (see MarkBase).
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace Tekla.Structures.Drawing
{
    public class Mark : MarkBase
    {
        /// <summary>The mark's content and settings; settings files "&lt;name&gt;.note".</summary>
        public class MarkAttributes
        {
            public MarkAttributes()
            {
            }

            /// <summary>The attributes of a mark of the object (the stand-in's are the same for every object).</summary>
            public MarkAttributes(ModelObject modelObject)
            {
            }

            /// <summary>What the mark shows; the stand-in's plain mark shows nothing of it.</summary>
            public ContainerElement Content { get; } = new ContainerElement(string.Empty);

            public PlacingAttributes PlacingAttributes { get; set; } = new PlacingAttributes();

            public PreferredTextPlacingTypes PreferredPlacing { get; set; } = PreferredTextPlacingTypes.PointPlacingType();

            public Frame Frame { get; set; } = new Frame();

            /// <summary>True when the settings file "&lt;name&gt;.note" is there; the stand-in's mark keeps no settings of its own.</summary>
            public bool LoadAttributes(string attributesFile)
            {
                return DrawingAttributesFile.Load(this, attributesFile, "note");
            }
        }

        private Mark()
        {
        }

        /// <summary>A new mark of the object, in the object's view (stored by Insert).</summary>
        public Mark(ModelObject modelObject) : base(modelObject == null ? null : modelObject.GetView())
        {
        }

        public MarkAttributes Attributes { get; set; } = new MarkAttributes();

        /// <summary>The placing given to the mark, or null; stored as its type's name ("Placing") and its points
        /// ("Placing.StartPoint", "Placing.EndPoint"), and read back from them.</summary>
        public PlacingBase Placing { get; set; }

        public override bool Insert()
        {
            return base.Insert() && StorePlacingType();
        }

        public override bool Modify()
        {
            return base.Modify() && StorePlacingType();
        }

        private bool StorePlacingType()
        {
            if (Placing != null) StoredElement.SetAttributeValue("Placing", Placing.GetType().Name);
            return true;
        }

        internal override void ReadFrom(XElement element)
        {
            base.ReadFrom(element);
            Type type = typeof(PlacingBase).Assembly.GetType(typeof(PlacingBase).Namespace + "." + (string)element.Attribute("Placing"));
            Placing = type == null || !typeof(PlacingBase).IsAssignableFrom(type) ? null : (PlacingBase)Activator.CreateInstance(type, true);
            if (Placing == null) return;
            foreach (PropertyInfo property in type.GetProperties().Where(p => p.PropertyType == typeof(Point) && element.Attribute("Placing." + p.Name) != null))
                property.SetValue(Placing, ModelStore.ParsePoint((string)element.Attribute("Placing." + property.Name)), null);
        }
    }
}
