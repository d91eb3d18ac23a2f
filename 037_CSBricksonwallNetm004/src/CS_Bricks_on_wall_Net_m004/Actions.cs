using pelnovel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using Tekla.Structures.Dialog;
using Tekla.Structures.Catalogs;
using Model = Tekla.Structures.Model.Model;

namespace CS_Bricks_on_wall_Net_m004
{
    [Plugin("CS_Bricks_on_wall_m004")]
    [PluginUserInterface("CS_Bricks_on_wall_Net_m004.CS_Bricks_on_wall_m004")]

    public partial class Actions : PluginBase
    {
        #region VARIABLES

        StructuresData settings;
        Model model;
        Localization localization;

        int scanMode;

        // odleglos¿ cegie³ od osi pierwszej warstwy
        internal double baseHeight;

        double UpperOffset;
        double BottomOffset;

        int IsFlipped;

        bool IsEnabled;

        // ilosc cegiel w poszczegolnych skladowych
        public int upperOutsideBricksCount = 0;         // ilosc cegiel zewnetrznych w warstwie gornej
        public int upperInsideBricksCount=0;            // ilosc cegiel wewnetrznych w warstwie gornej
        public int bottomOutsideBricksCount=0;          // ilosc cegiel zewnetrznych w warstwie dolnej
        public int bottomInsideBricksCount=0;           // ilosc cegiel wewnetrznych w warstwie dolnej

        System.Collections.ArrayList allContours;
        System.Collections.ArrayList innerContour;
        internal DoorOpeningLayout layout;
        public List<Tekla.Structures.Model.Beam> BrickListType1 = new List<Tekla.Structures.Model.Beam>();
        public List<Tekla.Structures.Model.Beam> BrickListType2 = new List<Tekla.Structures.Model.Beam>();
        public List<Tekla.Structures.Model.Beam> SecondBrickListType1 = new List<Tekla.Structures.Model.Beam>();
        public List<Tekla.Structures.Model.Beam> SecondBrickListType2 = new List<Tekla.Structures.Model.Beam>();

        // listy elementów - ściany tylniej
        public List<Tekla.Structures.Model.Beam> BackBrickListType1 = new List<Tekla.Structures.Model.Beam>();		// lista elementow zewnetrznych (pierwszy rodzaj cegly)
        public List<Tekla.Structures.Model.Beam> BackBrickListType2 = new List<Tekla.Structures.Model.Beam>();		// lista elementow zewnetrznych (drugi rodzaj cegly)

        /// <summary>
		/// lista polozonych elementow
		/// </summary>
        internal List<Tekla.Structures.Model.Beam> brickBeams = new List<Tekla.Structures.Model.Beam>();

        internal List<bool> OutsideFlagsType1 = new List<bool>();

        internal List<bool> OutsideFlagsType2 = new List<bool>();

        // lista wyciec dla gornej i dolnej powierzchni
        internal System.Collections.ArrayList upperSurfaces = new System.Collections.ArrayList();
        internal System.Collections.ArrayList bottomSurfaces = new System.Collections.ArrayList();

        System.Collections.ArrayList contourPoints = new System.Collections.ArrayList();
        System.Collections.ArrayList contourPlates = new System.Collections.ArrayList();

        private List<Beam> beams = new List<Beam>();

        internal Dictionary<Point, List<Beam>> beamsByPoint = new Dictionary<Point, List<Beam>>();

        private bool autoMarking = true;

        private List<Point> collinearPoints = new List<Point>();
		private List<double> offsetRight = new List<double>();
		private List<double> leftVerticalOpenings = new List<double>();
		private List<double> bottomHorizontalOpenings = new List<double>();
		private List<double> offsetDown = new List<double>();

        // whole wall surface XY description like: List<polygon(original polygon+holes which are contained in orignal polygon)>
        public System.Collections.Generic.List<System.Collections.Generic.List<Tekla.Structures.Model.Polygon>> UpperSurfacesWithHolesXY = new System.Collections.Generic.List<System.Collections.Generic.List<Tekla.Structures.Model.Polygon>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<Tekla.Structures.Model.Polygon>> BottomSurfacesWithHolesXY = new System.Collections.Generic.List<System.Collections.Generic.List<Tekla.Structures.Model.Polygon>>();

        // elevation linesegment list
        public System.Collections.Generic.List<System.Collections.Generic.List<LineSegment>> UpperBricksLinesXY = new System.Collections.Generic.List<System.Collections.Generic.List<LineSegment>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<LineSegment>> BottomBricksLinesXY = new System.Collections.Generic.List<System.Collections.Generic.List<LineSegment>>();

        // masonry arches mortar joints
	    private System.Collections.Generic.List<System.Collections.Generic.List<LineSegment>> upperLineRows = new System.Collections.Generic.List<System.Collections.Generic.List<LineSegment>>();
	    private System.Collections.Generic.List<System.Collections.Generic.List<LineSegment>> BottomSegments = new System.Collections.Generic.List<System.Collections.Generic.List<LineSegment>>();

