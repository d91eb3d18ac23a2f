/*
 * Builds a bridging support from at least three picked steel parts and one picked point in Tekla
 * Structures. DefineInput collects part identifiers plus the point. Run passes a licence check and
 * then calls TrimParts. TrimParts sorts the parts across the work plane and cuts the middle ones
 * with a plane near the point. It then inserts a plate spanning past the two outer parts and an
 * arm beam at each end of it. Each arm is welded to the plate and can carry a point load. A
 * SetPlane helper is given every point and object as it is made, and its Begin calls switch the
 * work plane between steps.
 */
namespace CS_Trimming_steel_Net_m036
{
    using System.Collections.Generic;
    using System;
    using Tekla.Structures.Datatype;
    using Tekla.Structures.Dialog;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;
    using Tekla.Structures.Model.UI;
    using Tekla.Structures.Plugins;
    using Tekla.Structures;
    using Tekla.Structures.Model.Operations;
    using Tekla.Structures.Catalogs;
    using System.IO;
    using pelnovel;    

    /// <summary>
    /// DEPENDENT ties the plugin instance to its input parts, so Tekla runs it again when they
    /// change.
    /// </summary>
    [Plugin("CS_Trimming_steel_Net_m036")]
    [PluginUserInterface("CS_Trimming_steel_Net_m036.CSTrimmingsteelNetm036Form")]
    [InputObjectDependency(InputObjectDependency.DEPENDENT)]  
    public class CSTrimmingsteelNetm036Plugin : PluginBase
    {
        /// <summary>
        /// TrimParts declares locals named offsetMB and offsetSH, so inside that method these two
        /// constants are not the values read.
        /// </summary>
        public const double offsetMB = 15;
        public const double offsetSH = 00;
        /// <summary>
        /// Default plate thickness. TrimParts uses it when no main beam profile is set, and
        /// CreateMainBeam uses it as the rounding step for the generated plate height.
        /// </summary>
        public const double thicknessMB = 10;
        
        public const double supHandLen = 120;//sup hand lenght

        #region Fields
        
        /// <summary>
        /// Holds the dialog values and the model handle. LoadSelectedObject must run before IsValid
        /// is read in TrimParts.
        /// </summary>
        private PluginSettings data;        
        /// <summary>
        /// Filled by DefineInput. When TrimParts finds it null, it takes the list Run was given
        /// instead.
        /// </summary>
        private List<InputDefinition> inputs;
        
        /// <summary>
        /// Rebuilt on each TrimParts call: the distinct picked parts, later sorted by the minimum Y
        /// of their solids.
        /// </summary>
        private List<Part> Parts;

        #endregion

        #region Constructor

        public CSTrimmingsteelNetm036Plugin(StructuresData data)
        {
            this.data = new PluginSettings(this, data);
        }

        #endregion

        #region Overrides

        public override List<InputDefinition> DefineInput()
        {
            inputs = new List<InputDefinition>();
            Picker picker = new Picker();

            try
            {
                string language = "";

                // The job culture read next and the XS_FIRM folder together pick which prompt
                // texts appear.
                Dialogs.SetSettings(string.Empty);
                string culture = (string)Tekla.Structures.Datatype.Settings.GetValue("XS_JOB_CULTURE");

                TeklaStructuresSettings.GetAdvancedOption("XS_FIRM", ref language);
                // The resource file sits under the folder named by XS_FIRM, so prompts load only
                // when that environment tree holds it.
                language = Path.Combine(language, "Environments/common/macros/modeling/CS_Trimming_steel_Net_m036/CS_Trimming_steel_Net_m036/resources/" + "Resources.resx");

                Localization localization = new Localization(language, culture);
                
                try
                {
                    bool allParts = true;
                    ModelObjectEnumerator models = picker.PickObjects(Picker.PickObjectsEnum.PICK_N_PARTS, localization.GetText("MsgSelectPlates"));
                    
                    // Fewer than three picked objects ends input with a prompt and no point pick.
                    // A later run then sees too few parts and builds nothing.
                    if (models.GetSize() > 2)
                    {
                        while (models.MoveNext())
                        {
                            // A non-part object only clears the flag; the loop still adds the
                            // identifiers of the remaining parts.
                            if (models.Current is Part)
                            {
                                Part part = models.Current as Part;
                                if (part != null)
                                {
                                    inputs.Add(new InputDefinition(part.Identifier));
                                }
                            }
                            else
                            {
                                allParts = false;
                            }
                        }
                        
                        if (allParts)
                        {
                            // The point is always the last input. TrimParts reads every entry
                            // before it as a part identifier.
                            Tekla.Structures.Geometry3d.Point pickPoint = picker.PickPoint(localization.GetText("MsgSelectPoint"));
                            inputs.Add(new InputDefinition(pickPoint));
                        }
                        else
                        {
                            Operation.DisplayPrompt(localization.GetText(StringResolver.GetString(1982)));
                        }
                    }
                    else 
                    {
                        Operation.DisplayPrompt(localization.GetText("MsgLessParts"));
                    }
                }
                catch { }                
            }
            catch { }
            // Runs even when picking failed, because the outer catch blocks swallow every
            // exception, so the first picked part is always looked up (the flag that gates Run)
            // with whatever inputs were gathered.
            data.LoadSelectedObject(inputs);
            return inputs;
        }

