/*
 * Builds one beam, or two opposed beams, between two picked points, then adds hole patterns from
 * four hole groups, optional joints between the two beams at chosen rows, user attributes and
 * assembly grouping. Scaffold runs the steps in a fixed order. _Do_Model must come first, because
 * it fills Hash with four Beam1 report values and sets BeamCoo1, BeamCoo2 and ActualDistance,
 * which every later step reads. New objects are collected in Profile1, Profile2 and Connections
 * for the attribute and assembly steps, and in mB_ModelObjectList for _Delete_Model, which
 * Scaffold calls when a step throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Plugins;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using System.Text;

namespace CS_Scaffolding_beams_and_columns_Net_m039
{
    [Plugin("CS_Scaffolding_beams_and_columns_Net_m039")]
    public partial class CS_Scaffolding_beams_and_columns_Net_m039 : PluginBase
    {
        #region Fields
        /// <summary>
        /// Handle on the open model, given to every SetPlane helper this class creates.
        /// </summary>
        private Model mx_Model;

        /// <summary>
        /// Dialog values given to the constructor. Every step reads its settings here, and
        /// _Def_Input hands these fields by ref to Input.Def before _Do_Model reads them.
        /// </summary>
        private StructuresData my_StructuresData;

        /// <summary>
        /// Each public field is bound through its StructuresField attribute to the dialog entry of
        /// the same name in UserInterfaceDefinitions.UID. Option fields hold the zero-based index
        /// of the chosen entry, so for the yes/no options 0 means yes. Reordering a dialog list
        /// changes the values the switches below receive.
        /// </summary>
        public class StructuresData
        {
            #region Propertise

            #region Common
            #region profile/part
            /// <summary>
            /// Profile string shared by both main beams.
            /// </summary>
            [StructuresField("beamProfile")]
            public string beamProfil;

            [StructuresField("prefix_part")]
            public string partPrefix;

            [StructuresField("startno_part")]
            public int partStartNo;

            [StructuresField("beamMaterial")]
            public string beamMaterial;
            #endregion //profile/part

            #region assembly
            [StructuresField("prefix_assembly")]
            public string assemblyPrefix;

            [StructuresField("startno_assembly")]
            public int assemblyStartNo;
            #endregion //assembly

            #region name
            /// <summary>
            /// Name of Beam1; Beam2 also uses it when name2 is empty.
            /// </summary>
            [StructuresField("name")]
            public string name;

            /// <summary>
            /// Class of Beam1; Beam2 also uses it while Class2 still equals the default lookup
            /// value that _Def_Input gives both class fields.
            /// </summary>
            [StructuresField("class")]
            public string Class;

            [StructuresField("name2")]
            public string name2;

            [StructuresField("class2")]
            public string Class2;

            /// <summary>
            /// 0 middle, 1 right, 2 left. With one beam it picks the position plane. With two beams
            /// it picks how onPlane and a Beam1 report value form the two plane offsets, and any
            /// other value keeps half of beamsDistance on each.
            /// </summary>
            [StructuresField("onPlaneCombo")]
            public int onPlaneCombo;

            /// <summary>
            /// Plane offset. In the two-beam middle mode it is taken from Beam1's offset and added
            /// to Beam2's, so beamsDistance 200 and onPlane 10 give 90 and 110.
            /// </summary>
            [StructuresField("onPlane")]
            public double onPlane;

            /// <summary>
            /// 0 front, 1 top, 2 back, 3 below. It sets the single beam's rotation; with two beams
            /// it only picks the X axis of the work plane begun before they are created.
            /// </summary>
            [StructuresField("rotationCombo")]
            public int rotationCombo;

            /// <summary>
            /// Rotation offset, used only for the single beam.
            /// </summary>
            [StructuresField("rotation")]
            public double rotation;

            /// <summary>
            /// 0 middle, 1 front, 2 behind; atDepth is added as the depth offset of every main
            /// beam.
            /// </summary>
            [StructuresField("atDepthCombo")]
            public int atDepthCombo;

            [StructuresField("atDepth")]
            public double atDepth;
            #endregion //name
            #endregion //Common

            #region Beams
            #region length_choice
            /// <summary>
            /// 0 makes two beams, 1 makes one. With one beam, Beam2 stays null, ActualDistance
            /// stays 0 and _Do_connection returns at once.
            /// </summary>
            [StructuresField("combo1")]
            public int combo1;
            #endregion //length_choice

            #region length
            /// <summary>
            /// Length mode, see _Do_Model. 0 keeps the start offset and measures beamLength from
            /// there, 1 does the same from the end, and 2 cuts both ends by their offsets.
            /// </summary>
            [StructuresField("combo2")]
            public int combo2;

            /// <summary>
            /// Spacing of the two beams. Half goes to each plane offset, and it also sizes the gap
            /// probe, the component and profile joint heights and some bolt cut lengths.
            /// </summary>
            [StructuresField("beamsDistance")]
            public double beamsDistance;

            [StructuresField("beamStartOffset")]
            public double beamStartOffset;

            /// <summary>
            /// Wanted length for modes 0 and 1; 0 keeps the picked length less the offset of that
            /// mode.
            /// </summary>
            [StructuresField("beamLength")]
            public double beamLength;

            [StructuresField("beamEndOffset")]
            public double beamEndOffset;
            #endregion //length

            #region article
            /// <summary>
            /// Article values written as user attributes on each main beam right after its insert.
            /// </summary>
            [StructuresField("article.fabricator")]
            public string articleFabricator;

            [StructuresField("article.type")]
            public string articleType;

            [StructuresField("article.nomination")]
            public string articleNomination;

            [StructuresField("article.number")]
            public int articleNumber;

            [StructuresField("article.comment")]
            public string articleComment;
            #endregion //article

            #region rotation
            /// <summary>
            /// Two-beam rotation mode: 0 TOP, 1 FRONT, 2 BELOW, and 3 FRONT for Beam1 with BACK for
            /// Beam2. Modes 1 and 3 also turn the probe line and the Y axis of both work planes,
            /// and every joint builder returns an empty list for them.
            /// </summary>
            [StructuresField("combo3a")]
            public int combo3a;

            /// <summary>
            /// Second rotation choice for Beam2. 0 keeps it; 1 turns it BELOW under combo3a 0 or
            /// TOP under combo3a 2. It also selects the joint height formula.
            /// </summary>
            [StructuresField("combo3b")]
            public int combo3b;
            #endregion //rotation

            #region CreateAssembly
            /// <summary>
            /// Dialog yes is 0. Any value but 1 joins Beam1 and Beam2 in _Do_assembly when there
            /// are two beams.
            /// </summary>
            [StructuresField("createAssembly")]
            public int createAssembly;
            #endregion //CreateAssembly

            #endregion //Beams

            #region Bolt
            #region 1
            /// <summary>
            /// Type of hole group 1, from 0 to 5. 0 makes nothing. 1, 2 and 3 get hole-only bolt
            /// arrays, 2 and 4 get the point-input component, and 3 and 5 get the line-input one.
            /// </summary>
            [StructuresField("combo4.1")]
            public int combo4_1;

            /// <summary>
            /// Local x of the first hole row. It is applied as the start offset of each bolt array
            /// and as the first row of the components and joints.
            /// </summary>
            [StructuresField("1.a")]
            public double Group1Start;

            /// <summary>
            /// Row spacing along local x; also the divisor in the row limit of _Do_connection.
            /// </summary>
            [StructuresField("1.b")]
            public double Group1Pitch;

            /// <summary>
            /// Half the spacing across the beam: bolt arrays step by twice this value.
            /// </summary>
            [StructuresField("1.c")]
            public double Group1Gap;

            /// <summary>
            /// Holes per row. It also limits each bolt array to floor(100 / count - 1) + 1 rows,
            /// which is 100 for one hole and 25 for four.
            /// </summary>
            [StructuresField("1.number")]
            public int Group1Count;

            /// <summary>
            /// Bolt array tolerance; added to the bolt size for the cutters in joint parts.
            /// </summary>
            [StructuresField("1.tolerance")]
            public double tolerance_1;

            [StructuresField("diameter_1")]
            public double bolt_size_1;

            /// <summary>
            /// The bolt size and standard of a group also feed the joint bolts that use this group.
            /// </summary>
            [StructuresField("screwdin_1")]
            public string bolt_standard_1;

            //hole
            [StructuresField("1.hole.a")]
            public double hole_a_1;

            /// <summary>
            /// Hole b goes to SlottedHoleX and hole a to SlottedHoleY of the bolt arrays.
            /// </summary>
            [StructuresField("1.hole.b")]
            public double hole_b_1;
            #endregion //1

            #region 2
            /// <summary>
            /// Groups 2, 3 and 4 mirror group 1 field for field.
            /// </summary>
            [StructuresField("combo4.2")]
            public int combo4_2;

            [StructuresField("2.a")]
            public double Group2Start;

            [StructuresField("2.b")]
            public double Group2Pitch;

            [StructuresField("2.c")]
            public double Group2Gap;

            [StructuresField("2.number")]
            public int Group2Count;

            [StructuresField("2.tolerance")]
            public double tolerance_2;

            [StructuresField("diameter_2")]
            public double bolt_size_2;

            [StructuresField("screwdin_2")]
            public string bolt_standard_2;

            //hole
            [StructuresField("2.hole.a")]
            public double hole_a_2;

            [StructuresField("2.hole.b")]
            public double hole_b_2;
            #endregion //2
            #region 3
            [StructuresField("combo4.3")]
            public int combo4_3;

            [StructuresField("3.a")]
            public double Group3Start;

            [StructuresField("3.b")]
            public double Group3Pitch;

            [StructuresField("3.c")]
            public double Group3Gap;

            [StructuresField("3.number")]
            public int Group3Count;

            [StructuresField("3.tolerance")]
            public double tolerance_3;

            [StructuresField("diameter_3")]
            public double bolt_size_3;

            [StructuresField("screwdin_3")]
            public string bolt_standard_3;

            //hole
            [StructuresField("3.hole.a")]
            public double hole_a_3;

            [StructuresField("3.hole.b")]
            public double hole_b_3;
            #endregion //3
            #region 4
            [StructuresField("combo4.4")]
            public int combo4_4;

            [StructuresField("4.a")]
            public double Group4Start;

            [StructuresField("4.b")]
            public double Group4Pitch;

            [StructuresField("4.c")]
            public double Group4Gap;

            [StructuresField("4.number")]
            public int Group4Count;

            [StructuresField("4.tolerance")]
            public double tolerance_4;

            [StructuresField("diameter_4")]
            public double bolt_size_4;

            [StructuresField("screwdin_4")]
            public string bolt_standard_4;

            //hole
            [StructuresField("4.hole.a")]
            public double hole_a_4;

            [StructuresField("4.hole.b")]
            public double hole_b_4;
            #endregion //4
            #endregion //Bolt

            #region Connection
            /// <summary>
            /// 0 none, 1 profile, 2 component. The profile choice makes a contour plate when
            /// joint.profile is empty.
            /// </summary>
            [StructuresField("JointType")]
            public int joint;

            #region Profile
            #region profile and rotation
            /// <summary>
            /// Joint profile string. Its first run of digits must parse as a number, or the plate
            /// joint is made instead.
            /// </summary>
            [StructuresField("joint.profile")]
            public string jointProfile;

            [StructuresField("prefix_joint.part")]
            public string jointPartPrefix;

            [StructuresField("startno_joint.part")]
            public int jointPartStartNo;

            [StructuresField("joint.material")]
            public string jointMaterial;

            [StructuresField("prefix_joint.assembly")]
            public string jointAssemblyPrefix;

            [StructuresField("startno_joint.assembly")]
            public int jointAssemblyStartNo;

            /// <summary>
            /// Name and class given to the contour plate joint.
            /// </summary>
            [StructuresField("joint.name")]
            public string jointName;

            [StructuresField("joint.class")]
            public string jointClass;

            /// <summary>
            /// 0 front, 1 top, 2 back, 3 below. It is applied to profile joint parts after their
            /// hole cuts; 0 and 2 also change the work planes used for those cuts.
            /// </summary>
            [StructuresField("jointRotationCombo")]
            public int jointRotationCombo;
            #endregion //profile
            #endregion //profile

            #region part
            /// <summary>
            /// Component name, or its number as text; numbers above 1000000 lose 1000000. An empty
            /// value skips component joints.
            /// </summary>
            [StructuresField("partName")]
            public string jointComponentName;

            [StructuresField("confFile")]
            public string jointConfFile;

            /// <summary>
            /// 0 gives one input point; 1 to 6 add a second point 100 away along +z, -z, +x, -x, +y
            /// or -y.
            /// </summary>
            [StructuresField("combo6")]
            public int combo6;

            /// <summary>
            /// Sent as DIRECTION 0 to 3, listed as 0, 90, 180 and 270 degrees in the dialog.
            /// </summary>
            [StructuresField("combo7")]
            public int combo7;
            #endregion //part

            #region length
            /// <summary>
            /// Length of a profile joint piece, centred on its row; half of it is the x of the hole
            /// cuts.
            /// </summary>
            [StructuresField("jointLength")]
            public double jointLength;
            #endregion //length

            #region article
            /// <summary>
            /// Article values written as user attributes on every inserted joint object.
            /// </summary>
            [StructuresField("joint.type")]
            public string jointType;

            [StructuresField("joint.fabricator")]
            public string jointFabricator;

            [StructuresField("joint.number")]
            public int jointNumber;

            [StructuresField("joint.nomination")]
            public string jointNomination;

            [StructuresField("joint.comment")]
            public string jointComment;
            #endregion //article
            #region holes
            /// <summary>
            /// Space-separated, one-based row numbers that get joints; text that does not parse,
            /// and 0, are skipped.
            /// </summary>
            [StructuresField("P24")]
            public string jointHolesList;

            /// <summary>
            /// Index 0 to 3 of the hole group whose start, pitch, gap, count and bolt settings the
            /// joints and their cuts use.
            /// </summary>
            [StructuresField("jointHoles")]
            public int jointHoles;

            /// <summary>
            /// 0 (yes) cuts holes into each inserted Beam or ContourPlate joint part.
            /// </summary>
            [StructuresField("jointCreateHoles")]
            public int jointCreateHoles;

            /// <summary>
            /// 0 (yes) adds a bolt array from Beam1 to Beam2 at each joint.
            /// </summary>
            [StructuresField("jointCreateBolts")]
            public int jointCreateBolts;

            /// <summary>
            /// 0 (yes) adds a shop weld from Beam1 to each joint plate, piece or component.
            /// </summary>
            [StructuresField("jointWeldParts")]
            public int jointWeldParts;
            #endregion //holes
            #endregion //Connection

            #region UDA
            #region UDA1
            /// <summary>
            /// Target of user attribute 1: 0 Profile1, 1 Profile2, 2 both, 3 Connections, 4 all.
            /// </summary>
            [StructuresField("UDA1_combo")]
            public int UDA1_combo;

            [StructuresField("UDA1_name")]
            public string UDA1_name;

            /// <summary>
            /// 0 string, 1 integer, 2 float, 3 option; the numeric types store 0 for text that does
            /// not parse.
            /// </summary>
            [StructuresField("UDA1_type")]
            public int UDA1_type;

            [StructuresField("UDA1_value")]
            public string UDA1_value;
            #endregion //UDA1

            #region UDA2
            /// <summary>
            /// UDA2 to UDA5 work exactly like UDA1.
            /// </summary>
            [StructuresField("UDA2_combo")]
            public int UDA2_combo;

            [StructuresField("UDA2_name")]
            public string UDA2_name;

            [StructuresField("UDA2_type")]
            public int UDA2_type;

            [StructuresField("UDA2_value")]
            public string UDA2_value;
            #endregion //UDA2
            #region UDA3
            [StructuresField("UDA3_combo")]
            public int UDA3_combo;

            [StructuresField("UDA3_name")]
            public string UDA3_name;

            [StructuresField("UDA3_type")]
            public int UDA3_type;

            [StructuresField("UDA3_value")]
            public string UDA3_value;
            #endregion //UDA3
            #region UDA4
            [StructuresField("UDA4_combo")]
            public int UDA4_combo;

            [StructuresField("UDA4_name")]
            public string UDA4_name;

            [StructuresField("UDA4_type")]
            public int UDA4_type;

            [StructuresField("UDA4_value")]
            public string UDA4_value;
            #endregion //UDA4
            #region UDA5
            [StructuresField("UDA5_combo")]
            public int UDA5_combo;

            [StructuresField("UDA5_name")]
            public string UDA5_name;

            [StructuresField("UDA5_type")]
            public int UDA5_type;

            [StructuresField("UDA5_value")]
            public string UDA5_value;
            #endregion //UDA5
            #endregion //UDA

            #endregion //Propertise
        }

        /// <summary>
        /// Beam from the first picked point to the second; set in _Do_Model.
        /// </summary>
        private Beam mA_Beam1;

        public Beam Beam1 { get => mA_Beam1; set => mA_Beam1 = value; }

        /// <summary>
        /// Beam from the second point back to the first. It stays null with one beam, which the
        /// bolt and attribute steps test for.
        /// </summary>
        private Beam mA_Beam2;

        public Beam Beam2 { get => mA_Beam2; set => mA_Beam2 = value; }

        /// <summary>
        /// Objects that _Delete_Model removes after a failure; beams are listed before their insert
        /// is tried.
        /// </summary>
        private List<ModelObject> mB_ModelObjectList;

        /// <summary>
        /// Four Beam1 report values keyed by their looked-up names, filled once in _Do_Model.
        /// Readers unbox entries with (double)Hash[...], so a missing entry throws at that point.
        /// </summary>
        private Hashtable mB_Hashtable;

        public Hashtable Hash { get => mB_Hashtable; set => mB_Hashtable = value; }

        /// <summary>
        /// Work plane for Beam1: its own coordinate system, with Y set to -Z for combo3a 1 and 3.
        /// </summary>
        private CoordinateSystem mB_BeamCooGlobal1;

        public CoordinateSystem BeamCoo1 { get => mB_BeamCooGlobal1; set => mB_BeamCooGlobal1 = value; }

        /// <summary>
        /// Work plane for Beam2, defined inside Beam2's coordinate system with its origin at x =
        /// Hash[Lookup(31008)] and X reversed. It only places objects correctly while that system
        /// is the current plane.
        /// </summary>
        private CoordinateSystem mB_BeamCooGlobal2;

        public CoordinateSystem BeamCoo2 { get => mB_BeamCooGlobal2; set => mB_BeamCooGlobal2 = value; }

        /// <summary>
        /// Beam1 and the bolt arrays and components made on it; used by UDA targets 0, 2 and 4.
        /// </summary>
        private List<ModelObject> mC_ProfileList1;

        public List<ModelObject> Profile1 { get => mC_ProfileList1; set => mC_ProfileList1 = value; }

        /// <summary>
        /// The same for Beam2; used by UDA targets 1, 2 and 4.
        /// </summary>
        private List<ModelObject> mC_ProfileList2;

        public List<ModelObject> Profile2 { get => mC_ProfileList2; set => mC_ProfileList2 = value; }

        /// <summary>
        /// Joint objects whose insert succeeded, including welds and bolt arrays.
        /// </summary>
        private List<ModelObject> mD_ConnectionsList;

        public List<ModelObject> Connections { get => mD_ConnectionsList; set => mD_ConnectionsList = value; }

        /// <summary>
        /// Clear gap measured between the beams; it stays 0 with one beam. When it compares equal
        /// to 0, no plate is made and no holes are cut in joint parts.
        /// </summary>
        private double mE_ActualDistance;

        public double ActualDistance { get => mE_ActualDistance; set => mE_ActualDistance = value; }
        #endregion //Fields

        private Dictionary<int, CoordinateSystem> mF_positionDictionary;

        #region Constructor
        /// <summary>
        /// Only creates empty collections. Beam1, Beam2 and the work planes stay null, and Hash
        /// stays empty, until _Do_Model runs.
        /// </summary>
        public CS_Scaffolding_beams_and_columns_Net_m039(StructuresData data)
        {
            this.mx_Model = new Model();
            this.my_StructuresData = data;

            this.Hash = new Hashtable();

            this.Beam1 = null;
            this.Beam2 = null;
            this.mB_ModelObjectList = new List<ModelObject>();

            this.BeamCoo1 = null;
            this.BeamCoo2 = null;

            this.Profile1 = new List<ModelObject>();
            this.Profile2 = new List<ModelObject>();

            this.Connections = new List<ModelObject>();

            this.mF_positionDictionary = new Dictionary<int, CoordinateSystem>();
        }
        #endregion //Constructor

        #region Methods
        /// <summary>
        /// Asks for two points. Their order fixes Beam1's direction and so the local x of every
        /// hole row and joint.
        /// </summary>
        public override List<InputDefinition> DefineInput()
        {
            Picker Pck_Picker = new Picker();
            List<InputDefinition> input_list = new List<InputDefinition>();
            input_list.Add(new InputDefinition(Pck_Picker.PickPoint("Pick the start point of elements")));
            input_list.Add(new InputDefinition(Pck_Picker.PickPoint("Pick the end point of elements")));

            return input_list;
        }
        /// <summary>
        /// A refused permission returns false before anything is modelled; otherwise the result is
        /// Scaffold's.
        /// </summary>
        public override bool Run(List<InputDefinition> Input)
        {
            pelnovel.Security Sec_Security = pelnovel.Security.GetInstance();
            Sec_Security.SecretProgramNameString = "CS_Scaffolding_beams_and_columns_Net_m039";
            Sec_Security.SecretVersionNumberString = StringTable.Lookup(31382);

            if (!Sec_Security.ObtainPermission())
                return false;

            return Scaffold(Input);
        }

        /// <summary>
        /// The modelling that the licence check in Run guards, from the temporary beam to the
        /// assemblies.
        /// </summary>
        internal bool Scaffold(List<InputDefinition> Input)
        {
            try
            {
                _init_Model();

                // Defaults are handed in before _Do_Model reads the dialog values.
                _Def_Input(Input);

                // Both inputs are read as Point. _Do_Model fills Hash, the work planes and
                // ActualDistance for every later step.
                _Do_Model(Input[0].GetInput() as Point, Input[1].GetInput() as Point);

                _Do_BoltAutomatic();

                _Do_holes_in_parts();

                // Joints need ActualDistance and BeamCoo1. They fill Connections, which the
                // attribute and assembly steps read, so those steps run afterwards.
                _Do_connection();

                _whole_model();

                _Do_assembly();
            }
            catch (Exception Exc_Exeption)
            {
                // Any exception ends up here, including those the bolt and hole steps rethrow
                // after their own cleanup. Objects in mB_ModelObjectList are deleted and the
                // message is shown.
                _Delete_Model();
                MessageBox.Show(Exc_Exeption.Message);
            }

            // Returns true even after a failure; the error is reported by the message box, not to
            // the caller.
            return true;
        }

        #region Beam methods
        /// <summary>
        /// Creates the main beams for combo1 (0 two, 1 one), then reads four Beam1 report values
        /// into Hash. For two beams it then measures ActualDistance and builds BeamCoo1 and
        /// BeamCoo2; for one beam it sets only BeamCoo1.
        /// </summary>
        private void _Do_Model(Point P_Point1, Point P_Point2)
        {
            pelnovel.SetPlane Spl_SetPlane = new pelnovel.SetPlane(mx_Model);

            switch (my_StructuresData.combo1)
            {
                case 0: // two profiles
                    Spl_SetPlane.AddPoints(new Point[] { P_Point1, P_Point2 });

                    // rotationCombo picks the work plane's X as -Z, +X, +Z or -X of the current
                    // plane, with Y kept as +Y; other values begin no plane.
                    switch (my_StructuresData.rotationCombo)
                    {
                        case 0: // front
                            Spl_SetPlane.Begin(new Point(0, 0, 0), new Vector(0, 0, -1), new Vector(0, 1, 0));

                            break;
                        case 1: // top
                            Spl_SetPlane.Begin(new Point(0, 0, 0), new Vector(1, 0, 0), new Vector(0, 1, 0));
                            break;
                        case 2: // back
                            Spl_SetPlane.Begin(new Point(0, 0, 0), new Vector(0, 0, 1), new Vector(0, 1, 0));
                            break;
                        case 3: // below
                            Spl_SetPlane.Begin(new Point(0, 0, 0), new Vector(-1, 0, 0), new Vector(0, 1, 0));
                            break;
                    }

                    // Beam2 runs the other way, so its local x is reversed. Each of its offsets
                    // below is the negated value of Beam1's opposite end.
                    Beam1 = new Beam(P_Point1, P_Point2);
                    Beam2 = new Beam(P_Point2, P_Point1);

                    // Beam 1
                    Beam1.Name = my_StructuresData.name;
                    Beam1.Class = my_StructuresData.Class;
                    Beam1.Material.MaterialString = my_StructuresData.beamMaterial;
                    Beam1.Profile.ProfileString = my_StructuresData.beamProfil;
                    Beam1.AssemblyNumber.Prefix = my_StructuresData.assemblyPrefix;
                    Beam1.AssemblyNumber.StartNumber = my_StructuresData.assemblyStartNo;
                    Beam1.PartNumber.Prefix = my_StructuresData.partPrefix;
                    Beam1.PartNumber.StartNumber = my_StructuresData.partStartNo;

                    // Beam 2
                    if (my_StructuresData.name2 != "")
                        Beam2.Name = my_StructuresData.name2;
                    else
                        Beam2.Name = my_StructuresData.name;

                    // Class2 falls back to Class while it still equals the default lookup that
                    // _Def_Input gives both class fields.
                    if (my_StructuresData.Class2 != StringTable.Lookup(31382))
                        Beam2.Class = my_StructuresData.Class2;
                    else
                        Beam2.Class = my_StructuresData.Class;

                    Beam2.Material.MaterialString = my_StructuresData.beamMaterial;
                    Beam2.Profile.ProfileString = my_StructuresData.beamProfil;
                    Beam2.AssemblyNumber.Prefix = my_StructuresData.assemblyPrefix;
                    Beam2.AssemblyNumber.StartNumber = my_StructuresData.assemblyStartNo;
                    Beam2.PartNumber.Prefix = my_StructuresData.partPrefix;
                    Beam2.PartNumber.StartNumber = my_StructuresData.partStartNo;

                    // Both beams are listed before insertion, so _Delete_Model can remove
                    // whichever beam got in if the other fails.
                    this.mB_ModelObjectList.Add(this.Beam1);
                    this.mB_ModelObjectList.Add(this.Beam2);

                    // A failed insert deletes what exists and throws; Scaffold then shows the
                    // message.
                    if (!this.Beam1.Insert())
                    {
                        _Delete_Model();
                        throw new Exception(StringTable.Lookup(31160));
                    }

                    // Attributes are written right after each insert, once the beam exists in the
                    // model.
                    Beam1.SetUserProperty(StringTable.Lookup(31058), my_StructuresData.articleFabricator);
                    Beam1.SetUserProperty(StringTable.Lookup(31047), my_StructuresData.articleType);
                    Beam1.SetUserProperty(StringTable.Lookup(31042), my_StructuresData.articleNomination);
                    Beam1.SetUserProperty(StringTable.Lookup(31095), my_StructuresData.articleNumber);
                    Beam1.SetUserProperty(StringTable.Lookup(31096), my_StructuresData.articleComment);
                    if (!this.Beam2.Insert())
                    {
                        _Delete_Model();
                        throw new Exception(StringTable.Lookup(31072));
                    }

                    Beam2.SetUserProperty(StringTable.Lookup(31058), my_StructuresData.articleFabricator);
                    Beam2.SetUserProperty(StringTable.Lookup(31047), my_StructuresData.articleType);
                    Beam2.SetUserProperty(StringTable.Lookup(31042), my_StructuresData.articleNomination);
                    Beam2.SetUserProperty(StringTable.Lookup(31095), my_StructuresData.articleNumber);
                    Beam2.SetUserProperty(StringTable.Lookup(31096), my_StructuresData.articleComment);

                    // New offsets are set after insertion; they reach the model only at the Modify
                    // calls below.
                    Beam1.EndPointOffset = new Offset();
                    Beam1.StartPointOffset = new Offset();

                    Beam2.EndPointOffset = new Offset();
                    Beam2.StartPointOffset = new Offset();

                    double actual_length = 0;

                    // Mode 0 applies the start offset and, when a length is given, pulls the end
                    // back. Points 3000 apart with start offset 100 and length 2000 give end Dx =
                    // -3000 + 2000 + 100 = -900, so the beam spans 100 to 2100. Beam2 gets the
                    // negated, swapped values and covers the same stretch from its own start.
                    switch (my_StructuresData.combo2)
                    {
                        case 0: // Obr./wykr.
                            actual_length = Distance.PointToPoint(Beam1.StartPoint, Beam1.EndPoint);
                            if (my_StructuresData.beamLength == 0)
                            {
                                Beam1.StartPointOffset.Dx = my_StructuresData.beamStartOffset;
                                Beam2.EndPointOffset.Dx = -my_StructuresData.beamStartOffset;
                            }
                            else
                            {
                                Beam1.EndPointOffset.Dx = -actual_length + my_StructuresData.beamLength + my_StructuresData.beamStartOffset;
                                Beam1.StartPointOffset.Dx = my_StructuresData.beamStartOffset;

                                Beam2.StartPointOffset.Dx = -Beam1.EndPointOffset.Dx;
                                Beam2.EndPointOffset.Dx = -Beam1.StartPointOffset.Dx;
                            }
                            break;
                        // Mode 1 mirrors mode 0 from the end. Points 3000 apart with length 2000
                        // and end offset 100 give start Dx = 3000 - 2000 - 100 = 900 and end Dx =
                        // -100, spanning 900 to 2900.
                        case 1: // Wykros/poziom
                            if (my_StructuresData.beamLength == 0)
                            {
                                Beam1.EndPointOffset.Dx = -my_StructuresData.beamEndOffset;
                                Beam2.StartPointOffset.Dx = my_StructuresData.beamEndOffset;
                            }
                            else
                            {
                                actual_length = Distance.PointToPoint(Beam1.StartPoint, Beam1.EndPoint);
                                Beam1.StartPointOffset.Dx = actual_length - my_StructuresData.beamLength - my_StructuresData.beamEndOffset;
                                Beam1.EndPointOffset.Dx = -my_StructuresData.beamEndOffset;

                                Beam2.StartPointOffset.Dx = -Beam1.EndPointOffset.Dx;
                                Beam2.EndPointOffset.Dx = -Beam1.StartPointOffset.Dx;
                            }
                            break;
                        // Mode 2 cuts each end by its own offset and ignores beamLength.
                        case 2: // Odl. od koę/krat.
                            Beam1.EndPointOffset.Dx = -my_StructuresData.beamEndOffset;
                            Beam1.StartPointOffset.Dx = my_StructuresData.beamStartOffset;

                            Beam2.StartPointOffset.Dx = my_StructuresData.beamEndOffset;
                            Beam2.EndPointOffset.Dx = -my_StructuresData.beamStartOffset;

                            break;
                    }

                    // actual_length is replaced by a Beam1 report value read before any Modify, so
                    // it describes the beam as inserted. combo3a 1 and 3 replace it again with a
                    // second report value, and onPlaneCombo 1 and 2 below use whichever value was
                    // read last.
                    this.Beam1.GetReportProperty(StringTable.Lookup(31002), ref actual_length);

                    // Both beams get the same rotation, except in mode 3, where Beam2 faces BACK.
                    switch (my_StructuresData.combo3a)
                    {
                        case 0: // Trzon
                            this.Beam1.Position.Rotation = Position.RotationEnum.TOP;
                            this.Beam2.Position.Rotation = Position.RotationEnum.TOP;

                            break;
                        case 1: // Strona gůrna/ pionowo
                            this.Beam1.GetReportProperty(StringTable.Lookup(30976), ref actual_length);
                            this.Beam1.Position.Rotation = Position.RotationEnum.FRONT;
                            this.Beam2.Position.Rotation = Position.RotationEnum.FRONT;
                            break;
                        case 2: // Strona spodnia
                            this.Beam1.Position.Rotation = Position.RotationEnum.BELOW;
                            this.Beam2.Position.Rotation = Position.RotationEnum.BELOW;
                            break;
                        case 3: // Na kolana
                            this.Beam1.GetReportProperty(StringTable.Lookup(30976), ref actual_length);
                            this.Beam1.Position.Rotation = Position.RotationEnum.FRONT;
                            this.Beam2.Position.Rotation = Position.RotationEnum.BACK;
                            break;
                    }

                    // Default: RIGHT plane with half the spacing on each beam; onPlaneCombo 0 to 2
                    // then replaces the offsets.
                    Beam1.Position.Plane = Position.PlaneEnum.RIGHT;
                    Beam1.Position.PlaneOffset = my_StructuresData.beamsDistance / 2;
                    Beam2.Position.Plane = Position.PlaneEnum.RIGHT;
                    Beam2.Position.PlaneOffset = my_StructuresData.beamsDistance / 2;

                    // Modes 1 and 2 place one beam at -(value + onPlane) and the other at
                    // beamsDistance + value + onPlane, swapped between left and right, where value
                    // is the report value read above.
                    switch (my_StructuresData.onPlaneCombo)
                    {
                        case 0: // Centr.
                            Beam1.Position.PlaneOffset = my_StructuresData.beamsDistance / 2 - my_StructuresData.onPlane;
                            Beam2.Position.PlaneOffset = my_StructuresData.beamsDistance / 2 + my_StructuresData.onPlane;
                            break;
                        case 1: // Lewo
                            Beam1.Position.PlaneOffset = -actual_length - my_StructuresData.onPlane;
                            Beam2.Position.PlaneOffset = my_StructuresData.beamsDistance + actual_length + my_StructuresData.onPlane;
                            break;
                        case 2: // Prawo
                            Beam1.Position.PlaneOffset = my_StructuresData.beamsDistance + actual_length + my_StructuresData.onPlane;
                            Beam2.Position.PlaneOffset = -actual_length - my_StructuresData.onPlane;
                            break;
                    }

                    switch (my_StructuresData.atDepthCombo)
                    {
                        case 0: // Centr.
                            Beam1.Position.Depth = Position.DepthEnum.MIDDLE;
                            Beam2.Position.Depth = Position.DepthEnum.MIDDLE;
                            break;
                        case 1: // Przod
                            Beam1.Position.Depth = Position.DepthEnum.FRONT;
                            Beam2.Position.Depth = Position.DepthEnum.FRONT;
                            break;
                        case 2: // Tyl
                            Beam1.Position.Depth = Position.DepthEnum.BEHIND;
                            Beam2.Position.Depth = Position.DepthEnum.BEHIND;
                            break;
                    }

                    Beam1.Position.DepthOffset = my_StructuresData.atDepth;
                    Beam2.Position.DepthOffset = my_StructuresData.atDepth;

                    // Beam2 is modified here only for combo3b 0 and 1. Case 1 first turns it BELOW
                    // for combo3a 0 or TOP for combo3a 2, and keeps the set rotation for other
                    // modes.
                    switch (my_StructuresData.combo3b)
                    {
                        case 0: // Na odwrut
                            Beam2.Modify();
                            break;
                        case 1: // Obr. 90 stopni
                            switch (my_StructuresData.combo3a)
                            {
                                case 0: // Trzon:
                                    Beam2.Position.Rotation = Position.RotationEnum.BELOW;
                                    break;
                                case 2: // Strona dolna:
                                    Beam2.Position.Rotation = Position.RotationEnum.TOP;
                                    break;
                            }
                            Beam2.Modify();
                            break;
                    }

                    // Beam1 is stored last, after all its offsets and positions are set.
                    Beam1.Modify();
                    Spl_SetPlane.End();

                    // The beams head their Profile lists, so the attribute targets include them.
                    Profile1.Add(Beam1);
                    Profile2.Add(Beam2);

                    break;
                // One beam: every setting, offsets included, is made before the single insert, so
                // no Modify is needed and no work plane is begun.
                case 1: // One profile

                    Beam1 = new Beam(P_Point1, P_Point2);
                    Beam1.EndPointOffset = new Offset();
                    Beam1.StartPointOffset = new Offset();

                    actual_length = 0;

                    // The same three length modes as above, applied to Beam1 alone.
                    switch (my_StructuresData.combo2)
                    {
                        case 0: // Obr./wykr.
                            actual_length = Distance.PointToPoint(Beam1.StartPoint, Beam1.EndPoint);
                            if (my_StructuresData.beamLength == 0)
                            {
                                Beam1.StartPointOffset.Dx = my_StructuresData.beamStartOffset;
                            }
                            else
                            {
                                Beam1.EndPointOffset.Dx = -actual_length + my_StructuresData.beamLength + my_StructuresData.beamStartOffset;
                                Beam1.StartPointOffset.Dx = my_StructuresData.beamStartOffset;
                            }

                            break;
                        case 1: // Wykros/poziom
                            if (my_StructuresData.beamLength == 0)
                            {
                                Beam1.EndPointOffset.Dx = -my_StructuresData.beamEndOffset;
                            }
                            else
                            {
                                actual_length = Distance.PointToPoint(Beam1.StartPoint, Beam1.EndPoint);
                                Beam1.StartPointOffset.Dx = actual_length - my_StructuresData.beamLength - my_StructuresData.beamEndOffset;
                                Beam1.EndPointOffset.Dx = -my_StructuresData.beamEndOffset;
                            }
                            break;
                        case 2: // Odl. od koę/krat.
                            Beam1.EndPointOffset.Dx = -my_StructuresData.beamEndOffset;
                            Beam1.StartPointOffset.Dx = my_StructuresData.beamStartOffset;
                            break;
                    }

                    // Here onPlaneCombo picks the plane itself, with onPlane as its offset.
                    switch (my_StructuresData.onPlaneCombo)
                    {
                        case 0:// Na centru
                            Beam1.Position.Plane = Position.PlaneEnum.MIDDLE;
                            break;
                        case 1:// na boku
                            Beam1.Position.Plane = Position.PlaneEnum.RIGHT;
                            break;
                        case 2:// na oknie
                            Beam1.Position.Plane = Position.PlaneEnum.LEFT;
                            break;
                    }

                    Beam1.Position.PlaneOffset = my_StructuresData.onPlane;

                    switch (my_StructuresData.atDepthCombo)
                    {
                        case 0: // Centr.
                            Beam1.Position.Depth = Position.DepthEnum.MIDDLE;
                            break;
                        case 1: // Przod
                            Beam1.Position.Depth = Position.DepthEnum.FRONT;
                            break;
                        case 2: // Tyl
                            Beam1.Position.Depth = Position.DepthEnum.BEHIND;
                            break;
                    }

                    Beam1.Position.DepthOffset = my_StructuresData.atDepth;

                    switch (my_StructuresData.rotationCombo)
                    {
                        case 0: // front
                            Beam1.Position.Rotation = Position.RotationEnum.FRONT;
                            break;
                        case 1: // top
                            Beam1.Position.Rotation = Position.RotationEnum.TOP;
                            break;
                        case 2: // back
                            Beam1.Position.Rotation = Position.RotationEnum.BACK;
                            break;
                        case 3: // below
                            Beam1.Position.Rotation = Position.RotationEnum.BELOW;
                            break;
                    }

                    Beam1.Position.RotationOffset = my_StructuresData.rotation;

                    Beam1.Name = my_StructuresData.name;
                    Beam1.Class = my_StructuresData.Class;
                    Beam1.Material.MaterialString = my_StructuresData.beamMaterial;
                    Beam1.Profile.ProfileString = my_StructuresData.beamProfil;


                    Beam1.AssemblyNumber.Prefix = my_StructuresData.assemblyPrefix;
                    Beam1.AssemblyNumber.StartNumber = my_StructuresData.assemblyStartNo;

                    Beam1.PartNumber.Prefix = my_StructuresData.partPrefix;
                    Beam1.PartNumber.StartNumber = my_StructuresData.partStartNo;

                    // Listed before insertion so _Delete_Model can find it.
                    this.mB_ModelObjectList.Add(Beam1);

                    if (!this.Beam1.Insert())
                    {
                        _Delete_Model();
                        throw new Exception(StringTable.Lookup(30985));
                    }

                    Beam1.SetUserProperty(StringTable.Lookup(31058), my_StructuresData.articleFabricator);
                    Beam1.SetUserProperty(StringTable.Lookup(31047), my_StructuresData.articleType);
                    Beam1.SetUserProperty(StringTable.Lookup(31042), my_StructuresData.articleNomination);
                    Beam1.SetUserProperty(StringTable.Lookup(31095), my_StructuresData.articleNumber);
                    Beam1.SetUserProperty(StringTable.Lookup(31096), my_StructuresData.articleComment);

                    Profile1.Add(Beam1);
                    break;
            }

            // These four report values, read by name, are what every later step finds in Hash, so
            // later lookups must use the same keys.
            ArrayList Lis_Parameter_Name = new ArrayList();
            Lis_Parameter_Name.Add(StringTable.Lookup(31008));
            Lis_Parameter_Name.Add(StringTable.Lookup(31002));
            Lis_Parameter_Name.Add(StringTable.Lookup(30976));
            Lis_Parameter_Name.Add(StringTable.Lookup(31017));
            Beam1.GetDoubleReportProperties(Lis_Parameter_Name, ref this.mB_Hashtable);

            if (my_StructuresData.combo1 == 0)
            {
                // Needs both beams inserted and Hash filled, because the probe length uses
                // Hash[Lookup(30976)].
                this.mE_ActualDistance = this._get_intersection_points_beams();

                this.BeamCoo1 = Beam1.GetCoordinateSystem();

                this.BeamCoo2 = new CoordinateSystem();

                // Beam2's system is made current so that BeamCoo2 is expressed in it: the origin
                // is at x = Hash[Lookup(31008)] on Beam2's axis, and X points back along it.
                pelnovel.SetPlane Spl_SetPlaneB2 = new pelnovel.SetPlane(mx_Model);
                Spl_SetPlaneB2.Begin(Beam2.GetCoordinateSystem());

                this.BeamCoo2.Origin = new Point((double)Hash[StringTable.Lookup(31008)], 0, 0);
                this.BeamCoo2.AxisX = new Vector(-1, 0, 0);
                this.BeamCoo2.AxisY = new Vector(0, 1, 0);

                Spl_SetPlaneB2.End();

                // For combo3a 1 and 3, each work plane gets Y = -Z, set while that plane is itself
                // current.
                if (my_StructuresData.combo3a == 1 || my_StructuresData.combo3a == 3)
                {
                    pelnovel.SetPlane Spl_SetPlane1 = new pelnovel.SetPlane(mx_Model);
                    Spl_SetPlane1.Begin(BeamCoo1);
                    BeamCoo1.AxisY = new Vector(0, 0, -1);
                    Spl_SetPlane1.End();

                    pelnovel.SetPlane Spl_SetPlane2 = new pelnovel.SetPlane(mx_Model);
                    Spl_SetPlane2.Begin(BeamCoo2);
                    BeamCoo2.AxisY = new Vector(0, 0, -1);
                    Spl_SetPlane2.End();
                }
            }
            else
            {
                // One beam: only BeamCoo1 is set, as Beam1's coordinate system.
                this.BeamCoo1 = Beam1.GetCoordinateSystem();
            }

            Spl_SetPlane.End();
        }
        /// <summary>
        /// Returns the clear gap between the beams. In Beam1's system it builds a probe line at x =
        /// 5 that crosses both beams, reaching twice (beamsDistance + Hash[Lookup(30976)]) each
        /// way, and intersects it with both solids.
        /// </summary>
        private double _get_intersection_points_beams()
        {
            /// service
            pelnovel.SetPlane Spl_SetPlane = new pelnovel.SetPlane(this.mx_Model);


            /// object
            LineSegment LS_line = new LineSegment();

            /// 1.
            Spl_SetPlane.AddModelObjects(new ModelObject[] { this.Beam1, this.Beam2 });

            /// 2.
            Spl_SetPlane.Begin(this.Beam1.GetCoordinateSystem());

            /// 3.
            LS_line = new LineSegment(new Point(5, 0, (-my_StructuresData.beamsDistance - (double)Hash[StringTable.Lookup(30976)]) * 2), new Point(5, 0, (my_StructuresData.beamsDistance + (double)Hash[StringTable.Lookup(30976)]) * 2));

            // combo3a 1 and 3 turn the beams, so the probe runs along Y instead of Z.
            if (my_StructuresData.combo3a == 1 || my_StructuresData.combo3a == 3)
                LS_line = new LineSegment(new Point(5, (-my_StructuresData.beamsDistance - (double)Hash[StringTable.Lookup(30976)]) * 2, 0), new Point(5, (my_StructuresData.beamsDistance + (double)Hash[StringTable.Lookup(30976)]) * 2, 0));

            /// 4.
            ArrayList AL_pointLonger = Beam1.GetSolid().Intersect(LS_line);
            // Each solid must give at least two hits. With fewer, the indexing below throws, and
            // Scaffold handles that by deleting and reporting.
            ArrayList AL_pointShort = Beam2.GetSolid().Intersect(LS_line);

            Point P_Start = new Point();
            Point P_End = new Point();

            // Keeps Beam1's hit nearer Beam2's first hit, and Beam2's hit nearer Beam1's first
            // hit: the two facing faces. Hits at -55, -5 and at 5, 55 give -5 and 5, a gap of 10.
            if (Distance.PointToPoint(AL_pointLonger[0] as Point, AL_pointShort[0] as Point) < Distance.PointToPoint(AL_pointLonger[1] as Point, AL_pointShort[0] as Point))
            {
                P_Start = AL_pointLonger[0] as Point;
            }
            else
            {
                P_Start = AL_pointLonger[1] as Point;
            }

            if (Distance.PointToPoint(AL_pointLonger[0] as Point, AL_pointShort[0] as Point) < Distance.PointToPoint(AL_pointLonger[0] as Point, AL_pointShort[1] as Point))
            {
                P_End = AL_pointShort[0] as Point;
            }
            else
            {
                P_End = AL_pointShort[1] as Point;
            }

            Spl_SetPlane.End();

            return Distance.PointToPoint(P_Start, P_End);
        }

        /// <summary>
        /// Exact type test, so subclasses do not match. It is used as the FindAll predicate and to
        /// choose which joint objects get numbering, cuts and rotation.
        /// </summary>
        private static bool _get_script_model_object_is_beam_or_ContourPlate(ModelObject Mob_object)
        {
            return Mob_object.GetType() == typeof(ContourPlate) || Mob_object.GetType() == typeof(Beam);
        }
        /// <summary>
        /// Exact type test for Component.
        /// </summary>
        private static bool _get_script_model_object_is_CCP(ModelObject Mob_object)
        {
            return Mob_object.GetType() == typeof(Component);
        }
        #endregion //Beam methods

        #region Bolts methods
        /// <summary>
        /// Adds hole-only slotted bolt arrays for one group along one beam, in the current work
        /// plane. One array covers as many pitch steps as fit below Hash[Lookup(31008)], up to
        /// floor(100 / count - 1) + 1. The method then recurses from where it stopped and ends when
        /// no step fits. Arrays go to Profile1 or Profile2 depending on the beam.
        /// </summary>
        private void _Do_BoltAutomatic(Beam Bea_beam, int hole_combo_nr, Point P_StartPoint = null)
        {
            #region Inscription
            double t_dist_local_x = 0;
            double t_dist_local_y = 0;
            double t_dist_local_z = 0;
            int t_hole_number = 0;

            double t_z_hole_size = 0;
            double t_y_hole_size = 0;

            double t_hole_diameter = 0;
            double t_tolerance = 0;

            string t_hole_standard = "";

            int t_hole_combo_nr = 0;

            // hole_combo_nr 0 to 3 picks group 1 to 4; other values get zeros and return at the
            // type check.
            switch (hole_combo_nr)
            {
                case 0:
                    t_hole_combo_nr = my_StructuresData.combo4_1;
                    t_dist_local_x = my_StructuresData.Group1Start;
                    t_dist_local_y = my_StructuresData.Group1Pitch;
                    t_dist_local_z = my_StructuresData.Group1Gap;
                    t_tolerance = my_StructuresData.tolerance_1;
                    t_hole_number = my_StructuresData.Group1Count;
                    t_z_hole_size = my_StructuresData.hole_a_1;
                    t_y_hole_size = my_StructuresData.hole_b_1;
                    t_hole_diameter = my_StructuresData.bolt_size_1;
                    t_hole_standard = my_StructuresData.bolt_standard_1;
                    break;
                case 1:
                    t_hole_combo_nr = my_StructuresData.combo4_2;
                    t_dist_local_x = my_StructuresData.Group2Start;
                    t_dist_local_y = my_StructuresData.Group2Pitch;
                    t_dist_local_z = my_StructuresData.Group2Gap;
                    t_tolerance = my_StructuresData.tolerance_2;
                    t_hole_number = my_StructuresData.Group2Count;
                    t_z_hole_size = my_StructuresData.hole_a_2;
                    t_y_hole_size = my_StructuresData.hole_b_2;
                    t_hole_diameter = my_StructuresData.bolt_size_2;
                    t_hole_standard = my_StructuresData.bolt_standard_2;
                    break;
                case 2:
                    t_hole_combo_nr = my_StructuresData.combo4_3;
                    t_dist_local_x = my_StructuresData.Group3Start;
                    t_dist_local_y = my_StructuresData.Group3Pitch;
                    t_dist_local_z = my_StructuresData.Group3Gap;
                    t_tolerance = my_StructuresData.tolerance_3;
                    t_hole_number = my_StructuresData.Group3Count;
                    t_z_hole_size = my_StructuresData.hole_a_3;
                    t_y_hole_size = my_StructuresData.hole_b_3;
                    t_hole_diameter = my_StructuresData.bolt_size_3;
                    t_hole_standard = my_StructuresData.bolt_standard_3;
                    break;
                case 3:
                    t_hole_combo_nr = my_StructuresData.combo4_4;
                    t_dist_local_x = my_StructuresData.Group4Start;
                    t_dist_local_y = my_StructuresData.Group4Pitch;
                    t_dist_local_z = my_StructuresData.Group4Gap;
                    t_tolerance = my_StructuresData.tolerance_4;
                    t_hole_number = my_StructuresData.Group4Count;
                    t_z_hole_size = my_StructuresData.hole_a_4;
                    t_y_hole_size = my_StructuresData.hole_b_4;
                    t_hole_diameter = my_StructuresData.bolt_size_4;
                    t_hole_standard = my_StructuresData.bolt_standard_4;
                    break;
                default:
                    t_hole_combo_nr = 0;
                    t_dist_local_x = 0;
                    t_dist_local_y = 0;
                    t_dist_local_z = 0;
                    t_tolerance = 0;
                    t_hole_number = 0;
                    t_z_hole_size = 0;
                    t_y_hole_size = 0;
                    t_hole_diameter = 0;
                    t_hole_standard = "";
                    break;
            }

            // Types 0, 4 and 5 get no bolt array; 4 and 5 are handled only by the components.
            switch (t_hole_combo_nr)
            {
                case 0:
                case 4:
                case 5:

                    return;
            }
            #endregion //Inscription

            if (P_StartPoint == null)
                P_StartPoint = new Point();


            /// creating BoltArray.
            BoltArray Bar_Array = new BoltArray();
            this.mB_ModelObjectList.Add(Bar_Array);

            // Bolt false leaves holes only, with all five holes on; the slotted size and tolerance
            // come from the group.
            Bar_Array = new BoltArray();
            Bar_Array.Bolt = false;
            Bar_Array.BoltSize = t_hole_diameter;
            Bar_Array.BoltStandard = t_hole_standard;
            Bar_Array.FirstPosition = P_StartPoint;
            // The second position on local x at Hash[Lookup(31008)] sets the array direction along
            // the beam.
            Bar_Array.SecondPosition = new Point((double)Hash[StringTable.Lookup(31008)], 0, 0);
            Bar_Array.Hole1 = true;
            Bar_Array.Hole2 = true;
            Bar_Array.Hole3 = true;
            Bar_Array.Hole4 = true;
            Bar_Array.Hole5 = true;

            Bar_Array.ThreadInMaterial = BoltGroup.BoltThreadInMaterialEnum.THREAD_IN_MATERIAL_NO;
            Bar_Array.HoleType = BoltGroup.BoltHoleTypeEnum.HOLE_TYPE_SLOTTED;

            Bar_Array.Length = (double)Hash[StringTable.Lookup(31002)] / 2 + 0.26;
            // Dialog hole b goes to SlottedHoleX and hole a to SlottedHoleY.
            Bar_Array.SlottedHoleX = t_y_hole_size;
            Bar_Array.SlottedHoleY = t_z_hole_size;
            Bar_Array.StartPointOffset = new Offset();
            // The group start becomes the start offset, so each array begins that far past its
            // FirstPosition.
            Bar_Array.StartPointOffset.Dx = Bar_Array.StartPointOffset.Dx + t_dist_local_x;
            Bar_Array.Tolerance = t_tolerance;
            Bar_Array.PartToBeBolted = Bea_beam;
            Bar_Array.PartToBoltTo = Bea_beam;

            // Holes across the beam: count - 1 steps of twice the gap, so 3 holes with gap 50 give
            // steps of 100, 100; one hole adds a single 0.
            if (t_hole_number != 1)
            {
                for (int i = 1; i < t_hole_number; i++)
                {
                    Bar_Array.AddBoltDistY(t_dist_local_z * 2);
                }
            }
            else
            {
                Bar_Array.AddBoltDistY(0);
            }


            // Adds a pitch step while the next row stays below the limit. With limit 1000, start
            // 100, pitch 200 and one hole, it steps at x 0, 200, 400 and 600, then stops at 800
            // because 800 + 100 + 200 >= 1000.
            double x_steel_pos = P_StartPoint.X;
            for (int i = 0; i <= (int)Math.Floor(100.0 / t_hole_number - 1.0); i++)
            {
                if (x_steel_pos + t_dist_local_x + t_dist_local_y >= (double)Hash[StringTable.Lookup(31008)])
                {
                    break;
                }
                else
                {
                    x_steel_pos = x_steel_pos + t_dist_local_y;
                    Bar_Array.AddBoltDistX(t_dist_local_y);
                }
            }

            // When not even one step fits from this start, nothing is inserted and the recursion
            // ends; in the example above, the call from 800 stops here.
            if (P_StartPoint.X + t_dist_local_x + t_dist_local_y >= (double)Hash[StringTable.Lookup(31008)])
                return;

            /// inserting in objects
            if (!Bar_Array.Insert())
            {
                // Throws so the caller can end its planes, delete and rethrow.
                throw new Exception("insert failed!");
            }

            /// asigning to profiles
            if (Bea_beam == this.Beam1)
            {
                Profile1.Add(Bar_Array);
            }
            else
            {
                Profile2.Add(Bar_Array);
            }

            /// continue when array is too small.
            _Do_BoltAutomatic(Bea_beam, hole_combo_nr, new Point(x_steel_pos, 0, 0));

        }

        /// <summary>
        /// Runs the per-beam builder for groups 1 to 4 in turn. Beam1 works in BeamCoo1. For Beam2,
        /// its own system is begun first and BeamCoo2 inside it, since BeamCoo2 is defined relative
        /// to that system. On any exception both helpers are ended, the objects in
        /// mB_ModelObjectList are deleted and the exception is rethrown to Scaffold.
        /// </summary>
        private void _Do_BoltAutomatic()
        {
            /// init.
            pelnovel.SetPlane Spl_SetPlaneB1 = new pelnovel.SetPlane(this.mx_Model);
            pelnovel.SetPlane Spl_SetPlaneB2 = new pelnovel.SetPlane(this.mx_Model);

            Spl_SetPlaneB1.AddModelObjects(new ModelObject[] { Beam1 });

            if (Beam2 != null)
            {
                Spl_SetPlaneB2.AddModelObjects(new ModelObject[] { Beam2 });
            }



            /// start
            try
            {
                if (Beam2 == null)
                {
                    /// B1
                    Spl_SetPlaneB1.Begin(this.BeamCoo1);

                    _Do_BoltAutomatic(this.Beam1, 0);

                    Spl_SetPlaneB1.End();
                }
                else
                {
                    /// B1
                    Spl_SetPlaneB1.Begin(this.BeamCoo1);

                    _Do_BoltAutomatic(this.Beam1, 0);

                    Spl_SetPlaneB1.End();
                    /// B2
                    Spl_SetPlaneB1.Begin(Beam2.GetCoordinateSystem());
                    // Begun while Beam2's system is current; the two planes are ended in reverse
                    // order.
                    Spl_SetPlaneB2.Begin(this.BeamCoo2);

                    _Do_BoltAutomatic(this.Beam2, 0);

                    Spl_SetPlaneB2.End();
                    Spl_SetPlaneB1.End();
                }
            }
            catch (Exception Exc_Exeption)
            {
                Spl_SetPlaneB1.End();
                Spl_SetPlaneB2.End();
                _Delete_Model();

                throw Exc_Exeption;
            }

            /// 1.
            try
            {
                // The same sequence follows for the second, third and fourth groups.
                if (Beam2 == null)
                {
                    /// B1
                    Spl_SetPlaneB1.Begin(this.BeamCoo1);

                    _Do_BoltAutomatic(this.Beam1, 1);

                    Spl_SetPlaneB1.End();
                }
                else
                {
                    /// B1
                    Spl_SetPlaneB1.Begin(this.BeamCoo1);

                    _Do_BoltAutomatic(this.Beam1, 1);

                    Spl_SetPlaneB1.End();
                    /// B2
                    Spl_SetPlaneB1.Begin(Beam2.GetCoordinateSystem());
                    Spl_SetPlaneB2.Begin(this.BeamCoo2);

                    _Do_BoltAutomatic(this.Beam2, 1);

                    Spl_SetPlaneB2.End();
                    Spl_SetPlaneB1.End();
                }
            }
            catch (Exception Exc_Exeption)
            {
                Spl_SetPlaneB1.End();
                Spl_SetPlaneB2.End();
                _Delete_Model();

                throw Exc_Exeption;
            }

            /// 2.
            try
            {
                if (Beam2 == null)
                {
                    /// B1
                    Spl_SetPlaneB1.Begin(this.BeamCoo1);

                    _Do_BoltAutomatic(this.Beam1, 2);

                    Spl_SetPlaneB1.End();
                }
                else
                {
                    /// B1
                    Spl_SetPlaneB1.Begin(this.BeamCoo1);

                    _Do_BoltAutomatic(this.Beam1, 2);

                    Spl_SetPlaneB1.End();
                    /// B2
                    Spl_SetPlaneB1.Begin(Beam2.GetCoordinateSystem());
                    Spl_SetPlaneB2.Begin(this.BeamCoo2);

                    _Do_BoltAutomatic(this.Beam2, 2);

                    Spl_SetPlaneB2.End();
                    Spl_SetPlaneB1.End();
                }
            }
            catch (Exception Exc_Exeption)
            {
                Spl_SetPlaneB1.End();
                Spl_SetPlaneB2.End();
                _Delete_Model();

                throw Exc_Exeption;
            }

            /// 3.
            try
            {
                if (Beam2 == null)
                {
                    /// B1
                    Spl_SetPlaneB1.Begin(this.BeamCoo1);

                    _Do_BoltAutomatic(this.Beam1, 3);

                    Spl_SetPlaneB1.End();
                }
                else
                {
                    /// B1
                    Spl_SetPlaneB1.Begin(this.BeamCoo1);

                    _Do_BoltAutomatic(this.Beam1, 3);

                    Spl_SetPlaneB1.End();
                    /// B2
                    Spl_SetPlaneB1.Begin(Beam2.GetCoordinateSystem());
                    Spl_SetPlaneB2.Begin(this.BeamCoo2);

                    _Do_BoltAutomatic(this.Beam2, 3);

                    Spl_SetPlaneB2.End();
                    Spl_SetPlaneB1.End();
                }
            }
            catch (Exception Exc_Exeption)
            {
                Spl_SetPlaneB1.End();
                Spl_SetPlaneB2.End();
                _Delete_Model();

                throw Exc_Exeption;
            }
        }
        #endregion //Bolts methods

        #region Holes in parts methods
        /// <summary>
        /// Adds one component per group and beam, in the same plane nesting as the bolt arrays.
        /// Types 2 and 4 get point input, and every type other than 0, 1, 2 and 4 gets line input.
        /// A failure ends the helpers, deletes and rethrows.
        /// </summary>
        private void _Do_holes_in_parts()
        {
            /// init.
            pelnovel.SetPlane Spl_SetPlaneB1 = new pelnovel.SetPlane(this.mx_Model);
            pelnovel.SetPlane Spl_SetPlaneB2 = new pelnovel.SetPlane(this.mx_Model);

            Spl_SetPlaneB1.AddModelObjects(new ModelObject[] { Beam1 });
            Spl_SetPlaneB2.AddModelObjects(new ModelObject[] { Beam2 });

            for (int hole_combo_nr = 0; hole_combo_nr < 4; hole_combo_nr++)
            {
                int t_hole_combo_nr;
                switch (hole_combo_nr)
                {
                    case 0:
                        t_hole_combo_nr = my_StructuresData.combo4_1;
                        break;
                    case 1:
                        t_hole_combo_nr = my_StructuresData.combo4_2;
                        break;
                    case 2:
                        t_hole_combo_nr = my_StructuresData.combo4_3;
                        break;
                    case 3:
                        t_hole_combo_nr = my_StructuresData.combo4_4;
                        break;
                    default:
                        t_hole_combo_nr = 0;
                        break;
                }

                // Types 0 and 1 get no component here.
                switch (t_hole_combo_nr)
                {
                    case 0:
                    case 1:
                        break;
                    case 2:
                    case 4:
                        try
                        {
                            if (Beam2 == null)
                            {
                                Spl_SetPlaneB1.Begin(BeamCoo1);

                                this._Do_holes_component_points(Beam1, hole_combo_nr);

                                Spl_SetPlaneB1.End();
                            }
                            else
                            {
                                Spl_SetPlaneB1.Begin(BeamCoo1);

                                this._Do_holes_component_points(Beam1, hole_combo_nr);

                                Spl_SetPlaneB1.End();

                                Spl_SetPlaneB1.Begin(Beam2.GetCoordinateSystem());
                                Spl_SetPlaneB2.Begin(this.BeamCoo2);

                                this._Do_holes_component_points(Beam2, hole_combo_nr);

                                Spl_SetPlaneB2.End();
                                Spl_SetPlaneB1.End();
                            }
                        }
                        catch (Exception Exc_Exeption)
                        {
                            Spl_SetPlaneB1.End();
                            Spl_SetPlaneB2.End();
                            _Delete_Model();

                            throw Exc_Exeption;
                        }
                        break;
                    default:
                        try
                        {
                            if (Beam2 == null)
                            {
                                Spl_SetPlaneB1.Begin(BeamCoo1);

                                this._Do_holes_component_lines(Beam1, hole_combo_nr);

                                Spl_SetPlaneB1.End();
                            }
                            else
                            {
                                Spl_SetPlaneB1.Begin(BeamCoo1);

                                this._Do_holes_component_lines(Beam1, hole_combo_nr);

                                Spl_SetPlaneB1.End();

                                Spl_SetPlaneB1.Begin(Beam2.GetCoordinateSystem());
                                Spl_SetPlaneB2.Begin(this.BeamCoo2);

                                this._Do_holes_component_lines(Beam2, hole_combo_nr);

                                Spl_SetPlaneB2.End();
                                Spl_SetPlaneB1.End();
                            }
                        }
                        catch (Exception Exc_Exeption)
                        {
                            Spl_SetPlaneB1.End();
                            Spl_SetPlaneB2.End();
                            _Delete_Model();

                            throw Exc_Exeption;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Inserts component 90000098 with one input polygon holding a point per hole. Rows run
        /// along x from the group start by the pitch, and each row spreads count points across y,
        /// all at one z offset. A failed insert shows a message and returns, so the run goes on.
        /// </summary>
        private void _Do_holes_component_points(Beam Bea_beam, int hole_combo_nr)
        {
            Component cCom_CCP = new Component();
            ComponentInput ciCI = new ComponentInput();
            Tekla.Structures.Model.Polygon Pol_Polygon = new Tekla.Structures.Model.Polygon();

            /// offset
            double t_offset_z = -((double)Hash[StringTable.Lookup(31002)] / 2) + (double)Hash[StringTable.Lookup(31017)] / 2;

            #region Inscription
            double t_dist_local_x = 0;
            double t_dist_local_y = 0;
            double t_dist_local_z = 0;
            int t_hole_number = 0;

            switch (hole_combo_nr)
            {
                case 0:
                    t_dist_local_x = my_StructuresData.Group1Start;
                    t_dist_local_y = my_StructuresData.Group1Pitch;
                    t_dist_local_z = my_StructuresData.Group1Gap;
                    t_hole_number = my_StructuresData.Group1Count;
                    break;
                case 1:
                    t_dist_local_x = my_StructuresData.Group2Start;
                    t_dist_local_y = my_StructuresData.Group2Pitch;
                    t_dist_local_z = my_StructuresData.Group2Gap;
                    t_hole_number = my_StructuresData.Group2Count;
                    break;
                case 2:
                    t_dist_local_x = my_StructuresData.Group3Start;
                    t_dist_local_y = my_StructuresData.Group3Pitch;
                    t_dist_local_z = my_StructuresData.Group3Gap;
                    t_hole_number = my_StructuresData.Group3Count;
                    break;
                case 3:
                    t_dist_local_x = my_StructuresData.Group4Start;
                    t_dist_local_y = my_StructuresData.Group4Pitch;
                    t_dist_local_z = my_StructuresData.Group4Gap;
                    t_hole_number = my_StructuresData.Group4Count;
                    break;
            }
            #endregion //Inscription

            // BeamCoo2 reverses X while keeping Y, which reverses Z as well; the z offset is
            // negated for Beam2.
            if (Bea_beam == this.Beam2)
            {
                t_offset_z = -t_offset_z;
            }

            /// loop
            double t_dist_for_local_x = t_dist_local_x;
            // Row loop: stops once the row after this one would pass Hash[Lookup(31008)], or after
            // floor(100 / count - 1) + 1 rows.
            for (int i = 0; i <= (int)Math.Floor(100.0 / t_hole_number - 1.0); i++)
            {
                if (t_dist_for_local_x + t_dist_local_y > (double)Hash[StringTable.Lookup(31008)])
                {
                    break;
                }

                // Even count: points at ±gap, then ±3gap, ±5gap and so on; 4 holes with gap 50
                // give y = ±50 and ±150.
                if (t_hole_number % 2 != 1) // even
                {
                    Pol_Polygon.Points.Add(new Point(t_dist_for_local_x, t_dist_local_z, t_offset_z));
                    Pol_Polygon.Points.Add(new Point(t_dist_for_local_x, -t_dist_local_z, t_offset_z));

                    for (int k = 2; k < t_hole_number - 1; k += 2)
                    {
                        Pol_Polygon.Points.Add(new Point(t_dist_for_local_x, t_dist_local_z + k * t_dist_local_z, t_offset_z));
                        Pol_Polygon.Points.Add(new Point(t_dist_for_local_x, -t_dist_local_z - k * t_dist_local_z, t_offset_z));
                    }
                }
                else
                {
                    // Odd count: a centre point, then ±2gap; 3 holes with gap 50 give y = 0 and
                    // ±100.
                    Pol_Polygon.Points.Add(new Point(t_dist_for_local_x, 0, t_offset_z));

                    for (int k = 1; k < t_hole_number - 1; k += 2)
                    {
                        if (k > 1)
                        {
                            Pol_Polygon.Points.Add(new Point(t_dist_for_local_x, k / 2 * t_dist_local_z * 2, t_offset_z));
                            Pol_Polygon.Points.Add(new Point(t_dist_for_local_x, k / 2 * -t_dist_local_z * 2, t_offset_z));
                        }
                        else
                        {
                            Pol_Polygon.Points.Add(new Point(t_dist_for_local_x, k * t_dist_local_z * 2, t_offset_z));
                            Pol_Polygon.Points.Add(new Point(t_dist_for_local_x, k * -t_dist_local_z * 2, t_offset_z));
                        }
                    }
                }

                t_dist_for_local_x = t_dist_for_local_x + t_dist_local_y;
            }

            /// create component
            cCom_CCP.SetAttribute(StringTable.Lookup(30463), 1);
            ciCI.AddInputPolygon(Pol_Polygon);
            cCom_CCP.SetComponentInput(ciCI);
            cCom_CCP.LoadAttributesFromFile("standard");
            cCom_CCP.Number = 90000098;

            if (!cCom_CCP.Insert())
            {
                MessageBox.Show("Specified component can not be added.\nIt is possible that connection don't exist.\n\nSpecified comppnent will not be created.\n");
                return;
            }

            // Only inserted components join the Profile list.
            if (Bea_beam == this.Beam1)
            {
                Profile1.Add(cCom_CCP);
            }
            else
            {
                Profile2.Add(cCom_CCP);
            }
        }

        /// <summary>
        /// Inserts the same component with line input, as pairs of points. Longitudinal lines run
        /// from the group start to one pitch past the last row, one per hole position across. Then
        /// each row gets one transverse line spanning its outer holes. A failed insert shows a
        /// message and returns.
        /// </summary>
        private void _Do_holes_component_lines(Beam Bea_beam, int hole_combo_nr)
        {
            Component cCom_CCP = new Component();
            ComponentInput ciCI = new ComponentInput();
            List<LineSegment> LSL_Lines = new List<LineSegment>();
            List<double> DL_Offsets = new List<double>();

            #region Inscription
            double t_dist_local_x = 0;
            double t_dist_local_y = 0;
            double t_dist_local_z = 0;
            int t_hole_number = 0;

            switch (hole_combo_nr)
            {
                case 0:
                    t_dist_local_x = my_StructuresData.Group1Start;
                    t_dist_local_y = my_StructuresData.Group1Pitch;
                    t_dist_local_z = my_StructuresData.Group1Gap;
                    t_hole_number = my_StructuresData.Group1Count;
                    break;
                case 1:
                    t_dist_local_x = my_StructuresData.Group2Start;
                    t_dist_local_y = my_StructuresData.Group2Pitch;
                    t_dist_local_z = my_StructuresData.Group2Gap;
                    t_hole_number = my_StructuresData.Group2Count;
                    break;
                case 2:
                    t_dist_local_x = my_StructuresData.Group3Start;
                    t_dist_local_y = my_StructuresData.Group3Pitch;
                    t_dist_local_z = my_StructuresData.Group3Gap;
                    t_hole_number = my_StructuresData.Group3Count;
                    break;
                case 3:
                    t_dist_local_x = my_StructuresData.Group4Start;
                    t_dist_local_y = my_StructuresData.Group4Pitch;
                    t_dist_local_z = my_StructuresData.Group4Gap;
                    t_hole_number = my_StructuresData.Group4Count;
                    break;
            }
            #endregion //Inscription

            /// offset
            double t_offset_z = -((double)Hash[StringTable.Lookup(31002)] / 2) + (double)Hash[StringTable.Lookup(31017)] / 2;
            if (Bea_beam == this.Beam2)
            {
                t_offset_z = -t_offset_z;
            }

            // P_Start and P_End begin on the centre line at the first row; P_End moves one pitch
            // per row.
            double t_start_x = t_dist_local_x;
            Point P_Start = new Point(t_start_x, 0, t_offset_z);
            Point P_End = new Point(t_start_x, 0, t_offset_z);

            /// transverse lines
            double t_dist_for_local_x = t_start_x;
            // With limit 1000, start 100 and pitch 200, rows fall at 100, 300, 500, 700 and 900,
            // leaving P_End.X at 1100.
            while (t_dist_for_local_x <= (double)Hash[StringTable.Lookup(31008)])
            {
                P_End.X += t_dist_local_y;

                // A transverse line from y = (count - 1)·gap to its negative is added for every
                // even count and for odd counts above 1; 3 holes with gap 50 span ±100.
                if (t_hole_number % 2 == 1)
                {
                    if (t_hole_number > 1)
                    {
                        LSL_Lines.Add(new LineSegment(new Point(t_dist_for_local_x, (t_hole_number - 1) * t_dist_local_z, t_offset_z), new Point(t_dist_for_local_x, (t_hole_number - 1) * -t_dist_local_z, t_offset_z)));
                    }
                }
                else
                {
                    LSL_Lines.Add(new LineSegment(new Point(t_dist_for_local_x, (t_hole_number - 1) * t_dist_local_z, t_offset_z), new Point(t_dist_for_local_x, (t_hole_number - 1) * -t_dist_local_z, t_offset_z)));
                }

                t_dist_for_local_x += t_dist_local_y;
            }

            /// longitudinal lines
            Tekla.Structures.Model.Polygon Pol_Polygon = new Tekla.Structures.Model.Polygon();
            // Odd count: the centre line is always added; more than three holes add lines at the
            // first count - 1 collected offsets.
            if (t_hole_number % 2 == 1)
            {
                Pol_Polygon.Points.Add(P_Start);
                Pol_Polygon.Points.Add(P_End);

                if (t_hole_number > 1)
                {
                    DL_Offsets.Add(t_dist_local_z);
                    DL_Offsets.Add(-t_dist_local_z);

                    if (t_hole_number > 3)
                    {
                        int i_step = 0;
                        for (int i = 4; i < t_hole_number; i += 2)
                        {
                            i_step++;
                            DL_Offsets.Add(i_step * 2 * t_dist_local_z + t_dist_local_z);
                            DL_Offsets.Add(i_step * 2 * -t_dist_local_z + t_dist_local_z);
                        }

                        for (int i = 0; i < t_hole_number - 1; i++)
                        {
                            Pol_Polygon.Points.Add(new Point(P_Start.X, DL_Offsets[i], t_offset_z));
                            Pol_Polygon.Points.Add(new Point(P_End.X, DL_Offsets[i], t_offset_z));
                        }
                    }
                }
            }
            else
            {
                // Even count: offsets ±gap, ±3gap and so on; the first count of them become lines,
                // so 4 holes with gap 50 give y = ±50 and ±150.
                for (int i = 2; i < t_hole_number * 2; i += 2)
                {
                    DL_Offsets.Add((i - 1) * t_dist_local_z);
                    DL_Offsets.Add((i - 1) * -t_dist_local_z);
                }

                for (int i = 0; i < t_hole_number; i++)
                {
                    Pol_Polygon.Points.Add(new Point(P_Start.X, DL_Offsets[i], t_offset_z));
                    Pol_Polygon.Points.Add(new Point(P_End.X, DL_Offsets[i], t_offset_z));
                }
            }

            // Transverse lines follow the longitudinal ones in the same polygon.
            foreach (LineSegment LS_line in LSL_Lines)
            {
                Pol_Polygon.Points.Add(LS_line.Point1);
                Pol_Polygon.Points.Add(LS_line.Point2);
            }

            /// create component
            ciCI.AddInputPolygon(Pol_Polygon);
            cCom_CCP.LoadAttributesFromFile("standard");
            cCom_CCP.SetAttribute(StringTable.Lookup(30362), 1);
            cCom_CCP.SetComponentInput(ciCI);
            cCom_CCP.Number = 90000098;

            if (!cCom_CCP.Insert())
            {
                MessageBox.Show(StringTable.Lookup(30337));
                return;
            }

            if (Bea_beam == this.Beam1)
            {
                Profile1.Add(cCom_CCP);
            }
            else
            {
                Profile2.Add(cCom_CCP);
            }
        }
        #endregion //Holes in parts methods

        #region Connection methods
        /// <summary>
        /// Joins the two beams at chosen rows of one hole group, building in BeamCoo1. Afterwards
        /// each object in Connections gets the joint article attributes, and exact Beam or
        /// ContourPlate parts also get joint numbering, stored by Modify.
        /// </summary>
        private void _Do_connection()
        {

            if (my_StructuresData.combo1 == 1)
            {
                return;
            }

            // No joints are made when the chosen group's type is 0.
            int nr_of_boxes = my_StructuresData.jointHoles;
            switch (nr_of_boxes)
            {
                case 0:
                    if (my_StructuresData.combo4_1 == 0)
                    {
                        return;
                    }
                    break;
                case 1:
                    if (my_StructuresData.combo4_2 == 0)
                    {
                        return;
                    }
                    break;
                case 2:
                    if (my_StructuresData.combo4_3 == 0)
                    {
                        return;
                    }
                    break;
                case 3:
                    if (my_StructuresData.combo4_4 == 0)
                    {
                        return;
                    }
                    break;
            }

            #region get box nr.
            List<int> I_box_nr_List = new List<int>();

            {
                // Split on single spaces; text that does not parse, and 0, are skipped.
                string[] boxesNr = my_StructuresData.jointHolesList.Split(' ');

                string string_box_nr;
                int int_box_nr;
                for (int i_index = 0; i_index < boxesNr.Length; i_index++)
                {
                    string_box_nr = boxesNr[i_index];

                    int_box_nr = 0;
                    int.TryParse(string_box_nr, out int_box_nr);
                    if (int_box_nr == 0)
                        continue;

                    switch (my_StructuresData.jointHoles)
                    {
                        case 0:
                            // A row is kept while its number <= (limit - start) / pitch + 1, and
                            // stored zero-based. Limit 1000, start 100 and pitch 200 give 5.5, so
                            // the default list keeps rows 1 to 5 as indices 0 to 4 and drops 6, 7
                            // and 8. Repeated numbers are kept, each giving its own joint.
                            if (int_box_nr <= (((double)Hash[StringTable.Lookup(31008)] - my_StructuresData.Group1Start) / (my_StructuresData.Group1Pitch)) + 1)
                                I_box_nr_List.Add(int_box_nr - 1);
                            break;
                        case 1:
                            if (int_box_nr <= (((double)Hash[StringTable.Lookup(31008)] - my_StructuresData.Group2Start) / (my_StructuresData.Group2Pitch)) + 1)
                                I_box_nr_List.Add(int_box_nr - 1);
                            break;
                        case 2:
                            if (int_box_nr <= (((double)Hash[StringTable.Lookup(31008)] - my_StructuresData.Group3Start) / (my_StructuresData.Group3Pitch)) + 1)
                                I_box_nr_List.Add(int_box_nr - 1);
                            break;
                        case 3:
                            if (int_box_nr <= (((double)Hash[StringTable.Lookup(31008)] - my_StructuresData.Group4Start) / (my_StructuresData.Group4Pitch)) + 1)
                                I_box_nr_List.Add(int_box_nr - 1);
                            break;
                        default:
                            break;
                    }
                }
            }
            #endregion

            /// Create joints
            pelnovel.SetPlane Spl_SetPlane = new pelnovel.SetPlane(mx_Model);
            Spl_SetPlane.Begin(this.BeamCoo1);
            // 0 none, 2 component, anything else profile: a plate when joint.profile is empty,
            // otherwise a piece of that profile.
            switch (my_StructuresData.joint)
            {
                case 0: // None
                    break;
                case 2: // Component
                    _Do_connection_component(I_box_nr_List); // part
                    break;
                default: // Profile
                    if (this.my_StructuresData.jointProfile == "")
                    {
                        _Do_connections(I_box_nr_List); // parts
                    }
                    else
                    {
                        _Do_connection_profiles(I_box_nr_List); // profiles
                    }
                    break;
            }   // creating joints
            Spl_SetPlane.End();

            // Every inserted joint object, including welds and bolt arrays, gets the article
            // attributes.
            foreach (ModelObject MO_ConnObject in this.Connections)
            {
                MO_ConnObject.SetUserProperty(StringTable.Lookup(31058), my_StructuresData.jointFabricator);
                MO_ConnObject.SetUserProperty(StringTable.Lookup(31047), my_StructuresData.jointType);
                MO_ConnObject.SetUserProperty(StringTable.Lookup(31042), my_StructuresData.jointNomination);
                MO_ConnObject.SetUserProperty(StringTable.Lookup(31095), my_StructuresData.jointNumber);
                MO_ConnObject.SetUserProperty(StringTable.Lookup(31096), my_StructuresData.jointComment);

                if (_get_script_model_object_is_beam_or_ContourPlate(MO_ConnObject))
                {
                    (MO_ConnObject as Part).AssemblyNumber.Prefix = my_StructuresData.jointAssemblyPrefix;
                    (MO_ConnObject as Part).AssemblyNumber.StartNumber = my_StructuresData.jointAssemblyStartNo;
                    (MO_ConnObject as Part).PartNumber.Prefix = my_StructuresData.jointPartPrefix;
                    (MO_ConnObject as Part).PartNumber.StartNumber = my_StructuresData.jointPartStartNo;
                    (MO_ConnObject as Part).Modify();
                }
            }
        }

        /// <summary>
        /// Builds, without inserting, the plate joint for one row: a 100 by 100 contour plate
        /// centred on the row at z = -offsetYZ, an optional shop weld to Beam1, and an optional
        /// bolt array from Beam1 to Beam2. List order matters: the caller inserts the plate before
        /// the weld that refers to it.
        /// </summary>
        private List<ModelObject> _Do_profile_connections(int i_ProfileNr, int nr_of_boxes)
        {
            /// object
            List<ModelObject> MOL_Connections = new List<ModelObject>();

            #region inscription
            ///profile number
            double t_dist_local_x = 0;
            double t_dist_local_y = 0;
            double t_dist_local_z = 0;

            int t_hole_number = 0;
            double t_hole_diameter = 0;
            string t_hole_standard = "";

            switch (nr_of_boxes)
            {
                case 0:
                    t_dist_local_x = my_StructuresData.Group1Start;
                    t_dist_local_y = my_StructuresData.Group1Pitch;
                    t_dist_local_z = my_StructuresData.Group1Gap;
                    t_hole_number = my_StructuresData.Group1Count;
                    t_hole_diameter = my_StructuresData.bolt_size_1;
                    t_hole_standard = my_StructuresData.bolt_standard_1;
                    break;
                case 1:
                    t_dist_local_x = my_StructuresData.Group2Start;
                    t_dist_local_y = my_StructuresData.Group2Pitch;
                    t_dist_local_z = my_StructuresData.Group2Gap;
                    t_hole_number = my_StructuresData.Group2Count;
                    t_hole_diameter = my_StructuresData.bolt_size_2;
                    t_hole_standard = my_StructuresData.bolt_standard_2;
                    break;
                case 2:
                    t_dist_local_x = my_StructuresData.Group3Start;
                    t_dist_local_y = my_StructuresData.Group3Pitch;
                    t_dist_local_z = my_StructuresData.Group3Gap;
                    t_hole_number = my_StructuresData.Group3Count;
                    t_hole_diameter = my_StructuresData.bolt_size_3;
                    t_hole_standard = my_StructuresData.bolt_standard_3;
                    break;
                case 3:
                    t_dist_local_x = my_StructuresData.Group4Start;
                    t_dist_local_y = my_StructuresData.Group4Pitch;
                    t_dist_local_z = my_StructuresData.Group4Gap;
                    t_hole_number = my_StructuresData.Group4Count;
                    t_hole_diameter = my_StructuresData.bolt_size_4;
                    t_hole_standard = my_StructuresData.bolt_standard_4;
                    break;
            }
            #endregion //inscription

            // Row x from its zero-based index: index 3 with start 100 and pitch 200 gives 700.
            double localX = t_dist_local_x + i_ProfileNr * t_dist_local_y;
            double plateHalfSize = 50;
            // Default height: half of Hash[Lookup(31002)] plus half the gap.
            double offsetYZ = (double)Hash[StringTable.Lookup(31002)] / 2 + this.ActualDistance / 2;

            // combo3a 2 either recomputes the height (combo3b 1) or subtracts Hash[Lookup(31002)]
            // / 2 + Hash[Lookup(31017)] + 25 from it, then negates it. combo3a 0 keeps the
            // default, and combo3a 1 and 3 get no joint.
            switch (this.my_StructuresData.combo3a)
            {
                case 2:
                    switch (this.my_StructuresData.combo3b)
                    {
                        case 1:
                            offsetYZ = -((double)Hash[StringTable.Lookup(31002)] / 2) + (double)Hash[StringTable.Lookup(31017)] + this.ActualDistance / 2;
                            break;
                        default:
                            offsetYZ = offsetYZ - (((double)Hash[StringTable.Lookup(31002)] / 2) + (double)Hash[StringTable.Lookup(31017)] + 25);
                            break;
                    }
                    offsetYZ = -offsetYZ;
                    break;
                case 0:
                    switch (this.my_StructuresData.combo3b)
                    {
                        case 1:
                            offsetYZ = (double)Hash[StringTable.Lookup(31002)] / 2 + this.ActualDistance / 2;
                            break;
                        default:
                            break;
                    }
                    break;
                case 1:
                case 3:
                    return new List<ModelObject>();
            }

            // No plate is made when the gap compares equal to 0; bolts may still be made.
            if (!pelnovel.Compare.EQ(this.ActualDistance, 0))
            {
                /// Create external plate
                ContourPlate cContour_plate = new ContourPlate();

                cContour_plate.Name = my_StructuresData.jointName;
                cContour_plate.Class = my_StructuresData.jointClass;
                cContour_plate.Material.MaterialString = this.my_StructuresData.jointMaterial;

                /// create external plate
                cContour_plate.AddContourPoint(new ContourPoint(new Point(localX - plateHalfSize, -plateHalfSize, -offsetYZ), null));
                cContour_plate.AddContourPoint(new ContourPoint(new Point(localX - plateHalfSize, plateHalfSize, -offsetYZ), null));
                cContour_plate.AddContourPoint(new ContourPoint(new Point(localX + plateHalfSize, plateHalfSize, -offsetYZ), null));
                cContour_plate.AddContourPoint(new ContourPoint(new Point(localX + plateHalfSize, -plateHalfSize, -offsetYZ), null));

                // The profile string ends with ActualDistance, so the plate follows the measured
                // gap.
                cContour_plate.Profile.ProfileString = "10000/10000/0/0/" + this.ActualDistance.ToString();

                MOL_Connections.Add(cContour_plate);
                // 0 is the dialog's yes.
                if (my_StructuresData.jointWeldParts == 0)
                {
                    Weld Wel_weld = new Weld();
                    Wel_weld.MainObject = Beam1;
                    Wel_weld.SecondaryObject = cContour_plate;
                    Wel_weld.ShopWeld = true;

                    MOL_Connections.Add(Wel_weld);
                }
            }

            // Full bolts with both nuts join Beam1 to Beam2; the cut length is twice (gap +
            // Hash[Lookup(30976)]).
            if (my_StructuresData.jointCreateBolts == 0)
            {
                /// creating new screws
                //compute
                BoltArray Bat_Bolt = new BoltArray();
                Bat_Bolt.FirstPosition = new Point(localX, 0, -offsetYZ);
                Bat_Bolt.AddBoltDistX(0);
                // One row at localX: the single X distance of 0, with the second position 50 along
                // x only giving the direction.
                Bat_Bolt.SecondPosition = new Point(localX + 50, 0, -offsetYZ);

                if (t_hole_number != 1)
                {
                    for (int i = 1; i < t_hole_number; i++)
                    {
                        Bat_Bolt.AddBoltDistY(t_dist_local_z * 2);
                    }
                }
                else
                {
                    Bat_Bolt.AddBoltDistY(0);
                }

                /* jeżeli ustawiono by było na false to wtedy można przemieszczać punkty z osobnymi średnicami.
                 */
                Bat_Bolt.Hole1 = true;
                Bat_Bolt.Hole2 = true;
                Bat_Bolt.Hole3 = true;
                Bat_Bolt.Hole4 = true;
                Bat_Bolt.Hole5 = true;
                Bat_Bolt.Bolt = true;				// bolt
                Bat_Bolt.Nut1 = true;
                Bat_Bolt.Nut2 = true;
                Bat_Bolt.StartPointOffset = new Offset();
                Bat_Bolt.EndPointOffset = new Offset();
                Bat_Bolt.BoltSize = t_hole_diameter;
                Bat_Bolt.BoltStandard = t_hole_standard;
                Bat_Bolt.PartToBeBolted = this.Beam1;
                Bat_Bolt.PartToBoltTo = this.Beam2;

                //Cut Beam
                Bat_Bolt.CutLength = (this.ActualDistance + (double)Hash[StringTable.Lookup(30976)]) * 2;
                /// create bolt

                MOL_Connections.Add(Bat_Bolt);
            }

            return MOL_Connections;
        }

        /// <summary>
        /// Inserts each row's plate joint objects in list order. A failed insert shows the object's
        /// ToString text and is skipped. Inserted objects go to Connections, and parts get hole
        /// cuts when enabled. An exception ends the remaining rows with a message and is not passed
        /// on, so Scaffold carries on.
        /// </summary>
        private void _Do_connections(List<int> I_box_nr_List)// parts
        {
            try
            {
                foreach (int i_profile_nr in I_box_nr_List)
                {
                    foreach (ModelObject mo_Connection in _Do_profile_connections(i_profile_nr, my_StructuresData.jointHoles))
                    {
                        if (!mo_Connection.Insert())
                        {
                            MessageBox.Show(mo_Connection.ToString());
                        }
                        else
                        {
                            this.Connections.Add(mo_Connection);

                            if (_get_script_model_object_is_beam_or_ContourPlate(mo_Connection))
                            {
                                if (my_StructuresData.jointCreateHoles == 0)
                                {
                                    this._Do_connection_ccp_in_part_hole(mo_Connection as Part, my_StructuresData.jointHoles);
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception)
            {
                MessageBox.Show(StringTable.Lookup(30397));
            }
        }

        /// <summary>
        /// Builds, without inserting, a component joint for one row with an optional weld and
        /// bolts. Its height starts from beamsDistance rather than the measured gap. combo3b 1
        /// switches to the gap, combo3a 2 negates the height, and combo3a 1 and 3 give an empty
        /// list.
        /// </summary>
        private List<ModelObject> _Do_profile_connection_component(int i_ProfileNr, int nr_of_boxes)
        {
            /// object
            List<ModelObject> MOL_Connections = new List<ModelObject>();

            #region inscription
            /// profile number
            double t_dist_local_x = 0;
            double t_dist_local_y = 0;
            double t_dist_local_z = 0;
            int t_hole_number = 0;
            double t_hole_diameter = 0;
            string t_hole_standard = "";

            switch (nr_of_boxes)
            {
                case 0:
                    t_dist_local_x = my_StructuresData.Group1Start;
                    t_dist_local_y = my_StructuresData.Group1Pitch;
                    t_dist_local_z = my_StructuresData.Group1Gap;
                    t_hole_number = my_StructuresData.Group1Count;
                    t_hole_diameter = my_StructuresData.bolt_size_1;
                    t_hole_standard = my_StructuresData.bolt_standard_1;
                    break;
                case 1:
                    t_dist_local_x = my_StructuresData.Group2Start;
                    t_dist_local_y = my_StructuresData.Group2Pitch;
                    t_dist_local_z = my_StructuresData.Group2Gap;
                    t_hole_number = my_StructuresData.Group2Count;
                    t_hole_diameter = my_StructuresData.bolt_size_2;
                    t_hole_standard = my_StructuresData.bolt_standard_2;
                    break;
                case 2:
                    t_dist_local_x = my_StructuresData.Group3Start;
                    t_dist_local_y = my_StructuresData.Group3Pitch;
                    t_dist_local_z = my_StructuresData.Group3Gap;
                    t_hole_number = my_StructuresData.Group3Count;
                    t_hole_diameter = my_StructuresData.bolt_size_3;
                    t_hole_standard = my_StructuresData.bolt_standard_3;
                    break;
                case 3:
                    t_dist_local_x = my_StructuresData.Group4Start;
                    t_dist_local_y = my_StructuresData.Group4Pitch;
                    t_dist_local_z = my_StructuresData.Group4Gap;
                    t_hole_number = my_StructuresData.Group4Count;
                    t_hole_diameter = my_StructuresData.bolt_size_4;
                    t_hole_standard = my_StructuresData.bolt_standard_4;
                    break;
            }
            #endregion //inscription

            double localX = t_dist_local_x + i_ProfileNr * t_dist_local_y;
            /// offset
            double t_offset_z = (double)Hash[StringTable.Lookup(31002)] / 2 + this.my_StructuresData.beamsDistance / 2;

            switch (this.my_StructuresData.combo3a)
            {
                case 2:
                    switch (this.my_StructuresData.combo3b)
                    {
                        case 1: // Obr. 90 stopni
                            t_offset_z = -((double)Hash[StringTable.Lookup(31002)] / 2) + (double)Hash[StringTable.Lookup(31017)] + ActualDistance / 2;
                            break;
                        default:
                            break;
                    }
                    t_offset_z = -t_offset_z;
                    break;
                case 0:
                    switch (this.my_StructuresData.combo3b)
                    {
                        case 1: // Obr. 90 stopni
                            t_offset_z = (double)Hash[StringTable.Lookup(31002)] / 2 + ActualDistance / 2;
                            break;
                        default:
                            break;
                    }
                    break;
                case 1:
                case 3:
                    return new List<ModelObject>();
            }



            Component Com_CCP = new Component();
            ComponentInput CI_CI = new ComponentInput();

            // combo7 values 0 to 3 are sent as DIRECTION; other values leave it unset.
            switch (my_StructuresData.combo7)
            {
                case 0: //  0 stopni.
                    Com_CCP.SetAttribute("DIRECTION", 0);
                    break;
                case 1:// 90 stopni.
                    Com_CCP.SetAttribute("DIRECTION", 1);
                    break;
                case 2: // 180 stopni.
                    Com_CCP.SetAttribute("DIRECTION", 2);
                    break;
                case 3: // 270 stopni.
                    Com_CCP.SetAttribute("DIRECTION", 3);
                    break;
            }

            // First input at the row. combo6 1 to 6 adds a second point 100 away along +z, -z, +x,
            // -x, +y or -y, and 0 leaves one point.
            CI_CI.AddOneInputPosition(new Point(localX, 0, -t_offset_z));
            switch (my_StructuresData.combo6)
            {
                case 1://  góra.
                    CI_CI.AddOneInputPosition(new Point(localX, 0, -t_offset_z + 100));
                    break;
                case 2: // dół.
                    CI_CI.AddOneInputPosition(new Point(localX, 0, -t_offset_z - 100));
                    break;
                case 3:  // prawo.
                    CI_CI.AddOneInputPosition(new Point(localX + 100, 0, -t_offset_z));
                    break;
                case 4: // lewo.
                    CI_CI.AddOneInputPosition(new Point(localX - 100, 0, -t_offset_z));
                    break;
                case 5: // przod.
                    CI_CI.AddOneInputPosition(new Point(localX, 100, -t_offset_z));
                    break;
                case 6: // tyl.
                    CI_CI.AddOneInputPosition(new Point(localX, -100, -t_offset_z));
                    break;
            }

            int number_component;
            // Text that is not an integer becomes the name, with Number -1. An integer is used as
            // the number, less 1000000 when above it, so 1000012 gives 12.
            if (!int.TryParse(my_StructuresData.jointComponentName, out number_component))
            {
                Com_CCP.Name = my_StructuresData.jointComponentName;
                Com_CCP.Number = -1;
            }
            else
            {
                if (number_component > 1000000)
                {
                    Com_CCP.Number = number_component - 1000000;
                }
                else
                {
                    Com_CCP.Number = number_component;
                }

            }

            // Standard attributes are loaded after the number or name is set.
            Com_CCP.LoadAttributesFromFile("standard");
            Com_CCP.SetComponentInput(CI_CI);

            MOL_Connections.Add(Com_CCP);
            if (my_StructuresData.jointWeldParts == 0)
            {
                Weld Wel_weld = new Weld();
                Wel_weld.MainObject = Beam1;
                // The weld refers to the component, which is first in the list and so is inserted
                // first.
                Wel_weld.SecondaryObject = MOL_Connections[0];
                Wel_weld.ShopWeld = true;

                MOL_Connections.Add(Wel_weld);
            }

            if (my_StructuresData.jointCreateBolts == 0)
            {
                /// creating screws
                //compute
                BoltArray Bat_Bolt = new BoltArray();
                Bat_Bolt.FirstPosition = new Point(localX, 0, -t_offset_z);
                // The second position one pitch along x gives the direction; the cut length below
                // is twice (beamsDistance + Hash[Lookup(31002)]).
                Bat_Bolt.SecondPosition = new Point(localX + t_dist_local_y, 0, -t_offset_z);

                Bat_Bolt.AddBoltDistX(0);
                if (t_hole_number != 1)
                {
                    for (int i = 1; i < t_hole_number; i++)
                    {
                        Bat_Bolt.AddBoltDistY(t_dist_local_z * 2);
                    }
                }
                else
                {
                    Bat_Bolt.AddBoltDistY(0);
                }

                /* jeżeli ustawiono by było na false to wtedy można przemieszczać punkty z osobnymi średnicami.
                 */
                Bat_Bolt.Hole1 = true;
                Bat_Bolt.Hole2 = true;
                Bat_Bolt.Hole3 = true;
                Bat_Bolt.Hole4 = true;
                Bat_Bolt.Hole5 = true;
                Bat_Bolt.Bolt = true;				// bolt
                Bat_Bolt.Nut1 = true;
                Bat_Bolt.Nut2 = true;
                Bat_Bolt.StartPointOffset = new Offset();
                Bat_Bolt.EndPointOffset = new Offset();
                Bat_Bolt.BoltSize = t_hole_diameter;
                Bat_Bolt.BoltStandard = t_hole_standard;
                Bat_Bolt.PartToBeBolted = this.Beam1;
                Bat_Bolt.PartToBoltTo = this.Beam2;

                //Cut Beam
                Bat_Bolt.CutLength = (this.my_StructuresData.beamsDistance + (double)Hash[StringTable.Lookup(31002)]) * 2;

                /// create bolt
                MOL_Connections.Add(Bat_Bolt);
            }

            return MOL_Connections;
        }

        /// <summary>
        /// Inserts component joints row by row; an empty component name skips them. Failed inserts
        /// are shown and skipped, an exception ends the loop with a message, and no hole cuts or
        /// rotation are applied.
        /// </summary>
        private void _Do_connection_component(List<int> I_box_nr_List)// part
        {
            if (my_StructuresData.jointComponentName != "")
            {
                try
                {
                    foreach (int i_profile_nr in I_box_nr_List)
                    {
                        foreach (ModelObject mo_Connection in _Do_profile_connection_component(i_profile_nr, my_StructuresData.jointHoles))
                        {
                            if (!mo_Connection.Insert())
                            {
                                MessageBox.Show(mo_Connection.ToString());
                            }
                            else
                            {
                                this.Connections.Add(mo_Connection);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Specified component can not be added.\n" +
                        "It is possible that holes don't exist or there " +
                        "is no holes between first hole and end of part\n" +
                        "Specified components will not be created.\n");
                }
            }
        }

        /// <summary>
        /// Builds, without inserting, a joint piece of jointProfile for one row: a beam jointLength
        /// long, centred on the row at z = -H, with an optional weld and bolts. When the profile
        /// holds no digits, it warns and returns the plate joint instead.
        /// </summary>
        private List<ModelObject> _Do_profile_connections_by_profile(int i_ProfileNr, int nr_of_boxes)
        {
            /// object
            List<ModelObject> MOL_Connections = new List<ModelObject>();

            #region inscription
            ///profile number
            double t_dist_local_x = 0;
            double t_dist_local_y = 0;
            double t_dist_local_z = 0;
            int t_hole_number = 0;
            double t_hole_diameter = 0;
            string t_hole_standard = "";

            switch (nr_of_boxes)
            {
                case 0:
                    t_dist_local_x = my_StructuresData.Group1Start;
                    t_dist_local_y = my_StructuresData.Group1Pitch;
                    t_dist_local_z = my_StructuresData.Group1Gap;
                    t_hole_number = my_StructuresData.Group1Count;
                    t_hole_diameter = my_StructuresData.bolt_size_1;
                    t_hole_standard = my_StructuresData.bolt_standard_1;
                    break;
                case 1:
                    t_dist_local_x = my_StructuresData.Group2Start;
                    t_dist_local_y = my_StructuresData.Group2Pitch;
                    t_dist_local_z = my_StructuresData.Group2Gap;
                    t_hole_number = my_StructuresData.Group2Count;
                    t_hole_diameter = my_StructuresData.bolt_size_2;
                    t_hole_standard = my_StructuresData.bolt_standard_2;
                    break;
                case 2:
                    t_dist_local_x = my_StructuresData.Group3Start;
                    t_dist_local_y = my_StructuresData.Group3Pitch;
                    t_dist_local_z = my_StructuresData.Group3Gap;
                    t_hole_number = my_StructuresData.Group3Count;
                    t_hole_diameter = my_StructuresData.bolt_size_3;
                    t_hole_standard = my_StructuresData.bolt_standard_3;
                    break;
                case 3:
                    t_dist_local_x = my_StructuresData.Group4Start;
                    t_dist_local_y = my_StructuresData.Group4Pitch;
                    t_dist_local_z = my_StructuresData.Group4Gap;
                    t_hole_number = my_StructuresData.Group4Count;
                    t_hole_diameter = my_StructuresData.bolt_size_4;
                    t_hole_standard = my_StructuresData.bolt_standard_4;
                    break;
            }
            #endregion //inscription

            List<char> lin_numberofchar = new List<char>();
            lin_numberofchar.Add('0');
            lin_numberofchar.Add('1');
            lin_numberofchar.Add('2');
            lin_numberofchar.Add('3');
            lin_numberofchar.Add('4');
            lin_numberofchar.Add('5');
            lin_numberofchar.Add('6');
            lin_numberofchar.Add('7');
            lin_numberofchar.Add('8');
            lin_numberofchar.Add('9');

            List<char> char_Dictionary = lin_numberofchar;

            /// Create box plate
            double newlocalX = t_dist_local_x + i_ProfileNr * t_dist_local_y;

            StringBuilder SB_SB = new StringBuilder();
            // Keeps the first run of digits and stops at the next non-digit after it: "ABC120"
            // gives 120 and "L50X5" gives 50. With no digits the result stays empty, so TryParse
            // fails.
            foreach (char element in my_StructuresData.jointProfile)
            {
                if (char_Dictionary.Contains(element))
                    SB_SB.Append(element);
                else
                {
                    if (SB_SB.Length > 0)
                        break;
                }
            }

            double Dou_height = 0;
            if (!double.TryParse(SB_SB.ToString(), out Dou_height))
            {
                MessageBox.Show("Wrong height profile." + "\nProfile with standard height will be taken." +
                 "\nYou must change new profile.");
                // Falls back to the plate joint for the same row.
                return _Do_profile_connections(i_ProfileNr, nr_of_boxes);
            }

            // Same height rules as the component joint: beamsDistance by default, the gap for
            // combo3b 1, negated for combo3a 2, and no joint for combo3a 1 and 3.
            double H = (double)Hash[StringTable.Lookup(31002)] / 2 + this.my_StructuresData.beamsDistance / 2;

            switch (this.my_StructuresData.combo3a)
            {
                case 2: // Strona dolna:
                    switch (this.my_StructuresData.combo3b)
                    {
                        case 1: // Obr. 90 stopni
                            H = -((double)Hash[StringTable.Lookup(31002)] / 2) + (double)Hash[StringTable.Lookup(31017)] + ActualDistance / 2;
                            break;
                    }
                    H = -H;
                    break;
                case 0:
                    switch (this.my_StructuresData.combo3b)
                    {
                        case 1: // Obr. 90 stopni
                            H = (double)Hash[StringTable.Lookup(31002)] / 2 + ActualDistance / 2;
                            break;
                    }
                    break;
                case 1:
                case 3:// Na kolana
                    return new List<ModelObject>();
            }

            // Centred on the row: jointLength 100 at x 700 runs from 650 to 750.
            Beam b_box = new Beam(new Point(newlocalX - my_StructuresData.jointLength / 2, 0, -H),
                                  new Point(newlocalX + my_StructuresData.jointLength / 2, 0, -H));

            b_box.Position.Plane = Position.PlaneEnum.MIDDLE;
            b_box.Position.Depth = Position.DepthEnum.MIDDLE;
            b_box.Profile.ProfileString = my_StructuresData.jointProfile;
            b_box.Material.MaterialString = my_StructuresData.jointMaterial;
            MOL_Connections.Add(b_box);

            if (my_StructuresData.jointWeldParts == 0)
            {
                Weld Wel_weld = new Weld();
                Wel_weld.MainObject = Beam1;
                Wel_weld.SecondaryObject = b_box;
                Wel_weld.ShopWeld = true;

                MOL_Connections.Add(Wel_weld);
            }
            // Bolts as in the component joint, with one pitch giving the direction.
            if (my_StructuresData.jointCreateBolts == 0)
            {
                /// creating new screws
                //compute
                BoltArray Bat_Bolt = new BoltArray();
                Bat_Bolt.FirstPosition = new Point(newlocalX, 0, -H);
                Bat_Bolt.SecondPosition = new Point(newlocalX + t_dist_local_y, 0, -H);

                Bat_Bolt.AddBoltDistX(0);
                if (t_hole_number != 1)
                {
                    for (int i = 1; i < t_hole_number; i++)
                    {
                        Bat_Bolt.AddBoltDistY(t_dist_local_z * 2);
                    }
                }
                else
                {
                    Bat_Bolt.AddBoltDistY(0);
                }
                /* jeżeli ustawiono by było na false to wtedy można przemieszczać punkty z osobnymi średnicami.
                 */
                Bat_Bolt.Hole1 = true;
                Bat_Bolt.Hole2 = true;
                Bat_Bolt.Hole3 = true;
                Bat_Bolt.Hole4 = true;
                Bat_Bolt.Hole5 = true;
                Bat_Bolt.Bolt = true;				// bolt
                Bat_Bolt.Nut1 = true;
                Bat_Bolt.Nut2 = true;
                Bat_Bolt.StartPointOffset = new Offset();
                Bat_Bolt.EndPointOffset = new Offset();

                Bat_Bolt.BoltSize = t_hole_diameter;
                Bat_Bolt.BoltStandard = t_hole_standard;
                Bat_Bolt.PartToBeBolted = this.Beam1;
                Bat_Bolt.PartToBoltTo = this.Beam2;

                //Cut Beam
                Bat_Bolt.CutLength = (my_StructuresData.beamsDistance + (double)Hash[StringTable.Lookup(31002)]) * 2;

                MOL_Connections.Add(Bat_Bolt);
            }

            return MOL_Connections;
        }

        /// <summary>
        /// Inserts the profile joint objects row by row. Inserted parts get hole cuts first, when
        /// enabled, then the jointRotationCombo rotation (front, top, back, below) followed by
        /// Modify. Failures are shown; an exception ends the loop with a message and is not passed
        /// on.
        /// </summary>
        private void _Do_connection_profiles(List<int> I_box_nr_List) // profiles
        {
            try
            {
                foreach (int i_profile_nr in I_box_nr_List)
                {
                    foreach (ModelObject mo_Connection in _Do_profile_connections_by_profile(i_profile_nr, my_StructuresData.jointHoles))
                    {
                        if (!mo_Connection.Insert())
                        {
                            MessageBox.Show(mo_Connection.ToString());
                        }
                        else
                        {
                            this.Connections.Add(mo_Connection);
                            if (_get_script_model_object_is_beam_or_ContourPlate(mo_Connection))
                            {
                                if (my_StructuresData.jointCreateHoles == 0)
                                {
                                    this._Do_connection_ccp_in_part_hole(mo_Connection as Part, my_StructuresData.jointHoles);
                                }

                                /// rotation
                                switch (my_StructuresData.jointRotationCombo)
                                {
                                    case 0:
                                        (mo_Connection as Part).Position.Rotation = Position.RotationEnum.FRONT;
                                        break;
                                    case 1:
                                        (mo_Connection as Part).Position.Rotation = Position.RotationEnum.TOP;
                                        break;
                                    case 2:
                                        (mo_Connection as Part).Position.Rotation = Position.RotationEnum.BACK;
                                        break;
                                    case 3:
                                        (mo_Connection as Part).Position.Rotation = Position.RotationEnum.BELOW;
                                        break;
                                }
                                (mo_Connection as Part).Modify();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(StringTable.Lookup(30379));
            }
        }

        #endregion //Connection methods

        #region Part
        /// <summary>
        /// Cuts bolt holes through one joint part. Under work planes nested on the part's own
        /// system, it lists one point per hole across z at x = jointLength / 2. Each point is cut
        /// with a temporary beam along y as long as the gap, whose profile string is built from
        /// diameter plus tolerance. With a zero gap it does nothing.
        /// </summary>
        private void _Do_connection_ccp_in_part_hole(Part Par_part, int nr_of_boxes)
        {
            /// service
            bool bool_correct_plate_thickness = pelnovel.Compare.EQ(this.ActualDistance, 0);
            if (bool_correct_plate_thickness)
            {
                return;
            }

            // Kept so that profile joints get their rotation back after the cuts.
            Position.RotationEnum Rot_PartRotation = Par_part.Position.Rotation;

            pelnovel.SetPlane Spl_SetPlane = new pelnovel.SetPlane(mx_Model);
            pelnovel.SetPlane Spl_SetPlane2 = new pelnovel.SetPlane(mx_Model);
            pelnovel.SetPlane Spl_SetPlane1 = new pelnovel.SetPlane(mx_Model);
            pelnovel.SetPlane Spl_SetPlane3 = new pelnovel.SetPlane(mx_Model);

            Spl_SetPlane.Begin(Par_part.GetCoordinateSystem());

            // For front or back rotation of a profile joint, an extra plane is begun jointLength
            // along y with turned axes.
            switch (this.my_StructuresData.jointRotationCombo)
            {
                case 0: // front
                case 2: // back
                    if (this.my_StructuresData.joint == 1 && this.my_StructuresData.jointProfile != "")
                    {
                        Spl_SetPlane1.Begin(new CoordinateSystem(new Point(0, my_StructuresData.jointLength, 0), new Vector(0, 0, -1), new Vector(0, 1, 0)));
                    }
                    break;
                default:
                    break;
            }

            List<Point> PL_PointListTemp = new List<Point>();

            double t_profile_nr_distance = my_StructuresData.jointLength / 2;

            // Reads as (profile choice without a profile) or (front or back rotation), since &&
            // binds tighter than ||.
            if (this.my_StructuresData.joint == 1 && this.my_StructuresData.jointProfile == "" ||
                (this.my_StructuresData.jointRotationCombo == 0 || this.my_StructuresData.jointRotationCombo == 2))
            {
                Spl_SetPlane2.Begin( // set plane
                    new Point(0, -my_StructuresData.jointLength, 0),
                    new Vector(0, 0, 1),
                    new Vector(0, -1, 0));
            }

            /// dist
            double t_dist_local_z = 0;
            int t_hole_number = 0;
            double t_hole_diameter = 0, t_tolerance = 0;
            switch (nr_of_boxes)
            {
                case 0:
                    t_dist_local_z = my_StructuresData.Group1Gap;
                    t_hole_number = my_StructuresData.Group1Count;
                    t_hole_diameter = my_StructuresData.bolt_size_1;
                    t_tolerance = my_StructuresData.tolerance_1;
                    break;
                case 1:
                    t_dist_local_z = my_StructuresData.Group2Gap;
                    t_hole_number = my_StructuresData.Group2Count;
                    t_hole_diameter = my_StructuresData.bolt_size_2;
                    t_tolerance = my_StructuresData.tolerance_2;
                    break;
                case 2:
                    t_dist_local_z = my_StructuresData.Group3Gap;
                    t_hole_number = my_StructuresData.Group3Count;
                    t_hole_diameter = my_StructuresData.bolt_size_3;
                    t_tolerance = my_StructuresData.tolerance_3;
                    break;
                case 3:
                    t_dist_local_z = my_StructuresData.Group4Gap;
                    t_hole_number = my_StructuresData.Group4Count;
                    t_hole_diameter = my_StructuresData.bolt_size_4;
                    t_tolerance = my_StructuresData.tolerance_4;
                    break;
                default:
                    break;
            }

            // Plate joints get a third plane, shifted by half of diameter plus tolerance.
            if (this.my_StructuresData.joint == 1 && this.my_StructuresData.jointProfile == "")
            {
                Spl_SetPlane3.Begin(new CoordinateSystem(new Point(0, -100 + (t_hole_diameter + t_tolerance) / 2, 50), new Vector(0, -1, 0), new Vector(1, 0, 0)));
            }

            /// add point
            #region add point
            if (t_hole_number % 2 != 1) // even
            {
                // Even count: points from ±gap outward, each z combining gap terms with half of
                // diameter plus tolerance.
                PL_PointListTemp.Add(new Point(t_profile_nr_distance, 0, t_dist_local_z + (t_hole_diameter + t_tolerance) / 2));
                PL_PointListTemp.Add(new Point(t_profile_nr_distance, 0, -t_dist_local_z + (t_hole_diameter + t_tolerance) / 2));

                for (int i = 2; i < t_hole_number - 1; i += 2)
                {
                    PL_PointListTemp.Add(new Point(t_profile_nr_distance, 0, t_dist_local_z + i * t_dist_local_z + (t_hole_diameter + t_tolerance) / 2));
                    PL_PointListTemp.Add(new Point(t_profile_nr_distance, 0, -t_dist_local_z - i * t_dist_local_z - (t_hole_diameter + t_tolerance) / 2));
                }


            }
            else
            {
                // Odd count: a single hole with diameter 16 and tolerance 2 lies at z = 9, half of
                // 16 + 2; further holes add multiples of twice the gap.
                PL_PointListTemp.Add(new Point(t_profile_nr_distance, 0, (t_hole_diameter + t_tolerance) / 2));

                for (int i = 1; i < t_hole_number - 1; i += 2)
                {
                    if (i > 1)
                    {
                        PL_PointListTemp.Add(new Point(t_profile_nr_distance, 0, i / 2 * (t_dist_local_z * 2) + (t_hole_diameter + t_tolerance) / 2));
                        PL_PointListTemp.Add(new Point(t_profile_nr_distance, 0, i / 2 * (-t_dist_local_z * 2) - (t_hole_diameter + t_tolerance) / 2));
                    }
                    else
                    {
                        PL_PointListTemp.Add(new Point(t_profile_nr_distance, 0, i * t_dist_local_z * 2 + (t_hole_diameter + t_tolerance) / 2));
                        PL_PointListTemp.Add(new Point(t_profile_nr_distance, 0, i * -t_dist_local_z * 2 + (t_hole_diameter + t_tolerance) / 2));
                    }
                }
            }
            #endregion add point

            /// draw plane
            pelnovel.UI.DrawPlane();

            /// create profiles.
            foreach (Point P_Punkt in PL_PointListTemp)
            {
                // Each cutter runs along y, centred on the point, and is as long as the gap.
                Beam B_Box_Temp = new Beam(new Point(P_Punkt.X, P_Punkt.Y - ActualDistance / 2, P_Punkt.Z), new Point(P_Punkt.X, P_Punkt.Y + ActualDistance / 2, P_Punkt.Z));

                B_Box_Temp.Profile.ProfileString = "1/" + (t_hole_diameter + t_tolerance).ToString();

                // Plate joints place the cutter by its RIGHT plane, profile joints by MIDDLE.
                if (this.my_StructuresData.joint == 1 && this.my_StructuresData.jointProfile == "")
                {
                    B_Box_Temp.Position.Plane = Position.PlaneEnum.RIGHT;
                }
                else
                {
                    B_Box_Temp.Position.Plane = Position.PlaneEnum.MIDDLE;
                }

                pelnovel.Model.PartCut(Par_part, B_Box_Temp);
            }

            // Profile joints get back the rotation they had before the cuts.
            if (this.my_StructuresData.joint == 1 && this.my_StructuresData.jointProfile != "")
            {
                Par_part.Position.Rotation = Rot_PartRotation; // Rotation profile
                Par_part.Modify();
            }

            /// modify
            Spl_SetPlane3.End();
            Spl_SetPlane1.End();
            Spl_SetPlane2.End();
            Spl_SetPlane.End();
        }
        #endregion //Part

        #region Assembly methods
        /// <summary>
        /// Regroups the parts. Every part is first removed from every other part's assembly. The
        /// connection parts are then joined as a subassembly under the first of them. With two
        /// rails, unless createAssembly is 1, Beam2 is joined to Beam1.
        /// </summary>
        private void _Do_assembly()
        {
            int i_assembly_parts = 0;
            int i_outer = 0;
            int i_inner = 0;
            // Placeholder; the first connection part replaces it before it is used.
            Part Par_MainPart = new Beam();

            List<ModelObject> MOL_Parts = new List<ModelObject>();
            // Only exact Beam and ContourPlate joint objects take part; welds, bolts and
            // components are left out.
            MOL_Parts.AddRange(this.Connections.FindAll(_get_script_model_object_is_beam_or_ContourPlate));
            MOL_Parts.Add(this.Beam1);

            if (my_StructuresData.combo1 == 0)
            {
                MOL_Parts.Add(this.Beam2);
            }

            // Loops over every ordered pair of different positions, clearing each part's assembly
            // of every other part, so four parts make twelve calls.
            foreach (Part Par_First in MOL_Parts)
            {
                i_inner = 0;
                foreach (Part Par_Second in MOL_Parts)
                {
                    if (i_outer != i_inner)
                    {
                        _remove_from_assembly(Par_First, Par_Second);
                    }
                    i_inner++;
                }
                i_outer++;
            }

            foreach (Part Par_Part in MOL_Parts)
            {
                // Beams are recognised by model ID and skipped. The first other part becomes the
                // main part, and every later one joins it as a subassembly.
                if (Par_Part.Identifier.ID != this.Beam1.Identifier.ID && Par_Part.Identifier.ID != this.Beam2.Identifier.ID)
                {
                    if (i_assembly_parts == 0)
                    {
                        Par_MainPart = Par_Part;
                    }
                    else
                    {
                        pelnovel.Connection.ConnectPartToPart(Par_Part, Par_MainPart, pelnovel.Constants.ConnectionType.SUBASSEMBLY, new Weld());
                    }
                    i_assembly_parts++;
                }
            }

            // Dialog yes is 0, so only the no choice, 1, keeps the beams apart.
            if (my_StructuresData.createAssembly != 1 && my_StructuresData.combo1 == 0)
            {
                pelnovel.Connection.ConnectPartToPart(this.Beam1, this.Beam2, pelnovel.Constants.ConnectionType.SUBASSEMBLY, new Weld());
            }
        }

        /// <summary>
        /// Removes MO_object from Par_part's assembly tree. It first recurses into each subassembly
        /// through its main part; a false result means MO_object is that subassembly's main part,
        /// so the whole subassembly is removed and the search stops. MO_object is then removed
        /// where it is this assembly's main part or a secondary. Returns false, without Modify,
        /// when the main part is MO_object afterwards; otherwise it stores the change and returns
        /// true.
        /// </summary>
        private bool _remove_from_assembly(Part Par_part, ModelObject MO_object)
        {
            Assembly Ass_Assembly = Par_part.GetAssembly();

            ArrayList AL_Parts = Ass_Assembly.GetSecondaries();
            AL_Parts.Add(Ass_Assembly.GetMainPart());

            foreach (Assembly Ass_SubAssembly in Ass_Assembly.GetSubAssemblies())
            {
                ModelObject MO_MainPart = Ass_SubAssembly.GetMainPart();
                if (!_remove_from_assembly(MO_MainPart as Part, MO_object))
                {
                    Ass_Assembly.Remove(Ass_SubAssembly);
                    break;
                }
            }

            foreach (ModelObject MO_Part in AL_Parts)
            {
                if (MO_Part.Identifier.ID == MO_object.Identifier.ID)
                {
                    Ass_Assembly.Remove(MO_object);
                    break;
                }
            }

            if (Ass_Assembly.GetMainPart().Identifier.ID == MO_object.Identifier.ID)
            {
                return false;
            }

            Ass_Assembly.Modify();
            return true;
        }
        #endregion //Assembly methods
        #endregion //Methods

        #region utilites
        /// <summary>
        /// Hands each dialog field by ref to Input.Def, together with a value, before any modelling
        /// reads the fields. Both class fields get the lookup that _Do_Model treats as "no separate
        /// Class2". The joint row list gets rows 1 to 8, which the row limit in _Do_connection then
        /// trims.
        /// </summary>
        private void _Def_Input(List<InputDefinition> Inputs)
        {
            double d_a_1 = 100;
            pelnovel.Input.Def(ref my_StructuresData.Group1Start, d_a_1);
            pelnovel.Input.Def(ref my_StructuresData.Group2Start, 100);
            pelnovel.Input.Def(ref my_StructuresData.Group3Start, 100);
            pelnovel.Input.Def(ref my_StructuresData.Group4Start, 100);

            pelnovel.Input.Def(ref my_StructuresData.Group1Pitch, 200);
            pelnovel.Input.Def(ref my_StructuresData.Group2Pitch, 200);
            pelnovel.Input.Def(ref my_StructuresData.Group3Pitch, 200);
            pelnovel.Input.Def(ref my_StructuresData.Group4Pitch, 200);

            pelnovel.Input.Def(ref my_StructuresData.Group1Gap, 50);
            pelnovel.Input.Def(ref my_StructuresData.Group2Gap, 50);
            pelnovel.Input.Def(ref my_StructuresData.Group3Gap, 50);
            pelnovel.Input.Def(ref my_StructuresData.Group4Gap, 50);

            pelnovel.Input.Def(ref my_StructuresData.Group1Count, 1);
            pelnovel.Input.Def(ref my_StructuresData.Group2Count, 1);
            pelnovel.Input.Def(ref my_StructuresData.Group3Count, 1);
            pelnovel.Input.Def(ref my_StructuresData.Group4Count, 1);

            pelnovel.Input.Def(ref my_StructuresData.bolt_size_1, 16);
            pelnovel.Input.Def(ref my_StructuresData.bolt_size_2, 16);
            pelnovel.Input.Def(ref my_StructuresData.bolt_size_3, 16);
            pelnovel.Input.Def(ref my_StructuresData.bolt_size_4, 16);

            pelnovel.Input.Def(ref my_StructuresData.bolt_standard_1, "M16");
            pelnovel.Input.Def(ref my_StructuresData.bolt_standard_2, "M16");
            pelnovel.Input.Def(ref my_StructuresData.bolt_standard_3, "M16");
            pelnovel.Input.Def(ref my_StructuresData.bolt_standard_4, "M16");

            pelnovel.Input.Def(ref my_StructuresData.tolerance_1, 2);
            pelnovel.Input.Def(ref my_StructuresData.tolerance_2, 2);
            pelnovel.Input.Def(ref my_StructuresData.tolerance_3, 2);
            pelnovel.Input.Def(ref my_StructuresData.tolerance_4, 2);

            pelnovel.Input.Def(ref my_StructuresData.hole_a_1, 0);
            pelnovel.Input.Def(ref my_StructuresData.hole_a_2, 0);
            pelnovel.Input.Def(ref my_StructuresData.hole_a_3, 0);
            pelnovel.Input.Def(ref my_StructuresData.hole_a_4, 0);

            pelnovel.Input.Def(ref my_StructuresData.hole_b_1, 0);
            pelnovel.Input.Def(ref my_StructuresData.hole_b_2, 0);
            pelnovel.Input.Def(ref my_StructuresData.hole_b_3, 0);
            pelnovel.Input.Def(ref my_StructuresData.hole_b_4, 0);

            pelnovel.Input.Def(ref my_StructuresData.beamProfil, "CS_50/150/3");
            pelnovel.Input.Def(ref my_StructuresData.beamMaterial, "CS_s235jrg2");

            pelnovel.Input.Def(ref my_StructuresData.name, "");
            pelnovel.Input.Def(ref my_StructuresData.Class, StringTable.Lookup(31382));
            pelnovel.Input.Def(ref my_StructuresData.name2, "");
            pelnovel.Input.Def(ref my_StructuresData.Class2, StringTable.Lookup(31382));

            pelnovel.Input.Def(ref my_StructuresData.onPlane, 0);
            pelnovel.Input.Def(ref my_StructuresData.rotation, 0);
            pelnovel.Input.Def(ref my_StructuresData.atDepth, 0);
            pelnovel.Input.Def(ref my_StructuresData.beamStartOffset, 0);
            pelnovel.Input.Def(ref my_StructuresData.beamEndOffset, 0);
            pelnovel.Input.Def(ref my_StructuresData.beamsDistance, 0);
            pelnovel.Input.Def(ref my_StructuresData.beamLength, 0);

            double d_jointLength = 100;
            pelnovel.Input.Def(ref my_StructuresData.jointLength, d_jointLength);
            pelnovel.Input.Def(ref my_StructuresData.jointMaterial, "CS_s235jrg2");
            string s_jointConfFile = "standard";
            pelnovel.Input.Def(ref my_StructuresData.jointConfFile, s_jointConfFile);
            pelnovel.Input.Def(ref my_StructuresData.jointHolesList, "1 2 3 4 5 6 7 8");
        }
        #endregion //utilites
    }
}
