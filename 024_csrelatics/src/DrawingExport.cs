/*
 * Builds an export record for one drawing and links it to model objects and output files.
 * Assigning Drawing reads the drawing's identifier GUID into Id, then fills Name and Description
 * from the sources chosen in the export settings. FromXml rebuilds a record and its child items
 * from an XML node, and PrintToFile prints a drawing to an image and converts it to a PDF with an
 * external program. CollectObjects finds the mark of the drawing's part or assembly, and
 * AddObjectRows turns the model objects listed under that mark into rows paired with Id.
 * CollectObjects reads both the drawing field and Id, so Drawing must be assigned with a non-null
 * value before it is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Drawing;
using cs_relatics;
using System.Xml;
using Tekla.Structures.Model;
using System.IO;
using System.Diagnostics;
using System.Reflection;

class DrawingExport : ModelNodeBase
{
    /// <summary>
    /// Stays null until the Drawing setter receives a non-null value, and CollectObjects calls
    /// GetType on it without a check.
    /// </summary>
    private Drawing drawing;
    private string description;
    /// <summary>
    /// Starts as an empty list so that FromXml can add items through the Items getter straight
    /// after construction.
    /// </summary>
    private List<ExportItem> items;

    /// <summary>
    /// The settings go to the base class, and the Drawing setter later reads ExportSettings to
    /// decide how Name and Description are built.
    /// </summary>
    public DrawingExport(ExportImportSettings ExportImportSettingsObj) : base(ExportImportSettingsObj)
    {
        items = new List<ExportItem>();
        drawing = null;
        description = String.Empty;
    }

    public string Description
    {
        get
        {
            return description;
        }
        set
        {
            description = value;
        }
    }

    public Drawing Drawing
    {
        get
        {
            return drawing;
        }
        // A null value is ignored, so the previous drawing, Id, Name and Description all stay as
        // they were.
        set
        {
            if (value == null)
            {
                return;
            }
            drawing = value;

            // The drawing's identifier is read through a non-public instance property by
            // reflection, and its GUID string becomes Id. If the property is not found, idProperty is null
            // and the next line throws.
            PropertyInfo idProperty = drawing.GetType().GetProperty(PayloadLoader.GetCachedString(23086), BindingFlags.Instance | BindingFlags.NonPublic);
            Tekla.Structures.Identifier identifier = (Tekla.Structures.Identifier)idProperty.GetValue(drawing, null);
            Id = identifier.GUID.ToString();

            // At most one branch runs for the DrawingName setting, and a setting that matches none
            // of them leaves Name untouched.
            if (ExportSettings.DrawingName == ExportImportSettings.DrawingDataTypes.Name)
            {
                Name = drawing.Name;
            }
            else if (ExportSettings.DrawingName == ExportImportSettings.DrawingDataTypes.Mark)
            {
                Name = drawing.Mark;
            }
            else if (ExportSettings.DrawingName == ExportImportSettings.DrawingDataTypes.Title1)
            {
                Name = drawing.Title1;
            }
            else if (ExportSettings.DrawingName == ExportImportSettings.DrawingDataTypes.Title2)
            {
                Name = drawing.Title2;
            }
            else if (ExportSettings.DrawingName == ExportImportSettings.DrawingDataTypes.Title3)
            {
                Name = drawing.Title3;
            }
            else if (ExportSettings.DrawingName == ExportImportSettings.DrawingDataTypes.Title1Title2Title3)
            {
                // The three titles are joined with the same cached separator string twice, so
                // titles A, B and C give A, separator, B, separator, C.
                Name = drawing.Title1 + PayloadLoader.GetCachedString(23075) + drawing.Title2 + PayloadLoader.GetCachedString(23075) + drawing.Title3;
            }
            else if (ExportSettings.DrawingName == ExportImportSettings.DrawingDataTypes.Type)
            {
                // The types are compared exactly with ==, so a drawing whose runtime type is none
                // of the four listed takes the final fallback string.
                Type drawingType = drawing.GetType();
                if (drawingType == typeof(SinglePartDrawing))
                {
                    Name = PayloadLoader.GetCachedString(23103);
                }
                else if (drawingType == typeof(AssemblyDrawing))
                {
                    Name = PayloadLoader.GetCachedString(23097);
                }
                else if (drawingType == typeof(CastUnitDrawing))
                {
                    Name = PayloadLoader.GetCachedString(23099);
                }
                else if (drawingType == typeof(MultiDrawing))
                {
                    Name = PayloadLoader.GetCachedString(23093);
                }
                else
                {
                    Name = PayloadLoader.GetCachedString(23095);
                }
            }
            else if (ExportSettings.DrawingName == ExportImportSettings.DrawingDataTypes.Comment)
            {
                // If the drawing has no such user property, Comment keeps its empty start value
                // and Name becomes empty.
                string Comment = String.Empty;
                drawing.GetUserProperty(PayloadLoader.GetCachedString(23089), ref Comment);
                Name = Comment;
            }
            else if (ExportSettings.DrawingName == ExportImportSettings.DrawingDataTypes.Custom)
            {
                // Every piece is appended with +=, so the result builds on the current Name. For
                // example, with Name empty, a Value command "D-" followed by a Name command on a
                // drawing named "X" gives "D-X". Assigning Drawing again on the same object
                // appends the pieces after the earlier ones.
                foreach (ExportImportSettings.Command PNC in ExportSettings.DrawingNameCommands)
                {
                    if (PNC.TypeCommand == ExportImportSettings.Command.CommandType.UDA)
                    {
                        // Each typed read leaves its variable at the sentinel when the attribute
                        // is missing or of another type. The first non-sentinel value wins, in the
                        // order string, double, int. The int read uses an int that holds
                        // Int32.MinValue as its sentinel.
                        string TempUDA = String.Empty;
                        double TempUDA_Double = double.MinValue;
                        int TempUDA_Int = Int32.MinValue;
                        drawing.GetUserProperty(PNC.Value, ref TempUDA);
                        drawing.GetUserProperty(PNC.Value, ref TempUDA_Double);
                        drawing.GetUserProperty(PNC.Value, ref TempUDA_Int);
                        //Setting UDA
                        if (TempUDA != String.Empty)
                        {
                            Name += TempUDA;
                        }
                        else if (TempUDA_Double != double.MinValue)
                        {
                            Name += TempUDA_Double.ToString();
                        }
                        else if (TempUDA_Int != Int32.MinValue)
                        {
                            Name += TempUDA_Int.ToString();
                        }
                    }
                    else if (PNC.TypeCommand == ExportImportSettings.Command.CommandType.Name)
                    {
                        // The Name, Mark and title commands append the drawing's own property text
                        // unchanged and add no separator between pieces.
                        Name += drawing.Name;
                    }
                    else if (PNC.TypeCommand == ExportImportSettings.Command.CommandType.Mark)
                    {
                        Name += drawing.Mark;
                    }
                    else if (PNC.TypeCommand == ExportImportSettings.Command.CommandType.Title1)
                    {
                        Name += drawing.Title1;
                    }
                    else if (PNC.TypeCommand == ExportImportSettings.Command.CommandType.Title2)
                    {
                        Name += drawing.Title2;
                    }
                    else if (PNC.TypeCommand == ExportImportSettings.Command.CommandType.Title3)
                    {
                        Name += drawing.Title3;
                    }
                    else if (PNC.TypeCommand == ExportImportSettings.Command.CommandType.Type)
                    {
                        // This uses the same exact-type mapping as the Type branch above, but
                        // appends the label instead of replacing Name.
                        Type drawingType = drawing.GetType();
                        if (drawingType == typeof(SinglePartDrawing))
                        {
                            Name += PayloadLoader.GetCachedString(23103);
                        }
                        else if (drawingType == typeof(AssemblyDrawing))
                        {
                            Name += PayloadLoader.GetCachedString(23097);
                        }
                        else if (drawingType == typeof(CastUnitDrawing))
                        {
                            Name += PayloadLoader.GetCachedString(23099);
                        }
                        else if (drawingType == typeof(MultiDrawing))
                        {
                            Name += PayloadLoader.GetCachedString(23093);
                        }
                        else
                        {
                            Name += PayloadLoader.GetCachedString(23095);
                        }
                    }
                    else if (PNC.TypeCommand == ExportImportSettings.Command.CommandType.Value)
                    {
                        // A Value command adds its literal text, which lets fixed prefixes or
                        // separators be placed between the other pieces.
                        Name += PNC.Value;
                    }
                }
            }

            // Description is chosen by the same rules as Name, but it reads DrawingDescription and
            // DrawingDescriptionCommands, so the two can come from different sources.
            if (ExportSettings.DrawingDescription == ExportImportSettings.DrawingDataTypes.Name)
            {
                Description = drawing.Name;
            }
            else if (ExportSettings.DrawingDescription == ExportImportSettings.DrawingDataTypes.Mark)
            {
                Description = drawing.Mark;
            }
            else if (ExportSettings.DrawingDescription == ExportImportSettings.DrawingDataTypes.Title1)
            {
                Description = drawing.Title1;
            }
            else if (ExportSettings.DrawingDescription == ExportImportSettings.DrawingDataTypes.Title2)
            {
                Description = drawing.Title2;
            }
            else if (ExportSettings.DrawingDescription == ExportImportSettings.DrawingDataTypes.Title3)
            {
                Description = drawing.Title3;
            }
            else if (ExportSettings.DrawingDescription == ExportImportSettings.DrawingDataTypes.Title1Title2Title3)
            {
                Description = drawing.Title1 + PayloadLoader.GetCachedString(23075) + drawing.Title2 + PayloadLoader.GetCachedString(23075) + drawing.Title3;
            }
            else if (ExportSettings.DrawingDescription == ExportImportSettings.DrawingDataTypes.Type)
            {
                Type drawingType = drawing.GetType();
                if (drawingType == typeof(SinglePartDrawing))
                {
                    Description = PayloadLoader.GetCachedString(23103);
                }
                else if (drawingType == typeof(AssemblyDrawing))
                {
                    Description = PayloadLoader.GetCachedString(23097);
                }
                else if (drawingType == typeof(CastUnitDrawing))
                {
                    Description = PayloadLoader.GetCachedString(23099);
                }
                else if (drawingType == typeof(MultiDrawing))
                {
                    Description = PayloadLoader.GetCachedString(23093);
                }
                else
                {
                    Description = PayloadLoader.GetCachedString(23095);
                }
            }
            else if (ExportSettings.DrawingDescription == ExportImportSettings.DrawingDataTypes.Comment)
            {
                string Comment = String.Empty;
                drawing.GetUserProperty(PayloadLoader.GetCachedString(23089), ref Comment);
                // A missing comment property leaves Description empty, as in the Name branch.
                Description = Comment;
            }
            else if (ExportSettings.DrawingDescription == ExportImportSettings.DrawingDataTypes.Custom)
            {
                // Custom commands append to the current Description, in the order they appear in
                // the list.
                foreach (ExportImportSettings.Command PNC in ExportSettings.DrawingDescriptionCommands)
                {
                    if (PNC.TypeCommand == ExportImportSettings.Command.CommandType.UDA)
                    {
                        // The typed reads and the first-match order of string, then double, then
                        // int are the same as in the Name loop.
                        string TempUDA = String.Empty;
                        double TempUDA_Double = double.MinValue;
                        int TempUDA_Int = Int32.MinValue;
                        drawing.GetUserProperty(PNC.Value, ref TempUDA);
                        drawing.GetUserProperty(PNC.Value, ref TempUDA_Double);
                        drawing.GetUserProperty(PNC.Value, ref TempUDA_Int);
                        //Setting UDA
                        if (TempUDA != String.Empty)
                        {
                            Description += TempUDA;
                        }
                        else if (TempUDA_Double != double.MinValue)
                        {
                            Description += TempUDA_Double.ToString();
                        }
                        else if (TempUDA_Int != Int32.MinValue)
                        {
                            Description += TempUDA_Int.ToString();
                        }
                    }
                    else if (PNC.TypeCommand == ExportImportSettings.Command.CommandType.Name)
                    {
                        Description += drawing.Name;
                    }
                    else if (PNC.TypeCommand == ExportImportSettings.Command.CommandType.Mark)
                    {
                        Description += drawing.Mark;
                    }
                    else if (PNC.TypeCommand == ExportImportSettings.Command.CommandType.Title1)
                    {
                        Description += drawing.Title1;
                    }
                    else if (PNC.TypeCommand == ExportImportSettings.Command.CommandType.Title2)
                    {
                        Description += drawing.Title2;
                    }
                    else if (PNC.TypeCommand == ExportImportSettings.Command.CommandType.Title3)
                    {
                        Description += drawing.Title3;
                    }
                    else if (PNC.TypeCommand == ExportImportSettings.Command.CommandType.Type)
                    {
                        Type drawingType = drawing.GetType();
                        if (drawingType == typeof(SinglePartDrawing))
                        {
                            Description += PayloadLoader.GetCachedString(23103);
                        }
                        else if (drawingType == typeof(AssemblyDrawing))
                        {
                            Description += PayloadLoader.GetCachedString(23097);
                        }
                        else if (drawingType == typeof(CastUnitDrawing))
                        {
                            Description += PayloadLoader.GetCachedString(23099);
                        }
                        else if (drawingType == typeof(MultiDrawing))
                        {
                            Description += PayloadLoader.GetCachedString(23093);
                        }
                        else
                        {
                            Description += PayloadLoader.GetCachedString(23095);
                        }
                    }
                    else if (PNC.TypeCommand == ExportImportSettings.Command.CommandType.Value)
                    {
                        Description += PNC.Value;
                    }
                }
            }
        }
    }

    /// <summary>
    /// FromXml adds items through this getter, so a null assigned here would make later additions
    /// throw.
    /// </summary>
    public List<ExportItem> Items
    {
        get
        {
            return items;
        }
        set
        {
            items = value;
        }
    }

    /// <summary>
    /// Prints the drawing to an image file in the given folder, converts that image into a PDF with
    /// the configured external program, deletes the image, and returns only the PDF file name
    /// without its folder.
    /// </summary>
    public static string PrintToFile(Drawing aw, DrawingHandler DraHandle, string tempOutputFolderPath)
    {
        PrintAttributes printAttributes = new PrintAttributes();

        // One copy is sent to the printer instance named by ExportConstants, and that printer
        // produces the image file.
        printAttributes.NumberOfCopies = 1;
        printAttributes.PrinterInstance = ExportConstants.ImagePrinterName; // Set printer..

        // Trim removes '[' and ']' only at the two ends of the mark, so "[A12]" becomes "A12",
        // while brackets inside the mark are kept.
        string FileNameWithoutFileExtension = aw.Mark.Trim(new char[] { '[', ']' });

        // Both paths share the base name in the temporary folder and differ only by the extension
        // strings taken from the cache.
        string Path_PngOutputFile = Path.Combine(tempOutputFolderPath, FileNameWithoutFileExtension + PayloadLoader.GetCachedString(23241));
        string Path_PdfOutputFile = Path.Combine(tempOutputFolderPath, FileNameWithoutFileExtension + PayloadLoader.GetCachedString(23237));

        // The image must exist at Path_PngOutputFile before the converter runs, because the
        // converter reads it from that path.
        DraHandle.PrintDrawing(aw, printAttributes, Path_PngOutputFile);

        // Converting .png image to .pdf.
        Process process = new Process();
        ProcessStartInfo processStartInfo = process.StartInfo;
        processStartInfo.FileName = ExportConstants.PdfConverterProgram;
        // The argument string places the PDF path as the output and the image path as the input. A
        // closing quote is added after the image path.
        processStartInfo.Arguments = PayloadLoader.GetCachedString(23232) + Path_PdfOutputFile + PayloadLoader.GetCachedString(21836);
        processStartInfo.Arguments = processStartInfo.Arguments + PayloadLoader.GetCachedString(21830) + Path_PngOutputFile + "\"";

        try
        {
            process.Start();
        }
        catch
        {
        }
        // The method waits for the converter to exit so that the image is not deleted while the
        // converter may still be reading it.
        process.WaitForExit();

        File.Delete(Path_PngOutputFile); // Delete .png image.

        // Only the file name is returned, so a caller needs tempOutputFolderPath to locate the
        // PDF.
        return FileNameWithoutFileExtension + PayloadLoader.GetCachedString(23237);
    }

    /// <summary>
    /// Rebuilds a record from its XML node. Id, Name and Description are read directly from
    /// attributes, and if any of the three attributes is missing, the indexer returns null and
    /// reading Value throws. The drawing field stays null, so an object built here cannot be used
    /// with CollectObjects.
    /// </summary>
    public static DrawingExport FromXml(XmlNode XmlNodeObj, ExportImportSettings exp)
    {
        DrawingExport export = new DrawingExport(exp);

        export.Id = XmlNodeObj.Attributes[PayloadLoader.GetCachedString(22711)].Value;
        export.Name = XmlNodeObj.Attributes[PayloadLoader.GetCachedString(22704)].Value;
        export.Description = XmlNodeObj.Attributes[PayloadLoader.GetCachedString(21852)].Value;

        foreach (XmlNode ChildNode in XmlNodeObj.ChildNodes)
        {
            // Each child element name maps to one item kind. Children with any other name,
            // including text or comment nodes, stay at None and are skipped.
            ExportItem.ItemState Type_Data = ExportItem.ItemState.None;
            if (ChildNode.Name == PayloadLoader.GetCachedString(21840))
            {
                Type_Data = ExportItem.ItemState.PartsXmlDataObject;
            }
            else if (ChildNode.Name == PayloadLoader.GetCachedString(21860))
            {
                Type_Data = ExportItem.ItemState.DetailsXmlDataObject;
            }
            else if (ChildNode.Name == PayloadLoader.GetCachedString(21880))
            {
                Type_Data = ExportItem.ItemState.BillOfMaterialItemXmlDataObject;
            }

            if (Type_Data != ExportItem.ItemState.None)
            {
                // An item is kept only when ExportItem returns a non-null item that also reports
                // an identifier.
                ExportItem item = ExportItem.ReadFromXml(ChildNode, exp, Type_Data);
                if (item != null)
                {
                    if (item.HasIdentifier() == true)
                    {
                        export.Items.Add(item);
                    }
                }
            }
        }
        return export;
    }

    /// <summary>
    /// Looks up the mark of the model object behind the drawing and passes it to AddObjectRows.
    /// Single-part, assembly and cast-unit drawings are handled. Any other exact type, such as a
    /// multi drawing, adds no rows.
    /// </summary>
    public void CollectObjects(Dictionary<string, ExcelExporter> Ho, Tekla.Structures.Model.Model Mo, Dictionary<string, List<Tekla.Structures.Model.ModelObject>> tempDraPartsNavDir)
    {
        // Setting information about Mark for the Type.
        Type drawingType = drawing.GetType();
        if (drawingType == typeof(SinglePartDrawing))
        {
            SinglePartDrawing SingleDrawing = (SinglePartDrawing)drawing;
            // The part is fetched from the model by the drawing's part identifier.
            Tekla.Structures.Model.ModelObject MObj = Mo.SelectModelObject(SingleDrawing.PartIdentifier);
            string MarkNo = String.Empty;
            // The first report property is tried, and only if it comes back empty is the second
            // one read into MarkNo.
            MObj.GetReportProperty(PayloadLoader.GetCachedString(23131), ref MarkNo);
            if (MarkNo == String.Empty)
            {
                MObj.GetReportProperty(PayloadLoader.GetCachedString(22688), ref MarkNo);
            }

            AddObjectRows(Ho, tempDraPartsNavDir, MarkNo);
        }
        else if (drawingType == typeof(AssemblyDrawing))
        {
            AssemblyDrawing AssemblyDraw = (AssemblyDrawing)drawing;
            // An Assembly is created with the drawing's assembly identifier, and Select loads its
            // data from the model before the report properties are read.
            Tekla.Structures.Model.Assembly Ass = new Tekla.Structures.Model.Assembly();
            Ass.Identifier = AssemblyDraw.AssemblyIdentifier;
            Ass.Select();
            string MarkNo = String.Empty;
            Ass.GetReportProperty(PayloadLoader.GetCachedString(23131), ref MarkNo);

            if (MarkNo == String.Empty)
            {
                Ass.GetReportProperty(PayloadLoader.GetCachedString(22688), ref MarkNo);
            }

            AddObjectRows(Ho, tempDraPartsNavDir, MarkNo);
        }
        else if (drawingType == typeof(CastUnitDrawing))
        {
            CastUnitDrawing CuatUnitDraw = (CastUnitDrawing)drawing;
            // Cast-unit drawings are resolved through the same Assembly class, using the drawing's
            // AssemblyIdentifier.
            Tekla.Structures.Model.Assembly Ass = new Tekla.Structures.Model.Assembly();
            Ass.Identifier = CuatUnitDraw.AssemblyIdentifier;
            Ass.Select();
            string MarkNo = String.Empty;
            Ass.GetReportProperty(PayloadLoader.GetCachedString(23131), ref MarkNo);
            if (MarkNo == String.Empty)
            {
                Ass.GetReportProperty(PayloadLoader.GetCachedString(22688), ref MarkNo);
            }

            // An empty MarkNo is passed on, and AddObjectRows ignores it.
            AddObjectRows(Ho, tempDraPartsNavDir, MarkNo);
        }
    }

    public override string ToString()
    {
        // The text is a fixed cached string and does not depend on the drawing or on Name.
        return PayloadLoader.GetCachedString(22873);
    }

    /// <summary>
    /// Adds one row to an exporter for each model object listed under the mark that has a non-empty
    /// user attribute value. Each row pairs that value with this record's Id. For example, if mark
    /// "B1" lists a Beam with value "7" and a ContourPlate with value "9", row ["7", Id] goes to
    /// the beam exporter and ["9", Id] goes to the plate exporter.
    /// </summary>
    private void AddObjectRows(Dictionary<string, ExcelExporter> Ho, Dictionary<string, List<Tekla.Structures.Model.ModelObject>> tempDraPartsNavDirFlat, string MarkNo)
    {
        // An empty mark, or a mark that is not a key in the dictionary, produces no rows.
        if ((MarkNo != String.Empty) && (tempDraPartsNavDirFlat.ContainsKey(MarkNo) == true))
        {
            foreach (Tekla.Structures.Model.ModelObject ObjMo in tempDraPartsNavDirFlat[MarkNo])
            {
                Type tempMObjType = ObjMo.GetType();

                string tempBallID = String.Empty;
                ObjMo.GetUserProperty(PayloadLoader.GetCachedString(20380), ref tempBallID);

                // Objects with no value for the user attribute are skipped, so they never appear
                // in any exporter.
                if (tempBallID != String.Empty)
                {
                    // The exporter is chosen by the object's exact runtime type. Objects of any
                    // other type add nothing, and a missing exporter key makes the dictionary
                    // indexer throw KeyNotFoundException.
                    if (tempMObjType == typeof(Beam))
                    {
                        Ho[PayloadLoader.GetCachedString(21772)].AppendRow(new string[] { tempBallID, Id });
                    }
                    else if (tempMObjType == typeof(ContourPlate))
                    {
                        Ho[PayloadLoader.GetCachedString(21790)].AppendRow(new string[] { tempBallID, Id });
                    }
                    else if (tempMObjType == typeof(PolyBeam))
                    {
                        Ho[PayloadLoader.GetCachedString(21792)].AppendRow(new string[] { tempBallID, Id });
                    }
                    else if (tempMObjType == typeof(Tekla.Structures.Model.Assembly))
                    {
                        Ho[PayloadLoader.GetCachedString(21967)].AppendRow(new string[] { tempBallID, Id });
                    }
                }
            }
        }
    }
}
