/*
 * Geometry and reporting helpers for the BTL export. SortedPointList keeps the two extreme points
 * of a stream, ranked by Y or X through the pelnovel Compare tests. CutLinesFromPolygon picks two
 * opposite edges of a four-point polygon. LogFile collects LogEvent records through AddEvent, and
 * WriteLogFile later writes them all into an Excel workbook in a single pass. The IComparer
 * classes supply sort orders by axis, segment length, distance, level, layer origin or polar
 * angle, for use with List.Sort or similar sorting calls.
 */
using System;
using System.Collections.Generic;
using pelnovel;
using Excel = Microsoft.Office.Interop.Excel;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;

namespace CS_BTL_Export__BELVATOR_
{
    /// <summary>
    /// Holds at most two points: firstPoint is the best ranked and secondPoint the runner-up under
    /// the test of whichever Add method is called. Any other input is dropped, so a list should be
    /// filled through one Add method only.
    /// </summary>
    public class SortedPointList
    {
        public Point firstPoint;
        public Point secondPoint;
        public SortedPointList()
        {
            this.firstPoint = null;
            this.secondPoint = null;
        }

        /// <summary>
        /// Ranks by Y through Compare.GT. For example, with inputs Y 5, 2 and 8, where Compare.GT
        /// holds for 8 over 5 but not for 2 over 5: 5 becomes first, 2 fills the empty second slot,
        /// then 8 displaces 5 into second and the 2 point is lost.
        /// </summary>
        public void AddPoint(Point inputPoint)
        {
            if (firstPoint == null)
            {
                firstPoint = new Point(inputPoint);
            }
            else if(Compare.GT(inputPoint.Y, firstPoint.Y))
            {
                secondPoint = firstPoint;
                firstPoint = new Point(inputPoint);
            }
            else if(secondPoint == null || Compare.GT(inputPoint.Y, secondPoint.Y))
            {
                secondPoint = new Point(inputPoint);
            }
        }

        /// <summary>
        /// Same two-slot ranking as AddPoint but with Compare.LT on Y, so firstPoint tracks the
        /// point that passes the LT test against all others.
        /// </summary>
        public void AddPointLesserY(Point inputPoint)
        {
            if (firstPoint == null)
            {
                firstPoint = new Point(inputPoint);
            }
            else if (Compare.LT(inputPoint.Y, firstPoint.Y))
            {
                secondPoint = firstPoint;
                firstPoint = new Point(inputPoint);
            }
            else if (secondPoint == null || Compare.LT(inputPoint.Y, secondPoint.Y))
            {
                secondPoint = new Point(inputPoint);
            }
        }

        /// <summary>
        /// Two-slot ranking by Compare.LT on X instead of Y.
        /// </summary>
        public void AddPointLesserX(Point inputPoint)
        {
            if (firstPoint == null)
            {
                firstPoint = new Point(inputPoint);
            }
            else if (Compare.LT(inputPoint.X, firstPoint.X))
            {
                secondPoint = firstPoint;
                firstPoint = new Point(inputPoint);
            }
            else if (secondPoint == null || Compare.LT(inputPoint.X, secondPoint.X))
            {
                secondPoint = new Point(inputPoint);
            }
        }

        /// <summary>
        /// Two-slot ranking by Compare.GT on X.
        /// </summary>
        public void AddPointBiggerX(Point inputPoint)
        {
            if (firstPoint == null)
            {
                firstPoint = new Point(inputPoint);
            }
            else if (Compare.GT(inputPoint.X, firstPoint.X))
            {
                secondPoint = firstPoint;
                firstPoint = new Point(inputPoint);
            }
            else if (secondPoint == null || Compare.GT(inputPoint.X, secondPoint.X))
            {
                secondPoint = new Point(inputPoint);
            }
        }

        /// <summary>
        /// Uses Compare.GE on Y, so an input tied with firstPoint also takes the first slot. Once
        /// both slots are full, an input that fails GE against firstPoint always overwrites
        /// secondPoint without being compared to it, so secondPoint ends up as the last such point
        /// added rather than the best one.
        /// </summary>
        public void AddPointByOtherAxis(Point inputPoint)
        {
            if (firstPoint == null)
            {
                firstPoint = new Point(inputPoint);
            }
            else if (secondPoint == null)
            {
                if (Compare.GE(inputPoint.Y, firstPoint.Y))
                {
                    secondPoint = firstPoint;
                    firstPoint = new Point(inputPoint);
                }
                else
                {
                    secondPoint = new Point(inputPoint);
                }
            }
            else if (Compare.GE(inputPoint.Y, firstPoint.Y))
            {
                secondPoint = firstPoint;
                firstPoint = new Point(inputPoint);
            }
            else
            {
                secondPoint = new Point(inputPoint);
            }
        }

    }

