/*
 * Reads rows from an Excel workbook through OLE DB into lists of row objects. ReadExcelFile picks
 * a Jet or ACE connection string from the path, opens the connection and passes it to
 * ReadExcelSheet. ReadExcelSheet fills a DataSet from one sheet and hands each row's cells to
 * ReadUDARow, sharing the row and column counters by ref. ReadUDARow splits the cells into UDA
 * names and parameter values and keeps rows that have at least one name. ReadArtRow maps fixed
 * columns onto an ArtNumberRow, and the string helpers clean and parse cell text. ReadSheetsNames
 * and ReadExcelFile show failures in message boxes instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using T3D = Tekla.Structures.Geometry3d;
using TSM = Tekla.Structures.Model;
using System.Collections;
using System.Data;
using System.Linq;
using System.Data.OleDb;
using static Tekla.Structures.Dialog.UIControls.LocalizeForm;

namespace JalmeRo
{
    /// <summary>
    /// Every member is static and the constructor keeps no state, so each call works only from its
    /// arguments.
    /// </summary>
    public class ReadFile
    {
        public ReadFile()
        {}
        /// <summary>
        /// Returns the name of every entry the provider reports as type TABLE, in schema order. On
        /// any failure the exception text is shown and the list gathered so far is returned, so an
        /// unreadable file gives an empty list rather than an exception.
        /// </summary>
        public static ArrayList ReadSheetsNames(string path)
        {

            ArrayList names = new ArrayList();
            try
            {
                string connectionString = "";
                // A path containing ".xlsx" anywhere uses the ACE 12.0 provider and any other path
                // uses Jet 4.0. HDR=YES treats the first sheet row as column headers, and IMEX=1
                // reads mixed columns as text.
                if (!path.Contains(".xlsx"))
                   connectionString= "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=\"Excel 8.0;HDR=YES;IMEX=1\"";
                else
                  connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;HDR=YES;IMEX=1\"";
                  
                  using (OleDbConnection con = new OleDbConnection(connectionString))
                  {
                
                
                  OleDbConnection oleCon = con;
                    oleCon.Open();
                    // The fourth restriction slot filters on table type.
                    DataTable _dataTable = oleCon.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

                    for (int i = 0; i < _dataTable.Rows.Count; i++)
                    {
                        string sheetName = _dataTable.Rows[i]["TABLE_NAME"].ToString();
                        names.Add(sheetName);
                    }
                  }
    

            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetText(ex.ToString()), 
                Localization.GetText("Read error"),
                MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return names;
        }
        
        /// <summary>
        /// The connection must already be open. Query errors are not caught here and reach the
        /// caller; ReadExcelFile catches them.
        /// </summary>
        public static ArrayList ReadExcelSheet(OleDbConnection con,  string sheetName, int noOfUDAS, int noOfParams)
        {
            
            ArrayList uDARowList = new ArrayList();

           
             
                // Any ']' is removed so the name stays inside the brackets, and '$' is appended to
                // address the whole worksheet.
                OleDbDataAdapter adapt = new OleDbDataAdapter("select * from [" + sheetName.Replace("]", "") + "$]", con);
                System.Data.DataSet sheetDataSet = new System.Data.DataSet();
                int filledRowCount = adapt.Fill(sheetDataSet);

                int firstRow;
                int lastRow;
                firstRow = Constants.FIRST_EXCEL_ROW_NO;
                // HDR=YES keeps the header row out of the DataSet, so data row k is sheet row k+1.
                // With 10 data rows, lastRow is 11, the sheet number of the last row.
                lastRow = sheetDataSet.Tables[0].Rows.Count + 1;

            // rowNo starts at 2 to match that numbering. The row reader can step it back on a read
            // error, while columnNo restarts at 0 for every row.
            int rowNo = 2;
            foreach (System.Data.DataRow dr in sheetDataSet.Tables[0].Rows)
            {
                bool read = false;
                object[] allCells = dr.ItemArray;
                int columnNo = 0;
                read = ReadUDARow(uDARowList, allCells, ref rowNo, firstRow, lastRow, ref columnNo, noOfUDAS, noOfParams);
                rowNo++;
                if(!read)
                    break;
            }
            

            
            return uDARowList;
        }

        /// <summary>
        /// Splits one row by column position: the first noOfUDAs cells become UDA names and the
        /// cells after them become parameter values. The bound is inclusive, so with noOfUDAs 2 and
        /// noOfParams 3, columns 0-1 are names, columns 2-5 are parameters and column 6 onward is
        /// ignored. Cells outside firstRow..lastRow are skipped but still advance columnNo.
        /// </summary>
        public static bool ReadUDARow(ArrayList rowList, object[] cells, ref int rowNo,int firstRow, int lastRow, ref int columnNo, int noOfUDAs, int noOfParams)
        {
            UDARow row = new UDARow();
            bool foundUDA = false;
            foreach (object cell in cells)
            {
                if (rowNo >= firstRow && rowNo <= lastRow)
                {
                    // A DBNull cell becomes the empty string, so blank cells compare equal to "".
                    // The left single quotation mark is replaced with a plain apostrophe.
                    string cellValue = cell.ToString();
                    cellValue = cellValue.Replace("‘", "'");
                    try
                    {
                        if (columnNo <= noOfUDAs + noOfParams)
                        {
                            if (columnNo < noOfUDAs)
                            {
                                if (cellValue != "")
                                {

                                    row.UDANames.Add(cellValue);
                                    foundUDA = true;
                                }
                                
                                else
                                {
                                    // The placeholder keeps UDANames aligned by index with the
                                    // sheet's name columns.
                                    row.UDANames.Add("");
                                    
                                }

                            }
                            else
                            {
                                row.parameterValues.Add(cellValue);
                            }

                        }
                    }
                    catch (System.Exception err)
                    {
                        // Both counters drop by one before the message. Because rowNo is passed by
                        // ref, the caller's counter steps back as well, and the columnNo++ below
                        // restores the column count.
                        columnNo--;
                        rowNo--;

                        MessageBox.Show(Localization.GetText("Error in column") + " (" +
                                Localization.GetText("Row") + ":" + rowNo + " Cell:" + columnNo + ")",
                                Localization.GetText("Read error"),
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                columnNo++;
            }
            // A row is kept only from firstRow on and only if at least one name cell was
            // non-empty. Every path returns true.
            if (rowNo >= firstRow && row != null)
            {
                if (foundUDA)
                {
                    rowList.Add(row);


                }
            }
            return true;

        }
        /// <summary>
        /// Maps columns 0 to 10 onto artNoString, profile, the minimum and maximum thickness,
        /// height and length, then material, name and group. Blank cells keep the constructor's
        /// defaults. A blank column 0 inside the row range returns false without adding a row,
        /// which gives a caller's loop a stop signal.
        /// </summary>
        public static bool ReadArtRow(ArrayList rowList, object[] cells, ref int rowNo, int firstRow, int lastRow, ref int columnNo)
        {
            ArtNumberRow row = new ArtNumberRow();

            foreach (object cell in cells)
            {
                if (rowNo >= firstRow && rowNo <= lastRow)
                {

                    string cellValue = cell.ToString();
                    cellValue = cellValue.Replace("‘", "'");
                    if (cellValue != "")
                    {

                        try
                        {
                            // Columns past 10 are ignored. Numeric cells go through
                            // GetDoubleFromCellString, so "12,5" becomes 12.5.
                            if (columnNo <= 10)
                            {
                                switch (columnNo)
                                {
                                    case 0:
                                        {
                                            row.artNoString = cellValue;
                                            break;
                                        }
                                    case 1:
                                        {
                                            row.profile = cellValue;
                                            break;
                                        }
                                    case 2:
                                        {
                                            row.thicknessMin = GetDoubleFromCellString(cellValue);
                                            break;
                                        }
                                    case 3:
                                        {
                                            row.thicknessMax = GetDoubleFromCellString(cellValue);
                                            break;
                                        }
                                    case 4:
                                        {
                                            row.heightMin = GetDoubleFromCellString(cellValue);
                                            break;
                                        }
                                    case 5:
                                        {
                                            row.heightMax = GetDoubleFromCellString(cellValue);
                                            break;
                                        }
                                    case 6:
                                        {
                                            row.lengthMin = GetDoubleFromCellString(cellValue);
                                            break;
                                        }
                                    case 7:
                                        {
                                            row.lengthMax = GetDoubleFromCellString(cellValue);
                                            break;
                                        }
                                    case 8:
                                        {
                                            row.material = cellValue;
                                            break;
                                        }
                                    case 9:
                                        {
                                            row.name = cellValue;
                                            break;
                                        }
                                    case 10:
                                        {
                                            row.group = cellValue;
                                            break;
                                        }
                                }

                            }
                        }
                        catch (System.Exception err)
                        {
                            // A cell that fails to parse only shows this message. Its field keeps
                            // its default and reading continues with the next column.
                            MessageBox.Show(Localization.GetText("Error in column") + ":" +
                                    (rowNo - 1) + " Cell:" + (columnNo - 1) + ")",
                                    Localization.GetText("Read error"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                    else
                    {
                        if (columnNo == 0)
                        {
                            return false;
                        }
                    }
                }
                columnNo++;

            }
            if (rowNo >= firstRow && row != null)
            {
                rowList.Add(row);
            }

            return true;
        }

        /// <summary>
        /// Reads sheetName into artNoList as a list of UDARow objects and reports success. On
        /// failure a message is shown, false is returned and artNoList keeps its earlier contents,
        /// because it is only assigned after a complete read.
        /// </summary>
        public static bool ReadExcelFile(string path,string sheetName, ref ArrayList artNoList,  int noOfUDAS, int noOfParams)
        {
            bool succesed = true;
            try
            {

                string connectionString;

                if (path.Contains(".xlsx"))
                {
                    connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;HDR=YES;IMEX=1\"";

                }
                else
                {
                    connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=\"Excel 8.0;HDR=YES;IMEX=1\"";
                }
            
                OleDbConnection con = new OleDbConnection(connectionString);
         
                    con.Open();


                    try
                    {
                        artNoList = ReadExcelSheet(con, sheetName,  noOfUDAS,  noOfParams);



                        // The finally block closes again. A second Close on an OleDbConnection
                        // does nothing.
                        con.Close();

                    }
                    catch (Exception)
                    {

                        MessageBox.Show(Localization.GetText("Error while reading data"),
                                Localization.GetText("Read error"),
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        succesed = false;
                    }

                   
                    finally
                    {


                        con.Close();
                    }


               
            }
            catch (Exception)
            {
                MessageBox.Show(Localization.GetText("Error while reading data"),
                               Localization.GetText("Read error"),
                               MessageBoxButtons.OK, MessageBoxIcon.Stop);
                succesed = false;

            }
            return succesed;
        }
       
        /// <summary>
        /// No restriction is passed, so every schema entry is returned, not only TABLE types.
        /// Returns null when the schema is null or the query throws, which includes a connection
        /// that is not open.
        /// </summary>
        private static string[] GetTableNames(OleDbConnection connection)
        {
            DataTable schema = null;
            try
            {
                schema = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                if (schema == null) return null;
                string[] sheets = new string[schema.Rows.Count];
                int i = 0;
                foreach (System.Data.DataRow sheet in schema.Rows)
                {
                    sheets[i] = sheet["TABLE_NAME"].ToString();
                    ++i;
                }


                return sheets;
            }
            catch (Exception err)
            {

                return null;
            }
            finally
            {
                if (schema != null) { schema.Dispose(); }
            }
        }
        
        /// <summary>
        /// Trims the string and collapses each run of spaces into one. The result is written back
        /// through the ref argument and also returned. Length is read again on every pass because
        /// removals shrink the string, so "  a   b " becomes "a b".
        /// </summary>
        private static string Clean(ref string aString)
        {

            for (int i = 0; i < aString.Length; i++)
            {

                aString = aString.Trim();
                while (i < aString.Length - 1 && aString.Substring(i, 2) == "  ")
                {
                    aString = aString.Remove(i, 1);
                    

                }

            }


            return aString;
        }

        /// <summary>
        /// Deletes the space from each " ," pair met while scanning left to right, and writes the
        /// result back through ref. For example, "M12 ,M16" becomes "M12,M16".
        /// </summary>
        private static string CleanRight(ref string aString)
        {
            for (int i = 0; i < aString.Length - 1; i++)
            {
                while (i < aString.Length - 1 && aString.Substring(i, 2) == " ,")
                {
                    aString = aString.Remove(i, 1);
                }
            }
            return aString;
        }

        /// <summary>
        /// Commas become dots and the text is parsed with the invariant culture, so "2,5" and "2.5"
        /// both give 2.5. "1,234.5" becomes "1.234.5" and throws FormatException.
        /// </summary>
        public static double GetDoubleFromString(string str)
        {

            return System.Convert.ToDouble(str.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Parses with the current culture, and only whole-number text converts.
        /// </summary>
        public static int GetIntFromString(string str)
        {

            return System.Convert.ToInt32(str.Replace(',', '.'));
        }

        /// <summary>
        /// Empty text gives -2147483648.0, the starting value of ArtNumberRow's double fields, so a
        /// blank cell and an unset field look the same. Any other text may throw through
        /// GetDoubleFromString.
        /// </summary>
        public static double GetDoubleFromCellString(string str)
        {
            if (str == "")
            {
                return -2147483648.0;

            }
            else
            {
                return GetDoubleFromString(str);
            }

        }

        
    }



    /// <summary>
    /// The constructor gives the min and max doubles a fixed starting value and the strings "".
    /// rotationPointZ is set neither here nor by ReadArtRow, so it stays 0.
    /// </summary>
    public class ArtNumberRow
    {
        public string profile;
        public double thicknessMax;
        public double thicknessMin;
        public double rotationPointZ;
        public double heightMax;
        public double heightMin;
        public double lengthMax;
        public double lengthMin;
        public string material;
        public string name;
        public string group;
        public string artNoString;
        public ArtNumberRow()
        {
            profile = "";
            thicknessMax = -2147483648.0;
            thicknessMin = -2147483648.0;
            heightMax = -2147483648.0;
            heightMin = -2147483648.0;
            lengthMax = -2147483648.0;
            lengthMin = -2147483648.0;
            material = "";
            name = "";
            group = "";
            artNoString = "";

        }
    }

    /// <summary>
    /// Both lists start empty and are never null. UDANames has one entry per name column, with ""
    /// for a blank cell.
    /// </summary>
    public class UDARow
    {
        public List<string> UDANames;
        public List<string> parameterValues;


        public UDARow()
        {
            UDANames = new List<string>();
            parameterValues = new List<string>();
        }
    }

}
