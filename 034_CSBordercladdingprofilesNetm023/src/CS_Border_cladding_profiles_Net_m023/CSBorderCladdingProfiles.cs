/*
 * Defines a Tekla Structures model plugin that asks the user for two points and, behind a licence
 * check, builds cladding from them. DefineInput reads the language and message folder from the
 * Tekla settings, prompts for the two points with localized texts, and returns them as input
 * definitions. Tekla later passes those definitions to Run, which asks for permission and hands
 * them to CreateCladding. CreateCladding builds a BorderCladdingModel from the points and the
 * dialog values in PluginData, then creates a CladdingPanel when the inputs are valid. PluginData
 * holds the dialog values, bound by attribute name, which the constructor stores for every later
 * run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using Tekla.Structures;
using Tekla.Structures.Plugins;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog;

using Operation = Tekla.Structures.Model.Operations.Operation;

namespace CS_Border_cladding_profiles_Net_m023
{
    /// <summary>
    /// The Plugin attribute registers the plugin under this name, PluginUserInterface names the
    /// form class that edits the PluginData values, and the input dependency marks the plugin as
    /// geometrically dependent on its picked input.
    /// </summary>
    [Plugin("CS_Border_cladding_profiles_Net_m023")]
	[PluginUserInterface("CS_Border_cladding_profiles_Net_m023.CSBorderCladdingProfilesForm")]
	[InputObjectDependency(InputObjectDependency.GEOMETRICALLY_DEPENDENT)]

    public class CSBorderCladdingProfiles : PluginBase
    {
        /// <summary>
        /// Replaced on each CreateCladding call, so it only ever holds the model built by the
        /// latest run.
        /// </summary>
        private BorderCladdingModel claddingModel;
        /// <summary>
        /// Dialog values handed in by Tekla at construction, passed unchanged into every
        /// BorderCladdingModel this instance creates.
        /// </summary>
        private PluginData data;
        private Model model;

        /// <summary>
        /// Tekla constructs the plugin with the values of the current dialog; the constructor only
        /// stores them and opens a Model connection, and does no modelling itself.
        /// </summary>
        public CSBorderCladdingProfiles(PluginData data)
        {
            model = new Model();
            this.data = data;
        }

        /// <summary>
        /// Runs when the user starts the plugin and returns the inputs Tekla stores for later Run
        /// calls. Both Add calls come after both picks, so the list holds either both points, with
        /// the first pick at index 0, or nothing at all, because the catch discards every exception
        /// raised before the adds.
        /// </summary>
        public override List<InputDefinition> DefineInput()
        {
            Picker picker = new Picker();
            List<InputDefinition> PickedPoints = new List<InputDefinition>();

            try
            {
                string strPath = "";

                Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);

                // The cast expects the setting to be a string; a value of another type throws here
                // and the method ends with an empty list.
                string strLanguageFromTeklaStructuresSettings = (string)Settings.GetValue("XS_TEKLA_LANGUAGE");

                string strLanguage = strLanguageFromTeklaStructuresSettings;

                TeklaStructuresSettings.GetAdvancedOption("XS_PRIVATE_MESSAGE_DIR", ref strPath);
                // The messages folder under the directory read just above (a relative second
                // argument, so Path.Combine keeps that directory).
                strPath = Path.Combine(strPath, "messages\\");

                // The prompt texts come from the messages folder in the language read above, and
                // GetText looks each one up by its key.
                Localization localization = new Localization(strPath, strLanguage);
                            
                // Each pick waits for the user to click in the model. If either pick throws, no
                // point is added and the empty list is returned.
                Point point1 = picker.PickPoint(localization.GetText("I0000"));
                Point point2 = picker.PickPoint(localization.GetText("I0001"));
            
                // Each point is wrapped on its own, so Run receives two separate point definitions
                // rather than one combined input.
                InputDefinition inputDef1 = new InputDefinition(point1);
                InputDefinition inputDef2 = new InputDefinition(point2);

                // Order matters here: index 0 is the first pick and index 1 the second, and Run
                // receives them in this same order.
                PickedPoints.Add(inputDef1);
                PickedPoints.Add(inputDef2);
            }
            catch
            {
            }

            return PickedPoints;
        }

        /// <summary>
        /// Called by Tekla with the inputs stored from DefineInput. It returns true on every path,
        /// whether the licence is refused or an exception is swallowed by the empty catch, so no
        /// failure from the modelling reaches Tekla through the return value.
        /// </summary>
        public override bool Run(List<InputDefinition> Input)
        {
            try
            {
                // Starts false, so the permission check below runs on every call of Run rather
                // than being remembered between runs.
                Boolean License = false;

                if (License == false)                                   // Let's check the license
                {
                    // The security object gets its name and version strings before
                    // ObtainPermission is called. CreateCladding runs only when that call returns
                    // true, so a refused licence leaves the model untouched.
                    pelnovel.Security Program = pelnovel.Security.GetInstance();

                    Program.SecretProgramNameString = "CS_Border_cladding_profiles_Net_m023";
                    Program.SecretVersionNumberString = "2.0.0";

                    License = Program.ObtainPermission();

                    if (License == true)
                    {
                        CreateCladding(Input);
                    }
                }
            }
            catch (Exception)
            {
            }

            return true;
        }

        /// <summary>
        /// The modelling that the licence check in Run guards: the cladding profiles and clips
        /// along the two picked points.
        /// </summary>
        internal void CreateCladding(List<InputDefinition> Input)
        {
                        // A new model is built on every run from this plugin instance and its
                        // dialog data, and it is then given the picked points to work from.
                        claddingModel = new BorderCladdingModel(this, data);
                        claddingModel.SetInputDefinitions(Input);

                        // Called before the validity check, so its insert and delete happen even
                        // when the picked points are unusable and no panel is created.
                        dp_CheckInputModificationGroup();

                        // The panel object is not kept. Whatever it does must happen inside its
                        // constructor. Without two picked points there is no edge to clad.
                        if (claddingModel.InputsValid)
                            new CladdingPanel(this, claddingModel);
        }

        /// <summary>
        /// Inserts a temporary plate beam and deletes it straight away, so when both calls succeed
        /// the model is left with no new part from it. It is static and reads no plugin state, and
        /// the results of Insert and Delete are not used.
        /// </summary>
        static void dp_CheckInputModificationGroup()
        {
            Beam geometricPropertyPrimaryBeam = new Beam();

            // The class and the profile are set before Insert, so the part is created with them
            // already in place.
            geometricPropertyPrimaryBeam.Class = "1";

            // A beam 10 units long along the global X axis, starting at the origin.
            geometricPropertyPrimaryBeam.StartPoint = new Point(0, 0, 0);
            geometricPropertyPrimaryBeam.EndPoint = new Point(10, 0, 0);
            geometricPropertyPrimaryBeam.Profile.ProfileString = "PL30*30";
           
            geometricPropertyPrimaryBeam.Insert();
            geometricPropertyPrimaryBeam.Delete();
        }
    }

    /// <summary>
    /// Tekla fills each public field from the dialog attribute named in its StructuresField,
    /// converting the value to the field's type of int, double or string. The binding is by that
    /// attribute name alone, so the names must match the attributes the form writes.
    /// </summary>
    public class PluginData
    {
        #region Fields

        /// <summary>
        /// The values prefixed CB1, CB2 and CB3 form three sets. CB2 and CB3 each have five
        /// numbered splitting values, all stored as integers.
        /// </summary>
        [StructuresField("CB1Main")]
        public int CB1Main;

        [StructuresField("CB2Splitting1")]
        public int CB2Splitting1;

        [StructuresField("CB2Splitting2")]
        public int CB2Splitting2;

        [StructuresField("CB2Splitting3")]
        public int CB2Splitting3;

        [StructuresField("CB2Splitting4")]
        public int CB2Splitting4;

        [StructuresField("CB2Splitting5")]
        public int CB2Splitting5;

        [StructuresField("CB3Splitting1")]
        public int CB3Splitting1;

        [StructuresField("CB3Splitting2")]
        public int CB3Splitting2;

        [StructuresField("CB3Splitting3")]
        public int CB3Splitting3;

        [StructuresField("CB3Splitting4")]
        public int CB3Splitting4;

        [StructuresField("CB3Splitting5")]
        public int CB3Splitting5;

        /// <summary>
        /// The CB1 set continues with doubles from here through CB1TopDWBoffset, each bound by its
        /// own attribute name.
        /// </summary>
        [StructuresField("CB1H")]
        public double CB1H;

        [StructuresField("CB1V")]
        public double CB1V;

        [StructuresField("CB1TopWidth")]
        public double CB1TopWidth;

        [StructuresField("CB1LeftHeight")]
        public double CB1LeftHeight;

        [StructuresField("CB1LeftInnerHeight")]
        public double CB1LeftInnerHeight;

        [StructuresField("CB1LeftDownHeight")]
        public double CB1LeftDownHeight;

        [StructuresField("CB1BottomLeftWidth")]
        public double CB1BottomLeftWidth;

        [StructuresField("CB1BottomRightWidth")]
        public double CB1BottomRightWidth;

        [StructuresField("CB1RightHeight")]
        public double CB1RightHeight;

        [StructuresField("CB1RightTopHeight")]
        public double CB1RightTopHeight;

        [StructuresField("CB1ALength")]
        public double CB1ALength;

        [StructuresField("CB1BLength")]
        public double CB1BLength;

        [StructuresField("CB1CLength")]
        public double CB1CLength;

        [StructuresField("CB1a1")]
        public double CB1a1;

        [StructuresField("CB1a2")]
        public double CB1a2;

        [StructuresField("CB1a3")]
        public double CB1a3;

        [StructuresField("CB1oh1Overlap")]
        public double CB1oh1Overlap;

        [StructuresField("CB1oh2Overlap")]
        public double CB1oh2Overlap;

        [StructuresField("CB1s1")]
        public double CB1s1;

        [StructuresField("CB1s2")]
        public double CB1s2;

        [StructuresField("CB1p1Distance")]
        public double CB1p1Distance;

        [StructuresField("CB1p2Distance")]
        public double CB1p2Distance;

        [StructuresField("CB1h1")]
        public double CB1h1;

        [StructuresField("CB1h2")]
        public double CB1h2;

        [StructuresField("CB1b1")]
        public double CB1b1;

        [StructuresField("CB1LeftDWBoffset")]
        public double CB1LeftDWBoffset;

        [StructuresField("CB1TopDWBoffset")]
        public double CB1TopDWBoffset;

        /// <summary>
        /// There are four cbProfile integers, while most of the groups below have five numbered
        /// entries.
        /// </summary>
        [StructuresField("cbProfile_1")]
        public int cbProfile_1;

        [StructuresField("cbProfile_2")]
        public int cbProfile_2;

        [StructuresField("cbProfile_3")]
        public int cbProfile_3;

        [StructuresField("cbProfile_4")]
        public int cbProfile_4;

        /// <summary>
        /// From here on, the fields come in groups by property, each with entries numbered 1 to 5.
        /// One property of a numbered profile is found by its number within the matching group.
        /// </summary>
        [StructuresField("plate1Thickness")]
        public double plate1Thickness;

        [StructuresField("plate2Thickness")]
        public double plate2Thickness;

        [StructuresField("plate3Thickness")]
        public double plate3Thickness;

        [StructuresField("plate4Thickness")]
        public double plate4Thickness;

        [StructuresField("plate5Thickness")]
        public double plate5Thickness;

        [StructuresField("profile1PartPrefix")]
        public string profile1PartPrefix;

        [StructuresField("profile2PartPrefix")]
        public string profile2PartPrefix;

        [StructuresField("profile3PartPrefix")]
        public string profile3PartPrefix;

        [StructuresField("profile4PartPrefix")]
        public string profile4PartPrefix;

        [StructuresField("profile5PartPrefix")]
        public string profile5PartPrefix;

        /// <summary>
        /// Part and assembly numbers are integers, while their prefixes above and below are
        /// strings, so each prefix and its number are bound to separate attributes.
        /// </summary>
        [StructuresField("profile1PartNum")]
        public int profile1PartNum;

        [StructuresField("profile2PartNum")]
        public int profile2PartNum;

        [StructuresField("profile3PartNum")]
        public int profile3PartNum;

        [StructuresField("profile4PartNum")]
        public int profile4PartNum;

        [StructuresField("profile5PartNum")]
        public int profile5PartNum;

        [StructuresField("profile1AssPrefix")]
        public string profile1AssPrefix;

        [StructuresField("profile2AssPrefix")]
        public string profile2AssPrefix;

        [StructuresField("profile3AssPrefix")]
        public string profile3AssPrefix;

        [StructuresField("profile4AssPrefix")]
        public string profile4AssPrefix;

        [StructuresField("profile5AssPrefix")]
        public string profile5AssPrefix;

        [StructuresField("profile1AssNum")]
        public int profile1AssNum;

        [StructuresField("profile2AssNum")]
        public int profile2AssNum;

        [StructuresField("profile3AssNum")]
        public int profile3AssNum;

        [StructuresField("profile4AssNum")]
        public int profile4AssNum;

        [StructuresField("profile5AssNum")]
        public int profile5AssNum;

        [StructuresField("profile1Material")]
        public string profile1Material;

        [StructuresField("profile2Material")]
        public string profile2Material;

        [StructuresField("profile3Material")]
        public string profile3Material;

        [StructuresField("profile4Material")]
        public string profile4Material;

        [StructuresField("profile5Material")]
        public string profile5Material;

        [StructuresField("profile1Name")]
        public string profile1Name;

        [StructuresField("profile2Name")]
        public string profile2Name;

        [StructuresField("profile3Name")]
        public string profile3Name;

        [StructuresField("profile4Name")]
        public string profile4Name;

        [StructuresField("profile5Name")]
        public string profile5Name;

        [StructuresField("profile1Class")]
        public string profile1Class;

        [StructuresField("profile2Class")]
        public string profile2Class;

        [StructuresField("profile3Class")]
        public string profile3Class;

        [StructuresField("profile4Class")]
        public string profile4Class;

        [StructuresField("profile5Class")]
        public string profile5Class;

        [StructuresField("profile1UDA")]
        public string profile1UDA;

        [StructuresField("profile2UDA")]
        public string profile2UDA;

        [StructuresField("profile3UDA")]
        public string profile3UDA;

        [StructuresField("profile4UDA")]
        public string profile4UDA;

        [StructuresField("profile5UDA")]
        public string profile5UDA;

        [StructuresField("profile1Finish")]
        public string profile1Finish;

        [StructuresField("profile2Finish")]
        public string profile2Finish;

        [StructuresField("profile3Finish")]
        public string profile3Finish;

        [StructuresField("profile4Finish")]
        public string profile4Finish;

        [StructuresField("profile5Finish")]
        public string profile5Finish;

        [StructuresField("profile1StartOffset")]
        public double profile1StartOffset;

        [StructuresField("profile2StartOffset")]
        public double profile2StartOffset;

        [StructuresField("profile3StartOffset")]
        public double profile3StartOffset;

        [StructuresField("profile4StartOffset")]
        public double profile4StartOffset;

        [StructuresField("profile5StartOffset")]
        public double profile5StartOffset;

        [StructuresField("profile1EndOffset")]
        public double profile1EndOffset;

        [StructuresField("profile2EndOffset")]
        public double profile2EndOffset;

        [StructuresField("profile3EndOffset")]
        public double profile3EndOffset;

        [StructuresField("profile4EndOffset")]
        public double profile4EndOffset;

        [StructuresField("profile5EndOffset")]
        public double profile5EndOffset;

        /// <summary>
        /// Three global values with no numbering, placed next to the per-profile start and end
        /// offsets.
        /// </summary>
        [StructuresField("globalStartOffset")]
        public double globalStartOffset;

        [StructuresField("globalLength")]
        public double globalLength;

        [StructuresField("globalEndOffset")]
        public double globalEndOffset;

        /// <summary>
        /// Clip settings form a single set without numbering: clipCreate and clipType are integers,
        /// while the thickness, length and L and P values are doubles.
        /// </summary>
        [StructuresField("clipThickness")]
        public double clipThickness;

        [StructuresField("clipPartPrefix")]
        public string clipPartPrefix;

        [StructuresField("clipPartNum")]
        public int clipPartNum;

        [StructuresField("clipAssPrefix")]
        public string clipAssPrefix;

        [StructuresField("clipAssNum")]
        public int clipAssNum;

        [StructuresField("clipMaterial")]
        public string clipMaterial;

        [StructuresField("clipName")]
        public string clipName;

        [StructuresField("clipClass")]
        public string clipClass;

        [StructuresField("clipUDA")]
        public string clipUDA;

        [StructuresField("clipFinish")]
        public string clipFinish;

        [StructuresField("clipCreate")]
        public int clipCreate;

        [StructuresField("clipType")]
        public int clipType;

        [StructuresField("clipLength")]
        public double clipLength;

        [StructuresField("clipL1")]
        public double clipL1;

        [StructuresField("clipL2")]
        public double clipL2;

        [StructuresField("clipP1")]
        public double clipP1;

        [StructuresField("clipP2")]
        public double clipP2;

        /// <summary>
        /// Per-profile left and right lengths, limits and overlaps, again numbered 1 to 5 and held
        /// as doubles.
        /// </summary>
        [StructuresField("profile1LeftLength")]
        public double profile1LeftLength;

        [StructuresField("profile2LeftLength")]
        public double profile2LeftLength;

        [StructuresField("profile3LeftLength")]
        public double profile3LeftLength;

        [StructuresField("profile4LeftLength")]
        public double profile4LeftLength;

        [StructuresField("profile5LeftLength")]
        public double profile5LeftLength;

        [StructuresField("profile1RightLength")]
        public double profile1RightLength;

        [StructuresField("profile2RightLength")]
        public double profile2RightLength;

        [StructuresField("profile3RightLength")]
        public double profile3RightLength;

        [StructuresField("profile4RightLength")]
        public double profile4RightLength;

        [StructuresField("profile5RightLength")]
        public double profile5RightLength;

        [StructuresField("profile1Lmax")]
        public double profile1Lmax;

        [StructuresField("profile2Lmax")]
        public double profile2Lmax;

        [StructuresField("profile3Lmax")]
        public double profile3Lmax;

        [StructuresField("profile4Lmax")]
        public double profile4Lmax;

        [StructuresField("profile5Lmax")]
        public double profile5Lmax;

        [StructuresField("profile1Overlap")]
        public double profile1Overlap;

        [StructuresField("profile2Overlap")]
        public double profile2Overlap;

        [StructuresField("profile3Overlap")]
        public double profile3Overlap;

        [StructuresField("profile4Overlap")]
        public double profile4Overlap;

        [StructuresField("profile5Overlap")]
        public double profile5Overlap;

        /// <summary>
        /// The Llist values are strings, unlike the numeric lengths above, so whatever they hold is
        /// kept here as text.
        /// </summary>
        [StructuresField("profile1Llist")]
        public string profile1Llist;

        [StructuresField("profile2Llist")]
        public string profile2Llist;

        [StructuresField("profile3Llist")]
        public string profile3Llist;

        [StructuresField("profile4Llist")]
        public string profile4Llist;

        [StructuresField("profile5Llist")]
        public string profile5Llist;

        #endregion
    }
}