    /// <summary>
    /// Splits a four-point polygon into its two opposite edges and labels them top and bottom.
    /// </summary>
    public class CutLinesFromPolygon
    {
        public LineSegment topLine { get; protected set; }
        public LineSegment bottomLine { get; protected set; }
        /// <summary>
        /// Reads Points[0] through Points[3] cast to Point, so the polygon needs at least four
        /// entries.
        /// </summary>
        public CutLinesFromPolygon(Polygon inputPolygon)
        {
            LineSegment line1; LineSegment line2;
            // If Compare.EQ holds for the Y values of points 0 and 1, edges 0-1 and 2-3 are taken;
            // otherwise edges 1-2 and 3-0.
            if (Compare.EQ((inputPolygon.Points[0] as Point).Y, (inputPolygon.Points[1] as Point).Y))
            {
                line1 = new LineSegment(inputPolygon.Points[0] as Point, inputPolygon.Points[1] as Point);
                line2 = new LineSegment(inputPolygon.Points[2] as Point, inputPolygon.Points[3] as Point);
            }
            else
            {
                line1 = new LineSegment(inputPolygon.Points[1] as Point, inputPolygon.Points[2] as Point);
                line2 = new LineSegment(inputPolygon.Points[3] as Point, inputPolygon.Points[0] as Point);
            }
            // When the left sum of Y values is not greater under Compare.GT than the right sum,
            // line1 is stored as bottomLine. Otherwise line1 is stored as topLine. Both are stored
            // as new segments built from the chosen endpoints.
            if (!Compare.GT(line1.Point1.Y + line1.Point2.Y, line1.Point2.Y + line2.Point2.Y))
            {
                bottomLine = new LineSegment(line1.Point1, line1.Point2);
                topLine = new LineSegment(line2.Point1, line2.Point2);
            }
            else
            {
                topLine = new LineSegment(line1.Point1, line1.Point2);
                bottomLine = new LineSegment(line2.Point1, line2.Point2);
            }
        }
    }

    // class for reporting during export to log file
    public class LogFile
    {
        /// <summary>
        /// Not read by any code in this class.
        /// </summary>
        private string _toolName;                   // name of current tool
        private bool _overwriteLogFile;             // overwrite last log file?
        private Localization _langObj;              // localization objec
        public string path { get; protected set; }  // reporting output path
        public List<LogEvent> logEvents { get; protected set; }      // list of errors, warnings, notifications

        /// <summary>
        /// path has no extension; ExportConstants.logExtension is appended whenever the file is
        /// checked, opened or saved.
        /// </summary>
        public LogFile(string path, string toolName, bool overwriteLogFile, Localization localization)
        {
            this.path = path;
            this.logEvents = new List<LogEvent>();
            this._toolName = toolName;
            this._overwriteLogFile = overwriteLogFile;
            this._langObj = localization;
        }

        /// <summary>
        /// Only ERROR gets the error label; every other event type is labelled as a warning. The
        /// label is resolved through the localization object now and stored with the event.
        /// </summary>
        public void AddEvent(ExportConstants.eventTypes type, string id, string message, string summary,
                             string parentId, string parentName, string parentProfile)
        {
            string typeString;
            switch (type)
            {
                case ExportConstants.eventTypes.ERROR:
                    typeString = _langObj.GetText(lang.EXPORTFAILED_ID_ERROR); break;
                default:
                    typeString = _langObj.GetText(lang.EXPORTFAILED_ID_WARNING); break;
            }
            this.logEvents.Add(new LogEvent(type, typeString, id, message, summary,
                                            parentId, parentName, parentProfile));
        }