        #endregion

        public Actions(StructuresData data)
        {
            model = new Model();
            settings = data;
        }

        public override List<InputDefinition> DefineInput()
        {
            Picker p = new Picker();
            List<InputDefinition> i = new List<InputDefinition>();
            try
            {
                // If the pick is cancelled, the exception is swallowed and an empty list is
                // returned, which makes Run stop without creating anything.
                Tekla.Structures.Model.ModelObject o = p.PickObject(Picker.PickObjectEnum.PICK_ONE_PART, StringLookup.LookupString(21694));
                InputDefinition id = new InputDefinition(o.Identifier);
                i.Add(id);
            }
            catch (Exception)
            {

            }
            return i;
        }
        public override bool Run(List<InputDefinition> Input)
        {
            // obtain authorization to use this plugin
            pelnovel.Security security = pelnovel.Security.GetInstance();
            security.SecretProgramNameString = StringLookup.LookupString(21642);
            security.SecretVersionNumberString = StringLookup.LookupString(22472);
            // permission verification
            bool permission = security.ObtainPermission();
            // Nothing is built unless the permission check passes.
            if (permission == true)
            {
                return LayMasonry(Input);
            }

            // A refused run returns false.
            return false;
        }

        /// <summary>
        /// The job that the licence check in Run guards: lays the bricks on the picked wall. A run
        /// that completes returns true.
        /// </summary>
        internal bool LayMasonry(List<InputDefinition> Input)
        {
            try
            {
                ValidateProfileString();

                if (Input == null)
                    return false;

                if (Input.Count == 0 || Input[0] == null)
                    return false;

                // in this conditional we don't run a plug-in if both types of a brick aren't chosen
                if (settings.BrickType1 == 0 && settings.BrickType2 == 0)
                {
                    return true;
                }

                // assign input parameters
                ApplyDefaults();

                Tekla.Structures.Identifier identifier = (Input[0].GetInput() as Tekla.Structures.Identifier);
                Tekla.Structures.Model.Part wall = model.SelectModelObject(identifier) as Tekla.Structures.Model.Part;

                // set the plane where the wall is contained
                SetPlane mirroredPlane;
                // The work plane is switched to the wall before any geometry is read, because
                // all the following coordinates are local to it.
                SetPlane wallPlane = BeginPlaneSetting(wall, out mirroredPlane);

                #region ZMIANA PROPORCJI

                SetBrickPartLengths(wall);

                #endregion

                #region KSZTALT SCIANY (ZALEZNIE OD KSZTALTU JEST KODOWANE DODATKOWO TO CCX, CCY, CCZ)

                System.Collections.ArrayList contours = GetScanIntersections(wall);

                // Contours are sorted by X so that contours[0] is the one treated as the main wall
                // below.
                SortContoursByX(ref contours);

                allContours = contours;

                #endregion

                System.Collections.ArrayList keptContour = null;

                System.Collections.Generic.Dictionary<int, System.Collections.ArrayList>[] openings = null;

                if (contours.Count > 0)
                {
                    innerContour = new System.Collections.ArrayList();
                    CopyPoints(innerContour, contours[0] as System.Collections.ArrayList);
                    CollectCollinearPoints(innerContour, wall);
                    // innerContour holds copies of the main contour followed by the original
                    // points.
                    innerContour.AddRange(contours[0] as System.Collections.ArrayList);

                    layout = new DoorOpeningLayout(wall, settings, contours[0] as System.Collections.ArrayList, contours);

                    upperSurfaces = null;
                    bottomSurfaces = null;
                    keptContour = null;
                    // There are two hole maps: index 0 is filled for the main wall and index 1
                    // when the wall is divided.
                    openings = new System.Collections.Generic.Dictionary<int, System.Collections.ArrayList>[2];

                    #region PRZETWARZANIE INFORMACJI NA TEMAT OTWOROW - WYSZUKANIE JAK I ICH OPERACJA

                    // obliczenie przesuniecia scian glownej i podrzednich
                    baseHeight = layout.BottomLimit + settings.TypeDistance;

                    IsFlipped = settings.CornerTypeBrick;

                    // obsluga wykrylo otworow w scianie
                    ClassifyContourCorners(wall, contours, ref openings, true);

                    IntersectScanLine(wall);

                    // if wall1 is divided than the main wall is chosen to check if holes intersect with it
                    if (contours.Count > 1)
                    {
                        ClassifyContourCorners(wall, contours, ref openings, false);

                        // When the wall is divided, the points are shifted by the second hole
                        // map before the outer plate is made.
                        MovePointsByOffsets(ref contours, ref openings[1]);

                        CreateOuterPlate(contours, wall);
                    }
                    else
                    {
                        CreateOuterPlate(contours, wall);
                    }

                    CreateBrickPlates(wall, contours, openings);

                    #endregion

                    #region PRZYGOTOWANIE POWIERZCHNI, NA KTORYCH WYSTEPUJA POLACZENIA

                    Solid wallSolid = wall.GetSolid();

                    // This sum equals the wall thickness when the solid spans Z = 0. For
                    // example, -100 to 150 gives 250.
                    double solidsDifference = System.Math.Abs(wallSolid.MinimumPoint.Z) + System.Math.Abs(wallSolid.MaximumPoint.Z);

                    // jezeli wielkosc plaszczyzny jest mniejsza niz scianka skladajaca sie z jednej gornej oraz
                    // jesli obiekt ma uzupelniona wartosc w rozmiarze cegly
                    if (pelnovel.Compare.LT(settings.TypeDistance, solidsDifference) && settings.BrickType1 != 0 && settings.KindOfSurface == 0)
                    {
                        CheckFit(wall, contours[0] as System.Collections.ArrayList, ref keptContour, openings, true);

                        upperSurfaces = CreateCutTreatments(wall, keptContour, true);
                    }

                    // jezeli wielkosc plaszczyzny jest wieksza niz zero oraz
                    // jesli obiekt ma uzupelniona wartosc w rozmiarze cegly
                    if (pelnovel.Compare.GT(settings.TypeDistance, 0) && settings.BrickType2 != 0 && settings.KindOfSurface == 0)
                    {
                        if (keptContour != null)
                            keptContour.Clear();

                        CheckFit(wall, contours[0] as System.Collections.ArrayList, ref keptContour, openings, false);

                        bottomSurfaces = CreateCutTreatments(wall, keptContour, false);
                    }

                    // jezeli ma wiecej niz jedna warstwe oraz plaszczyzna jest ustawiona a obiekt jest scianka podzielona
                    if (contours.Count > 1 && upperSurfaces != null)
                    {
                        foreach (SurfaceTreatment st in upperSurfaces)
                        {
                            CreateBrickPlates(wall, contours, st);
                        }
                    }

                    if (contours.Count > 1 && bottomSurfaces != null)
                    {
                        foreach (SurfaceTreatment st in bottomSurfaces)
                        {
                            CreateBrickPlates(wall, contours, st);
                        }
                    }

                    #endregion

                    #region PRZYGOTOWANIE POWIERZCHNI, NA KTOREJ WYSTEPUJA tylko otwory

                    // whole wall surface XY description like: List<polygon(original polygon+holes which are contained in orignal polygon)>
                    BuildPolygonsWithHoles(upperSurfaces, ref UpperSurfacesWithHolesXY, true, contours, wall);
                    BuildPolygonsWithHoles(bottomSurfaces, ref BottomSurfacesWithHolesXY, false, contours, wall);

                    // wyznaczenie elewacji powierzchni murowanej w postaci point'ów oraz lini

                    //gorna warstwa
                    BuildBrickLines(true, settings.BrickType1, layout.BottomLimit + settings.TypeDistance, layout.TopLimit, settings.BrickPartLength1, settings.UpperLength, settings.UpperHeight, settings.MortarWidth1, settings.MortarHeight1, ref UpperBricksLinesXY);

                    //dolna warstwa
                    BuildBrickLines(false, settings.BrickType2, layout.BottomLimit, layout.BottomLimit + settings.TypeDistance, settings.BrickPartLength2, settings.BottomLength, settings.BottomHeight, settings.MortarWidth2, settings.MortarHeight2, ref BottomBricksLinesXY);

                    // archs mortar joints
                    CopyRowsWithOffset(UpperBricksLinesXY, ref upperLineRows, true, settings.UpperHeight, settings.MortarHeight1);
                    CopyRowsWithOffset(BottomBricksLinesXY, ref BottomSegments, false, settings.BottomHeight, settings.MortarHeight2);

                    #endregion

                    #region USTAWIENIE WYCIEC NA SUROWICACH

                    // w przypadku zwyklego szyku a grubosc scianky jest mniejsza niz calej scianki
                    if (settings.KindOfSurface == 0 || settings.KindOfSurface == 1)
                    {
                        // wyciec pod warstwe dolna i gorna
                        if (pelnovel.Compare.GT(settings.TypeDistance, 0) && pelnovel.Compare.LT(settings.TypeDistance, solidsDifference))
                        {
                            AddBrickCourses(wall, openings);
                        }
                    }

                    if (settings.KindOfSurface == 0 || settings.KindOfSurface == 1)
                    {
                        ProcessCourses(wall, contours, ref openings);
                    }

                    // usuwanie belek znajdujacych sie pod otworami
                    DeleteUnusedBricks(upperSurfaces, bottomSurfaces);

                    if (upperSurfaces != null)
                        foreach (SurfaceTreatment st in upperSurfaces)
                            ApplyBooleanCuts(st, true);
                    if (bottomSurfaces != null)
                        foreach (SurfaceTreatment st in bottomSurfaces)
                            ApplyBooleanCuts(st, false);

                    #region POPRAWA RYSOWANIA WSZELKICH BELEK, NA KTORYCH UTWORZONE ZOSTALY OTWORY

                    if (beamsByPoint.Count > 0)
                    {
                        // The solid is read again because the cuts above changed the wall.
                        wallSolid = wall.GetSolid();

                        foreach (System.Collections.Generic.KeyValuePair<Point, System.Collections.Generic.List<Beam>> entry in beamsByPoint)
                        {
                            foreach (Beam brick in entry.Value)
                            {
                                TrimBeamAgainstContours(entry.Key, brick, wallSolid);
                            }
                        }

                    }

                    #endregion

                    #endregion

                    #region POPRAWA RYSOWANIA WSZELKICH ELEMENTOW - grupowanie elementow z takim samym zorientowaniem

                    if (settings.AddBrickCombo == 1)
                        AssignBricksToAssemblies(wall, BrickListType1, BrickListType2, SecondBrickListType1, SecondBrickListType2, BackBrickListType1, BackBrickListType2);

                    #endregion

                    // metoda labelujaca belke - wym¿dd oraz numer z rekordu
                    new BrickCounter(wall, settings, this);

                    if (contourPlates.Count > 0)
                    {
                        // The contour plates exist only as helpers for the cuts and are
                        // deleted once the layout is written.
                        DeletePlates();
                    }
                }

                // restore current coordinates system
                FinishPlane(mirroredPlane);
                FinishPlane(wallPlane);
                return true;
            }
            catch (Exception exc)
            {
                // Any exception is shown to the user and the run returns false.
                System.Windows.Forms.MessageBox.Show(exc.ToString());
            }

            return false;
        }

