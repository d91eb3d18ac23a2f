using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using pelnovel;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Model = Tekla.Structures.Model.Model;
using TSMUI = Tekla.Structures.Model.UI;

namespace LorlaZo
{
    /// <summary>
    /// The saw-list export: the selected timber parts (all of them when exportSelection is
    /// allParts) are grouped by part position, each position is sliced in its first part's own
    /// plane and written as one row of a .lst file, followed by a row per notch.
    /// </summary>
    public class cshmexport
    {
        private Model model;
        private DialogData data;

        public cshmexport(DialogData dialogData)
        {
            this.model = new Model();
            this.data = dialogData;
        }

        /// <summary>
        /// Reports the share of positions done to the worker and stops early when it is cancelled.
        /// Nothing is written when no timber part was found.
        /// </summary>
        public void ExportTS_HMs(BackgroundWorker worker)
        {
            List<List<Part>> positions = this.GetExportTarget();
            List<PartData> rows = new List<PartData>();

            foreach (List<Part> position in positions)
            {
                if (worker.CancellationPending)
                    return;

                rows.Add(this.GetPartData(position[0], position.Count, rows.Count + 1));
                worker.ReportProgress(rows.Count * 100 / positions.Count);
            }

            if (rows.Count > 0)
                this.WriteSawList(rows);
        }

        /// <summary>
        /// The timber parts to export (material of type timber in the catalog), grouped by their
        /// part position in the order first met.
        /// </summary>
        private List<List<Part>> GetExportTarget()
        {
            ModelObjectEnumerator objects;
            if (this.data.exportSelection == ExportConstants.allParts)
                objects = this.model.GetModelObjectSelector().GetAllObjects();
            else
                objects = new TSMUI.ModelObjectSelector().GetSelectedObjects();

            List<List<Part>> positions = new List<List<Part>>();
            Dictionary<string, List<Part>> byPosition = new Dictionary<string, List<Part>>();
            while (objects.MoveNext())
            {
                Part part = objects.Current as Part;
                MaterialItem material = new MaterialItem();
                if (part == null || !material.Select(part.Material.MaterialString) || material.Type != MaterialItem.MaterialItemTypeEnum.MATERIAL_TIMBER)
                    continue;

                string position = string.Empty;
                part.GetReportProperty(ExportConstants.partNumberUDAString, ref position);
                if (!byPosition.ContainsKey(position))
                {
                    byPosition.Add(position, new List<Part>());
                    positions.Add(byPosition[position]);
                }
                byPosition[position].Add(part);
            }
            return positions;
        }

        /// <summary>
        /// Slices the part in a plane along its axis with Y across its width and Z up its height,
        /// so the slicer's outlines are its two side faces: P1 start top, P2 end top, P3 end
        /// bottom, P4 start bottom.
        /// </summary>
        private PartData GetPartData(Part part, int amount, int index)
        {
            SetPlane setPlane = new SetPlane(this.model);
            CoordinateSystem partSystem = part.GetCoordinateSystem();
            setPlane.Begin(new CoordinateSystem(partSystem.Origin, partSystem.AxisX, partSystem.AxisY.Cross(partSystem.AxisX)));
            PartSlicer slicer = new PartSlicer(part, this.model);
            setPlane.End();

            double length = slicer.MaxPoint.X - slicer.MinPoint.X;
            double width = Math.Abs(slicer.MaxPoint.Y - slicer.MinPoint.Y);
            double height = Math.Abs(slicer.MaxPoint.Z - slicer.MinPoint.Z);

            double[] inPlaneAngles = new double[4];
            double[] offsets = new double[4];
            double[] outPlaneAngles = new double[4];
            List<Point> upper = slicer.UpperPoints;
            List<Point> lower = slicer.LowerPoints;
            for (int i = 0; i < 4; i++)
            {
                inPlaneAngles[i] = 90;
                outPlaneAngles[i] = ExportConstants.referenceAngle.ToDegrees();
                if (i >= upper.Count)
                    continue;

                // The corner's angle in the side face, from the edge before it to the edge after it.
                Point previous = upper[(i + upper.Count - 1) % upper.Count];
                Point next = upper[(i + 1) % upper.Count];
                inPlaneAngles[i] = new Vector(previous - upper[i]).GetClockwiseAngle(new Vector(next - upper[i]));
                offsets[i] = Math.Min(upper[i].X - slicer.MinPoint.X, slicer.MaxPoint.X - upper[i].X);
                // The bevel across the width: the line from the other side face's corner to this one.
                if (i < lower.Count)
                    outPlaneAngles[i] = new Vector(ExportConstants.directionValue, 0, 0).GetAngleBetween(new Vector(upper[i] - lower[i])).ToDegrees();
            }

            List<NotchLines> notchLines = new List<NotchLines>();
            foreach (List<Point> contour in slicer.ContourGroups)
            {
                NotchLines lines = new NotchLines(contour, slicer.MinPoint, slicer.MaxPoint);
                // A notch needs two points on the part's top or bottom face and two inside it.
                if (lines.edgePoints.Count > 1 && lines.insidePoints.Count > 1)
                    notchLines.Add(lines);
            }
            notchLines.Sort(new NotchLinesSorter());
            List<Notch> notches = new List<Notch>();
            foreach (NotchLines lines in notchLines)
                notches.Add(new Notch(lines, slicer.MinPoint, new List<Point>()));

            string partPosition = string.Empty;
            string assemblyPosition = string.Empty;
            part.GetReportProperty(ExportConstants.partNumberUDAString, ref partPosition);
            part.GetReportProperty(ExportConstants.assemblyNumberUDAString, ref assemblyPosition);

            return new PartData(length, width, height, amount, 0,
                inPlaneAngles[0], offsets[0], inPlaneAngles[1], offsets[1], inPlaneAngles[2], offsets[2], inPlaneAngles[3], offsets[3],
                outPlaneAngles[0], outPlaneAngles[1], outPlaneAngles[2], outPlaneAngles[3],
                length, 0, 0, 0, 0, index, 0, index, 0, 0, 0, 0, 0, 0, 0, index, 0, 0, 0, index, 0,
                string.Empty, part.Material.MaterialString, part.Profile.ProfileString, this.GetProjectNumber(), width.ToRoundedString() + "x" + height.ToRoundedString(),
                string.Empty, string.Empty, assemblyPosition, partPosition, string.Empty, string.Empty, notches, string.Empty, string.Empty, string.Empty);
        }

