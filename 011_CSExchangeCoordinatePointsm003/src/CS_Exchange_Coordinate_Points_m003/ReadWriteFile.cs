/*
 * Moves coordinate-point records between a Tekla model and files. Two import paths parse the lines
 * of a delimited text file or the rows of an Excel worksheet into ImportFileRow objects, and two
 * export paths write one row per selected part and checked coordinate system to a delimited text
 * file or a new Excel workbook. Both exporters follow the same pipeline: register the parts with a
 * SetPlane, begin it for each UCSData, read each part's reference point through checkUXP, format
 * it with setSeparator, GetDivideNumber and getCoordinates, and skip parts whose fabrication point
 * name is empty or already written. Problems clear the caller's AllOk flag and are appended to an
 * ExchangeCoordinatePoints.log file, which goes in a given folder for imports and in the model
 * folder for exports. Excel work goes through COM interop, and each Excel method ends by closing
 * and releasing its instance, workbook and sheet through ReleaseExcelObjects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using static Tekla.Structures.Dialog.UIControls.LocalizeForm;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace CS_Exchange_Coordinate_Points_m003
{
    /// <summary>
    /// Provides methods for reading data rows in text and Excel files, and writing data rows to comma-separated text (CSV) and MS Excel files.
    /// </summary>
    public class ReadWriteFile
    {
        /// <summary>
        /// Model supplied at construction; the exporters pass it to SetPlane and read its path to
        /// place the export log file.
        /// </summary>
        Tekla.Structures.Model.Model model;


        /// <summary>
        /// Keeps the model for the export calls; neither import method uses it.
        /// </summary>
        public ReadWriteFile(Tekla.Structures.Model.Model model)
        {
            this.model = model;
        }

        /// <summary>
        /// Reads data from comma-separated text (CSV) file. 
        /// </summary>
        /// <param name="dirLogFile">Path to the folder where the log file will be written.</param>
        /// <param name="allOk">Reference to object determining if an exception occurred during operations.</param>
        /// <param name="path">Full path to the comma-separated text file.</param>
        /// <param name="firstRow">Number of the first row containing data.</param>
        /// <param name="lastRow">Number of the last row containing data.</param>
        /// <param name="separators">One or more delimiting characters.</param>
        /// <returns>Returns a list of rows with data.</returns>
        public List<ImportFileRow> ImportTextFile(string dirLogFile, 
                                      ref AllOk allOk,     
                                          string path,     
                                          decimal firstRow, 
                                          decimal lastRow, 
                                          params char[] separators)
        {
            // Rows are collected here and returned even when reading stops early, so the caller
            // receives the rows parsed before a failure.
            List<ImportFileRow> _importedData = new List<ImportFileRow>();
            // 1-based number of the line just read; it counts every line, including blank ones and
            // those before firstRow, is compared with firstRow and lastRow, and is reported in
            // error messages.
            int _numOfRows = 1;

            // Set to true by the column catch when a word fails to parse; it then stops the line
            // loop after the current line.
            bool allOKreadWrite = false;

            try
            {
                using (StreamReader sr = File.OpenText(path))
                {
                    string line;

                    int m_iLineCount = 0;

                    while ((line = sr.ReadLine()) != null)
                    {
                        ImportFileRow _receivedRow = new ImportFileRow();

                        // Raises firstRow to constants.FIRST_TEXT_ROW_NO when it is lower, so
                        // lines before that number are never imported whatever the caller passes;
                        // the check runs for each line but changes firstRow at most once.
                        if (firstRow < (decimal)constants.FIRST_TEXT_ROW_NO)
                        {
                            firstRow = (decimal)constants.FIRST_TEXT_ROW_NO;
                        }

                        // Lines before firstRow are only counted: they are not cleaned, split or
                        // added to the result.
                        if (_numOfRows >= firstRow)
                        {
                            // Cleaning runs before the split: spaces after ';' are removed, so "A;
                            // 10" splits into "10" rather than " 10", and each '#' directly
                            // followed by '1' is dropped. Both helpers also change line through
                            // ref.
                            line = RemoveSpacesBetweenSeparators(ref line);
                            line = RemoveSeparatorInCurvedBrackets(ref line);

                            // A line that is empty after trimming is not split, yet the row object
                            // is still added below, so a blank line in range becomes a row with
                            // default values.
                            if (line.Length > 0)
                            {
                                // Words are indexed from zero, so in "P1;100;200;300" word 0 is
                                // the name and words 1 to 3 are X, Y and Z; words at or beyond
                                // constants.NO_OF_IMPORT_FILE_COLUMNS are ignored by the check
                                // below.
                                string[] words = line.Split(separators);
                                m_iLineCount++;

                                for (int column = 0; column < words.Length; column++) 
                                {
                                    // The try wraps each word so a parse failure can be reported
                                    // with its own column number.
                                    try
                                    {
                                        if (column < constants.NO_OF_IMPORT_FILE_COLUMNS)
                                        {
                                            // Words 4, 5 and 6 and any other index without a case
                                            // are skipped; each word index is one less than the
                                            // Excel column ImportExcelFile reads for the same
                                            // field.
                                            switch (column)
                                            {
                                                case 0:
                                                    _receivedRow.cpName = Convert.ToString(words[column]);
                                                    break;
                                                case 1:
                                                    // GetDoubleFromString accepts a comma or a point as
                                                    // the decimal mark but throws on an empty or
                                                    // non-numeric word, which sends control to the catch
                                                    // and ends the import at this line.
                                                    _receivedRow.origin.X = GetDoubleFromString(words[column]);
                                                    break;
                                                case 2:
                                                    _receivedRow.origin.Y = GetDoubleFromString(words[column]);
                                                    break;
                                                case 3:
                                                    _receivedRow.origin.Z = GetDoubleFromString(words[column]);
                                                    break;
                                                case 7: //UDA 1
                                                    _receivedRow.uda1 = words[column];
                                                    break;
                                                case 8: //UDA 2
                                                    _receivedRow.uda2 = words[column];
                                                    break;
                                                case 9: //UDA 3
                                                    _receivedRow.uda3 = words[column];
                                                    break;
                                                case 10: //UDA 4
                                                    _receivedRow.uda4 = words[column];
                                                    break;
                                                case 11: //UDA 5
                                                    _receivedRow.uda5 = words[column];
                                                    break;
                                                case 12: //UDA 6
                                                    _receivedRow.uda6 = words[column];
                                                    break;
                                                case 13: //UDA 7
                                                    _receivedRow.uda7 = words[column];
                                                    break;
                                                case 14: // UDA 8
                                                    _receivedRow.uda8 = words[column];
                                                    break;
                                                case 15:
                                                    _receivedRow.profile = words[column];
                                                    break;
                                                case 16:
                                                    _receivedRow.material = words[column];
                                                    break;
                                                case 17:
                                                    _receivedRow.Class = words[column];
                                                    break;
                                                case 18:
                                                    _receivedRow.partPrefix = words[column];
                                                    break;
                                                case 19:
                                                    _receivedRow.assemblyPrefix = words[column];
                                                    break;
                                                case 20:
                                                    // An empty start number is allowed and leaves the
                                                    // ImportFileRow default; any other text int.Parse
                                                    // can't read throws and ends the import like a bad
                                                    // coordinate.
                                                    if (words[column] != "")
                                                    {
                                                        _receivedRow.partStartNo = int.Parse(words[column]);
                                                    }
                                                    break;
                                                case 21:
                                                    if (words[column] != "")
                                                    {
                                                        _receivedRow.assemblyStartNo = int.Parse(words[column]);
                                                    }
                                                    break;
                                                case 22:
                                                    _receivedRow.finish = words[column];
                                                    break;
                                                default:
                                                    break;
                                            }//switch
                                        }//if less than number of columns in import file
                                    }//try
                                    catch (Exception e)
                                    {
                                        allOKreadWrite = true;
                                        
                                        string errorMessage = Localization.GetText(constants.WRONGFILE) + ": " +
                                                    path + ": " +
                                                    Localization.GetText(constants.LINE) + ": " + _numOfRows + ": " +
                                                    Localization.GetText(constants.COLUMN) + ": " + (column + 1);

                                        WriteErrorMessage(dirLogFile, errorMessage);
                                        allOk.allDone = false;

                                        // Leaves the remaining words of this line unread.
                                        break; //get out of for --- a < words.Length
                                    }//catch 
                                }//for --- a < words.Length
                            }//if more than zero
                        }//if _numOfRows >= firstRow

                        // The failing row is never added: control leaves the while before the Add,
                        // so the result holds only rows fully parsed before it.
                        if (allOKreadWrite)
                        {
                            break; //get out of while --- ((s = sr.ReadLine()) != null)
                        }
                        
                        if (_numOfRows >= firstRow && _receivedRow != null)
                        {
                            // Reached for each line at or after firstRow, including blank ones.
                            _importedData.Add(_receivedRow);
                        }

                        _numOfRows++;

                        // constants.IMPORT_ROW_NOT_SET means no upper limit, so reading then
                        // continues to the end of the file.
                        if (_numOfRows > lastRow && lastRow != (decimal)constants.IMPORT_ROW_NOT_SET)
                        {
                            break;
                        }
                    }//while ((s = sr.ReadLine()) != null)

                }//using
            }//try
            catch (Exception e)
            {
                // Reached when the file can't be opened or read; the rows gathered before the
                // failure are still returned and allOk.allDone is cleared.
                string errorMessage = Localization.GetText(constants.FILE) + path + "'" + Localization.GetText(constants.COULDNTREAD);
                MessageBox.Show(errorMessage);
                WriteErrorMessage(dirLogFile, errorMessage);
                allOk.allDone = false;
            }//catch
            
            return _importedData;
        }//ImportTextFile

        
        /// <summary>
        /// Reads data from MS Excel file. Works only with <b>xlsx</b> (xml excel spreadsheet) <b>format!</b>.
        /// </summary>
        /// <param name="pathToImportFile">Full path to the MS Excel file.</param>
        /// <param name="spreadSheet">Name of the worksheet to be read.</param>
        /// <param name="firstRow">Number of the first row containing data.</param>
        /// <param name="lastRow">Number of the last row containing data.</param>
        /// <param name="dirLogFile">Path to the folder where the log file will be written.</param>
        /// <param name="allOk">Reference to object determining if an exception occurred during operations.</param>
        /// <returns>Returns a list of rows with data.</returns>
        public List<ImportFileRow> ImportExcelFile(string pathToImportFile,
                                   string spreadSheet,
                                   int firstRow,
                                   int lastRow,
                                         string dirLogFile,
                                         ref AllOk allOk )
        {
            int numOfRows = 0;

            List<ImportFileRow> importedData = new List<ImportFileRow>();

            // Declared outside the try so the cleanup after the catch can reach whatever was
            // created before a failure.
            Excel.Application xlApp = null;
            Excel.Workbook xlWorkBook = null;
            Excel.Worksheet xlWorkSheet = null;

            try
            {
                // Starts an Excel instance through COM, which needs Excel on the machine; it stays
                // hidden while the workbook is read.
                xlApp = new Excel.Application();

                if (xlApp == null)
                {
                    Console.WriteLine("Excel not installed!!!");
                }

                xlApp.Visible = false;

                // Type.Missing fills each optional COM parameter so Excel applies its defaults.
                xlWorkBook = xlApp.Workbooks.Open(pathToImportFile,
                                                  Type.Missing,
                                                  Type.Missing,
                                                  Type.Missing,
                                                  Type.Missing,
                                                  Type.Missing,
                                                  Type.Missing,
                                                  Type.Missing,
                                                  Type.Missing,
                                                  Type.Missing,
                                                  Type.Missing,
                                                  Type.Missing,
                                                  Type.Missing,
                                                  Type.Missing,
                                                  Type.Missing);

                // The sheet is found by name. An unknown name throws, the outer catch logs it,
                // and an empty list is returned.
                xlWorkSheet = ((Excel.Worksheet)xlWorkBook.Worksheets[spreadSheet]);
                Excel.Range xlRange = xlWorkSheet.UsedRange;

                // Row count of the used range, used only to cap lastRow, so a lastRow beyond the
                // filled rows is cut down to it.
                int rowCount = xlWorkSheet.UsedRange.Rows.Count;              

                // Row 1 holds the headers CreateXLSFile writes, so reading starts at row 2 at the
                // earliest.
                if (firstRow < 2)
                {
                    firstRow = 2;
                }

                if (lastRow > rowCount)
                {
                    lastRow = rowCount;
                }

                // Inclusive range; when lastRow is below firstRow after clamping, no rows are read
                // and an empty list is returned.
                for (numOfRows = firstRow; numOfRows <= lastRow; numOfRows++)
                {
                    ImportFileRow receivedRow = new ImportFileRow();
                    int importColumnNumber = numOfRows;

                    try
                    {
                        // Spreadsheet columns are 1-based: name in 1, X, Y and Z in 2 to 4,
                        // comment in 7, UDA 1 to 8 in 8 to 15, and so on. This differs from the
                        // text-file word positions.
                        receivedRow.cpName          = GetStringValueFromCell(xlWorkSheet, numOfRows, 1);
                        // GetDoubleValueFromCell returns 0 for an empty or unreadable cell, so
                        // unlike the text import a blank coordinate becomes 0 instead of stopping
                        // the import.
                        receivedRow.origin.X        = GetDoubleValueFromCell(xlWorkSheet, numOfRows, 2, 0);
                        receivedRow.origin.Y        = GetDoubleValueFromCell(xlWorkSheet, numOfRows, 3, 0);
                        receivedRow.origin.Z        = GetDoubleValueFromCell(xlWorkSheet, numOfRows, 4, 0);
                        // The comment is read from column 7 here, while the text import leaves
                        // that field unset.
                        receivedRow.comment         = GetStringValueFromCell(xlWorkSheet, numOfRows, 7);
                        receivedRow.uda1            = GetStringValueFromCell(xlWorkSheet, numOfRows, 8);
                        receivedRow.uda2            = GetStringValueFromCell(xlWorkSheet, numOfRows, 9);
                        receivedRow.uda3            = GetStringValueFromCell(xlWorkSheet, numOfRows, 10);
                        receivedRow.uda4            = GetStringValueFromCell(xlWorkSheet, numOfRows, 11);
                        receivedRow.uda5            = GetStringValueFromCell(xlWorkSheet, numOfRows, 12);
                        receivedRow.uda6            = GetStringValueFromCell(xlWorkSheet, numOfRows, 13);
                        receivedRow.uda7            = GetStringValueFromCell(xlWorkSheet, numOfRows, 14);
                        receivedRow.uda8            = GetStringValueFromCell(xlWorkSheet, numOfRows, 15);
                        receivedRow.profile         = GetStringValueFromCell(xlWorkSheet, numOfRows, 16);
                        receivedRow.material        = GetStringValueFromCell(xlWorkSheet, numOfRows, 17);
                        receivedRow.Class           = GetStringValueFromCell(xlWorkSheet, numOfRows, 18);
                        receivedRow.partPrefix      = GetStringValueFromCell(xlWorkSheet, numOfRows, 19);
                        receivedRow.assemblyPrefix  = GetStringValueFromCell(xlWorkSheet, numOfRows, 20);
                        // The row's current start number is passed as the fallback, so an empty or
                        // non-integer cell keeps the ImportFileRow default; a cell holding 12
                        // arrives as the text "12" and converts to 12.
                        receivedRow.partStartNo     = GetIntValueFromCell(xlWorkSheet, numOfRows, 21, receivedRow.partStartNo);
                        receivedRow.assemblyStartNo = GetIntValueFromCell(xlWorkSheet, numOfRows, 22, receivedRow.assemblyStartNo);
                        receivedRow.finish          = GetStringValueFromCell(xlWorkSheet, numOfRows, 23);

                        // Added only after every cell read in the row succeeded.
                        importedData.Add(receivedRow);
                    }
                    catch (System.Exception ex)
                    {
                        // The logged number is the sheet row minus one, e.g. a failure on row 5
                        // reports 4.
                        importColumnNumber -= 1;
                        
                        string s = Localization.GetText(constants.WRONGFORMAT) + ": " +
                                    importColumnNumber + ".";

                        WriteErrorMessage(dirLogFile, s);
                        allOk.allDone = false;

                        // Stops reading, so rows after the failing one are not imported; earlier
                        // rows stay in the result.
                        break; //for --- numOfRows <= lastRow
                    }//catch

                }//for --- numOfRows <= lastRow
            }
            catch (System.Exception ex)
            {
                // Errors from opening the workbook, finding the sheet or reading the used range
                // end up here; they are logged and clear allOk.allDone, and cleanup still runs
                // below.
                string errorMessage = Localization.GetText(constants.FILE) + pathToImportFile + "'" + Localization.GetText(constants.COULDNTREAD);
                WriteErrorMessage(dirLogFile, errorMessage);
                allOk.allDone = false;
                
            }

            //close excel file and release objects
            ReleaseExcelObjects(xlApp, xlWorkBook, xlWorkSheet);

            return importedData;

        }//ImportExcelFile


        #region MethodsForExcelObject

        /// <summary>
        /// Closes the workbook, quits Excel, then releases the sheet, workbook and application
        /// references in that order; any exception ends the method silently and skips the remaining
        /// steps, so the caller always continues to its return.
        /// </summary>
        private void ReleaseExcelObjects(Excel.Application xlApp, Excel.Workbook xlWorkBook, Excel.Worksheet xlWorkSheet)
        {

            try
            {
                xlWorkBook.Close(Type.Missing, Type.Missing, Type.Missing);

                // Quit runs after Close and before the references are released.
                xlApp.Quit();
                ReleaseObject(xlWorkSheet);
                ReleaseObject(xlWorkBook);
                ReleaseObject(xlApp);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Returns "" for an empty cell and otherwise the cell value converted to text with the
        /// thread culture, so a numeric 2.5 comes back as "2.5" under an English culture and "2,5"
        /// under a Czech one; GetDoubleFromString reads both.
        /// </summary>
        private string GetStringValueFromCell(Excel.Worksheet xlWorkSheet, int rowNumber, int columnNumber)
        {
            string resultCell = "";

            //if worksheet.Cells[row,column].Value != null
            if (xlWorkSheet.Cells[rowNumber, columnNumber].Value != null)
            {
                resultCell = Convert.ToString(xlWorkSheet.Cells[rowNumber, columnNumber].Value);
            }

            return resultCell;
        }

        /// <summary>
        /// Any failure to convert, including an empty cell or text such as "A1" or "12.5", falls
        /// back to intDefaultValue.
        /// </summary>
        private int GetIntValueFromCell(Excel.Worksheet xlWorkSheet, int rowNumber, int columnNumber, int intDefaultValue)
        {
            int numberInCell = intDefaultValue;
            
            try
            {
                numberInCell = Convert.ToInt32(GetStringValueFromCell(xlWorkSheet, rowNumber, columnNumber));
            }
            catch (Exception ex)
            {

            }

            return numberInCell;
        }

        /// <summary>
        /// Same fallback pattern for coordinates: the cell text goes through GetDoubleFromString,
        /// and an empty or non-numeric cell yields doubleDefaultValue.
        /// </summary>
        private double GetDoubleValueFromCell(Excel.Worksheet xlWorkSheet, int rowNumber, int columnNumber, double doubleDefaultValue)
        {
            double CoordinateInCell = doubleDefaultValue;

            try
            {
                CoordinateInCell = GetDoubleFromString(GetStringValueFromCell(xlWorkSheet, rowNumber, columnNumber));
            }
            catch (Exception ex)
            {

            }

            return CoordinateInCell;
        }
        #endregion

        /// <summary>
        /// Writes data rows to MS Excel file. Works only with <b>xlsx</b> (xml excel spreadsheet) <b>format!</b>.
        /// </summary>
        /// <param name="pathToExportFile">Full path to the MS Excel file.</param>
        /// <param name="selectedObjectsInModel">ArrayList containing selected parts or beam/plates parts within assemblies.</param>
        /// <param name="checkedUCSDataList">List of UCS of commercial objects with their data.</param>
        /// <param name="optDecimalNumber">Selected option for the number of decimal places stored in .txt files.</param>
        /// <param name="decimalSeparator">Selected option for point or comma decimal separators .txt files.</param>
        /// <param name="divideUnitsIndex">Selected option for the units (indicating coordinate system units) stored in .txt files.</param>
        /// <param name="checkUnits">Flag indicating whether there are set unit separators.</param>
        /// <param name="checkDecimalNumber">Flag indicating whether there are set number of decimal places.</param>
        /// <param name="checkDecimalSeparator">Flag indicating whether there are set separators for decimal places.</param>
        /// <param name="allOK">Reference to object determining if an exception occurred during operations.</param>
        public void CreateXLSFile(string pathToExportFile,
                          ArrayList selectedObjectsInModel,
                          List<UCSData> checkedUCSDataList,
                          string optDecimalNumber,
                          int decimalSeparator,
                          int divideUnitsIndex,
                          bool checkUnits,
                          bool checkDecimalNumber,
                          bool checkDecimalSeparator,
                          ref AllOk allOK)
        {
            // SetPlane gets the model here; the parts are added to it below and it is begun once
            // per coordinate system before their points are read.
            pelnovel.SetPlane _SetPlane = new pelnovel.SetPlane(model);

            Excel.Application xlApp = new Excel.Application();

            if (xlApp == null)
            {
                Console.WriteLine("Excel not installed!!!");
            }

            xlApp.Visible = false;
            // Workbooks.Add creates a new workbook in the hidden instance; it is saved under
            // pathToExportFile at the end.
            Excel.Workbook xlWorkBook = xlApp.Workbooks.Add(Type.Missing);
            // Excel interop collections are 1-based, so index 1 is the first sheet of the new
            // workbook.
            Excel.Worksheet xlWorkSheet = ((Excel.Worksheet)xlWorkBook.Worksheets[1]);
            xlWorkSheet.Name = "Coordinate Points";

            Excel.Range xlRange = xlWorkSheet.UsedRange;

            int rowCount = xlWorkSheet.UsedRange.Rows.Count;

            // Document properties of the saved file; Creation Date is stamped with the export
            // time.
            xlWorkBook.BuiltinDocumentProperties["Title"] = "Coordinate Points Export";
            xlWorkBook.BuiltinDocumentProperties["Author"] = "Coordinate Points Export";
            xlWorkBook.BuiltinDocumentProperties["Creation Date"] = DateTime.Now;

            // Each selected element is cast to Part by the foreach and added to the SetPlane once,
            // before any coordinate system is begun; RemoveAllModelObjects after the loop clears
            // them again.
            foreach (Part part in selectedObjectsInModel)
            {
                _SetPlane.AddModelObjects(new Tekla.Structures.Model.ModelObject[] {part});
            }

            #region HEADERS
            // Row 1 headers; their column order matches the columns ImportExcelFile reads, so an
            // exported file can be imported again from row 2.
            xlWorkSheet.Cells[1, 1] = "CP_NAME";
            xlWorkSheet.Cells[1, 2] = "CP_POINT_COORDINATE_X";
            xlWorkSheet.Cells[1, 3] = "CP_POINT_COORDINATE_Y";
            xlWorkSheet.Cells[1, 4] = "CP_POINT_COORDINATE_Z";
            xlWorkSheet.Cells[1, 5] = "FAB_ID";
            xlWorkSheet.Cells[1, 6] = "FAB_POINT_ID";
            xlWorkSheet.Cells[1, 7] = "FAB_POINT_COMMENT";
            xlWorkSheet.Cells[1, 8] = "UDA_1";
            xlWorkSheet.Cells[1, 9] = "UDA_2";
            xlWorkSheet.Cells[1, 10] = "UDA_3";
            xlWorkSheet.Cells[1, 11] = "UDA_4";
            xlWorkSheet.Cells[1, 12] = "UDA_5";
            xlWorkSheet.Cells[1, 13] = "UDA_6";
            xlWorkSheet.Cells[1, 14] = "UDA_7";
            xlWorkSheet.Cells[1, 15] = "UDA_8";
            xlWorkSheet.Cells[1, 16] = "PROFILE";
            xlWorkSheet.Cells[1, 17] = "MATERIAL";
            xlWorkSheet.Cells[1, 18] = "CLASS";
            xlWorkSheet.Cells[1, 19] = "PART_PREFIX";
            xlWorkSheet.Cells[1, 20] = "ASSEMBLY_PREFIX";
            xlWorkSheet.Cells[1, 21] = "PART_START_NUMBER";
            xlWorkSheet.Cells[1, 22] = "ASSEMBLY_START_NUMBER";
            xlWorkSheet.Cells[1, 23] = "FINISH";
            #endregion

            // setSeparator fills sepU with the mark to replace and sepD with its replacement.
            string sepU = "";
            string sepD = "";
            setSeparator(ref sepD, ref sepU, decimalSeparator);

            // Starts at 1 so an unknown unit index, which GetDivideNumber leaves alone, keeps
            // coordinates unscaled.
            double divideNumber = 1;
            GetDivideNumber(ref divideNumber, divideUnitsIndex);

            //for rounding
            string optionDN = optDecimalNumber;
            // Two decimal places are used when the option string is empty; the same value rounds
            // the coordinates in the duplicate log lines.
            int preciseness = 2;
            if(optionDN != ""){
                preciseness = int.Parse(optionDN);                 
            }


            List<string> udaWritten = new List<string>();
            List<string> udaNotWritten = new List<string>();
            // Data begins on row 2 under the headers and advances only when a row is written, so
            // skipped parts leave no gaps.
            int currentRow = 2;

            // The outer loop runs over coordinate systems and the inner over parts, so rows are
            // grouped by coordinate system and a part can appear once in each; with 2 systems and
            // 3 uniquely named parts, rows 2 to 7 are filled.
            for (int i = 0; i < checkedUCSDataList.Count; i++)
            {
                // Both lists restart for each coordinate system, so a name counts as a duplicate
                // only within one system's pass and may be written again for the next system.
                udaWritten = new List<string>();
                udaNotWritten = new List<string>();

                UCSData d = checkedUCSDataList[i];
                // Begin and End bracket each pass, so every part point below is read while
                // SetPlane has been begun with this system's origin and axis vectors.
                _SetPlane.Begin(d.origin, d.vectorX, d.vectorY);
                for (int j = 0; j < selectedObjectsInModel.Count; j++)
                {
                    Tekla.Structures.Model.Part part = selectedObjectsInModel[j] as Tekla.Structures.Model.Part;

                    Point or = null;
                    // checkUXP picks the reference point according to the part's type.
                    checkUXP(ref or, part);

                    string udaPoint = "";
                    // The fabrication point name user property decides the rest of the loop: an
                    // empty name gives no row, and a repeated name is logged instead of written.
                    part.GetUserProperty(constants.FABRICATION_POINT_NAME, ref udaPoint);

                    bool TheSame = false;
                    // A duplicate gets a log entry of date, time, part ID, rounded X, Y and Z and
                    // the name; month and day are not zero-padded.
                    if (udaWritten.Contains(udaPoint) && udaPoint != "")
                    {
                        string PointError = "";
                        DateTime ObjectDateTime = DateTime.Now;
                        // TimeOfDay prints as hh:mm:ss with an optional fraction after a '.', so
                        // element 0 keeps hours, minutes and seconds.
                        string[] TimeSplit = ObjectDateTime.TimeOfDay.ToString().Split('.');
                        PointError = PointError +
                                     ObjectDateTime.Year + "-" +
                                     ObjectDateTime.Month + "-" +
                                     ObjectDateTime.Day + ";" +
                                     TimeSplit[0];
                        PointError = PointError + ";" + part.Identifier.ID;
                        Point _PointForErrorMessage = null;
                        checkUXP(ref _PointForErrorMessage, part);
                        // Rounded with the export precision but without unit scaling or separator
                        // swapping, so the log shows the point as read.
                        PointError += ";Point X:" + Math.Round(_PointForErrorMessage.X, preciseness) +
                                     ";Y:" + Math.Round(_PointForErrorMessage.Y, preciseness) +
                                     ";Z:" + Math.Round(_PointForErrorMessage.Z,preciseness);
                        PointError += ";UDA Name: " + udaPoint;
                        // The entry already ends in a line break and WriteLine adds another when
                        // it is logged, so entries are separated by blank lines.
                        PointError += "\r\n";
                        udaNotWritten.Add(PointError);
                        TheSame = true;
                    }
                    else
                    {
                        // The first occurrence of each non-empty name is recorded, so the first
                        // part in selection order with that name keeps the row.
                        if (udaPoint != "")
                        {
                            udaWritten.Add(udaPoint);
                        }
                        TheSame = false;
                    }
                    // Only parts with a name that is new in this pass get a row.
                    if (udaPoint != "" && TheSame == false)
                    {
                        xlWorkSheet.Cells[currentRow, 1] = udaPoint;

                        string cor_X = "", cor_Y = "", cor_Z = "";
                        // getCoordinates returns text already scaled, rounded and
                        // separator-swapped as the three check flags choose.
                        getCoordinates(or, out cor_X, out cor_Y, out cor_Z, divideNumber, sepU, sepD, preciseness, checkUnits, checkDecimalNumber, checkDecimalSeparator);

                        #region COORDINATES
                        //x
                        xlWorkSheet.Cells[currentRow, 2].NumberFormat = replacer(optDecimalNumber);
                        // Every '.' becomes ',' before the text is stored, whatever separator
                        // getCoordinates produced; the number format from replacer uses the thread
                        // culture's mark, e.g. "0,000" for 3 places under Czech settings.
                        xlWorkSheet.Cells[currentRow, 2] = cor_X.Replace(".", ",");
                        //y
                        xlWorkSheet.Cells[currentRow, 3].NumberFormat = replacer(optDecimalNumber);
                        xlWorkSheet.Cells[currentRow, 3] = cor_Y.Replace(".", ",");
                        //z
                        xlWorkSheet.Cells[currentRow, 4].NumberFormat = replacer(optDecimalNumber);
                        xlWorkSheet.Cells[currentRow, 4] = cor_Z.Replace(".", ",");
                        #endregion

                        // Format "0" shows the whole-number IDs without decimals.
                        xlWorkSheet.Cells[currentRow, 5].NumberFormat = "0";
                        xlWorkSheet.Cells[currentRow, 5] = part.Identifier.ID;
                        xlWorkSheet.Cells[currentRow, 6].NumberFormat = "0";
                        // UCS_X_ID and UCS_X_comment come from the coordinate system of this pass,
                        // not from the part.
                        xlWorkSheet.Cells[currentRow, 6] = d.UCS_X_ID;
                        xlWorkSheet.Cells[currentRow, 7] = d.UCS_X_comment;

                        #region import uda
                        // k runs from 1 to 8; the UDA name is the constant with k appended, and
                        // its value goes to columns 8 to 15 under UDA_1 to UDA_8.
                        for (int k = 1; k < 9; k++)
                        {
                            string udaValue = "";
                            part.GetUserProperty(constants.FABRICATION_POINT_2_8_VARIANT_UDA + k, ref udaValue);
                            xlWorkSheet.Cells[currentRow, 7 + k] = udaValue;
                        }
                        #endregion

                        xlWorkSheet.Cells[currentRow, 16] = part.Profile.ProfileString;
                        xlWorkSheet.Cells[currentRow, 17] = part.Material.MaterialString;
                        xlWorkSheet.Cells[currentRow, 18].NumberFormat = "0";
                        // Class is written under a whole-number format, so a numeric class
                        // displays without decimals.
                        xlWorkSheet.Cells[currentRow, 18] = part.Class;
                        xlWorkSheet.Cells[currentRow, 19] = part.PartNumber.Prefix;
                        xlWorkSheet.Cells[currentRow, 20] = part.AssemblyNumber.Prefix;
                        xlWorkSheet.Cells[currentRow, 21].NumberFormat = "0";
                        xlWorkSheet.Cells[currentRow, 21] = part.PartNumber.StartNumber;
                        xlWorkSheet.Cells[currentRow, 22].NumberFormat = "0";
                        xlWorkSheet.Cells[currentRow, 22] = part.AssemblyNumber.StartNumber;
                        xlWorkSheet.Cells[currentRow, 23] = part.Finish;
                        // Moves to the next row only after all 23 columns are filled.
                        currentRow += 1;
                    }
                }
                _SetPlane.End();
            }
            // Removes the parts that were added to the SetPlane before the loop.
            _SetPlane.RemoveAllModelObjects();

            // With alerts off, SaveAs replaces an existing file at the path without asking.
            xlApp.DisplayAlerts = false;
            xlWorkBook.SaveAs(pathToExportFile,
                              Type.Missing,
                              Type.Missing,
                              Type.Missing,
                              Type.Missing,
                              Type.Missing,
                              Excel.XlSaveAsAccessMode.xlNoChange,
                              Excel.XlSaveConflictResolution.xlLocalSessionChanges,
                          Type.Missing,
                          Type.Missing,
                          Type.Missing,
                          Type.Missing);
            // The workbook is closed and Excel released right after saving, before the log file is
            // written.
            ReleaseExcelObjects(xlApp, xlWorkBook, xlWorkSheet);

            // The export log goes to the model folder, not to a caller-given folder as in the
            // imports.
            string errorFilePath = model.GetInfo().ModelPath;
            errorFilePath = errorFilePath + "\\ExchangeCoordinatePoints.log";

            // The list read here is the one filled during the last coordinate-system pass, because
            // the lists are recreated at the start of each pass.
            if (udaNotWritten.Count != 0) //there were 2 points with the same name
            {
                string PointError = Localization.GetText(constants.SAMEUDACPNAME);
                // The user sees one localized notice; the per-point details go only to the log.
                MessageBox.Show(PointError);


                // Append mode creates the log when missing and keeps earlier entries.
                FileStream errorFileErrr = new FileStream(errorFilePath, FileMode.Append, FileAccess.Write);
                StreamWriter eSrW = new StreamWriter(errorFileErrr);

                for (int q = 0; q < udaNotWritten.Count; q++)
                {
                    string line = udaNotWritten[q];
                    eSrW.WriteLine(line);
                }
                
                eSrW.Close();
                allOK.allDone = false;                
            }

            // This method only ever clears allOK.allDone, so a false set by the caller's earlier
            // steps also suppresses the success line.
            if (allOK.allDone) //got out of all functions without any problem
            {
                FileStream errorFile = new FileStream(errorFilePath, FileMode.Append, FileAccess.Write);
                StreamWriter eSWr = new StreamWriter(errorFile);
                string returnError = "";
                DateTime objectDateTime = DateTime.Now;
                string[] timeOfDay = objectDateTime.TimeOfDay.ToString().Split('.');
                returnError = returnError +
                              objectDateTime.Year + "-" +
                              objectDateTime.Month + "-" +
                              objectDateTime.Day + ";" +
                              timeOfDay[0];

                // Success line is the date and time followed by the localized success text.
                eSWr.WriteLine(returnError + ";" + Localization.GetText(constants.SUCCEXPORT));
                eSWr.Close();
            }

        }//CreateXLSFile

        /// <summary>
        /// Releases one COM reference and then forces a garbage collection in finally, so the Excel
        /// process can exit once its references are gone; errors such as a null or non-COM argument
        /// are swallowed.
        /// </summary>
        public void ReleaseObject(object obj)
        {
            try
            {
                Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
            }
            finally
            {
                GC.Collect();
            }
        }


        /// <summary>
        /// Writes data rows to CSV file.
        /// </summary>
        /// <param name="path">Full path to the CSV file.</param>
        /// <param name="selectedObejctsInModel">ArrayList containing selected parts or beam/plates parts within assemblies.</param>
        /// <param name="checkedUCSDataList">List of UCS of commercial objects with their data.</param>
        /// <param name="decimalSeparator">Selected option for point or comma decimal separators .txt files.</param>
        /// <param name="divideUnitsIndex">Selected option for the units (indicating coordinate system units) stored in .txt files.</param>
        /// <param name="optDecimalNumber">Selected option for the number of decimal places stored in .txt files.</param>
        /// <param name="checkUnits">Flag indicating whether there are set unit separators.</param>
        /// <param name="checkDecimalNumber">Flag indicating whether there are set number of decimal places.</param>
        /// <param name="checkDecimalSeparator">Flag indicating whether there are set separators for decimal places.</param>
        /// <param name="allOK">Reference to object determining if an exception occurred during operations.</param>
        public void CreateAndWriteToFile(string path,
                                              ArrayList selectedObejctsInModel,
                                              List<UCSData> checkedUCSDataList,
                                              int decimalSeparator,
                                              int divideUnitsIndex,
                                              string optDecimalNumber,
                                              bool checkUnits,
                                              bool checkDecimalNumber,
                                              bool checkDecimalSeparator,
                                              ref AllOk allOK)
        {
            // Same SetPlane pattern as in CreateXLSFile: parts added first, begun once per
            // coordinate system, cleared after the loop.
            pelnovel.SetPlane _SetPlane = new pelnovel.SetPlane(model);

            // FileMode.Create truncates an existing file, so each export replaces the previous
            // content at the path.
            FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write);


            StreamWriter sW = new StreamWriter(fileStream);

            foreach (Part part in selectedObejctsInModel)
            {
                _SetPlane.AddModelObjects(new Tekla.Structures.Model.ModelObject[] {part});
            }

            // sWrit and sW refer to the same writer; closing sW after the loop ends all writing.
            StreamWriter sWrit = sW;

            // Header lists the same 23 field names as the Excel export, each followed by ';', the
            // last one included.
            string sentence = "CP_NAME;CP_POINT_COORDINATE_X;CP_POINT_COORDINATE_Y;CP_POINT_COORDINATE_Z;FAB_ID;FAB_POINT_ID;FAB_POINT_COMMENT;UDA_1;UDA_2;UDA_3;UDA_4;UDA_5;UDA_6;UDA_7;UDA_8;PROFILE;MATERIAL;CLASS;PART_PREFIX;ASSEMBLY_PREFIX;PART_START_NUMBER;ASSEMBLY_START_NUMBER;FINISH;";

            sWrit.WriteLine(sentence);

            string sepU = "";
            string sepD = "";
            setSeparator(ref sepD, ref sepU, decimalSeparator);

            //output
            double divideNumber = 1.0;
            GetDivideNumber(ref divideNumber, divideUnitsIndex);

            //for rounding
            string optionDN = optDecimalNumber;
            // The log path is worked out before the precision is parsed so the catch below can
            // write to it.
            string errorFilePath = model.GetInfo().ModelPath;
            errorFilePath = errorFilePath + "\\ExchangeCoordinatePoints.log";
            int preciseness = 2;
            // A non-numeric option shows and logs the localized rounding message, falls back to 2
            // places and clears allOK.allDone, so no success line is written later.
            if (optionDN != "")
            {
                try {
                    preciseness = int.Parse(optionDN); 
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(Localization.GetText(constants.ROUNDINGSTRING));
                    FileStream eFSt = new FileStream(errorFilePath, FileMode.Append, FileAccess.Write);
                    StreamWriter eSrW = new StreamWriter(eFSt);
                    eSrW.WriteLine(Localization.GetText(constants.ROUNDINGSTRING));
                    eSrW.Close();

                    preciseness = 2;
                    allOK.allDone = false;
                }
            }
            List<string> udaWritten = new List<string>();
            List<string> udaNotWritten = new List<string>();

            // Same order as the Excel export: coordinate systems outside, parts inside, with the
            // duplicate lists recreated per system.
            for (int u = 0; u < checkedUCSDataList.Count; u++)
            {
                udaWritten = new List<string>();
                udaNotWritten = new List<string>();

                UCSData d = checkedUCSDataList[u];
                _SetPlane.Begin(d.origin, d.vectorX, d.vectorY);

                for (int i = 0; i < selectedObejctsInModel.Count; i++)
                {
                    Tekla.Structures.Model.Part part = selectedObejctsInModel[i] as Tekla.Structures.Model.Part;

                    Point or = null;
                    // Reference point is read after Begin for this coordinate system, as in the
                    // Excel export.
                    checkUXP(ref or, part);

                    string udaPoint = "";
                    part.GetUserProperty(constants.FABRICATION_POINT_NAME, ref udaPoint);
                    bool TheSame = false;
                    // Same duplicate handling as the Excel export: an empty name gives no row, and
                    // a repeat within this pass becomes a log entry.
                    if (udaWritten.Contains(udaPoint) && udaPoint != "")
                    {
                        string PointError = "";
                        DateTime ObjectDateTime = DateTime.Now;
                        string[] TimeSplit = ObjectDateTime.TimeOfDay.ToString().Split('.');
                        PointError = PointError +
                                     ObjectDateTime.Year + "-" +
                                     ObjectDateTime.Month + "-" +
                                     ObjectDateTime.Day + ";" +
                                     TimeSplit[0];
                        PointError = PointError + ";" + part.Identifier.ID;
                        Point _PointForErrorMessage = null;
                        checkUXP(ref _PointForErrorMessage, part);
                        PointError += ";Point X:" + Math.Round(_PointForErrorMessage.X, preciseness) +
                                     ";Y:" + Math.Round(_PointForErrorMessage.Y, preciseness) +
                                     ";Z:" + Math.Round(_PointForErrorMessage.Z, preciseness);
                        PointError += ";UDA Name: " + udaPoint;
                        PointError += "\r\n";
                        udaNotWritten.Add(PointError);
                        TheSame = true;
                    }
                    else
                    {
                        if (udaPoint != "")
                        {
                            udaWritten.Add(udaPoint);
                        }
                        TheSame = false;
                    }
                    if(udaPoint != "" && TheSame == false)
                    {
                        // Each field is followed by constants.CSV_SEPARATOR, the last one
                        // included, so every data row ends with a separator like the header.
                        sWrit.Write(udaPoint + constants.CSV_SEPARATOR);
                        string cor_X = "", cor_Y = "", cor_Z = "";
                        // Unlike the Excel export, the coordinate text is written as
                        // getCoordinates returns it, without a forced '.' to ',' replacement.
                        getCoordinates(or, out cor_X, out cor_Y, out cor_Z, divideNumber, sepU, sepD, preciseness, checkUnits, checkDecimalNumber, checkDecimalSeparator);
                        sWrit.Write(cor_X + constants.CSV_SEPARATOR);
                        sWrit.Write(cor_Y + constants.CSV_SEPARATOR);
                        sWrit.Write(cor_Z + constants.CSV_SEPARATOR);


                        sWrit.Write(part.Identifier.ID + constants.CSV_SEPARATOR);
                        sWrit.Write(d.UCS_X_ID + constants.CSV_SEPARATOR);
                        sWrit.Write(d.UCS_X_comment + constants.CSV_SEPARATOR);

                        // UDA 1 to 8 in order, using the same name pattern as the Excel export.
                        for (int j = 1; j < 9; j++)
                        {
                            string udaValue = "";
                            part.GetUserProperty(constants.FABRICATION_POINT_2_8_VARIANT_UDA + j, ref udaValue);
                            sWrit.Write(udaValue + constants.CSV_SEPARATOR);
                        }
                        sWrit.Write(part.Profile.ProfileString + constants.CSV_SEPARATOR);
                        sWrit.Write(part.Material.MaterialString + constants.CSV_SEPARATOR);
                        sWrit.Write(part.Class + constants.CSV_SEPARATOR);
                        sWrit.Write(part.PartNumber.Prefix + constants.CSV_SEPARATOR);
                        sWrit.Write(part.AssemblyNumber.Prefix + constants.CSV_SEPARATOR);
                        sWrit.Write(part.PartNumber.StartNumber + constants.CSV_SEPARATOR);
                        sWrit.Write(part.AssemblyNumber.StartNumber + constants.CSV_SEPARATOR);
                        sWrit.Write(part.Finish + constants.CSV_SEPARATOR);
                        sWrit.WriteLine();
                    }
                }

                // Ends this system's pass before the next Begin.
                _SetPlane.End();
            }

            // Closing flushes all rows; the log handling below doesn't touch the CSV.
            sW.Close();
            _SetPlane.RemoveAllModelObjects();

            // Reads the duplicate list left by the last coordinate-system pass.
            if (udaNotWritten.Count != 0) //there were 2 points with the same name
            {
                string PointError = Localization.GetText(constants.SAMEUDACPNAME);
                MessageBox.Show(PointError);

                FileStream errorFileErrr = new FileStream(errorFilePath, FileMode.Append, FileAccess.Write);
                StreamWriter eSrW = new StreamWriter(errorFileErrr);

                for (int q = 0; q < udaNotWritten.Count; q++)
                {
                    string line = udaNotWritten[q];
                    eSrW.WriteLine(line);
                }

                eSrW.Close();
                allOK.allDone = false;
            }

            // Written only if neither the caller nor this method cleared allOK.allDone.
            if (allOK.allDone) //got out of all functions without any problem
            {
                FileStream errorFile = new FileStream(errorFilePath, FileMode.Append, FileAccess.Write);
                StreamWriter eSWr = new StreamWriter(errorFile);
                string returnError = "";
                DateTime objectDateTime = DateTime.Now;
                string[] timeOfDay = objectDateTime.TimeOfDay.ToString().Split('.');
                returnError = returnError +
                              objectDateTime.Year + "-" +
                              objectDateTime.Month + "-" +
                              objectDateTime.Day + ";" +
                              timeOfDay[0];
                
                eSWr.WriteLine(returnError + ";" + Localization.GetText(constants.SUCCEXPORT));
                eSWr.Close();
            }
            
        }//CreateAndWriteToFile



        #region METHODS

        /// <summary>
        /// Order matters: scale, round, convert, swap. Example: X = 1234.5678 with divideNumber
        /// 1000 and 2 places becomes 1.2345678, then 1.23, then "1.23" under an English culture,
        /// and "1,23" when '.' is swapped for ','. Convert.ToString uses the thread culture, so the
        /// text before swapping depends on SetEnglishCultureInfo or SetCzechCultureInfo.
        /// </summary>
        private void getCoordinates(Point p, out string x, out string y, out string z, double divideNumber, string sepU, string sepD, int preciseness, 
                            bool checkUnits, bool checkDecimalNumber, bool checkDecimalSeparator)
        {
            double xx = p.X;
            double yy = p.Y;
            double zz = p.Z;

            // With checkUnits off, divideNumber is ignored and the values stay in model units.
            if (checkUnits)
            {
                xx = xx / divideNumber;
                yy = yy / divideNumber;
                zz = zz / divideNumber;
            }

            if (checkDecimalNumber)
            {
                // Math.Round uses round-half-to-even by default.
                xx = Math.Round(xx, preciseness);
                yy = Math.Round(yy, preciseness);
                zz = Math.Round(zz, preciseness);
            }

            x = Convert.ToString(xx);
            y = Convert.ToString(yy);
            z = Convert.ToString(zz);

            // With the flag off, the culture's own decimal mark stays in the text.
            if (checkDecimalSeparator)
            {
                x = x.Replace(sepU, sepD);
                y = y.Replace(sepU, sepD);
                z = z.Replace(sepU, sepD);
            }
        }

        /// <summary>
        /// Sets the number by which the coordinates are divided for the selected units.
        /// </summary>
        /// <param name="divideWith">The reference variable for the divisor.</param>
        /// <param name="divideUnitsIndex">Selected option for the units.</param>
        public void GetDivideNumber(ref double divideWith, int divideUnitsIndex)
        {
            // Index 0 keeps model units, 1 divides by 1000 (e.g. 2500 becomes 2.5), 2 divides by
            // constants.INCH; any other index returns without touching divideWith, so the caller's
            // preset value stays.
            int index = divideUnitsIndex;
            switch (index)
            {
                case 0:
                    divideWith = 1;//without transformation
                    break;
                case 1:
                    divideWith = 1000; // transformation to m
                    break;
                case 2:
                    divideWith = constants.INCH; //transforming to inch
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// sep1 receives the mark to look for and sep2 its replacement; callers pass sepD as sep2
        /// and sepU as sep1. Index 0 maps '.' to ',', index 1 maps ',' to '.', and any other index
        /// leaves both unchanged.
        /// </summary>
        private void setSeparator(ref string sep2, ref string sep1, int decSeparator)
        {
            int index = decSeparator;

            switch (index)
            {
                case 0: // POINT SEPARATOR
                    sep1 = ".";
                    sep2 = ",";
                    // Returning here skips the final assignment, which only the comma case
                    // reaches.
                    return;
                case 1: // COMMA SEPEARTOR
                    sep1 = ",";
                    break;
                default:
                    return;
            }
            sep2 = ".";
        }

        /// <summary>
        /// Sets result by comparing part.ToString() with full type names: a ContourPlate or
        /// PolyBeam gives its first contour point copied into a new Point, and a Beam gives its
        /// StartPoint; for other types result keeps the value passed in.
        /// </summary>
        private void checkUXP(ref Point result, Part part)
        {
            // The contour-plate test is a separate if, so the Beam and PolyBeam checks below still
            // run afterwards.
            bool isContourPlate = part.ToString() == "Tekla.Structures.Model.ContourPlate";
            if (isContourPlate)
            {
                ContourPlate contourPlate = part as ContourPlate;
                ContourPoint point = contourPlate.Contour.ContourPoints[0] as ContourPoint;
                result = new Point(point.X, point.Y, point.Z);
            }

            if (part.ToString() == "Tekla.Structures.Model.Beam")
            {
                Beam beam = part as Beam;
                // StartPoint is assigned as it is, not copied into a new Point as in the contour
                // cases.
                result = beam.StartPoint;
            }
            else if (part.ToString() == "Tekla.Structures.Model.PolyBeam")
            {
                PolyBeam poly = part as PolyBeam;
                ContourPoint point = poly.Contour.ContourPoints[0] as ContourPoint;
                result = new Point(point.X, point.Y, point.Z);
            }
        }

        /// <summary>
        /// Builds an Excel number format from "0", the thread culture's decimal mark and one zero
        /// per place: "3" gives "0.000" under en-US. Text that is not a number keeps 2 places, a
        /// negative count is reset to 2, and "0" gives "0." with a trailing mark.
        /// </summary>
        string replacer(string decimalNumber)
        {
            string separator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            int places = 2;
            int index;

            try
            {
                places = System.Convert.ToInt32(decimalNumber);
            }
            catch (System.Exception ex)
            {

            }
            if (places < 0)
            {
                places = 2;
            }
            string r = "0" + separator;
            for (index = 0; index < places; index++)
            {
                r = r + "0";
            }
            return r;
        }


        //removes not needed spaces in string a
        private static string RemoveSpacesBetweenSeparators(ref string a)
        {
            // Trims, then scans character pairs: on "; " it removes the space and re-checks the
            // same position without advancing, so runs of spaces after ';' all go, e.g. "A;   1 ;
            // 2" becomes "A;1 ;2". Spaces before ';' and after other separators are kept.
            int b = 0;
            a = a.Trim();
            // The Length - 1 bound keeps Substring(b, 2) in range and skips strings shorter than
            // 2.
            while (b < a.Length - 1)
            {
                if (a.Substring(b, 2) == "; ")
                {
                    a = a.Remove(b + 1, 1);
                }
                else
                {
                    b++;
                }
            }
            return a;
        }

        //removes not needed separators in curved brackets
        private static string RemoveSeparatorInCurvedBrackets(ref string a)
        {
            // Removes a '#' that directly precedes '1', e.g. "A#1B" becomes "A1B"; unlike the
            // space helper it does not trim first.
            int b = 0;
            while (b < a.Length - 1)
            {
                if (a.Substring(b, 2) == "#1")
                {
                    a = a.Remove(b, 1);
                }
                else
                {
                    b++;
                }
            }
            return a;
        }

        #endregion



        /// <summary>
        /// Sets only CurrentCulture, which drives number formatting, not CurrentUICulture, for the
        /// calling thread; false ignores user overrides of the culture settings. Afterwards
        /// getCoordinates prints decimals with '.' and replacer builds formats with '.'. Returns 1
        /// in every case.
        /// </summary>
        public static int SetEnglishCultureInfo()
        {
            CultureInfo culture = new CultureInfo("en-US", false);
            Thread.CurrentThread.CurrentCulture = culture;

            return 1;
        }

        /// <summary>
        /// Same for cs-CZ, whose decimal mark is ','; coordinates then print as "1,5" and replacer
        /// produces formats such as "0,00".
        /// </summary>
        public static int SetCzechCultureInfo()
        {
            CultureInfo culture = new CultureInfo("cs-CZ", false);
            Thread.CurrentThread.CurrentCulture = culture;

            return 1;
        }

        public static double GetDoubleFromString(string str)
        {
            // Any comma becomes a point and the text is parsed with the invariant culture, so
            // "1,5" and "1.5" both give 1.5 whatever the thread culture; text with both marks,
            // such as "1.234,5", becomes "1.234.5" and throws a FormatException, as does an empty
            // string.
            return Convert.ToDouble(str.Replace(',', '.'), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes a message to the log file and displays it on screen.
        /// </summary>
        /// <param name="dirLogFile">Path to the folder where the log file will be written.</param>
        /// <param name="errorMessage">Text of the error message.</param>
        public void WriteErrorMessage(string dirLogFile, string errorMessage)
        {
            // MessageBox.Show blocks until the user closes the dialog, so the line is logged only
            // afterwards.
            DialogResult dialogResult = MessageBox.Show(errorMessage);

            //set log file path
            string logFile = dirLogFile + "\\ExchangeCoordinatePoints.log";

            DateTime objectDateTime = DateTime.Now;
            string[] timeOfDay = objectDateTime.TimeOfDay.ToString().Split('.');
            // The date part already ends in ';' and another is added when writing, so each line
            // reads date;time;;message.
            string date = objectDateTime.Year + "-" +
                                objectDateTime.Month + "-" +
                                objectDateTime.Day + ";" +
                                timeOfDay[0] + ";";

            // Append mode creates the log when missing; the writer is closed right after the
            // single line.
            FileStream fileStream = new FileStream(logFile, FileMode.Append, FileAccess.Write);

            StreamWriter sW = new StreamWriter(fileStream);

            sW.WriteLine(date + ";" + errorMessage);

            sW.Close();

        }


    }//public class ReadWriteFile

}//namespace CS_Exchange_Coordinate_Points_m003