        #region OTHER FUNCTIONS

        /// <summary>
        /// get the index where the element is closest to the wall
        /// </summary>
        private int FindClosestRow(System.Collections.Generic.List<System.Collections.Generic.List<LineSegment>> lines_List, double z_Point_Compare, Actions.BrickAlignment func)
        {
            // Index 0 is returned when no row qualifies, including when the list is empty, so
            // callers cannot tell "row 0" from "no match".
            int index = 0;

            double minDistance = double.MaxValue;
            for (int i = 0; i < lines_List.Count; i++)
            {
                if (lines_List[i].Count > 0)
                {
                    // Only the Z of the first segment's Point1 is used as the row height, and
                    // empty rows are skipped.
                    double distance = System.Math.Abs(lines_List[i][0].Point1.Z - z_Point_Compare);

                    // if a element is perfectly "fit" then get out with it
                    if (pelnovel.Compare.ZR(distance)) { index = i; break; }


                    // Difference accepts only rows above the target Z, Integral only rows below,
                    // and DiffFromCentre rows on either side. An exact match ends the search at
                    // once, whatever the alignment.
                    if (pelnovel.Compare.LT(distance, minDistance) && ((func == BrickAlignment.Difference && pelnovel.Compare.GT(lines_List[i][0].Point1.Z, z_Point_Compare)) ||
                                                   (func == BrickAlignment.Integral && pelnovel.Compare.LT(lines_List[i][0].Point1.Z, z_Point_Compare)) ||
                                                     func == BrickAlignment.DiffFromCentre))
                    {
                        minDistance = distance;
                        index = i;
                    }

                }
            }

            return index;
        }

