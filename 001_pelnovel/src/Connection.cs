using System.Collections.Generic;
using TSM = Tekla.Structures.Model;

namespace pelnovel
{
    /// <summary>Joins parts by welds or into assemblies and cast units, and reads weld settings.</summary>
    public partial class Connection
    {
        /// <summary>
        /// One weld's settings as a plug-in dialog gives them: the first value of each pair is
        /// above the weld line, the value ending in 2 (or _below) below it. The option fields
        /// hold the index of the chosen entry.
        /// </summary>
        public class weldStructureData
        {
            public int type;
            public int type2;
            public double size;
            public double size2;
            public double angle;
            public double angle2;
            public double length;
            public double length2;
            /// <summary>Centre-to-centre distance of intermittent welds (the pitch).</summary>
            public double cc;
            public double cc2;
            public int finish;
            public int finish2;
            /// <summary>The fill type: the weld's contour.</summary>
            public int ftype;
            public int ftype2;
            public string text = string.Empty;
            /// <summary>0 for a shop weld, 1 for a site weld.</summary>
            public int wtype;
            /// <summary>0 for a weld all around, 1 for none.</summary>
            public int around;
            public double effective_throat_above;
            public double effective_throat_below;
            public double root_face_thick_above;
            public double root_face_thick_below;
            public double root_opening_above;
            public double root_opening_below;
        }

        /// <summary>
        /// Joins the secondary object to the main part: by the weld, into the main part's cast unit
        /// or assembly as a secondary part, or with its own assembly as a sub-assembly. A component
        /// as secondary object has each part it made joined. False when nothing was joined.
        /// </summary>
        public static bool ConnectPartToPart(TSM.ModelObject mainObject, TSM.ModelObject secondaryObject, Constants.ConnectionType connectionType, TSM.Weld weld)
        {
            TSM.Part main = mainObject as TSM.Part;
            if (main == null || secondaryObject == null)
            {
                return false;
            }
            if (secondaryObject is TSM.Component)
            {
                bool joined = false;
                TSM.ModelObjectEnumerator children = secondaryObject.GetChildren();
                while (children.MoveNext())
                {
                    joined |= ConnectPartToPart(main, children.Current, connectionType, weld);
                }
                return joined;
            }
            TSM.Part secondary = secondaryObject as TSM.Part;
            TSM.Assembly assembly;
            switch (connectionType)
            {
                case Constants.ConnectionType.WELD:
                    return secondary != null && CreateWeld(main, secondary, weld ?? new TSM.Weld());
                case Constants.ConnectionType.CAST_UNIT:
                case Constants.ConnectionType.SECONDARY:
                    assembly = main.GetAssembly();
                    return secondary != null && assembly != null && assembly.Add(secondary) && assembly.Modify();
                case Constants.ConnectionType.SUB_ASSEMBLY:
                    assembly = main.GetAssembly();
                    TSM.Assembly subAssembly = secondary != null ? secondary.GetAssembly() : secondaryObject as TSM.Assembly;
                    return assembly != null && subAssembly != null && assembly.Add(subAssembly) && assembly.Modify();
                default:
                    return false;
            }
        }

        /// <summary>Inserts the weld between the two parts.</summary>
        public static bool CreateWeld(TSM.Part mainPart, TSM.Part secondaryPart, TSM.Weld weld)
        {
            weld.MainObject = mainPart;
            weld.SecondaryObject = secondaryPart;
            return weld.Insert();
        }

        /// <summary>One weld (not inserted) for each entry of the weld settings.</summary>
        public static List<TSM.Weld> GetWeldList(ref List<weldStructureData> weldStructureList)
        {
            List<TSM.Weld> welds = new List<TSM.Weld>();
            foreach (weldStructureData data in weldStructureList)
            {
                TSM.Weld weld = new TSM.Weld();
                weld.TypeAbove = (TSM.BaseWeld.WeldTypeEnum)data.type;
                weld.TypeBelow = (TSM.BaseWeld.WeldTypeEnum)data.type2;
                weld.SizeAbove = data.size;
                weld.SizeBelow = data.size2;
                weld.AngleAbove = data.angle;
                weld.AngleBelow = data.angle2;
                weld.LengthAbove = data.length;
                weld.LengthBelow = data.length2;
                weld.PitchAbove = data.cc;
                weld.PitchBelow = data.cc2;
                weld.FinishAbove = (TSM.BaseWeld.WeldFinishEnum)data.finish;
                weld.FinishBelow = (TSM.BaseWeld.WeldFinishEnum)data.finish2;
                weld.ContourAbove = (TSM.BaseWeld.WeldContourEnum)data.ftype;
                weld.ContourBelow = (TSM.BaseWeld.WeldContourEnum)data.ftype2;
                weld.ReferenceText = data.text;
                weld.ShopWeld = data.wtype == 0;
                weld.AroundWeld = data.around == 0;
                weld.EffectiveThroatAbove = data.effective_throat_above;
                weld.EffectiveThroatBelow = data.effective_throat_below;
                weld.RootFaceAbove = data.root_face_thick_above;
                weld.RootFaceBelow = data.root_face_thick_below;
                weld.RootOpeningAbove = data.root_opening_above;
                weld.RootOpeningBelow = data.root_opening_below;
                welds.Add(weld);
            }
            return welds;
        }

        /// <summary>The part itself, the parts welded to it and the other parts of its assembly.</summary>
        public static List<TSM.Part> GetConnectedParts(TSM.Part part)
        {
            List<TSM.Part> parts = new List<TSM.Part> { part };
            TSM.ModelObjectEnumerator welds = new TSM.Model().GetModelObjectSelector().GetAllObjectsWithType(new[] { typeof(TSM.Weld) });
            while (welds.MoveNext())
            {
                TSM.Weld weld = welds.Current as TSM.Weld;
                if (weld == null || weld.MainObject == null || weld.SecondaryObject == null) continue;
                if (weld.MainObject.Identifier.ID == part.Identifier.ID) AddPart(parts, part, weld.SecondaryObject as TSM.Part);
                else if (weld.SecondaryObject.Identifier.ID == part.Identifier.ID) AddPart(parts, part, weld.MainObject as TSM.Part);
            }
            TSM.Assembly assembly = part.GetAssembly();
            if (assembly != null)
            {
                AddPart(parts, part, assembly.GetMainPart());
                foreach (object secondary in assembly.GetSecondaries())
                {
                    AddPart(parts, part, secondary as TSM.Part);
                }
            }
            return parts;
        }

        private static void AddPart(List<TSM.Part> parts, TSM.Part part, TSM.Part other)
        {
            if (other != null && other.Identifier.ID != part.Identifier.ID && !parts.Exists(p => p.Identifier.ID == other.Identifier.ID))
            {
                parts.Add(other);
            }
        }
    }
}
