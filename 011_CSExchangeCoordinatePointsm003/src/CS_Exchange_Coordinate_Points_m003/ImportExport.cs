/*
 * Imports coordinate points from Excel files, tab- or space-separated text files, or
 * semicolon-separated files into a Tekla model, and exports part positions back to files, relative
 * to user coordinate systems (UCS) stored in the model as named custom parts. On import,
 * ImportData reads rows through ReadWriteFile and keeps only the UCSs checked in the form. It
 * inserts a real UCS component when the global one is still only a placeholder, then copies
 * selectedBeam once per row per UCS, checks each copy for identical or same-named beams, and can
 * write each copy's coordinates in up to NO_OF_POSITIONS_TO_UDA systems into UDAs. The work plane
 * is switched to global at the start, and the previous plane is restored before changes are
 * committed. On export, WriteToFile builds a file name with optional date and time, gathers
 * selected or all beams, contour plates and poly beams sorted by their CP name UDA, and hands them
 * to ReadWriteFile's Excel or text writer.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures;
using TSM = Tekla.Structures.Model;
using TSD = Tekla.Structures.Datatype;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using TSG = Tekla.Structures.Geometry3d;
using pelnovel;
using static Tekla.Structures.Dialog.UIControls.LocalizeForm;
using ModelObjectSelector = Tekla.Structures.Model.UI.ModelObjectSelector;



namespace CS_Exchange_Coordinate_Points_m003
{
    public class ImportExport
    {
        /// <summary>
        /// Supplies FillCheckListsUCS and listUCSData; import refreshes the form's UCS check lists
        /// before and after it runs.
        /// </summary>
        private Form1 mainForm;
        private Tekla.Structures.Model.Model model;
        private ReadWriteFile readWriteFile;
        /// <summary>
        /// Template beam copied for every imported row; it must be set before ImportData, since
        /// CreateObjectCopy reads its points and copies it.
        /// </summary>
        public Beam selectedBeam;
        /// <summary>
        /// Rows read by the latest ImportData call; replaced on each import.
        /// </summary>
        public List<ImportFileRow> importFileRowList;
        
        public ImportExport(Form1 form, Tekla.Structures.Model.Model model){
            mainForm = form;
            this.model = model;
            readWriteFile = new ReadWriteFile(model);
        }
        /// <summary>
        /// Starts Excel as the file readers do (creating it by its COM class ID aborts the process under
        /// Mono). Sheets are indexed from 1 in Excel. Sheets
        /// that are not worksheets, such as chart sheets, are skipped. On any error the message is
        /// shown and the names gathered so far are returned.
        /// </summary>
        public ArrayList ReadSheetsNames(string pathToImportFile)
        {
            ArrayList sheetArray = new ArrayList();
            try
            {
                Excel.Application xlApp = new Excel.Application();
                if (xlApp != null)
                {
                    // Excel stays hidden while the workbook is opened only to list its sheet
                    // names.
                    xlApp.Visible = false;

                    Excel.Workbook workbook = xlApp.Workbooks.Open(pathToImportFile, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    Excel.Worksheet sheet;

                    for (int i = 0; i < workbook.Sheets.Count; i++)
                    {
                        sheet = workbook.Sheets[i + 1] as Excel.Worksheet;

                        if (sheet == null)
                            continue;

                        sheetArray.Add(sheet.Name);
                    }
                    
                }
                else
                    Console.WriteLine("error getting excel");
            }
             catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
            }
            return sheetArray;
        }
        /// <summary>
        /// Parses a user-entered row number; empty or non-numeric text, or a value outside the
        /// Int32 range, yields IMPORT_ROW_NOT_SET instead of throwing, e.g. "12" gives 12 and "abc"
        /// gives the sentinel.
        /// </summary>
        public int GetExcelRowFromText(string text)
        {
            try
            {
                return Convert.ToInt32(text);
            }
            catch (Exception)
            {
                return constants.IMPORT_ROW_NOT_SET;
            }
        }
        /// <summary>
        /// Runs a whole import, and the steps must stay in this order: the checked UCS list must be
        /// built before the global placeholder is replaced, the copies need that final list, and
        /// the UDA pass needs the copies. HandleDuplicitiesInTheModel clears allOk.allDone when it
        /// meets a duplicate, and the reader calls receive the same allOk.
        /// </summary>
        public void ImportData(ref AllOk allOk, string importFileName, string importFileSheet, string startRowText, string endRowText, 
            CheckedListBox importCheckedList, CheckedListBox exportCheckedList, CheckBox importWriteToUDAcheck, int divideUnitsIndex, bool checkUnits, string optDecimalNumber)
        {
            mainForm.FillCheckListsUCS();
            // A new TransformationPlane() is the global system; the user's current plane is kept
            // so it can be restored after the import.
            TSM.TransformationPlane currentCoord = ChangeToCoord(new TSM.TransformationPlane());

            int startRow = GetExcelRowFromText(startRowText);
            int endRow = GetExcelRowFromText(endRowText);

            importFileRowList = GetImportFileRowList(startRow, endRow, importFileName, importFileSheet, ref allOk);
            List<UCSData> listUCSData = GetCheckedUCSData(mainForm.listUCSData, importCheckedList.CheckedItems);
            // May replace placeholder entries in listUCSData and rename the matching items in both
            // check lists, hence the ref.
            CreateGlobalUCSIfNeeded(ref listUCSData, importCheckedList, exportCheckedList);
            List<Beam> listOfCopies = CreateObjectCopiesForAllUCSs(listUCSData, importFileRowList, optDecimalNumber, divideUnitsIndex, checkUnits, ref allOk);
            if(importWriteToUDAcheck.Checked) WritePositionsTowardsUCSIntoUDA(ref listOfCopies, listUCSData);
            
            // Restores the saved plane before the UCS lists are refilled and the model is
            // committed.
            ChangeToCoord(currentCoord);
            mainForm.FillCheckListsUCS();
            // Inserts, deletes and UDA writes made during the import are committed once, at the
            // end.
            ModelCommitChanges();
        }
        /// <summary>
        /// Picks the reader by a substring test on the file name, in this order: ".xls" (which also
        /// covers ".xlsx"), then ".txt" split on tab or space, then ".file" split on semicolons.
        /// Any other name, or an Excel file with an empty sheet name, gives an empty list. The
        /// model folder is passed to the readers as filePath.
        /// </summary>
        public List<ImportFileRow> GetImportFileRowList(int startRow, int endRow, string importFileName, string importFileSheet, ref AllOk allOk)
        {
            List<ImportFileRow> importList = new List<ImportFileRow>();
            string filePath = model.GetInfo().ModelPath;
            if (importFileName.Contains(".xls") || importFileName.Contains(".xlsx"))// excell file
            {
                if (importFileSheet != "")
                {
                    importList = readWriteFile.ImportExcelFile(importFileName, importFileSheet, startRow, endRow, filePath, ref allOk);
                }
            }
            else if (importFileName.Contains(".txt"))
            {
                importList = readWriteFile.ImportTextFile(filePath, ref allOk, importFileName, startRow, endRow, new char[] { '\t', ' ' });
            }
            else if (importFileName.Contains(".file"))
            {
                importList = readWriteFile.ImportTextFile(filePath, ref allOk, importFileName, startRow, endRow, new char[] { ';' });
            }

            return importList;
        }
        /// <summary>
        /// Keeps the UCS entries whose GetFullName text is among the checked items, in listUCSData
        /// order rather than check order; entries sharing a full name are all kept. Example: list
        /// [A, B, C] with C and A checked returns [A, C].
        /// </summary>
        public List<UCSData> GetCheckedUCSData(List<UCSData> listUCSData, CheckedListBox.CheckedItemCollection checkedItems)
        {
            int i = 0;
            List<UCSData> newList = new List<UCSData>();
            for (i = 0; i < listUCSData.Count; i++)
            {
                if (checkedItems.Contains(listUCSData[i].GetFullName()))
                {
                    newList.Add(listUCSData[i]);
                }
            }
            return newList;
        }
        /// <summary>
        /// Turns the placeholder global UCS (UCS_ID equal to GLOBAL_UCS_SYMBOLIC_ID, as made by
        /// GetGlobalUCSData) into a real component. The component is inserted, its custom part is
        /// read back, and the entry is replaced by data from that part so it carries real model
        /// IDs. Items named GLOBAL_UCS_NAME in both check lists are renamed to the new full name so
        /// later checked-item matching finds the entry. Returns the last component created, or an
        /// uninserted Component when there is no placeholder.
        /// </summary>
        public Component CreateGlobalUCSIfNeeded(ref List<UCSData> listUCSData, CheckedListBox importCheckedList, CheckedListBox exportCheckedList)
        {
            TSM.Component cp = new TSM.Component();
            for (int i = 0; i < listUCSData.Count; i++)
            {
                if (listUCSData[i].UCS_ID == constants.GLOBAL_UCS_SYMBOLIC_ID)
                {
                    cp = CreateUCS(listUCSData[i]);
                    // Looked up as a CustomPart because GetUCSData reads the X and Y axis beams
                    // from its children.
                    TSM.CustomPart cpCreated = model.SelectModelObject(cp.Identifier) as TSM.CustomPart;
                    listUCSData[i] = GetUCSData(cpCreated);
                    int index = importCheckedList.Items.IndexOf(constants.GLOBAL_UCS_NAME);
                    importCheckedList.Items[index] = listUCSData[i].GetFullName();
                    index =  exportCheckedList.Items.IndexOf(constants.GLOBAL_UCS_NAME);
                    exportCheckedList.Items[index] = listUCSData[i].GetFullName();
                }
            }
            return cp;
        }
        /// <summary>
        /// Defines the UCS by two input points, the global origin and a point 1000 along global X.
        /// The component is named USER_COORDINATE_NAME so SelectAllUCS finds it again, and its
        /// UCS_X_COMMENT and UCS_NAME attributes are set before Insert.
        /// </summary>
        public Component CreateUCS(UCSData newUCSData)
        {
            TSM.ComponentInput comInput = new TSM.ComponentInput();
            var origin = comInput.AddOneInputPosition(new TSG.Point(0, 0, 0));
            comInput.AddOneInputPosition(new TSG.Point(1000, 0, 0));
            TSM.Component ucs = new TSM.Component();
            var created = ucs.SetComponentInput(comInput);
            ucs.Name = constants.USER_COORDINATE_NAME;
            ucs.SetAttribute(constants.UCS_X_COMMENT, constants.USER_COORDINATE_NAME);
            ucs.SetAttribute(constants.UCS_NAME, constants.GLOBAL_UCS_NAME);
            ucs.Insert();
            return ucs;
        }
        /// <summary>
        /// For each UCS in turn, a fresh SetPlane is given its origin and X and Y vectors through
        /// Begin, one copy of selectedBeam is made per imported row, and End is called before the
        /// next UCS. Copies come out grouped by UCS: with 2 UCSs and 3 rows the list holds 6 beams,
        /// rows 1-3 for the first UCS and then rows 1-3 for the second. The UCS index i is passed
        /// on to build the name suffix.
        /// </summary>
        public List<Beam> CreateObjectCopiesForAllUCSs(List<UCSData> listUCSData, List<ImportFileRow> importFileRowList,
            string optDecimalNumber, int divideUnitsIndex, bool checkUnits, ref AllOk allOk)
        {
            List<Beam> listOfCopies = new List<Beam>();
            for (int i = 0; i < listUCSData.Count; i++ )
            {
                SetPlane plane = new SetPlane(model);
                plane.Begin(listUCSData[i].origin, listUCSData[i].vectorX, listUCSData[i].vectorY);
                for (int k = 0; k < importFileRowList.Count; k++)
                {
                    ImportFileRow actualRow = importFileRowList[k];
                    Beam copiedBeam = CreateObjectCopy(actualRow, selectedBeam, i, optDecimalNumber, divideUnitsIndex, checkUnits, ref allOk);
                    plane.AddModelObjects(copiedBeam);
                    listOfCopies.Add(copiedBeam);
                }
                plane.End();
                plane.RemoveAllModelObjects();
            }
            return listOfCopies;
        }
        /// <summary>
        /// Copies the template and moves its start point to the row's origin multiplied by
        /// divideNumber. The template's direction and length are kept by adding its end-minus-start
        /// vector. Example: row origin (1, 2, 0) with a factor of 1000 and a template running (0,
        /// 0, 500) gives start (1000, 2000, 0) and end (1000, 2000, 500). When checkUnits is false,
        /// the factor stays 1.
        /// </summary>
        public Beam CreateObjectCopy(ImportFileRow actualRow, Beam selectedBeam, int actualUCSNumber, 
            string optDecimalNumber, int divideUnitsIndex, bool checkUnits, ref AllOk allOk)
        {
            Beam copiedBeam = pelnovel.Model.CopyBeam(selectedBeam);
            Vector lengthBeam = new Vector(selectedBeam.EndPoint - selectedBeam.StartPoint);
            double divideNumber = 1;
            if (checkUnits) readWriteFile.GetDivideNumber(ref divideNumber, divideUnitsIndex);
            copiedBeam.StartPoint = new TSG.Point(actualRow.origin.X * divideNumber, actualRow.origin.Y * divideNumber, actualRow.origin.Z * divideNumber);
            copiedBeam.EndPoint = new TSG.Point(actualRow.origin.X * divideNumber + lengthBeam.X, actualRow.origin.Y * divideNumber + lengthBeam.Y, actualRow.origin.Z * divideNumber + lengthBeam.Z);
            // Inserted before the UDAs are written and before the duplicate scan, which skips this
            // beam by its new identifier.
            copiedBeam.Insert();
            string cp_nameSet = actualRow.cpName;
            // The first UCS (index 0) keeps the plain CP name; later ones append SEPARATOR and the
            // index, e.g. "P7" under UCS index 2 becomes "P7", SEPARATOR, "2".
            if (actualUCSNumber > 0)
            {
                cp_nameSet += constants.SEPARATOR + actualUCSNumber.ToString();
            }
            
            copiedBeam.SetUserProperty(constants.CP_NAME_UDA, cp_nameSet); 
            copiedBeam.SetUserProperty(constants.UDA1_UDA, actualRow.uda1); 
            copiedBeam.SetUserProperty(constants.UDA2_UDA, actualRow.uda2);
            copiedBeam.SetUserProperty(constants.UDA3_UDA, actualRow.uda3);
            copiedBeam.SetUserProperty(constants.UDA4_UDA, actualRow.uda4);
            copiedBeam.SetUserProperty(constants.UDA5_UDA, actualRow.uda5);
            copiedBeam.SetUserProperty(constants.UDA6_UDA, actualRow.uda6);
            copiedBeam.SetUserProperty(constants.UDA7_UDA, actualRow.uda7);
            copiedBeam.SetUserProperty(constants.UDA8_UDA, actualRow.uda8);

            // The same-name check runs only when the user did not choose Cancel in the duplicate
            // dialog; a marker is then placed at the copy's start point with the copy's position
            // settings.
            if (HandleDuplicitiesInTheModel(ref copiedBeam, actualRow, optDecimalNumber, ref allOk)){
                if (IsAnotherObjectWithTheSameNameInTheModel(cp_nameSet, copiedBeam)){ 
                    AddMarkingObject(copiedBeam.StartPoint, copiedBeam.Position);
                }
            }
            return copiedBeam;
        }
        
        /// <summary>
        /// Builds the output path from originPath and exports to it. The last backslash-separated
        /// part is the file name; when it is empty (originPath empty or ending in a backslash), a
        /// message is shown, a line is appended to TeklaReadWriteFile.log in the model folder, and
        /// nothing is written. Otherwise the name is split at dots: with exactly one dot the
        /// extension is kept, or ".txt" is used if it is empty. With no dot or several dots, the
        /// text before the first dot is kept and ".txt" is used. Example: "points.csv" with date
        /// on, time off and separator index 1 gives "points_", then the yyyyMMdd date, then ".csv".
        /// </summary>
        public void WriteToFile(string originPath, CheckBox timeCheckBox, CheckBox dateCheckBox, CheckedListBox exportCheckedList, string optDecimalNumber, int decimalSeparator,
            int divideUnitsIndex, int signSeparatorIndex, bool checkUnits, bool checkDecimalNumber, bool checkDecimalSeparator, bool selectedObject, bool allObjectSelected)
        {
            AllOk allOk = new AllOk();
            string path, fileName;
            string[] pathArray = originPath.Split('\\');
            path = model.GetInfo().ModelPath;
            if (pathArray[pathArray.Length - 1] == "")
            {
                MessageBox.Show(Localization.GetText(constants.NOFILE));
                path = model.GetInfo().ModelPath;
                path += "\\TeklaReadWriteFile.log";
                FileStream filestream = new FileStream(path, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                StreamWriter sw = new StreamWriter(filestream);
                sw.WriteLine(Localization.GetText(constants.NOFILE));
                sw.Close();
                allOk.allDone = false;
                return;
            }

            fileName = pathArray[pathArray.Length - 1];

            // Date and time come from a single DateTime.Now read, so they agree with each other.
            DateTime dt = DateTime.Now;
            // ---------------- for name creating
            
            string fname = fileName;
            string[] ctmp = fname.Split('.');
            string name = "";
            string ftype = "";
            if (ctmp.Length == 2)
            {
                name = ctmp[0];
                if (ctmp[1] != ""){
                    ftype = "." + ctmp[1];
                }
                else{
				    ftype = ".txt";
                }

            }
            else
            {
                name = ctmp[0];
                ftype = ".txt";
            }
            int day = dt.Day, month = dt.Month, year = dt.Year,
                hour = dt.Hour, minute = dt.Minute;
            // Month, day, hour and minute below 10 get a leading "0", giving the date as yyyyMMdd
            // and the time as HHmm; e.g. 9:05 becomes "0905".
            string second = dt.Second.ToString(), dance = "", strhour = "", strday = "", strmonth = "";
            if (minute <= 9)
                dance = "0";
            if (hour <= 9)
                strhour = "0";
            if (day <= 9)
                strday = "0";
            if (month <= 9)
                strmonth = "0";
                string strtime = strhour + hour.ToString() + dance + minute.ToString();
                string strdate = year.ToString() + strmonth + month.ToString() + strday + day.ToString();

            string sep = "";
            SetSignSep(ref sep, signSeparatorIndex);

            if (dateCheckBox.Checked)
                name += sep + strdate;
            if (timeCheckBox.Checked)
                name += sep + strtime;
            name = name + ftype;


            // With more than one path part, the folder is rebuilt from all parts but the last,
            // each followed by a backslash; a bare file name is placed in the model folder.
            string filePathName = "";
            if (pathArray.Length != 1)
            {
                for (int i = 0; i < pathArray.Length - 1;i++ )
                {
                    string buff = pathArray[i];
                    filePathName += buff + "\\";
                }
            }
            else
            {
                filePathName = path + "\\";
            }
            filePathName += name;

            // Only the UCSs checked in the export list are written, matched by full name.
            List<UCSData> checkedListUCSData = GetCheckedUCSData(mainForm.listUCSData, exportCheckedList.CheckedItems);
            ArrayList alObj = new ArrayList();
            // Both flags can be set; objects are then added from the selection and then from the
            // whole model into the same list, which is re-sorted after each add.
            if (selectedObject)
            {
                ModelObjectSelector mos = new ModelObjectSelector();
                ModelObjectEnumerator moe = mos.GetSelectedObjects();
                AddObjectTypesToAlObj(ref alObj, moe);
            }
            if (allObjectSelected)
            {
                ModelObjectEnumerator moe2 = model.GetModelObjectSelector().GetAllObjects();
                AddObjectTypesToAlObj(ref alObj, moe2);
            }
            
            // The writer is chosen by ".xls" appearing anywhere in the final path; every other
            // path goes to the text writer.
            if (filePathName.Contains(".xls"))
            {
                readWriteFile.CreateXLSFile(filePathName, alObj, checkedListUCSData, optDecimalNumber, decimalSeparator, divideUnitsIndex, checkUnits, checkDecimalNumber, checkDecimalSeparator, ref allOk);     
            }
            else
            {
                readWriteFile.CreateAndWriteToFile(filePathName, alObj, checkedListUCSData, decimalSeparator, divideUnitsIndex, optDecimalNumber, checkUnits, checkDecimalNumber, checkDecimalSeparator, ref allOk);
            }
        }
        /// <summary>
        /// Maps the separator index to "", "_", "-" or "."; any other index leaves sep as passed
        /// in, which WriteToFile sets to "".
        /// </summary>
        private void SetSignSep(ref string sep, int signSeparatorIndex)
        {
            switch (signSeparatorIndex)
            {
                case 0:
                    sep = "";
                    break;
                case 1:
                    sep = "_";
                    break;
                case 2:
                    sep = "-";
                    break;
                case 3:
                    sep = ".";
                    break;
            }
        }
        /// <summary>
        /// Collects only objects whose runtime type name is exactly that of ContourPlate, Beam or
        /// PolyBeam, so objects of other types, derived types included, are skipped. The whole
        /// list, including items added by earlier calls, is then sorted by CP name UDA.
        /// </summary>
        private void AddObjectTypesToAlObj(ref ArrayList alObj, ModelObjectEnumerator moe)
        {
            while (moe.MoveNext())
            {
                ModelObject mo = moe.Current;
                if ((mo.ToString() == "Tekla.Structures.Model.ContourPlate"))
                {
                    ContourPlate cp = mo as ContourPlate;
                    alObj.Add(cp);
                    continue;
                }
                if (mo.ToString() == "Tekla.Structures.Model.Beam")
                {
                    Beam beam = mo as Beam;
                    alObj.Add(beam);
                    continue;
                }
                if (mo.ToString() == "Tekla.Structures.Model.PolyBeam")
                {
                    PolyBeam pb = mo as PolyBeam;
                    alObj.Add(pb);
                    continue;
                }
            }
            IComparer my = new myCompare();
            alObj.Sort(my);
        }

        /// <summary>
        /// Orders parts by their CP_NAME_UDA text using string.Compare, normalised to -1, 0 or 1. A
        /// part without that UDA compares as an empty string and so sorts before named ones. Every
        /// item must be a Part, as the three types added by AddObjectTypesToAlObj are.
        /// </summary>
        public class myCompare : IComparer
        {
            int IComparer.Compare(object x, object y)
            {
                Part o1 = x as Part;
                Part o2 = y as Part;
                string cpName1 = "";
                o1.GetUserProperty(constants.CP_NAME_UDA, ref cpName1);
                string cpName21 = "";
                o2.GetUserProperty(constants.CP_NAME_UDA, ref cpName21);
                int r = string.Compare(cpName1, cpName21);
                if (r > 0)
                    return 1;
                else if (r == 0)
                    return 0;
                else if (r < 0)
                    return -1;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Scans every beam in the model for one that matches the new copy in AreTwoBeamsIdentical,
        /// skipping the copy itself by ID. Each match shows a Yes/No/Cancel dialog, appends a line
        /// with the existing beam's ID and start point to TeklaReadWriteFile.log in the model
        /// folder, and clears allOk.allDone. Yes deletes the existing beam and No keeps both, and
        /// either one continues the scan. Cancel deletes the copy and returns false. Returns true
        /// when the scan finishes.
        /// </summary>
        public bool HandleDuplicitiesInTheModel(ref Beam copiedBeam, ImportFileRow actualRow, string optDecimalNumber, ref AllOk allOk)
        {
            ModelObjectEnumerator MOE = model.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.BEAM);
            while (MOE.MoveNext())
            {
                Beam beam = MOE.Current as Beam;
                if (beam != null)
                {
                    if (beam.Identifier.ID != copiedBeam.Identifier.ID && AreTwoBeamsIdentical(copiedBeam, beam))
                    {
                        DialogResult result = MessageBox.Show(Localization.GetText(constants.EXISTSIMILAR) + actualRow.cpName + Localization.GetText(constants.ISBEINGCREATED), Localization.GetText(constants.TSCREATE),
                            MessageBoxButtons.YesNoCancel);

                        string filePathName = model.GetInfo().ModelPath;
                        filePathName += "\\TeklaReadWriteFile.log";

                        DateTime dt = DateTime.Now;
                        string strDecimal = optDecimalNumber;
                        // Logged coordinates are rounded to optDecimalNumber places, or to 2 when
                        // that text is empty.
                        int decimalPlaces = 2;
                        if (strDecimal != "")
                            decimalPlaces = int.Parse(strDecimal);

                        // TimeOfDay prints as hours:minutes:seconds with any fraction after a dot;
                        // splitting on '.' keeps only hh:mm:ss, so the prefix reads
                        // year.month.day_hh:mm:ss_ with month and day not zero-padded.
                        string[] helpStrArray = dt.TimeOfDay.ToString().Split('.');
                        string outHelpStr = dt.Year.ToString() + "." + dt.Month + "." + dt.Day + "_" + helpStrArray[0] + "_";
                        
                        FileStream filestream = new FileStream(filePathName, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                        StreamWriter sw = new StreamWriter(filestream);

                        sw.WriteLine(outHelpStr + ": similar object exists, global ID=" + beam.Identifier.ID +
                            ", position: X =" + Math.Round(beam.StartPoint.X, decimalPlaces) + " Y = " +
                             Math.Round(beam.StartPoint.Y, decimalPlaces) + " Z =" + Math.Round(beam.StartPoint.Z, decimalPlaces) + ". Imported object " +
                             actualRow.cpName + " is imported many times.");
                        sw.Close();
                        allOk.allDone = false;
                        if (result == DialogResult.Yes)
                        {
                            beam.Delete();
                            continue;
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            copiedBeam.Delete();
                            return false;
                        }
                    }
                }

            }
            return true;
        }
        /// <summary>
        /// True only when another beam carries the same CP name UDA and its start point differs
        /// from this beam's start point; a same-named beam at the same start point does not count.
        /// </summary>
        public bool IsAnotherObjectWithTheSameNameInTheModel(string cpName, Beam originalBeam)
        {
            ModelObjectEnumerator MOE = model.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.BEAM);
            while (MOE.MoveNext())
            {
                Beam beam = MOE.Current as Beam;
                if (beam != null)
                {
                    string b = "";
                    beam.GetUserProperty(constants.CP_NAME_UDA, ref b);
                    if (cpName == b)
                    {
                        if(originalBeam.Identifier.ID != beam.Identifier.ID){
                            if(Distance.PointToPoint(originalBeam.StartPoint, beam.StartPoint).NE(0)){
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Inserts a vertical beam rising MARKING_OBJECT_HEIGHT in Z from startPoint, with the
        /// marker profile and class and the given position settings, at the spot where a reused CP
        /// name was found.
        /// </summary>
        public void AddMarkingObject(Point startPoint, Position position)
        {
            Point endPoint = new Point(startPoint.X, startPoint.Y, startPoint.Z + constants.MARKING_OBJECT_HEIGHT);
            TSM.Beam doubleChecking = new TSM.Beam(startPoint, endPoint);
            doubleChecking.Profile.ProfileString = constants.MARKING_OBJECT_PROFILE;
            doubleChecking.Class = constants.MARKING_OBJECT_CLASS;
            doubleChecking.Position = position;
            doubleChecking.Insert();
        }

        /// <summary>
        /// All copies are first added to a single SetPlane. Then, for at most
        /// NO_OF_POSITIONS_TO_UDA of the listed UCSs, Begin is called with that UCS, and each copy
        /// gets UDAs named "uda_" plus the 1-based UCS number plus the UCS_X_COMMENT, X, Y and Z
        /// suffixes. The start point is read while that UCS's Begin is in effect and rounded to 4
        /// places, midpoint away from zero, e.g. 1234.56789 becomes "1234.5679", formatted with the
        /// current culture's decimal separator.
        /// </summary>
        public void WritePositionsTowardsUCSIntoUDA(ref List<Beam> listOfCopies, List<UCSData> listUCSData)
        {
            SetPlane plane = new SetPlane(model);
            for (int i = 0; i < listOfCopies.Count; i++)
            {
                plane.AddModelObjects(listOfCopies[i]);
            }
            for (int k = 0; k < listUCSData.Count; k++)
            {
                if (k >= constants.NO_OF_POSITIONS_TO_UDA) break;
                string s = "uda_" + (k + 1).ToString();
                UCSData udaData = listUCSData[k];
                plane.Begin(listUCSData[k].origin, listUCSData[k].vectorX, listUCSData[k].vectorY);
                for (int j = 0; j < listOfCopies.Count; j++)
                {
                    listOfCopies[j].SetUserProperty(s + constants.UCS_X_COMMENT, udaData.UCS_X_comment);
                    listOfCopies[j].SetUserProperty(s + constants.X, Math.Round(listOfCopies[j].StartPoint.X, 4, MidpointRounding.AwayFromZero).ToString());
                    listOfCopies[j].SetUserProperty(s + constants.Y, Math.Round(listOfCopies[j].StartPoint.Y, 4, MidpointRounding.AwayFromZero).ToString());
                    listOfCopies[j].SetUserProperty(s + constants.Z, Math.Round(listOfCopies[j].StartPoint.Z, 4, MidpointRounding.AwayFromZero).ToString());
                }
                plane.End();
            }
            plane.RemoveAllModelObjects();
        }
        /// <summary>
        /// Makes newPlane the model's current work plane and returns the plane that was active
        /// before, so callers can put it back.
        /// </summary>
        public TransformationPlane ChangeToCoord(TransformationPlane newPlane)
        {
            WorkPlaneHandler workPlaneHandler = model.GetWorkPlaneHandler();
            TransformationPlane currentTransformationPlane = workPlaneHandler.GetCurrentTransformationPlane();
            workPlaneHandler.SetCurrentTransformationPlane(newPlane);
            return currentTransformationPlane;
        }
        /// <summary>
        /// Appends to the list without clearing it: one UCSData per custom part named
        /// USER_COORDINATE_NAME, read while the work plane is global, after which the previous
        /// plane is restored. If none of them lies on the global origin with axes parallel to
        /// global X and Y, a placeholder global UCS is inserted at index 0, which
        /// CreateGlobalUCSIfNeeded later turns into a real component.
        /// </summary>
        public void SelectAllUCS(ref List<UCSData> listUCSData)
        {
            TransformationPlane current = ChangeToCoord(new TransformationPlane());
            bool globalIsIn = false;
            ModelObjectEnumerator moe  = model.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.CUSTOM_PART);
            while(moe.MoveNext())
            {
                CustomPart cp = moe.Current as CustomPart;
                if(cp.Name == constants.USER_COORDINATE_NAME)
                {
                    UCSData ucsData = GetUCSData(cp);
                    if(globalIsIn == false && IsUCSInGlobal(ucsData))
                    {
                        globalIsIn = true;
                    }
                    listUCSData.Add(ucsData);
                }
            }
            if (globalIsIn == false)
            {
                UCSData ucsData = GetGlobalUCSData();
                listUCSData.Insert(0, ucsData);
            }
            ChangeToCoord(current);
        }
        /// <summary>
        /// The origin must be at 0,0,0, the X vector parallel to global X and the Y vector parallel
        /// to global Y; all three must hold.
        /// </summary>
        public bool IsUCSInGlobal(UCSData listUCSData)
        {
            if (Distance.PointToPoint(listUCSData.origin, new Point(0, 0, 0)).EQ(0))
            {
                if (Parallel.VectorToVector(listUCSData.vectorX, new Vector(1000, 0, 0)))
                {
                    if (Parallel.VectorToVector(listUCSData.vectorY, new Vector(0, 1000, 0)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Placeholder for the global system: origin 0,0,0, axes 1000 long along X and Y, and the
        /// symbolic ID in place of a model ID.
        /// </summary>
        public UCSData GetGlobalUCSData()
        {
            UCSData ucsData = new UCSData();
            ucsData.origin = new Point(0, 0, 0);
            ucsData.vectorX = new Vector(1000, 0, 0);
            ucsData.vectorY = new Vector(0, 1000, 0);
            ucsData.UCS_X_comment = constants.GLOBAL_UCS_NAME;
            ucsData.UCS_ID = constants.GLOBAL_UCS_SYMBOLIC_ID;
            return ucsData;
        }
        /// <summary>
        /// Reads a UCS from the children of a custom part. A child Beam, or the Beam operative part
        /// of a BooleanPart child, named USER_COORDINATE_X_NAME gives the origin (its start point),
        /// the X vector (end minus start), its ID and its UCS_X_COMMENT UDA. One named
        /// USER_COORDINATE_Y_NAME gives the Y vector. The outer loop runs at most once, so a null
        /// part yields an empty UCSData, and UCS_ID is set only when the part has at least one
        /// child.
        /// </summary>
        public UCSData GetUCSData(CustomPart cp)
        {
            UCSData ucsData = new UCSData();
            while (cp != null)
            {
                ModelObjectEnumerator moe = cp.GetChildren();
                while (moe != null && moe.MoveNext())
                {
                    ModelObject mo = moe.Current;
                    ucsData.UCS_ID = cp.Identifier.ID;
                    Beam beam = null;
                    if (mo.ToString() == "Tekla.Structures.Model.Beam")
                        beam = mo as Beam;
                    else if (mo.ToString() == "Tekla.Structures.Model.BooleanPart")
                    {
                        Tekla.Structures.Model.BooleanPart bp = mo as Tekla.Structures.Model.BooleanPart;
                        if (bp.OperativePart.ToString() == "Tekla.Structures.Model.Beam")
                        {
                            beam = bp.OperativePart as Tekla.Structures.Model.Beam;
                        }
                    }

                    if (beam != null)
                    {
                        if (beam.Name == constants.USER_COORDINATE_X_NAME)
                        {
                            ucsData.origin = new Point(beam.StartPoint);
                            ucsData.vectorX = new Vector(beam.EndPoint - beam.StartPoint);
                            ucsData.UCS_X_ID = beam.Identifier.ID;
                            beam.GetUserProperty(constants.UCS_X_COMMENT, ref ucsData.UCS_X_comment);
                        }
                        else if (beam.Name == constants.USER_COORDINATE_Y_NAME)
                        {
                            ucsData.vectorY = new Vector(beam.EndPoint - beam.StartPoint);
                        }
                    }
                }
                break;
            }
            return ucsData;
        }
        public void ModelCommitChanges()
        {
            model.CommitChanges();
        }
        /// <summary>
        /// Beams count as identical when start and end points coincide, profile strings match, the
        /// depth, plane and rotation settings match, and their position offsets and start and end
        /// point offsets agree under EQ; name, class and material are not compared.
        /// </summary>
        public bool AreTwoBeamsIdentical(Beam firstBeam, Beam secondBeam)
        {
            if(Distance.PointToPoint(firstBeam.StartPoint, secondBeam.StartPoint).EQ(0))
            {
                if(Distance.PointToPoint(firstBeam.EndPoint, secondBeam.EndPoint).EQ(0))
                {
                    if (firstBeam.Profile.ProfileString == secondBeam.Profile.ProfileString)
                    {
                        if (firstBeam.Position.Depth == secondBeam.Position.Depth)
                             if (firstBeam.Position.Plane == secondBeam.Position.Plane)
                                 if (firstBeam.Position.Rotation == secondBeam.Position.Rotation)
                                     if (firstBeam.Position.DepthOffset.EQ(secondBeam.Position.DepthOffset))
                                         if (firstBeam.Position.PlaneOffset.EQ(secondBeam.Position.PlaneOffset))
                                             if (firstBeam.Position.RotationOffset.EQ(secondBeam.Position.RotationOffset))
                                                 if (firstBeam.StartPointOffset.Dx.EQ(secondBeam.StartPointOffset.Dx))
                                                     if (firstBeam.StartPointOffset.Dy.EQ(secondBeam.StartPointOffset.Dy))
                                                         if (firstBeam.StartPointOffset.Dz.EQ(secondBeam.StartPointOffset.Dz))
                                                             if (firstBeam.EndPointOffset.Dx.EQ(secondBeam.EndPointOffset.Dx))
                                                                 if (firstBeam.EndPointOffset.Dy.EQ(secondBeam.EndPointOffset.Dy))
                                                                     if (firstBeam.EndPointOffset.Dz.EQ(secondBeam.EndPointOffset.Dz))
                                                                         return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Appends each object whose runtime type is exactly Beam and whose Name equals cpBallName;
        /// the list is not cleared first.
        /// </summary>
        public void GetObjectsWithCPBall(ref List<Beam> beamWithBallText, ModelObjectEnumerator MOE,
            string cpBallName)
        {
            while (MOE.MoveNext())
            {
                ModelObject mo = MOE.Current;
                if (mo.ToString() == "Tekla.Structures.Model.Beam")
                {
                    Beam beam = mo as Beam;
                    if (beam.Name == cpBallName)
                    {
                        beamWithBallText.Add(beam);
                    }
                    continue;
                }
            }
        }
        /// <summary>
        /// For each UCS, with that UCS passed to Begin, each beam in listOfOrigin is reloaded with
        /// Select, and its start point is written as "X Y Z" into every part of listOfOrigin. The
        /// UDA is named X_Y_Z_IN_UCS_UDA plus the beam's ID, SEPARATOR and the UCS comment, so each
        /// part receives one such UDA per beam and UCS pair.
        /// </summary>
        private void WriteAllPartsByUCSSequence(ArrayList listOfParts, ArrayList listOfOrigin,
            List<UCSData> listUCSData)
        {
            SetPlane plane = new SetPlane(model);
            foreach (UCSData u in listUCSData)
            {
                plane.Begin(u.origin, u.vectorX, u.vectorY);
                for (int i = 0; i < listOfOrigin.Count; i++)
                {
                    Beam beam = listOfOrigin[i] as Beam;
                    beam.Select();
                    foreach (Part item in listOfOrigin){
                        item.SetUserProperty(constants.X_Y_Z_IN_UCS_UDA + beam.Identifier.ID + constants.SEPARATOR + u.UCS_X_comment, beam.StartPoint.X + " " + beam.StartPoint.Y + " " + beam.StartPoint.Z);
                    }
                }
                plane.End();
            }
        }
    }
}