        /// <summary>
        /// change the coordinates of elements to the standard system and connect the points within one object together
        /// </summary>
        private void BuildPolygonsWithHoles(System.Collections.ArrayList holesList, ref System.Collections.Generic.List<System.Collections.Generic.List<Tekla.Structures.Model.Polygon>> surfacesWithHolesList, bool isUpperSurface, System.Collections.ArrayList wall, Tekla.Structures.Model.Part p)
        {
            System.Collections.Generic.List<Tekla.Structures.Model.Polygon> mainSurfacesPolygonList = new System.Collections.Generic.List<Tekla.Structures.Model.Polygon>();

            // prepare polygon of original wall
            if (wall != null && wall.Count > 0)
            {
                // Contour 0 is not turned into a wall polygon here; only contours from index 1
                // onward are.
                for (int r = 1; r < wall.Count; r++)
                {
                    System.Collections.ArrayList newPointsInWall = ComputeOffsetContour(wall[r] as System.Collections.ArrayList, p, isUpperSurface, r);

                    Tekla.Structures.Model.Polygon pol = new Tekla.Structures.Model.Polygon();

                    for (int i = 0; i < newPointsInWall.Count; i++)
                        pol.Points.Add(new Point((newPointsInWall[i] as Point).X, (newPointsInWall[i] as Point).Z, (newPointsInWall[i] as Point).Y));

                    mainSurfacesPolygonList.Add(pol);
                }
            }

            if (holesList == null)
                return;

            if (holesList.Count <= 0)
                return;

			foreach(SurfaceTreatment st in holesList)
            {
                // Each entry starts with the hole itself, followed by every wall polygon that
                // contains it or that it covers.
                System.Collections.Generic.List<Tekla.Structures.Model.Polygon> surfaceWithHolesPolygonList = new System.Collections.Generic.List<Tekla.Structures.Model.Polygon>();

                if (st != null)
                {
                    // firstable we check the hole if it's containd in the polygon of wall
                    Tekla.Structures.Model.Polygon originalHoleInNewCoordinatesSystem = new Tekla.Structures.Model.Polygon();

                    for (int i = 0; i < st.Polygon.ContourPoints.Count; i++)
                        originalHoleInNewCoordinatesSystem.Points.Add(new Point((st.Polygon.ContourPoints[i] as Point).X, (st.Polygon.ContourPoints[i] as Point).Z, (st.Polygon.ContourPoints[i] as Point).Y));

                    surfaceWithHolesPolygonList.Add(originalHoleInNewCoordinatesSystem);

                    for (int i = 0; i < mainSurfacesPolygonList.Count; i++)
                    {
                        // funkcja pozwalajaca stwierdzic pewne właściwosci miedzy poszczegolnymi polygons
                        pelnovel.PolygonOperation poper = new pelnovel.PolygonOperation();

                        // check if hole is closer than of total wall size
                        PolygonOperation.ComparePolygonTypeEnum comparePolygonOutput = poper.CsCmpTwoPolygons(originalHoleInNewCoordinatesSystem, mainSurfacesPolygonList[i]);

                        int numOfIntersectionPointsBetweenPolygons = 0;

                        if (comparePolygonOutput == pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL1_COLLIDE_POL2)
                        {
                            foreach (Point point in mainSurfacesPolygonList[i].Points)
                            {
                                // A colliding wall polygon counts as covered only when every one
                                // of its points passes IsPointInPolygon.
                                if (IsPointInPolygon(originalHoleInNewCoordinatesSystem, point, true))
                                    numOfIntersectionPointsBetweenPolygons++;
                            }
                        }

                        // if the hole is inside of the polygon then add the wall to the list, but only this one which the hole is intersecting to
                        if (comparePolygonOutput == pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL2_IN_POL1 || numOfIntersectionPointsBetweenPolygons == mainSurfacesPolygonList[i].Points.Count)
                        { 
                            surfaceWithHolesPolygonList.Add(mainSurfacesPolygonList[i]); 
                        }
                    }
                }

                // add completed list to the collection of whole wall operations list
                surfacesWithHolesList.Add(surfaceWithHolesPolygonList);
            }
        }

