using System.Reflection;
using TSM = Tekla.Structures.Model;

namespace pelnovel
{
    /// <summary>Copies of parts and of their settings, and cuts of one part by another.</summary>
    public static class Model
    {
        /// <summary>A new, not inserted beam with the geometry and settings of the given one.</summary>
        public static TSM.Beam CopyBeam(TSM.Beam beam)
        {
            TSM.Beam copy = new TSM.Beam(new Tekla.Structures.Geometry3d.Point(beam.StartPoint), new Tekla.Structures.Geometry3d.Point(beam.EndPoint));
            CopyPartData(copy, beam);
            copy.StartPointOffset = CopyOffset(beam.StartPointOffset);
            copy.EndPointOffset = CopyOffset(beam.EndPointOffset);
            copy.Type = beam.Type;
            return copy;
        }

        /// <summary>Copies the settings of one part (not its geometry) onto another.</summary>
        public static void CopyPartData(TSM.Part target, TSM.Part source)
        {
            target.Name = source.Name;
            target.Profile.ProfileString = source.Profile.ProfileString;
            target.Material.MaterialString = source.Material.MaterialString;
            target.Class = source.Class;
            target.Finish = source.Finish;
            target.CastUnitType = source.CastUnitType;
            target.Position = CopyPosition(source.Position);
            target.PartNumber = CopyNumberingSeries(source.PartNumber);
            target.AssemblyNumber = CopyNumberingSeries(source.AssemblyNumber);
            target.DeformingData = CopyDeformingData(source.DeformingData);
        }

        public static TSM.Position CopyPosition(TSM.Position position)
        {
            return CopyFields(position);
        }

        public static TSM.Offset CopyOffset(TSM.Offset offset)
        {
            return CopyFields(offset);
        }

        public static TSM.NumberingSeries CopyNumberingSeries(TSM.NumberingSeries numberingSeries)
        {
            return CopyFields(numberingSeries);
        }

        public static TSM.DeformingData CopyDeformingData(TSM.DeformingData deformingData)
        {
            return CopyFields(deformingData);
        }

        /// <summary>
        /// Cuts the part by the cutter: the cutter becomes a boolean operative part (inserted when
        /// it is not yet), the cut is inserted and the cutter is deleted again.
        /// </summary>
        public static bool PartCut(TSM.Part part, TSM.Part cutter)
        {
            cutter.Class = TSM.BooleanPart.BooleanOperativeClassName;
            if (cutter.Identifier.ID > 0 ? !cutter.Modify() : !cutter.Insert())
            {
                return false;
            }
            bool inserted = PartCutByExistingPart(part, cutter);
            cutter.Delete();
            return inserted;
        }

        /// <summary>Cuts the part by another existing part, which stays in the model.</summary>
        public static bool PartCutByExistingPart(TSM.Part part, TSM.Part cutter)
        {
            TSM.BooleanPart cut = new TSM.BooleanPart();
            cut.Father = part;
            cut.Type = TSM.BooleanPart.BooleanTypeEnum.BOOLEAN_CUT;
            cut.SetOperativePart(cutter);
            return cut.Insert();
        }

        /// <summary>A new object of the same class with the same public field values.</summary>
        private static T CopyFields<T>(T source) where T : class, new()
        {
            if (source == null) return null;
            T copy = new T();
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                field.SetValue(copy, field.GetValue(source));
            }
            return copy;
        }
    }
}
