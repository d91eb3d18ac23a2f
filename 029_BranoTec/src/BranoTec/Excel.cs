/*
 * Builds an Excel sheet through Office interop that lists the parts in ReportBuilder.ReportBeams
 * as a table, one row block per distinct part, with optional drawings of cross sections and end
 * cuts. The constructor starts a hidden Excel instance and derives number format strings from the
 * static settings, so those settings must be set before it runs. Export groups equal parts with
 * FillCategoryDictionary, writes each part through exportItems, adds per-category subtotals and
 * grand totals through drawSubTotals and printit, and writes the header last with alignHeader.
 * Each drawing is rendered to a bitmap, saved to one shared temporary PNG in the model folder and
 * embedded into the sheet, and the file is deleted at the end. The selectedItems list sets the
 * column order, and it also decides which values are written, summed and labelled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using System.Globalization;
using System.Threading;
using Tekla.Structures.Dialog;
using System.Reflection;

using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;

using drawPoint = System.Drawing.Point;

using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;

using Graphics = System.Drawing.Graphics;
using Point = Tekla.Structures.Geometry3d.Point;
using Pen = System.Drawing.Pen;
using Color = System.Drawing.Color;
using Brushes = System.Drawing.Brushes;
using Bitmap = System.Drawing.Bitmap;
using Rectangle = System.Drawing.Rectangle;
using RotateFlipType = System.Drawing.RotateFlipType;
using Model = Tekla.Structures.Model.Model;
using Polygon = Tekla.Structures.Model.Polygon;

using pelnovel;


namespace BranoTec
{
    public partial class Excel
    {
        #region variables

        public const int YES = 0;
        public const int NO = 1;

        public const int ANGLE_OF_CUT = 0;
        public const int ANGLE_OF_BEAM = 1;

        public enum LengthType { Netto, Bruto, Both, None };

        const int DEC = 58;
        /// <summary>
        /// Point unit for picture height. A picture spans (PictureHeight + 1) * DEC1 - 5 points in
        /// the sheet, and its bitmap is five times that in pixels. With PictureHeight 1 that is 27
        /// points and 135 pixels.
        /// </summary>
        const int DEC1 = 16;

        const int NETTO = 0;
        const int BRUTO = 1;

        /// <summary>
        /// Custom numeric format strings built in the constructor from decLength, decSurface,
        /// decWeight and decAngle. The '#' places drop trailing zeros, so with two decimals 12.5
        /// prints as "12.5" and 12 prints as "12".
        /// </summary>
        private string dec_length;
        private string dec_surface;
        private string dec_weight;
        private string dec_angle;

        /// <summary>
        /// COM objects for the hidden Excel instance, its new workbook and the active sheet that
        /// receives every write. On export failure they are released through
        /// ReportBuilder.ReleaseCom.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Application xlApp;
        public Microsoft.Office.Interop.Excel.Workbook xlWorkBook;
        public Microsoft.Office.Interop.Excel.Worksheet xlWorkSheet;

        /// <summary>
        /// Missing.Value stands for omitted optional arguments in the interop calls, such as the
        /// template argument of Workbooks.Add.
        /// </summary>
        object misValue = System.Reflection.Missing.Value;
        /// <summary>
        /// Culture of the thread before the constructor switched it to en-US.
        /// </summary>
        public System.Globalization.CultureInfo OldCulture;
        /// <summary>
        /// Model folder. The temporary picture file sawing_export_image.png is written and deleted
        /// here.
        /// </summary>
        private String path;
        private String modelName;

        public bool finishExport;

        Model m;
        /// <summary>
        /// Owning form, used for the progress bar, the status label and localized texts.
        /// </summary>
        private Form1 parentForm;

        /// <summary>
        /// Static list of ListItem entries chosen as columns. Its order is the column order for
        /// data, header and total cells, and it must be filled before Export runs.
        /// </summary>
        public static System.Collections.ArrayList selectedItems;

        #region order settings

        /// <summary>
        /// Maps a category key to the distinct parts shown under it. FillCategoryDictionary
        /// replaces it on each export, and Export walks it in enumeration order.
        /// </summary>
        private Dictionary<String, List<Beam>> _allItems;
        private Dictionary<String, List<Beam>> allItems
        {
            get { return _allItems; }
            set { _allItems = value; }
        }

        #endregion

        /// <summary>
        /// Height of each picture in sheet rows. A value of 0 is treated like 1, both for row
        /// spacing in Export and for image size.
        /// </summary>
        static int _picHeight;
        public static int PictureHeight
        {
            get { return _picHeight; }
            set { _picHeight = value; }
        }

        /// <summary>
        /// Only compared with zero. At 0, drawPolygon stretches every end view to the full picture
        /// height; any other value scales each view by its height relative to the taller view.
        /// </summary>
        static int _verticalPixels;
        public static int VerticalPixels
        {
            get { return _verticalPixels; }
            set { _verticalPixels = value; }
        }

        /// <summary>
        /// Percentage of the picture height that a shorter end view is never scaled below, used
        /// only when VerticalPixels is not zero.
        /// </summary>
        static double _minProportionFactor;
        public static double MinProportionFactor
        {
            get { return _minProportionFactor; }
            set { _minProportionFactor = value; }
        }

        #region excelExportSettings

        /// <summary>
        /// Multiplier for the progress step that Export sends to the form.
        /// </summary>
        static int _nrAllObj;
        public static int nrAllObjects
        {
            get { return _nrAllObj; }
            set { _nrAllObj = value; }
        }
        /// <summary>
        /// Decimal places used in the length, surface, weight and angle formats and in rounding
        /// group keys. The constructor reads them, so they must be set before an Excel object is
        /// created.
        /// </summary>
        static int _decLength;
        public static int decLength
        {
            get { return _decLength; }
            set { _decLength = value; }
        }
        static int _decSurface;
        public static int decSurface
        {
            get { return _decSurface; }
            set { _decSurface = value; }
        }
        static int _decWeight;
        public static int decWeight
        {
            get { return _decWeight; }
            set { _decWeight = value; }
        }
        static int _decAngle;
        public static int decAngle
        {
            get { return _decAngle; }
            set { _decAngle = value; }
        }

        static int _angleCut;
        public static int angleCut
        {
            get { return _angleCut; }
            set { _angleCut = value; }
        }
        /// <summary>
        /// Material that is left blank in the MATERIAL column when a part has it; an empty value
        /// means every material is written. A non-empty value also adds a note in the header area.
        /// </summary>
        static string _defaultMaterial;
        public static string defaultMaterial
        {
            get { return _defaultMaterial; }
            set { _defaultMaterial = value; }
        }
        /// <summary>
        /// When false, a part without cuts and without non-zero angles gets an empty angle block,
        /// and the header shows a note.
        /// </summary>
        static bool _showAngleShapes;
        public static bool showAngleShapes
        {
            get { return _showAngleShapes; }
            set { _showAngleShapes = value; }
        }
        /// <summary>
        /// When true, cross sections whose first polygon has four points with matching opposite
        /// edge lengths are not drawn.
        /// </summary>
        static bool _exceptRectangle;
        public static bool exceptRectangle
        {
            get { return _exceptRectangle; }
            set { _exceptRectangle = value; }
        }
        /// <summary>
        /// When true, parts are grouped by the key of the first sort criterion, and each group is
        /// followed by a two-row gap and a line. When false, every part forms its own category.
        /// </summary>
        static bool _groupByFirst;
        public static bool groupByFirst
        {
            get { return _groupByFirst; }
            set { _groupByFirst = value; }
        }
        /// <summary>
        /// Writes a subtotal row after each category.
        /// </summary>
        static bool _showSubTotals;
        public static bool showSubTotals
        {
            get { return _showSubTotals; }
            set { _showSubTotals = value; }
        }
        /// <summary>
        /// Writes a grand total row after the last category, provided one of the listed quantity
        /// columns is selected.
        /// </summary>
        static bool _showTotals;
        public static bool showTotals
        {
            get { return _showTotals; }
            set { _showTotals = value; }
        }
        /// <summary>
        /// Together with exportPlates, this filters which parts FillCategoryDictionary keeps. Both
        /// true keeps all parts; only one true keeps only non-plates or only plates; both false
        /// keeps none.
        /// </summary>
        static bool _exportBeamsAndCols;
        public static bool exportBeamsAndCols
        {
            get { return _exportBeamsAndCols; }
            set { _exportBeamsAndCols = value; }
        }
        static bool _exportPlates;
        public static bool exportPlates
        {
            get { return _exportPlates; }
            set { _exportPlates = value; }
        }

        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public Excel(Model m, Form1 parentForm)
        {
            this.m = m;
            this.parentForm = parentForm;

            // Model path and name are read once here. The path locates the temporary image and the
            // name feeds the header.
            this.path = m.GetInfo().ModelPath;
            this.modelName = m.GetInfo().ModelName;
            this.finishExport = false;
            /* Setting culture info for excel export */
            this.OldCulture = Thread.CurrentThread.CurrentCulture;

            /* Creating length format string which depends on decimals for had chosen */
            this.dec_length = decLength > 0 ? "0." + new string('#', decLength) : "0";
            // Same pattern as for length: decSurface 3 gives "0.###", and 0 gives "0", which
            // rounds to whole numbers.
            this.dec_surface = decSurface > 0 ? "0." + new string('#', decSurface) : "0";
            this.dec_weight = decWeight > 0 ? "0." + new string('#', decWeight) : "0";
            this.dec_angle = decAngle > 0 ? "0." + new string('#', decAngle) : "0";

            try
            {
                // Any failure while starting Excel or creating the workbook is passed to the
                // caller by the catch below.
                xlApp = new Microsoft.Office.Interop.Excel.Application();
                // The culture switches to en-US only after Excel has started. From here on, number
                // formatting and ToString in this class use '.' as the decimal separator, for
                // example in group keys such as "12.5".
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                // Workbooks.Add with a missing template creates a new default workbook, whose
                // active sheet receives all output.
                xlWorkBook = xlApp.Workbooks.Add(misValue);
                xlWorkSheet = xlWorkBook.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
                // Excel stays hidden while the sheet is filled.
                xlApp.Visible = false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Fills sheet with export-data
        /// </summary>
        public void Export()
        {
            int nr;
            int iterator;
            char j;
            char b1;
            char b2;

            try
            {
                // Data rows start at row 10, below the header block that alignHeader later writes
                // into rows 2 to 9.
                iterator = 10;
                // b1 and b2 both name column A, so the alignment after the loop touches only the
                // first cell of the last row.
                b1 = 'A';
                b2 = 'A';

                parentForm.setLabel1(string.Format(parentForm.Localization.GetText("ProgressReport") + "{0}", ""));

                // Groups equal parts and returns the count of distinct parts. Zero skips all data
                // writing, but the header is still written below.
                nr = FillCategoryDictionary(); /* comparing elements and categorize them by dictionary  */

                if (nr != 0)
                {
                    // Progress step scaled by the distinct count, with integer division first: nr
                    // 10 gives 5000 / 60 = 83, which is then multiplied by nrAllObjects.
                    parentForm.setProgressStep((5000 / (nr * 6)) * nrAllObjects);

                    // myiterator is set to rownr for each category, and rownr stays 2, so the
                    // Total label later lands in column 1.
                    int myiterator = 1;
                    int rownr = 2;

                    // Running totals over all categories. roundrobin counts parts, and exportItems
                    // fills the summe* and all* values from per-piece and quantity-multiplied cell
                    // values.
                    int roundrobin = 0;
                    double summenetto = 0;
                    double summelength = 0;
                    double summesurface = 0;
                    double summebruto = 0;
                    double allnetto = 0;
                    double summewght = 0;
                    double allsurface = 0;
                    double allwght = 0;
                    double summavolume = 0;
                    double allvolume = 0;
                    double summeriss = 0;
                    double allbruto = 0;
                    double summefacenetto = 0;
                    double allfacenetto = 0;

                    #region handling progress bar for export
                    float stepProgress = 0;
                    // Each drawing step advances the shown percentage by 100 / (nr * 6); nr 10
                    // gives about 1.67 percent per step.
                    float stepAdd = 100f / (nr * 6f);

                    #endregion

                    // iteration through every key, i.e. every category
                    foreach (KeyValuePair<string, List<Beam>> kvp in allItems)
                    {
                        // Snapshot of the running totals before this category, so subtotals are
                        // differences: a weight total of 120 before and 175 after gives a subtotal
                        // of 55.
                        int tmproundrobin = roundrobin;
                        double tmpsummenetto = summenetto;
                        double tmpsummelength = summelength;
                        double tmpsummesurface = summesurface;
                        double tmpsummebruto = summebruto;
                        double tmpallnetto = allnetto;
                        double tmpsummewght = summewght;
                        double tmpallsurface = allsurface;
                        double tmpallwght = allwght;
                        double tmpsummavolume = summavolume;
                        double tmpallvolume = allvolume;
                        double tmpsummeriss = summeriss;
                        double tmpallbruto = allbruto;
                        double tmpsummefacenetto = summefacenetto;
                        double tmpallfacenetto = allfacenetto;

                        // iteration through the beam list of the category
                        myiterator = rownr;
                        // Each distinct part writes one row block, and b.Number is passed as the
                        // quantity of equal parts.
                        foreach (Beam b in kvp.Value)
                        {
                            exportItems(ref iterator, ref stepProgress, stepAdd, b, b.Number, ref roundrobin, ref summenetto, ref summelength, ref summesurface, ref summebruto,
                                ref allnetto, ref summewght, ref allsurface, ref allwght, ref summavolume, ref allvolume, ref summeriss, ref allbruto, ref summefacenetto, ref allfacenetto);

                            // Advances to the next block. A picture height of 0 or 1 uses two rows
                            // and a height of 4 uses five rows, leaving room for pictures that
                            // start at the data row.
                            if (PictureHeight == 0 || PictureHeight == 1) iterator = iterator + 1 + 1;
                            else iterator = iterator + PictureHeight + 1;
                        }
                        #region Zwischensummen
                        // The subtotal is written on the row after the category's last block;
                        // passing true also draws a top border on each value cell.
                        if (showSubTotals)
                        {
                            drawSubTotals(iterator, (roundrobin - tmproundrobin), summenetto - tmpsummenetto, summelength - tmpsummelength, allnetto - tmpallnetto, summebruto - tmpsummebruto,
                                summesurface - tmpsummesurface, summewght - tmpsummewght, allsurface - tmpallsurface, allwght - tmpallwght, summavolume - tmpsummavolume, allvolume - tmpallvolume,
                                summefacenetto - tmpsummefacenetto, allfacenetto - tmpallfacenetto, summeriss - tmpsummeriss, allbruto - tmpallbruto, true);
                        }
                        #endregion
                        #region grouping by first criterium
                        // Group mode leaves a two-row gap, then draws a bottom line from column A
                        // to a computed end column.
                        if (groupByFirst)
                        {
                            iterator = iterator + 2;

                            // End column of the group line. With more than three columns it is 'A'
                            // plus half the count (plus three with the angle block) minus one, so
                            // 8 columns without angles give 'D'. With three or fewer it is 'A'
                            // plus the count plus one (or plus three with angles), so 3 columns
                            // give 'E'.
                            if (selectedItems.Count > 3)
                                j = (char)('A' + (selectedItems.Contains(ListItem.ItemType.ANGLES_SHAPES) ? selectedItems.Count / 2 + 3 : selectedItems.Count / 2) - 1);
                            else
                                j = (char)('A' + selectedItems.Count + (selectedItems.Contains(ListItem.ItemType.ANGLES_SHAPES) ? 3 : 1));

                            drawBoundaryLines(Stage.Bottom, string.Format("A{0}", iterator), new GridLabel(iterator, j).ToString());
                        }
                        #endregion
                    }

                    xlWorkSheet.Range[new GridLabel(iterator, b1).ToString(), new GridLabel(iterator, b2).ToString()].HorizontalAlignment = XlHAlign.xlHAlignLeft;

                    // Totals are only written when at least one of these quantity columns is
                    // selected.
                    if (selectedItems.Contains(ListItem.ItemType.AMOUNT) ||
                         selectedItems.Contains(ListItem.ItemType.LENGTH_NETTO) ||
                         selectedItems.Contains(ListItem.ItemType.LENGTH_GROSS) ||
                         selectedItems.Contains(ListItem.ItemType.SURFACE) ||
                         selectedItems.Contains(ListItem.ItemType.WEIGHT) ||
                         selectedItems.Contains(ListItem.ItemType.LENGTH_GROSS_SUM) ||
                         selectedItems.Contains(ListItem.ItemType.LENGTH_NETTO_SUM) ||
                         selectedItems.Contains(ListItem.ItemType.VOLUME) ||
                         selectedItems.Contains(ListItem.ItemType.VOLUME_SUM) ||
                         selectedItems.Contains(ListItem.ItemType.VOLUME_SUM) ||
                         selectedItems.Contains(ListItem.ItemType.SURFACE_SUM) ||
                         selectedItems.Contains(ListItem.ItemType.FACE_AREA_GROSS) ||
                         selectedItems.Contains(ListItem.ItemType.FACE_AREA_GROSS_SUM) ||
                         selectedItems.Contains(ListItem.ItemType.FACE_AREA_NETTO) ||
                         selectedItems.Contains(ListItem.ItemType.FACE_AREA_NETTO_SUM))
                    {
                        if (showTotals)
                        {
                            // The line spans all columns: the count plus seven extra columns for
                            // the angle block, minus one. Five columns with angles give 11, so the
                            // line runs from 'A' to 'L'.
                            int offset = selectedItems.Count + (selectedItems.Contains(ListItem.ItemType.ANGLES_SHAPES) ? 7 : 0) - 1;
                            drawBoundaryLines(Stage.Bottom, new GridLabel(iterator, 65).ToString(), new GridLabel(iterator, (ushort)(65 + offset)).ToString());

                            // The Total label goes into the first column of the total row. The
                            // running totals are then written without per-cell borders, because
                            // the row already received a boundary line.
                            xlWorkSheet.Cells[iterator, myiterator - 1] = parentForm.Localization.GetText("Total");
                            drawSubTotals(iterator, roundrobin, summenetto, summelength, allnetto, summebruto, summesurface, summewght, allsurface, allwght,
                                summavolume, allvolume, summefacenetto, allfacenetto, summeriss, allbruto, false);
                        }
                    }
                }

                // The header is written after the data, into rows 2 to 9. GridLabel(1, 65) names
                // row 1, column 'A', since 65 is the character code of 'A'.
                this.alignHeader(new GridLabel(1, 65));

                // Fills the progress bar completely once writing is done.
                parentForm.setProgress(parentForm.getProgressMax());
                parentForm.setLabel1(string.Format(parentForm.Localization.GetText("ProgressReport") + "{0}", ""));

                // Centers header row 7 from column A to 'A' plus the column count, widened by six
                // when the angle block is present.
                xlWorkSheet.Range[new GridLabel(7, 65).ToString(), new GridLabel(7, (ushort)(65 + selectedItems.Count +
                    (selectedItems.Contains(ListItem.ItemType.ANGLES_SHAPES) ? 6 : 0))).ToString()].HorizontalAlignment = XlHAlign.xlHAlignCenter;

                // Every picture was embedded into the workbook, so the shared temporary image can
                // be removed now.
                FileInfo file1 = new FileInfo(path + "\\sawing_export_image.png");
                file1.Delete();
            }
            catch (Exception e1)
            {
                // Failure path: resets progress, removes the temporary image, closes the workbook
                // without saving, quits Excel and releases the COM objects. Any error during this
                // cleanup is ignored.
                parentForm.setProgress(0);

                try
                {
                    FileInfo file1 = new FileInfo(path + "\\sawing_export_image.png");
                    file1.Delete();

                    xlWorkBook.Close(false, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    xlApp.Quit();

                    ReportBuilder.ReleaseCom(xlWorkSheet);
                    ReportBuilder.ReleaseCom(xlWorkBook);
                    ReportBuilder.ReleaseCom(xlApp);
                }
                catch (Exception) { }

                // A ThreadAbortException skips the status text and the message box; any other
                // error is shown in full to the user.
                if (!e1.GetType().Equals(typeof(ThreadAbortException)))
                {
                    parentForm.setLabel1("ExportToExcelException");
                    MessageBox.Show(e1.ToString());
                }

                // Every failure ends with the same generic exception, so callers see only the text
                // ExportToExcelException and not the original error.
                throw new Exception("ExportToExcelException");
            }
        }

        /// <summary>
        /// Writing single beam properties to Excels cells
        /// </summary>
        /// <param name="rownr">Row in Excel, where to write in</param>
        /// <param name="progress">Progress of export process</param>
        /// <param name="step">Step in progressbar</param>
        /// <param name="b">Beam to get properties from</param>
        /// <param name="mycomparer">Number of same objects</param>
        /// <param name="roundrobin">reference value of amount of all beams</param>
        /// <param name="summenetto">reference value of netto-length</param>
        /// <param name="summelength">reference value of gross-length</param>
        /// <param name="summesurface">reference value of surface</param>
        /// <param name="summebruto">reference value of summed gross-length</param>
        /// <param name="allnetto">reference value of summed netto-length</param>
        /// <param name="summewght">reference value of weight</param>
        /// <param name="allsurface">reference value of summed surface</param>
        /// <param name="allwght">reference value of summed weight</param>
        /// <param name="summavolume">reference value of volume</param>
        /// <param name="allvolume">reference value of summed volume</param>
        /// <param name="summeriss">reference value of gross face area</param>
        /// <param name="allbruto">reference value of summed gross face area</param>
        /// <param name="summefacenetto">reference value of netto face area</param>
        /// <param name="allfacenetto">reference value of summed netto face area</param>
        private void exportItems(ref int rownr, ref float progress, float step, Beam b, int mycomparer, ref int roundrobin, ref double summenetto, ref double summelength,
            ref double summesurface, ref double summebruto, ref double allnetto, ref double summewght, ref double allsurface, ref double allwght,
            ref double summavolume, ref double allvolume, ref double summeriss, ref double allbruto, ref double summefacenetto, ref double allfacenetto)
        {
            // Column cursor. Each selected item advances it by its column count: one for most
            // types and eight for the angle block. This keeps data cells in line with
            // alignHeader's header cells.
            int myiterator = 1;
            string tmp1, tmp2;

            // Iterating selectedItems keeps data columns in the same order as the header.
            foreach (ListItem li in selectedItems)
            {
                ListItem.ItemType type = li.type;
                switch (type)
                {
                    #region all in index order
                    case ListItem.ItemType.AMOUNT:
                        // The quantity is written as text, so 3 equal parts give "3x", and it is
                        // added to the part count used by totals.
                        xlWorkSheet.Cells[rownr, myiterator] = string.Format("{0}x", mycomparer);

                        xlWorkSheet.Cells[rownr, myiterator++].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                        roundrobin = roundrobin + mycomparer;
                        break;
                    // The angle block spans eight columns, c to c+7. Column c holds start angles
                    // about Z, c+1 and c+2 the start and end front pictures, and c+3 the end
                    // angles about Z. Column c+4 holds start angles about Y, c+5 and c+6 the start
                    // and end top pictures, and c+7 the end angles about Y.
                    case ListItem.ItemType.ANGLES_SHAPES:
                        tmp1 = "";
                        tmp2 = "";

                        // Collects absolute start-cut angles that Compare.NE treats as non-zero,
                        // stacking several cuts on separate lines of one cell. For example, -45
                        // and 30 become "45" and "30" on two lines.
                        foreach (DataCut dc in b.properties.startCuts)
                        {
                            if (Compare.NE(dc.angleZ, 0.0))
                            {
                                if (tmp1 == "") tmp1 = string.Format("{0:" + dec_angle + "}", Math.Abs(dc.angleZ));
                                else tmp1 += "  \n" + string.Format("{0:" + dec_angle + "}", Math.Abs(dc.angleZ));
                            }

                            if (Compare.NE(dc.angleY, 0.0))
                            {
                                if (tmp2 == "") tmp2 = string.Format("{0:" + dec_angle + "}", Math.Abs(dc.angleY));
                                else tmp2 += "  \n" + string.Format("{0:" + dec_angle + "}", Math.Abs(dc.angleY));
                            }
                        }
                        // The part's coordinate system is set as the working plane before the
                        // start pictures are drawn.
                        SetPlane myPlane = new SetPlane(m);
                        myPlane.Begin(b.part.GetCoordinateSystem());

                        string tmp3 = "";
                        string tmp4 = "";

                        foreach (DataCut dc in b.properties.endCuts)
                        {
                            if (Compare.NE(dc.angleZ, 0.0))
                            {
                                if (tmp3 == "") tmp3 = string.Format("{0:" + dec_angle + "}", Math.Abs(dc.angleZ));
                                else tmp3 += "  \n" + string.Format("{0:" + dec_angle + "}", Math.Abs(dc.angleZ));
                            }

                            if (Compare.NE(dc.angleY, 0.0))
                            {
                                if (tmp4 == "") tmp4 = string.Format("{0:" + dec_angle + "}", Math.Abs(dc.angleY));
                                else tmp4 += "  \n" + string.Format("{0:" + dec_angle + "}", Math.Abs(dc.angleY));
                            }
                        }

                        // When shapes are not shown, a part without cuts and without any non-zero
                        // angle leaves all eight columns empty and draws no picture.
                        if (showAngleShapes == false && b.properties.hasCuts == 0 && tmp2 == "" && tmp1 == "" && tmp4 == "" && tmp3 == "")
                        {
                            myiterator += 8;
                            break;
                        }

                        xlWorkSheet.Cells[rownr, myiterator++] = tmp1;

                        myPlane.Begin(b.part.GetCoordinateSystem());

                        // The angle block advances progress by five steps (one, then two, then
                        // two) and a cross section by one, making six per part. This matches the
                        // 100 / (nr * 6) step set in Export.
                        progress = progress + step;
                        parentForm.progressStep();
                        parentForm.setLabel1(System.String.Format(parentForm.Localization.GetText("ProgressReport") + "{0}", ": " + (progress) + "%"));

                        // Argument order matters here: myiterator++ gives c+1 for the front
                        // picture and leaves the cursor at c+2, so myiterator + 3 puts the top
                        // picture at c+5.
                        drawAngleToImage(b, rownr, myiterator++, rownr, myiterator + 3, Position.Start, PictureHeight);

                        myPlane.End();
                        // End pictures use the last segment's coordinate system.
                        myPlane.Begin(b.last.beam.GetCoordinateSystem());

                        parentForm.progressStep();
                        progress = progress + 2 * step;
                        parentForm.setLabel1(System.String.Format(parentForm.Localization.GetText("ProgressReport") + "{0}", ": " + (progress) + "%"));

                        // The same evaluation order puts the front picture at c+2 and the top
                        // picture at c+6, leaving the cursor at c+3.
                        drawAngleToImage(b, rownr, myiterator++, rownr, myiterator + 3, Position.End, PictureHeight);

                        parentForm.progressStep();
                        progress = progress + 2 * step;
                        parentForm.setLabel1(System.String.Format(parentForm.Localization.GetText("ProgressReport") + "{0}", ": " + (progress) + "%"));
                        myPlane.End();

                        // End Z angles go to c+3 and start Y angles to c+4. End Y angles skip the
                        // two picture columns to c+7, and the cursor then moves three to c+8, the
                        // same total as the eight-column skip above.
                        xlWorkSheet.Cells[rownr, myiterator++] = tmp3;
                        xlWorkSheet.Cells[rownr, myiterator++] = tmp2;
                        xlWorkSheet.Cells[rownr, myiterator + 2] = tmp4;
                        myiterator++;

                        myiterator += 2;
                        myPlane.End();
                        break;
                    case ListItem.ItemType.ASS_POS:
                        xlWorkSheet.Cells[rownr, myiterator] = b.properties.Assembly_pos;

                        xlWorkSheet.Cells[rownr, myiterator++].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                        break;
                    // The cross section is drawn in the part's coordinate system. The cell itself
                    // stays empty and only the embedded picture covers it.
                    case ListItem.ItemType.CROSS_SECTION_IMAGES:
                        SetPlane myPlane1 = new SetPlane(m);
                        myPlane1.Begin(b.part.GetCoordinateSystem());

                        drawProfileToImage(b, rownr, myiterator++, PictureHeight);

                        parentForm.progressStep();
                        progress = progress + step;
                        parentForm.setLabel1(string.Format(parentForm.Localization.GetText("ProgressReport") + "{0}", ": " + progress + "%"));

                        myPlane1.End();
                        break;
                    case ListItem.ItemType.FACE_AREA_GROSS:
                        // Face areas are only written and summed for plates. Other parts leave the
                        // cell empty, but the column still advances.
                        if (b.properties.isPlate)
                        {
                            xlWorkSheet.Cells[rownr, myiterator] = string.Format("{0:" + dec_surface + "}",
                            b.properties.faceAreaGross);
                            xlWorkSheet.Cells[rownr, myiterator].HorizontalAlignment = XlHAlign.xlHAlignLeft;

                            // The per-piece gross face area is added once per distinct part, while
                            // the _SUM case below adds the area times the quantity.
                            summeriss = summeriss + b.properties.faceAreaGross;
                        }
                        myiterator++;
                        break;
                    case ListItem.ItemType.FACE_AREA_GROSS_SUM:
                        if (b.properties.isPlate)
                        {
                            // b.Number and mycomparer hold the same value here, since Export
                            // passes b.Number as mycomparer.
                            xlWorkSheet.Cells[rownr, myiterator] = string.Format("{0:" + dec_surface + "}",
                            b.properties.faceAreaGross * b.Number);
                            xlWorkSheet.Cells[rownr, myiterator].HorizontalAlignment = XlHAlign.xlHAlignLeft;

                            allbruto = allbruto + b.properties.faceAreaGross * mycomparer;
                        }
                        myiterator++;
                        break;
                    case ListItem.ItemType.FACE_AREA_NETTO:
                        if (b.properties.isPlate)
                        {
                            xlWorkSheet.Cells[rownr, myiterator] = string.Format("{0:" + dec_surface + "}",
                                 b.properties.faceAreaNett);

                            xlWorkSheet.Cells[rownr, myiterator].HorizontalAlignment = XlHAlign.xlHAlignLeft;

                            summefacenetto = summefacenetto + b.properties.faceAreaNett;
                        }
                        myiterator++;
                        break;
                    case ListItem.ItemType.FACE_AREA_NETTO_SUM:
                        if (b.properties.isPlate)
                        {
                            xlWorkSheet.Cells[rownr, myiterator] = string.Format("{0:" + dec_surface + "}",
                            b.properties.faceAreaNett * b.Number);
                            xlWorkSheet.Cells[rownr, myiterator].HorizontalAlignment = XlHAlign.xlHAlignLeft;

                            allfacenetto = allfacenetto + b.properties.faceAreaNett * mycomparer;
                        }
                        myiterator++;
                        break;
                    case ListItem.ItemType.FINISH:
                        xlWorkSheet.Cells[rownr, myiterator] = b.properties.Finish;

                        xlWorkSheet.Cells[rownr, myiterator++].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                        break;
                    case ListItem.ItemType.NAME:
                        xlWorkSheet.Cells[rownr, myiterator] = b.properties.Name;

                        xlWorkSheet.Cells[rownr, myiterator++].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                        break;
                    case ListItem.ItemType.CLASS_ATTR:
                        xlWorkSheet.Cells[rownr, myiterator] = b.properties.Class_Attr;

                        xlWorkSheet.Cells[rownr, myiterator++].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                        break;
                    // Cuts and holes are flags: the value 1 writes an X, and any other value
                    // leaves the cell empty.
                    case ListItem.ItemType.HAS_CUTS:
                        if (b.properties.hasCuts == 1)
                        {
                            xlWorkSheet.Cells[rownr, myiterator] = string.Format("X");
                            xlWorkSheet.Cells[rownr, myiterator].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                        }
                        myiterator++;
                        break;
                    case ListItem.ItemType.HAS_HOLES:
                        if (b.properties.hasHoles == 1)
                        {
                            xlWorkSheet.Cells[rownr, myiterator] = string.Format("X");

                            xlWorkSheet.Cells[rownr, myiterator].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                        }
                        myiterator++;
                        break;
                    // The per-piece length is added once per distinct part to summelength, without
                    // the quantity.
                    case ListItem.ItemType.LENGTH_GROSS:
                        xlWorkSheet.Cells[rownr, myiterator] = string.Format("{0:" + dec_length + "}", b.properties.LengthBruto);
                        xlWorkSheet.Cells[rownr, myiterator++].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                        summelength = summelength + b.properties.LengthBruto;
                        break;
                    // Quantity-multiplied gross length: 2500 times 4 parts gives 10000, both in
                    // the cell and in summebruto.
                    case ListItem.ItemType.LENGTH_GROSS_SUM:
                        xlWorkSheet.Cells[rownr, myiterator] = string.Format("{0:" + dec_length + "}", b.properties.LengthBruto * b.Number);
                        xlWorkSheet.Cells[rownr, myiterator++].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                        summebruto = summebruto + b.properties.LengthBruto * mycomparer;
                        break;
                    case ListItem.ItemType.LENGTH_NETTO:
                        xlWorkSheet.Cells[rownr, myiterator] = string.Format("{0:" + dec_length + "}", b.properties.LengthNetto);
                        xlWorkSheet.Cells[rownr, myiterator++].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                        summenetto = summenetto + b.properties.LengthNetto;
                        break;
                    case ListItem.ItemType.LENGTH_NETTO_SUM:
                        xlWorkSheet.Cells[rownr, myiterator] = string.Format("{0:" + dec_length + "}", b.properties.LengthNetto * b.Number);
                        xlWorkSheet.Cells[rownr, myiterator++].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                        allnetto = allnetto + b.properties.LengthNetto * mycomparer;
                        break;
                    case ListItem.ItemType.MATERIAL:
                        // A part in the default material gets an empty material cell, but the
                        // column still advances.
                        if (defaultMaterial != "")
                        {
                            if (defaultMaterial != b.properties.Material)
                            {
                                xlWorkSheet.Cells[rownr, myiterator++] = b.properties.Material;
                            }
                            else myiterator++;
                        }
                        else
                        {
                            xlWorkSheet.Cells[rownr, myiterator++] = b.properties.Material;
                        }
                        break;
                    case ListItem.ItemType.PART_POS:
                        xlWorkSheet.Cells[rownr, myiterator] = b.properties.Part_pos;
                        xlWorkSheet.Cells[rownr, myiterator++].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                        break;
                    case ListItem.ItemType.PROFILE:
                        xlWorkSheet.Cells[rownr, myiterator] = b.properties.Profile;
                        xlWorkSheet.Cells[rownr, myiterator++].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                        break;
                    case ListItem.ItemType.SURFACE:
                        // Surface is divided by 1 000 000 to match the [m²] header, so 2 500 000
                        // becomes 2.5. The running sum multiplies by the quantity.
                        xlWorkSheet.Cells[rownr, myiterator] = string.Format("{0:" + dec_surface + "}",
                        b.properties.Surface / 1000000.0);
                        xlWorkSheet.Cells[rownr, myiterator++].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                        summesurface = summesurface + b.properties.Surface / 1000000.0 * mycomparer;
                        break;
                    case ListItem.ItemType.SURFACE_SUM:
                        xlWorkSheet.Cells[rownr, myiterator] = string.Format("{0:" + dec_surface + "}",
                        b.properties.Surface / 1000000.0 * b.Number);
                        xlWorkSheet.Cells[rownr, myiterator++].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                        allsurface = allsurface + b.properties.Surface / 1000000.0 * mycomparer;
                        break;
                    // User attributes are read with the type registered in
                    // Beam.userAttributeTypes, and an unregistered name leaves an empty cell. The
                    // surface format only affects numbers; a string value passes through as it is.
                    case ListItem.ItemType.USER_DEFINED:
                        if (Beam.userAttributeTypes.ContainsKey(li.name))
                        {
                            if (Beam.userAttributeTypes[li.name] == typeof(int))
                            {
                                int tmp = 0;
                                b.part.GetUserProperty(li.name, ref tmp);
                                xlWorkSheet.Cells[rownr, myiterator] = string.Format("{0:" + dec_surface + "}", tmp);
                            }
                            else if (Beam.userAttributeTypes[li.name] == typeof(double))
                            {
                                double tmp = 0.0;
                                b.part.GetUserProperty(li.name, ref tmp);
                                xlWorkSheet.Cells[rownr, myiterator] = string.Format("{0:" + dec_surface + "}", tmp);
                            }
                            else if (Beam.userAttributeTypes[li.name] == typeof(string))
                            {
                                string tmp = "";
                                b.part.GetUserProperty(li.name, ref tmp);
                                xlWorkSheet.Cells[rownr, myiterator] = string.Format("{0:" + dec_surface + "}", tmp);
                            }
                        }
                        xlWorkSheet.Cells[rownr, myiterator++].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                        break;
                    // Volume is divided by 1 000 000 000 to match the [m³] header and formatted
                    // with the surface decimals.
                    case ListItem.ItemType.VOLUME:
                        xlWorkSheet.Cells[rownr, myiterator] = string.Format("{0:" + dec_surface + "}",
                        b.properties.Volume / 1000000000.0);
                        xlWorkSheet.Cells[rownr, myiterator++].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                        summavolume = summavolume + b.properties.Volume / 1000000000.0 * mycomparer;
                        break;
                    case ListItem.ItemType.VOLUME_SUM:
                        xlWorkSheet.Cells[rownr, myiterator] = string.Format("{0:" + dec_surface + "}",
                        b.properties.Volume / 1000000000.0 * b.Number);
                        xlWorkSheet.Cells[rownr, myiterator++].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                        allvolume = allvolume + b.properties.Volume / 1000000000.0 * mycomparer;
                        break;
                    // Weight is written as read, and the running weight sum multiplies by the
                    // quantity.
                    case ListItem.ItemType.WEIGHT:
                        xlWorkSheet.Cells[rownr, myiterator] = string.Format("{0:" + dec_weight + "}", b.properties.Weight);
                        xlWorkSheet.Cells[rownr, myiterator++].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                        summewght = summewght + b.properties.Weight * mycomparer;
                        break;
                    case ListItem.ItemType.WEIGHT_SUM:
                        xlWorkSheet.Cells[rownr, myiterator] = string.Format("{0:" + dec_weight + "}", b.properties.Weight * b.Number);
                        xlWorkSheet.Cells[rownr, myiterator++].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                        allwght = allwght + b.properties.Weight * mycomparer;
                        break;
                    #endregion
                    // Types without a case write nothing and do not move the column cursor.
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Write Header and Project information like location, project number
        /// </summary>
        /// <param name="base_c">header start cell</param>
        private void alignHeader(GridLabel base_c)
        {
            // headerRows is raised to 7 below and used to center rows 8 and 9, the second and
            // third header lines that hold sub-labels and units.
            int headerRows = 6;
            int col = 1;

            // Header labels go in row base_c.Number + 6, with optional second and third lines for
            // sub-labels and units. col advances exactly as exportItems advances its column
            // cursor.
            foreach (ListItem li in selectedItems)
            {
                switch (li.type)
                {
                    case ListItem.ItemType.AMOUNT:
                        xlWorkSheet.Cells[base_c.Number + 6, col++] = parentForm.Localization.GetText("Quantity");
                        break;
                    // Eight header columns matching the angle block written by exportItems.
                    case ListItem.ItemType.ANGLES_SHAPES:
                        xlWorkSheet.Cells[base_c.Number + 6, col++] = parentForm.Localization.GetText("Angle");
                        xlWorkSheet.Cells[base_c.Number + 6, col] = parentForm.Localization.GetText("Shape");
                        xlWorkSheet.Cells[base_c.Number + 7, col] = parentForm.Localization.GetText("Start");
                        xlWorkSheet.Cells[base_c.Number + 8, col++] = parentForm.Localization.GetText("Front");
                        xlWorkSheet.Cells[base_c.Number + 6, col] = parentForm.Localization.GetText("Shape");
                        xlWorkSheet.Cells[base_c.Number + 7, col] = parentForm.Localization.GetText("End");
                        xlWorkSheet.Cells[base_c.Number + 8, col++] = parentForm.Localization.GetText("Front");
                        xlWorkSheet.Cells[base_c.Number + 6, col++] = parentForm.Localization.GetText("Angle");
                        xlWorkSheet.Cells[base_c.Number + 6, col++] = parentForm.Localization.GetText("Angle");
                        xlWorkSheet.Cells[base_c.Number + 6, col] = parentForm.Localization.GetText("Shape");
                        xlWorkSheet.Cells[base_c.Number + 7, col] = parentForm.Localization.GetText("Start");
                        xlWorkSheet.Cells[base_c.Number + 8, col++] = parentForm.Localization.GetText("Top");
                        xlWorkSheet.Cells[base_c.Number + 6, col] = parentForm.Localization.GetText("Shape");
                        xlWorkSheet.Cells[base_c.Number + 7, col] = parentForm.Localization.GetText("End");
                        xlWorkSheet.Cells[base_c.Number + 8, col++] = parentForm.Localization.GetText("Top");
                        xlWorkSheet.Cells[base_c.Number + 6, col++] = parentForm.Localization.GetText("Angle");
                        break;
                    case ListItem.ItemType.ASS_POS:
                        xlWorkSheet.Cells[base_c.Number + 6, col++] = parentForm.Localization.GetText("Assembly_pos");
                        break;
                    case ListItem.ItemType.CROSS_SECTION_IMAGES:
                        xlWorkSheet.Cells[base_c.Number + 6, col++] = parentForm.Localization.GetText("CrossSection");
                        break;
                    case ListItem.ItemType.FACE_AREA_GROSS:
                        xlWorkSheet.Cells[base_c.Number + 6, col] = parentForm.Localization.GetText("FaceArea");
                        xlWorkSheet.Cells[base_c.Number + 7, col] = parentForm.Localization.GetText("Gross");
                        xlWorkSheet.Cells[base_c.Number + 8, col++] = "[m²]";
                        break;
                    case ListItem.ItemType.FACE_AREA_GROSS_SUM:
                        xlWorkSheet.Cells[base_c.Number + 6, col] = parentForm.Localization.GetText("FaceArea");
                        xlWorkSheet.Cells[base_c.Number + 7, col] = parentForm.Localization.GetText("GrossSum");
                        xlWorkSheet.Cells[base_c.Number + 8, col++] = "[m²]";
                        break;
                    case ListItem.ItemType.FACE_AREA_NETTO:
                        xlWorkSheet.Cells[base_c.Number + 6, col] = parentForm.Localization.GetText("FaceArea");
                        xlWorkSheet.Cells[base_c.Number + 7, col] = parentForm.Localization.GetText("Net");
                        xlWorkSheet.Cells[base_c.Number + 8, col++] = "[m²]";
                        break;
                    case ListItem.ItemType.FACE_AREA_NETTO_SUM:
                        xlWorkSheet.Cells[base_c.Number + 6, col] = parentForm.Localization.GetText("FaceArea");
                        xlWorkSheet.Cells[base_c.Number + 7, col] = parentForm.Localization.GetText("NetSum");
                        xlWorkSheet.Cells[base_c.Number + 8, col++] = "[m²]";
                        break;
                    case ListItem.ItemType.FINISH:
                        xlWorkSheet.Cells[base_c.Number + 6, col++] = parentForm.Localization.GetText("Finish");
                        break;
                    case ListItem.ItemType.NAME:
                        xlWorkSheet.Cells[base_c.Number + 6, col++] = parentForm.Localization.GetText("Name");
                        break;
                    case ListItem.ItemType.CLASS_ATTR:
                        xlWorkSheet.Cells[base_c.Number + 6, col++] = parentForm.Localization.GetText("Class");
                        break;
                    case ListItem.ItemType.HAS_CUTS:
                        xlWorkSheet.Cells[base_c.Number + 6, col++] = parentForm.Localization.GetText("Cuts");
                        break;
                    case ListItem.ItemType.HAS_HOLES:
                        xlWorkSheet.Cells[base_c.Number + 6, col++] = parentForm.Localization.GetText("Holes");
                        break;
                    case ListItem.ItemType.LENGTH_GROSS:
                        xlWorkSheet.Cells[base_c.Number + 6, col] = parentForm.Localization.GetText("Length");
                        xlWorkSheet.Cells[base_c.Number + 7, col] = parentForm.Localization.GetText("Gross");
                        xlWorkSheet.Cells[base_c.Number + 8, col++] = "[mm]";
                        break;
                    case ListItem.ItemType.LENGTH_GROSS_SUM:
                        xlWorkSheet.Cells[base_c.Number + 6, col] = parentForm.Localization.GetText("Length");
                        xlWorkSheet.Cells[base_c.Number + 7, col] = parentForm.Localization.GetText("GrossSum");
                        xlWorkSheet.Cells[base_c.Number + 8, col++] = "[mm]";
                        break;
                    case ListItem.ItemType.LENGTH_NETTO:
                        xlWorkSheet.Cells[base_c.Number + 6, col] = parentForm.Localization.GetText("Length");
                        xlWorkSheet.Cells[base_c.Number + 7, col] = parentForm.Localization.GetText("Net");
                        xlWorkSheet.Cells[base_c.Number + 8, col++] = "[mm]";
                        break;
                    case ListItem.ItemType.LENGTH_NETTO_SUM:
                        xlWorkSheet.Cells[base_c.Number + 6, col] = parentForm.Localization.GetText("Length");
                        xlWorkSheet.Cells[base_c.Number + 7, col] = parentForm.Localization.GetText("NetSum");
                        xlWorkSheet.Cells[base_c.Number + 8, col++] = "[mm]";
                        break;
                    case ListItem.ItemType.MATERIAL:
                        xlWorkSheet.Cells[base_c.Number + 6, col++] = parentForm.Localization.GetText("Material");
                        break;
                    case ListItem.ItemType.PART_POS:
                        xlWorkSheet.Cells[base_c.Number + 6, col++] = parentForm.Localization.GetText("Part_pos");
                        break;
                    case ListItem.ItemType.PROFILE:
                        xlWorkSheet.Cells[base_c.Number + 6, col++] = parentForm.Localization.GetText("Profile");
                        break;
                    case ListItem.ItemType.SURFACE:
                        xlWorkSheet.Cells[base_c.Number + 6, col] = parentForm.Localization.GetText("Surface");
                        xlWorkSheet.Cells[base_c.Number + 7, col++] = "[m²]";
                        break;
                    case ListItem.ItemType.SURFACE_SUM:
                        xlWorkSheet.Cells[base_c.Number + 6, col] = parentForm.Localization.GetText("SurfaceSum");
                        xlWorkSheet.Cells[base_c.Number + 7, col++] = "[m²]";
                        break;
                    // User-defined columns use the attribute name itself as the header.
                    case ListItem.ItemType.USER_DEFINED:
                        xlWorkSheet.Cells[base_c.Number + 6, col++] = li.name;
                        break;
                    case ListItem.ItemType.VOLUME:
                        xlWorkSheet.Cells[base_c.Number + 6, col] = parentForm.Localization.GetText("Volume");
                        xlWorkSheet.Cells[base_c.Number + 7, col++] = "[m³]";
                        break;
                    case ListItem.ItemType.VOLUME_SUM:
                        xlWorkSheet.Cells[base_c.Number + 6, col] = parentForm.Localization.GetText("VolumeSum");
                        xlWorkSheet.Cells[base_c.Number + 7, col++] = "[m³]";
                        break;
                    case ListItem.ItemType.WEIGHT:
                        xlWorkSheet.Cells[base_c.Number + 6, col] = parentForm.Localization.GetText("Weight");
                        xlWorkSheet.Cells[base_c.Number + 7, col++] = "[kg]";
                        break;
                    case ListItem.ItemType.WEIGHT_SUM:
                        xlWorkSheet.Cells[base_c.Number + 6, col] = parentForm.Localization.GetText("WeightSum");
                        xlWorkSheet.Cells[base_c.Number + 7, col++] = "[kg]";
                        break;
                }
            }
            headerRows++;
            // Row 1 is forced regardless of the label passed in.
            base_c.Number = 1;
            // col ends one past the last header column, so lastCol is two letters past it. With 5
            // columns, col ends at 6 and lastCol is 'G', and lastCol - 2 gives 'E', the last
            // header column.
            char lastCol = (char)(65 + col);

            // The bold header row 7 reaches two columns past the last header.
            xlWorkSheet.Range[new GridLabel(base_c.Number + 6, 65).ToString(), new GridLabel(base_c.Number + 6, lastCol).ToString()].Font.Bold = true;
            xlWorkSheet.Range[new GridLabel(base_c.Number + headerRows, 'A').ToString(), new GridLabel(base_c.Number + headerRows + 1, lastCol).ToString()].HorizontalAlignment = XlHAlign.xlHAlignCenter;

            xlWorkSheet.Cells[base_c.Number + 2, 1] = "ModelName";

            xlWorkSheet.Cells[base_c.Number + 1, 3] = parentForm.Localization.GetText("Export");
            // Bolds the export title in cell C2.
            xlWorkSheet.Range[new GridLabel(base_c.Number + 1, 67).ToString(), System.Reflection.Missing.Value].Font.Bold = true;
            // The model name is cut at its first dot, so it must contain one; "Hall.db1" becomes
            // "Hall".
            xlWorkSheet.Cells[base_c.Number + 2, 3] = modelName.Remove(modelName.IndexOf('.'));

            xlWorkSheet.Cells[base_c.Number + 4, 1] = parentForm.Localization.GetText("ProjectNumber");
            xlWorkSheet.Cells[base_c.Number + 4, 3] = m.GetProjectInfo().ProjectNumber;

            xlWorkSheet.Cells[base_c.Number + 2, 8] = parentForm.Localization.GetText("Date");

            /* Inserting when export was done */
            xlWorkSheet.Cells[base_c.Number + 2, 9] = DateTime.Now.Date.ToShortDateString();
            xlWorkSheet.Cells[base_c.Number + 3, 8] = parentForm.Localization.GetText("Time");

            /* Convert the current date and time to a string. */
            DateTime now = DateTime.Now;
            // Escaped colons keep the separator literal, giving a time such as 14:05:09.
            string dtString = "HH\\:mm\\:ss";
            xlWorkSheet.Cells[base_c.Number + 3, 9] = now.ToString(dtString);

            /* Inserting user decision about export settings aka material and cross-section-image export*/
            if (defaultMaterial != "")
            {
                // Settings notes go to the fixed cells K3, K4 and K5, independent of base_c.
                xlWorkSheet.Cells[3, 11] = string.Concat("Materialwarning1\"", defaultMaterial, "\"Materialwarning3");
            }
            if (showAngleShapes == false) xlWorkSheet.Cells[4, 11] = "Angleswarning";
            if (exceptRectangle == true) xlWorkSheet.Cells[5, 11] = "Rectanglewarning";

            xlWorkSheet.Cells[base_c.Number + 4, 1] = parentForm.Localization.GetText("ProjectNumber");
            xlWorkSheet.Cells[base_c.Number + 4, 3] = m.GetProjectInfo().ProjectNumber;

            /* Fixing table header row */
            drawBoundaryLines(Stage.Bottom, new GridLabel(base_c.Number + 6, 65).ToString(), new GridLabel(base_c.Number + 6, lastCol - 2).ToString());
            // Row 9 gets the second header line. Together with the line on row 7 it frames the
            // header, ending at lastCol - 2.
            drawBoundaryLines(Stage.Top, new GridLabel(base_c.Number + headerRows + 1, 65).ToString(), new GridLabel(base_c.Number + headerRows + 1, lastCol - 2).ToString());
        }
        /// <summary>
        /// Drawing subtotals summing up quantities regarding of each category which has been chosen
        /// </summary>
        /// <param name="rownr">Row to display and bold subtotal</param>
        /// <param name="summerowsum">Amount of beams in this category</param>
        /// <param name="summednetto">Summary of netto-length per category</param>
        /// <param name="summedlength">Summary of gross-length per category</param>
        /// <param name="allnetto">Summary of summed netto-length per category</param>
        /// <param name="allbruto">Summary of summed gross-length per category</param>
        /// <param name="summedsurface">Summary of surface per category</param>
        /// <param name="summedweight">Summary of weight per category</param>
        /// <param name="allsurface">Summary of summed surface per category</param>
        /// <param name="allweight">Summary of summed weight per category</param>
        /// <param name="summedvolume">Summary of volume per category</param>
        /// <param name="allvolume">Summary of summed volume per category</param>
        /// <param name="summedfacenetto">Summary of netto face area per category</param>
        /// <param name="allfacenetto">Summary of summed netto face area per category</param>
        /// <param name="summediriss">Summary of gross face area per category</param>
        /// <param name="alliriss">Summary of summed gross face area per category</param>
        /// <param name="secondmode">Mode needed to draw boundary lines once for subtotal instead of infinite repetition</param>
        private void drawSubTotals(int rownr, int summerowsum, double summednetto, double summedlength, double allnetto, double allbruto,
            double summedsurface, double summedweight, double allsurface, double allweight, double summedvolume, double allvolume,
            double summedfacenetto, double allfacenetto, double summediriss, double alliriss,
            bool secondmode)
        {
            // Position of the angle block in the column list, or int.MaxValue when absent, so that
            // printit shifts no column.
            int myiterator = selectedItems.IndexOf(ListItem.ItemType.ANGLES_SHAPES);
            if (myiterator < 0) myiterator = int.MaxValue;

            // For each quantity, the subtotal goes under the per-piece column only when its _SUM
            // column is not selected; otherwise only the _SUM column gets a value.
            if (selectedItems.Contains(ListItem.ItemType.AMOUNT))
                printit(ListItem.ItemType.AMOUNT, summerowsum, rownr, myiterator, secondmode);
            if (selectedItems.Contains(ListItem.ItemType.FACE_AREA_NETTO) && !selectedItems.Contains(ListItem.ItemType.FACE_AREA_NETTO_SUM))
                printit(ListItem.ItemType.FACE_AREA_NETTO, summedfacenetto, rownr, myiterator, secondmode);
            if (selectedItems.Contains(ListItem.ItemType.FACE_AREA_NETTO_SUM))
                printit(ListItem.ItemType.FACE_AREA_NETTO_SUM, allfacenetto, rownr, myiterator, secondmode);
            if (selectedItems.Contains(ListItem.ItemType.FACE_AREA_GROSS) && !selectedItems.Contains(ListItem.ItemType.FACE_AREA_GROSS_SUM))
                printit(ListItem.ItemType.FACE_AREA_GROSS, summediriss, rownr, myiterator, secondmode);
            if (selectedItems.Contains(ListItem.ItemType.FACE_AREA_GROSS_SUM))
                printit(ListItem.ItemType.FACE_AREA_GROSS_SUM, alliriss, rownr, myiterator, secondmode);
            if (selectedItems.Contains(ListItem.ItemType.LENGTH_NETTO) && !selectedItems.Contains(ListItem.ItemType.LENGTH_NETTO_SUM))
                printit(ListItem.ItemType.LENGTH_NETTO, summednetto, rownr, myiterator, secondmode);
            if (selectedItems.Contains(ListItem.ItemType.LENGTH_NETTO_SUM))
                printit(ListItem.ItemType.LENGTH_NETTO_SUM, allnetto, rownr, myiterator, secondmode);
            if (selectedItems.Contains(ListItem.ItemType.LENGTH_GROSS) && !selectedItems.Contains(ListItem.ItemType.LENGTH_GROSS_SUM))
                printit(ListItem.ItemType.LENGTH_GROSS, summedlength, rownr, myiterator, secondmode);
            if (selectedItems.Contains(ListItem.ItemType.LENGTH_GROSS_SUM))
                printit(ListItem.ItemType.LENGTH_GROSS_SUM, allbruto, rownr, myiterator, secondmode);
            if (selectedItems.Contains(ListItem.ItemType.SURFACE) && !selectedItems.Contains(ListItem.ItemType.SURFACE_SUM))
                printit(ListItem.ItemType.SURFACE, summedsurface, rownr, myiterator, secondmode);
            if (selectedItems.Contains(ListItem.ItemType.SURFACE_SUM))
                printit(ListItem.ItemType.SURFACE_SUM, allsurface, rownr, myiterator, secondmode);
            /* summing volume */
            if (selectedItems.Contains(ListItem.ItemType.VOLUME) && !selectedItems.Contains(ListItem.ItemType.VOLUME_SUM))
            {
                printit(ListItem.ItemType.VOLUME, summedvolume, rownr, myiterator, secondmode);
            }
            if (selectedItems.Contains(ListItem.ItemType.VOLUME_SUM))
            {
                printit(ListItem.ItemType.VOLUME_SUM, allvolume, rownr, myiterator, secondmode);
            }
            if (selectedItems.Contains(ListItem.ItemType.WEIGHT) && !selectedItems.Contains(ListItem.ItemType.WEIGHT_SUM))
                printit(ListItem.ItemType.WEIGHT, summedweight, rownr, myiterator, secondmode);
            if (selectedItems.Contains(ListItem.ItemType.WEIGHT_SUM))
                printit(ListItem.ItemType.WEIGHT_SUM, allweight, rownr, myiterator, secondmode);
        }
        /// <summary>
        /// Selects Cell in excel and formats content with different colors and formatting styles
        /// </summary>
        /// <param name="select">Selects printed element -> here: subtotal</param>
        /// <param name="toPrint">Value in this cell</param>
        /// <param name="rownr">In which row</param>
        /// <param name="collumn">Column of the angle block; columns behind it are shifted</param>
        /// <param name="secondmode">Mode needed to draw boundary lines once for subtotal instead of infinite repetition</param>
        private void printit(ListItem.ItemType select, object toPrint, int rownr, int collumn, bool secondmode)
        {
            // The column is the item's 1-based index in selectedItems, plus 7 when the
            // eight-column angle block sits before it. With the angle block at index 1 and weight
            // at index 3, the column is 4 + 7 = 11.
            int myIterator = selectedItems.IndexOf(select) + 1;
            int colloffset = myIterator + (collumn < myIterator ? 7 : 0);

            // Totals are formatted with the length format string dec_length.
            xlWorkSheet.Cells[rownr, colloffset] = string.Format("{0:" + dec_length + "}", toPrint);

            xlWorkSheet.Cells[rownr, colloffset].HorizontalAlignment = XlHAlign.xlHAlignLeft;

            // Subtotal cells get a black top border, while grand totals use the row line drawn in
            // Export.
            if (secondmode)
            {
                xlWorkSheet.Cells[rownr, colloffset].Borders[XlBordersIndex.xlEdgeTop].Color = System.Drawing.KnownColor.Black;
            }
        }

        #region DrawingPicture

        /// <summary>
        /// Updates the maximum extent of the given points
        /// </summary>
        private void updateBounds(ref int maxX, ref int maxY, List<Point> points)
        {
            // Only grows the extents, rounding fractional coordinates up: 12.3 gives 13, while
            // 12.0 stays 12 because adding 0.999 does not reach the next integer. Negative values
            // never lower the caller's start of 0.
            foreach (Point p in points)
            {
                if (Compare.GT(p.X, maxX)) maxX = (int)(p.X + 0.999);
                if (Compare.GT(p.Y, maxY)) maxY = (int)(p.Y + 0.999);
            }
        }

        /// <summary>
        /// Transforms polygons into point lists and measures their extent
        /// </summary>
        private void collectPolygons(List<Polygon> listPolygon, ref List<List<Point>> pointLists, ref int maxX, ref int maxY, Position pos, Beam b, Mode bp)
        {
            // Builds one point list per polygon through GetSketchPoints, accumulating the extents
            // across all polygons of the view.
            foreach (Polygon pol in listPolygon)
            {
                List<Point> points = new List<Point>();
                points.AddRange(GetSketchPoints(pol, pos, b, bp));
                updateBounds(ref maxX, ref maxY, points);
                pointLists.Add(points);
            }
        }

        /// <summary>
        /// Drawing the cross section of a beam to image
        /// </summary>
        /// <param name="b">Beam to get properties from</param>
        /// <param name="rows">Row in excel</param>
        /// <param name="cols">Column in excel</param>
        /// <param name="p_height">Height of the picture in rows</param>
        private void drawProfileToImage(Beam b, int rows, int cols, int p_height)
        {
            // border is the pen width in pixels and also the margin kept around the drawing.
            int border = 3;
            int maxX = 0;
            int maxY = 0;
            // Starting at float.MaxValue lets the first point set the minimum. The first pass
            // finds the lowest X and Y over every segment's profile polygons.
            double minX = float.MaxValue;
            double minY = float.MaxValue;
            List<List<Point>> pointLists = new List<List<Point>>();
            List<List<drawPoint>> drawList = new List<List<drawPoint>>();

            // A picture height of 0 is drawn like a one-row picture.
            if (p_height == 0) p_height = 1;

            foreach (VirtualBeam vb in b.beams)
            {
                foreach (Polygon pol in vb.Polygons.ProfilePolygon)
                {
                    foreach (Point p in pol.Points)
                    {
                        if (Compare.LT(p.X, minX)) minX = p.X;
                        if (Compare.LT(p.Y, minY)) minY = p.Y;
                    }
                }
            }

            // The second pass moves each point so that the lowest X and Y become 0.
            foreach (VirtualBeam vb in b.beams)
            {
                foreach (Polygon pol in vb.Polygons.ProfilePolygon)
                {
                    List<Point> points = new List<Point>();
                    foreach (Point p in pol.Points)
                    {
                        // Both branches amount to subtracting the minimum, so minX -50 moves a
                        // point at -50 to 0. Point is a reference type here, so the beam's stored
                        // polygon points themselves are moved.
                        if (Compare.LT(minX, 0.0)) p.X += Math.Abs(minX);
                        else p.X -= Math.Abs(minX);
                        if (Compare.LT(minY, 0.0)) p.Y += Math.Abs(minY);
                        else p.Y -= Math.Abs(minY);
                        points.Add(p);
                    }
                    updateBounds(ref maxX, ref maxY, points);
                    pointLists.Add(points);
                }
            }

            int width, scaleX, height, scaleY;
            width = scaleX = 210;
            // The bitmap is 210 pixels wide and five times the point height tall; a picture height
            // of 1 gives (2 * 16 - 5) * 5 = 135 pixels.
            height = scaleY = (int)(((p_height + 1) * DEC1 - 5) * 5.0);

            // Both axes get the scale of the tighter axis, so the profile keeps its proportions.
            // With maxX 100, maxY 300 and a 135-pixel height, 300/135 exceeds 100/210, so both
            // axes map 300 units onto 135 pixels.
            if ((double)maxY / (double)scaleY >= (double)maxX / (double)scaleX)
            {
                scaleX = scaleY;
                maxX = maxY;
            }
            else
            {
                scaleY = scaleX;
                maxY = maxX;
            }

            foreach (List<Point> points in pointLists)
            {
                drawPoint[] aryDrawPointTemp = new drawPoint[points.Count];
                int drawCounter = 0;
                foreach (Point p in points)
                {
                    // Pixel = border/2 + value/extent * (scale - border). With extent 300 and
                    // scale 135, a value of 150 maps to 1.5 + 0.5 * 132, truncated to 67.
                    int userXCoord = (int)(border / 2.0 + p.X / maxX * ((double)scaleX - border));
                    int userYCoord = (int)(border / 2.0 + p.Y / maxY * ((double)scaleY - border));
                    aryDrawPointTemp[drawCounter] = new drawPoint(userXCoord, userYCoord);
                    drawCounter++;
                }
                drawList.Add(new List<drawPoint>(aryDrawPointTemp));
            }

            // The rectangle check looks only at the first polygon: four points whose opposite edge
            // lengths agree in X and in Y.
            if (drawList.Count > 0)
            {
                /* rectangular profiles are skipped when chosen */
                if (exceptRectangle && drawList[0].Count == 4 &&
                    Math.Abs(drawList[0][0].X - drawList[0][1].X) == Math.Abs(drawList[0][2].X - drawList[0][3].X) &&
                    Math.Abs(drawList[0][0].Y - drawList[0][2].Y) == Math.Abs(drawList[0][1].Y - drawList[0][3].Y))
                    return;

                // Profile pictures are flipped vertically in drawPicture before saving.
                drawPicture(drawList, width, width, height, border, Position.Profile, Mode.YAxis, rows, cols, p_height);
            }
        }

        /// <summary>
        ///  Drawing angles to image
        /// </summary>
        /// <param name="b">Beam to get properties from</param>
        /// <param name="rows">Row in excel for front view</param>
        /// <param name="cols">Column in excel for front view</param>
        /// <param name="l_rows">Row in excel for top view</param>
        /// <param name="l_cols">Column in excel for top view</param>
        /// <param name="pos">Defining position of beam like begin or end</param>
        /// <param name="p_height">Height of the picture in rows</param>
        private void drawAngleToImage(Beam b, int rows, int cols, int l_rows, int l_cols, Position pos, int p_height)
        {
            int frontX = 0;
            int frontY = 0;
            int topX = 0;
            int topY = 0;
            int border = 3;
            List<List<Point>> frontList = new List<List<Point>>();
            List<List<Point>> topList = new List<List<Point>>();
            List<Polygon> listPolygon = new List<Polygon>();
            List<Polygon> listCutter = new List<Polygon>();

            // Start uses the first segment's polygons and End the last segment's. Any other
            // position leaves both lists empty, so blank pictures are drawn.
            switch (pos)
            {
                case Position.Start:
                    listCutter = b.first.Polygons.Start.Top;
                    listPolygon = b.first.Polygons.Start.Front;
                    break;
                case Position.End:
                    listCutter = b.last.Polygons.End.Top;
                    listPolygon = b.last.Polygons.End.Front;
                    break;
                default: break;
            }

            // Same picture size as the cross section: 210 pixels wide and 135 tall for a picture
            // height of 1.
            int width = 210;
            int height = (int)(((p_height + 1) * DEC1 - 5) * 5.0);

            // The front view uses Y as height and the top view uses Z. Both are then scaled
            // against the larger of the two heights, so the two views stay comparable.
            collectPolygons(listPolygon, ref frontList, ref frontX, ref frontY, pos, b, Mode.YAxis);
            collectPolygons(listCutter, ref topList, ref topX, ref topY, pos, b, Mode.Top);

            drawPolygon(frontList, frontX, frontY, Math.Max(frontY, topY), width, height, border, pos, Mode.YAxis, rows, cols, p_height);
            drawPolygon(topList, topX, topY, Math.Max(frontY, topY), width, height, border, pos, Mode.Top, l_rows, l_cols, p_height);
        }

        /// <summary>
        /// Scales polygon points to pixels and draws them
        /// </summary>
        private void drawPolygon(List<List<Point>> decideList, int XL, int YL, int maxHeight, int width, int height, int border, Position pos, Mode bp,
            int base_row, int base_col, int p_height)
        {
            List<List<drawPoint>> drawList = new List<List<drawPoint>>();

            // Zero extents become 1, so the divisions below never divide by zero.
            if (YL == 0) YL = 1;
            if (XL == 0) XL = 1;

            foreach (List<Point> r1 in decideList)
            {
                drawPoint[] aryDrawPointTemp = new drawPoint[r1.Count];
                int drawCounter = 0;
                foreach (Point r in r1)
                {
                    int userXCoord = (int)(border / 2.0 + r.X / XL * ((double)width - border));
                    int userYCoord;
                    // With VerticalPixels set, the taller view fills the height and a shorter one
                    // gets the share YL / maxHeight, but at least MinProportionFactor percent.
                    // With height 135, maxHeight 200 and factor 40, the threshold is 80, so YL 50
                    // spans about 54 pixels and YL 150 about 101.
                    if (VerticalPixels == 0) userYCoord = (int)(border / 2.0 + r.Y / YL * ((double)height - border));
                    else if (YL < (int)(maxHeight * MinProportionFactor / 100.0)) userYCoord = (int)(border / 2.0 + r.Y / YL * (height * (MinProportionFactor / 100.0) - border));
                    else userYCoord = (int)(border / 2.0 + r.Y / YL * (height * ((double)YL / (double)maxHeight) - border));

                    aryDrawPointTemp[drawCounter] = new drawPoint(userXCoord, userYCoord);
                    drawCounter++;
                }
                drawList.Add(new List<drawPoint>(aryDrawPointTemp));
            }

            // The bitmap for end views is three pixels narrower than the white fill width.
            drawPicture(drawList, width - 3, width, height, border, pos, bp, base_row, base_col, p_height);
        }

        private void drawPicture(List<List<drawPoint>> values, int width, int fillWidth, int height, int border, Position pos, Mode bp,
            int base_row, int base_col, int p_height)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // White background first, then a light gray fill for every polygon, then black
                // outlines drawn over all fills so that no edge is covered by a later fill.
                g.FillRectangle(Brushes.White, new Rectangle(0, 0, fillWidth, height));

                foreach (List<drawPoint> poly in values)
                {
                    g.FillPolygon(Brushes.LightGray, poly.ToArray());
                }

                foreach (List<drawPoint> poly in values)
                {
                    Pen edges = new Pen(Color.Black, border);
                    g.DrawPolygon(edges, poly.ToArray());
                }

                // End views are mirrored left to right. Profiles get Rotate180FlipX, which flips
                // them top to bottom.
                if (pos == Position.End)
                {
                    bmp.RotateFlip(RotateFlipType.RotateNoneFlipX);
                }
                if (pos == Position.Profile) bmp.RotateFlip(RotateFlipType.Rotate180FlipX);
                // All pictures share one file name, and each call overwrites the previous image
                // before embedding it.
                bmp.Save(path + "\\sawing_export_image.png");
            }

            // Placement assumes 48 points per column and 15 per row: column 3, row 10 gives left
            // 99 and top 137 after the small offsets.
            int imagex = 48 * (base_col - 1);
            int imagey = 15 * (base_row - 1);

            // The file is embedded rather than linked, so deleting it later keeps the picture. Its
            // size is 42 by (p_height + 1) * 16 - 5 points, about one fifth of the bitmap's pixel
            // size.
            xlWorkSheet.Shapes.AddPicture(path + "\\sawing_export_image.png", MsoTriState.msoFalse, MsoTriState.msoCTrue, imagex + 3, imagey + 2, 42, (p_height + 1) * DEC1 - 5);
        }

        private Point[] GetSketchPoints(Polygon p, Position side, Beam b, Mode bp)
        {
            // All polygon points are registered with the plane helper, which then begins in the
            // coordinate system for the side and view. Start uses StartCoo; end uses EndCooFront
            // for the front view and EndCooTop for the top view.
            SetPlane s = new SetPlane(m);

            foreach (Point p2 in p.Points)
            {
                s.AddPoints(new[] { p2 });
            }

            if (side != Position.Start)
            {
                if (bp == Mode.YAxis)
                    s.Begin(b.EndCooFront);
                else s.Begin(b.EndCooTop);
            }
            else
            {
                s.Begin(b.StartCoo);
            }

            Point[] mypArray = new Point[p.Points.Count];

            int n = 0;

            foreach (Point point in p.Points)
            {
                double valueX = point.X;

                // X is capped at the net length and made positive, so -20 becomes 20.
                if (Compare.GT(valueX, b.lengthNetto))
                {
                    valueX = b.lengthNetto;
                }
                valueX = Math.Abs(valueX);

                // Top views take Z as the height and all other views take Y.
                double valueY = bp == Mode.Top ? point.Z : point.Y;
                double valueZ = 0.0;
                try
                {
                    // The height is mirrored and shifted so that +half size becomes 0 and -half
                    // size becomes the full size: with height 200, 100 becomes 0 and -100 becomes
                    // 200. If this throws, the unchanged value is kept.
                    if (bp == Mode.Top) valueY = b.properties.Width - (valueY + b.properties.Width / 2.0);
                    else valueY = b.properties.Height - (valueY + b.properties.Height / 2.0);
                }
                catch (Exception) { }

                mypArray[n] = new Point(valueX, valueY, valueZ);
                n++;
            }

            s.End();

            return mypArray;
        }

        #endregion

        #region definingDictionaryKeys
        /// <summary>
        /// Proving, wether beam range is already in dictionary or not and with filling it
        /// </summary>
        /// <returns>Number of beams</returns>
        int FillCategoryDictionary()
        {
            // Works on a copy, so ReportBuilder.ReportBeams itself is not shortened while items
            // are taken off the front.
            List<Beam> toAdd = new List<Beam>(ReportBuilder.ReportBeams);
            List<Beam> beams = new List<Beam>();

            allItems = new Dictionary<string, List<Beam>>();

            // Each part is either merged into the first kept part that isCriteriumSame matches,
            // raising that part's Number by one, or kept as a new entry if the plate filters allow
            // it. Five equal parts become one entry whose Number rose by four.
            while (toAdd.Count != 0)
            {
                Beam addable = toAdd[0];
                bool eq = false;

                foreach (Beam e in beams)
                {
                    if (isCriteriumSame(addable, e))
                    {
                        e.Number += 1;
                        eq = true;
                        break;
                    }
                }

                // A part rejected by the filters is never kept, so later equal parts are checked
                // against the filter again and dropped too.
                if (!eq)
                {
                    #region new adding options exportBeamsAndCols and exportPlates
                    if (exportPlates && exportBeamsAndCols)
                    {
                        beams.Add(addable);
                    }
                    else if (exportPlates)
                    {
                        if (addable.properties.isPlate)
                        {
                            beams.Add(addable);
                        }
                    }
                    else if (exportBeamsAndCols)
                    {
                        if (!addable.properties.isPlate)
                        {
                            beams.Add(addable);
                        }
                    }
                    #endregion
                }
                toAdd.Remove(addable);
            }
            // The PropertyComparer order decides the order in which parts are placed into
            // categories.
            beams.Sort(new PropertyComparer());

            // Grouped mode puts parts with the same first-criterion key under one key. Otherwise
            // the keys are running numbers "0", "1" and so on, with one part each.
            if (groupByFirst)
            {
                foreach (Beam value in beams)
                {
                    string mykey = getNameFrom(value);
                    if (allItems.ContainsKey(mykey))
                    {
                        allItems[mykey].Add(value);
                    }
                    else
                    {
                        allItems.Add(mykey, new List<Beam>());
                        allItems[mykey].Add(value);
                    }
                }
            }
            else
            {
                int i = 0;
                foreach (Beam value in beams)
                {
                    allItems.Add(i.ToString(), new List<Beam>());
                    allItems[i.ToString()].Add(value);
                    i++;
                }
            }
            // Returns the count of distinct kept parts, not of all model parts.
            return beams.Count;
        }

        /// <summary>
        /// If beam has same properties, beam will not be added to list and only the number of the beam will be incremented
        /// </summary>
        /// <param name="toAdd">Beam, which should be handled</param>
        /// <param name="e">Beam already in list</param>
        /// <returns>true if both beams are the same</returns>
        bool isCriteriumSame(Beam toAdd, Beam e)
        {
            // Parts count as equal when position, profile and the cut and hole flags match and
            // both face areas are equal under Compare.EQ. The &= form evaluates all six checks.
            bool outRes = true;
            outRes &= toAdd.properties.Part_pos == e.properties.Part_pos;
            outRes &= toAdd.properties.Profile == e.properties.Profile;

            outRes &= toAdd.properties.hasCuts == e.properties.hasCuts;
            outRes &= toAdd.properties.hasHoles == e.properties.hasHoles;

            outRes &= Compare.EQ(toAdd.properties.faceAreaNett, e.properties.faceAreaNett);
            outRes &= Compare.EQ(toAdd.properties.faceAreaGross, e.properties.faceAreaGross);
            return outRes;
        }

        /// <summary>
        /// creating name with criterium-based category from beamlist criteriumOrder[0] which has highest prio
        /// single arguments can be added to key by change to LENGTH/SURFACE/etc
        /// </summary>
        /// <param name="b">Beam to get properties from</param>
        /// <returns>key/name as string</returns>
        private string getNameFrom(Beam b)
        {
            string mykey = "";
            // The loop body reads criteriumOrder[0] and breaks after one pass, so only the first
            // criterion forms the key. An empty criterion list gives an empty key.
            foreach (ListItem value in PropertyComparer.criteriumOrder)
            {
                ListItem.ItemType name = PropertyComparer.criteriumOrder[0].type;
                switch (name)
                {
                    case ListItem.ItemType.AMOUNT: int tmp_1 = b.Number; mykey = tmp_1.ToString(); break;
                    case ListItem.ItemType.ASS_POS: mykey = b.properties.Assembly_pos; break;
                    case ListItem.ItemType.DEFAULT_SORT_ITEM: mykey = b.properties.Profile.ToString(); break;
                    case ListItem.ItemType.FACE_AREA_GROSS: double tmp_2 = b.properties.faceAreaGross; mykey = tmp_2.ToString(); break;
                    case ListItem.ItemType.FACE_AREA_GROSS_SUM: double tmp_3 = b.properties.faceAreaGross * b.Number; mykey = tmp_3.ToString(); break;
                    case ListItem.ItemType.FACE_AREA_NETTO: double tmp_4 = b.properties.faceAreaNett; mykey = tmp_4.ToString(); break;
                    case ListItem.ItemType.FACE_AREA_NETTO_SUM: double tmp_5 = b.properties.faceAreaNett * b.Number; mykey = tmp_5.ToString(); break;
                    case ListItem.ItemType.FINISH: mykey = b.properties.Finish; break;
                    case ListItem.ItemType.NAME: mykey = b.properties.Name; break;
                    case ListItem.ItemType.CLASS_ATTR: mykey = b.properties.Class_Attr; break;
                    case ListItem.ItemType.HAS_CUTS: int tmp_6 = b.properties.hasCuts; mykey = tmp_6.ToString(); break;
                    case ListItem.ItemType.HAS_HOLES: int tmp_7 = b.properties.hasHoles; mykey = tmp_7.ToString(); break;
                    // Numeric keys are rounded to the export decimals, so parts that print alike
                    // group alike: with two decimals, lengths 1000.004 and 999.996 both give
                    // "1000".
                    case ListItem.ItemType.LENGTH_GROSS: double tmp_8 = Math.Round(b.properties.LengthBruto, decLength); mykey = tmp_8.ToString(); break;
                    case ListItem.ItemType.LENGTH_GROSS_SUM: double tmp_9 = Math.Round(b.properties.LengthBruto * b.Number, decLength); mykey = tmp_9.ToString(); break;
                    case ListItem.ItemType.LENGTH_NETTO: double tmp_10 = Math.Round(b.properties.LengthNetto, decLength); mykey = tmp_10.ToString(); break;
                    case ListItem.ItemType.LENGTH_NETTO_SUM: double tmp_11 = Math.Round(b.properties.LengthNetto * b.Number, decLength); mykey = tmp_11.ToString(); break;
                    case ListItem.ItemType.MATERIAL: mykey = b.properties.Material.ToString(); break;
                    case ListItem.ItemType.PART_POS: mykey = b.properties.Part_pos.ToString(); break;
                    case ListItem.ItemType.PROFILE: mykey = b.properties.Profile.ToString(); break;
                    // The surface key uses the raw surface value, not the value divided by 1 000
                    // 000 that appears in the sheet.
                    case ListItem.ItemType.SURFACE: double tmp_12 = Math.Round(b.properties.Surface, decSurface); mykey = tmp_12.ToString(); break;
                    case ListItem.ItemType.SURFACE_SUM: double tmp_13 = Math.Round(b.properties.Surface * b.Number, decSurface); mykey = tmp_13.ToString(); break;
                    // User attributes are read with their registered type, and an unregistered
                    // name leaves the key empty.
                    case ListItem.ItemType.USER_DEFINED:
                        if (Beam.userAttributeTypes.ContainsKey(PropertyComparer.criteriumOrder[0].name))
                        {
                            if (Beam.userAttributeTypes[PropertyComparer.criteriumOrder[0].name] == typeof(int))
                            {
                                int tmp = 0;
                                b.part.GetUserProperty(PropertyComparer.criteriumOrder[0].name, ref tmp);
                                mykey = tmp.ToString();
                            }
                            else if (Beam.userAttributeTypes[PropertyComparer.criteriumOrder[0].name] == typeof(double))
                            {
                                double tmp = 0.0;
                                b.part.GetUserProperty(PropertyComparer.criteriumOrder[0].name, ref tmp);
                                mykey = tmp.ToString();
                            }
                            else if (Beam.userAttributeTypes[PropertyComparer.criteriumOrder[0].name] == typeof(string))
                            {
                                string tmp = "";
                                b.part.GetUserProperty(PropertyComparer.criteriumOrder[0].name, ref tmp);
                                mykey = tmp;
                            }
                        }
                        break;

                    case ListItem.ItemType.VOLUME: double tmp_14 = Math.Round(b.properties.Volume, decSurface); mykey = tmp_14.ToString(); break;
                    case ListItem.ItemType.VOLUME_SUM: double tmp_15 = Math.Round(b.properties.Volume * b.Number, decSurface); mykey = tmp_15.ToString(); break;
                    case ListItem.ItemType.WEIGHT: double tmp_16 = Math.Round(b.properties.Weight, decWeight); mykey = tmp_16.ToString(); break;
                    case ListItem.ItemType.WEIGHT_SUM: double tmp_17 = Math.Round(b.properties.Weight * b.Number, decWeight); mykey = tmp_17.ToString(); break;
                    // Any other first criterion puts all parts under the empty key.
                    default: mykey = ""; break;
                }
                break;
            }
            return mykey;
        }
        #endregion
        #endregion
    }
}
