/*
 * Writes a list of board parts and their machining operations to an indented XML file at the path
 * held in the dialog data, with each attribute on its own line. Export drives the whole run: it
 * switches the thread culture to the invariant one so numbers and times use fixed separators, then
 * writes a PackML root with header attributes, a Machine block of up to five ExtraParameter
 * entries, and a Members list with one Member per board part. Each Member gets its attributes from
 * addElement, then an optional Name of Custom, then a Processings block in which each processing
 * is routed by its type to one add method. Each add method opens an element named by the type's
 * StringValue text, writes the reference side from the processing's Code, looks up a fixed set of
 * parameters and writes only those it finds, then closes the element. XmlWriter only accepts
 * attributes while an element's start tag is still open, so every attribute of an element must be
 * written before its first child element starts.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using RenraRio;
using System.Globalization;
using System.Windows.Forms;

using Tekla.Structures.Model;
using TSM = Tekla.Structures.Model;

using Tekla.Structures.Model.UI;

/// <summary>
/// Holds the members and dialog settings given at construction, so Export can be called with no
/// further setup; each call rewrites the whole file at the export path.
/// </summary>
internal class SC1XmlExporter
{
    #region Declarations
    private const double ccError = 0;

    /// <summary>
    /// Board parts in export order; the part at index i is written with filename i + 1, so the
    /// first part is written as 1 and the third as 3.
    /// </summary>
    private List<BoardPart> members;
    /// <summary>
    /// Supplies the output file path, the five extra parameter types and their custom names, and
    /// the project info read for the header.
    /// </summary>
    private RenraRio.DialogData dialogData;
    private Tekla.Structures.Model.Model model;

    #endregion

    /// <summary>
    /// Class constructor
    /// </summary>
    /// <param name="members"></param>
    /// <param name="dialogData"></param>
    public SC1XmlExporter(List<BoardPart> members, RenraRio.DialogData dialogData)
    {
        // Keeps a reference to the caller's list rather than a copy, so parts added to or removed
        // from that list before Export runs are reflected in the output.
        this.members = members;
        this.dialogData = dialogData;
        model = new TSM.Model();        
    }

    #region Public Operations

    /// <summary>
    /// Generates XML for each of the elements passed in.
    /// </summary>
    public void Export()
    {
        // Set to built in culture to ensure correct dlocimal seperarator for xml values
        CultureInfo orginalCultureInfo = new CultureInfo(Application.CurrentCulture.LCID);
        // Application.CurrentCulture sets the culture of the current thread, so every ToString
        // below, including the doubles in addElement and the colons in the timestamp, formats with
        // the invariant culture: a height of 12.5 is written as 12.5 even when the user's culture
        // would write 12,5. The writer is disposed before the saved culture is put back.
        Application.CurrentCulture = CultureInfo.InvariantCulture;

        // Initialise the writer
        XmlWriterSettings settings = new XmlWriterSettings() { Indent = true };
        // NewLineOnAttributes puts each attribute on its own indented line; it only takes effect
        // because Indent is set to true.
        settings.NewLineOnAttributes = true;
        // Disposing the writer at the end of the using block flushes it and closes the file; an
        // existing file at exportPath is replaced.
        using (XmlWriter writer = XmlWriter.Create(this.dialogData.exportPath, settings))
        {
            // Start with the doc
            writer.WriteStartDocument(true);

            // The root element 
            writer.WriteStartElement("PackML");
            
            // Header
            addProjectElement(writer);

            // Extra parameters
            writer.WriteStartElement("Machine");
            // Writes from zero to five ExtraParameter children inside Machine, one for each extra
            // parameter slot whose type is not NoExtraParameter.
            addExtraParameter(writer);
            writer.WriteEndElement();

            // Element List
            writer.WriteStartElement("Members");

            // Each member
            for (int i = 0; i < members.Count; i++)
            {
                BoardPart member = members[i];

                writer.WriteStartElement("Member");
                // addElement writes only attributes, so it has to run while the Member start tag
                // is still open and before Processings starts below.
                addElement(writer, member, i + 1);

                // Only write Name attributes if a value is present
                // Specify Custom if no known type
                if (!containsKnownElementType(member))
                {
                    // Parts that fail the size test get Name="Custom" and parts that pass get no
                    // Name attribute at all. This call must stay ahead of
                    // WriteStartElement("Processings"), because the writer throws when an
                    // attribute comes after a child element has begun.
                    writer.WriteAttributeString("Name", "Custom");
                }

                // Processings
                writer.WriteStartElement("Processings");                
                // Each processing becomes one child element of Processings; the chain below picks
                // a writer method by ProcessingType, and any type without a method of its own
                // falls through to the final else.
                foreach (Processing p in member.Processings)
                {
                    // RawArray goes to addRefSide, whose element is named Array after the type's
                    // StringValue text.
                    if (p.ProcessingType == RenraRio.ExportConstants.SC1ProcessingsTypes.RawArray)
                    {
                        addRefSide(writer, p);
                    }
                    else if (p.ProcessingType == RenraRio.ExportConstants.SC1ProcessingsTypes.Drilling)
                    {
                        addDrilling(writer, p);
                    }
                    else if (p.ProcessingType == RenraRio.ExportConstants.SC1ProcessingsTypes.VCut)
                    {
                        addVCut(writer, p);
                    }
                    else if (p.ProcessingType == RenraRio.ExportConstants.SC1ProcessingsTypes.Slot)
                    {
                        addSlot(writer, p);
                    }
                    else if (p.ProcessingType == RenraRio.ExportConstants.SC1ProcessingsTypes.Tenon)
                    {
                        // Tenon reuses addVCut's parameter set; because addVCut names its element
                        // from ProcessingType, the output is a Tenon element carrying the VCut
                        // attributes.
                        addVCut(writer, p);                        
                    }
                    else if (p.ProcessingType == RenraRio.ExportConstants.SC1ProcessingsTypes.RidgeCut)
                    {
                        addRidgeCut(writer, p); 
                    }
                    else if (p.ProcessingType == RenraRio.ExportConstants.SC1ProcessingsTypes.HipRidgeCut)
                    {
                        addHipRidgeCut(writer, p);
                    }
                    else if (p.ProcessingType == RenraRio.ExportConstants.SC1ProcessingsTypes.BirdsMouth)
                    {
                        addBirdsmouthCut(writer, p);
                    }
                    else if (p.ProcessingType == RenraRio.ExportConstants.SC1ProcessingsTypes.Housing)
                    {
                        addHousingCut(writer, p); 
                    }
                    else if (p.ProcessingType == RenraRio.ExportConstants.SC1ProcessingsTypes.BlockingGroove)
                    {
                        addBlockingGroove(writer, p);
                    }
                    else if (p.ProcessingType == RenraRio.ExportConstants.SC1ProcessingsTypes.Lap)
                    {
                        addLapCut(writer, p);
                    }
                    else
                    {
                        // Every other type, such as RawSet, Notch, Shaping, SawCut or PlinthCut,
                        // is written as an empty element named by its StringValue text, for
                        // example <Notch />, with no reference side and no parameters. Any type
                        // that reaches this branch needs a StringValue attribute, since the writer
                        // rejects a null element name.
                        writer.WriteStartElement(StringEnum.GetStringValue(p.ProcessingType));
                        writer.WriteEndElement(); // Processing end element
                    }
                }
                // Closes Processings. WriteFullEndElement always writes a separate end tag, so a
                // part with no processings still produces <Processings></Processings> rather than
                // a self-closing tag.
                writer.WriteFullEndElement(); 
                //End of element
                writer.WriteFullEndElement();
            }

            // Closes Members, again with an explicit end tag, so an empty member list yields
            // <Members></Members>.
            writer.WriteFullEndElement();

            //End of root element
            writer.WriteFullEndElement();

            // By this point every element is already closed, so WriteEndDocument only completes
            // the document.
            writer.WriteEndDocument();
        }

        // Change the global culture back
        Application.CurrentCulture = orginalCultureInfo;
    }

    /// <summary>
    /// Writes a Lap element with the reference side first, then LengthMeasure, CrossMeasure1,
    /// CrossMeasure2, Length, LengthOrientation, Angle, Bevel, Rotation and SplinterFree in that
    /// fixed order, each only when FindParameter returns one. Attribute names come from each
    /// parameter's ParameterTypeText. Values come from RoundedValueText, except LengthOrientation,
    /// which is turned into a word.
    /// </summary>
    private void addLapCut(XmlWriter writer, Processing processings)
    {
        writer.WriteStartElement(StringEnum.GetStringValue(processings.ProcessingType));
            // The reference side attribute is written for every Lap, even one with no parameters;
            // its name is the ReferenceSide StringValue text and its value is the processing's
            // Code.
            writer.WriteAttributeString(StringEnum.GetStringValue(ExportConstants.SC1ParametersTypes.ReferenceSide), processings.Code.ToString());
            ProcessingParameter m = processings.FindParameter(ExportConstants.SC1ParametersTypes.LengthMeasure);
            if (m != null)
            {
                writer.WriteAttributeString(m.ParameterTypeText, m.RoundedValueText);
            }

            m = processings.FindParameter(ExportConstants.SC1ParametersTypes.CrossMeasure1);
            if (m != null)
            {
                writer.WriteAttributeString(m.ParameterTypeText, m.RoundedValueText);
            }

            m = processings.FindParameter(ExportConstants.SC1ParametersTypes.CrossMeasure2);
            if (m != null)
            {
                writer.WriteAttributeString(m.ParameterTypeText, m.RoundedValueText);
            }

            m = processings.FindParameter(ExportConstants.SC1ParametersTypes.Length);
            if (m != null)
            {
                writer.WriteAttributeString(m.ParameterTypeText, m.RoundedValueText);
            }

            m = processings.FindParameter(ExportConstants.SC1ParametersTypes.LengthOrientation);
            if (m != null)
            {
                // Any value other than 0 or 2, for example 1 or 3, stays TOP, and the number
                // itself is never written for this parameter. The housing cut maps 2 to MIDDLE
                // instead, so the two mappings must be kept apart when either is changed.
                string orientation = "TOP";

                // If length orientation is top,set is to TOP, if 0 then BOTTOM
                // and if 2 then set to NOTAPPLICABLE
                if (m.NumericValue == 0)
                {
                    orientation = "BOTTOM";
                }
                else if (m.NumericValue == 2)
                {
                    orientation = "NOTAPPLICABLE";
                }

                writer.WriteAttributeString(m.ParameterTypeText, orientation);
            }

            m = processings.FindParameter(ExportConstants.SC1ParametersTypes.Angle);
            if (m != null)
            {
                writer.WriteAttributeString(m.ParameterTypeText, m.RoundedValueText);
            }

            m = processings.FindParameter(ExportConstants.SC1ParametersTypes.Bevel);
            if (m != null)
            {
                writer.WriteAttributeString(m.ParameterTypeText, m.RoundedValueText);
            }

            m = processings.FindParameter(ExportConstants.SC1ParametersTypes.Rotation);
            if (m != null)
            {
                writer.WriteAttributeString(m.ParameterTypeText, m.RoundedValueText);
            }

            m = processings.FindParameter(ExportConstants.SC1ParametersTypes.SplinterFree);
            if (m != null)
            {
                writer.WriteAttributeString(m.ParameterTypeText, m.RoundedValueText);
            }
        writer.WriteEndElement();
    }
    /// <summary>
    /// Adds extra parameters
    /// </summary>
    /// <param name="writer"></param>
    private void addExtraParameter(XmlWriter writer)
    {
        // Five blocks follow, one per slot, and each slot is tested on its own, so slot 2 can be
        // written while slot 1 is skipped. If all five types are NoExtraParameter, Machine stays
        // empty. The Item values extraPar1 to extraPar5 match the attribute names that addElement
        // writes on each Member.
        ExportConstants.ExtraParameterTypes EPValueType = this.dialogData.extraParBVX1Type;

        if (EPValueType != ExportConstants.ExtraParameterTypes.NoExtraParameter)
        {
            // First Extra Parameter
            writer.WriteStartElement("ExtraParameter");
            writer.WriteAttributeString("Item", "extraPar1");

            // A non-empty custom name from the dialog is used as Name. An empty one falls back to
            // the type's StringValue text, and in that case Name and Value hold the same string.
            if (this.dialogData.extParBVX1Name != String.Empty)
            {
                writer.WriteAttributeString("Name", this.dialogData.extParBVX1Name);
            }
            else
            {
                writer.WriteAttributeString("Name", StringEnum.GetStringValue(this.dialogData.extraParBVX1Type));
            }

            // Value always holds the type's StringValue text and never the custom name.
            writer.WriteAttributeString("Value", StringEnum.GetStringValue(this.dialogData.extraParBVX1Type));
            writer.WriteEndElement();
        }

        // If type enum is anything other than none, write next element
        if (this.dialogData.extraParBVX2Type != ExportConstants.ExtraParameterTypes.NoExtraParameter)
        {
            // The second slot repeats the first block with its own dialog fields, including the
            // same fallback when the custom name is empty.
            writer.WriteStartElement("ExtraParameter");
            writer.WriteAttributeString("Item", "extraPar2");

            if (this.dialogData.extParBVX2Name != String.Empty)
            {
                writer.WriteAttributeString("Name", this.dialogData.extParBVX2Name);
            }
            else
            {
                writer.WriteAttributeString("Name", StringEnum.GetStringValue(this.dialogData.extraParBVX2Type));
            }

            writer.WriteAttributeString("Value", StringEnum.GetStringValue(this.dialogData.extraParBVX2Type));
            writer.WriteEndElement();
        }

        // If type enum is anything other than none, write next element
        if (this.dialogData.extraParBVX3Type != ExportConstants.ExtraParameterTypes.NoExtraParameter)
        {
            // Third slot, with the same Name fallback and Value rule as the first.
            writer.WriteStartElement("ExtraParameter");
            writer.WriteAttributeString("Item", "extraPar3");

            if (this.dialogData.extParBVX3Name != String.Empty)
            {
                writer.WriteAttributeString("Name", this.dialogData.extParBVX3Name);
            }
            else
            {
                writer.WriteAttributeString("Name", StringEnum.GetStringValue(this.dialogData.extraParBVX3Type));
            }

            writer.WriteAttributeString("Value", StringEnum.GetStringValue(this.dialogData.extraParBVX3Type));
            writer.WriteEndElement();
        }

        // If type enum is anything other than none, write next element
        if (this.dialogData.extraParBVX4Type != ExportConstants.ExtraParameterTypes.NoExtraParameter)
        {
            // Fourth slot, written only when its own type is set.
            writer.WriteStartElement("ExtraParameter");
            writer.WriteAttributeString("Item", "extraPar4");

            if (this.dialogData.extParBVX4Name != String.Empty)
            {
                writer.WriteAttributeString("Name", this.dialogData.extParBVX4Name);
            }
            else
            {
                writer.WriteAttributeString("Name", StringEnum.GetStringValue(this.dialogData.extraParBVX4Type));
            }

            writer.WriteAttributeString("Value", StringEnum.GetStringValue(this.dialogData.extraParBVX4Type));
            writer.WriteEndElement();
        }

        // If type enum is anything other than none, write next element
        if (this.dialogData.extraParBVX5Type != ExportConstants.ExtraParameterTypes.NoExtraParameter)
        {
            // Fifth and last slot; there is no sixth slot here.
            writer.WriteStartElement("ExtraParameter");
            writer.WriteAttributeString("Item", "extraPar5");

            if (this.dialogData.extParBVX5Name != String.Empty)
            {
                writer.WriteAttributeString("Name", this.dialogData.extParBVX5Name);
            }
            else
            {
                writer.WriteAttributeString("Name", StringEnum.GetStringValue(this.dialogData.extraParBVX5Type));
            }

            writer.WriteAttributeString("Value", StringEnum.GetStringValue(this.dialogData.extraParBVX5Type));
            writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Adds element header
    /// </summary>
    /// <param name="writer"></param>
    private void addProjectElement(XmlWriter writer)
    {
        // Add Project details
        writer.WriteAttributeString("architect", this.dialogData.projectInfo.projectArchitect);          
        
        // Add export date
        writer.WriteAttributeString("timestamp", System.DateTime.Now.ToString("dd.MM.yyy hh:mm:ss"));

        // Add unit that is always expected
        writer.WriteAttributeString("dimensionUnit", "mm");

        // App-Version
        writer.WriteAttributeString("version", this.dialogData.projectInfo.aplicationVersion);
    }

    /// <summary>
    /// Adds element attibutes with values
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="element"></param>
    private void addElement(XmlWriter writer, BoardPart element, int ord)
    {
        // Attributes
        writer.WriteAttributeString("id", element.PartKey);
        // ord is the part's one-based position passed in from Export.
        writer.WriteAttributeString("filename", ord.ToString());
        // The attribute name is read from the resource table by number, and its value is
        // OriginalHeight formatted with the invariant culture.
        writer.WriteAttributeString(ResourceBootstrap.LookupString(31311), element.OriginalHeight.ToString());
        // positionX carries OriginalLength, positionY carries StartOffset and positionZ carries
        // DuplicateCount, each formatted with the invariant culture set in Export.
        writer.WriteAttributeString("positionX", element.OriginalLength.ToString());
        writer.WriteAttributeString("positionY", element.StartOffset.ToString());
        writer.WriteAttributeString("positionZ", element.DuplicateCount.ToString() );
        // rotation is the constant 0 for every part.
        writer.WriteAttributeString("rotation", "0");
        
        // Set in Selvovel Software
        writer.WriteAttributeString("material", element.Part.Material.MaterialString);        
        // Material and profile strings are read from the underlying model part, while the sizes
        // above come from the BoardPart itself.
        writer.WriteAttributeString("profile", element.Part.Profile.ProfileString);

        //Extra parameters 1 - 5
        // Loop to check for values, if not write nothing
        for (int i = 0; i < element.ExtraParameters.Count; i++)
        {
            // A slot whose type is NoExtraParameter writes no attribute, so a part can carry any
            // subset of extraPar1 to extraPar5.
            if (element.ExtraParameters[i].ParameterType != ExportConstants.ExtraParameterTypes.NoExtraParameter)
            {
                // The list index picks the attribute name: index 0 keeps extraPar1, and indices 1
                // to 4 give extraPar2 to extraPar5, matching the Item values written under
                // Machine.
                string itemExtraPar = "extraPar1";

                if (i == 1)
                {
                    itemExtraPar = "extraPar2";
                }
                else if (i == 2)
                {
                    itemExtraPar = "extraPar3";
                }
                else if (i == 3)
                {
                    itemExtraPar = "extraPar4";
                }
                else if (i == 4)
                {
                    itemExtraPar = "extraPar5";
                }

                // A null value writes nothing, even when the slot's type is set.
                if (element.ExtraParameters[i].Value != null)
                {
                    // GetType is compared for exact equality, so only boxed int, double and string
                    // values are written; a long, float or any other type produces no attribute.
                    if (element.ExtraParameters[i].Value.GetType() == typeof(int))
                    {
                        int intVal = (int)element.ExtraParameters[i].Value;
                        writer.WriteAttributeString(itemExtraPar, intVal.ToString());
                    }
                    else if (element.ExtraParameters[i].Value.GetType() == typeof(double))
                    {
                        double dblVal = (double)element.ExtraParameters[i].Value;
                        // Formatted under the invariant culture, so 2.5 is written as 2.5.
                        writer.WriteAttributeString(itemExtraPar, dblVal.ToString());
                    }
                    else if (element.ExtraParameters[i].Value.GetType() == typeof(string))
                    {
                        string strVal = (string)element.ExtraParameters[i].Value;
                        writer.WriteAttributeString(itemExtraPar, strVal);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Adds reference side
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="processings"></param>
    private void addRefSide(XmlWriter writer, Processing processings)
    {
        // The element is named Array, the StringValue text of RawArray, which is the only type
        // routed here.
        writer.WriteStartElement(StringEnum.GetStringValue(processings.ProcessingType));
        writer.WriteAttributeString(StringEnum.GetStringValue(ExportConstants.SC1ParametersTypes.ReferenceSide), processings.Code.ToString());

        ProcessingParameter t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Orientation);
        if (t != null)
        {
            // Only 0 is turned into REFERENCE; 1, 2 or any other value writes TOP.
            string orientation = "TOP";

            // If orientation is top,set is to TOP, if 0 then REFERENCE
            if (t.NumericValue == 0)
            {
                orientation = "REFERENCE";
            }

            writer.WriteAttributeString(t.ParameterTypeText, orientation);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Angle);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Bevel);
        if (t != null)
        {
            // Bevel is written from NumericValue.ToString() here, while every other parameter in
            // this method uses RoundedValueText, so its text follows the number's own formatting
            // under the invariant culture.
            writer.WriteAttributeString(t.ParameterTypeText, t.NumericValue.ToString());
        }
        
        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.LengthMeasure);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.CrossMeasure1);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.CrossMeasure2);            
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }
        writer.WriteEndElement();
    }
    /// <summary>
    /// Add Drilling details
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="processings"></param>
    private void addDrilling(XmlWriter writer, Processing processings)
    {
        // Writes the reference side and then up to ten drilling parameters in a fixed order: drill
        // diameter, countersink diameter, angle, bevel, the three measures, hole depth,
        // countersink depth and splinter-free. Each value is RoundedValueText, and none is mapped
        // to a word.
        writer.WriteStartElement(StringEnum.GetStringValue(processings.ProcessingType));
        writer.WriteAttributeString(StringEnum.GetStringValue(ExportConstants.SC1ParametersTypes.ReferenceSide), processings.Code.ToString());

        ProcessingParameter t = processings.FindParameter(ExportConstants.SC1ParametersTypes.DrillDiameter);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.CountersinkDiam);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Angle);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Bevel);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.LengthMeasure);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.CrossMeasure1);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.CrossMeasure2);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.HoleDepth);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.CountersinkDepth);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.SplinterFree);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }
        writer.WriteEndElement();
    }
    
    /// <summary>
    /// Add VCut Details
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="processings"></param>
    private void addVCut(XmlWriter writer, Processing processings)
    {
        // Serves both VCut and Tenon, and the element name follows the processing's own type.
        writer.WriteStartElement(StringEnum.GetStringValue(processings.ProcessingType));
        // In this method Orientation is written before the reference side, so it is the first
        // attribute of the element. Moving it changes only the attribute order in the file.
        ProcessingParameter t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Orientation);
        if (t != null)
        {
            // 0 gives REFERENCE; every other value, for example 1 or 2, gives TOP.
            string orientation = "TOP";

            // If orientation is top,set is to TOP, if 0 then REFERENCE
            if (t.NumericValue == 0)
            {
                orientation = "REFERENCE";
            }

            writer.WriteAttributeString(t.ParameterTypeText, orientation);
        }

        writer.WriteAttributeString(StringEnum.GetStringValue(ExportConstants.SC1ParametersTypes.ReferenceSide), processings.Code.ToString());
        
        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.LengthMeasure);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.CrossMeasure1);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.CrossMeasure2);            
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        // The angle and bevel pairs are written interleaved: Angle1, Bevel1, Angle2, Bevel2. Each
        // is written only if present.
        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Angle1);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Bevel1);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Angle2);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Bevel2);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }
        writer.WriteEndElement();
    }

    /// <summary>
    /// Add Slot details
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="processings"></param>
    private void addSlot(XmlWriter writer, Processing processings)
    {
        // A slot uses the single CrossMeasure parameter rather than CrossMeasure1 and
        // CrossMeasure2 and has no orientation mapping; all six optional values are
        // RoundedValueText.
        writer.WriteStartElement(StringEnum.GetStringValue(processings.ProcessingType));
        writer.WriteAttributeString(StringEnum.GetStringValue(ExportConstants.SC1ParametersTypes.ReferenceSide), processings.Code.ToString());

        ProcessingParameter t = processings.FindParameter(ExportConstants.SC1ParametersTypes.LengthMeasure);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Length);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.CrossMeasure);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Depth);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Width);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Angle);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }
        writer.WriteEndElement();
    }

    /// <summary>
    /// Add RidgeCut Details
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="processings"></param>
    private void addRidgeCut(XmlWriter writer, Processing processings)
    {
        // Two orientation parameters, RidgeOrientation and LapOrientation, follow the same rule: 0
        // becomes REFERENCE and any other value becomes TOP.
        writer.WriteStartElement(StringEnum.GetStringValue(processings.ProcessingType));
        writer.WriteAttributeString(StringEnum.GetStringValue(ExportConstants.SC1ParametersTypes.ReferenceSide), processings.Code.ToString());

        ProcessingParameter t = processings.FindParameter(ExportConstants.SC1ParametersTypes.LengthMeasure);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.RidgeOrientation);
        if (t != null)
        {
            string orientation = "TOP";

            // If orientation is top,set is to TOP, if 0 then REFERENCE
            if (t.NumericValue == 0)
            {
                orientation = "REFERENCE";
            }

            writer.WriteAttributeString(t.ParameterTypeText, orientation);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.LapOrientation);
        if (t != null)
        {
            string orientation = "TOP";

            // If orientation is top,set is to TOP, if 0 then REFERENCE
            if (t.NumericValue == 0)
            {
                orientation = "REFERENCE";
            }

            writer.WriteAttributeString(t.ParameterTypeText, orientation);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.HeightOppositeSide);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Bevel);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.BevelOppositeSide);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.BackCut);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        // DrillDiameter is also looked up for ridge cuts and written last, when present.
        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.DrillDiameter);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        writer.WriteEndElement();
    }
    /// <summary>
    /// Writes a HipRidgeCut element with the reference side and up to four parameters, Angle1,
    /// Angle2, HipHeight and CrossMeas, in that order. Each value is taken from RoundedValueText,
    /// and none is turned into a word.
    /// </summary>
    private void addHipRidgeCut(XmlWriter writer, Processing processings)
    {
        writer.WriteStartElement(StringEnum.GetStringValue(processings.ProcessingType));
        writer.WriteAttributeString(StringEnum.GetStringValue(ExportConstants.SC1ParametersTypes.ReferenceSide), processings.Code.ToString());

        ProcessingParameter t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Angle1);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Angle2);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.HipHeight);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.CrossMeas);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        writer.WriteEndElement();
    }

    /// <summary>
    /// Add BirdsMouth details
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="processings"></param>
    private void addBirdsmouthCut(XmlWriter writer, Processing processings)
    {
        // Only RidgeOrientation is mapped to a word here: 0 gives REFERENCE and anything else TOP.
        // Depth, PurlinWidth, RafterSpikeDrilling, RoofSlopeAngle and SplinterFree are written as
        // rounded text.
        writer.WriteStartElement(StringEnum.GetStringValue(processings.ProcessingType));
        writer.WriteAttributeString(StringEnum.GetStringValue(ExportConstants.SC1ParametersTypes.ReferenceSide), processings.Code.ToString());

        ProcessingParameter t = processings.FindParameter(ExportConstants.SC1ParametersTypes.LengthMeasure);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.RidgeOrientation);
        if (t != null)
        {
            string orientation = "TOP";

            // If orientation is top,set is to TOP, if 0 then REFERENCE
            if (t.NumericValue == 0)
            {
                orientation = "REFERENCE";
            }

            writer.WriteAttributeString(t.ParameterTypeText, orientation);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Depth);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.PurlinWidth);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }        

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.RafterSpikeDrilling);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.RoofSlopeAngle);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.SplinterFree);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }
        writer.WriteEndElement();
    }

    /// <summary>
    /// Add HousingCut Details
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="processings"></param>
    private void addHousingCut(XmlWriter writer, Processing processings)
    {
        // Writes Housing with up to eleven optional parameters after the reference side. Two of
        // them, LengthOrientation and WidthOrientation, are mapped to words by three-way rules.
        writer.WriteStartElement(StringEnum.GetStringValue(processings.ProcessingType));
        writer.WriteAttributeString(StringEnum.GetStringValue(ExportConstants.SC1ParametersTypes.ReferenceSide), processings.Code.ToString());

        ProcessingParameter t = processings.FindParameter(ExportConstants.SC1ParametersTypes.LengthMeasure);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.CrossMeasure1);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.CrossMeasure2);            
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Length);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.LengthOrientation);
        if (t != null)
        {
            // The lap cut maps 2 to NOTAPPLICABLE, but here 2 becomes MIDDLE; values other than 0
            // and 2, such as 1, stay TOP.
            string orientation = "TOP";

            // If orientation is top,set is to TOP, if 0 then BOTTOM
            // and if 2 then MIDDLE
            if (t.NumericValue == 0)
            {
                orientation = "BOTTOM";
            }
            else if (t.NumericValue == 2)
            {
                orientation = "MIDDLE";
            }

            writer.WriteAttributeString(t.ParameterTypeText, orientation);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Angle);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Bevel);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Rotation);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.SplinterFree);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }             

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Width);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.WidthOrientation);
        if (t != null)
        {
            // Values other than 0 and 2, for example 1, stay TOP.
            string orientation = "TOP";

            // If orientation is top,set is to TOP, if 0 then REFERENCE
            // and if 2 then BOTTOM
            if (t.NumericValue == 0)
            {
                orientation = "REFERENCE";
            }
            else if (t.NumericValue == 2)
            {
                orientation = "BOTTOM";
            }

            writer.WriteAttributeString(t.ParameterTypeText, orientation);
        }
        writer.WriteEndElement();
    }

    /// <summary>
    /// add BlockingGroove details
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="processings"></param>
    private void addBlockingGroove(XmlWriter writer, Processing processings)
    {
        // The groove flags and the cross-measure limit are written as texts read from the resource
        // table by number rather than as literal words. Width orientation uses the TOP/REFERENCE
        // rule, and the rest are rounded values.
        writer.WriteStartElement(StringEnum.GetStringValue(processings.ProcessingType));
        writer.WriteAttributeString(StringEnum.GetStringValue(ExportConstants.SC1ParametersTypes.ReferenceSide), processings.Code.ToString());

        ProcessingParameter t = processings.FindParameter(ExportConstants.SC1ParametersTypes.GrooveSide);
        if (t != null)
        {
            // GrooveSide writes resource 31232 for any nonzero value and resource 31236 for 0;
            // GrooveOpp below follows the same rule.
            string grooveSide = ResourceBootstrap.LookupString(31232);

            if (t.NumericValue == 0)
            {
                grooveSide = ResourceBootstrap.LookupString(31236);
            }

            writer.WriteAttributeString(t.ParameterTypeText, grooveSide);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.GrooveOpp);
        if (t != null)
        {
            string grooveOpposite = ResourceBootstrap.LookupString(31232);

            if (t.NumericValue == 0)
            {
                grooveOpposite = ResourceBootstrap.LookupString(31236);
            }

            writer.WriteAttributeString(t.ParameterTypeText, grooveOpposite);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.LengthMeasure);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.CrossMeasure);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.CrossMeasLimit);
        if (t != null)
        {
            // Three-way choice: 1 and 2 each pick their own resource text, and any other value,
            // including 0, keeps resource 31241.
            string limit = ResourceBootstrap.LookupString(31241);

            if (t.NumericValue == 1)
            {
                limit = ResourceBootstrap.LookupString(31244);
            }
            else if (t.NumericValue == 2)
            {
                limit = ResourceBootstrap.LookupString(31251);
            }

            writer.WriteAttributeString(t.ParameterTypeText, limit);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Width);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.WidthOrientation);
        if (t != null)
        {
            // Here only 0 is special, so a WidthOrientation of 2 writes TOP, while the housing cut
            // writes BOTTOM for 2.
            string orientation = "TOP";

            // If orientation is top,set is to TOP, if 0 then REFERENCE
            if (t.NumericValue == 0)
            {
                orientation = "REFERENCE";
            }

            writer.WriteAttributeString(t.ParameterTypeText, orientation);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Depth);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Angle);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }

        t = processings.FindParameter(ExportConstants.SC1ParametersTypes.Bevel);
        if (t != null)
        {
            writer.WriteAttributeString(t.ParameterTypeText, t.RoundedValueText);
        }
        writer.WriteEndElement();
    }
    #endregion

    #region Private functions

    /// <summary>
    /// Checks if element is of a known SC1 Element Type
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    private Boolean containsKnownElementType(BoardPart element)
    {
        // Starts at true and ANDs in two range tests, so the result is true only when both hold. A
        // false result is what makes Export add Name="Custom".
        Boolean retVal = true;
        // Height is passed through DoubleExtensions.ToInches and checked with Compare.GT against
        // 0.5 and with Compare.LT against 6.5. Height here is a different property from the
        // OriginalHeight written into the part's attributes.
        retVal &= pelnovel.Compare.GT(DoubleExtensions.ToInches(element.Height), 0.5) && pelnovel.Compare.LT(DoubleExtensions.ToInches(element.Height), 6.5);
        // Length is checked the same way against 1.5 and 17.5. It is a different property from the
        // OriginalLength written as positionX.
        retVal &= pelnovel.Compare.GT(DoubleExtensions.ToInches(element.Length), 1.5) && pelnovel.Compare.LT(DoubleExtensions.ToInches(element.Length), 17.5);
        return retVal;
    }
    
    #endregion
}
