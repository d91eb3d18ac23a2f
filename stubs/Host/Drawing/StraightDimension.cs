// Part of the stand-in for the CAD host's API: a straight dimension and its attributes, read from
// the same dimension settings files as the dimension set's (see StraightDimensionSet). Its value
// is the measured length written as the set's attributes say.
using System.IO;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Dialog;

namespace Tekla.Structures.Drawing
{
    public class StraightDimension : DrawingObject
    {
        private StraightDimension()
        {
        }

        /// <summary>A dimension from the start to the end point (view coordinates), drawn the distance off them towards the up direction.</summary>
        public StraightDimension(ViewBase view, Point startPoint, Point endPoint, Vector upDirection, double distance,
            StraightDimensionSet.StraightDimensionSetAttributes attributes) : base(view)
        {
            StartPoint = new Point(startPoint);
            EndPoint = new Point(endPoint);
            UpDirection = new Vector(upDirection);
            Distance = distance;
            Attributes = attributes;
        }

        public Point StartPoint { get; set; } = new Point();

        public Point EndPoint { get; set; } = new Point();

        public Vector UpDirection { get; set; } = new Vector();

        public double Distance { get; set; }

        public StraightDimensionSet.StraightDimensionSetAttributes Attributes { get; set; }

        /// <summary>
        /// The value text: the measured length in the attributes' unit and precision, between the
        /// two-character marks "[[" and "]]" that the unformatted string carries.
        /// </summary>
        public ContainerElement Value
        {
            get
            {
                var format = Attributes == null ? new DimensionSetBaseAttributes.DimensionFormatAttributes() : Attributes.Format;
                return new ContainerElement("[[" + format.Write(Tekla.Structures.Geometry3d.Distance.PointToPoint(StartPoint, EndPoint)) + "]]");
            }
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