        /// <summary>
        /// Starts a hidden Excel instance through COM interop and writes every collected event into
        /// it. Any exception inside the try ends the write silently without reaching the caller,
        /// and finally still quits Excel.
        /// </summary>
        public void WriteLogFile()
        {

            Excel.Application xlApp = new Excel.Application();
            try
            {
                xlApp.Visible = false;
                // Suppressing alerts keeps SaveAs from stopping on a prompt when the target file
                // already exists.
                xlApp.DisplayAlerts = false;

                // A fresh workbook is used when overwriting is requested or no log exists yet;
                // otherwise the existing log is opened and appended to.
                if (this._overwriteLogFile || !System.IO.File.Exists(this.path + ExportConstants.logExtension))
                {
                    xlApp.Workbooks.Add(System.Reflection.Missing.Value);
                }
                else
                {
                    xlApp.Workbooks.Open(this.path + ExportConstants.logExtension, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                }
                Excel._Worksheet xlWorksheet = (Excel._Worksheet)xlApp.ActiveSheet;
                // The header row is rewritten on every call, including when an existing log is
                // appended to.
                xlWorksheet.Cells[1, "A"] = this._langObj.GetText(lang.COL_TYPE);
                xlWorksheet.Cells[1, "B"] = this._langObj.GetText(lang.BTLX_PARTPOSITION);
                xlWorksheet.Cells[1, "C"] = this._langObj.GetText(lang.BTLX_PARENTPART_POS);
                xlWorksheet.Cells[1, "D"] = this._langObj.GetText(lang.BTLX_PARENTPART_NAME);
                xlWorksheet.Cells[1, "E"] = this._langObj.GetText(lang.BTLX_PARENTPART_PROFILE);
                xlWorksheet.Cells[1, "F"] = this._langObj.GetText(lang.BTLX_PARENTINFO);
                xlWorksheet.Cells[1, "G"] = this._langObj.GetText(lang.COL_SUMMARY);

                // Leaves one blank row after the used area. A new workbook holding only the header
                // has one used row, so events start at row 3. A log holding the header plus five
                // events starts the next batch at row 8.
                int currentRow = xlWorksheet.UsedRange.Rows.Count + 2;
                for (int i = 0; i < this.logEvents.Count; ++i)
                {
                    int logEventRow = i + currentRow;
                    xlWorksheet.Cells[logEventRow, "A"] = this.logEvents[i].typeString;
                    xlWorksheet.Cells[logEventRow, "B"] = this.logEvents[i].id;
                    xlWorksheet.Cells[logEventRow, "C"] = this.logEvents[i].parentId;
                    xlWorksheet.Cells[logEventRow, "D"] = this.logEvents[i].parentName;
                    xlWorksheet.Cells[logEventRow, "E"] = this.logEvents[i].parentProfile;
                    // Column F receives the event message, under the BTLX_PARENTINFO header.
                    xlWorksheet.Cells[logEventRow, "F"] = this.logEvents[i].message;
                    xlWorksheet.Cells[logEventRow, "G"] = this.logEvents[i].summary;
                    
                    // Columns A to F of each row are coloured by event type: green when the type
                    // is ERROR, red for any other type.
                    Excel.Range cell = xlWorksheet.Range[xlWorksheet.Cells[logEventRow, "A"], 
                                                        xlWorksheet.Cells[logEventRow, "F"]];
                    cell.Font.Color = System.Drawing.ColorTranslator.ToOle(this.logEvents[i].type == ExportConstants.eventTypes.ERROR ? System.Drawing.Color.Green : System.Drawing.Color.Red);

                    // The summary cell in column G is always blue.
                    cell = xlWorksheet.Range[xlWorksheet.Cells[logEventRow, "G"],
                                            xlWorksheet.Cells[logEventRow, "G"]];
                    cell.Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);

                }

                // Widths are fitted after all rows are written, so they cover both old and new
                // content.
                xlWorksheet.Columns.AutoFit();
                xlWorksheet.SaveAs(this.path + ExportConstants.logExtension);
            }
            catch (Exception)
            {
            }
            finally
            {
                xlApp.Quit();
            }
        }
    }

    // class for LogEvent
    public class LogEvent
    {
        /// <summary>
        /// Immutable record of one log entry; typeString is the localized label chosen in
        /// LogFile.AddEvent.
        /// </summary>
        public ExportConstants.eventTypes type { get; protected set; }
        public string typeString { get; protected set; }
        public string id { get; protected set; }
        public string message { get; protected set; }
        public string summary { get; protected set; }
        public string parentId { get; protected set; }
        public string parentName { get; protected set; }
        public string parentProfile { get; protected set; }


        public LogEvent(ExportConstants.eventTypes type, string typeString, string id, string message, 
                        string summary, string parentId, string parentName, string parentProfile)
        {
            this.type = type;
            this.typeString = typeString;
            this.id = id;
            this.message = message;
            this.summary = summary;
            this.parentId = parentId;
            this.parentName = parentName;
            this.parentProfile = parentProfile;
        }
    }

