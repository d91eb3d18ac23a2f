// Part of the stand-in for the CAD host's API: a straight dimension and its attributes, read from
// the same dimension settings files as the dimension set's (see StraightDimensionSet).
using System.IO;
using Tekla.Structures.Dialog;

namespace Tekla.Structures.Drawing
{
    public class StraightDimension : DrawingObject
    {
        private StraightDimension()
        {
        }

        public class StraightDimensionAttributes
        {
            public StraightDimensionAttributes()
            {
            }

            /// <summary>True when the settings file is there; the stand-in's straight dimension keeps no attributes of its own.</summary>
            public bool LoadAttributes(string attributesFile)
            {
                return !string.IsNullOrEmpty(attributesFile)
                    && File.Exists(AttributeFile.PathOf(attributesFile, StraightDimensionSet.StraightDimensionSetAttributes.FileExtension));
            }
        }
    }
}
