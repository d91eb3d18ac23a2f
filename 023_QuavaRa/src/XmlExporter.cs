/*
 * Builds one XML export of the collected precast assemblies in memory and then writes it to a
 * file. Constructing an XmlExporter runs the whole export, because the constructor calls
 * CreateXMLDocument at once. That method walks each assembly and then each of its concrete parts,
 * pairing part n with slab n. For each part it writes slab data, layers with contours and cutouts,
 * mount groups, reinforcement, girders and surfaces, and the helper methods append shared
 * fragments to the same open writer. Static ExportController settings decide which optional
 * elements are written. The finished text goes to a path built from the static outputPath, after
 * which the form is marked complete, or an error box is shown if writing fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
using System.Globalization;

using Tekla.Structures.Geometry3d;
using TS = Tekla.Structures;
using T3D = Tekla.Structures.Geometry3d;

using Globals = Tekla.Structures.Model.Operations.Operation;
using Tekla.Structures.Model;
using Tekla.Structures.Catalogs;

using QuavaRa;

internal class XmlExporter
{
    #region Data members

    private const int fortmatFloatRound = 0;

    /// <summary>
    /// Digit count passed to Math.Round for coordinates, layer weights and volumes, and girder
    /// values; with 3, a value of 12.34567 is written as 12.346. It is static, so changing it
    /// affects every later export.
    /// </summary>
    public static int RoundDecimals = 3;

    /// <summary>
    /// Must be set before an exporter is constructed, since CreateXMLDocument reads it during
    /// construction. A null value throws inside the file-writing try block and so ends in the error
    /// message box, not an unhandled exception.
    /// </summary>
    public static string outputPath;
    /// <summary>
    /// Every element is cast to AssemblyInfo by the foreach in CreateXMLDocument. Any other type
    /// throws outside the try block and escapes the constructor.
    /// </summary>
    private ArrayList assemblies;

    #endregion Data members

    /// <summary>
    /// Filled by CreateRebarCatalog with the catalog rebar items whose Usage matches one looked-up
    /// string.
    /// </summary>
    private List<RebarItem> rebarItems;
    /// <summary>
    /// Shared by CreateXMLDocument and SaveString. SaveString may only be called while this writer
    /// is open, between XmlWriter.Create and Close in CreateXMLDocument.
    /// </summary>
    XmlWriter xWriter;
    private Form1 form;

    #region Constructors

    /// <summary>
    /// The whole export runs synchronously here. The bool result of CreateXMLDocument is discarded,
    /// so a caller can only tell that the export failed from the error box and from SetComplete not
    /// being called on the form.
    /// </summary>
    public XmlExporter(ArrayList collectedAssemblies, Form1 form)
    {
        assemblies = collectedAssemblies;
        this.form = form;

        CreateXMLDocument();
    }

    #endregion Constructors

    #region XML file creation

    /// <summary>
    /// Returns true once the file is written and false if writing the file throws. Exceptions
    /// raised while building the XML are not caught here and propagate to the constructor's caller.
    /// </summary>
    private bool CreateXMLDocument()
    {
        // The document is built in memory first, so no file is created or overwritten until the
        // whole tree has been written without an exception.
        MemoryStream buffer = new MemoryStream();
        XmlWriterSettings settings = new XmlWriterSettings();
        // UTF8Encoding(false) emits no byte order mark. The text is later decoded and written with
        // File.WriteAllText, whose default encoding is also UTF-8 without a BOM.
        settings.Encoding = new UTF8Encoding(false);
        settings.ConformanceLevel = ConformanceLevel.Document;
        settings.Indent = true;

        xWriter = XmlWriter.Create(buffer, settings);
        xWriter.WriteStartDocument();
        // The two-argument overload takes a local name and a namespace URI, so the root element
        // and its children carry that namespace.
        xWriter.WriteStartElement(StringResources.LookupString(24564), StringResources.LookupString(24514));
        // A header element holding one attribute and two fixed child values, all taken from
        // looked-up strings.
        xWriter.WriteStartElement(StringResources.LookupString(24383));
        xWriter.WriteAttributeString(StringResources.LookupString(24375), StringResources.LookupString(24334));
        xWriter.WriteElementString(StringResources.LookupString(24421), StringResources.LookupString(24562));
        xWriter.WriteElementString(StringResources.LookupString(24432), StringResources.LookupString(24399));
        xWriter.WriteEndElement();

        // This element stays open across all assemblies and is closed at the end, just before the
        // root element.
        xWriter.WriteStartElement(StringResources.LookupString(24385));
        // ToShortDateString follows the current culture, unlike the numeric values in this method,
        // which use InvariantCulture, so the date format depends on the machine running the
        // export.
        xWriter.WriteElementString(StringResources.LookupString(24391), DateTime.Today.ToShortDateString());
        xWriter.WriteElementString(StringResources.LookupString(24403), pelnovel.Constants.GetTSVersion());
        foreach (AssemblyInfo assembly in assemblies)
        {
            xWriter.WriteStartElement(StringResources.LookupString(23714));
            xWriter.WriteElementString(StringResources.LookupString(23738), assembly.typeString);
            xWriter.WriteElementString(StringResources.LookupString(23734), assembly.height.ToString(CultureInfo.InvariantCulture));
            // The gap element is written only when the assembly's type string equals the
            // dictionary entry for DOUBLE_WALL_1ST.
            if (assembly.typeString == Dictionaries.productTypeStrings[ProductTypeEnum.DOUBLE_WALL_1ST])
            {
                xWriter.WriteElementString(StringResources.LookupString(23687), assembly.doubleWallGap.ToString(CultureInfo.InvariantCulture));
            }
            // The counter indexes slabs before it is incremented, so part n is paired with
            // slabs[n]. The slabs collection must therefore hold at least as many entries as
            // concreteParts.
            int panelCounter = 0;
            foreach (PartInfo part in assembly.concreteParts)
            {
                xWriter.WriteStartElement(StringResources.LookupString(23700));
                SlabInfo slabInfo = assembly.slabs[panelCounter];
                // Called before any slabInfo property is read in the lines below.
                slabInfo.GetSlabData();
                panelCounter++;
                // When ExportController.SlabNumberingMode is 0 the number is the 1-based position of
                // the part within its assembly, for example 1, 2, 3; otherwise the slab's own
                // SlabNumber string is written.
                xWriter.WriteElementString(StringResources.LookupString(23787), ((ExportController.SlabNumberingMode == 0) ? panelCounter.ToString() : slabInfo.SlabNumber));
                // SaveString skips empty values, so each of these elements is absent for a slab
                // whose value is "".
                SaveString(StringResources.LookupString(23776), slabInfo.PartType);
                SaveString(StringResources.LookupString(23803), slabInfo.NumberOfTransport);
                SaveString(StringResources.LookupString(18979), slabInfo.TransportSequence);
                // Width times length divided by 1,000,000, not rounded; for example, 2400 by 6000
                // gives 14.4.
                xWriter.WriteElementString(StringResources.LookupString(23746), (part.width * part.length / 1000000.0).ToString(CultureInfo.InvariantCulture));
                xWriter.WriteElementString(StringResources.LookupString(23773), part.weight.ToString(CultureInfo.InvariantCulture));
                xWriter.WriteElementString(StringResources.LookupString(23766), part.height.ToString(CultureInfo.InvariantCulture));
                xWriter.WriteElementString(StringResources.LookupString(23610), part.length.ToString(CultureInfo.InvariantCulture));
                xWriter.WriteElementString(StringResources.LookupString(23604), part.width.ToString(CultureInfo.InvariantCulture));

                SaveString(StringResources.LookupString(23567), slabInfo.ProductGroup);
                // Each of these elements is written only when its ExportController mode is
                // non-zero and the slab value is not empty.
                SaveNumericString(StringResources.LookupString(20457), slabInfo.ItemDesignation, ExportController.ItemDesignationMode != 0);
                // Passing true for a DOUBLE_WALL_1ST part makes TransferTransportAssembly use the
                // assembly's 1st-wall origin and directions instead of the main ones.
                xWriter.WriteElementString(StringResources.LookupString(23578), TransferTransportAssembly(assembly, part.productType == ProductTypeEnum.DOUBLE_WALL_1ST));
                SaveNumericString(StringResources.LookupString(23663), slabInfo.GenericInfo1, ExportController.GenericInfo1Mode != 0);
                SaveNumericString(StringResources.LookupString(23677), slabInfo.GenericInfo2, ExportController.GenericInfo2Mode != 0);
                SaveNumericString(StringResources.LookupString(23627), slabInfo.GenericInfo3, ExportController.GenericInfo3Mode != 0);
                SaveNumericString(StringResources.LookupString(23641), slabInfo.GenericInfo4, ExportController.GenericInfo4Mode != 0);

                //LAYERS
                int layerNumbering = 1;
                // Running Z position. Each layer element receives the Z at which it starts, and
                // then that layer's height is added. With origin Z 0 and layers 60 and 80 high,
                // the layers get 0 and 60.
                double heightPosition = part.origin.Z;
                foreach (Layer layer in part.layers)
                {
                    xWriter.WriteStartElement(StringResources.LookupString(23639));
                    xWriter.WriteAttributeString(StringResources.LookupString(23983), StringResources.LookupString(23970));
                    xWriter.WriteElementString(StringResources.LookupString(23974), heightPosition.ToString(CultureInfo.InvariantCulture));
                    heightPosition += layer.height;
                    xWriter.WriteElementString(StringResources.LookupString(23992), layer.height.ToString(CultureInfo.InvariantCulture));
                    xWriter.WriteElementString(StringResources.LookupString(23985), layer.material);
                    xWriter.WriteElementString(StringResources.LookupString(23937), Math.Round(layer.weight, XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));
                    xWriter.WriteElementString(StringResources.LookupString(23962), Math.Round(layer.volume, XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));
                    // Post-increment gives 1-based layer numbers: 1, 2, 3.
                    xWriter.WriteElementString(StringResources.LookupString(23955), (layerNumbering++).ToString());

                    //CONTOURS
                    foreach (List<LineProperties> contours in layer.Contours)
                    {
                        xWriter.WriteStartElement(StringResources.LookupString(24041));
                        //POINTS
                        foreach (LineProperties points in contours)
                        {
                            xWriter.WriteStartElement(StringResources.LookupString(24047));
                            xWriter.WriteElementString(StringResources.LookupString(24039), Math.Round(points.line.Point1.X, XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));
                            xWriter.WriteElementString(StringResources.LookupString(24057), Math.Round(points.line.Point1.Y, XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));
                            xWriter.WriteElementString(StringResources.LookupString(24059), points.GetHexCode());
                            xWriter.WriteEndElement();
                        }
                        xWriter.WriteEndElement();
                    }
                    //CUTOUTS
                    foreach (ArrayList cutout in layer.Cutout)
                    {
                        xWriter.WriteStartElement(StringResources.LookupString(24041));
                        xWriter.WriteElementString(StringResources.LookupString(24009), StringResources.LookupString(24014));
                        //POINTS
                        foreach (Point cutoutPoints in cutout)
                        {
                            xWriter.WriteStartElement(StringResources.LookupString(24047));
                            xWriter.WriteElementString(StringResources.LookupString(24039), Math.Round(cutoutPoints.X, XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));
                            xWriter.WriteElementString(StringResources.LookupString(24057), Math.Round(cutoutPoints.Y, XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));
                            xWriter.WriteEndElement();
                        }
                        xWriter.WriteEndElement();
                    }
                    xWriter.WriteEndElement();
                }

                //mount groups
                foreach (MountGroup group in part.mountGroups)
                {
                    // In modes 0 and 2, each part of the group is written as its own block. In any
                    // other mode the group is written once from the group's own dimensions and
                    // first layer.
                    if (ExportController.MountGroupMode == 0 || ExportController.MountGroupMode == 2)
                    {
                        foreach (PartInfo item in group.parts)
                        {
                            writeGroupInformationToXML(item, xWriter);
                        }
                    }
                    else
                    {
                        writeGroupInformationToXML(group, xWriter);
                    }
                }

                //REINFORCEMENT
                foreach (RebarAnalyzer rebarType in part.reinforcement)
                {
                    xWriter.WriteStartElement(StringResources.LookupString(24005));
                    // The exact-type comparison treats only RebarMesh itself as a mesh. Any other
                    // geometry type, including a subclass of RebarMesh, takes the else branch.
                    if (rebarType.GeometryType == typeof(RebarMesh))
                    {
                        xWriter.WriteAttributeString(StringResources.LookupString(23983), StringResources.LookupString(24027));
                        xWriter.WriteElementString(StringResources.LookupString(24030), rebarType.Mark);
                        xWriter.WriteElementString(StringResources.LookupString(24021), StringResources.LookupString(23852));
                        // The mesh's Grade and Mark are passed for every bar, so all bars in one
                        // analyzer share them.
                        SaveReinformentsToXML(rebarType.RebarInfos, 0, xWriter, rebarType.Grade, rebarType.Mark);
                    }
                    else
                    {
                        xWriter.WriteAttributeString(StringResources.LookupString(23983), StringResources.LookupString(23854));
                        SaveReinformentsToXML(rebarType.RebarInfos, 0, xWriter, rebarType.Grade, rebarType.Mark);
                    }
                    xWriter.WriteEndElement();
                }

                //GIRDERS
                if (part.girders.Count > 0)
                {
                    xWriter.WriteStartElement(StringResources.LookupString(24005));
                    xWriter.WriteAttributeString(StringResources.LookupString(23983), StringResources.LookupString(23854));
                    int numbering = 0;
                    foreach (GirderInfo gird in part.girders)
                    {
                        xWriter.WriteStartElement(StringResources.LookupString(23845));
                        xWriter.WriteAttributeString(StringResources.LookupString(24375), (numbering++).ToString());
                        xWriter.WriteElementString(StringResources.LookupString(24039), Math.Round(gird.origin.X, XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));
                        xWriter.WriteElementString(StringResources.LookupString(24057), Math.Round(gird.origin.Y, XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));
                        xWriter.WriteElementString(StringResources.LookupString(23974), Math.Round(gird.origin.Z, XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));
                        xWriter.WriteElementString(StringResources.LookupString(23866), Math.Round(gird.length, XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));
                        xWriter.WriteElementString(StringResources.LookupString(23859), Math.Round(gird.width, XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));
                        xWriter.WriteElementString(StringResources.LookupString(23992), Math.Round(gird.height, XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));
                        xWriter.WriteElementString(StringResources.LookupString(23817), Math.Round(gird.weight, XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));
                        xWriter.WriteElementString(StringResources.LookupString(23822), Math.Round(gird.angle, XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));
                        double diameter;
                        // A girder type equal to 0 takes its diameter from frontRebar; any other
                        // type takes it from straightRebar1.
                        if ((int)gird.type == 0)
                        {
                            diameter = gird.frontRebar.diameter;
                        }
                        else
                        {
                            diameter = gird.straightRebar1.diameter;
                        }
                        xWriter.WriteElementString(StringResources.LookupString(23833), Math.Round(diameter, XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));
                        xWriter.WriteEndElement();
                    }
                    xWriter.WriteEndElement();
                }

                // Each branch closes the part element exactly once. In drawing mode it is closed
                // first, so surfaces become sibling panel elements after the part. Otherwise
                // surfaces are written inside the part, and the part is closed afterwards.
                if (ExportController.IsDrawing)
                {
                    xWriter.WriteEndElement();
                    //SURFACE
                    foreach (SurfaceInfo surface in part.surfaces)
                    {
                        xWriter.WriteStartElement(StringResources.LookupString(23700));
                        // panelCounter has already been incremented for the part, so every surface
                        // reuses that part's 1-based position whatever SlabNumberingMode is.
                        xWriter.WriteElementString(StringResources.LookupString(23787), panelCounter.ToString());
                        xWriter.WriteElementString(StringResources.LookupString(23746), (surface.width * surface.length / 1000000.0).ToString(CultureInfo.InvariantCulture));
                        xWriter.WriteElementString(StringResources.LookupString(23773), surface.weight.ToString(CultureInfo.InvariantCulture));
                        xWriter.WriteElementString(StringResources.LookupString(23766), surface.height.ToString(CultureInfo.InvariantCulture));
                        xWriter.WriteElementString(StringResources.LookupString(23610), surface.length.ToString(CultureInfo.InvariantCulture));
                        xWriter.WriteElementString(StringResources.LookupString(23604), surface.width.ToString(CultureInfo.InvariantCulture));
                        xWriter.WriteElementString(StringResources.LookupString(23578), TransferTransportAssembly(assembly, part.productType == ProductTypeEnum.DOUBLE_WALL_1ST));

                        // The values in each layer element come from the surface, not the layer,
                        // so every layer repeats the surface's Z, height, material, weight and
                        // volume. Only the contours differ from layer to layer.
                        foreach (Layer layer in surface.layers)
                        {
                            xWriter.WriteStartElement(StringResources.LookupString(23639));
                            xWriter.WriteAttributeString(StringResources.LookupString(23983), StringResources.LookupString(23970));
                            xWriter.WriteElementString(StringResources.LookupString(23974), surface.origin.Z.ToString(CultureInfo.InvariantCulture));
                            heightPosition += surface.height;
                            xWriter.WriteElementString(StringResources.LookupString(23992), surface.height.ToString(CultureInfo.InvariantCulture));
                            xWriter.WriteElementString(StringResources.LookupString(23985), surface.material);
                            xWriter.WriteElementString(StringResources.LookupString(23937), Math.Round(surface.weight, XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));
                            xWriter.WriteElementString(StringResources.LookupString(23962), Math.Round(surface.volume, XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));
                            xWriter.WriteElementString(StringResources.LookupString(23955), StringResources.LookupString(23852));

                            foreach (List<LineProperties> contours in layer.Contours)
                            {
                                xWriter.WriteStartElement(StringResources.LookupString(24041));
                                //POINTS
                                foreach (LineProperties points in contours)
                                {
                                    xWriter.WriteStartElement(StringResources.LookupString(24047));
                                    xWriter.WriteElementString(StringResources.LookupString(24039), Math.Round(points.line.Point1.X, XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));
                                    xWriter.WriteElementString(StringResources.LookupString(24057), Math.Round(points.line.Point1.Y, XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));
                                    xWriter.WriteElementString(StringResources.LookupString(24059), points.GetHexCode());
                                    xWriter.WriteEndElement();
                                }
                                xWriter.WriteEndElement();
                            }
                            xWriter.WriteEndElement();
                        }
                        xWriter.WriteEndElement();
                    }
                }
                else
                {
                    //FIRST : SURFACE 2D
                    foreach (SurfaceInfo surface in part.surfaces)
                    {
                        // Each surface becomes one block written from its own dimensions and from
                        // the contours of its first layer.
                        writeGroupInformationToXML(surface, xWriter);
                    }

                    xWriter.WriteEndElement();
                }
            }
            // Closes the assembly element opened at the top of the loop.
            xWriter.WriteEndElement();
        }
        xWriter.WriteEndElement();
        xWriter.WriteEndElement();
        xWriter.WriteEndDocument();
        // Flushing and closing the writer pushes all buffered output into the MemoryStream before
        // its bytes are read.
        xWriter.Flush();
        xWriter.Close();

        string fileContent = Encoding.UTF8.GetString(buffer.ToArray());

        try
        {
            // If outputPath contains one looked-up marker, it is used unchanged as the full file
            // path. Otherwise the path is built relative to the model folder.
            if (outputPath.Contains(StringResources.LookupString(23915)))
            {
                File.WriteAllText(outputPath, fileContent);
            }
            else
            {
                // No suffix is added when outputPath already contains another looked-up string;
                // otherwise a looked-up suffix is appended.
                string fileType = (outputPath.Contains(StringResources.LookupString(20915))) ? "" : StringResources.LookupString(23916);
                // Built as the model path, a looked-up separator, outputPath and the suffix.
                // Form1.model must therefore be connected at this point.
                string xmlFileName = Form1.model.GetInfo().ModelPath + StringResources.LookupString(23906) + outputPath + fileType;
                string folder = Path.GetDirectoryName(xmlFileName);

                // Creates any missing folders in the target path, so that WriteAllText does not
                // fail on a missing directory.
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                File.WriteAllText(xmlFileName, fileContent);
            }
        }
        catch
        {
            // Any exception from building the path, creating the folder or writing the file ends
            // here. The user sees a localized error, the method returns false and SetComplete is
            // not called.
            String message = form.Localization.GetText(StringResources.LookupString(23908));
            String caption = form.Localization.GetText(StringResources.LookupString(17355));
            MessageBox.Show(form, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        buffer.Dispose();

        // Reached only after the file has been written.
        form.SetComplete();

        return true;
    }

    /// <summary>
    /// Writes one block-type layer element for any BasePropertiesEnhanced; the callers here pass
    /// PartInfo, MountGroup and SurfaceInfo. Only Z is rounded, and the other dimensions are
    /// written at full precision.
    /// </summary>
    private void writeGroupInformationToXML(BasePropertiesEnhanced parent, XmlWriter xWriter)
    {
        xWriter.WriteStartElement(StringResources.LookupString(23639));
        xWriter.WriteAttributeString(StringResources.LookupString(23983), StringResources.LookupString(23872));
        xWriter.WriteElementString(StringResources.LookupString(23974), Math.Round(parent.origin.Z, XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));
        xWriter.WriteElementString(StringResources.LookupString(23992), parent.height.ToString(CultureInfo.InvariantCulture));
        xWriter.WriteElementString(StringResources.LookupString(23937), parent.weight.ToString(CultureInfo.InvariantCulture));
        xWriter.WriteElementString(StringResources.LookupString(23962), parent.volume.ToString(CultureInfo.InvariantCulture));
        xWriter.WriteElementString(StringResources.LookupString(23898), parent.length.ToString(CultureInfo.InvariantCulture));
        xWriter.WriteElementString(StringResources.LookupString(23210), parent.width.ToString(CultureInfo.InvariantCulture));

        // With no layers the element still holds all dimensions, but has no contours. Otherwise
        // only layer 0 is used, and its points carry no hex code, unlike ordinary layer contours.
        if (parent.layers.Count > 0)
        {
            foreach (List<LineProperties> contours in parent.layers[0].Contours)
            {
                xWriter.WriteStartElement(StringResources.LookupString(24041));
                //POINTS
                foreach (LineProperties points in contours)
                {
                    xWriter.WriteStartElement(StringResources.LookupString(24047));
                    xWriter.WriteElementString(StringResources.LookupString(24039), Math.Round(points.line.Point1.X, XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));
                    xWriter.WriteElementString(StringResources.LookupString(24057), Math.Round(points.line.Point1.Y, XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));
                    xWriter.WriteEndElement();
                }
                xWriter.WriteEndElement();
            }
        }
        xWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes one bar element per RebarInfo cast from the list. Both branches on i write the same
    /// looked-up value, so the output does not depend on i; the callers here pass 0.
    /// </summary>
    private void SaveReinformentsToXML(ArrayList rebars, int i, XmlWriter writer, string rebarGrade, string meshName)
    {
        foreach (RebarInfo rebar in rebars)
        {
            writer.WriteStartElement(StringResources.LookupString(23227));
            if (i == 0)
            {
                writer.WriteElementString(StringResources.LookupString(23231), StringResources.LookupString(23852));
            }
            else
            {
                writer.WriteElementString(StringResources.LookupString(23231), StringResources.LookupString(23852));
            }
            writer.WriteElementString(StringResources.LookupString(23169), rebarGrade);
            writer.WriteElementString(StringResources.LookupString(23196), StringResources.LookupString(24562));
            writer.WriteElementString(StringResources.LookupString(23273), rebar.nominalDiameter);

            // Only the first point of the bar shape is written as its position, so every shape
            // must hold at least one point.
            int Index = 0;
            ArrayList points = rebar.geometry.Shape.Points;
            writer.WriteElementString(StringResources.LookupString(24039), Math.Round((((Point)points[Index]).X), XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));
            writer.WriteElementString(StringResources.LookupString(24057), Math.Round((((Point)points[Index]).Y), XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));
            writer.WriteElementString(StringResources.LookupString(23974), Math.Round((((Point)points[Index]).Z), XmlExporter.RoundDecimals).ToString(CultureInfo.InvariantCulture));

            writer.WriteElementString(StringResources.LookupString(23264), meshName);
            writer.WriteElementString(StringResources.LookupString(23290), rebar.angle.ToString(CultureInfo.InvariantCulture));

            // Each segment reads rotXAngles and bentYAngles at the same index, so both lists need
            // at least as many entries as there are segments. The bending radius is skipped for
            // the first segment, so segment k (k ≥ 1) gets BendingRadiuses[k-1]. Three segments
            // use radii 0 and 1.
            int counter = 0;
            int bendCounter = 0;
            bool first = true;
            foreach (double length in rebar.segments)
            {
                double value = (double)length;
                writer.WriteStartElement(StringResources.LookupString(23281));
                writer.WriteAttributeString(StringResources.LookupString(23983), StringResources.LookupString(23241));

                writer.WriteElementString(StringResources.LookupString(23246), rebar.rotXAngles[bendCounter].ToString(CultureInfo.InvariantCulture));
                writer.WriteElementString(StringResources.LookupString(23237), rebar.bentYAngles[bendCounter++].ToString(CultureInfo.InvariantCulture));

                writer.WriteElementString(StringResources.LookupString(23259), value.ToString(CultureInfo.InvariantCulture));
                if (!first)
                {
                    writer.WriteElementString(StringResources.LookupString(23261), ((double)rebar.geometry.BendingRadiuses[counter++]).ToString(CultureInfo.InvariantCulture));
                }
                else
                {
                    first = false;
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Joins nine numbers into one string: origin X, Y and Z, then the x direction, then the y
    /// direction. Each is formatted with a looked-up format string in invariant culture and
    /// followed by a looked-up separator, except the last. The caller passes true for
    /// DOUBLE_WALL_1ST parts, which selects the 1st-wall fields.
    /// </summary>
    private String TransferTransportAssembly(AssemblyInfo assembly, bool isSecondPart)
    {
        String returnStr = "";

        Point originPoint;
        Point xDirection;
        Point yDirection;
        if (isSecondPart)
        {
            originPoint = assembly.origin1stWall;
            xDirection = assembly.xDirection1stWall;
            yDirection = assembly.yDirection1stWall;
        }
        else
        {
            originPoint = assembly.origin;
            xDirection = assembly.xDirection;
            yDirection = assembly.yDirection;
        }

        // Values of zero or more get a looked-up prefix, while negative values carry only their
        // own minus sign. For origin (0, -5, 10), X and Z get the prefix and Y does not.
        returnStr += (originPoint.X >= 0.0) ? StringResources.LookupString(23263) : "";
        returnStr += originPoint.X.ToString(StringResources.LookupString(23249), CultureInfo.InvariantCulture) + StringResources.LookupString(23254);
        returnStr += (originPoint.Y >= 0.0) ? StringResources.LookupString(23263) : "";
        returnStr += originPoint.Y.ToString(StringResources.LookupString(23249), CultureInfo.InvariantCulture) + StringResources.LookupString(23254);
        returnStr += (originPoint.Z >= 0.0) ? StringResources.LookupString(23263) : "";
        returnStr += originPoint.Z.ToString(StringResources.LookupString(23249), CultureInfo.InvariantCulture) + StringResources.LookupString(23254);

        returnStr += (xDirection.X >= 0.0) ? StringResources.LookupString(23263) : "";
        returnStr += xDirection.X.ToString(StringResources.LookupString(23249), CultureInfo.InvariantCulture) + StringResources.LookupString(23254);
        returnStr += (xDirection.Y >= 0.0) ? StringResources.LookupString(23263) : "";
        returnStr += xDirection.Y.ToString(StringResources.LookupString(23249), CultureInfo.InvariantCulture) + StringResources.LookupString(23254);
        returnStr += (xDirection.Z >= 0.0) ? StringResources.LookupString(23263) : "";
        returnStr += xDirection.Z.ToString(StringResources.LookupString(23249), CultureInfo.InvariantCulture) + StringResources.LookupString(23254);

        returnStr += (yDirection.X >= 0.0) ? StringResources.LookupString(23263) : "";
        returnStr += yDirection.X.ToString(StringResources.LookupString(23249), CultureInfo.InvariantCulture) + StringResources.LookupString(23254);
        returnStr += (yDirection.Y >= 0.0) ? StringResources.LookupString(23263) : "";
        returnStr += yDirection.Y.ToString(StringResources.LookupString(23249), CultureInfo.InvariantCulture) + StringResources.LookupString(23254);
        returnStr += (yDirection.Z >= 0.0) ? StringResources.LookupString(23263) : "";
        // No separator follows the final value, so the string ends with the y direction's Z.
        returnStr += yDirection.Z.ToString(StringResources.LookupString(23249), CultureInfo.InvariantCulture);

        return returnStr;
    }

    #endregion XML file creation

    /// <summary>
    /// The list capacity is preset to the catalog size. Items that are null or whose Usage differs
    /// from a looked-up string are skipped, and an exception on one item is swallowed so that
    /// enumeration continues with the next.
    /// </summary>
    private void CreateRebarCatalog()
    {
        CatalogHandler catalog = new CatalogHandler();
        RebarItemEnumerator rebarEnumerator = catalog.GetRebarItems();
        rebarItems = new List<RebarItem>(rebarEnumerator.GetSize());

        while (rebarEnumerator.MoveNext())
        {
            try
            {
                if (rebarEnumerator.Current != null)
                {
                    if (rebarEnumerator.Current.Usage == StringResources.LookupString(17572))
                    {
                        rebarItems.Add(rebarEnumerator.Current);
                    }
                }
            }
            catch { }
        }
    }

    /// <summary>
    /// An empty string writes nothing, so optional elements disappear instead of being written
    /// empty. This uses the xWriter field, so it only works while CreateXMLDocument has the
    /// document open.
    /// </summary>
    private void SaveString(string name, string st)
    {
        if (st != "")
        {
            xWriter.WriteElementString(name, st);
        }
    }

    /// <summary>
    /// Writes only when save is true, and then only a non-empty value, through SaveString. The
    /// callers derive save from an ExportController mode being non-zero.
    /// </summary>
    private void SaveNumericString(string name, string st, bool save)
    {
        if (save)
        {
            SaveString(name, st);
        }
    }
}
