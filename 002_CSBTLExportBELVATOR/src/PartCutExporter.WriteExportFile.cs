/*
 * Writes the export text file from data gathered earlier in the partial class: header lines first,
 * then one block per exported part, then one block per composite assembly. Each part block lists
 * the part's properties, its reference plane, its similar parts, a plane-side line and its
 * processings. Each assembly block lists the assembly's properties, its report lines, its
 * processings and any extra processings found in nailLinesByAssembly for that assembly. All text
 * pieces come from LocalizedStrings by number, and all numbers go through FormatNumber. The fields
 * read here must already be filled before this runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Datatype;
using CS_BTL_Export__BELVATOR_;
using TSM = Tekla.Structures.Model;
using TSG = Tekla.Structures.Geometry3d;

partial class PartCutExporter
{
    /// <summary>
    /// Builds every output line and writes it to dialogData.exportPath. Part lines are written one
    /// part at a time. Assembly lines are collected into one list and written after all parts. Any
    /// exception ends the export with a message box, and nothing is thrown to the caller.
    /// </summary>
    private void WriteExportFile()
    {
        // If the target folder does not exist, the method does nothing and gives no message to the
        // user.
        if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(dialogData.exportPath)))
        {
            try
            {
                // StreamWriter(string) creates the file or replaces an existing one, and writes
                // UTF-8 text.
                System.IO.StreamWriter sw = new System.IO.StreamWriter(dialogData.exportPath);
                // The header lines are written once, before any part, in the order headerLines
                // holds them.
                foreach (var unit in headerLines)
                {
                    sw.WriteLine(unit);
                }
                List<string> tempHeader;
                List<string> tempHeaderPart;
                List<string> tempHeaderParameters;
                List<string> tempListWithOutput;
                string localParameterOutputString;
                List<string> tempListWithOutputParameters;
                foreach (PartItem partList in ExportedParts)
                {
                    // A new list is made for each part, so no lines carry over from the previous
                    // part.
                    tempHeader = new List<string>();

                    tempHeader.Add(LocalizedStrings.GetString(25559));
                    tempHeader.Add(LocalizedStrings.GetString(25646));
                    tempHeader.Add(LocalizedStrings.GetString(25656) + partList.assemblyNumberForBTL + LocalizedStrings.GetString(28639));
                    tempHeader.Add(LocalizedStrings.GetString(25606));
                    tempHeader.Add(LocalizedStrings.GetString(25625) + partList.designation + LocalizedStrings.GetString(28639));
                    // This copies the reference, not the list. tempHeaderParameters and tempHeader
                    // are the same object, so every line added through either name ends up in one
                    // sequence. The loop below writes that sequence, which is how the header lines
                    // reach the file. Turning this into a copy would drop the header lines from
                    // the output.
                    tempHeaderParameters = tempHeader;// and extra parameters

                    foreach (var extraParameter in partList.extraParameters)
                    {
                        // An extra parameter is written only when its type is not Empty and its
                        // value is not null. Each one becomes its name and value, with
                        // GetString(28639) after each of them.
                        if (extraParameter.parameterType != ExportConstants.ExtraParameterTypes.Empty && extraParameter.value != null)
                        {
                            tempHeader.Add(extraParameter.name + LocalizedStrings.GetString(28639) + extraParameter.value.ToString() + LocalizedStrings.GetString(28639));
                        }
                    }

                    // The layer line is optional and is left out when partList.layer is null.
                    if (partList.layer != null)
                    {
                        tempHeader.Add(string.Format(LocalizedStrings.GetString(25704), partList.layer));
                    }



                    tempHeaderPart = new List<string>();
                    tempHeaderPart.Add(LocalizedStrings.GetString(25727));
                    tempHeaderPart.Add(LocalizedStrings.GetString(25715) + partList.exportedPart.Material.MaterialString + LocalizedStrings.GetString(28639));
                    tempHeaderPart.Add(LocalizedStrings.GetString(25671));
                    tempHeaderPart.Add(LocalizedStrings.GetString(25684));
                    // The count is written unformatted, while length, height and width go through
                    // FormatNumber. The three lines that follow always carry zero.
                    tempHeaderPart.Add(LocalizedStrings.GetString(25762) + partList.count.ToString());
                    tempHeaderPart.Add(LocalizedStrings.GetString(25786) + FormatNumber(partList.length));
                    tempHeaderPart.Add(LocalizedStrings.GetString(25779) + FormatNumber(partList.height));
                    tempHeaderPart.Add(LocalizedStrings.GetString(25736) + FormatNumber(partList.width));
                    tempHeaderPart.Add(LocalizedStrings.GetString(25728) + FormatNumber(0));
                    tempHeaderPart.Add(LocalizedStrings.GetString(25744) + FormatNumber(0));
                    tempHeaderPart.Add(LocalizedStrings.GetString(25826) + FormatNumber(0));
                    tempHeaderPart.Add(LocalizedStrings.GetString(25846) + partList.partUID);
                    // The reference plane is written as origin (OX, OY, OZ), X axis (XX, XY, XZ)
                    // and Y axis (YX, YY, YZ), joined by fixed localized separators. Similar parts
                    // reuse the same separator layout, and processings reuse it after their own
                    // prefix.
                    tempHeaderPart.Add(LocalizedStrings.GetString(25840) +
                        FormatNumber(partList.refPlane.OX) + LocalizedStrings.GetString(25820) +
                        FormatNumber(partList.refPlane.OY) + LocalizedStrings.GetString(25817) +
                        FormatNumber(partList.refPlane.OZ) + LocalizedStrings.GetString(25810) +
                        FormatNumber(partList.refPlane.XX) + LocalizedStrings.GetString(25903) +
                        FormatNumber(partList.refPlane.XY) + LocalizedStrings.GetString(25896) +
                        FormatNumber(partList.refPlane.XZ) + LocalizedStrings.GetString(25893) +
                        FormatNumber(partList.refPlane.YX) + LocalizedStrings.GetString(25918) +
                        FormatNumber(partList.refPlane.YY) + LocalizedStrings.GetString(25915) +
                        FormatNumber(partList.refPlane.YZ));
                    tempHeader.AddRange(tempHeaderPart);


                    // Each similar part adds an id line and a reference-plane line in the same
                    // form as the main part. An empty similarParts list adds nothing.
                    foreach (SimilarPart similarPart in partList.similarParts)
                    {
                        tempHeaderParameters.Add(LocalizedStrings.GetString(25846) + similarPart.id);
                        tempHeaderParameters.Add(LocalizedStrings.GetString(25840) +
                            FormatNumber(similarPart.refPlane.OX) + LocalizedStrings.GetString(25820) +
                            FormatNumber(similarPart.refPlane.OY) + LocalizedStrings.GetString(25817) +
                            FormatNumber(similarPart.refPlane.OZ) + LocalizedStrings.GetString(25810) +
                            FormatNumber(similarPart.refPlane.XX) + LocalizedStrings.GetString(25903) +
                            FormatNumber(similarPart.refPlane.XY) + LocalizedStrings.GetString(25896) +
                            FormatNumber(similarPart.refPlane.XZ) + LocalizedStrings.GetString(25893) +
                            FormatNumber(similarPart.refPlane.YX) + LocalizedStrings.GetString(25918) +
                            FormatNumber(similarPart.refPlane.YY) + LocalizedStrings.GetString(25915) +
                            FormatNumber(similarPart.refPlane.YZ));
                    }

                    // One line per part carries the class field planeSide, followed by four zero
                    // values.
                    tempHeaderParameters.Add(LocalizedStrings.GetString(25908) +
                        FormatNumber(planeSide) + LocalizedStrings.GetString(25861) +
                        FormatNumber(0) + LocalizedStrings.GetString(25887) +
                        FormatNumber(0) + LocalizedStrings.GetString(25881) +
                        FormatNumber(0) + LocalizedStrings.GetString(25875) +
                        FormatNumber(0));

                    //Processing
                    foreach (var processList in partList.proccesingsList)
                    {
                        // Each parameter adds GetString(27801), its BTL name, GetString(25965) and
                        // its formatted value to this string. Parameters whose BTL name equals
                        // GetString(25194) are skipped. With no remaining parameters, the
                        // parameter line holds only its prefix.
                        string currParameterValue = "";
                        foreach (var parameter in processList.parameters)
                        {
                            if (parameter.parameterNameBTL != LocalizedStrings.GetString(25194))
                            {
                                currParameterValue += LocalizedStrings.GetString(27801) + parameter.parameterNameBTL + LocalizedStrings.GetString(25965) + FormatNumber(parameter.parameterValue);
                            }
                        }


                        // Each processing yields, in order, a key line, an optional
                        // reference-plane line, a parameter line and an id line.
                        tempListWithOutput = new List<string>();
                        tempListWithOutput.Add(LocalizedStrings.GetString(25963) + processList.processKey);
                        // The processing's reference plane is written only when useRefPlane is 0.
                        // Any other value leaves that line out.
                        if (dialogData.useRefPlane == 0)
                        {
                            tempListWithOutput.Add(LocalizedStrings.GetString(25983) +
                                                    FormatNumber(processList.refPlane.OX) + LocalizedStrings.GetString(25820) +
                                                    FormatNumber(processList.refPlane.OY) + LocalizedStrings.GetString(25817) +
                                                    FormatNumber(processList.refPlane.OZ) + LocalizedStrings.GetString(25810) +
                                                    FormatNumber(processList.refPlane.XX) + LocalizedStrings.GetString(25903) +
                                                    FormatNumber(processList.refPlane.XY) + LocalizedStrings.GetString(25896) +
                                                    FormatNumber(processList.refPlane.XZ) + LocalizedStrings.GetString(25893) +
                                                    FormatNumber(processList.refPlane.YX) + LocalizedStrings.GetString(25918) +
                                                    FormatNumber(processList.refPlane.YY) + LocalizedStrings.GetString(25915) +
                                                    FormatNumber(processList.refPlane.YZ));
                        }
                        tempListWithOutput.Add(LocalizedStrings.GetString(25931) + currParameterValue);
                        tempListWithOutput.Add(LocalizedStrings.GetString(25942) + processList.processID.ToString());
                        // The processing lines are appended to the same shared list as the header,
                        // so they follow the plane-side line.
                        foreach (var output in tempListWithOutput)
                        {
                            tempHeaderParameters.Add(output);
                        }
                    }
                    // All lines for this part are written before the next part is built.
                    foreach (var item in tempHeaderParameters)
                    {

                        sw.WriteLine(item);
                    }
                }
                tempListWithOutputParameters = new List<string>();
                foreach (CompositeAssemblyItem idMarkedPart in assemblyList)
                {
                    tempListWithOutputParameters.Add(LocalizedStrings.GetString(26025));
                    tempListWithOutputParameters.Add(string.Format(LocalizedStrings.GetString(26045), idMarkedPart.CompositeType));
                    tempListWithOutputParameters.Add(string.Format(LocalizedStrings.GetString(26035), idMarkedPart.AssemblyId));
                    tempListWithOutputParameters.Add(string.Format(LocalizedStrings.GetString(26011), string.Empty));
                    tempListWithOutputParameters.Add(string.Format(LocalizedStrings.GetString(26087), 0));
                    tempListWithOutputParameters.Add(string.Format(LocalizedStrings.GetString(26100), idMarkedPart.CompositeType));
                    // LayerByAssemblyId is static. Checking it for null and for the key lets a
                    // missing layer simply leave out the line instead of throwing
                    // KeyNotFoundException.
                    if (CompositeAssemblyItem.LayerByAssemblyId != null && CompositeAssemblyItem.LayerByAssemblyId.ContainsKey(idMarkedPart.AssemblyId))
                    {
                        tempListWithOutputParameters.Add(string.Format(LocalizedStrings.GetString(25704), CompositeAssemblyItem.LayerByAssemblyId[idMarkedPart.AssemblyId]));
                    }
                    // Report lines are copied as they are, with no prefix or number formatting.
                    foreach (var bolt in idMarkedPart.ReportLines)
                    {
                        tempListWithOutputParameters.Add(bolt);
                    }
                    tempListWithOutputParameters.Add(string.Format(LocalizedStrings.GetString(26053), string.Empty));
                    tempListWithOutputParameters.Add(string.Format(LocalizedStrings.GetString(26069), string.Empty));
                    tempListWithOutputParameters.Add(string.Format(LocalizedStrings.GetString(26144), string.Empty));
                    tempListWithOutputParameters.Add(string.Format(LocalizedStrings.GetString(26165), string.Empty));
                    tempListWithOutputParameters.Add(string.Format(LocalizedStrings.GetString(26119), string.Empty));
                    tempListWithOutputParameters.Add(string.Format(LocalizedStrings.GetString(26132), string.Empty));
                    tempListWithOutputParameters.Add(string.Format(LocalizedStrings.GetString(26210), 1));
                    tempListWithOutputParameters.Add(string.Format(LocalizedStrings.GetString(26233), FormatNumber(idMarkedPart.DimensionX)));
                    tempListWithOutputParameters.Add(string.Format(LocalizedStrings.GetString(26189), FormatNumber(idMarkedPart.DimensionY)));
                    tempListWithOutputParameters.Add(string.Format(LocalizedStrings.GetString(26177), FormatNumber(idMarkedPart.DimensionZ)));
                    // One fixed localized text, GetString(26280), is placed into the format string
                    // GetString(26196).
                    tempListWithOutputParameters.Add(string.Format(LocalizedStrings.GetString(26196), LocalizedStrings.GetString(26280)));
                    tempListWithOutputParameters.Add(string.Format(LocalizedStrings.GetString(26288), idMarkedPart.AssemblyId));
                    // All nine plane values go into one format string, which must address them by
                    // index. An index of 9 or more would make string.Format throw FormatException,
                    // which the catch below would then report.
                    tempListWithOutputParameters.Add(string.Format(LocalizedStrings.GetString(26249),
                                                                    FormatNumber(idMarkedPart.ReferencePlane.OX), FormatNumber(idMarkedPart.ReferencePlane.OY), FormatNumber(idMarkedPart.ReferencePlane.OZ),
                                                                    FormatNumber(idMarkedPart.ReferencePlane.XX), FormatNumber(idMarkedPart.ReferencePlane.XY), FormatNumber(idMarkedPart.ReferencePlane.XZ),
                                                                    FormatNumber(idMarkedPart.ReferencePlane.YX), FormatNumber(idMarkedPart.ReferencePlane.YY), FormatNumber(idMarkedPart.ReferencePlane.YZ)
                                                                    ));

                    // The assembly's own processings write a key line, a reference-plane line and
                    // an id line. They write no parameter line, unlike the extra processings
                    // below.
                    foreach (var idMarkedPartProcessing in idMarkedPart.Processings)
                    {
                        tempListWithOutputParameters.Add(string.Format(LocalizedStrings.GetString(26328), idMarkedPartProcessing.processKey));
                        tempListWithOutputParameters.Add(string.Format(LocalizedStrings.GetString(26408),
                                                                    FormatNumber(idMarkedPartProcessing.refPlane.OX), FormatNumber(idMarkedPartProcessing.refPlane.OY), FormatNumber(idMarkedPartProcessing.refPlane.OZ),
                                                                    FormatNumber(idMarkedPartProcessing.refPlane.XX), FormatNumber(idMarkedPartProcessing.refPlane.XY), FormatNumber(idMarkedPartProcessing.refPlane.XZ),
                                                                    FormatNumber(idMarkedPartProcessing.refPlane.YX), FormatNumber(idMarkedPartProcessing.refPlane.YY), FormatNumber(idMarkedPartProcessing.refPlane.YZ)
                                            ));
                        tempListWithOutputParameters.Add(string.Format(LocalizedStrings.GetString(26491), idMarkedPartProcessing.processID));
                    }

                    //Extra processing
                    if (nailLinesByAssembly.ContainsKey(idMarkedPart.AssemblyId))
                    {
                        // Each builder stored for this assembly adds all of its processings, in
                        // list order, to the end of this assembly's block.
                        foreach (PartProcessingBuilder extraPart in nailLinesByAssembly[idMarkedPart.AssemblyId])
                        {
                            foreach (var idMarkedPartProcessing in extraPart.Processings)
                            {
                                tempListWithOutputParameters.Add(string.Format(LocalizedStrings.GetString(26328), idMarkedPartProcessing.processKey));
                                tempListWithOutputParameters.Add(string.Format(LocalizedStrings.GetString(26408),
                                                                            FormatNumber(idMarkedPartProcessing.refPlane.OX), FormatNumber(idMarkedPartProcessing.refPlane.OY), FormatNumber(idMarkedPartProcessing.refPlane.OZ),
                                                                            FormatNumber(idMarkedPartProcessing.refPlane.XX), FormatNumber(idMarkedPartProcessing.refPlane.XY), FormatNumber(idMarkedPartProcessing.refPlane.XZ),
                                                                            FormatNumber(idMarkedPartProcessing.refPlane.YX), FormatNumber(idMarkedPartProcessing.refPlane.YY), FormatNumber(idMarkedPartProcessing.refPlane.YZ)
                                                    ));
                                // This is reset for each processing so that its parameters do not
                                // pick up those of the previous one.
                                localParameterOutputString = "";
                                foreach (var parameter in idMarkedPartProcessing.parameters)
                                {
                                    if (parameter.parameterNameBTL != LocalizedStrings.GetString(25194))
                                    {
                                        // The same BTL-name filter as for parts applies here. Each
                                        // parameter is placed into format GetString(26462), rather
                                        // than being concatenated as in the part block.
                                        localParameterOutputString += string.Format(LocalizedStrings.GetString(26462), parameter.parameterNameBTL, FormatNumber(parameter.parameterValue));
                                    }
                                }
                                // The parameter and id lines reuse the prefixes of the part
                                // processings, GetString(25931) and GetString(25942).
                                tempListWithOutputParameters.Add(LocalizedStrings.GetString(25931) + localParameterOutputString);
                                tempListWithOutputParameters.Add(LocalizedStrings.GetString(25942) + idMarkedPartProcessing.processID);
                            }
                        }
                    }
                }
                // The whole assembly section is written in one pass, after the last part block.
                foreach (var output in tempListWithOutputParameters)
                {
                    sw.WriteLine(output);
                }
                // Flush pushes the buffered text to the file, and Close then releases the file
                // handle.
                sw.Flush();
                sw.Close();
            }
            catch (Exception ex)
            {
                // Any exception, whether from file access, formatting or a null value, is shown
                // only as its message text. The method then returns normally.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
    }

}
