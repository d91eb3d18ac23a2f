// Part of the stand-in for the CAD host's API: a mark of one object in a view (see MarkBase).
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

        /// <summary>The placing given to the mark, or null; written with the mark but not read back (any placing type).</summary>
        public PlacingBase Placing { get; set; }
    }
}
