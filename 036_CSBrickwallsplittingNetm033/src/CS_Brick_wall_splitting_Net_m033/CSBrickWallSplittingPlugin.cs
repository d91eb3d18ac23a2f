/*
 * Splits a picked wall part into brick parts that are cut around openings and cutting parts, which
 * are chosen by class and name filters from the settings. Run passes a licence check, then
 * SplitWall hands the wall to EqualsSelected. That method sets a work plane at the wall, gathers
 * cut lines and parts, builds the wall outline polygons, copies the cutting beams, splits each
 * polygon into pieces and creates a plate or beam per piece. Each brick gets copies of the wall's
 * cuts, the embedded parts inside it, user attributes and a connection to the wall. The steps
 * share fields such as Wall, the cached WallSolid, wallCS and TempTestModelObjects, so their order
 * matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using Tekla.Structures.Solid;
using TS = Tekla.Structures;
using TsPolygon = Tekla.Structures.Model.Polygon;
using ConnectionType = pelnovel.Constants.ConnectionType;


namespace CS_Brick_wall_splitting_Net_m033
{

    /// <summary>
    /// GEOMETRY_DEPENDENT makes Tekla run the plugin again when the geometry of its input part
    /// changes. The user interface attribute names the form class that edits the settings this
    /// plugin reads through PluginSettings.
    /// </summary>
    [InputObjectDependency(Tekla.Structures.Plugins.PluginBase.InputObjectDependency.GEOMETRY_DEPENDENT)]
    [Plugin("CS_Brick_wall_splitting_Net_m033")]
    [PluginUserInterface("CS_Brick_wall_splitting_Net_m033.CSBrickWallSplittingForm")]

    public class CSBrickWallSplittingPlugin : PluginBase 
    {
        /// <summary>
        /// Settings wrapper built in the constructor from the StructuresData Tekla passes in. It
        /// supplies the selected wall, the class and name filter strings, the connection choices
        /// and every naming option that the creation steps read.
        /// </summary>
        PluginSettings data;

        /// <summary>
        /// Input list produced by DefineInput. SplitWall tests it for null to learn whether
        /// DefineInput ran on this instance; if it did not, SplitWall replaces it with the run
        /// input.
        /// </summary>
        List<InputDefinition> aix;
        private Model model;
        /// <summary>
        /// Read by FindCuttingParts: only while this is false are parts searched in the model. When
        /// it is true, the found list stays empty and so no parts are gathered. EqualsSelected is
        /// only reached after SplitWall sets it to false.
        /// </summary>
        bool blniscale;
        /// <summary>
        /// Backing value for wallWidth. 0.0 means the thickness has not been measured yet, so the
        /// first read of wallWidth fills it from WallSolid.
        /// </summary>
        double dblScaleFactor;
        /// <summary>
        /// Cache behind WallSolid. Between the constructor and the first read it stays null, and
        /// the first read fills it from Wall.GetSolid().
        /// </summary>
        Solid wallSolid;
        /// <summary>
        /// Children of the wall (cut planes, boolean parts, fittings and anything else GetChildren
        /// returns). They are collected at the end of GetWallPolygon and copied onto every brick by
        /// CopyWallCutsToBrick. EqualsSelected recreates the list on each call, so it must run
        /// before any brick is made.
        /// </summary>
        List<ModelObject> TempTestModelObjects;
        /// <summary>
        /// Coordinate system at the picked wall point, with its X and Y axes along X and Y of the
        /// plane that is current when it is built. CopyWallCutsToBrick and SortPartsAssembly_Part
        /// set it as the work plane while they insert copied cuts.
        /// </summary>
        CoordinateSystem wallCS;
        CoordinateSystem LCS;

        /// <summary>
        /// The part being split. EqualsSelected assigns it. WallSolid, wallWidth, GetWallPolygon,
        /// CreateBrickBeam and the component data setters all read it.
        /// </summary>
        Part Wall;
        List<Part> openings;
        List<Part> cuttings;
        /// <summary>
        /// Collects every brick created by FindSitchPartsHeight or FindSitchPartsWidth.
        /// ConnectResultsToWall then connects the whole list to the wall.
        /// </summary>
        List<ModelObject> TempPartList;
        /// <summary>
        /// Receives the inserted copies of the cutting beams from CopyCuttingBeams. The same list
        /// is passed as cuttingParts to brick creation and to the final wall connection.
        /// </summary>
        List<Part> AllpartsCut;

        List<CutObject> myCutObjects;


        /// <summary>
        /// Only prepares empty lists and cleared caches; no model access happens here.
        /// dblScaleFactor 0.0 and wallSolid null mark the thickness and the solid as not yet read.
        /// </summary>
        public CSBrickWallSplittingPlugin(StructuresData data)
        {
            this.data = new PluginSettings(this, data);
            Wall = null;
            openings = new List<Part>();
            cuttings = new List<Part>();
            TempPartList = new List<ModelObject>();
            AllpartsCut = new List<Part>();

            myCutObjects = new List<CutObject>();

            blniscale = false;
            dblScaleFactor = 0.0;
            wallSolid = null;
        }

        #region PluginCore 

        /// <summary>
        /// Asks the user to pick one part and wraps its Identifier as the single input. If picking
        /// throws, the exception is swallowed and the list stays empty. In both cases the list goes
        /// to data.GetCutList and is kept in aix, which tells SplitWall later that input was
        /// already handled.
        /// </summary>
        public override List<InputDefinition> DefineInput()
        {
            aix = new List<InputDefinition>();
            Tekla.Structures.Model.UI.Picker carro = new Tekla.Structures.Model.UI.Picker();
            try
            {
                ModelObject pickedobj = carro.PickObject(Tekla.Structures.Model.UI.Picker.PickObjectEnum.PICK_ONE_PART, PayloadLoader.LookupValue(22811));
                InputDefinition wallidd = new InputDefinition(pickedobj.Identifier);
                aix.Add(wallidd);
            }
            catch { }

            data.GetCutList(aix);

            return this.aix;
        }

        /// <summary>
        /// Returns true on every path. Exceptions from the licence objects or from splitting are
        /// caught here, and their text goes only into a local string. When ObtainPermission returns
        /// false, SplitWall is not called and the model is left as it is.
        /// </summary>
        public override bool Run(List<InputDefinition> input)
        {
            try
            {
                // The program name and version strings must be set on the shared Security instance
                // before ObtainPermission is asked, because the check runs against them.
                pelnovel.Security cls_Security = pelnovel.Security.GetInstance();
                cls_Security.SecretProgramNameString = PayloadLoader.LookupValue(22799);
                cls_Security.SecretVersionNumberString = PayloadLoader.LookupValue(22870);

                bool blnLicenseIsvalid = cls_Security.ObtainPermission();
                if (blnLicenseIsvalid == true)
                {
                    SplitWall(input);
                }
            }
            catch (Exception Exc)
            {
                string x = Exc.ToString();
            }
            return true;

        }

        /// <summary>
        /// The job that the licence check in Run guards: takes the wall from the input and splits
        /// it.
        /// </summary>
        internal void SplitWall(List<InputDefinition> input)
        {
            // A beam 10 units long on the X axis is inserted and deleted again before any wall
            // data is read. Its class and profile come from the lookup table, and it does not
            // remain in the model.
            Beam testbeam = new Beam();
            testbeam.Class = PayloadLoader.LookupValue(22868);
            testbeam.StartPoint = new Point(0, 0, 0);
            testbeam.EndPoint = new Point(10, 0, 0);
            testbeam.Profile.ProfileString = PayloadLoader.LookupValue(22877);
            testbeam.Insert();
            testbeam.Delete();

            // When DefineInput has not run on this instance, aix is still null. The run input then
            // stands in for the picked list, and the settings re-read their cut list from it.
            if (this.aix == null)
            {
                this.aix = input;
                data.GetCutList(input);
            }

            // Splitting starts only when the settings report both a wall and a pick point and
            // WallSelected is non-null. EqualsSelected further needs that object to be a Part, or
            // it does nothing.
            if (data.IsWallandPickPointChosen == true)
            {
                ModelObject mdlobj = data.WallSelected;
                if (mdlobj != null)
                {
                    blniscale = false;
                    EqualsSelected(mdlobj);
                }
            }
        }

        public void SelectCutList()
        {
        }



        #region Accesses
        /// <summary>
        /// Creates the Model connection lazily on first use and reuses it for selectors, work plane
        /// handlers, SetPlane and the polygon intersection helper.
        /// </summary>
        public Model Model
        {
            get
            {
                if (this.model == null)
                {
                    this.model = new Model();
                }
                return model;
            }
        }


        /// <summary>
        /// Reads the wall solid once and returns the cached object after that. Nothing in this
        /// class resets wallSolid after the constructor, so every bounding box and the thickness
        /// come from the coordinates that were current at the first read.
        /// </summary>
        public Solid WallSolid
        {
            get
            {
                if (wallSolid == null && Wall != null)
                {
                    wallSolid = Wall.GetSolid();
                }
                return wallSolid;
            }
        }


        #endregion



        #region Main Execution



        /// <summary>
        /// Maps a settings integer to a connection type: 1 gives CAST_UNIT, 2 WELD and 3
        /// SUBASSEMBLY. Any other value, including 0 or a negative number, gives
        /// CREATE_NO_CONNECTION. For example, WallToBrickConnection = 2 makes ConnectResultsToWall
        /// weld the bricks.
        /// </summary>
        public ConnectionType GetConnectionType(int connectionInteger)
        {
            switch (connectionInteger)
            {
                case 1:
                    return ConnectionType.CAST_UNIT;
                case 2:
                    return ConnectionType.WELD;
                case 3:
                    return ConnectionType.SUBASSEMBLY;
                default:
                    return ConnectionType.CREATE_NO_CONNECTION;

            }
        }

        /// <summary>
        /// Runs the whole split for one part. It parses the filters, sets the work plane at the
        /// wall, gathers openings, cutting parts and openings to copy, builds the outline polygons,
        /// copies the cutting beams, creates bricks per piece, connects them, and restores the
        /// plane last. Every geometry step between setPlane.Begin and setPlane.End works in that
        /// plane, with local Z treated as the wall thickness direction.
        /// </summary>
        private void EqualsSelected(ModelObject mdlobj)
        {
            TempTestModelObjects = new List<ModelObject>();

            Part modelobj = mdlobj as Part;

            if (modelobj != null)
            {
                Wall = modelobj;

                // Three filter pairs are parsed: openings, cutting parts, and openings to copy
                // onto bricks. In each pair the first list is compared with a part's Class and the
                // second with its Name by TestPartclassID.
                List<string> openingsInt = new List<string>();
                pelnovel.Input.ParseStringList(data.OpeningListInt, ref openingsInt);
                List<string> openingsString = new List<string>();
                pelnovel.Input.ParseStringList(data.OpeningListString, ref openingsString);

                List<string> cuttingsInt = new List<string>();
                pelnovel.Input.ParseStringList(data.CuttingListInt, ref cuttingsInt);
                List<string> cuttingsString = new List<string>();
                pelnovel.Input.ParseStringList(data.CuttingListString, ref cuttingsString);

                List<string> cuttingsPCG = new List<string>();
                pelnovel.Input.ParseStringList(data.CuttingsPointCutGroup, ref cuttingsPCG);

                List<string> cutgroup = new List<string>();
                string tempString = data.CuttingsGroup;
                pelnovel.Input.ParseStringList(tempString, ref cutgroup);

                LCS = new CoordinateSystem();
                // getMainPartCS puts the origin at the first centre-line point, X along the centre
                // line and Y toward global +Z. For an object whose type is exactly ContourPlate,
                // AxisY is turned 90 degrees about the global Y axis, (x, y, z) becoming (z, y,
                // -x). For example, (0, 0, 100) becomes (100, 0, 0).
                CoordinateSystem BoundingCS = getMainPartCS(Wall);
                if (mdlobj.GetType() == typeof(ContourPlate))
                {
                    BoundingCS.AxisY = new Vector(BoundingCS.AxisY.Z, BoundingCS.AxisY.Y, -BoundingCS.AxisY.X);
                }
                // The pick point is the settings offset added to the bounding system origin.
                // SetPlane receives the wall and this point before Begin switches the work plane
                // to BoundingCS.
                Vector wallLOC = new Vector(data.WallLocationX, data.WallLocationY, data.WallLocationZ);
                Point wallPOINTLOC = BoundingCS.Origin + wallLOC;
                pelnovel.SetPlane setPlane = new pelnovel.SetPlane(Model);
                setPlane.AddModelObjects(new ModelObject[] { Wall });
                setPlane.AddPoints(new Point[] { wallPOINTLOC });
                setPlane.Begin(BoundingCS);

                // wallVector is the offset added to every created brick, cutting plate, copied
                // cutting beam and copied embed. So results are placed relative to the pick point
                // rather than at the wall's local origin.
                Vector wallVector = new Vector(wallPOINTLOC);
                wallCS = new CoordinateSystem(new Point(wallVector), new Vector(1, 0, 0), new Vector(0, 1, 0));

                List<CutLine> wallOpenCutLines = new List<CutLine>();
                // Each gathering step runs only when at least one list of its filter pair is
                // non-empty. Otherwise its result list stays empty and later steps handle it as
                // "nothing to cut".
                if (openingsInt.Count > 0 || openingsString.Count > 0)
                {
                    GetOpenings(Wall, openingsInt, openingsString, ref wallOpenCutLines);
                }

                List<Part> partsCut = new List<Part>();
                if (cuttingsInt.Count > 0 || cuttingsString.Count > 0)
                {
                    GetParts(Wall, cuttingsInt, cuttingsString, ref partsCut);
                }

                List<Part> wallFoundOpenings = new List<Part>();
                if (cuttingsPCG.Count > 0 || cutgroup.Count > 0)
                {
                    GetOpeningsToCut(Wall, cuttingsPCG, cutgroup, ref wallFoundOpenings);
                }

                // The wall outline comes from plane sections of the wall solid. GetWallPolygon
                // also fills TempTestModelObjects, which CopyWallCutsToBrick needs later.
                List<List<Point>> wallPolygon = new List<List<Point>>();
                GetWallPolygon(Wall, ref wallPolygon, wallVector);

                List<CutPolygon> wallCutPolygons = new List<CutPolygon>();
                FillCutPolygonList(wallPolygon, wallOpenCutLines, ref wallCutPolygons);

                // The cutting beams are copied before any brick exists. The bricks are later cut
                // by these copies, which carry the same wallVector offset as the bricks.
                AllpartsCut = new List<Part>();
                SortOutWallsCutoutParts(ref AllpartsCut, partsCut, wallFoundOpenings, wallVector);

                // Runs after CopyCuttingBeams has called RegisterCopiedPart for every copied
                // cutting beam.
                data.ApplyCopiedParts();

                // For each outline polygon, FindPiecesPolygons first splits it into pieces using
                // the sensitivity, play type and trim settings. CreateWhichResultingBrickFirst
                // then picks contour plates (1) or beams (2). Any other value splits the polygons
                // but creates no bricks.
                foreach (CutPolygon onecutpolygon in wallCutPolygons)
                {
                    onecutpolygon.FindPiecesPolygons((HorizontalCuttingSensitivityTypes)data.HorizontalSensitivityType, (PlayTypes)data._ConnectToPlateCF, data._TrimAllowance, (PlayTypes)data._ConnectToPlateP, data.PolygonSensitivity);
                    if (data.CreateWhichResultingBrickFirst == 1)
                    {
                        // wallWidth is read here for the first time in the normal flow, so the
                        // thickness is measured from the solid's local Z extent.
                        FindSitchPartsHeight(ref TempPartList, onecutpolygon, AllpartsCut, ref wallFoundOpenings, wallWidth, wallVector);
                    }
                    else if (data.CreateWhichResultingBrickFirst == 2)
                    {
                        FindSitchPartsWidth(ref TempPartList, onecutpolygon, AllpartsCut, ref wallFoundOpenings, wallWidth, wallVector);
                    }
                }

                // Connections are made only after all bricks exist, because TempPartList and
                // AllpartsCut must be complete when they are passed in.
                ConnectResultsToWall(Wall, TempPartList, AllpartsCut, GetConnectionType(data.WallToBrickConnection), GetConnectionType(data.WallToPartConnection));

                // The work plane set at the start of this method is restored only here, after the
                // last model change.
                setPlane.End();

            }
        }

        /// <summary>
        /// Each type matches at most one branch per group, so the bricks and the cut parts are each
        /// connected once at most. When both use the same type, the bricks go first.
        /// CREATE_NO_CONNECTION matches no branch and connects nothing.
        /// </summary>
        private void ConnectResultsToWall(Part wall, List<ModelObject> bricks, List<Part> cutParts, ConnectionType brickConnection, ConnectionType partConnection)
        {
            if (brickConnection == ConnectionType.CAST_UNIT)
            {
                ConnectObjectsToWall(wall, bricks, brickConnection);
            }
            if (partConnection == ConnectionType.CAST_UNIT)
            {
                ConnectPartsToWall(wall, cutParts, partConnection);
            }
            if (brickConnection == ConnectionType.WELD)
            {
                ConnectObjectsToWall(wall, bricks, brickConnection);
            }
            if (partConnection == ConnectionType.WELD)
            {
                ConnectPartsToWall(wall, cutParts, partConnection);
            }
            if (brickConnection == ConnectionType.SUBASSEMBLY)
            {
                ConnectObjectsToWall(wall, bricks, brickConnection);
            }
            if (partConnection == ConnectionType.SUBASSEMBLY)
            {
                ConnectPartsToWall(wall, cutParts, partConnection);
            }
        }

        /// <summary>
        /// Connects every part in the list to the wall with the given type. A new Weld object is
        /// passed on each call. A null wall or list skips all of it.
        /// </summary>
        private void ConnectPartsToWall(Part wall, List<Part> parts, ConnectionType connectionSetting)
        {
            if (wall != null && parts != null)
            {
                foreach (Part onepart in parts)
                {
                    pelnovel.Connection.ConnectPartToPart(wall, onepart, connectionSetting, new Weld());
                }
            }
        }

        /// <summary>
        /// Same as ConnectPartsToWall, but for the bricks, which are held as ModelObject so both
        /// plates and beams fit in one list.
        /// </summary>
        private void ConnectObjectsToWall(Part wall, List<ModelObject> objects, ConnectionType connectionSetting)
        {
            if (wall != null && objects != null)
            {
                foreach (ModelObject oneobject in objects)
                {
                    pelnovel.Connection.ConnectPartToPart(wall, oneobject, connectionSetting, new Weld());
                }
            }
        }

        /// <summary>
        /// ConnectionToParts uses its own mapping, unlike GetConnectionType: 0 gives SUBASSEMBLY, 1
        /// gives WELD and any other value CREATE_NO_CONNECTION. The chosen type is later used to
        /// connect copied embeds to the copied cutting beams. A null target list skips copying.
        /// </summary>
        private void SortOutWallsCutoutParts(ref List<Part> AllPartsCut, List<Part> partsCut, List<Part> wallFoundOpenings, Vector vectorwall)
        {
            if (AllPartsCut != null)
            {
                ConnectionType conToPartInt = ConnectionType.CREATE_NO_CONNECTION;
                if (data.ConnectionToParts == 0)
                {
                    conToPartInt = ConnectionType.SUBASSEMBLY;
                }
                else if (data.ConnectionToParts == 1)
                {
                    conToPartInt = ConnectionType.WELD;
                }
                CopyCuttingBeams(ref AllPartsCut, partsCut, wallFoundOpenings, vectorwall, conToPartInt);
            }
        }

        /// <summary>
        /// For each cutting part, the openings whose flattened centre of gravity lies in the part's
        /// solid box are gathered first. Only Beam parts are then copied. Each copy takes the
        /// source properties, gets the beam overrides, is moved by vectorcut, inserted, registered
        /// and given its user attributes, and receives copies of the gathered openings.
        /// </summary>
        private void CopyCuttingBeams(ref List<Part> copiedParts, List<Part> partsCut, List<Part> wallFoundOpenings, Vector vectorcut, ConnectionType connectionSetting)
        {
            try
            {
                foreach (Part onepart in partsCut)
                {
                    List<Part> smallPartList = new List<Part>();
                    Solid onePartsolid = onepart.GetSolid();

                    foreach (Part opening in wallFoundOpenings)
                    {
                        // The centre of gravity is moved into the current plane with the transpose
                        // of the plane's to-global matrix. Z is set to 0, so the test against the
                        // solid box only looks at the in-plane position.
                        Point localpoint = GetCOG(opening);
                        WorkPlaneHandler wph = Model.GetWorkPlaneHandler();
                        TransformationPlane plane = wph.GetCurrentTransformationPlane();
                        Matrix matrix = plane.TransformationMatrixToGlobal.GetTranspose();
                        localpoint = matrix.Transform(localpoint);
                        localpoint.Z = 0.0;
                        if (pelnovel.Geo.IsPointInsideBoundingBox(localpoint, onePartsolid.MinimumPoint, onePartsolid.MaximumPoint))
                        {
                            smallPartList.Add(opening);
                        }
                    }

                    // A non-Beam part is skipped after its opening search, so polybeams and plates
                    // in the cutting list are never copied.
                    Beam cuttingBeam = onepart as Beam;
                    if (cuttingBeam == null)
                    {
                        continue;
                    }

                    Beam splitBeam = new Beam();
                    splitBeam.StartPoint = new Point(cuttingBeam.StartPoint);
                    splitBeam.EndPoint = new Point(cuttingBeam.EndPoint);
                    splitBeam.AssemblyNumber = pelnovel.Model.CopyNumberingSeries(cuttingBeam.AssemblyNumber);
                    splitBeam.PartNumber = pelnovel.Model.CopyNumberingSeries(cuttingBeam.PartNumber);
                    splitBeam.CastUnitType = cuttingBeam.CastUnitType;
                    splitBeam.Class = cuttingBeam.Class;
                    splitBeam.DeformingData = pelnovel.Model.CopyDeformingData(cuttingBeam.DeformingData);
                    splitBeam.EndPointOffset = pelnovel.Model.CopyOffset(cuttingBeam.EndPointOffset);
                    splitBeam.StartPointOffset = pelnovel.Model.CopyOffset(cuttingBeam.StartPointOffset);
                    splitBeam.Finish = cuttingBeam.Finish;
                    splitBeam.Material.MaterialString = cuttingBeam.Material.MaterialString;
                    splitBeam.Name = cuttingBeam.Name;
                    splitBeam.Position = pelnovel.Model.CopyPosition(cuttingBeam.Position);
                    splitBeam.Profile.ProfileString = cuttingBeam.Profile.ProfileString;
                    SetBeamPartData(ref splitBeam);
                    // The final placement is the source points plus the offset. It is set after
                    // SetBeamPartData, which changes only naming and class fields.
                    splitBeam.StartPoint = cuttingBeam.StartPoint + vectorcut;
                    splitBeam.EndPoint = cuttingBeam.EndPoint + vectorcut;
                    // The copy joins copiedParts before Insert is called, so the list holds it
                    // even if Insert fails.
                    copiedParts.Add(splitBeam);
                    splitBeam.Insert();
                    // The source beam is registered, not the copy. ApplyCopiedParts in
                    // EqualsSelected then acts on the registered sources.
                    data.RegisterCopiedPart(cuttingBeam);
                    // Attributes meant for beams (Beams, WallsAndBeams or All) are written to the
                    // inserted copy. This needs the copy to exist in the model first.
                    foreach (UDAdata oneBeamUserData in data.UDataList)
                    {
                        if ((oneBeamUserData.connectWith == UDAdata.ConnectedWith.Beams) || (oneBeamUserData.connectWith == UDAdata.ConnectedWith.WallsAndBeams) || (oneBeamUserData.connectWith == UDAdata.ConnectedWith.All))
                        {
                            oneBeamUserData.WriteAttribute(splitBeam);
                        }
                    }
                    AddAppropriatePartToList(ref splitBeam, smallPartList, connectionSetting, vectorcut);
                }
            }
            catch (Exception e)
            {
                // Any exception ends the whole copy loop. Copies already inserted remain in the
                // model and in copiedParts, and the message shows the exception text and its inner
                // exception.
                MessageBox.Show(e.Message + PayloadLoader.LookupValue(22855) + e.InnerException);

            }
        }

        /// <summary>
        /// Keeps the cut lines that LineSegmentIsOnWall accepts, in their original order. A null
        /// list or wall gives an empty list.
        /// </summary>
        private List<CutLine> SortOutCutLinesFromPart(List<CutLine> partObjectCut, Part wall)
        {
            List<CutLine> returnList = new List<CutLine>();
            if (partObjectCut != null && wall != null)
            {
                foreach (CutLine oneCutLine in partObjectCut)
                {
                    if (LineSegmentIsOnWall(wall, oneCutLine)==true)
                    {
                        returnList.Add(oneCutLine);
                    }
                }
            }
            return returnList;
        }

        /// <summary>
        /// Keeps the parts that have at least one solid vertex inside the wall box (see
        /// PartIsOnWall). A null list or wall gives an empty list.
        /// </summary>
        private List<Part> SortOutPartsByExistance(List<Part> partObjectCut, Part wall)
        {
            List<Part> returnList = new List<Part>();
            if (partObjectCut != null && wall != null)
            {
                foreach (Part onepart in partObjectCut)
                {
                    if (PartIsOnWall(wall, onepart))
                    {
                        returnList.Add(onepart);
                    }
                }
            }
            return returnList;
        }

        /// <summary>
        /// Same test as SortOutPartsByExistance, used for the openings to be copied onto bricks.
        /// </summary>
        private List<Part> SortOutOpeningsByExistance(List<Part> partObjectCut, Part wall)
        {
            List<Part> returnList = new List<Part>();
            if (partObjectCut != null && wall != null)
            {
                foreach (Part onepart in partObjectCut)
                {
                    if (PartIsOnWall(wall, onepart))
                    {
                        returnList.Add(onepart);
                    }
                }
            }
            return returnList;
        }

        /// <summary>
        /// A cut line counts as on the wall when any of its segments passes the enlarged wall box
        /// test. A null wall or line returns false.
        /// </summary>
        private bool LineSegmentIsOnWall(Part wall, CutLine testedLine)
        {
            bool returnValue = false;
            if (wall != null)
            {
                if (testedLine != null)
                {
                    Point wallMinPoint = new Point(WallSolid.MinimumPoint);
                    Point wallMaxPoint = new Point(WallSolid.MaximumPoint);

                    // The wall box is enlarged by 0.26 in every direction so a cut line lying on a
                    // face still counts as on the wall; copies are enlarged, so the cached wall solid
                    // (and the thickness read from it) keeps its size.
                    wallMinPoint.X -= 0.26;
                    wallMinPoint.Y -= 0.26;
                    wallMinPoint.Z -= 0.26;
                    wallMaxPoint.X += 0.26;
                    wallMaxPoint.Y += 0.26;
                    wallMaxPoint.Z += 0.26;

                    AABB wallBox = new AABB(wallMinPoint, wallMaxPoint);
                    bool check = false;
                    // The check does not stop at the first hit, but the result is the same: one
                    // accepted segment is enough.
                    foreach (LineSegment onelinesegment in testedLine.GetLineSegments())
                    {
                        if (wallBox.IsInside(onelinesegment))
                        {
                            check = true;
                        }
                    }
                    returnValue = check;


                }
            }
            return returnValue;
        }

        /// <summary>
        /// Walks every face, loop and vertex of the part's solid and returns true at the first
        /// vertex inside the wall's bounding box. Unlike LineSegmentIsOnWall, there is no 0.26
        /// margin here. A part that encloses the wall without a vertex inside its box is not kept.
        /// </summary>
        private bool PartIsOnWall(Part wall, Part testedPart)
        {
            bool returnValue = false;
            if (wall != null)
            {
                if (testedPart != null)
                {
                    Solid solidpart = testedPart.GetSolid();
                    FaceEnumerator fe = solidpart.GetFaceEnumerator();
                    while (fe.MoveNext())
                    {
                        Face face = fe.Current as Face;
                        LoopEnumerator le = face.GetLoopEnumerator();
                        if (le == null)
                        {
                            continue;
                        }
                        while (le.MoveNext())
                        {
                            Loop loop = le.Current as Loop;
                            if (loop == null)
                            {
                                continue;
                            }
                            VertexEnumerator ve = loop.GetVertexEnumerator();
                            if (ve == null)
                            {
                                continue;
                            }
                            while (ve.MoveNext())
                            {
                                Point pnt = ve.Current as Point;
                                if (pelnovel.Geo.IsPointInsideBoundingBox(pnt, WallSolid.MinimumPoint, WallSolid.MaximumPoint))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return returnValue;
        }



        /// <summary>
        /// Builds a system from the first two centre-line points. Example: centre line (0,0,0) to
        /// (3000,0,0) gives origin (0,0,0), X (3000,0,0) and Y (0,0,100), the second point being
        /// placed 100 above p1. It returns null for a null part or a centre line with fewer than
        /// two points.
        /// </summary>
        private CoordinateSystem getMainPartCS(Part part)
        {
            CoordinateSystem coordSys = null;
            if (part != null)
            {
                System.Collections.ArrayList centerLine = new System.Collections.ArrayList();
                centerLine = part.GetCenterLine(true);
                if (centerLine.Count >= 2)
                {
                    Point p1 = centerLine[0] as Point;
                    Point p2 = centerLine[1] as Point;
                    Point p3 = p1 + new Vector(0, 0, 100.0);
                    coordSys = new CoordinateSystem(p1, new Vector(p2 - p1), new Vector(p3 - p1));
                }
            }
            return coordSys;
        }



        /// <summary>
        /// Flattens nested components recursively and adds every Part child to Prts. Other child
        /// types are ignored. comp.Select() loads the component before its children are read.
        /// </summary>
        private void AddCompChildrenComp(Component comp, ref List<Part> Prts)
        {
            if (comp != null)
            {
                comp.Select();
                ModelObjectEnumerator children = comp.GetChildren();
                while (children.MoveNext())
                {
                    if (children.Current is Component)
                    {
                        AddCompChildrenComp(children.Current as Component, ref Prts);
                    }

                    else if (children.Current is Part)
                    {
                        Prts.Add(children.Current as Part);
                    }
                }
            }
        }



        /// <summary>
        /// Clears the output, fills it from the model search and drops duplicates by Identifier,
        /// keeping the first one. For example, found parts A, B, A give A, B. A null wall or two
        /// empty filters leave the output as it was; a true blniscale leaves it cleared.
        /// </summary>
        private void FindCuttingParts(Part wall, List<string> cuttingsInt, List<string> cuttingsString, ref List<Part> PartsList)
        {
            if (wall != null && (cuttingsInt.Count > 0 || cuttingsString.Count > 0))
            {
                PartsList.Clear();
                List<Part> foundParts = new List<Part>();

                if (!blniscale)
                {
                    foundParts.Clear();
                    GetCuttingParts(cuttingsInt, cuttingsString, ref foundParts);
                }

                foreach (Part foundPart in foundParts)
                {
                    bool alreadyListed = false;
                    foreach (Part listedPart in PartsList)
                    {
                        if (listedPart.Identifier.Equals(foundPart.Identifier))
                        {
                            alreadyListed = true;
                            break;
                        }
                    }
                    if (!alreadyListed)
                    {
                        PartsList.Add(foundPart);
                    }
                }
            }
        }

        /// <summary>
        /// The PCG list serves as the class filter and cutgroup as the name filter. Only the parts
        /// touching the wall box are appended to OpeningParts.
        /// </summary>
        private void GetOpeningsToCut(Part wall, List<string> cuttingsPCG, List<string> cutgroup, ref List<Part> OpeningParts)
        {
            List<Part> tempList = new List<Part>();
            FindCuttingParts(wall, cuttingsPCG, cutgroup, ref tempList);

            List<Part> relevantParts = new List<Part>();
            relevantParts = SortOutOpeningsByExistance(tempList, wall);

            OpeningParts.AddRange(relevantParts);
        }

        /// <summary>
        /// Builds cut lines for every matching part, keeps those that lie on the wall and appends
        /// them. Trim runs on every built line, and the kept lines are those same objects, so they
        /// arrive trimmed.
        /// </summary>
        private void GetOpenings(Part wall, List<string> openingsInt, List<string> openingsString, ref List<CutLine> myCutLineList)
        {
            List<Part> tempList = new List<Part>();
            FindCuttingParts(wall, openingsInt, openingsString, ref tempList);

            foreach (Part oneOpenPart in tempList)
            {
                List<CutLine> tempOpen = new List<CutLine>();
                List<CutLine> relevantOpenings = new List<CutLine>();
                SetCutPolygonsFromPartList(oneOpenPart, ref tempOpen, (PointDistanceType)data._HorizontalDistanceList, (PointDistanceType)data._VerticalDistanceList, (PlayTypes)data._ConnectToPlateCF, (PlayTypes)data._ConnectToPlateP);
                relevantOpenings = SortOutCutLinesFromPart(tempOpen, wall);
                foreach (CutLine oneCutLine in tempOpen)
                {
                    oneCutLine.Trim();
                }
                myCutLineList.AddRange(relevantOpenings);
            }
        }

        /// <summary>
        /// Gathers the parts that match the cutting filters and appends only those that have a
        /// vertex inside the wall box.
        /// </summary>
        private void GetParts(Part wall, List<string> cuttingsInt, List<string> cuttingsString, ref List<Part> myPartList)
        {
            List<Part> tempList = new List<Part>();
            FindCuttingParts(wall, cuttingsInt, cuttingsString, ref tempList);

            List<Part> relevantParts = new List<Part>();
            relevantParts = SortOutPartsByExistance(tempList, wall);

            myPartList.AddRange(relevantParts);
        }

        /// <summary>
        /// Scans all model objects. A component is expanded through AddCompChildrenComp and its
        /// parts are tested, while a top-level part is tested directly. Matches are appended
        /// without a duplicate check; FindCuttingParts removes duplicates afterwards.
        /// </summary>
        private void GetCuttingParts(List<string> cuttingsInt, List<string> cuttingsString, ref List<Part> PartsList)
        {
            ModelObjectSelector objectSelector = Model.GetModelObjectSelector();
            ModelObjectEnumerator theEnum = objectSelector.GetAllObjects();
            while (theEnum.MoveNext())
            {
                ModelObject TempMdlObj = theEnum.Current;
                if (TempMdlObj is Component)
                {
                    List<Part> temppar = new List<Part>();
                    Component tempcomp = TempMdlObj as Component;
                    AddCompChildrenComp(tempcomp, ref temppar);
                    foreach (Part prt in temppar)
                    {
                        if (prt != null && TestPartclassID(prt.Class, prt.Name, cuttingsInt, cuttingsString))
                        {
                            PartsList.Add(prt);
                        }
                    }

                }

                if (TempMdlObj is Part)
                {
                    Part TempPrt = TempMdlObj as Part;
                    if (TestPartclassID(TempPrt.Class, TempPrt.Name, cuttingsInt, cuttingsString))
                    {
                        PartsList.Add(TempPrt);
                    }
                }
            }
        }



        /// <summary>
        /// Turns one opening part into a cut line. A Beam gives a two-point line, a PolyBeam its
        /// centre-line points, and a ContourPlate its closed contour. Each line carries the part's
        /// solid box. Other part types, or a Beam whose centre line does not have exactly two
        /// points, add nothing.
        /// </summary>
        private void SetCutPolygonsFromPartList(Part part, ref List<CutLine> cutObjectList, PointDistanceType widthCutType, PointDistanceType heightCutType, PlayTypes widthPlayType, PlayTypes heightPlayType)
        {
            if (part == null)
            {
                return;
            }

            Beam cuttingBeam = part as Beam;
            if (cuttingBeam != null)
            {
                cuttingBeam.Select();
                Solid cuttingBeamSolid = cuttingBeam.GetSolid();
                AABB hopachu = new AABB(cuttingBeamSolid.MinimumPoint, cuttingBeamSolid.MaximumPoint);

                ArrayList cuttingpoints = cuttingBeam.GetCenterLine(true);
                if (cuttingpoints.Count == 2)
                {
                    PointDistanceType pointfromCenterLine0 = PointDistanceType.FROM_CENTERLINE;
                    Vector cuttingVector = new Vector((Point)cuttingpoints[1] - (Point)cuttingpoints[0]);
                    // A horizontal beam uses the width settings and a vertical one the height
                    // settings. With PROFILE play, or for an inclined beam, the centre line is
                    // used.
                    if (Tools.IsVectorHorizontal(cuttingVector))
                    {
                        if (widthPlayType == PlayTypes.PROFILE)
                        {
                            pointfromCenterLine0 = PointDistanceType.FROM_CENTERLINE;
                        }
                        else
                        {
                            pointfromCenterLine0 = widthCutType;
                        }
                    }
                    else if (Tools.IsVectorVertical(cuttingVector))
                    {
                        if (heightPlayType == PlayTypes.PROFILE)
                        {
                            pointfromCenterLine0 = PointDistanceType.FROM_CENTERLINE;
                        }
                        else
                        {
                            pointfromCenterLine0 = heightCutType;
                        }
                    }

                    Point p1 = null;
                    Point p2 = null;
                    if (pointfromCenterLine0 == PointDistanceType.FROM_CENTERLINE)
                    {
                        p1 = cuttingpoints[0] as Point;
                        p2 = cuttingpoints[1] as Point;

                    }
                    else if (pointfromCenterLine0 == PointDistanceType.FROM_REFERENCE_POINTS)
                    {
                        // Reference-point mode adds each end offset to its point. Example:
                        // StartPoint (0,0,0) with Dx 50 gives p1 (50,0,0).
                        p1 = new Point(cuttingBeam.StartPoint.X + cuttingBeam.StartPointOffset.Dx, cuttingBeam.StartPoint.Y + cuttingBeam.StartPointOffset.Dy, cuttingBeam.StartPoint.Z + cuttingBeam.StartPointOffset.Dz);
                        p2 = new Point(cuttingBeam.EndPoint.X + cuttingBeam.EndPointOffset.Dx, cuttingBeam.EndPoint.Y + cuttingBeam.EndPointOffset.Dy, cuttingBeam.EndPoint.Z + cuttingBeam.EndPointOffset.Dz);
                    }

                    CutLine ttt = new CutLine(hopachu, p1, p2, cuttingpoints[0] as Point);
                    cutObjectList.Add(ttt);
                }
                return;
            }

            PolyBeam cuttingPolybeam = part as PolyBeam;
            if (cuttingPolybeam != null)
            {
                cuttingPolybeam.Select();
                ArrayList arrayOfCutPoints = new ArrayList();
                arrayOfCutPoints = cuttingPolybeam.GetCenterLine(true);
                Solid polyBeamSolid = cuttingPolybeam.GetSolid();
                AABB polyBeamBoundingBox = new AABB(polyBeamSolid.MinimumPoint, polyBeamSolid.MaximumPoint);
                CutLine newCutLine = new CutLine(polyBeamBoundingBox);

                for (int j = 0; j < arrayOfCutPoints.Count; j++)
                {
                    Point tempPoint = arrayOfCutPoints[j] as Point;
                    newCutLine.AddCutPoint(tempPoint);
                }
                cutObjectList.Add(newCutLine);
                return;
            }

            ContourPlate cuttingcontourPlate = part as ContourPlate;
            if (cuttingcontourPlate != null)
            {
                cuttingcontourPlate.Select();
                Solid wallSolidCP = cuttingcontourPlate.GetSolid();
                AABB wallBoundingBoxCP = new AABB(wallSolidCP.MinimumPoint, wallSolidCP.MaximumPoint);
                CutLine newCutLine = new CutLine(wallBoundingBoxCP);

                for (int j = 0; j < cuttingcontourPlate.Contour.ContourPoints.Count; j++)
                {
                    Point tempPoint = cuttingcontourPlate.Contour.ContourPoints[j] as Point;
                    newCutLine.AddCutPoint(tempPoint);
                }

                // The first contour point is added again to close the outline. A plate with four
                // corners gives a cut line of five points.
                newCutLine.AddCutPoint(cuttingcontourPlate.Contour.ContourPoints[0] as Point);
                cutObjectList.Add(newCutLine);
            }
        }



       
        /// <summary>
        /// Both filters non-empty: class and name must both match. Only the class list set: the
        /// class must match; only the name list set: the name must match. Both empty: false.
        /// Matching is exact string equality. Example: classes {"3"}, names {} and class "3" gives
        /// true; names {"A"} with name "B" gives false.
        /// </summary>
        private bool TestPartclassID(string _Class, string name, List<string> allowedInt, List<string> allowedStr)
        {
            bool returnboolean = false;

            if (allowedInt.Contains(_Class) && allowedStr.Contains(name)) { returnboolean = true; }
            else if (allowedInt.Contains(_Class) && !(allowedStr.Count > 0)) { returnboolean = true; }
            else if (!(allowedInt.Count > 0) && allowedStr.Contains(name)) { returnboolean = true; }


            return returnboolean;


        }


        /// <summary>
        /// The wall thickness is the Z extent of the cached solid, e.g. min Z -100 and max Z 100
        /// give 200. It is measured once; a zero result leaves the cache at 0.0, so it is measured
        /// again on the next read.
        /// </summary>
        private double wallWidth
        {

            get
            {
                if (dblScaleFactor == 0.0 && Wall != null)
                {
                    dblScaleFactor = Math.Abs(WallSolid.MaximumPoint.Z - WallSolid.MinimumPoint.Z);
                }
                return dblScaleFactor;
            }
        }





        /// <summary>
        /// Cuts the wall's faces (cuts included) with three planes parallel to local XY: Z = 0, 1
        /// below the top and 1 above the bottom. For a Z extent of -100 to 100 these are 0, 99 and
        /// -99. Each section is split in two groups. The first groups are united into outlines, the
        /// second groups have duplicates removed, and both end up in wallPolygon.
        /// </summary>
        private void GetWallPolygon(Part wall, ref List<List<Point>> wallPolygon, Vector cuttingvector)
        {
            if (wall!=null)
            {
                pelnovel.Intersect.PlaneSolidIntersect solCreator = new pelnovel.Intersect.PlaneSolidIntersect(Model);
                List<List<Point>> wallfacesPoints = pelnovel.Intersect.GetPartFacesPointsWithCuts(wall);
                List<List<Point>> wallFaceIntersections_1 = solCreator.PlaneIntersectList(wallfacesPoints, new Point(0, 0, 0), new Point(1, 0, 0), new Point(0, 1, 0));
                List<List<Point>> wallFaceIntersections_2 = solCreator.PlaneIntersectList(wallfacesPoints, new Point(0, 0, WallSolid.MaximumPoint.Z - 1.0), new Point(1, 0, WallSolid.MaximumPoint.Z - 1.0), new Point(0, 1, WallSolid.MaximumPoint.Z - 1.0));
                List<List<Point>> wallFaceIntersections_3 = solCreator.PlaneIntersectList(wallfacesPoints, new Point(0, 0, WallSolid.MinimumPoint.Z + 1.0), new Point(1, 0, WallSolid.MinimumPoint.Z + 1.0), new Point(0, 1, WallSolid.MinimumPoint.Z + 1.0));
                List<List<Point>> wallFaceIntersections_1f = new List<List<Point>>();
                List<List<Point>> wallFaceIntersections_2f = new List<List<Point>>();
                List<List<Point>> wallFaceIntersections_3f = new List<List<Point>>();
                List<List<Point>> wallFaceIntersections_1f2 = new List<List<Point>>();
                List<List<Point>> wallFaceIntersections_2f2 = new List<List<Point>>();
                List<List<Point>> wallFaceIntersections_3f2 = new List<List<Point>>();

                Tools.SeparatePolygons(ref wallFaceIntersections_1f, ref wallFaceIntersections_1f2, wallFaceIntersections_1);
                Tools.SeparatePolygons(ref wallFaceIntersections_2f, ref wallFaceIntersections_2f2, wallFaceIntersections_2);
                Tools.SeparatePolygons(ref wallFaceIntersections_3f, ref wallFaceIntersections_3f2, wallFaceIntersections_3);

                // The near-face sections are flattened to Z = 0, so they lie in the same plane as
                // the Z = 0 section they are united or compared with.
                foreach (List<Point> pah in wallFaceIntersections_2f)
                {
                    foreach (Point p in pah)
                    {
                        p.Z = 0;
                    }
                }

                foreach (List<Point> pah in wallFaceIntersections_3f)
                {
                    foreach (Point p in pah)
                    {
                        p.Z = 0;
                    }
                }

                foreach (List<Point> pah in wallFaceIntersections_2f2)
                {
                    foreach (Point p in pah)
                    {
                        p.Z = 0;
                    }
                }

                foreach (List<Point> pah in wallFaceIntersections_3f2)
                {
                    foreach (Point p in pah)
                    {
                        p.Z = 0;
                    }
                }

                // When a union gives exactly one polygon, it replaces entry i and the consumed
                // entry is removed. i-- with break then retries entry i against what is left,
                // until no union joins.
                pelnovel.PolygonOperation getPolygonOperation1 = new pelnovel.PolygonOperation();
                for (int i = 0; i < wallFaceIntersections_1f.Count; i++)
                {
                    for (int ii = 0; ii < wallFaceIntersections_2f.Count; ii++)
                    {
                        TsPolygon pol2 = pelnovel.Geo.ConvertPolygonFromListPoint(wallFaceIntersections_1f[i]);
                        TsPolygon pol3 = pelnovel.Geo.ConvertPolygonFromListPoint(wallFaceIntersections_2f[ii]);
                        List<pelnovel.PolygonOperation.PolygonWithHoles> polis = getPolygonOperation1.PolygonOperations(pol2, pol3, pelnovel.PolygonOperation.PolygonOperationsEnum.UNION);
                        if (polis.Count == 1)
                        {
                            wallFaceIntersections_1f[i] = pelnovel.Geo.ConvertListPointsFromPolygon(polis[0].contourPolygon);
                            i--;
                            wallFaceIntersections_2f.RemoveAt(ii);
                            break;
                        }
                    }
                }

                for (int i = 0; i < wallFaceIntersections_1f.Count; i++)
                {
                    for (int ii = 0; ii < wallFaceIntersections_3f.Count; ii++)
                    {
                        TsPolygon pol2 = pelnovel.Geo.ConvertPolygonFromListPoint(wallFaceIntersections_1f[i]);
                        TsPolygon pol3 = pelnovel.Geo.ConvertPolygonFromListPoint(wallFaceIntersections_3f[ii]);
                        List<pelnovel.PolygonOperation.PolygonWithHoles> polis = getPolygonOperation1.PolygonOperations(pol2, pol3, pelnovel.PolygonOperation.PolygonOperationsEnum.UNION);
                        if (polis.Count == 1)
                        {
                            wallFaceIntersections_1f[i] = pelnovel.Geo.ConvertListPointsFromPolygon(polis[0].contourPolygon);
                            i--;
                            wallFaceIntersections_3f.RemoveAt(ii);
                            break;
                        }
                    }
                }

                // XY Face Merge

                for (int i = 0; i < wallFaceIntersections_1f.Count; i++)
                {
                    for (int ii = 0; ii < wallFaceIntersections_1f.Count; ii++)
                    {
                        if (i != ii)
                        {
                            TsPolygon pol2 = pelnovel.Geo.ConvertPolygonFromListPoint(wallFaceIntersections_1f[i]);
                            TsPolygon pol3 = pelnovel.Geo.ConvertPolygonFromListPoint(wallFaceIntersections_1f[ii]);
                            List<pelnovel.PolygonOperation.PolygonWithHoles> polis = getPolygonOperation1.PolygonOperations(pol2, pol3, pelnovel.PolygonOperation.PolygonOperationsEnum.UNION);
                            if (polis.Count == 1)
                            {
                                wallFaceIntersections_1f[i] = pelnovel.Geo.ConvertListPointsFromPolygon(polis[0].contourPolygon);
                                i--;
                                wallFaceIntersections_1f.RemoveAt(ii);
                                break;
                            }
                        }

                    }
                }


                // Collinear points are removed only from the united outlines, not from the
                // second-group polygons added below.
                wallPolygon = new List<List<Point>>();
                wallPolygon.AddRange(wallFaceIntersections_1f);
                for (int i = 0; i < wallPolygon.Count; i++)
                {
                    wallPolygon[i] = FindPolygonWithoutCollinearPoints(wallPolygon[i]);
                }

                for (int i = 0; i < wallFaceIntersections_1f2.Count; i++)
                {
                    for (int ii = 0; ii < wallFaceIntersections_2f2.Count; ii++)
                    {
                        TsPolygon pol2 = pelnovel.Geo.ConvertPolygonFromListPoint(wallFaceIntersections_1f2[i]);
                        TsPolygon pol3 = pelnovel.Geo.ConvertPolygonFromListPoint(wallFaceIntersections_2f2[ii]);
                        // Entries of the near-face second group that Equal an entry of the Z = 0
                        // second group are removed, one per pass, restarting at the same i.
                        if (pol2.Equals(pol3))
                        {
                            i--;
                            wallFaceIntersections_2f2.RemoveAt(ii);
                            break;
                        }
                    }
                }

                for (int i = 0; i < wallFaceIntersections_1f2.Count; i++)
                {
                    for (int ii = 0; ii < wallFaceIntersections_3f2.Count; ii++)
                    {
                        TsPolygon pol2 = pelnovel.Geo.ConvertPolygonFromListPoint(wallFaceIntersections_1f2[i]);
                        TsPolygon pol3 = pelnovel.Geo.ConvertPolygonFromListPoint(wallFaceIntersections_3f2[ii]);
                        if (pol2.Equals(pol3))
                        {
                            i--;
                            wallFaceIntersections_3f2.RemoveAt(ii);
                            break;
                        }
                    }
                }

                // An entry is never compared with itself. Each pass removes one duplicate and
                // restarts, until no equal pair is found.
                for (int i = 0; i < wallFaceIntersections_1f2.Count; i++)
                {
                    for (int ii = 0; ii < wallFaceIntersections_1f2.Count; ii++)
                    {
                        TsPolygon pol2 = pelnovel.Geo.ConvertPolygonFromListPoint(wallFaceIntersections_1f2[i]);
                        TsPolygon pol3 = pelnovel.Geo.ConvertPolygonFromListPoint(wallFaceIntersections_1f2[ii]);
                        if (i != ii && pol2.Equals(pol3))
                        {
                            i--;
                            wallFaceIntersections_1f2.RemoveAt(ii);
                            break;
                        }
                    }
                }

                // Contains compares list references, so a polygon is skipped only when the same
                // list object is already in wallPolygon.
                foreach (List<Point> onePolygonPoints in wallFaceIntersections_1f2)
                {
                    if (!wallPolygon.Contains(onePolygonPoints))
                    {
                        wallPolygon.Add(onePolygonPoints);
                    }
                }

                // Uses the Wall field, not the wall parameter, and appends to
                // TempTestModelObjects, which EqualsSelected created empty.
                ModelObjectEnumerator wallChildren = Wall.GetChildren();
                while (wallChildren.MoveNext())
                {
                    if (wallChildren.Current != null)
                    {
                        TempTestModelObjects.Add(wallChildren.Current);
                    }
                }
            }
        }


        /// <summary>
        /// Drops every vertex that lies on the 2D segment between its neighbours, treating the list
        /// as a closed ring. Each test uses the original neighbours. Example:
        /// (0,0),(500,0),(1000,0),(1000,300),(0,300) loses (500,0) and keeps 4 points.
        /// </summary>
        private List<Point> FindPolygonWithoutCollinearPoints(List<Point> wallpoints)
        {
            List<Point> temppoints = new List<Point>();
            int next = 0;
            int d = 0;
            for (int x = 0; x < wallpoints.Count; x++)
            {
                next = x + 1;
                if (next >= wallpoints.Count)
                {
                    next = 0;
                }
                d = x - 1;
                if (d < 0)
                {
                    d = wallpoints.Count - 1;
                }

                if (!pelnovel.Geo.IsPointInLineSegment2D(wallpoints[d], wallpoints[next], wallpoints[x]))
                {
                    temppoints.Add(wallpoints[x]);
                }
            }
            return temppoints;
        }


        /// <summary>
        /// Splits the polygons into XY outlines and YZ polygons. Each outline becomes a CutPolygon
        /// named by one character from 'a' onward, so three outlines give "a", "b" and "c". Each
        /// then takes its holes from the shared YZ list, which is passed by ref in turn, stores all
        /// cut lines, and selects the cuts that apply to its shape.
        /// </summary>
        private void FillCutPolygonList(List<List<Point>> pointsHope, List<CutLine> allCutOpenings, ref List<CutPolygon> cutPoly)
        {
            List<TsPolygon> polyXYPolys = new List<TsPolygon>();
            List<TsPolygon> polyYZPol = new List<TsPolygon>();
            Tools.SeparatePolygons(ref polyXYPolys, ref polyYZPol, pointsHope);

            char name = 'a';
            CutPolygon cutPolygonIcewizard;
            foreach (TsPolygon onepolygon in polyXYPolys)
            {
                cutPolygonIcewizard = new CutPolygon();
                cutPolygonIcewizard.Shape = onepolygon;
                string temper = new string(name, 1);
                cutPolygonIcewizard.Name = temper;
                cutPoly.Add(cutPolygonIcewizard);
                name++;
            }

            foreach (CutPolygon oneCuttingPolygon in cutPoly)
            {
                oneCuttingPolygon.SelectHolesForPolygon(oneCuttingPolygon.Shape, ref polyYZPol);
                oneCuttingPolygon.allCutList.AddRange(allCutOpenings);
                oneCuttingPolygon.SelectCutsForPolygon(oneCuttingPolygon.Shape, allCutOpenings, ref oneCuttingPolygon.cutList, false, false);
                oneCuttingPolygon.TestDraw();
            }
        }

        /// <summary>
        /// For each piece, openings whose flattened centre of gravity lies in the piece's bounding
        /// rectangle (not the piece outline) are attached. Then a contour plate brick is built,
        /// given the wall cuts and added to brickList. An opening inside the rectangles of two
        /// pieces is copied for both. A null plate is skipped.
        /// </summary>
        private void FindSitchPartsHeight(ref List<ModelObject> brickList, CutPolygon wallCutPolygon, List<Part> cuttingParts, ref List<Part> openingParts, double wallThickness, Vector cuttingvector)
        {
            List<TS.Identifier> copiedCuts = new List<TS.Identifier>();
            foreach (TsPolygon onePiece in wallCutPolygon.PiecesPolygons)
            {
                List<Part> smallPartList = new List<Part>();
                foreach (Part part in openingParts)
                {
                    Point localpoint = GetCOG(part);
                    WorkPlaneHandler wph = Model.GetWorkPlaneHandler();
                    TransformationPlane plane = wph.GetCurrentTransformationPlane();
                    Matrix matrix = plane.TransformationMatrixToGlobal.GetTranspose();
                    localpoint = matrix.Transform(localpoint);
                    localpoint.Z = 0.0;
                    AABB polyBounds = Tools.GetPolygonBoundingBox(onePiece);
                    TsPolygon bigpolygon = Tools.GetPolygonFromArea2D(polyBounds);
                    if (pelnovel.Geo.IsPointInsidePolygon2D(bigpolygon, localpoint))
                    {
                        smallPartList.Add(part);
                    }
                }

                ContourPlate xxx = CreateBrickPlate(onePiece, wallCutPolygon.Openings, cuttingParts, smallPartList, wallThickness, cuttingvector);
                if (xxx != null)
                {
                    CopyWallCutsToBrick(xxx, ref copiedCuts);
                    brickList.Add(xxx);
                }
            }
        }

        /// <summary>
        /// Same flow as FindSitchPartsHeight, but each piece becomes a Beam from CreateBrickBeam.
        /// </summary>
        private void FindSitchPartsWidth(ref List<ModelObject> partModelObject, CutPolygon wallSillCutPolygon, List<Part> cuttingParts, ref List<Part> openingParts, double wallThickness, Vector cuttingvector)
        {
            List<TS.Identifier> copiedCuts = new List<TS.Identifier>();
            foreach (TsPolygon onePiece in wallSillCutPolygon.PiecesPolygons)
            {
                List<Part> smallPartList = new List<Part>();
                foreach (Part part in openingParts)
                {
                    Point localpoint = GetCOG(part);
                    WorkPlaneHandler wph = Model.GetWorkPlaneHandler();
                    TransformationPlane plane = wph.GetCurrentTransformationPlane();
                    Matrix matrix = plane.TransformationMatrixToGlobal.GetTranspose();
                    localpoint = matrix.Transform(localpoint);
                    localpoint.Z = 0.0;
                    AABB polyBounds = Tools.GetPolygonBoundingBox(onePiece);
                    TsPolygon bigpolygon = Tools.GetPolygonFromArea2D(polyBounds);
                    if (pelnovel.Geo.IsPointInsidePolygon2D(bigpolygon, localpoint))
                    {
                        smallPartList.Add(part);
                    }
                }

                Beam splittedBeam = CreateBrickBeam(onePiece, wallSillCutPolygon.Openings, cuttingParts, smallPartList, wallThickness, cuttingvector);
                if (splittedBeam != null)
                {
                    CopyWallCutsToBrick(splittedBeam, ref copiedCuts);
                    partModelObject.Add(splittedBeam);
                }
            }
        }

        /// <summary>
        /// Writes the wall-targeted user attributes (Walls, WallsAndBeams or All), then replays the
        /// wall children onto the brick under the wallCS plane. Cut planes are re-parented and
        /// inserted, and fittings become cut planes with X and Y axes swapped. A boolean part gets
        /// a temporary operative part with the lookup class, which is deleted after the boolean is
        /// inserted. Each child's failure is swallowed, and the loop continues.
        /// </summary>
        private void CopyWallCutsToBrick(Part brick, ref List<TS.Identifier> copiedCuts)
        {
            foreach (UDAdata oneUserData in data.UDataList)
            {
                if ((oneUserData.connectWith == UDAdata.ConnectedWith.Walls) || (oneUserData.connectWith == UDAdata.ConnectedWith.WallsAndBeams) || (oneUserData.connectWith == UDAdata.ConnectedWith.All))
                {
                    oneUserData.WriteAttribute(brick);
                }
            }

            pelnovel.SetPlane setPlane = new pelnovel.SetPlane(Model);
            setPlane.Begin(wallCS);

            foreach (ModelObject item in TempTestModelObjects)
            {
                try
                {
                    if (item != null)
                    {
                        System.Type itemType = item.GetType();
                        if (itemType == typeof(CutPlane))
                        {
                            if (!copiedCuts.Contains(item.Identifier))
                            {
                                CutPlane xx = item as CutPlane;
                                xx.Father = brick;
                                xx.Insert();
                            }
                        }
                        else if (itemType == typeof(BooleanPart))
                        {
                            if (!copiedCuts.Contains(item.Identifier))
                            {
                                BooleanPart dasa = item as BooleanPart;
                                Part op = dasa.OperativePart;
                                op.Class = PayloadLoader.LookupValue(22868);
                                op.Insert();
                                dasa.OperativePart = op;
                                dasa.Father = brick;
                                dasa.Insert();
                                op.Delete();
                            }
                        }
                        else if (itemType == typeof(Fitting) && !copiedCuts.Contains(item.Identifier))
                        {
                            Fitting hello = item as Fitting;
                            CutPlane temp = new CutPlane();
                            temp.Father = brick;
                            temp.Plane.AxisX = new Vector(hello.Plane.AxisY);
                            temp.Plane.AxisY = new Vector(hello.Plane.AxisX);
                            temp.Plane.Origin = new Point(hello.Plane.Origin);
                            temp.Insert();
                        }
                    }
                }
                catch { }
            }

            setPlane.End();
        }

        /// <summary>
        /// Starts from the piece outline. An opening fully inside it becomes a hole; an overlapping
        /// opening is subtracted when the difference gives exactly one polygon, otherwise the shape
        /// is kept. Openings are handled in list order on the updated shape. The plate is inserted,
        /// cut by each hole and by every cutting part, and gets the embeds.
        /// </summary>
        private ContourPlate CreateBrickPlate(TsPolygon piece, List<TsPolygon> openingPolygons, List<Part> cuttingParts, List<Part> smallParts, double wallThickness, Vector cuttingvector)
        {
            TsPolygon brickShape = new TsPolygon();
            brickShape.Points.AddRange(piece.Points);
            List<TsPolygon> holes = new List<TsPolygon>();
            pelnovel.PolygonOperation polygonOperation = new pelnovel.PolygonOperation();
            List<pelnovel.PolygonOperation.PolygonWithHoles> differences = new List<pelnovel.PolygonOperation.PolygonWithHoles>();

            foreach (TsPolygon opening in openingPolygons)
            {
                pelnovel.PolygonOperation.ComparePolygonTypeEnum comparison = polygonOperation.CsCmpTwoPolygons(brickShape, opening);
                if (comparison == pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL2_IN_POL1)
                {
                    holes.Add(opening);
                }
                else if (comparison == pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL1_COLLIDE_POL2)
                {
                    differences.Clear();
                    differences = polygonOperation.PolygonOperations(brickShape, opening, pelnovel.PolygonOperation.PolygonOperationsEnum.DIFFERENCE);
                    if (differences.Count == 1)
                    {
                        brickShape = differences[0].contourPolygon;
                    }
                }
            }

            PolygonHelper.CorrectPolygon(ref brickShape);
            ContourPlate xxx = FitInto3DSpace(brickShape, wallThickness, cuttingvector);
            if (xxx != null)
            {
                SetContourPlateComponentData(ref xxx);
                xxx.Insert();
                foreach (TsPolygon hole in holes)
                {
                    // Each hole becomes a temporary plate 100 thicker than the wall at the same
                    // offset. It cuts the brick and is then deleted, so only the cut stays.
                    ContourPlate cuttingPlate = FitInto3DSpace(hole, wallThickness + 100.0, cuttingvector);
                    cuttingPlate.Insert();
                    if (cuttingPlate != null)
                    {
                        pelnovel.Model.PartCutByExistingPart(xxx, cuttingPlate);
                        cuttingPlate.Delete();
                    }
                }
                foreach (Part part in cuttingParts)
                {
                    pelnovel.Model.PartCutByExistingPart(xxx, part);
                }
            }

            // Same ConnectionToParts mapping as SortOutWallsCutoutParts: 0 gives SUBASSEMBLY, 1
            // WELD and other values no connection.
            ConnectionType conToPartInt = ConnectionType.CREATE_NO_CONNECTION;
            if (data.ConnectionToParts == 0)
            {
                conToPartInt = ConnectionType.SUBASSEMBLY;
            }
            else if (data.ConnectionToParts == 1)
            {
                conToPartInt = ConnectionType.WELD;
            }
            AddAppropriatePartToList(ref xxx, smallParts, conToPartInt, cuttingvector);
            return xxx;
        }

        /// <summary>
        /// Builds a beam over the piece's bounding rectangle, then cuts that shape back to the
        /// piece. Example: a box X 0..1200, Y 0..300 gives a line from (0,0) to (1200,0) with
        /// height 300. The rectangle minus the piece is cut away with thick plates. Openings inside
        /// or overlapping the piece are cut, then every cutting part. With margin 0.0 the margin
        /// lines leave the box unchanged.
        /// </summary>
        private Beam CreateBrickBeam(TsPolygon piece, List<TsPolygon> openingPolygons, List<Part> cuttingParts, List<Part> smallParts, double wallThickness, Vector cuttingvector)
        {
            AABB polyBounds = Tools.GetPolygonBoundingBox(piece);
            double margin = 0.0;
            polyBounds.MinPoint.Y -= margin;
            polyBounds.MaxPoint.Y += margin;
            TsPolygon boundsPolygon = Tools.GetPolygonFromArea2D(polyBounds);
            // The piece and its bounding rectangle are drawn with lookup-table colours or labels
            // before any part is created.
            Tools.DrawPolygon(piece, PayloadLoader.LookupValue(22859));
            Tools.DrawPolygon(boundsPolygon, PayloadLoader.LookupValue(22856));
            pelnovel.PolygonOperation polygonOperation = new pelnovel.PolygonOperation();
            List<pelnovel.PolygonOperation.PolygonWithHoles> leftovers = polygonOperation.PolygonOperations(boundsPolygon, piece, pelnovel.PolygonOperation.PolygonOperationsEnum.DIFFERENCE);

            Beam splittedBeam = new Beam();
            double beamHeight = Math.Abs(polyBounds.MaxPoint.Y - margin - (polyBounds.MinPoint.Y + margin));
            Point startPoint = new Point(polyBounds.MinPoint.X, polyBounds.MinPoint.Y + margin);
            Point endPoint = new Point(polyBounds.MaxPoint.X, polyBounds.MinPoint.Y + margin);
            // The profile string is built from the box height and the wall thickness. CopyPartData
            // takes the other properties from the wall, and SetBeamComponentData then overrides
            // class, name and numbering.
            string profileString = Tools.ConstructWallProfileString(beamHeight, wallThickness);
            pelnovel.Model.CopyPartData(splittedBeam, Wall);
            splittedBeam.StartPoint = startPoint + cuttingvector;
            splittedBeam.EndPoint = endPoint + cuttingvector;
            splittedBeam.Profile.ProfileString = profileString;
            splittedBeam.Position.Plane = Position.PlaneEnum.LEFT;
            splittedBeam.Position.Rotation = Position.RotationEnum.FRONT;
            splittedBeam.Position.Depth = Position.DepthEnum.MIDDLE;
            SetBeamComponentData(ref splittedBeam);
            splittedBeam.Insert();

            foreach (pelnovel.PolygonOperation.PolygonWithHoles leftover in leftovers)
            {
                ContourPlate cuttingPlate = FitInto3DSpace(leftover.contourPolygon, wallThickness + 100.0, cuttingvector);
                cuttingPlate.Insert();
                if (cuttingPlate != null)
                {
                    pelnovel.Model.PartCutByExistingPart(splittedBeam, cuttingPlate);
                    cuttingPlate.Delete();
                }
            }

            // Unlike CreateBrickPlate, openings fully inside and openings overlapping the piece
            // are both cut out as through cuts. The beam outline itself is not changed.
            foreach (TsPolygon opening in openingPolygons)
            {
                pelnovel.PolygonOperation compareOperation = new pelnovel.PolygonOperation();
                pelnovel.PolygonOperation.ComparePolygonTypeEnum comparison = compareOperation.CsCmpTwoPolygons(piece, opening);
                if (comparison == pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL2_IN_POL1 || comparison == pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL1_COLLIDE_POL2)
                {
                    ContourPlate cuttingPlate = FitInto3DSpace(opening, wallThickness + 100.0, cuttingvector);
                    cuttingPlate.Insert();
                    if (cuttingPlate != null)
                    {
                        pelnovel.Model.PartCutByExistingPart(splittedBeam, cuttingPlate);
                        cuttingPlate.Delete();
                    }
                }
            }

            foreach (Part part in cuttingParts)
            {
                pelnovel.Model.PartCutByExistingPart(splittedBeam, part);
            }

            ConnectionType conToPartInt = ConnectionType.CREATE_NO_CONNECTION;
            if (data.ConnectionToParts == 0)
            {
                conToPartInt = ConnectionType.SUBASSEMBLY;
            }
            else if (data.ConnectionToParts == 1)
            {
                conToPartInt = ConnectionType.WELD;
            }
            AddAppropriatePartToList(ref splittedBeam, smallParts, conToPartInt, cuttingvector);
            return splittedBeam;
        }

        /// <summary>
        /// Builds an uninserted contour plate from the polygon points shifted by cuttingvector. Its
        /// profile is the thickness rounded to 2 decimals, e.g. 200.456 becomes 200.46, formatted
        /// with the lookup-table culture. If formatting throws, a lookup fallback string is used. A
        /// null polygon returns null.
        /// </summary>
        private ContourPlate FitInto3DSpace(TsPolygon polygon, double thickness, Vector cuttingvector)
        {
            ContourPlate plate = null;
            if (polygon != null)
            {
                plate = new ContourPlate();
                foreach (Point onePoint in polygon.Points)
                {
                    Point movedPoint = onePoint + cuttingvector;
                    ContourPoint contourPoint = new ContourPoint(movedPoint, null);
                    plate.Contour.AddContourPoint(contourPoint);
                }

                CultureInfo culture = new CultureInfo(PayloadLoader.LookupValue(22704));
                double roundedThickness = Math.Round(thickness, 2);
                string profileString = string.Empty;
                try
                {
                    profileString = Convert.ToString(roundedThickness, culture);
                }
                catch
                {
                    profileString = PayloadLoader.LookupValue(22714);
                }
                plate.Profile.ProfileString = profileString;
            }
            return plate;
        }

        /// <summary>
        /// Copies the source part's own children onto the target under the wallCS plane, the same
        /// way CopyWallCutsToBrick does. The children are read at call time, and each child's
        /// failure is swallowed.
        /// </summary>
        private void SortPartsAssembly_Part(Part sourcePart, Part targetPart, ref List<TS.Identifier> copiedCuts)
        {
            if (sourcePart != null && targetPart != null)
            {
                List<ModelObject> hopachuChilds = new List<ModelObject>();
                ModelObjectEnumerator getchildren = sourcePart.GetChildren();
                while (getchildren.MoveNext())
                {
                    if (getchildren.Current != null)
                    {
                        hopachuChilds.Add(getchildren.Current);
                    }
                }

                pelnovel.SetPlane setPlane = new pelnovel.SetPlane(Model);
                setPlane.Begin(wallCS);

                foreach (ModelObject item in hopachuChilds)
                {
                    try
                    {
                        if (item != null)
                        {
                            System.Type itemType = item.GetType();
                            if (itemType == typeof(CutPlane))
                            {
                                if (!copiedCuts.Contains(item.Identifier))
                                {
                                    CutPlane xx = item as CutPlane;
                                    xx.Father = targetPart;
                                    xx.Insert();
                                }
                            }
                            else if (itemType == typeof(BooleanPart))
                            {
                                if (!copiedCuts.Contains(item.Identifier))
                                {
                                    BooleanPart dasa = item as BooleanPart;
                                    Part op = dasa.OperativePart;
                                    op.Class = PayloadLoader.LookupValue(22868);
                                    op.Insert();
                                    dasa.OperativePart = op;
                                    dasa.Father = targetPart;
                                    dasa.Insert();
                                    op.Delete();
                                }
                            }
                            else if (itemType == typeof(Fitting) && !copiedCuts.Contains(item.Identifier))
                            {
                                Fitting hello = item as Fitting;
                                CutPlane temp = new CutPlane();
                                temp.Father = targetPart;
                                temp.Plane.AxisX = new Vector(hello.Plane.AxisY);
                                temp.Plane.AxisY = new Vector(hello.Plane.AxisX);
                                temp.Plane.Origin = new Point(hello.Plane.Origin);
                                temp.Insert();
                            }
                        }
                    }
                    catch { }
                }

                setPlane.End();
            }
        }

        /// <summary>
        /// Copies each opening or embed attached to a plate brick, moved by vectorcut. A Beam goes
        /// through CopyBeam; a PolyBeam or ContourPlate through CopyPartData plus copied contour
        /// points with chamfers. Each copy gets the embed overrides, is inserted, receives
        /// attributes and its source's cuts, and is connected to the brick. Other part types are
        /// skipped.
        /// </summary>
        private void AddAppropriatePartToList(ref ContourPlate brick, List<Part> smallParts, ConnectionType connectionSetting, Vector vectorcut)
        {
            List<TS.Identifier> copiedCuts = new List<TS.Identifier>();
            foreach (Part onepart in smallParts)
            {
                if (onepart is Beam)
                {
                    Beam splitBeam = new Beam();
                    Beam partiition = onepart as Beam;
                    if (partiition != null)
                    {
                        splitBeam = pelnovel.Model.CopyBeam(partiition);
                        splitBeam.StartPoint += vectorcut;
                        splitBeam.EndPoint += vectorcut;
                        Part pt = splitBeam;
                        SetPartPartData(ref pt);
                        splitBeam.Insert();
                        foreach (UDAdata oneBeamUserData in data.UDataList)
                        {
                            if ((oneBeamUserData.connectWith == UDAdata.ConnectedWith.Embeds) || (oneBeamUserData.connectWith == UDAdata.ConnectedWith.All))
                            {
                                oneBeamUserData.WriteAttribute(splitBeam);
                            }
                        }
                        SortPartsAssembly_Part(onepart, splitBeam, ref copiedCuts);
                    }
                    BreakingUpFinalResult(ref brick, splitBeam, connectionSetting);
                }
                else if (onepart is PolyBeam)
                {
                    PolyBeam bondageBeam = new PolyBeam();
                    PolyBeam polyBeam = onepart as PolyBeam;
                    if (polyBeam != null)
                    {
                        pelnovel.Model.CopyPartData(bondageBeam, onepart);
                        foreach (ContourPoint contPoint in polyBeam.Contour.ContourPoints)
                        {
                            // Polybeam points are copied into new contour points, chamfers
                            // included, before they are moved, so the source outline is left
                            // untouched.
                            ContourPoint c = new ContourPoint(new Point(contPoint.X, contPoint.Y, contPoint.Z), contPoint.Chamfer);
                            c.X += vectorcut.X;
                            c.Y += vectorcut.Y;
                            c.Z += vectorcut.Z;
                            bondageBeam.AddContourPoint(c);
                        }
                        Part pt = bondageBeam;
                        SetPartPartData(ref pt);
                        bondageBeam.Insert();
                        foreach (UDAdata oneBeamUserData in data.UDataList)
                        {
                            if ((oneBeamUserData.connectWith == UDAdata.ConnectedWith.Embeds) || (oneBeamUserData.connectWith == UDAdata.ConnectedWith.All))
                            {
                                oneBeamUserData.WriteAttribute(bondageBeam);
                            }
                        }
                        SortPartsAssembly_Part(onepart, bondageBeam, ref copiedCuts);
                    }
                    BreakingUpFinalResult(ref brick, bondageBeam, connectionSetting);
                }
                else if (onepart is ContourPlate)
                {
                    ContourPlate cp = new ContourPlate();
                    ContourPlate cop = onepart as ContourPlate;
                    if (cop != null)
                    {
                        pelnovel.Model.CopyPartData(cp, onepart);
                        foreach (ContourPoint contPoint in cop.Contour.ContourPoints)
                        {
                            // A new Point is built for each contour point, so moving it by
                            // vectorcut leaves the source plate's contour unchanged.
                            Point p = new Point(contPoint.X, contPoint.Y, contPoint.Z);
                            ContourPoint c = new ContourPoint(p, contPoint.Chamfer);
                            c.X += vectorcut.X;
                            c.Y += vectorcut.Y;
                            c.Z += vectorcut.Z;
                            cp.AddContourPoint(c);
                        }
                        Part pt = cp;
                        SetPartPartData(ref pt);
                        cp.Insert();
                        foreach (UDAdata oneBeamUserData in data.UDataList)
                        {
                            if ((oneBeamUserData.connectWith == UDAdata.ConnectedWith.Embeds) || (oneBeamUserData.connectWith == UDAdata.ConnectedWith.All))
                            {
                                oneBeamUserData.WriteAttribute(cp);
                            }
                        }
                        SortPartsAssembly_Part(onepart, cp, ref copiedCuts);
                    }
                    BreakingUpFinalResult(ref brick, cp, connectionSetting);
                }
            }
        }

        /// <summary>
        /// Beam-brick overload of the same copying steps. Only the type of brick passed to
        /// BreakingUpFinalResult differs.
        /// </summary>
        private void AddAppropriatePartToList(ref Beam brick, List<Part> smallParts, ConnectionType connectionSetting, Vector vectorcut)
        {
            List<TS.Identifier> copiedCuts = new List<TS.Identifier>();
            foreach (Part onepart in smallParts)
            {
                if (onepart is Beam)
                {
                    Beam splitBeam = new Beam();
                    Beam partiition = onepart as Beam;
                    if (partiition != null)
                    {
                        splitBeam = pelnovel.Model.CopyBeam(partiition);
                        splitBeam.StartPoint += vectorcut;
                        splitBeam.EndPoint += vectorcut;
                        Part pt = splitBeam;
                        SetPartPartData(ref pt);
                        splitBeam.Insert();
                        foreach (UDAdata oneBeamUserData in data.UDataList)
                        {
                            if ((oneBeamUserData.connectWith == UDAdata.ConnectedWith.Embeds) || (oneBeamUserData.connectWith == UDAdata.ConnectedWith.All))
                            {
                                oneBeamUserData.WriteAttribute(splitBeam);
                            }
                        }
                        SortPartsAssembly_Part(onepart, splitBeam, ref copiedCuts);
                    }
                    BreakingUpFinalResult(ref brick, splitBeam, connectionSetting);
                }
                else if (onepart is PolyBeam)
                {
                    PolyBeam bondageBeam = new PolyBeam();
                    PolyBeam polyBeam = onepart as PolyBeam;
                    if (polyBeam != null)
                    {
                        pelnovel.Model.CopyPartData(bondageBeam, onepart);
                        foreach (ContourPoint contPoint in polyBeam.Contour.ContourPoints)
                        {
                            // Contour points are copied with their chamfers before they are moved,
                            // so the source outline is not changed.
                            ContourPoint c = new ContourPoint(new Point(contPoint.X, contPoint.Y, contPoint.Z), contPoint.Chamfer);
                            c.X += vectorcut.X;
                            c.Y += vectorcut.Y;
                            c.Z += vectorcut.Z;
                            bondageBeam.AddContourPoint(c);
                        }
                        Part pt = bondageBeam;
                        SetPartPartData(ref pt);
                        bondageBeam.Insert();
                        foreach (UDAdata oneBeamUserData in data.UDataList)
                        {
                            if ((oneBeamUserData.connectWith == UDAdata.ConnectedWith.Embeds) || (oneBeamUserData.connectWith == UDAdata.ConnectedWith.All))
                            {
                                oneBeamUserData.WriteAttribute(bondageBeam);
                            }
                        }
                        SortPartsAssembly_Part(onepart, bondageBeam, ref copiedCuts);
                    }
                    BreakingUpFinalResult(ref brick, bondageBeam, connectionSetting);
                }
                else if (onepart is ContourPlate)
                {
                    ContourPlate cp = new ContourPlate();
                    ContourPlate cop = onepart as ContourPlate;
                    if (cop != null)
                    {
                        pelnovel.Model.CopyPartData(cp, onepart);
                        foreach (ContourPoint contPoint in cop.Contour.ContourPoints)
                        {
                            Point p = new Point(contPoint.X, contPoint.Y, contPoint.Z);
                            ContourPoint c = new ContourPoint(p, contPoint.Chamfer);
                            c.X += vectorcut.X;
                            c.Y += vectorcut.Y;
                            c.Z += vectorcut.Z;
                            cp.AddContourPoint(c);
                        }
                        Part pt = cp;
                        SetPartPartData(ref pt);
                        cp.Insert();
                        foreach (UDAdata oneBeamUserData in data.UDataList)
                        {
                            if ((oneBeamUserData.connectWith == UDAdata.ConnectedWith.Embeds) || (oneBeamUserData.connectWith == UDAdata.ConnectedWith.All))
                            {
                                oneBeamUserData.WriteAttribute(cp);
                            }
                        }
                        SortPartsAssembly_Part(onepart, cp, ref copiedCuts);
                    }
                    BreakingUpFinalResult(ref brick, cp, connectionSetting);
                }
            }
        }



        /// <summary>
        /// Connects the copied part to the brick for SUBASSEMBLY, WELD or CREATE_NO_CONNECTION.
        /// CAST_UNIT is not passed on, and the callers here only produce the other three values. A
        /// null brick or part skips the call.
        /// </summary>
        private void BreakingUpFinalResult(ref ContourPlate cp, Part part, ConnectionType connectionSetting)
        {
            if (cp != null && part != null)
            {
                if (connectionSetting == ConnectionType.SUBASSEMBLY || connectionSetting == ConnectionType.WELD || connectionSetting == ConnectionType.CREATE_NO_CONNECTION)
                {
                    pelnovel.Connection.ConnectPartToPart(cp, part, connectionSetting, new Weld());
                }
            }
        }

        /// <summary>
        /// Beam-brick overload with the same rule about connection types.
        /// </summary>
        private void BreakingUpFinalResult(ref Beam cp, Part part, ConnectionType connectionSetting)
        {
            if (cp != null && part != null)
            {
                if (connectionSetting == ConnectionType.SUBASSEMBLY || connectionSetting == ConnectionType.WELD || connectionSetting == ConnectionType.CREATE_NO_CONNECTION)
                {
                    pelnovel.Connection.ConnectPartToPart(cp, part, connectionSetting, new Weld());
                }
            }
        }


        /// <summary>
        /// Each property comes either from the wall or from the settings, by its own flag. A class
        /// conversion that throws falls back to a lookup value. Here CompPrefixFromWall decides
        /// both the part and the assembly prefix, while the beam version has a separate assembly
        /// prefix flag.
        /// </summary>
        private void SetContourPlateComponentData(ref ContourPlate cp)
        {
            if (cp != null || Wall != null)
            {
                if (data.CompClassFromWall)
                {
                    cp.Class = Wall.Class;
                }
                else
                {
                    try
                    {
                        cp.Class = Convert.ToString(data.CompClass);
                    }
                    catch
                    {
                        cp.Class = PayloadLoader.LookupValue(22870);
                    }
                }

                if (!data.CompNameFromWall)
                {
                    cp.Name = data.CompString;
                }
                else
                {
                    cp.Name = Wall.Name;
                }

                if (!data.CompPrefixFromWall)
                {
                    cp.PartNumber.Prefix = data.CompPrefixString;
                    cp.AssemblyNumber.Prefix = data.CompAssemblyPrefixString;
                }
                else
                {
                    cp.PartNumber.Prefix = Wall.PartNumber.Prefix;
                    cp.AssemblyNumber.Prefix = Wall.AssemblyNumber.Prefix;
                }

                if (!data.CompStartNumberFromWall)
                {
                    cp.PartNumber.StartNumber = data.CompStartnumberint;
                }
                else
                {
                    cp.PartNumber.StartNumber = Wall.PartNumber.StartNumber;
                }

                if (!data.CompAssemblyStartNumberFromWall)
                {
                    cp.AssemblyNumber.StartNumber = data.CompAssemblystartnumberint;
                }
                else
                {
                    cp.AssemblyNumber.StartNumber = Wall.AssemblyNumber.StartNumber;
                }
            }
        }

        /// <summary>
        /// Same choices as for plates, except that the assembly prefix follows
        /// CompAssemblyPrefixFromWall on its own.
        /// </summary>
        private void SetBeamComponentData(ref Beam cp)
        {
            if (cp != null || Wall != null)
            {
                if (data.CompClassFromWall)
                {
                    cp.Class = Wall.Class;
                }
                else
                {
                    try
                    {
                        cp.Class = Convert.ToString(data.CompClass);
                    }
                    catch
                    {
                        cp.Class = PayloadLoader.LookupValue(22870);
                    }
                }

                if (!data.CompNameFromWall)
                {
                    cp.Name = data.CompString;
                }
                else
                {
                    cp.Name = Wall.Name;
                }

                if (!data.CompPrefixFromWall)
                {
                    cp.PartNumber.Prefix = data.CompPrefixString;
                }
                else
                {
                    cp.PartNumber.Prefix = Wall.PartNumber.Prefix;
                }

                if (!data.CompAssemblyPrefixFromWall)
                {
                    cp.AssemblyNumber.Prefix = data.CompAssemblyPrefixString;
                }
                else
                {
                    cp.AssemblyNumber.Prefix = Wall.AssemblyNumber.Prefix;
                }

                if (!data.CompStartNumberFromWall)
                {
                    cp.PartNumber.StartNumber = data.CompStartnumberint;
                }
                else
                {
                    cp.PartNumber.StartNumber = Wall.PartNumber.StartNumber;
                }

                if (!data.CompAssemblyStartNumberFromWall)
                {
                    cp.AssemblyNumber.StartNumber = data.CompAssemblystartnumberint;
                }
                else
                {
                    cp.AssemblyNumber.StartNumber = Wall.AssemblyNumber.StartNumber;
                }
            }
        }

        /// <summary>
        /// Applies the beam settings to a copied cutting beam. A Keep flag set to true leaves the
        /// copied value, and false replaces it with the setting.
        /// </summary>
        private void SetBeamPartData(ref Beam cp)
        {
            if (cp != null)
            {
                if (!data.BeamKeepClass)
                {
                    cp.Class = Convert.ToString(data.BeamClass);
                }
                if (!data.BeamKeepName)
                {
                    cp.Name = data.BeamName;
                }
                if (!data.BeamKeepPartPrefix)
                {
                    cp.PartNumber.Prefix = data.BeamPartPrefix;
                }
                if (!data.BeamKeepPartStartNumber)
                {
                    cp.PartNumber.StartNumber = data.BeamPartStartNumber;
                }
                if (!data.BeamKeepAssemblyPrefix)
                {
                    cp.AssemblyNumber.Prefix = data.BeamAssemblyPrefix;
                }
                if (!data.BeamKeepAssemblyStartNumber)
                {
                    cp.AssemblyNumber.StartNumber = data.BeamAssemblyStartNumber;
                }
            }
        }

        /// <summary>
        /// Same keep-or-replace rule, using the embed settings, for every copied opening or embed
        /// part.
        /// </summary>
        private void SetPartPartData(ref Part cp)
        {
            if (cp != null)
            {
                if (!data.EmbedKeepClass)
                {
                    cp.Class = Convert.ToString(data.EmbedClass);
                }
                if (!data.EmbedKeepName)
                {
                    cp.Name = data.EmbedName;
                }
                if (!data.EmbedKeepPartPrefix)
                {
                    cp.PartNumber.Prefix = data.EmbedPartPrefix;
                }
                if (!data.EmbedKeepPartStartNumber)
                {
                    cp.PartNumber.StartNumber = data.EmbedPartStartNumber;
                }
                if (!data.EmbedKeepAssemblyPrefix)
                {
                    cp.AssemblyNumber.Prefix = data.EmbedAssemblyPrefix;
                }
                if (!data.EmbedKeepAssemblyStartNumber)
                {
                    cp.AssemblyNumber.StartNumber = data.EmbedAssemblyStartNumber;
                }
            }
        }


        /// <summary>
        /// Builds a point from three report properties read from the part. A property that cannot
        /// be read leaves its coordinate at 0.0. Callers convert the result with the current plane
        /// matrix before testing it.
        /// </summary>
        public static Point GetCOG(Part part)
        {
            double o_cog_x = 0.0;
            double o_cog_y = 0.0;
            double o_cog_z = 0.0;

            part.GetReportProperty(PayloadLoader.LookupValue(22718), ref o_cog_x);
            part.GetReportProperty(PayloadLoader.LookupValue(22688), ref o_cog_y);
            part.GetReportProperty(PayloadLoader.LookupValue(22698), ref o_cog_z);

            Point cog_point = new Point(o_cog_x, o_cog_y, o_cog_z);

            return cog_point;
        }
        #endregion

        #endregion

    }
}