        /// <summary>
        /// getting the lines which determine the surface of elevation for masonry bricks
        /// </summary>
        /// <param name="isUpperSurface">determines which list of bricks we work on (upper or bottom) </param>
        /// <param name="brickType"></param>
        /// <param name="zPos">determinens at which Z position has to start building elevation </param>
        /// <param name="wallWidth">determines at which Z position the elevation ends</param>
        /// <param name="brickWidth"></param>
        /// <param name="brickLength"></param>
        /// <param name="brickHeight"></param>
        /// <param name="mortarWidth"></param>
        /// <param name="mortarHeight"></param>
        /// <param name="linesList"></param>
        private void BuildBrickLines(bool isUpperSurface, int brickType, double zPos, double wallWidth, double brickWidth, double brickLength, double brickHeight, double mortarWidth, double mortarHeight, ref System.Collections.Generic.List<System.Collections.Generic.List<LineSegment>> linesList)
        {
            // The upper leaf starts one bed joint higher when TypeDistance is positive, so its
            // first course sits on a mortar joint above the lower leaf rather than touching it.
            if (isUpperSurface)
            {
                // check the test (telescope option) passed as a parameter
                bool telescopeStatus = pelnovel.Compare.GT(settings.TypeDistance, 0);

                if (telescopeStatus)
                    zPos = zPos + mortarHeight;
            }

            // total sum of points of Z axis Y axis on which we will write brick lines
            int pointsNumber = (int)System.Math.Ceiling((wallWidth - zPos) / (brickHeight + mortarHeight));

            // get offset from start position for proper printing
            double yPos = zPos + brickHeight / 2;

            // getting each elevation line of masonry wall
            for (int i = 0; i < pointsNumber; i++)
            {
                // x position on which the brick line will be print
                double xPos = 0;

                // check whether the brick is placed independedly
                if (brickType == 1)
                    xPos = layout.LeftLimit + (brickLength - brickWidth);

                    // check zigzag type
                else if ((i % 2 == 0 && brickType == 2) ||
                    (i % 2 == 1 && brickType == 3))
                {
                    // The value is rounded to 5 decimals so the exact comparison with zero below
                    // holds for sizes that differ only by floating-point noise. For example, width
                    // 120, length 250 and mortar 10 give 120 - (125 + 5) = -10, so xPos =
                    // LeftLimit - (10 - 10) = LeftLimit.
                    double tempXPos = Math.Round(brickWidth - (brickLength / 2 + mortarWidth / 2), 5);

                    if (tempXPos == 0)
                        xPos = layout.LeftLimit - mortarWidth;

                    else if (tempXPos < 0)
                        xPos = layout.LeftLimit - (mortarWidth + tempXPos);

                    else if (tempXPos > 0)
                        xPos = layout.LeftLimit + (brickLength - tempXPos);

                }


                // first row placed on the right side (horizontally)
                else
                    xPos = layout.LeftLimit + (brickLength - brickWidth);


                // every single line which is drawn on the masonry wall
                System.Collections.Generic.List<LineSegment> lines = new System.Collections.Generic.List<LineSegment>();

                while (true)
                {
                    // Segments run from xPos towards smaller X, and xPos only decreases, so
                    // LeftLimit is the edge with the larger X and RightLimit the one with the
                    // smaller X.
                    LineSegment ls = new LineSegment(new Point(xPos, yPos, 0), new Point(xPos - brickLength, yPos, 0));

                    // adding it if the line lies between the left and the right limit (horizontally)
                    if (pelnovel.Compare.LT(xPos - brickLength, layout.LeftLimit) && pelnovel.Compare.GT(xPos, layout.RightLimit))
                        lines.Add(ls);

                    // break the while statment if we have already checked every single possible point (horizontally)
                    if (pelnovel.Compare.LE(xPos - brickLength, layout.RightLimit))
                    {// add line vector 
                        linesList.Add(lines);
                        break;
                    }
                    else
                    {
                        // change the starting x position point
                        xPos = xPos - brickLength - mortarWidth;
                    }
                }

                // change y position
                yPos = yPos + brickHeight + mortarHeight;
            }
        }

