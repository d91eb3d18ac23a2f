/*
 * Turns configuration text lines into connections between the cut pipes of two level changes.
 * ReadConfigFile loads a file into partsParameterList as one word list per line.
 * ApplyListConnections and ApplySlopeRule scan that list for lines whose first word equals the
 * master pipe's profile string, parse the fields after it, and pass a zero-based connection type
 * on for dispatch. The actions shown here either move a pipe end point (ConnectPartsByThickness
 * through OffsetPartEndpoints) or insert a Tekla connection component (CreateConnection), and both
 * record the parts they touch in allConnections.partsForConnection, which every call passes by
 * reference.
 */
using Tekla.Structures.Plugins;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using pelnovel;
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
namespace TelnoVan
{
	public partial class CsNetM063TubesInFloorSlabs : PluginBase
	{
		/// <summary>
		/// Insertion of components between two levelChanges from the given parameter list.
		/// </summary>
        private void ApplyListConnections(LevelChange masterLevelChange, LevelChange slaveLevelChange, ArrayList partsParameterList, ref Connections allConnections)
        {
            // Only the master pipe's profile is used to select lines, so the slave pipe's profile
            // plays no part in matching.
            Part cuttedBeam = masterLevelChange.cuttedPipe;
            string profileString = cuttedBeam.Profile.ProfileString;
            bool csCalculations = true;

            // Every matching line is applied in turn, so several lines for the same profile insert
            // several connections.
            for (int n = 0; n < partsParameterList.Count; n++)
            {
                List<string> l = partsParameterList[n] as List<string>;

                // Blank lines from the file arrive as empty lists and are skipped here along with
                // one-word lines.
                if (l.Count < 2)
                    continue;
                if (l[0] != profileString)
                    continue;
                String connectionName = "", className = "";
                int cppJointChoice = 0;
                double d = 0;

                // Reset for each line so that a parse failure on one line does not block the lines
                // after it.
                csCalculations = true;
                int convertj_sCB = 0;
                try
                {
                    string temp_StrGetCsNetM063Measure = l[1];
                    // The second word is the integer type code; a non-numeric value makes the
                    // whole line skipped.
                    convertj_sCB = Convert.ToInt32(temp_StrGetCsNetM063Measure);
                }
                catch
                {
                    csCalculations = false;
                }
                if (csCalculations == false)
                    continue;
                int j_sCBLength = l.Count;

                String temp_StrGetCsNetM063Measure2 = "";
                // Type 3 reads connectionName, className and a direction word in that order;
                // missing trailing words fall back to SecondaryLookupKey and DefaultString. With
                // only two words no branch matches and both names stay empty.
                if (convertj_sCB == 3)
                {
                    if (j_sCBLength >= 5)
                    {
                        connectionName = l[2];
                        className = l[3];
                        temp_StrGetCsNetM063Measure2 = l[4];
                    }
                    else if (j_sCBLength == 4)
                    {
                        connectionName = l[2];
                        className = l[3];
                        temp_StrGetCsNetM063Measure2 = SecondaryLookupKey;
                    }
                    else if (j_sCBLength == 3)
                    {
                        connectionName = l[2];
                        className = DefaultString;
                        temp_StrGetCsNetM063Measure2 = SecondaryLookupKey;
                    }
                }

                // Type 4 takes an optional distance from the third word; an unparsable distance
                // skips the line, and a two-word line uses zero.
                if (convertj_sCB == 4)
                {
                    if (j_sCBLength >= 3)
                    {
                        try
                        {
                            String temp_StrGetCsNetM063Measure3 = l[2];
                            d = Convert.ToDouble(temp_StrGetCsNetM063Measure3);
                        }
                        catch
                        {
                            csCalculations = false;
                        }
                    }
                    else if (j_sCBLength == 2)
                        d = 0;
                }

                // Type 5 reads className and then a direction word, again falling back to
                // DefaultString and SecondaryLookupKey when words are missing.
                if (convertj_sCB == 5)
                {
                    if (j_sCBLength >= 4)
                    {
                        className = l[2];
                        temp_StrGetCsNetM063Measure2 = l[3];
                    }
                    else if (j_sCBLength == 3)
                    {
                        className = l[2];
                        temp_StrGetCsNetM063Measure2 = SecondaryLookupKey;
                    }
                    else if (j_sCBLength == 2)
                    {
                        className = DefaultString;
                        temp_StrGetCsNetM063Measure2 = SecondaryLookupKey;
                    }
                }

                // Runs for every type, including type 4, where the direction word stays empty and
                // gives choice 0.
                ParseCode(temp_StrGetCsNetM063Measure2, ref cppJointChoice);

                // Type 2 lines are skipped after parsing, so they insert nothing.
                if (convertj_sCB == 2)
                    continue;

                if (csCalculations != true)
                    continue;

                // The file code is one-based and is shifted down by one here; for example a line
                // "PROFILE 4 25" reaches ApplyConnectionType with type 3 and distance 25.
                ApplyConnectionType(masterLevelChange, slaveLevelChange, partsParameterList, convertj_sCB - 1, className, d, connectionName, cppJointChoice, ref allConnections);
            }
        }

