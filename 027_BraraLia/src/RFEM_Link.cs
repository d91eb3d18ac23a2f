/*
 * Builds Tekla beams and rebar from the rows of a workbook. The apply button runs the whole
 * sequence: read rows into the form's lists, create beams from nodes and lines, assign profiles
 * per member set, insert the beams, join each set's beams into one assembly, and place a rebar
 * component for each rebar row on a parent beam. The lists are emptied at the start of every run.
 * All model work happens in the global work plane, which ChangeToCoord swaps in and out.
 * Member-row problems are collected in errorList and shown together before the commit.
 */
using System.Collections;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;

using pelnovel;
using cs_persist_lib;

using Tekla.Structures;
using pelnovel.tekla;
using Model = Tekla.Structures.Model.Model;

using System.Linq;
using System.Collections.Generic;

using BraraLia;

namespace BraraLia
{
       
    public partial class RFEM_Link : ApplicationFormBase
    {

        /// <summary>
        /// Connection opened in the constructor; it is used for work planes, SetPlane and the final
        /// CommitChanges.
        /// </summary>
        private Tekla.Structures.Model.Model model;
        /// <summary>
        /// Indexed by node number: the int entries of a line are looked up here and cast to Point.
        /// </summary>
        private ArrayList nodes;                        //Tekla.Structures.Geometry3d.Point
        /// <summary>
        /// Each entry is itself an ArrayList whose first two items are boxed int indexes into
        /// nodes; a member row's lineNo indexes this list.
        /// </summary>
        private ArrayList lines;                        //ArrayList
        private ArrayList materialsSheetRow;            //MaterialSheetRow
        /// <summary>
        /// Member rows in sheet order; a row's zero-based position is the number reported in error
        /// messages.
        /// </summary>
        private ArrayList beamsSheetRow;                //MemberSheetRow
        /// <summary>
        /// Each set lists positionsOfMembers as indexes into beams; a set's place in this list plus
        /// one is its set number.
        /// </summary>
        private ArrayList setsOfMembers;                //SetsOfMembers
        /// <summary>
        /// Rows that pair a set number with a profile string; SetupProfilesPriv uses the first row
        /// that matches.
        /// </summary>
        private ArrayList setsOfMembersProfiles;        //SetOfMembersProfile
        private List<Beam> beams;                       
        /// <summary>
        /// Filled by AddToErrorList while beams are built and shown once by PrintErrors.
        /// </summary>
        private List<String> errorList;
        /// <summary>
        /// LongitudalRebar rows whose x range, cover and parent beam are rewritten in place by
        /// CreateReinforcement before components are made.
        /// </summary>
        private ArrayList longitudalRebars;
        private ArrayList shearRebars;

        /// <summary>
        /// The controls are built first; if no model is open, the process exits, so later members
        /// can rely on the model connection.
        /// </summary>
        public RFEM_Link()
        {
            this.InitializeComponent();
            base.InitializeForm();

            UIPosition fixPosition = new UIPosition(this);
            model = new Model();

            //test if tekla model is open and connection with it
            if (!model.GetConnectionStatus())
            {
                MessageBox.Show(ResourceLoader.GetCachedString(22019), ResourceLoader.GetCachedString(22076), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Exit ends the whole process with code -1 rather than closing only this form.
                System.Environment.Exit(-1);
            }

            // The lists must exist before any handler touches them.
            InitializeVariables();

            emauilLabel.Text = Constants.GetTSVersion();

            // Help is looked up once, at construction.
            InitializeHelp();
        }

        /// <summary>
        /// Actions run on first show window event
        /// </summary>
        private void RFEM_Link_Load(object sender, EventArgs e)
        {
            // Starting indexes go through the form base so the bound attributes agree:
            // memberProfiles and unitMembersCombobox start on item 0, newRebarsCombobox on item 1.
            base.SetAttributeValue(this.memberProfiles, 0);
            base.SetAttributeValue(this.unitMembersCombobox, 0);
            base.SetAttributeValue(this.newRebarsCombobox, 1);
            string text = "";
            Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);
            base.Localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue("XS_LANGUAGE");
            // The XS_FIRM value is read into text and joined with Environments; that folder is
            // loaded both by the dialog-wide localization and by this form's own localization.
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_FIRM", ref text);
            text = System.IO.Path.Combine(text, "Environments");
            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(text);
            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.Localize(this);
            base.Localization.LoadFile(text);
            base.Localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue("XS_LANGUAGE");
            // Filled here, after localization, so the localization pass does not overwrite it.
            protected_version.Text = Constants.GetProtectedVersion();
        }



