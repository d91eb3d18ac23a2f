using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Tekla.Structures.Model;

namespace CS_Investigating_cuts_and_niches_m034
{
    /// <summary>
    /// What one run works with: the settings of the three part kinds, the attributes the made parts
    /// get, and the beams found with their cuts, fittings and boolean parts.
    /// </summary>
    public class Data
    {
        /// <summary>How a made part joins its beam: 2 weld, 1 into the beam's assembly, other values as a sub-assembly.</summary>
        public static int addPartBy;

        public CreatingCutData chamfer;
        public CreatingCutData notch;
        public CreatingCutData narrowing;

        public List<ScanBeam> inputParts = new List<ScanBeam>();

        public UDA udaID;
        public UDA udaHeight;
        public UDA udaWidth;
        public UDA udaLength;
        public UDA uda1;
        public UDA uda2;
        public UDA uda3;
        public UDA uda4;
        public UDA uda5;
        public UDA uda6;
        public UDA uda7;
        public UDA uda8;
        public UDA uda9;
        public UDA uda10;
        public UDA uda11;
        public UDA uda12;
        public UDA uda13;
        public UDA uda14;
        public UDA uda15;

        /// <summary>
        /// The settings of one part kind as the dialog gives them; the length and the start numbers
        /// arrive as typed text and are read as numbers here (a length that is no number reads 0,
        /// a start number that is none reads 1).
        /// </summary>
        public class CreatingCutData
        {
            public enum TypeData
            {
                Chamfer,
                Notch,
                Narrowing
            }

            public string name;
            public string classValue;
            public string profile;
            public string material;
            public double length;
            public string prefix;
            public int startNumber;
            public string prefixA;
            public int startNumberA;
            public string comment;
            public string filter;
            public int chamferDimensions;
            public TypeData type;

            public CreatingCutData(string name, string classValue, string profile, string material, string length,
                                   string prefix, string startNumber, string prefixA, string startNumberA, string comment,
                                   string filter, int chamferDimensions, TypeData type)
            {
                this.name = name ?? string.Empty;
                this.classValue = classValue ?? string.Empty;
                this.profile = profile ?? string.Empty;
                this.material = material ?? string.Empty;
                this.length = ToDouble(length);
                this.prefix = prefix ?? string.Empty;
                this.startNumber = ToStartNumber(startNumber);
                this.prefixA = prefixA ?? string.Empty;
                this.startNumberA = ToStartNumber(startNumberA);
                this.comment = comment ?? string.Empty;
                this.filter = filter;
                this.chamferDimensions = chamferDimensions;
                this.type = type;
            }

            private static double ToDouble(string text)
            {
                double value;
                if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                    || double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
                {
                    return value;
                }
                return 0.0;
            }

            private static int ToStartNumber(string text)
            {
                int value;
                return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 1;
            }
        }

        /// <summary>A beam with its cut planes, fittings and boolean parts.</summary>
        public class ScanBeam
        {
            public Beam beam;
            public ArrayList cuts = new ArrayList();
            public ArrayList fittings = new ArrayList();
            public List<BooleanPart> booleanParts = new List<BooleanPart>();

            public ScanBeam(Beam beam)
            {
                this.beam = beam;
                ModelObjectEnumerator children = beam.GetChildren();
                while (children.MoveNext())
                {
                    if (children.Current is CutPlane)
                    {
                        cuts.Add(children.Current);
                    }
                    else if (children.Current is Fitting)
                    {
                        fittings.Add(children.Current);
                    }
                    else if (children.Current is BooleanPart)
                    {
                        booleanParts.Add(children.Current as BooleanPart);
                    }
                }
            }
        }

        /// <summary>
        /// A user attribute the made parts get: its name (the default name when the dialog leaves it
        /// empty), type code (Constants.stringType, intType, doubleType), value and the part kind it
        /// goes to.
        /// </summary>
        public class UDA
        {
            public string name;
            public int type;
            public string value;
            public Constants.extraUDATypes partType;

            public UDA(string name, int type, string value, string defaultName, Constants.extraUDATypes partType)
            {
                this.name = string.IsNullOrEmpty(name) ? defaultName : name;
                this.type = type;
                this.value = value ?? string.Empty;
                this.partType = partType;
            }

            /// <summary>
            /// Writes the value to the part when the attribute goes to all kinds or to the part's
            /// kind; an empty value, or one that is no number for a number type, is not written.
            /// </summary>
            public void WriteUDA(Part part, Constants.partTypes inputType)
            {
                if (partType != Constants.extraUDATypes.ALL && (int)partType != (int)inputType)
                {
                    return;
                }
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }
                if (type == Constants.intType)
                {
                    int intValue;
                    if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out intValue))
                    {
                        part.SetUserProperty(name, intValue);
                    }
                }
                else if (type == Constants.doubleType)
                {
                    double doubleValue;
                    if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out doubleValue))
                    {
                        part.SetUserProperty(name, doubleValue);
                    }
                }
                else
                {
                    part.SetUserProperty(name, value);
                }
            }
        }
    }
}