		/// <summary>
		/// Moves the end of the thinner pipe by the given distance towards the other pipe.
		/// </summary>
        private void ConnectPartsByThickness(LevelChange masterLevelChange, LevelChange slaveLevelChange, double offset, ref Connections allConnections)
        {
            // Select loads the current model state into both parts before their end points are
            // read and one of them is modified.
            Part masterPart = masterLevelChange.cuttedPipe;
            Part slavePart = slaveLevelChange.cuttedPipe;
            masterPart.Select();
            slavePart.Select();

            Point masterStart = new Point();
            Point masterEnd = new Point();
            Point slaveStart = new Point();
            Point slaveEnd = new Point();
            GetBeamEndPoints(masterPart, ref masterStart, ref masterEnd, masterLevelChange.reverse);
            GetBeamEndPoints(slavePart, ref slaveStart, ref slaveEnd, slaveLevelChange.reverse);

            // The thinner pipe is moved; on equal thickness the master is moved. The slave call
            // swaps start and end, so its direction vector points from its end point back to its
            // start point.
            if (masterLevelChange.thickness <= slaveLevelChange.thickness)
                OffsetPartEndpoints(ref masterPart, ref masterStart, ref masterEnd, ref slaveStart, offset);
            else
                OffsetPartEndpoints(ref slavePart, ref slaveEnd, ref slaveStart, ref masterEnd, offset);

            // Both parts are recorded even though only one of them was modified.
            allConnections.partsForConnection.Add(masterPart);
            allConnections.partsForConnection.Add(slavePart);
        }

		/// <summary>
		/// Sets the end point of the part to the target point shifted by the distance along the part direction.
		/// </summary>
        private void OffsetPartEndpoints(ref Part part, ref Point startPoint, ref Point endPoint, ref Point targetPoint, double distance)
        {
            // Direction runs from startPoint to endPoint and is scaled to a length of distance.
            // For example, start (0,0,0), end (200,0,0) and distance 10 give (10,0,0), so the new
            // end point lies 10 units past targetPoint along the part.
            Vector direction = new Vector(endPoint - startPoint);
            direction.Normalize(distance);

            // When the part's type string matches the looked-up entry, the part is handled as a
            // PolyBeam, whose shape comes from its contour points rather than from two end points.
            if (part.ToString() == StringResolver.LookupString(5578))
            {
                PolyBeam polyBeam = part as PolyBeam;
                ArrayList contourPoints = polyBeam.Contour.ContourPoints;
                for (int i = 0; i < contourPoints.Count; i++)
                {
                    ContourPoint contourPoint = contourPoints[i] as ContourPoint;
                    // The contour point matching endPoint within pelnovel.Compare.EQ tolerance is
                    // moved. Only the first match changes; if none matches, the contour is left as
                    // it is, but Modify is still called.
                    if (pelnovel.Compare.EQ(endPoint.X, contourPoint.X) && pelnovel.Compare.EQ(endPoint.Y, contourPoint.Y) && pelnovel.Compare.EQ(endPoint.Z, contourPoint.Z))
                    {
                        contourPoint.X = targetPoint.X + direction.X;
                        contourPoint.Y = targetPoint.Y + direction.Y;
                        contourPoint.Z = targetPoint.Z + direction.Z;
                        break;
                    }
                }
                part.Modify();
                return;
            }

            // For other parts the point object passed in by reference is overwritten before
            // Modify.
            endPoint.X = targetPoint.X + direction.X;
            endPoint.Y = targetPoint.Y + direction.Y;
            endPoint.Z = targetPoint.Z + direction.Z;
            part.Modify();
        }