        /// <summary>
        /// creation of coordinates system - points of a polygon
        /// </summary>
        /// <param name="wall">collection of polygons compaining the coordinates of a wall</param>
        /// <param name="b">the wall which is brick elevated</param>
        /// <param name="isUpperSurface">true - upper surface                                                    false - bottom surface</param>
        /// <param name="surfaceIndex">as every single wall contains two surfaces (left and right) we need to get an index </param>
        /// <returns>origin points of a wall</returns>
        private System.Collections.ArrayList ComputeOffsetContour(System.Collections.ArrayList wall, Tekla.Structures.Model.Part b, bool isUpperSurface, int surfaceIndex)
        {
            Tekla.Structures.Model.Solid mainSolidOfWall = b.GetSolid();

            // get minimum, medium or max points for a solid according the main wall geometry                        
            double wallThickness;

            // get edge points for a single solid                     
           System.Collections.ArrayList solidEdges;

            // choose the proper solid and determine its thickness and its minimum, maximum and medium points
            BuildContourLoop(wall, isUpperSurface, mainSolidOfWall, out wallThickness, out solidEdges);

            // get the points of an original polygon with switched/corrected the nature of views
            System.Collections.ArrayList newPointsInWall = new System.Collections.ArrayList();

            for (int i = 0; i < solidEdges.Count; i++)
            {
                Point lastPoint = solidEdges[i] as Point;
                // Neighbours wrap around, so the first and last vertices are classified against
                // each other as a closed loop.
                Point nextPoint = solidEdges[(i + 1) % solidEdges.Count] as Point;
                Point backPoint = solidEdges[i - 1 < 0 ? solidEdges.Count - 1 : i - 1] as Point;

                // check the location of a new point regarding an original polygon, the type of a solid // and the direction of the polygon which means in this case the clockwise or anticlockwise nature
                if (pelnovel.Compare.EQ(backPoint.X, lastPoint.X) &&
                    pelnovel.Compare.GE(lastPoint.Z, backPoint.Z) && pelnovel.Compare.LE(lastPoint.X, nextPoint.X)) // cw: Equal(X, X) + Greater(Y, Y) + LessOrEqual(X, X)
                {
                    // GetCyclicValue picks the offset for this surface index from the per-surface
                    // lists filled earlier.
                    newPointsInWall.Add(new Point(lastPoint.X + GetCyclicValue(offsetRight, surfaceIndex),
                                        lastPoint.Y,
                                        lastPoint.Z - GetCyclicValue(offsetDown, surfaceIndex)
                                        ));
                }




                else if (pelnovel.Compare.EQ(backPoint.Z, lastPoint.Z) &&
                    pelnovel.Compare.LE(lastPoint.X, backPoint.X) && pelnovel.Compare.LE(lastPoint.Z, nextPoint.Z))// cw: Equal(Y, Y) + LessOrEqual(X, X) + LessOrEqual(Y, Y)
                {
                    newPointsInWall.Add(new Point(lastPoint.X + GetCyclicValue(offsetRight, surfaceIndex),
                                        lastPoint.Y,
                                        lastPoint.Z + GetCyclicValue(bottomHorizontalOpenings, surfaceIndex)
                                        ));
                }


                else if (pelnovel.Compare.EQ(backPoint.Z, lastPoint.Z) &&
                    pelnovel.Compare.LE(lastPoint.X, backPoint.X) && pelnovel.Compare.GE(lastPoint.Z, nextPoint.Z))// cw:  Equal(Y, Y) + LessOrEqual(X, X) + GreaterOrEqual(Y, Y)
                {
                    newPointsInWall.Add(new Point(lastPoint.X - GetCyclicValue(leftVerticalOpenings, surfaceIndex),
                                        lastPoint.Y,
                                        lastPoint.Z + GetCyclicValue(bottomHorizontalOpenings, surfaceIndex)
                                        ));
                }


                else if (pelnovel.Compare.GE(backPoint.Z, lastPoint.Z) &&
                    pelnovel.Compare.EQ(lastPoint.X, backPoint.X) && pelnovel.Compare.LE(lastPoint.X, nextPoint.X))// cw: GreaterOrEqual(Y, Y) + Equal(X, X) + LessOrEqual(X, X)
                {
                    newPointsInWall.Add(new Point(lastPoint.X - GetCyclicValue(leftVerticalOpenings, surfaceIndex),
                                        lastPoint.Y,
                                        lastPoint.Z - GetCyclicValue(offsetDown, surfaceIndex)
                                        ));
                }


                else if (pelnovel.Compare.EQ(backPoint.Z, lastPoint.Z) && pelnovel.Compare.GE(lastPoint.X, backPoint.X) &&
                    pelnovel.Compare.GE(lastPoint.Z, nextPoint.Z))// cw: Equal(Y, Y) + GreaterOrEqual(X, X) + GreaterOrEqual(Y, Y)
                {
                    newPointsInWall.Add(new Point(lastPoint.X - GetCyclicValue(leftVerticalOpenings, surfaceIndex),
                                        lastPoint.Y,
                                        lastPoint.Z - GetCyclicValue(offsetDown, surfaceIndex)
                                        ));
                }


                else if (pelnovel.Compare.EQ(backPoint.Z, lastPoint.Z) &&
                    pelnovel.Compare.GE(lastPoint.X, backPoint.X) && pelnovel.Compare.LE(lastPoint.Z, nextPoint.Z))// cw: Equal(Y, Y) + GreaterOrEqual(X, X) + LessOrEqual(Y, Y)
                {
                    newPointsInWall.Add(new Point(lastPoint.X + GetCyclicValue(offsetRight, surfaceIndex),
                                        lastPoint.Y,
                                        lastPoint.Z - GetCyclicValue(offsetDown, surfaceIndex)
                                        ));
                }


                else if (pelnovel.Compare.LE(backPoint.Z, lastPoint.Z) &&
                    pelnovel.Compare.EQ(lastPoint.X, backPoint.X) && pelnovel.Compare.GE(lastPoint.X, nextPoint.X))// cw: LessOrEqual(Y, Y) + Equal(X, X) + GreaterOrEqual(X, X)
                {
                    newPointsInWall.Add(new Point(lastPoint.X + GetCyclicValue(offsetRight, surfaceIndex),
                                        lastPoint.Y,
                                        lastPoint.Z + GetCyclicValue(bottomHorizontalOpenings, surfaceIndex)
                                        ));
                }


                else if (pelnovel.Compare.GE(backPoint.Z, lastPoint.Z) &&
                    pelnovel.Compare.EQ(lastPoint.X, backPoint.X) && pelnovel.Compare.GE(lastPoint.X, nextPoint.X))// cw: GreaterOrEqual(Y, Y) + Equal(X, X) + GreaterOrEqual(X, X)
                {
                    newPointsInWall.Add(new Point(lastPoint.X - GetCyclicValue(leftVerticalOpenings, surfaceIndex),
                                        lastPoint.Y,
                                        lastPoint.Z + GetCyclicValue(bottomHorizontalOpenings, surfaceIndex)
                                        ));
                }
                else
                {
                    // A vertex that matches no corner kind, for example one on a sloped edge, is
                    // copied unchanged.
                    newPointsInWall.Add(new Point(lastPoint.X,
                                        lastPoint.Y,
                                        lastPoint.Z
                                        ));
                }
            }

            RemoveRedundantPoints(newPointsInWall);

            return newPointsInWall;
        }

