using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

/// <summary>
/// One upload table: a workbook with a header row and one row per record, saved under the user's
/// application data folder as "&lt;sheet name&gt;.xlsx" and sent through an import template of the
/// web service.
/// </summary>
internal class ExcelExporter
{
    private Workbook workbook;
    private Worksheet sheet;
    private int rowCount;

    public ExcelExporter(string sheetName, Microsoft.Office.Interop.Excel.Application excel, string[] headers)
    {
        workbook = excel.Workbooks.Add(System.Type.Missing);
        sheet = (Worksheet)workbook.Sheets[1];
        sheet.Name = sheetName;
        FilePath = Path.Combine(System.Windows.Forms.Application.LocalUserAppDataPath, sheetName + ".xlsx");
        AppendRow(headers);
    }

    public string FilePath { get; private set; }

    public void AppendRow(object[] values)
    {
        rowCount++;
        for (int i = 0; i < values.Length; i++)
            ((Range)sheet.Cells[rowCount, i + 1]).Value = values[i] == null ? string.Empty : values[i].ToString();
    }

    public void SaveWorkbook()
    {
        workbook.SaveAs(FilePath, null, null, null, null, null, XlSaveAsAccessMode.xlNoChange, null, null, null, null, null);
    }

    /// <summary>Sends the saved table through the template when it holds records.</summary>
    public void RunInBackground(ExportFilter client, FileTarget target, BackgroundWorker worker)
    {
        if (rowCount > 1)
            client.Import(target.Source, target.Name, Path.GetFileName(FilePath), FilePath);
        worker.ReportProgress(1);
    }

    /// <summary>Sends the archive of the export (under its upload name) through the template.</summary>
    public void StartExport(ExportFilter client, FileTarget target, BackgroundWorker worker, string uploadName, string zipPath)
    {
        if (File.Exists(zipPath))
            client.Import(target.Source, target.Name, uploadName, zipPath);
        worker.ReportProgress(1);
    }

    /// <summary>Sends the saved table through the template at once.</summary>
    public void WriteReport(ExportFilter client, FileTarget target)
    {
        client.Import(target.Source, target.Name, Path.GetFileName(FilePath), FilePath);
    }
}