        /// <summary>
        /// Inserts connection component number 195 between the two cut pipes, loading its
        /// attributes from the file named by connectionName. The thicker pipe becomes the primary
        /// object and the other the secondary; on equal thickness the slave is primary. Afterwards
        /// the master pipe, the beams the component created and the slave pipe are recorded in that
        /// order.
        /// </summary>
        private void CreateConnection(LevelChange masterLevelChange, LevelChange slaveLevelChange,
                                                    String connectionName, int cppJointChoice, ref Connections allConnections)
        {
            Vector arbitraryUpVector = new Vector();
            // The up vector is computed for every choice but used only when the choice is not 0.
            GetDirectionVector(cppJointChoice, ref arbitraryUpVector);
            Tekla.Structures.Model.Connection cuttedPipeCppConnection = new Tekla.Structures.Model.Connection();
            cuttedPipeCppConnection.Name = StringResolver.LookupString(7570);
            cuttedPipeCppConnection.Number = 195;
            cuttedPipeCppConnection.LoadAttributesFromFile(connectionName);

            // Choice 0 leaves the direction to the component's basic automatic setting; any other
            // choice fixes the up vector and turns automatic direction off.
            if (cppJointChoice == 0) // -> Auto
                cuttedPipeCppConnection.AutoDirectionType = AutoDirectionTypeEnum.AUTODIR_BASIC;
            else
            {
                cuttedPipeCppConnection.UpVector = arbitraryUpVector;
                cuttedPipeCppConnection.AutoDirectionType = AutoDirectionTypeEnum.AUTODIR_NA;
            }

            //Setting the master/slave relationship for the connection
            if (masterLevelChange.thickness <= slaveLevelChange.thickness)
            {
                cuttedPipeCppConnection.SetPrimaryObject(slaveLevelChange.cuttedPipe);
                cuttedPipeCppConnection.SetSecondaryObject(masterLevelChange.cuttedPipe);
            }
            else
            {
                cuttedPipeCppConnection.SetPrimaryObject(masterLevelChange.cuttedPipe);
                cuttedPipeCppConnection.SetSecondaryObject(slaveLevelChange.cuttedPipe);
            }

            // The children are read only after Insert, since the component creates them when it is
            // inserted.
            cuttedPipeCppConnection.Insert();

            allConnections.partsForConnection.Add(masterLevelChange.cuttedPipe);

            CollectBeams(cuttedPipeCppConnection.GetChildren(), ref allConnections);

            allConnections.partsForConnection.Add(slaveLevelChange.cuttedPipe);

            // GetChildren is called a second time to tag the same created beams with a user
            // property.
            SetBeamUserProperty(cuttedPipeCppConnection.GetChildren());
        }