        public override bool Run(List<InputDefinition> input)
        {
            try
            {
                bool permissionObtained = false;
                Security security = Security.GetInstance();
                security.SecretProgramNameString = "CS_Trimming_steel_Net_m036";
                security.SecretVersionNumberString = "1.0.1.0";

                // obtain permission to run
                permissionObtained = security.ObtainPermission();
                
                if (permissionObtained)
                {
                    TrimParts(input);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                Operation.DisplayPrompt(ex.Message);
                return false;
            }


            // Returns true even when permission was refused or the inputs were too few. A caught
            // exception returns false above.
            return true;
        }

        /// <summary>
        /// The modelling that the licence check in Run guards: the middle parts cut near the picked
        /// point, the bridging plate, the two arms, their welds and the optional point loads.
        /// </summary>
        internal void TrimParts(List<InputDefinition> input)
        {
            // Defaults are applied before any setting is read, so dialog fields left unset fall
            // back to plugin defaults.
            data.ApplyDefaultValues();
            Parts = new List<Part>();            
            {
                {
                    // The inputs field is null when this instance did not run DefineInput, for
                    // example when the model runs the plugin again. The list Run received is then
                    // loaded instead.
                    if (inputs == null)
                    {
                        inputs = input;
                        data.LoadSelectedObject(inputs);                        
                    }                    

                    if (data.IsValid)
                    {
                        int inputcount = input.Count;
                        int partsCount;
                        int i = 0;
                        List<int> ids = new List<int>();
                        SetPlane setPlane = new SetPlane(data.TeklaModel);
                        // Stops one short of the end because the final input is the picked point,
                        // not a part.
                        for (; i < inputcount - 1; i++)
                        {
                            Identifier identifier = input[i].GetInput() as Identifier;
                            Part part = (Part)data.TeklaModel.SelectModelObject(identifier);
                            // A part picked twice is kept once. After this, three picks of only
                            // two distinct parts fail the check below and nothing is built.
                            if (!ids.Contains(part.Identifier.ID))
                            {
                                Parts.Add(part);
                                ids.Add(part.Identifier.ID);
                                setPlane.AddModelObjects(part);
                            }
                        }

                        partsCount = Parts.Count;
                        
                        if (partsCount > 2)
                        {
                            Tekla.Structures.Geometry3d.Point pickPoint = (Tekla.Structures.Geometry3d.Point)input[inputcount - 1].GetInput();

                            setPlane.AddPoints(pickPoint);
                            // Parts[1] is taken in pick order here, before sorting. Its axis sets
                            // the first work plane.
                            CoordinateSystem coordinateSystem = Parts[1].GetCoordinateSystem();
                            Tekla.Structures.Geometry3d.Vector vector = coordinateSystem.AxisX;
                            vector.Normalize();
                            
                            // Turns the normalised X axis by 90° in the XY plane. For example, an
                            // X axis of (1,0,0) gives (0,-1,0), so the Y axis passed to Begin is
                            // (0,1,0): horizontal and across the part.
                            vector = new Vector(vector.Y, -vector.X, 0);
                            coordinateSystem.AxisX.Normalize();

                            setPlane.Begin(coordinateSystem.Origin, coordinateSystem.AxisX, -1*vector);

                            // Sorts ascending by solid minimum Y. Parts[0] and the last part
                            // become the two outer parts, and every part between them is a middle
                            // part to cut.
                            Parts.Sort(partsCompare);

                            // Half the arm length. An arm of 120 gives 60 on each side of the
                            // arm's centre.
                            double offsetMB = data.SupHandLength / 2;
                            double thicknessMB;
                            // With no main beam profile set, the default of 10 is used. This
                            // matches the thickness CreateMainBeam writes into the plate profile
                            // it generates.
                            if (data.MainBeamProfile != "")
                            {
                                thicknessMB = GetProperty(data.MainBeamProfile, StringResolver.GetString(82));
                            }
                            else
                            {
                                thicknessMB = CSTrimmingsteelNetm036Plugin.thicknessMB;
                            }

                            // GetProperty returns -1 when the profile lists no such symbol. This
                            // value also lifts the arm heights and sets how far the load sits
                            // below each arm.
                            double offsetSH = GetProperty(data.SupHandProfile, StringResolver.GetString(82));

                            double maxPointX = 0;
                            Tekla.Structures.Geometry3d.Point capPoint1 = new Tekla.Structures.Geometry3d.Point();
                            Tekla.Structures.Geometry3d.Point capPoint2 = new Tekla.Structures.Geometry3d.Point();
                            
                            Solid getSolid = Parts[1].GetSolid();
                            double xPointp = pickPoint.X;
                            // How far each end of the plate reaches past an outer part's face in
                            // Y.
                            double xPointm = data.SupHandOffset + offsetSH;
                            // Uses the LENGTH report property when it exists. Otherwise it falls
                            // back to the X extent of the solid, read in the work plane set above.
                            if (!Parts[1].GetReportProperty("LENGTH", ref maxPointX))
                            {
                                maxPointX = Math.Abs(getSolid.MaximumPoint.X - getSolid.MinimumPoint.X);
                            }

                            bool onSiteBool;
                            Tekla.Structures.Geometry3d.Point onBeamPoint = new Tekla.Structures.Geometry3d.Point();
                            // если точка нажатия по X в первой половине длины суппорта
                            if (Compare.LE(pickPoint.X, maxPointX / 2))
                            {
                                // Moves the cut away from the pick, toward the far end. For
                                // example, a pick at X=300 on a 2000 long part, with an offset of
                                // 15 and a thickness of 10, puts the cut at X=325.
                                xPointp += data.MainBeamOffset + thicknessMB;
                                onBeamPoint = new Tekla.Structures.Geometry3d.Point(xPointp, pickPoint.Y, pickPoint.Z);
                                setPlane.AddPoints(onBeamPoint);
                                onSiteBool = true;
                            }
                            // если точка нажатия по X во второй половине длины суппорта
                            else
                            {
                                xPointp -= data.MainBeamOffset + thicknessMB;
                                onBeamPoint = new Tekla.Structures.Geometry3d.Point(xPointp, pickPoint.Y, pickPoint.Z);
                                setPlane.AddPoints(onBeamPoint);
                                onSiteBool = false;
                            }

                            Tekla.Structures.Model.Plane plane = new Tekla.Structures.Model.Plane();
                            // Both planes are YZ planes through onBeamPoint. Swapping the X and Y
                            // axes flips the plane's normal from -X to +X, so each half cuts the
                            // opposite side.
                            if (Compare.LE(pickPoint.X, maxPointX / 2))
                            {
                                plane.AxisY = new Vector(0, -100, 0);
                                plane.AxisX = new Vector(0, 0, -100);
                            }
                            else
                            {
                                plane.AxisX = new Vector(0, -100, 0);
                                plane.AxisY = new Vector(0, 0, -100);
                            }
                            
                            plane.Origin = onBeamPoint;
                            // Only the middle parts get the cut. The two outer parts stay whole.
                            CutAllParts(plane, setPlane);                            
                            Part partP = Parts[partsCount-1];
                            setPlane.AddModelObjects(partP);
                            Part sideMB = getSupport(Parts);
                            // The plate's Z is one plate thickness below the lowest middle part,
                            // as chosen by getSupport.
                            double capPoint1ZCoord = sideMB.GetSolid().MinimumPoint.Z - thicknessMB;
                            getSolid = Parts[0].GetSolid();
                            // The plate runs in Y past the outer faces of the two outer parts by
                            // SupHandOffset plus the arm thickness at each end.
                            capPoint1 = new Tekla.Structures.Geometry3d.Point(pickPoint.X,
                                getSolid.MaximumPoint.Y + xPointm, capPoint1ZCoord);
                            capPoint2 = new Tekla.Structures.Geometry3d.Point(pickPoint.X,
                                partP.GetSolid().MinimumPoint.Y - xPointm, capPoint1ZCoord);
                            setPlane.AddPoints(capPoint1,capPoint2);

                            // After this swap, capPoint1 has the smaller Y when the pick is in the
                            // near half and the larger Y otherwise. That fixes which end gets the
                            // first arm.
                            if (onSiteBool==true && Compare.GE(capPoint1.Y, capPoint2.Y) ||
                                onSiteBool==false && Compare.LE(capPoint1.Y, capPoint2.Y))
                            {
                                Point swap = capPoint1;
                                capPoint1 = capPoint2;
                                capPoint2 = swap;
                            }

                            // Moves the work plane to capPoint1. In the far-half case the axes are
                            // reversed.
                            if (onSiteBool == true)
                            {
                                Tekla.Structures.Geometry3d.Vector Axis = new Tekla.Structures.Geometry3d.Vector(100, 0, 0);
                                Tekla.Structures.Geometry3d.Vector Axis2 = new Tekla.Structures.Geometry3d.Vector(0, 100, 0);
                                setPlane.Begin(capPoint1, Axis, Axis2);
                            }
                            else
                            {
                                Tekla.Structures.Geometry3d.Vector Axis = new Tekla.Structures.Geometry3d.Vector(-100, 0, 0);
                                Tekla.Structures.Geometry3d.Vector Axis2 = new Tekla.Structures.Geometry3d.Vector(0, -100, 0);
                                setPlane.Begin(capPoint1, Axis, Axis2);
                                // Only in the far-half case are the parts sorted again, before
                                // Parts[0] and the last part give the arm heights below.
                                Parts.Sort(partsCompare);
                            }
                            Beam mainBeam = new Tekla.Structures.Model.Beam();

                            double topPartZCoord = Parts[0].GetSolid().MaximumPoint.Z + offsetSH;
                            double bottomPartZCoord = Parts[partsCount-1].GetSolid().MaximumPoint.Z + offsetSH;

                            // The plate is placed at the higher of the two outer parts' tops. For
                            // example, tops of 200 and 180 with a lift of 8 give 208 and 188, so
                            // 208 is passed.
                            if (Compare.GT(topPartZCoord, bottomPartZCoord))
                            {
                                mainBeam = CreateMainBeam(capPoint1, capPoint2, topPartZCoord);
                            }
                            else
                            {
                                mainBeam = CreateMainBeam(capPoint1, capPoint2, bottomPartZCoord);
                            }
                            setPlane.AddModelObjects(mainBeam);
                            // The main-beam thickness is passed as the spacing, so the first arm's
                            // centre is shifted half a thickness one way. The second arm's centre
                            // is shifted the other way.
                            Beam firstArm = CreateSupHand(offsetMB, thicknessMB, offsetSH, capPoint1, topPartZCoord, setPlane, true);
                            
                            Vector Axiss = new Tekla.Structures.Geometry3d.Vector(-100, 0, 0);
                            Vector Axiss2 = new Tekla.Structures.Geometry3d.Vector(0, -100, 0);
                            
                            // The work plane is moved to capPoint2, with reversed axes, before the
                            // second arm is placed there.
                            setPlane.Begin(capPoint2, Axiss, Axiss2);
                            Beam secondArm = CreateSupHand(offsetMB, thicknessMB, offsetSH, capPoint2, bottomPartZCoord, setPlane, false);

                            setPlane.AddModelObjects(firstArm,secondArm);
                            setPlane.End();

                            // The plate is the main object of both welds and each arm is the
                            // secondary object. The welds are made after both arms are inserted.
                            Weld firstArmWeld = CreateWeld(mainBeam, firstArm);
                            Weld secondArmWeld = CreateWeld(mainBeam, secondArm);
                            setPlane.AddModelObjects(firstArmWeld,secondArmWeld);

                            LoadPoint loadPoint = new LoadPoint();
                            setPlane.End();
                            setPlane.End();
                            
                        }
                    }
                    
                }
            }
        }

        #endregion

        #region Model modification methods

        /// <summary>
        /// Inserts the bridging plate from start to end, with its properties taken from the
        /// settings.
        /// </summary>
        public Beam CreateMainBeam(Tekla.Structures.Geometry3d.Point startPoint, Tekla.Structures.Geometry3d.Point endPoint, double point_Z)
        {
            Beam beam = new Beam();

            // Without a main beam profile, one is generated: a plate whose height is the target Z
            // less half the arm profile's H, rounded up to a multiple of the thickness. For
            // example, 243 with H=100 gives 193, then 190, then 200, so the profile becomes
            // "PL200*10".
            if (data.MainBeamProfile == "")
            {
                double _zMB = point_Z - GetProperty(data.SupHandProfile,"H") / 2;
                point_Z = (_zMB);
                double mult = Math.Round(point_Z / thicknessMB);
                {
                    mult *= (thicknessMB);
                    if (mult < point_Z)
                    { mult += thicknessMB; }
                    // Writing this back to data.MainBeamProfile means later calls in the same run reuse
                    // this generated profile.
                    data.MainBeamProfile = "PL" + mult + "*" + thicknessMB;
                }
            }
                
            beam.Profile.ProfileString = data.MainBeamProfile;
            beam.Material.MaterialString = data.MainBeamMaterial;
            beam.Name = data.NameMBeam;
                                
            beam.Class = data.ClassMBeam;			
            beam.StartPoint = startPoint;
            beam.EndPoint = endPoint;
            beam.Position.Plane = Position.PlaneEnum.RIGHT;
            beam.Position.Rotation = Position.RotationEnum.TOP;
            beam.Position.Depth = Position.DepthEnum.FRONT;
            beam.PartNumber.Prefix = data.PrefixMainBeam;
            beam.PartNumber.StartNumber = data.StartNumMBeam;
            beam.AssemblyNumber.Prefix = data.Prefix2MainBeam;
            beam.AssemblyNumber.StartNumber = data.StartNum2MBeam;
            beam.Insert();
            // The comment user property is set after Insert, once the beam exists in the model.
            beam.SetUserProperty("Comment", data.CommentMBeam);
            return beam;
        }

        /// <summary>
        /// Looks up a numeric parameter of a catalog profile by its symbol. If several match, the
        /// last one wins. If none match, -1 is returned, and callers use that value directly.
        /// </summary>
        public double GetProperty(string profile, string property)
        {
            double result = -1;
            LibraryProfileItem libraryProfileIte = new LibraryProfileItem();
            libraryProfileIte.Select(profile);

            foreach (ProfileItemParameter param in libraryProfileIte.aProfileItemParameters)
            {
                if (param.Symbol == property)
                {
                    result = param.Value;
                }
            }
            return result;
            }

        /// <summary>
        /// Inserts one arm beam between the given points, with its profile, material, numbering and
        /// position taken from the arm settings.
        /// </summary>
        public Beam CreateSupHand(Tekla.Structures.Geometry3d.Point startPoint, Tekla.Structures.Geometry3d.Point endPoint)
        {
            Beam beam = new Beam();
            beam.Profile.ProfileString = data.SupHandProfile;
            beam.Material.MaterialString = data.SupHandMaterial;
            beam.Name = data.NameSupHand;
            beam.Class = data.ClassSupHand;
                                
            beam.StartPoint = startPoint;
            beam.EndPoint = endPoint;
            beam.Position.Plane = Position.PlaneEnum.LEFT;
            beam.Position.Rotation = Position.RotationEnum.BELOW;
            beam.Position.Depth = Position.DepthEnum.BEHIND;
            beam.PartNumber.Prefix = data.PrefixSupHand;
            beam.PartNumber.StartNumber = data.StartNumSHand;
            beam.AssemblyNumber.Prefix = data.Prefix2SupHand;
            beam.AssemblyNumber.StartNumber = data.StartNum2SHand;
            beam.Insert();
            beam.SetUserProperty("Comment", data.CommentSupHand);
            return beam;
        }
        
        /// <summary>
        /// distOne is half the arm length, distBet is the plate thickness and consoleLen is the
        /// load drop. The arm lies along X at height motherLengthUp through P. For example, with
        /// P.X=325, distOne=60 and distBet=10, side true gives an arm from 390 to 270, and side
        /// false gives one from 380 to 260.
        /// </summary>
        private Beam CreateSupHand(double distOne, double distBet, double consoleLen, Tekla.Structures.Geometry3d.Point P, double motherLengthUp, SetPlane setPlane, bool side)
        {
            Beam arm = new Beam();

            Point armStart = new Tekla.Structures.Geometry3d.Point();
            Point armEnd = new Tekla.Structures.Geometry3d.Point();
            if (side)
            {
                armStart = new Tekla.Structures.Geometry3d.Point(P.X + distOne + distBet / 2, P.Y, motherLengthUp);
                armEnd = new Tekla.Structures.Geometry3d.Point(P.X - distOne + distBet / 2, P.Y, motherLengthUp);
            }
            else
            {
                armStart = new Tekla.Structures.Geometry3d.Point(P.X + distOne - distBet / 2, P.Y, motherLengthUp);
                armEnd = new Tekla.Structures.Geometry3d.Point(P.X - distOne - distBet / 2, P.Y, motherLengthUp);
            }

            Tekla.Structures.Geometry3d.Point[] points = new Tekla.Structures.Geometry3d.Point[]
            {
                armStart,
                armEnd
            };
            setPlane.AddPoints(points);
                
            arm = CreateSupHand(armStart, armEnd);

            LoadPoint loadPtr;
            // A setting of 0 adds a point load to the arm. Any other value adds none.
            if (data.CreatePointLoad == 0)
            {
                loadPtr = createSupHandLoad(armStart, armEnd, GetProperty(data.SupHandProfile, "tw"), consoleLen, arm.Identifier);
                setPlane.AddModelObjects(loadPtr);
            }
            return arm;
        }

        public void CutAllParts(Tekla.Structures.Model.Plane plane, SetPlane setPlane)
        {
            // Starts at 1 and stops before the last index, so with three parts only Parts[1] is
            // cut.
            for (int i = 1; i < Parts.Count - 1; i++)
            {
                CutPlane cutPLMB = new Tekla.Structures.Model.CutPlane();
                cutPLMB.Father = Parts[i];
                cutPLMB.Plane = plane;
                cutPLMB.Insert();
                setPlane.AddModelObjects(cutPLMB);
            }
        }


        /// <summary>
        /// Orders parts by the minimum Y of their solids. Equal values return 0, and List.Sort may
        /// then leave those parts in either order.
        /// </summary>
        private int partsCompare(Part first, Part second)
        {
            int result = 0;
            if (first.GetSolid().MinimumPoint.Y > second.GetSolid().MinimumPoint.Y)
            {
                result = 1;
            }
            else if (first.GetSolid().MinimumPoint.Y < second.GetSolid().MinimumPoint.Y)
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Builds the weld from the weld settings. Contour and finish are integers cast straight to
        /// the enums, so the stored values must follow the enum numbering.
        /// </summary>
        private Weld CreateWeld(Beam mainObject, Beam secondaryObject)
        {
            Weld weld = new Weld();
            weld.MainObject = mainObject;
            weld.SecondaryObject = secondaryObject;
                #region main properties
            weld.Position = Weld.WeldPositionEnum.WELD_POSITION_MINUS_X;
            weld.SizeAbove = data.WeldingSizeAbove;
                #endregion

                #region connection properties
            weld.SizeBelow = data.WeldingSizeBelow;
            weld.TypeAbove = GetWeldType(data.WeldingTypeAbove);
            weld.TypeBelow = GetWeldType(data.WeldingTypeBelow);
            weld.AngleAbove = data.WeldingAngleAbove;
            weld.AngleBelow = data.WeldingAngleBelow;
            weld.ContourAbove = (Weld.WeldContourEnum)data.WeldingContourAbove;
            weld.ContourBelow = (Weld.WeldContourEnum)data.WeldingContourBelow;
            // welded edge
            weld.FinishAbove = (Weld.WeldFinishEnum)data.WeldingFinishAbove;
            weld.FinishBelow = (Weld.WeldFinishEnum)data.WeldingFinishBelow;
            // length
            weld.LengthAbove = data.WeldingLengthAbove;
            weld.LengthBelow = data.WeldingLengthBelow;
            // pitch
            weld.PitchAbove = data.WeldingPitchAbove;
            weld.PitchBelow = data.WeldingPitchBelow;
            // intermittent options
            weld.AroundWeld = (data.WeldingEdge == 0);
            weld.ShopWeld = (data.WeldingShop == 1);
            weld.RootFaceAbove = data.WeldingRFT;
            weld.RootFaceBelow = data.WeldingRFT;

            // With stitching on, two nonzero pitches give a staggered weld, one gives a chain weld
            // and none gives a continuous weld. With stitching off, any nonzero pitch gives a
            // chain weld.
            if (data.WeldingStitch == 1)
            {
                if (Compare.NE(weld.PitchAbove, 0) && Compare.NE(weld.PitchBelow, 0))
                {
                    weld.IntermittentType = Weld.WeldIntermittentTypeEnum.STAGGERED_INTERMITTENT;
                }
                else if (Compare.NE(weld.PitchAbove, 0) || Compare.NE(weld.PitchBelow, 0))
                {
                    weld.IntermittentType = Weld.WeldIntermittentTypeEnum.CHAIN_INTERMITTENT;
                }
                else
                {
                    weld.IntermittentType = Weld.WeldIntermittentTypeEnum.CONTINUOUS;
                }
            }
            else
            {
                if (Compare.NE(weld.PitchAbove, 0) || Compare.NE(weld.PitchBelow, 0))
                {
                    weld.IntermittentType = Weld.WeldIntermittentTypeEnum.CHAIN_INTERMITTENT;
                }
                else
                {
                    weld.IntermittentType = Weld.WeldIntermittentTypeEnum.CONTINUOUS;
                }
            }
                #endregion

            // additional properties
            weld.ReferenceText = data.WeldingText;
            weld.EffectiveThroatAbove = data.WeldingEfThroat;
            weld.EffectiveThroatBelow = data.WeldingEfThroat;
            weld.RootOpeningAbove = data.WeldingRootOpening;
            weld.RootOpeningBelow = data.WeldingRootOpening;
            weld.ConnectAssemblies = (data.WeldingConnect == 1);

            weld.Insert();
            return weld;
        }

        /// <summary>
        /// Maps a list index to a weld type. Any index outside 0 to 26 falls through and returns
        /// WELD_TYPE_NONE.
        /// </summary>
        private BaseWeld.WeldTypeEnum GetWeldType(int selIndex)
        {
            BaseWeld.WeldTypeEnum result = BaseWeld.WeldTypeEnum.WELD_TYPE_NONE;
            switch (selIndex)
            {
                case 0:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_NONE;
                    break;
                case 1:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_FILLET;
                    break;
                case 2:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_BEVEL_GROOVE_SINGLE_V_BUTT;
                    break;
                case 3:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_BEVEL_GROOVE_SINGLE_BEVEL_BUTT;
                    break;
                case 4:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_SQUARE_GROOVE_SQUARE_BUTT;
                    break;
                case 5:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_SINGLE_V_BUTT_WITH_BROAD_ROOT_FACE;
                    break;
                case 6:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_SINGLE_BEVEL_BUTT_WITH_BROAD_ROOT_FACE;
                    break;
                case 7:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_U_GROOVE_SINGLE_U_BUTT;
                    break;
                case 8:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_J_GROOVE_J_BUTT;
                    break;
                case 9:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_FLARE_V_GROOVE;
                    break;
                case 10:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_FLARE_BEVEL_GROOVE;
                    break;
                case 11:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_EDGE_FLANGE;
                    break;
                case 12:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_CORNER_FLANGE;
                    break;
                case 13:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_PLUG;
                    break;
                case 14:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_BEVEL_BACKING;
                    break;
                case 15:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_SPOT;
                    break;
                case 16:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_SEAM;
                    break;
                case 17:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_SLOT;
                    break;
                case 18:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_PARTIAL_PENETRATION_SINGLE_BEVEL_BUTT_PLUS_FILLET;
                    break;
                case 19:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_PARTIAL_PENETRATION_SQUARE_GROOVE_PLUS_FILLET;
                    break;
                case 20:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_MELT_THROUGH;
                    break;
                case 21:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_STEEP_FLANKED_BEVEL_GROOVE_SINGLE_V_BUTT;
                    break;
                case 22:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_STEEP_FLANKED_BEVEL_GROOVE_SINGLE_BEVEL_BUTT;
                    break;
                case 23:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_EDGE;
                    break;
                case 24:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_ISO_SURFACING;
                    break;
                case 25:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_FOLD;
                    break;
                case 26:
                    result = BaseWeld.WeldTypeEnum.WELD_TYPE_INCLINED;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Places the load at the arm's X midpoint, half the web thickness back from the arm line
        /// in Y and consoleLen below it. The Z force is MagnitudeZ times 1000, so 5 gives 5000.
        /// </summary>
        private LoadPoint createSupHandLoad(Tekla.Structures.Geometry3d.Point startPoint, Tekla.Structures.Geometry3d.Point endPoint,
            double dist, double consoleLen, Identifier identifier)
        {
            
            LoadPoint loadPoint = new LoadPoint();
            loadPoint.Position = new Tekla.Structures.Geometry3d.Point((startPoint.X + endPoint.X) / 2,
                startPoint.Y - dist / 2,
                startPoint.Z - consoleLen);
            loadPoint.P = new Tekla.Structures.Geometry3d.Vector(0, 0, data.MagnitudeZ * 1000);
            loadPoint.Moment = new Tekla.Structures.Geometry3d.Vector(0, 0, 0);
            loadPoint.AutomaticPrimaryAxisWeight = true;
            loadPoint.BoundingBoxDx = 500;
            loadPoint.BoundingBoxDy = 500;
            loadPoint.BoundingBoxDz = 500;
            loadPoint.LoadDispersionAngle = 0;
            loadPoint.PartNames = Load.LoadPartNamesEnum.LOAD_PART_NAMES_INCLUDE;
            loadPoint.PrimaryAxisDirection = new Tekla.Structures.Geometry3d.Vector(1, 0, 0);
            loadPoint.Spanning = Load.LoadSpanningEnum.LOAD_SPANNING_DOUBLE;
            loadPoint.Weight = 0.5;
            // The load is attached to the arm through its identifier, which is why the arm must be
            // inserted first.
            loadPoint.FatherId = identifier;
            loadPoint.CreateFixedSupportConditionsAutomatically = false;
            loadPoint.Insert();
            return loadPoint;
        }

        /// <summary>
        /// Returns the middle part whose solid reaches lowest in Z. The strict comparison keeps the
        /// earlier part on a tie, and with three parts Parts[1] is returned without any comparison.
        /// </summary>
        private Part getSupport(List<Part> partList)
        {
            Part result = partList[1];
            for (int i = 2; i < partList.Count - 1; i++)
            {
                if (Compare.LT(partList[i].GetSolid().MinimumPoint.Z, result.GetSolid().MinimumPoint.Z))
                {
                    result = partList[i];
                }
            }
            return result;
        }

        #endregion    
    }
}