    /// <summary>
    /// Orders points by one coordinate through GeometryExtensions.CompareWithTolerance. The Down
    /// variants swap the arguments to reverse the order.
    /// </summary>
    public class PointSorter : IComparer<Point>
    {
        private ExportConstants.sortType _sortType;
        public PointSorter(ExportConstants.sortType sortType)
        {
            this._sortType = sortType;
        }
        public int Compare(Point point1, Point point2)
        {
            switch (_sortType)
            {
                case ExportConstants.sortType.X_Up:
                    return GeometryExtensions.CompareWithTolerance(point1.X, point2.X);
                case ExportConstants.sortType.X_Down:
                    return GeometryExtensions.CompareWithTolerance(point2.X, point1.X);
                case ExportConstants.sortType.Y_Up:
                    return GeometryExtensions.CompareWithTolerance(point1.Y, point2.Y);
                case ExportConstants.sortType.Y_Down:
                    return GeometryExtensions.CompareWithTolerance(point2.Y, point1.Y);
                case ExportConstants.sortType.Z_Up:
                    return GeometryExtensions.CompareWithTolerance(point1.Z, point2.Z);
                case ExportConstants.sortType.Z_Down:
                    return GeometryExtensions.CompareWithTolerance(point2.Z, point1.Z);
            }
            // A sortType not handled above makes every pair compare as equal, so sorting leaves
            // the relative order undefined.
            return 0;
        }
    }

    /// <summary>
    /// Orders segments by exact Length with double.CompareTo, with no tolerance applied.
    /// </summary>
    public class LineSegmentSorter : IComparer<LineSegment>
    {
        private ExportConstants.sortType _sortType;
        public LineSegmentSorter(ExportConstants.sortType sortType)
        {
            this._sortType = sortType;
        }
        public int Compare(LineSegment line1, LineSegment line2)
        {
            switch (_sortType)
            {
                case ExportConstants.sortType.UPWARDS:
                    {

                        return line1.Length().CompareTo(line2.Length());
                    }

                // DOWNWARDS and any other sortType give descending length by comparing line2
                // against line1.
                case ExportConstants.sortType.DOWNWARDS:
                default:
                    {
                        return line2.Length().CompareTo(line1.Length());
                    }
            }
        }
    }

    /// <summary>
    /// Orders points by 3D distance from the stored origin, nearest first.
    /// </summary>
    public class PointDistanceSorter : IComparer<Point>
    {
        private Point origin = null;
        public PointDistanceSorter(Point origin)
        {
            this.origin = origin;
        }
        public int Compare(Point point1, Point point2)
        {
            double dist1 = Distance.PointToPoint(this.origin, point1);
            double dist2 = Distance.PointToPoint(this.origin, point2);
            return dist1.CompareTo(dist2);
        }
    }

    /// <summary>
    /// Ascending by the level field of each AssemblyDetail.
    /// </summary>
    public class AssemblyDetailSorter : IComparer<AssemblyDetail>
    {
        public int Compare(AssemblyDetail input1, AssemblyDetail input2)
        {
            return input1.level.CompareTo(input2.level);
        }
    }

    /// <summary>
    /// Ascending by the Y of each layer's origin, with no tolerance applied.
    /// </summary>
    public class LayerSorter : IComparer<Layer>
    {
        public int Compare(Layer layer1, Layer layer2)
        {
            return layer1.origin.Y.CompareTo(layer2.origin.Y);
        }
    }

    /// <summary>
    /// Ranks by distance in the XY plane only. Both the origin and each compared point are rebuilt
    /// from X and Y, so Z has no effect. For example, with origin (0,0,0), the point (3,4,100) at
    /// plane distance 5 sorts before (6,0,0) at 6.
    /// </summary>
    public class PointDistanceSorterInXY : IComparer<Point>
    {
        private Point origin;

        public PointDistanceSorterInXY(Point origin)
        {
            this.origin = new Point(origin.X, origin.Y);
        }
        public int Compare(Point point1, Point point2)
        {
            Point pt1 = new Point(point1.X, point1.Y);
            Point pt2 = new Point(point2.X, point2.Y);
            double dist1 = Distance.PointToPoint(this.origin, pt1);
            double dist2 = Distance.PointToPoint(this.origin, pt2);
            return dist1.CompareTo(dist2);
        }
    }
    /// <summary>
    /// Delegates to GeometryExtensions.CompareByPolarAngle, so the resulting order is whatever that
    /// angle comparison defines.
    /// </summary>
    public class PointAnticlockwiseSorter : IComparer<Point>
    {
        public int Compare(Point point1, Point point2)
        {
            return GeometryExtensions.CompareByPolarAngle(point1, point2);
        }
    }
}
