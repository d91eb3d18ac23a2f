// Part of the stand-in for the CAD host's API: an element of a mark's content showing one property of the marked object.
namespace Tekla.Structures.Drawing
{
    public class PropertyElement : ElementBase
    {
        /// <summary>The kinds of property a mark element can show.</summary>
        public class PropertyElementType
        {
            private readonly string name;

            private PropertyElementType(string name)
            {
                this.name = name;
            }

            public override string ToString()
            {
                return name;
            }

            public static class PartMarkPropertyElementTypes
            {
                public static PropertyElementType AssemblyPosition()
                {
                    return new PropertyElementType("AssemblyPosition");
                }
            }
        }

        public PropertyElement(PropertyElementType type)
        {
            Type = type;
        }

        public PropertyElementType Type { get; private set; }

        public FontAttributes Font { get; set; } = new FontAttributes();

        public override string ToString()
        {
            return Type == null ? string.Empty : Type.ToString();
        }
    }
}
