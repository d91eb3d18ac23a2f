/*
 * Reads revision data from the model's SQLite database and turns it into rows for a report form,
 * and also writes header rows for an Excel export. ExportData runs first: it loads the revision
 * codes from REVCODE, builds three queries from the codes picked in the two filter lists, and
 * appends the rows it reads to OriginRows, ReportSections and BoltRows, as the include check boxes
 * allow. OnExportCompleted then re-enables the UI and, on success, passes those three collections
 * to the report form's FillBoltReport. ExportData opens Connection at its start and closes it
 * before each return it makes itself. WriteRevisionRow and BrowseOutputPath are separate helpers
 * for the sheet layout and the output file name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Datatype;
using T3D = Tekla.Structures.Geometry3d;
using CarlosAg.ExcelXmlWriter;

internal partial class RevisionReportForm2 : ApplicationFormBase
{
    ////////////////////////////////////////////
    //function for headerline for excel export//
    ////////////////////////////////////////////
    private void WriteRevisionRow(ref WorksheetRow row, ref Worksheet sheet, ref Workbook book, RevisionToolReport.AssemblyHeader obj, List<String> columns, int ass)
    {
        //for each collumn defined in the "columns" list wiche gets populated from the UI
        for (int h = 0; h < columns.Count; ++h)
        {
            //set switch
            switch (columns[h])
            {
                // Cells follow the order of the columns list, and a cell is added only when the
                // matching flag on obj is set, so the row lines up with data rows that use the
                // same flags. Most columns get an empty placeholder cell, and names that match no
                // case add nothing. After the loop the caller's row reference is replaced by a new
                // empty row appended to the sheet, so the next write starts on a fresh line.
                case "ID": if (obj.id == true)
                    {
                        row.Cells.Add();
                    }
                    break;
                //headerstyle2
                case "Revision": if (obj.newOrigin == true)
                    {
                        // Only the Revision column carries a caption: the localized "New objects
                        // in this revision" text, styled headerstyle2.
                        row.Cells.Add(new WorksheetCell(Localization.GetText("New objects in this revision"), DataType.String, "headerstyle2"));
                    }
                    break;
                case "Name":
                    if (obj.name == true)
                    {
                        row.Cells.Add();
                    }
                    break;
                case "Position Number":
                    if (obj.posNumber == true)
                    {
                        row.Cells.Add();
                    }
                    break;
                case "Prefix":
                    if (obj.prefix == true)
                    {
                        row.Cells.Add();
                    }
                    break;
                case "Start Number":
                    if (obj.startNumber == true)
                    {
                        row.Cells.Add();
                    }
                    break;
                case "Moved Object":
                    if (obj.moved == true)
                    {
                        row.Cells.Add();
                    }
                    break;
                case "Changed Object":
                    if (obj.changed == true)
                    {
                        row.Cells.Add();
                    }
                    break;
                case "Weld Changed":
                    if (obj.weldChanged == true)
                    {
                        row.Cells.Add();
                    }
                    break;
                case "Bolt Changed":
                    if (obj.boltChanged == true)
                    {
                        row.Cells.Add();
                    }
                    break;
                //headerstyle2
                case "Assembly Count":
                    if (obj.assemblyCount == true)
                    {
                        // The count passed in as ass is written as a number; for ass = 12 the cell
                        // holds 12 with headerstyle2.
                        row.Cells.Add(new WorksheetCell(ass.ToString(), DataType.Number, "headerstyle2"));
                    }
                    break;
            }
        }
        //secure that there will an additional row
        row = sheet.Table.Rows.Add();
    }

    ////////////////////////////////////////
    //UI action for launch file saveDialog//
    ////////////////////////////////////////
    private void BrowseOutputPath(object sender, EventArgs e)
    {
        // The dialog opens in the model folder and offers only .xls files. Its return value is not
        // examined, so the text box takes whatever FileName holds after the dialog closes.
        SaveFileDialog saveFileDialog = new SaveFileDialog();
        //initial directory is set to projectpath
        saveFileDialog.InitialDirectory = Model.GetInfo().ModelPath;

        //file propeties is set
        saveFileDialog.Filter = "Excel Files|*.xls";
        saveFileDialog.FilterIndex = 1;

        //ShowDialog
        saveFileDialog.ShowDialog();

        //set the textbox to the fileName that is selected
        FileNameBox.Text = saveFileDialog.FileName;
    
        //focus in the texbox, else the last letter write to the location bax
        FileNameBox.Select();
    }

    ///////////////////////////////////
    //UI action when backgroundworker//
    //     action is completed       //
    ///////////////////////////////////
    private void OnExportCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // Runs when the export worker finishes. The invoker is created only when the progress bar
        // has to be updated through Invoke.
        MethodInvoker invoker = null;

        // Re-enables the tab and controls that stay locked during the export, and relabels the
        // cancel button to "End".
        SetTabEnabled(3, true);
        SetControlEnabled(OptionsGroup2, true);
        SetControlEnabled(EnableFilterCheck, true);
        SetControlEnabled(ConfirmCheck, true);
        SetControlEnabled(ReplaceCheck, true);
        SetControlEnabled(ResetButton, true);
        SetControlEnabled(FileNameBox, true);
        SetControlText(CancelButton2, Localization.GetText("End"));
        SetControlEnabled(CancelButton2, true);
        SetControlText(statusLabel, Localization.GetText("Open file when export is finished"));
        SetControlEnabled(SaveLoadControl, true);
        SetControlEnabled(CancelButton, true);

        // The bar goes back to Continuous style, through Invoke when this call runs on a thread
        // other than the one that owns the bar.
        if (this.ReadProgress.InvokeRequired)
        {
            if (invoker == null)
            {
                invoker = new MethodInvoker(SetReadProgressContinuous);
            }
            this.Invoke(invoker);
        }
        else
        {
            this.ReadProgress.Style = ProgressBarStyle.Continuous;
            // DoEvents lets the bar repaint before the report form is filled below.
            Application.DoEvents();
        }

        //if myCancellation = true
        if (e.Cancelled)
        {
            // Cancellation and errors are only written to the console; the collected rows are not
            // shown in those cases.
            Console.WriteLine("Revisiontool was vancelled");
        }
        else if (e.Error != null)
        {
            Console.WriteLine("Revisiontool with error = " + e.Error.ToString());
        }
        else
        {
            Console.WriteLine("Revisiontool complete - " + e.Result);
    
            // With the filter option on, the report goes to the report form if it is visible, or
            // else to a new one owned by the Tekla main window. With the option off, only a form
            // that is already visible is refreshed.
            if (this.EnableFilterCheck.Checked)
            {
                if (reportForm.Visible)
                {
                    reportForm.FillBoltReport(OriginRows, ReportSections, BoltRows, Model);
                }
                else
                {
                    reportForm = new RevisionReportForm(Model, this.TopMost, Localization.GetText("Modified Summary"), this, Connection);
                    reportForm.Show(TeklaStructures.MainWindow);
                    reportForm.FillBoltReport(OriginRows, ReportSections, BoltRows, Model);
                }
            }

            else if (reportForm.Visible)
            {
                reportForm.FillBoltReport(OriginRows, ReportSections, BoltRows, Model);
            }
        }
    }

    /// <summary>
    /// Returns false when a cancel request is found between stages, and true otherwise, also when a
    /// query fails in the second try block, where the exception is shown in a message box and not
    /// rethrown. It appends to OriginRows, ReportSections and BoltRows and does not clear them.
    /// </summary>
    private bool ExportData(System.ComponentModel.DoWorkEventArgs e)
    {
        Connection.Open();
// prepare sqldatabase for looping
        SQLiteCommand cmd = new SQLiteCommand();

        //Gets all Revisioncodes to items list
        cmd.Connection = Connection;
        // Revision codes are read in the row order SQLite returns, and the filter list indexes map
        // into this list.
        cmd.CommandText = "SELECT R_Code FROM REVCODE";
        List<int> items = new List<int>();
        // A failure here is swallowed, and items keeps whatever codes were read before it.
        try
        {
            SQLiteDataReader r;
            r = cmd.ExecuteReader();

            while (r.Read())
            {
                items.Add(r.GetInt32(0));
            }
            r.Close();
        }
        catch { };

        //if myCancellation = true
        if (CheckCancelRequested(e))
        {
            // A cancel before the queries are built closes the connection opened above and reports
            // false.
            Connection.Close();
            return false;
        }


            //prepare query for assemblies
            SQLiteCommand cmdAssemblies = new SQLiteCommand();
            cmdAssemblies.Connection = Connection;
            // The revision codes are looked up by the selected index of each filter list. The
            // order of the list boxes must match the row order of REVCODE. If REVCODE is empty or
            // the read failed, items is empty, and the indexing throws an
            // ArgumentOutOfRangeException; the connection is closed and the background worker then
            // reports it through e.Error.
            try
            {
            // The codes go in as integer literals, so the query returns the same four values on
            // every row, one row per REVMAINASSEMBLY row. Example: items = [10, 20, 30], first
            // filter index 0, second index 2 gives SELECT 10, 30, 30, 10 FROM REVMAINASSEMBLY.
            cmdAssemblies.CommandText = "SELECT "
                            + "" + items[this.GetSelectedIndex(FirstFilterList)] + ", "
                            + "" + items[this.GetSelectedIndex(SecondFilterList)] + ", "
                            + "" + items[this.GetSelectedIndex(SecondFilterList)] + ", "
                            + "" + items[this.GetSelectedIndex(FirstFilterList)] +" "
                            + "FROM REVMAINASSEMBLY";
            }
            catch
            {
                Connection.Close();
                throw;
            }

            //prepare query for parts
            SQLiteCommand cmdParts = new SQLiteCommand();
            cmdParts.Connection = Connection;
            // With the same example this is SELECT PARENT_ID, 30 FROM REVMAINPART WHERE R_CODE=10,
            // which gives the parent ID of each part row with code 10, paired with the literal 30.
            cmdParts.CommandText = "SELECT "
                            + "PARENT_ID, "
                            + items[this.GetSelectedIndex(SecondFilterList)] + " "
                            + "FROM REVMAINPART "
                            + "WHERE R_CODE=" + items[this.GetSelectedIndex(FirstFilterList)] + "";

            //prepare query for nuber of parts pr assembly
            SQLiteCommand cmdPartCount = new SQLiteCommand();
            cmdPartCount.Connection = Connection;
            // The two codes swap roles here: SELECT COUNT(PARENT_ID), 10 FROM REVMAINPART WHERE
            // R_CODE=30. With no GROUP BY the aggregate yields one row holding the count of
            // non-null PARENT_ID values.
            cmdPartCount.CommandText = "SELECT "
                            + "COUNT(PARENT_ID), "
                            + items[this.GetSelectedIndex(FirstFilterList)] + " "
                            + "FROM REVMAINPART "
                            + "WHERE R_CODE=" + items[this.GetSelectedIndex(SecondFilterList)] + "";

            //if myCancellation = true
            if (CheckCancelRequested(e))
            {
                Connection.Close();
                return false;
            }

            //execute queries and ad values to datacontainer
            try
            {
                SQLiteDataReader r;
                // The assembly query runs even when IncludeMainCheck is off; its rows are then not
                // read.
                r = cmdAssemblies.ExecuteReader();

                //if myCancellation = true
            if (CheckCancelRequested(e))
            {
                // The open reader is closed before the connection, so this return leaves neither
                // open.
                r.Close();
                Connection.Close();
                return false;
            }
            
                if (this.IncludeMainCheck.Checked)
                {
                    while (r.Read())
                    {
                        ArrayList items2 = new ArrayList();
                        // Each of the three loops overwrites fieldCount on every row, so
                        // afterwards it holds the column count of the last result that returned a
                        // row: 4 for assemblies, 2 for parts or counts.
                        this.fieldCount = r.FieldCount;
                        for (int j = 0; j < r.FieldCount; ++j)
                        {
                            // Each row is copied into its own ArrayList of raw column values in
                            // query order, so readers of the collections access them by position.
                            items2.Add(r[j]);
                        }
                        OriginRows.Add(items2);
                    }
                }
                r.Close();

                //if myCancellation = true
            if (CheckCancelRequested(e))
            {
                Connection.Close();
                return false;
            }
                
            

                if (this.IncludeSecondaryCheck.Checked)
                {
                    // Part rows go to ReportSections only when IncludeSecondaryCheck is on.
                    r = cmdParts.ExecuteReader();

                    while (r.Read())
                    {
                        ArrayList items2 = new ArrayList();
                        this.fieldCount = r.FieldCount;
                        for (int j = 0; j < r.FieldCount; ++j)
                        {
                            items2.Add(r[j]);
                        }
                        ReportSections.Add(items2);
                    }
                    r.Close();
                }

                //if myCancellation = true
            if (CheckCancelRequested(e))
            {
                Connection.Close();
                return false;
            }

            if (this.IncludeNdtCheck.Checked)
            {
                // The single count row goes to BoltRows only when IncludeNdtCheck is on.
                r = cmdPartCount.ExecuteReader();

                while (r.Read())
                {
                    ArrayList items2 = new ArrayList();
                    this.fieldCount = r.FieldCount;
                    for (int j = 0; j < r.FieldCount; ++j)
                    {
                        items2.Add(r[j]);
                    }
                    BoltRows.Add(items2);
                }
                r.Close();
            }
        }
        catch (Exception e2)
        {
            // Rows added before the failure stay in the collections, and execution goes on to
            // close the connection.
            MessageBox.Show(e2.ToString());
        }
        // This line is reached after success and after a caught query error, so the connection is
        // closed on both paths.
        Connection.Close();

        return true;// non cancellation
    }
}