        /// <summary>
        /// Initializes the connection with help (SaveLoad), and set the help file to be used.
        /// </summary>
        public void InitializeHelp()
        {
            // Looks for RFEM_Link.chm in up to three folders, each tried only when the previous
            // one lacks the file: the folders named by two advanced options, then Help under
            // XS_TEMPLATE_DIRECTORY.
            String filename = "RFEM_Link.chm";
            string helpFile = string.Empty;
            Misc.GetTeklaAdvancedOption(ResourceLoader.GetCachedString(22151), ref helpFile);
            String fullname = Path.Combine(helpFile, filename);
            if (!File.Exists(fullname))
            {
                Misc.GetTeklaAdvancedOption(ResourceLoader.GetCachedString(22162), ref helpFile);
                fullname = Path.Combine(helpFile, filename);
            }
            if (!File.Exists(fullname))
            {
                Misc.GetTeklaAdvancedOption("XS_TEMPLATE_DIRECTORY", ref helpFile);
                fullname = Path.Combine(helpFile, "Help");
                fullname = Path.Combine(fullname, filename);
            }
            // If no folder holds the file, help stays unset and SaveLoad keeps the empty URL and
            // keyword from the designer.
            if (File.Exists(fullname))
            {
                this.saveLoad.HelpUrl = fullname;
                this.helpProvider1.HelpNamespace = fullname;
                this.helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
                this.helpProvider1.SetHelpKeyword(this, ResourceLoader.GetCachedString(22207));
                // The keyword is copied so the SaveLoad help button opens the same topic as the
                // form's own help.
                this.saveLoad.HelpKeyword = this.helpProvider1.GetHelpKeyword(this);
            }
        }

        /// <summary>
        /// Initializes 
        /// </summary>
        private void InitializeVariables()
        {
            // Replaces every list with a new empty one. The apply button calls it at the start of
            // each run so rows and errors from an earlier run are dropped. sheetNames is not
            // reset, so it keeps the value from the last browse.
            this.nodes = new ArrayList();
            this.lines = new ArrayList();
            this.materialsSheetRow = new ArrayList();
            this.beamsSheetRow = new ArrayList();
            this.setsOfMembers = new ArrayList();
            this.longitudalRebars = new ArrayList();
            this.shearRebars = new ArrayList();
            this.setsOfMembersProfiles = new ArrayList();
            this.beams = new List<Tekla.Structures.Model.Beam>();
            this.errorList = new List<String>();
        }