		/// <summary>
		/// Chooses the kind of component insertion by the connection type.
		/// </summary>
        private void DispatchConnectionType(LevelChange masterLevelChange, LevelChange slaveLevelChange, ArrayList partsParameterList, double refPlane,
            String className, String connectionName, int cppJointChoice, double distance, int connectionType, ref Connections allConnections)
        {
            // connectionType is the file's joint code minus one, so code 1 maps to 0 and does
            // nothing, code 3 maps to 2, and so on up to code 7 mapping to 6.
            switch (connectionType)
            {
                // Type 0 inserts nothing.
                case 0:
                    return;
                // ApplySlopeRule skips joint code 2, so this case is never reached from
                // ApplySlopeRule.
                case 1:
                    ApplySlopeRule(masterLevelChange, slaveLevelChange, partsParameterList, refPlane, ref allConnections);
                    return;
                case 2:
                    CreateConnectionWithAttributes(masterLevelChange, slaveLevelChange, connectionName, className, cppJointChoice, ref allConnections);
                    return;
                case 3:
                    ConnectPipeLevelChanges(masterLevelChange, slaveLevelChange, ref allConnections);
                    return;
                case 4:
                    // Types 4 and 5 both go to ConnectCuttedPipes with the distance; they differ
                    // only in the ConnectionKind they pass.
                    ConnectCuttedPipes(masterLevelChange, slaveLevelChange, ConnectionKind.Extended, distance, ref allConnections);
                    return;
                case 5:
                    ConnectCuttedPipes(masterLevelChange, slaveLevelChange, ConnectionKind.Shortened, distance, ref allConnections);
                    return;
                // className is passed as CreateConnection's connectionName, so it names the
                // attribute file loaded there.
                case 6:
                    CreateConnection(masterLevelChange, slaveLevelChange, className, cppJointChoice, ref allConnections);
                    return;
                default:
                    return;
            }
        }

		/// <summary>
		/// For components insertion by the slope settings and the reference plane range.
		/// </summary>
        private void ApplySlopeRule(LevelChange masterLevelChange, LevelChange slaveLevelChange,
            ArrayList partsParameterList, double refPlane, ref Connections allConnections)
        {
            // Line layout: profile, range start, range end, one-based slope choice, joint code,
            // then optional words that depend on the joint code.
            Part part = masterLevelChange.cuttedPipe;
            string profileString = part.Profile.ProfileString;
            bool csCalculations = true;

            for (int n = 0; n < partsParameterList.Count; n++)
            {
                List<string> l = partsParameterList[n] as List<string>;

                // A line needs at least five words; shorter lines are skipped before any parsing.
                if (l.Count < 5)
                    continue;
                if (l[0] != profileString)
                    continue;
                String connectionName = "", className = "";
                int cppJointChoice = 0;
                double offsetSt = 0, offsetEnd = 0, d = 0;
                int p_sCB = 0, j_sCB = 0;
                csCalculations = true;

                // If any of the four numbers fails to parse, the whole line is skipped at the
                // range check below.
                try
                {
                    String temp_StrGetCsNetM063Measure = l[1];
                    offsetSt = Convert.ToDouble(temp_StrGetCsNetM063Measure);
                    temp_StrGetCsNetM063Measure = l[2];
                    offsetEnd = Convert.ToDouble(temp_StrGetCsNetM063Measure);
                    temp_StrGetCsNetM063Measure = l[3];
                    p_sCB = Convert.ToInt32(temp_StrGetCsNetM063Measure);
                    temp_StrGetCsNetM063Measure = l[4];
                    j_sCB = Convert.ToInt32(temp_StrGetCsNetM063Measure);
                }
                catch
                {
                    csCalculations = false;
                }
                int j_sCBLength = l.Count;
                if (csCalculations)
                {
                    // Joint codes 5 and 6 take a distance from the sixth word only when the line
                    // has exactly six words; otherwise pelnovel.Constants.DEF is used.
                    if (j_sCB == 6 || j_sCB == 5)
                    {
                        if (j_sCBLength == 6)
                        {
                            String temp_StrGetCsNetM063Measure3 = l[5];
                            try
                            {
                                d = Convert.ToDouble(temp_StrGetCsNetM063Measure3);
                            }
                            catch
                            {
                                csCalculations = false;
                            }
                        }
                        else
                            d = pelnovel.Constants.DEF;
                    }

                    string temp_StrGetCsNetM063Measure2 = "";
                    // Joint code 7 reads className and a direction word from words six and seven,
                    // with the same fallbacks used in ApplyListConnections.
                    if (j_sCB == 7)
                    {
                        if (j_sCBLength == 7)
                        {
                            className = l[5];
                            temp_StrGetCsNetM063Measure2 = l[6];
                        }
                        else if (j_sCBLength == 6)
                        {
                            className = l[5];
                            temp_StrGetCsNetM063Measure2 = SecondaryLookupKey;
                        }
                        else
                        {
                            className = DefaultString;
                            temp_StrGetCsNetM063Measure2 = SecondaryLookupKey;
                        }
                    }

                    if (j_sCB == 3)
                    {
                        // Joint code 3 reads connectionName, className and the direction word; a
                        // five-word line or one with more than eight words leaves connectionName
                        // empty.
                        if (j_sCBLength == 8)
                        {
                            connectionName = l[5];
                            className = l[6];
                            temp_StrGetCsNetM063Measure2 = l[7];
                        }
                        else if (j_sCBLength == 7)
                        {
                            connectionName = l[5];
                            className = l[6];
                            temp_StrGetCsNetM063Measure2 = SecondaryLookupKey;
                        }
                        else if (j_sCBLength == 6)
                        {
                            connectionName = l[5];
                            className = DefaultString;
                            temp_StrGetCsNetM063Measure2 = SecondaryLookupKey;
                        }
                        else
                        {
                            connectionName = "";
                            className = DefaultString;
                            temp_StrGetCsNetM063Measure2 = SecondaryLookupKey;
                        }
                    }

                    ParseCode(temp_StrGetCsNetM063Measure2, ref cppJointChoice);
                }
                // The reference plane must lie within the line's range, ends included; for
                // example, a range of 0 to 500 accepts refPlane 0 and 500 but not 500.1.
                if (!csCalculations || !(offsetSt <= refPlane && refPlane <= offsetEnd))
                    continue;
                // The file numbers slope choices from 1 while pluginData.j_slopesCB2 counts from
                // 0, so file value 2 matches setting 1.
                if (pluginData.j_slopesCB2 != p_sCB - 1 || j_sCB == 2)
                    continue;

                DispatchConnectionType(masterLevelChange, slaveLevelChange, partsParameterList, refPlane, className, connectionName, cppJointChoice, d, j_sCB - 1, ref allConnections);
                // Only the first line that passes every check is applied; the remaining lines are
                // not examined.
                return;
            }
        }