        private string GetProjectNumber()
        {
            string projectNumber = string.Empty;
            this.model.GetProjectInfo().GetUserProperty(ExportConstants.projectNumberUDAString, ref projectNumber);
            return projectNumber;
        }

        /// <summary>
        /// Writes the saw list: a header row (list name, machine type, project number, rows), then
        /// per position a P row and an N row per notch, fields separated by ';'.
        /// </summary>
        private void WriteSawList(List<PartData> rows)
        {
            string sawList = this.data.sawListType == 0 ? ExportConstants.sawListM311 : ExportConstants.sawListHMZ;
            string machineType = this.data.sawListType == 0 ? ExportConstants.machineTypeHMD : ExportConstants.machineTypeHMZ;

            using (StreamWriter writer = new StreamWriter(this.GetPath(this.data.exportPath)))
            {
                writer.WriteLine(string.Join(";", sawList, machineType, this.GetProjectNumber(), rows.Count.ToString()));
                foreach (PartData row in rows)
                {
                    writer.WriteLine(string.Join(";", "P", row.code, row.detailNumber, row.totalAmount.ToString(), row.processedAmount.ToString(),
                        row.cutLength.ToRoundedString(), row.width.ToRoundedString(), row.height.ToRoundedString(), row.woodType, row.grossSectionValue,
                        row.inPlaneAngleP1.ToRoundedString(), row.PointOffset1.ToRoundedString(), row.inPlaneAngleP2.ToRoundedString(), row.PointOffset2.ToRoundedString(),
                        row.inPlaneAngleP3.ToRoundedString(), row.PointOffset3.ToRoundedString(), row.inPlaneAngleP4.ToRoundedString(), row.PointOffset4.ToRoundedString(),
                        row.outPlaneAngleP1.ToRoundedString(), row.outPlaneAngleP2.ToRoundedString(), row.outPlaneAngleP3.ToRoundedString(), row.outPlaneAngleP4.ToRoundedString(),
                        row.millingCutterInfo.Count.ToString()));
                    foreach (Notch notch in row.millingCutterInfo)
                    {
                        writer.WriteLine(string.Join(";", "N", notch.OffsetX.ToRoundedString(), notch.Depth.ToRoundedString(), notch.Span.ToRoundedString(),
                            notch.SlopeAngle.ToRoundedString(), notch.LeftAngle.ToRoundedString(), notch.RightAngle.ToRoundedString(), notch.SideFlag.ToRoundedString()));
                    }
                }
            }
        }

        /// <summary>
        /// The chosen file with the .lst extension; without a file name the model's name, and
        /// without an existing folder the model folder.
        /// </summary>
        private string GetPath(string path)
        {
            string fileName = Path.GetFileName(path ?? string.Empty);
            if (fileName == string.Empty)
                fileName = this.model.GetInfo().ModelName;

            string folder = string.IsNullOrEmpty(path) ? string.Empty : Path.GetDirectoryName(path);
            if (folder == string.Empty || !Directory.Exists(folder))
                folder = this.model.GetInfo().ModelPath;

            return Path.ChangeExtension(Path.Combine(folder, fileName), ExportConstants.lstFileExtension);
        }
    }
}