        /// <summary>
        /// Actions done when ok button is pushed
        /// </summary>
        private void applyDialogBtn_Click(object sender, System.EventArgs e)
        {
            // The work runs in the global plane, and the caller's plane is restored before the
            // commit. Any exception ends the run, restores the caller's plane, commits what was
            // made and shows the message.
            TransformationPlane currentPlane = null;
            try
            {
                // Passing a fresh TransformationPlane sets the global plane; the plane that was
                // active is returned so it can be restored.
                currentPlane =
                    ChangeToCoord(new TransformationPlane());

                InitializeVariables();

                // The reader gets the emptied lists by reference, together with the sheet names
                // and the two combo indexes. What the lists hold afterwards drives every later
                // step. sheetNames is set only by browsing a workbook, so it may still be null
                // here.
                ReadFile.ReadExcelFile(exelPathText.Text, ref nodes, ref lines,
                    ref materialsSheetRow, ref beamsSheetRow, ref setsOfMembers,
                    ref longitudalRebars, ref shearRebars,
                    this, this.sheetNames, this.setsOfMembersProfiles,
                    this.memberProfiles.SelectedIndex, this.unitMembersCombobox.SelectedIndex);

                // One material is chosen for the whole structure and given to every beam.
                string materialStr = GetMaterial(materialsSheetRow);

                // The beams are built in memory only; nothing is in the model yet.
                beams = CreateBeams(nodes, lines, materialStr, beamsSheetRow);

                // Profiles are set before Insert so the beams enter the model with their set's
                // profile.
                this.SetUpProfiles(beams, setsOfMembersProfiles);

                // The beams are inserted before TranslateAssembley, which reads each beam's
                // assembly.
                this.SetBeamStructure(beams);
                List<List<Beam>> listOfMembersAssemblies = this.TranslateAssembley(beams, setsOfMembers);

                // The outer list's order matches set numbers, so index 0 is set 1.
                this.CreateReinforcement(listOfMembersAssemblies, longitudalRebars, shearRebars);

                // Errors are shown after all model changes but before the plane is restored and
                // the commit is made.
                this.PrintErrors();

                ChangeToCoord(currentPlane);
                model.CommitChanges();
            }
            catch (Exception ex)
            {
                // currentPlane is null only when the first plane change threw, and then there is
                // nothing to restore.
                if (currentPlane != null)
                {
                    ChangeToCoord(currentPlane);
                    model.CommitChanges();
                }
                MessageBox.Show(ex.Message, Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(ResourceLoader.GetCachedString(22774)),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Create components with the rebars.
        /// </summary>
        private void CreateReinforcement(List<List<Beam>> ListOfMembersAssemblies, ArrayList longitudalData, ArrayList shearData)
        {
            
            // In the first pass, each non-empty set shifts its rebar rows by the set's start x,
            // sets cover and parent for its longitudinal rows (position 1, then position 0), and
            // sets the parent for its shear rows. Components are inserted only after every set has
            // been processed.
            for (int listP = 0; listP < ListOfMembersAssemblies.Count; ++listP)
            {
                int countMember = ListOfMembersAssemblies[listP].Count;
                // Rebar rows of an empty set keep their read x values and get no parent, so the
                // add methods skip them.
                if (countMember > 0)
                {
                    // The list index is zero-based and set numbers start at 1; TranslateAssembley
                    // adds an empty list for a set without valid members so the two stay aligned.
                    int setOfMembersNo = listP + 1;
                    double x = GetXOfFirst(ListOfMembersAssemblies[listP]);
                    AddOffSetToLongRebars(longitudalData, shearData, x, setOfMembersNo);

                    //Longitudal
                    addValueTolongitudinals(ListOfMembersAssemblies[listP], longitudalData, 1, setOfMembersNo);
                    addValueTolongitudinals(ListOfMembersAssemblies[listP], longitudalData, 0, setOfMembersNo);
                    GroupRebarsEqual(ListOfMembersAssemblies[listP], shearData, setOfMembersNo);
                }
            }

            // The maximum counts every rebar row, including rows later skipped for having no
            // parent, because nextProgress runs once per row.
            progressBar(0, longitudalData.Count + shearData.Count);
            //Create Components
            foreach (LongitudalRebar longitudal in longitudalData)
            {
                addLongitudinalRebars(longitudal);
                nextProgress();
            }
            foreach (ShearRebar shear in shearData)
            {
                addShearRebars(shear);
                nextProgress();
            }
        }

        /// <summary>
        /// Set initial and max value of progress bar
        /// </summary>
        private void progressBar(int init, int end)
        {
            // The label shows value over maximum; for example, 12 rebar rows start it at 0/12.
            this.progressBar1.Value = init;
            this.progressBar1.Maximum = end;
            progressBarlabel.Text = progressBar1.Value.ToString() +
                "/" + progressBar1.Maximum.ToString();
            // Update repaints at once, because the whole run happens on the UI thread without
            // yielding.
            this.Update();
        }

        /// <summary>
        /// Add one to value of progress bar
        /// </summary>
        private void nextProgress()
        {
            // With Maximum 12, the eleventh step shows 11/12. The twelfth step replaces the
            // counter with the localized text of resource 22263.
            int valueAfterIncrease = this.progressBar1.Value + 1;

            this.progressBar1.Value = valueAfterIncrease;

            progressBarlabel.Text = progressBar1.Value.ToString() +
                "/" + progressBar1.Maximum.ToString();
            if (progressBar1.Value == progressBar1.Maximum)
                progressBarlabel.Text = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(ResourceLoader.GetCachedString(22263));
            this.Update();
        }

        /// <summary>
        /// Add offset to vertical spacing rebars. We asume that the origin of the first
        /// model is the lower left corner.
        /// </summary>
        private void AddOffSetToLongRebars(ArrayList longitudalData, ArrayList shearData,
             double offSet, int setOfMembersNo)
        {
            // Only rows of the given set move. A row from 0 to 2000 with offset 5000 becomes 5000
            // to 7000. The rows are changed in place, so a second call for the same set would
            // shift them again.
            foreach (LongitudalRebar longRebar in longitudalData)
            {
                if (longRebar.setOfMembersNo == setOfMembersNo)
                {
                    longRebar.xMax = longRebar.xMax + offSet;
                    longRebar.xMin = longRebar.xMin + offSet;
                }
            }
           
            foreach (ShearRebar shearRebar in shearData)
            {
                if (shearRebar.setOfMembersNo == setOfMembersNo)
                {
                    shearRebar.xMax = shearRebar.xMax + offSet;
                    shearRebar.xMin = shearRebar.xMin + offSet;
                }
            }
        }

        /// <summary>
        /// Divide the longitudal rebars for me in different groups of the same thickness and grouping.
        /// </summary>
        private void addValueTolongitudinals(List<Beam> myListOfMembers, ArrayList longitudalData, int position, int setOfMembersNo)
        {
            // Walks the set's rows for one position in list order. The first row opens a range at
            // cover 90. A later row that overlaps the current range starts a new range and raises
            // the cover by 50. A row that does not overlap widens the range and keeps the cover.
            // For example, rows [0,3000], [2000,5000] and [6000,8000] get covers 90, 140 and 140,
            // and the range ends as [2000,8000].
            double xMinCurr = 0.0;
            double xMaxCurr = 0.0;
            double coverThickness = 90.0;
            bool firstTime = true;

            foreach (LongitudalRebar longitudinal in longitudalData)
            {
                if (longitudinal.position == position &&
                    longitudinal.setOfMembersNo == setOfMembersNo)
                {
                    if (checkInterval(xMinCurr, xMaxCurr,
                        longitudinal.xMin, longitudinal.xMax) && !firstTime)
                    {
                        coverThickness += 50;
                        xMinCurr = longitudinal.xMin;
                        xMaxCurr = longitudinal.xMax;
                    }
                    else
                    {
                        // On the first row, the 0.0 starting values must not take part in the min
                        // and max, so the row's own bounds are taken.
                        xMinCurr = firstTime ? longitudinal.xMin : Math.Min(longitudinal.xMin, xMinCurr);
                        xMaxCurr = firstTime ? longitudinal.xMax : Math.Max(longitudinal.xMax, xMaxCurr);
                    }
                    firstTime = false;

                    // The cover keeps growing across all rows of this position and set; it is
                    // never lowered within one call.
                    longitudinal.coverThicknes = coverThickness;
                    // The first beam of the set is the fallback parent. The last beam in list
                    // order whose x span overlaps the row then replaces it.
                    foreach (Beam beam in myListOfMembers)
                    {
                        // Beams can run either way along X, so each span is put in min, max order
                        // before the overlap test.
                        double beamMinX = Math.Min(beam.StartPoint.X, beam.EndPoint.X);
                        double beamMaxX = Math.Max(beam.StartPoint.X, beam.EndPoint.X);
                        if (longitudinal.father == null)
                        {
                            longitudinal.father = beam;
                        }
                        if (checkInterval(beamMinX, beamMaxX,
                            longitudinal.xMin, longitudinal.xMax))
                        {
                            longitudinal.father = beam;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// return the lesser x, but we need to consider if first point is the most to the 
        /// right.
        /// </summary>
        private double GetXOfFirst(List<Beam> ListOfMembersAssemblies)
        {
            // Takes the smallest X over both ends of every beam in the set, then stretches it
            // along the slope of the set's first beam. For example, a single beam (3000,0,0) to
            // (6000,0,4000) gives min X 3000 and a result of 5000. An empty list returns 0.0.
            double minXOfGroup = 0.0;
            for (int i = 0; i < ListOfMembersAssemblies.Count; ++i)
            {
                double minX = Math.Min(ListOfMembersAssemblies[i].StartPoint.X,
                    ListOfMembersAssemblies[i].EndPoint.X);
                if (i == 0)
                    minXOfGroup = minX;
                else
                    minXOfGroup = Math.Min(minXOfGroup, minX);
            }
            if (ListOfMembersAssemblies.Count != 0)
                minXOfGroup = ChangeNegHl(minXOfGroup, ListOfMembersAssemblies[0].StartPoint,
                    ListOfMembersAssemblies[0].EndPoint);
            return minXOfGroup;
        }

        /// <summary>
        /// Group the shears rebars, and edit their father and front covers.
        /// </summary>
        private void GroupRebarsEqual(List<Beam> myListOfMembers, ArrayList shearData, int setOfMembersNo)
        {
            // Uses the same parent rule as the longitudinal rows: the first beam as fallback, then
            // the last beam whose x span overlaps the row. Only rows of the given set are touched.
            foreach (ShearRebar shearRebar in shearData)
            {
                if (shearRebar.setOfMembersNo == setOfMembersNo)
                {
                    foreach (Beam beam in myListOfMembers)
                    {
                        double beamMinX = Math.Min(beam.StartPoint.X, beam.EndPoint.X);
                        double beamMaxX = Math.Max(beam.StartPoint.X, beam.EndPoint.X);
                        if (shearRebar.father == null)
                        {
                            shearRebar.father = beam;
                        }
                        if (checkInterval(beamMinX, beamMaxX,
                            shearRebar.xMin, shearRebar.xMax))
                        {
                            
                            shearRebar.father = beam;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// True when [X1,X2] and [X3,X4] touch or overlap under Compare's tolerant tests: an end of
        /// the second range lies inside the first, or an end of the first lies inside the second.
        /// Touching ends count, so [0,3000] and [3000,5000] overlap. Every caller passes each pair
        /// as min, then max.
        /// </summary>
        private bool checkInterval (
              double X1
            , double X2
            , double X3
            , double X4
            )
        {
            if (
                 ( (Compare.GE(X3, X1)) && (Compare.LE(X3, X2)) )
                 ||
                 ( (Compare.GE(X4, X1) && (Compare.LE(X4, X2))) )) return true;
            else if ((Compare.GE(X1, X3)) && (Compare.LE(X1, X4))) return true;
            else if ((Compare.GE(X2, X3)) && (Compare.LE(X2, X4))) return true;
            else if ((Compare.EQ(X1, X3)) && (Compare.EQ(X2, X4))) return true;

            return false;
        }

        /// <summary>
        /// Set the structure of the tekla model.
        /// </summary>
        private void SetBeamStructure(List<Beam> beams)
        {
            // Each beam is added to the model here, but nothing is kept until the caller's
            // CommitChanges.
            foreach (Beam beam in beams)
            {
                beam.Insert();
            }
        }

        /// <summary>
        /// Check what is the main material of all the structure..
        /// </summary>
        private string GetMaterial(ArrayList materialsSheetRow)
        {
            // Returns the first material string that contains the text of resource 21760, contains
            // a '/', and is exactly 6 characters long. If none matches, the string of resource
            // 21762 is returned.
            foreach (MaterialSheetRow material in materialsSheetRow)
            {
                if (material.material.Contains(ResourceLoader.GetCachedString(21760))
                    && material.material.Contains("/"))
                {
                    if (material.material.Length == 6)
                    {
                        return material.material;
                    }
                }
            }
            return ResourceLoader.GetCachedString(21762);
        }

        /// <summary>
        /// Create a list of beams, each one with two Points, the material and the profile.
        /// </summary>
        private List<Beam> CreateBeams(ArrayList nodes, ArrayList lines, string material, ArrayList beamsSheetRow)
        {
            // A member row names a line, and that line's first two entries are the node indexes
            // for start and end. A row with an out-of-range line, a line with fewer than two
            // entries, or an out-of-range node is skipped and reported with its row position. The
            // beams list can therefore be shorter than the row list.
            List<Beam> beams = new List<Beam>();
            for (int pos = 0; pos < beamsSheetRow.Count; ++pos)
            {
                Beam beam = new Beam();
                MemberSheetRow node = beamsSheetRow[pos] as MemberSheetRow;
                if (lines.Count <= node.lineNo || node.lineNo < 0)
                {
                    AddToErrorList(constants.ERROR_LINE, pos);
                    continue;
                }
                ArrayList points =
                lines[node.lineNo] as ArrayList;
                if (points.Count >= 2)
                {
                    // Entries must be boxed ints; any other type makes the cast throw, and the
                    // whole run ends in the click handler's catch.
                    int P1_index = (int)points[0];
                    int P2_index = (int)points[1];
                    if (nodes.Count > P1_index && P1_index >= 0 && nodes.Count > P2_index && P2_index >= 0)
                    {
                        beam.StartPoint = nodes[P1_index] as Point;
                        beam.EndPoint = nodes[P2_index] as Point;
                        beam.Material.MaterialString = material;
                        // This default profile is later replaced by SetUpProfiles for beams listed
                        // in a set with a matching profile row.
                        beam.Profile.ProfileString = ResourceLoader.GetCachedString(22523);
                        beams.Add(beam);
                    }
                    else
                    {
                        AddToErrorList(constants.ERROR_POINT, pos);
                    }

                }
                else
                {
                    AddToErrorList(constants.ERROR_LINE, pos);
                }
            }
            return beams;
        }

        /// <summary>
        /// Change the beam profiles. 
        /// </summary>
        private void SetUpProfiles(List<Beam> beams, ArrayList profiles)
        {
            // Sets are numbered from 1 in list order. Each set's profile is looked up by that
            // number and written to every listed position that falls inside beams. A position
            // listed in two sets keeps the later set's profile.
            int indexStText = 1;

            foreach (SetsOfMembers profileStart in this.setsOfMembers)
            {
                string group = SetupProfilesPriv(indexStText, profiles);

                foreach (int pos in profileStart.positionsOfMembers)
                {
                    if (beams.Count > pos && pos >= 0)
                    {
                        beams[pos].Profile.ProfileString = group;
                    }
                }
               
                indexStText++;
            }

        }
        
        /// <summary>
        /// The first profile row with a matching set number wins. With no match, the same default
        /// profile used by CreateBeams is returned.
        /// </summary>
        private string SetupProfilesPriv(int i, ArrayList profiles)
        {
            foreach (SetOfMembersProfile pos in profiles)
            {
                if (pos.setOfMembersNo == i)
                {
                    return pos.profile;
                }
            }
            return ResourceLoader.GetCachedString(22523);
        }
       
        /// <summary>
        /// Group he bars to possible members.
        /// </summary>
        private List<List<Beam>> TranslateAssembley(List<Beam> beams, ArrayList ids)
        {
            // The first valid member's assembly becomes the main one, and the others are added as
            // secondaries. Modify is called once per set. Sets without a valid member get an empty
            // list, so list positions stay aligned with set numbers.
            List<List<Beam>> listOfMembersAssemblies = new List<List<Beam>>();
            foreach (SetsOfMembers set in ids)
            {
                Assembly setsAssembly = null;
                List<Beam> listOfMembers = new List<Beam>();
                foreach (int pos in set.positionsOfMembers)
                {
                    // Out-of-range positions are skipped without an entry in errorList.
                    if (beams.Count <= pos || pos < 0)
                    {
                        continue;
                    }
                    if (setsAssembly == null)
                    {
                        setsAssembly =
                               beams[pos].GetAssembly();
                    }
                    else
                    {
                        setsAssembly.GetSecondaries().Add(
                                beams[pos].GetAssembly());
                    }
                    listOfMembers.Add(beams[pos]);
                }
                if (setsAssembly != null)
                {
                    setsAssembly.Modify();
                }
                listOfMembersAssemblies.Add(listOfMembers);
            }
            return listOfMembersAssemblies;
        }

        /// <summary>
        /// Print tha error list
        /// </summary>
        private void PrintErrors()
        {
            // Nothing is shown when errorList is empty. Each message already ends in ".\n", so the
            // joined text has one message per line.
            if (errorList.Count > 0)
            {
                string ListOfErrors = "";
                foreach (String error in errorList)
                {
                    ListOfErrors += error;
                }
                System.Windows.Forms.MessageBox.Show(ListOfErrors, Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(ResourceLoader.GetCachedString(22774)),
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The message is the error type, then the localized ERROR_MEMBER_ADD text, then the
        /// zero-based row position and ".\n"; row 3 ends in "3.".
        /// </summary>
        private void AddToErrorList(string errorType, int pos)
        {
            errorList.Add(errorType + Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(constants.ERROR_MEMBER_ADD) + pos + ".\n");
        }

        /// <summary>
        /// Priv method to add a Shear rebar.
        /// </summary>
        private void addShearRebars(ShearRebar rebar)
        {
            // Rows without a parent beam are skipped and not reported.
            if (rebar.father != null)
            {
                Component component = new Component();
                component.Name = "ASO_Rebar_Group_2";

                // state that you are building a rebar object
                component.Number = 90000090;
                
                ComponentInput inputReinforcement = new ComponentInput();
                inputReinforcement.AddInputObject(rebar.father);
                
                // set user UCS, so the rebar built is drawn on 
                // to the acutal UCS of the model
                SetPlane planeSet = new SetPlane(this.model);
                // The plane is set to the parent beam's system before the positions are added, so
                // the x values below are read in that plane.
                SetPlaneRebar(planeSet, rebar.father);
                
                // add the position of the main program to the 
                // rebar, X Value
                inputReinforcement.AddOneInputPosition(
                    new Point(rebar.xMin, 0.0, 0.0)
                );
                
                // add the height of the main program to the 
                // rebar, X Value
                inputReinforcement.AddOneInputPosition(
                    new Point(rebar.xMax, 0.0, 0.0)
                );

                // attach new createed input to component
                component.SetComponentInput(inputReinforcement);

                // load attribute from the specified file
                component.LoadAttributesFromFile(ResourceLoader.GetCachedString(21785));

                // load in attributes of the form
                double barOffset = 0.0;
                // Item 1 has no bar offset; every other item is offset by one spacing.
                if (rebar.itemNo != 1)
                {
                    barOffset = rebar.spacing;
                }

                // A noOfSections of 4 maps to 1.0, and any other value maps to 0.0.
                double noOfSectionsNum = 0.0;
                if (rebar.noOfSections == 4)
                {
                    noOfSectionsNum = 1.0;
                }


                component.SetAttribute("iConfiguration", 1);
                component.SetAttribute("dCoverThicknessMinusX", 20);
                component.SetAttribute("dCoverThicknessPlusX", 20);
                component.SetAttribute("dCoverThicknessMinusY", 20);
                component.SetAttribute("dCoverThicknessPlusY", 20);
                component.SetAttribute("dCoverThicknessMinusZ", 20);
                component.SetAttribute("sRebarPropertyBar", ResourceLoader.GetCachedString(21877));
                component.SetAttribute("sRebarType", rebar.diameter.ToString());
                component.SetAttribute("dBarSpacing", rebar.spacing);
                // The number of spaces is one less than the number of bars: 5 bars give 4 spaces.
                component.SetAttribute("iNumberSpaces", rebar.noOfBars - 1);
                // The length is the row's span; xMin 1000 and xMax 4000 give 3000.
                component.SetAttribute("dLength", rebar.xMax - rebar.xMin);
                component.SetAttribute("dBarOffset", barOffset);
                component.SetAttribute("iNoOfSections", noOfSectionsNum);
                component.SetAttribute("iSpacingConfiguration", 2);
                component.SetAttribute("dSpacingX1", 0);
                component.SetAttribute("dSpacingX2", 0);
                component.SetAttribute("dSpacingY1", 0);
                component.SetAttribute("dSpacingY2", 0);
                component.SetAttribute("dBar2Cover", 0);
                component.SetAttribute("iBarDirection", 0);
                component.SetAttribute("dSpacingZ1", 0);
                component.SetAttribute("dSpacingZ2", 0);
                component.SetAttribute("dPositionXYZ1", 0);
                component.SetAttribute("dPositionXYZ2", 0);
                component.SetAttribute("dNoOfBarXYZ1", 0);
                component.SetAttribute("dNoOfBarXYZ2", 0);
                component.SetAttribute("dPositionAngleX", 0);
                component.SetAttribute("dPositionAngleY", 0);

                // insert component into the model
                if (!component.Insert())
                {
                    // A failed insert is only written to the console, and the loop goes on with
                    // the next row.
                    System.Console.WriteLine("Insert failed!");
                }


                // End restores the plane begun in SetPlaneRebar and runs whether or not the insert
                // succeeded.
                planeSet.End();
            }
        }

        /// <summary>
        /// Stretches a horizontal x distance onto the slope of the line v1-v2: |d| * sqrt(1 +
        /// (dz/dx)^2), keeping the sign of d. For example, v1 = (0,0,0), v2 = (3000,0,4000) and d =
        /// 3000 give rise = 4000 and a result of 5000. A zero d is returned unchanged and skips
        /// the ratio.
        /// </summary>
        private double ChangeNegHl(double d, Point v1, Point v2)
        {
            double modX = d;
            double heightDifference = Math.Abs(v1.Z - v2.Z);
            double lengthDifference = Math.Abs(v1.X - v2.X);
            double rise = 0.0;
            double sign = 1.0;
            if (Compare.NE(d, 0.0))
            {
                // sign is +1 or -1, so the square root below does not lose the sign of d.
                sign = d / Math.Abs(d);
                // For a vertical line, lengthDifference is 0. The ratio is then infinite, or NaN
                // when heightDifference is also 0, and that value flows into the result.
                rise = d * (heightDifference / lengthDifference);
                modX = (Math.Sqrt(d * d + rise * rise)) * sign;
            }
            return modX;
        }

        private void addLongitudinalRebars(LongitudalRebar longitudinal)
        {
            // Rows without a parent beam are skipped without a message.
            if (longitudinal.father != null)
            {
                Component component = new Component();
                component.Name = "ASO_Rebar_Group_2";

                // state that you are building a rebar object
                component.Number = 90000090;

                ComponentInput inputReinforcement = new ComponentInput();
                inputReinforcement.AddInputObject(longitudinal.father);
                

                // set user UCS, so the rebar built is drawn on 
                // to the acutal UCS of the model
                SetPlane planeSet = new SetPlane(this.model);
                SetPlaneRebar(planeSet, longitudinal.father);

                // add the position of the main program to the 
                // rebar
                inputReinforcement.AddOneInputPosition(
                    new Point(longitudinal.xMin, 0, 0)
                );
                inputReinforcement.AddOneInputPosition(
                    new Point(longitudinal.xMax, 0, 0)
                );

                //Change the cover to main member
                double xMin = longitudinal.father.StartPoint.X;
                double xMax = longitudinal.father.EndPoint.X;

                if (longitudinal.father.StartPoint.X > longitudinal.father.EndPoint.X)
                {
                    xMin = longitudinal.father.EndPoint.X;
                    xMax = longitudinal.father.StartPoint.X;
                    xMin = ChangeNegHl(xMin, longitudinal.father.EndPoint, longitudinal.father.StartPoint);
                    xMax = ChangeNegHl(xMax, longitudinal.father.EndPoint, longitudinal.father.StartPoint);
                }
                else
                {
                    xMin = ChangeNegHl(xMin, longitudinal.father.StartPoint, longitudinal.father.EndPoint);
                    xMax = ChangeNegHl(xMax, longitudinal.father.StartPoint, longitudinal.father.EndPoint);
                }
                double coverThiknes1 =  longitudinal.xMin - xMin;
                double coverThiknes2 =  xMax - longitudinal.xMax;

                // attach new createed input to component
                component.SetComponentInput(inputReinforcement);

                // load attribute from the specified file
                component.LoadAttributesFromFile(ResourceLoader.GetCachedString(21785));

                // Position 0 sets the named attributes with bar direction 1. Every other position
                // sets the resource-named attributes with bar direction 0.
                if (longitudinal.position == 0)
                {
                    // load in attributes of the form
                    component.SetAttribute("iBarDirection", 1);
                    component.SetAttribute("iNumberOfLayers", 2);
                    component.SetAttribute("dNoOfBarsInX2", longitudinal.noOfBars);
                    component.SetAttribute("sPropertyBarDiameter", longitudinal.diameter.ToString());
                    component.SetAttribute(ResourceLoader.GetCachedString(21745), ResourceLoader.GetCachedString(21877));
                    component.SetAttribute("dSpacing", 30);
                    // A zero cover is not written, so the value loaded from the attribute file
                    // stays.
                    if (coverThiknes1 != 0)
                        component.SetAttribute("dCover2", coverThiknes1);
                    if (coverThiknes2 != 0)
                        component.SetAttribute("dCover3", coverThiknes2);
                    // The grouped cover is split between start and finish: 140 gives 70 and 70.
                    component.SetAttribute("dStartingCover_Z", longitudinal.coverThicknes / 2);
                    component.SetAttribute("dFinishingCover_Z", longitudinal.coverThicknes / 2);
                    component.SetAttribute("dBar2Cover", 0);
                }
                else
                {
                    component.SetAttribute("dBar2Cover", 1);
                    component.SetAttribute(ResourceLoader.GetCachedString(21291), longitudinal.noOfBars);
                    component.SetAttribute("dLayerDepth", 0);
                    component.SetAttribute(ResourceLoader.GetCachedString(21320), longitudinal.diameter.ToString());
                    component.SetAttribute(ResourceLoader.GetCachedString(21329), ResourceLoader.GetCachedString(21877));
                    component.SetAttribute(ResourceLoader.GetCachedString(21337), 30);
                    if (coverThiknes1 != 0)
                        component.SetAttribute(ResourceLoader.GetCachedString(21344), coverThiknes1);
                    if (coverThiknes2 != 0)
                        component.SetAttribute(ResourceLoader.GetCachedString(21357), coverThiknes2);
                    component.SetAttribute(ResourceLoader.GetCachedString(21364), longitudinal.coverThicknes / 2);
                    component.SetAttribute(ResourceLoader.GetCachedString(21377), longitudinal.coverThicknes / 2);
                    component.SetAttribute("iBarDirection", 0);
                }

                //set to default the rest of values
                component.SetAttribute("dSpacingX1", 0);
                component.SetAttribute("dSpacingX2", 0);
                component.SetAttribute("iConfiguration", 0);
                component.SetAttribute("dSpacingY1", 0);
                component.SetAttribute("dSpacingY2", 0);
                component.SetAttribute("dSpacingZ1", 0);
                component.SetAttribute("dSpacingZ2", 0);
                component.SetAttribute("dPositionXYZ1", 0);
                component.SetAttribute("dPositionXYZ2", 0);
                component.SetAttribute("dNoOfBarXYZ1", 0);
                component.SetAttribute("dNoOfBarXYZ2", 0);
                component.SetAttribute("dPositionAngleX", 0);
                component.SetAttribute("dPositionAngleY", 0);
                
                
                // insert component into the model
                if (!component.Insert())
                {
                    System.Console.WriteLine("Insert failed!");
                }
                planeSet.End();
            }
        }

        /// <summary>
        /// The origin comes from the segment that Intersection.LineToLine returns for the vertical
        /// line through the global origin and the beam's line. The x axis runs along the beam
        /// toward increasing X, and the y axis is global Y. The method always returns true.
        /// </summary>
        private bool SetPlaneRebar(SetPlane planeSet, Beam beam)
        {
              // the set plainSet is used to define the 
            // active UCS, the UCS is derived from a point and two 
            // vetors, pointing in x-and y-direction of the 
            // plainset.
            bool flagSetPlaneRebar = true;

            Vector vecBeam = new Vector();
            
            double checkX = beam.StartPoint.X;
            double checkX2 = beam.EndPoint.X;

            
            // Ordering the ends by X keeps the plane's x axis pointing toward larger global X,
            // whichever way the beam was drawn.
            if (checkX < checkX2)
                vecBeam = new Vector(beam.EndPoint - beam.StartPoint);
            else
                vecBeam = new Vector(beam.StartPoint - beam.EndPoint);

            Line lineCrossGround = new Line(
                new Point(0, 0, 0), new Point(0, 0, 1000)
            );
            Line beamLine = new Line(beam.EndPoint, beam.StartPoint);

            LineSegment crossLine = Intersection.LineToLine(lineCrossGround, beamLine);
            planeSet.Begin(crossLine.Point1, vecBeam, new Vector(0, 10000, 0));
            return flagSetPlaneRebar;
        }

        /// <summary>
        /// Method to search file on disk
        /// </summary>
        private void exelPathBrowse_Click(object sender, System.EventArgs e)
        {
            // If the dialog is cancelled, the path text and sheetNames are left as they were.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = ResourceLoader.GetCachedString(21387);
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.exelPathText.Text = openFileDialog.FileName;
                this.exelPathText.Select();

                //if filename end exel format obtain combobox available for sheet reading
                if (this.exelPathText.Text.Contains(ResourceLoader.GetCachedString(22570))
                    || this.exelPathText.Text.Contains(ResourceLoader.GetCachedString(21429)))
                {
                    this.getSheetsComboBox(ref this.exelPathText);
                }
            }
        }

        /// <summary>
        /// Method to obtain sheetNames from exelFile
        /// </summary>
        private void getSheetsComboBox(ref System.Windows.Forms.TextBox textbox)
        {
            // An empty path leaves sheetNames unchanged. The text box is passed by ref but only
            // read.
            if (textbox.Text != "")
                this.sheetNames = ReadFile.ReadSheetsNames(textbox.Text);
        }
        
        /// <summary>
        /// *** Private attributes ***
        /// </summary>
        private ArrayList sheetNames;

        #region Cair way to set working coordinate system

        /// <summary>
        /// Method to change actual model coordinate system to new (in the form)
        /// </summary>
        public TransformationPlane ChangeToCoord(TransformationPlane newPlane)
        {
            // The plane that was active is returned so the caller can restore it later; the apply
            // button relies on this.
            WorkPlaneHandler wph = this.model.GetWorkPlaneHandler();
            TransformationPlane oldPlane = wph.GetCurrentTransformationPlane();
            wph.SetCurrentTransformationPlane(newPlane);
            return oldPlane;
        }
     
        #endregion

        private void materialsText_TextChanged(object sender, EventArgs e)
        {
        }

        private void membersText_TextChanged(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the form only. Unlike the constructor's failure path, it does not exit the
            // process directly.
            this.Close();
        }
    }
}