		/// <summary>
		/// Converts the joint direction text into its choice number; unknown text gives 0.
		/// </summary>
        private void ParseCode(string code, ref int cppJointChoice)
        {
            // Seven looked-up words map to choices 0 through 6 in order; anything else, including
            // the empty string, also gives 0, which CreateConnection treats as automatic
            // direction.
            if (code == StringResolver.LookupString(7677))
                cppJointChoice = 0;
            else if (code == StringResolver.LookupString(7672))
                cppJointChoice = 1;
            else if (code == StringResolver.LookupString(7669))
                cppJointChoice = 2;
            else if (code == StringResolver.LookupString(7666))
                cppJointChoice = 3;
            else if (code == StringResolver.LookupString(7663))
                cppJointChoice = 4;
            else if (code == StringResolver.LookupString(7660))
                cppJointChoice = 5;
            else if (code == StringResolver.LookupString(7657))
                cppJointChoice = 6;
            else
                cppJointChoice = 0;
        }

		/// <summary>
		/// Reads the configuration file; every line is split by blanks and tabs into a list of words.
		/// </summary>
        private void ReadConfigFile(ref ArrayList partsParameterList, string fileName)
        {
            // The file is read line by line until ReadLine returns null at the end of the file.
            TextReader reader = new StreamReader(fileName);
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                // Consecutive separators produce empty strings, so the words go through
                // AddNonEmptyStrings before they are stored.
                string[] words = line.Split(new char[] { ' ', '\t' });
                List<string> lineItems = new List<string>();
                AddNonEmptyStrings(words, ref lineItems);
                // A list is appended for every line, including blank ones, and the existing
                // contents of partsParameterList are kept, so reading a second file adds to the
                // first.
                partsParameterList.Add(lineItems);
            }
            reader.Close();
        }
    }
}