        /// <summary>
        /// set userproperties textures
        /// </summary>
        private void AssignBricksToAssemblies(Tekla.Structures.Model.Part part, params object[] lists)
        {
            if (lists == null)
                return;

            Tekla.Structures.Model.Assembly assembly = part.GetAssembly();

            foreach (object list in lists)
            {
                // Every argument must be a List<Beam>; anything else makes this cast throw.
                System.Collections.Generic.List<Tekla.Structures.Model.Beam> bricksList = (System.Collections.Generic.List<Tekla.Structures.Model.Beam>)list;

                if (bricksList == null) continue;

                if (bricksList.Count > 0)
                {
                    // The material of the first brick with a model identifier decides how the
                    // whole list is handled.
                    bool c = false;

                    // we check if the part is a concrete part
                    foreach (Tekla.Structures.Model.Beam bb in bricksList)
                    {
                        if (bb == null) continue;
                        // Bricks with ID 0 were never inserted into the model, so they are
                        // skipped.
                        if (bb.Identifier.ID == 0) continue;
                        MaterialItem mi = new MaterialItem();
                        mi.Select(bb.Material.MaterialString);
                        if (mi.Type == MaterialItem.MaterialItemTypeEnum.MATERIAL_CONCRETE)
                        {
                            c = true;
                            break;
                        }
                        else
                        {
                            c = false;
                            break;
                        }
                    }

                    // if the part was a concrete part
                    if (c)
                    {
                        // Concrete bricks are added to the wall assembly as parts.
                        foreach (Beam bk in bricksList)
                        {
                            if (bk == null) continue;
                            if (bk.Identifier.ID == 0) continue;
                            assembly.Add(bk);
                        }
                    }
                    // if not
                    else
                    {
                        // Non-concrete bricks bring their own assemblies, which are nested into
                        // the wall assembly.
                        foreach (Beam bk in bricksList)
                        {
                            if (bk == null) continue;
                            if (bk.Identifier.ID == 0) continue;
                            assembly.Add(bk.GetAssembly());
                        }
                    }
                }
            }
            // The assembly is modified once, after all lists have been added.
            assembly.Modify();
        }

        /// <summary>
        /// creation of the list with left upper edge points
        /// </summary>
        private void CollectCollinearPoints(System.Collections.ArrayList pointList, Tekla.Structures.Model.Part b)
        {
            for (int i = 0; i < pointList.Count; i++)
            {
                Point lastPoint = pointList[i] as Point;
                Point nextPoint = pointList[(i + 1) % pointList.Count] as Point;
                Point backPoint = pointList[i - 1 < 0 ? pointList.Count - 1 : i - 1] as Point;

                // compare positions in coordinates system (need to be improved - i) points has to be 
                // in the same plane; ii) what should be done if the cladding on the masonry is not vertical
                // but horizontal or even bias?)
                if ((pelnovel.Compare.NE(lastPoint.X, backPoint.X) && pelnovel.Compare.NE(lastPoint.Z, backPoint.Z)) ||
                (pelnovel.Compare.NE(lastPoint.X, nextPoint.X) && pelnovel.Compare.NE(lastPoint.Z, nextPoint.Z)))
                {
                    IsEnabled = true;

                    // add the points
                    collinearPoints.Add(lastPoint);
                }
            }
        }

        /// <summary>
        /// writing left upper coordinates
        /// </summary>
        private void CopyPoints(System.Collections.ArrayList b, System.Collections.ArrayList wall)
        {
            // return in case of a error
            if (wall == null)
            {
                // b is passed by value, so a list created or cleared here is not seen by the
                // caller. Callers must pass an existing list.
                b = null;
                return;
            }

            // check
            if (b == null)
                b = new System.Collections.ArrayList();

            foreach (Point p in wall)
            {
                Point p1 = new Point();
                // Points are copied one by one, so later edits to the wall points do not alter
                // this list.
                CopyPoint(p, ref p1);
                b.Add(p1);
            }
        }

        /// <summary>
        /// cutting the parts which are intersecting a window frame or opening (where bricks are cropped) or bricks which are placed
        /// under a window frame/opening
        /// </summary>
        /// <param name="holesList1">all holes on the upper surface</param>
        /// <param name="holesList2">all holes on the bottom surface</param>
        private void DeleteUnusedBricks(System.Collections.ArrayList holesList1, System.Collections.ArrayList holesList2)
        {
            if (beams.Count <= 0)
                return;

            for (int i = 0; i < beams.Count; i++)
            {
                Beam brick = beams[i];
                // A brick is kept only if it lies inside at least one hole polygon of either
                // surface; otherwise it is removed.
                bool deleteBrick = true;

                Tekla.Structures.Model.Solid brickSolid = brick.GetSolid();

                // Bricks without a solid are left untouched and are not deleted.
                if (brickSolid == null)
                    continue;

                // if the part is better not to be created check the holes on the upper surface
                if (holesList1 != null)
                {
                    foreach (SurfaceTreatment st in holesList1)
                    {
                        if (IsBeamInsidePolygon(st, brick))
                            deleteBrick = false;
                    }
                }

                // if the part is better not to be created check the holes on the bottom surface
                if (beams.Count > 0 && holesList2 != null)
                {
                    foreach (SurfaceTreatment st in holesList2)
                    {
                        if (IsBeamInsidePolygon(st, brick))
                            deleteBrick = false;
                    }
                }

                // remove the part from the list and delete it from a model
                if (deleteBrick)
                {
                    beams.Remove(brick);
                    brick.Delete();
                    // Stepping the index back compensates for the removal, so the next brick is
                    // not skipped.
                    i--;
                    continue;
                }

                if (beams.Count <= 0)
                    return;
            }
        }

        #endregion
    }
}
