/*
 * Cuts holes through a group of picked parts and places tube beams at picked points. DefineInput
 * has the user pick assemblies or parts and then pairs of points, and stores the object
 * identifiers followed by one point list as the plugin input. Run asks the security object for
 * permission, and only on success does CreateTubes gather every part of the picked assemblies,
 * without duplicates by ID, into partGroup and sort it by solid minimum X. For each point it
 * brackets the work between SetPlane Begin and End calls made at that point. It inserts a
 * temporary cutout beam, cuts every group part with it through BooleanParts, deletes it, and
 * inserts one or two tube beams shifted by the offsets that SetPositions parses from the settings.
 */
using Tekla.Structures.Plugins;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Tekla.Structures.Geometry3d;
using System;

namespace CS_Connecting_tubes_Net_m037
{
    /// <summary>
    /// Registers the plugin under this name with the named form as its dialog, and makes it
    /// DEPENDENT on its input objects.
    /// </summary>
    [Plugin("CS_Connecting_tubes_Net_m037")]
    [PluginUserInterface("CS_Connecting_tubes_Net_m037.CSConnectingtubesNetm037Form")]
    [InputObjectDependency(PluginBase.InputObjectDependency.DEPENDENT)]
    public class CSConnectingtubesNetm037Plugin : PluginBase
    {
        private PluginContext data;       //has settings
        private List<InputDefinition> inputList;        //has picked objects
        private List<Tekla.Structures.Model.Assembly> assGroup;     //Assemblies in a Group
        private List<Tekla.Structures.Model.Part> partGroup;       //Parts in a Group
        private List<Point> posList;        //points
        /// <summary>
        /// Keeps partGroup free of duplicates: every add to partGroup in this class is paired with
        /// an add of the same ID here.
        /// </summary>
        private List<int> idGroup;          //ID of Parts in Group

        /// <summary>
        /// Filled by SetPositions(true) from offsetXText; entry i is added to the X of point i, and
        /// it has at least one entry per posList point.
        /// </summary>
        private List<double> yPosList;      //variable point offset in x-Axis
        /// <summary>
        /// Filled by SetPositions(false) from offsetYText; entry i is added to the Y of point i.
        /// </summary>
        private List<double> zPosList;      //variable point offset in y-Axis

        /// <summary>
        /// Wraps the saved dialog values in a PluginContext, whose constructor copies them and
        /// fills defaults for unset ones.
        /// </summary>
        public CSConnectingtubesNetm037Plugin(StructuresData data)
        {
            this.data = new PluginContext(this, data);
        }

        /// <summary>
        /// Returns the picked object identifiers followed by one InputDefinition holding all picked
        /// points; it returns an empty list when no assembly or part was picked, and null when
        /// objects were picked but no point.
        /// </summary>
        public override List<InputDefinition> DefineInput()
        {
            inputList = new List<InputDefinition>();
            Tekla.Structures.Model.UI.Picker picker = new Tekla.Structures.Model.UI.Picker();
            PluginContext context = data;

            context.Initialize();

            // Each nested while(true) ends in an unconditional break, so the body runs once; the
            // empty catch swallows any exception thrown while picking and falls through to
            // SetInputs with whatever was collected so far.
            while (true)
            {
                try
                {
                    string dir = "";
                    string language = "";

                    while (true)
                    {
                        int dialogSettings = Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);

                        while (true)
                        {
                            // Builds a localizer from the configuration folder and the current
                            // language, so every prompt below is passed through loc.GetText.
                            language = (string)Tekla.Structures.Datatype.Settings.GetValue(StringResourceLoader.LookupString(5504));
                            //Select configuration folder of selected language
                            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(StringResourceLoader.LookupString(5529), ref dir);
                            dir = System.IO.Path.Combine(dir, StringResourceLoader.LookupString(5002));
                            Tekla.Structures.Dialog.Localization loc = new Tekla.Structures.Dialog.Localization(dir, language);
                            //PICK OBJECTS
                            string pick1String = StringResourceLoader.LookupString(5051);
                            Tekla.Structures.Model.ModelObjectEnumerator pickedObjects = picker.PickObjects(Tekla.Structures.Model.UI.Picker.PickObjectsEnum.PICK_N_OBJECTS, loc.GetText(pick1String));

                            if (pickedObjects.GetSize() > 0)
                            {
                                while (pickedObjects.MoveNext())
                                {
                                    // Assemblies and parts both contribute their identifier; any
                                    // other picked object is skipped. Identifiers always come
                                    // first, because CreateTubes treats the last input as the
                                    // points.
                                    if (pickedObjects.Current is Tekla.Structures.Model.Assembly)
                                    {
                                        Tekla.Structures.Model.Assembly assembly = pickedObjects.Current as Tekla.Structures.Model.Assembly;

                                        if (assembly != null)
                                            inputList.Add(new InputDefinition(assembly.Identifier));
                                    }

                                    if (pickedObjects.Current is Tekla.Structures.Model.Part)
                                    {
                                        Tekla.Structures.Model.Part part = pickedObjects.Current as Tekla.Structures.Model.Part;
                                        if (part != null)
                                            inputList.Add(new InputDefinition(part.Identifier));
                                    }
                                }//while

                                if (inputList.Count > 0)
                                {
                                    //PICK POINTS
                                    ArrayList points = new ArrayList();
                                    pick1String = StringResourceLoader.LookupString(5075);
                                    bool insert = true;
                                    ArrayList tempPoints = new ArrayList();

                                    // Repeats two-point picking until the user picks nothing, a
                                    // single point, or the picker throws; picking A,B then C,D
                                    // then nothing yields [A, B, C, D].
                                    while (insert)
                                    {
                                        try
                                        {
                                            tempPoints = null;
                                            tempPoints = picker.PickPoints(Tekla.Structures.Model.UI.Picker.PickPointEnum.PICK_TWO_POINTS, loc.GetText(pick1String));

                                            if (tempPoints == null || tempPoints.Count == 0)
                                            {
                                                insert = false;
                                            }
                                            else
                                            {
                                                points.Add(tempPoints[0]);
                                                // A lone point is kept and ends picking.
                                                if (tempPoints.Count != 1)
                                                    points.Add(tempPoints[1]);
                                                else
                                                    insert = false;
                                            }
                                        }
                                        catch
                                        {
                                            insert = false;
                                        }
                                    }//while insert

                                    // The whole point list becomes the last InputDefinition; with
                                    // no point the input is dropped as null, which SetInputs
                                    // treats as invalid.
                                    if (points != null && points.Count > 0)
                                    {
                                        inputList.Add(new InputDefinition(points));
                                    }
                                    else
                                    {
                                        Tekla.Structures.Model.Operations.Operation.DisplayPrompt(loc.GetText(StringResourceLoader.LookupString(4878)));
                                        inputList = null;
                                    }

                                }//if inputlist
                                else
                                {
                                    Tekla.Structures.Model.Operations.Operation.DisplayPrompt(loc.GetText(StringResourceLoader.LookupString(4886)));
                                }
                            }//if picked objects
                            else
                            {
                                Tekla.Structures.Model.Operations.Operation.DisplayPrompt(loc.GetText(StringResourceLoader.LookupString(4941)));
                            }
                            break;
                        }//while dialog settings


                        break;

                    }//while language


                }//try
                catch
                {

                }//catch
                break;

            }//while global
            

            // Lets the context select the first picked object and set IsValid, which CreateTubes
            // checks.
            this.data.SetInputs(inputList);

            return inputList;
        }

        /// <summary>
        /// Always returns true and ignores CreateTubes' result, whether permission was refused,
        /// creation ran, or an exception was caught.
        /// </summary>
        public override bool Run(List<InputDefinition> input)
        {
            try
            {
                bool ok = false;
                // The program name and version handed to the security object are read from the
                // string resources; creation happens only when ObtainPermission returns true.
                pelnovel.Security security = pelnovel.Security.GetInstance();
                security.SecretProgramNameString = StringResourceLoader.LookupString(4964);
                security.SecretVersionNumberString = StringResourceLoader.LookupString(7321);
                ok = security.ObtainPermission();

                if (ok)
                    CreateTubes(input);
            }
            catch (Exception ex)
            {
                // A failing licence check ends the run quietly.
                ex.ToString();
            }
            return true;
        }

        /// <summary>
        /// The modelling that the licence check in Run guards.
        /// </summary>
        internal bool CreateTubes(List<InputDefinition> input)
        {
            // Reapplies defaults and starts fresh group and point lists, so each call builds them
            // only from the given input.
            this.data.Initialize();

            assGroup = new List<Tekla.Structures.Model.Assembly>();
            posList = new List<Point>();
            partGroup = new List<Tekla.Structures.Model.Part>();
            idGroup = new List<int>();

            try
            {
                {
                    // When this instance has no inputList yet, the input passed in is adopted and
                    // validated here; otherwise the validation done in DefineInput stands.
                    if (inputList == null)
                    {
                        inputList = input;
                        this.data.SetInputs(inputList);
                    }

                    if (this.data.IsValid)
                    {
                        // The last input is the point list; every earlier one is an object
                        // identifier, walked by the loop below.
                        int inputSize = input.Count;
                        int inp = 0;

                        List<int> idHelperObjects = new List<int>();


                        /*CALL SETPLANE
                         * ADD MODELOBJECTS AND POINTS TO THE CALLER
                         * DEFINE NEW COORDINATESYSTEM WHICH CONTAINS ALL PARTS AND POINTS
                         * COORDINATESYSTEM HAS X-AXIS FROM FIRST UNTIL LAST INPUT-OBJECT AXIS
                         * COORDINATESYSTEM Y IS PERPENDICULAR TO X
                         * PERPENDICULAR DEFINITION ON XY-PLANE
                        */
                        pelnovel.SetPlane tekSetPlane = new pelnovel.SetPlane(this.data.Model);


                        // A picked assembly is expanded by GetAssemblies into all its parts,
                        // counted once by ID in idHelperObjects and added to the plane helper; a
                        // picked part is added directly unless its ID is already in idGroup.
                        while (inp < inputSize - 1)                   //first members
                        {
                            Tekla.Structures.Identifier testId = input[inp].GetInput() as Tekla.Structures.Identifier;

                            if (this.data.Model.SelectModelObject(testId) is Tekla.Structures.Model.Assembly)
                            {
                                Tekla.Structures.Model.Assembly ass = this.data.Model.SelectModelObject(testId) as Tekla.Structures.Model.Assembly;

                                if (!idHelperObjects.Contains(ass.Identifier.ID))
                                {
                                    this.assGroup.Add(ass);
                                    GetAssemblies(ass);
                                    idHelperObjects.Add(ass.Identifier.ID);
                                    tekSetPlane.AddModelObjects(ass);
                                }

                            }
                            else if (this.data.Model.SelectModelObject(testId) is Tekla.Structures.Model.Part)
                            {
                                Tekla.Structures.Model.Part part = this.data.Model.SelectModelObject(testId) as Tekla.Structures.Model.Part;
                                if (!this.idGroup.Contains(part.Identifier.ID))
                                {
                                    this.partGroup.Add(part);
                                    this.idGroup.Add(part.Identifier.ID);
                                }
                            }
                            inp++;
                        }//while inp - first members

                        //line, no  ArrayList
                        if (input[inputSize - 1].GetInput() is ArrayList)
                        {
                            ArrayList points = (ArrayList)input[inputSize - 1].GetInput();
                            for (int i = 0; i < points.Count; i++)
                            {
                                if (!PointInsideGroup(points[i] as Point))
                                {
                                    this.posList.Add(points[i] as Point);
                                    tekSetPlane.AddPoints(points[i] as Point);
                                }
                            }

                        }
                        else
                        {
                            this.posList.Add((Point)input[inputSize - 1].GetInput());
                            tekSetPlane.AddPoints(this.posList[0]);
                        }

                        //define coordinatesystem
                        Tekla.Structures.Model.Part tempPartCS = this.partGroup[0];
                        Tekla.Structures.Geometry3d.CoordinateSystem tempCoordinateSystemLastPart = tempPartCS.GetCoordinateSystem();

                        Vector vXlocal = tempCoordinateSystemLastPart.AxisX;
                        vXlocal.Normalize();
                        vXlocal = new Vector(vXlocal.Y, -vXlocal.X, 0);
                        tempCoordinateSystemLastPart.AxisX.Normalize();
                        tekSetPlane.Begin(tempCoordinateSystemLastPart.Origin, tempCoordinateSystemLastPart.AxisX, -1 * vXlocal);

                        // Sorts the group by the X of each solid's lowest corner, smallest first,
                        // before End closes the provisional plane.
                        this.partGroup.Sort(SortHelper);
                        tekSetPlane.End();


                        // The point plane uses the first part after sorting: origin at the first
                        // picked point, X its local X turned horizontally as (y, -x, 0), Y its
                        // local Y.
                        tempCoordinateSystemLastPart = this.partGroup[0].GetCoordinateSystem();

                        //define first point
                        Point firstPoint = new Point(this.posList[0]);
                        tekSetPlane.AddPoints(firstPoint);

                        tempCoordinateSystemLastPart.AxisX.Normalize();
                        Vector tempX = new Vector(tempCoordinateSystemLastPart.AxisX);  //create new vector
                        tempX = new Vector(tempX.Y, -tempX.X, 0);
                        Vector tempY = new Vector(tempCoordinateSystemLastPart.AxisY);  //create new vector
                        tekSetPlane.Begin(firstPoint, tempX, tempY);

                        //check orientation of any first part, so that the most outer point is used
                        this.partGroup[0].Select();     //for 3d view
                        this.partGroup[this.partGroup.Count - 1].Select();      //for 3d view
                        // The top Z of the first part is compared with the last part's to pick
                        // which way the plane X points and which part counts as first.
                        double tempPoint = this.partGroup[0].GetSolid().MaximumPoint.Z;

                        if (this.partGroup.Count > 1)
                        {

                            double testZpoint = this.partGroup[this.partGroup.Count - 1].GetSolid().MaximumPoint.Z;
                            // First top below last top: with the smaller magnitude the X direction
                            // flips, otherwise the group is reversed; e.g. -50 vs 200 flips X,
                            // -300 vs 100 reverses.
                            if (pelnovel.Compare.LT(tempPoint, testZpoint))
                            {
                                if (pelnovel.Compare.LT(Math.Abs(tempPoint), Math.Abs(testZpoint)))
                                {
                                    tekSetPlane.End();
                                    tempX *= -1;             //change "X" vector so P1,P2 set the other way, OR reverse member group
                                    tekSetPlane.Begin(firstPoint, tempX, tempY);
                                }
                                else
                                {
                                    this.partGroup.Reverse();
                                }
                            }
                            // First top above last top with the larger magnitude, e.g. 300 vs 100:
                            // both X is flipped and the group reversed.
                            if (pelnovel.Compare.GT(tempPoint, testZpoint) && pelnovel.Compare.GT(Math.Abs(tempPoint), Math.Abs(testZpoint)))
                            {
                                tekSetPlane.End();
                                tempX *= -1;             //change "X" vector so P1,P2 set the other way, OR reverse member group
                                tekSetPlane.Begin(firstPoint, tempX, tempY);
                                this.partGroup.Reverse();
                            }
                        }
                        else if (pelnovel.Compare.GT(tempPoint, firstPoint.Z))
                        {
                            tekSetPlane.End();
                            tempX *= -1;             //change "X" vector so P1,P2 set the other way, OR reverse member group
                            tekSetPlane.Begin(firstPoint, tempX, tempY);
                        }


                        // Runs after posList is complete, since both lists are padded to
                        // posList.Count and indexed by point.
                        this.yPosList = SetPositions(true);
                        this.zPosList = SetPositions(false);


                        // The first point reuses the plane begun at firstPoint; the End at the
                        // start of each loop turn closes the previous plane, and with a single
                        // point the loop does not run so the End below closes it.
                        CreateMemberAndDetail(0, tekSetPlane);

                        for (int i = 1; i < this.posList.Count; i++)
                        {

                            tekSetPlane.End();
                            tekSetPlane.Begin(this.posList[i], tempX, tempY);

                            CreateMemberAndDetail(i, tekSetPlane);
                            tekSetPlane.End();
                        }

                        if (this.posList.Count == 1)
                        {
                            tekSetPlane.End();
                        }
                    }
                }
            }

            catch(Exception ex)
            {
                ex.ToString();
            }
            return true;
        }


        /*************FUNKTIONEN*************/
        //Sorting helper 
        private int SortHelperAssemblies(Tekla.Structures.Model.Assembly a, Tekla.Structures.Model.Assembly b)
        {
            int ret = 0;
            Tekla.Structures.Model.Part partA = a.GetMainPart() as Tekla.Structures.Model.Part;
            Tekla.Structures.Model.Part partB = b.GetMainPart() as Tekla.Structures.Model.Part;

            if (partA != null && partB != null)
            {
                if (partA.GetSolid().MinimumPoint.X > partB.GetSolid().MinimumPoint.X)
                    ret = 1;

                if (partA.GetSolid().MinimumPoint.X < partB.GetSolid().MinimumPoint.X)
                    ret = -1;
            }

            return ret;
        }

        //Sorting helper 
        private int SortHelper(Tekla.Structures.Model.Part a, Tekla.Structures.Model.Part b)
        {
            int ret = 0;
            Tekla.Structures.Model.Part partA = a;
            Tekla.Structures.Model.Part partB = b;

            if (partA != null && partB != null)
            {
                if (a.GetSolid().MinimumPoint.X > b.GetSolid().MinimumPoint.X)
                    ret = 1;
                if (a.GetSolid().MinimumPoint.X < b.GetSolid().MinimumPoint.X)
                    ret = -1;
            }
            return ret;
        }

        //recursive entity into assembly to receive all subassemblies and parts
        private void GetAssemblies(Tekla.Structures.Model.Assembly assGroup)
        {
            Tekla.Structures.Model.Part part = assGroup.GetMainPart() as Tekla.Structures.Model.Part;       //Mainpart of assembly

            if (!this.idGroup.Contains(part.Identifier.ID))
            {
                this.partGroup.Add(part);
                this.idGroup.Add(part.Identifier.ID);
            }
                //Subassemblies
                System.Collections.ArrayList tempList = assGroup.GetSecondaries();  //all parts of an assembly
                if (tempList != null && tempList.Count > 0)
                {
                    //add part to list
                    for (int i = 0; i < tempList.Count; i++)
                    {
                        Tekla.Structures.Model.Part secondaryPart = tempList[i] as Tekla.Structures.Model.Part;

                        if (!this.idGroup.Contains(secondaryPart.Identifier.ID))
                        {
                            this.partGroup.Add(secondaryPart);
                            this.idGroup.Add(secondaryPart.Identifier.ID);

                            //recursive function
                            GetAssemblies(secondaryPart.GetAssembly());
                        }
                    }
                }

            
            tempList = null;
            tempList = assGroup.GetSubAssemblies();

            if (tempList != null)
            {
                if(tempList.Count > 0)
                {
                    //Recursive function
                    GetSubAssemblies(tempList, true);
                }
            }

        }

        /// <summary>
        /// isAssembly tells whether the list holds assemblies, whose main part is taken, or parts;
        /// each new part is recorded and its assembly expanded through GetAssemblies.
        /// </summary>
        private void GetSubAssemblies(System.Collections.ArrayList assemblies, bool isAssembly)
        {
            for (int i = 0; i < assemblies.Count; i++)
            {
                Tekla.Structures.Model.Part temp = null;

                if (isAssembly)
                {
                    temp = (assemblies[i] as Tekla.Structures.Model.Assembly).GetMainPart() as Tekla.Structures.Model.Part;     //mainpart of assembly
                }
                else
                {
                    temp = assemblies[i] as Tekla.Structures.Model.Part;
                }

                if (!this.idGroup.Contains(temp.Identifier.ID))
                {
                    this.partGroup.Add(temp);
                    this.idGroup.Add(temp.Identifier.ID);

                    GetAssemblies(temp.GetAssembly());
                }

            }
        }

        //define all Vertical Positions with numbers
        private List<double> SetPositions(bool isY)
        {
            List<double> temp = new List<double>();

            if (isY && this.data.offsetXText != "") //use settings for offset
            {
                string newNumbers = this.data.offsetXText.Replace(',', '.');
                string[] splittedNumbers = newNumbers.Split(' ');
                for (int i = 0; i < splittedNumbers.Length; i++)
                {
                    double result;
                    if (double.TryParse(splittedNumbers[i], NumberStyles.Float, CultureInfo.InvariantCulture, out result))
                    {
                        temp.Add(result);
                    }
                    else
                    {
                        bool add = true;
                        string[] doubleNumbers = splittedNumbers[i].Split('*');
                        if (doubleNumbers.Length == 2)
                        {
                            int size;
                            double loc;
                            
                            // A count of zero or below adds nothing, since the loop runs from 1 to
                            // size.
                            if (int.TryParse(doubleNumbers[0], out size) && double.TryParse(doubleNumbers[1], NumberStyles.Float, CultureInfo.InvariantCulture, out loc))
                            {
                                add = false;
                                for (int j = 1; j <= size;j++)
                                {
                                    temp.Add(loc);
                                }
                            }
                        }
                        if (add)
                        {
                            temp.Add(0);
                        }
                    }
                }

            }
            else if (!isY && this.data.offsetYText != "")
            {
                string newNumbers = this.data.offsetYText.Replace(',', '.');
                string[] splittedNumbers = newNumbers.Split(' ');

                for (int i = 0; i < splittedNumbers.Length; i++)
                {
                    double result;
                    if (double.TryParse(splittedNumbers[i], NumberStyles.Float, CultureInfo.InvariantCulture, out result))
                    {
                        temp.Add(result);
                    }
                    else
                    {
                        bool add = true;
                        string[] doubleNumbers = splittedNumbers[i].Split('*');
                        if (doubleNumbers.Length == 2)
                        {
                            int size;
                            double loc;
                            
                            if (int.TryParse(doubleNumbers[0], out size) && double.TryParse(doubleNumbers[1], NumberStyles.Float, CultureInfo.InvariantCulture, out loc))
                            {
                                add = false;
                                for (int j = 1; j <= size; j++)
                                {
                                    temp.Add(loc);
                                }
                            }
                        }
                        if (add)
                        {
                            temp.Add(0);
                        }
                    }
                }
            }
            else
            {
                // An empty setting gives one zero per point.
                for (int i = 0; i < this.posList.Count; i++) temp.Add(0);
                return temp;
            }

            //check size zwith posList
            for (int i = temp.Count; i < this.posList.Count; i++)
            {
                temp.Add(0);
            }

            return temp;
        }

        /*CREATE OUTER MEMBER CUTTING INNER MEMBER
         */
        private void CreateMemberAndDetail(int curPos, pelnovel.SetPlane tekSetPlane)
        {
            Point p = this.posList[curPos];
            double curY = this.yPosList[curPos];
            double curZ = this.zPosList[curPos];

            this.partGroup[0].Select();     //for 3d view
            this.partGroup[this.partGroup.Count - 1].Select();      //for 3d view
            Point endPoint;

            // With several parts, the end goes to the lower of the first and last part's bottom Z,
            // unless p already lies at the last part's bottom, where the last part's top is used;
            // a single part uses its bottom.
            if (this.partGroup.Count > 1)
            {
                if (pelnovel.Compare.NE(p.Z, this.partGroup[this.partGroup.Count - 1].GetSolid().MinimumPoint.Z))
                {
                    if (pelnovel.Compare.LT(this.partGroup[this.partGroup.Count - 1].GetSolid().MinimumPoint.Z, this.partGroup[0].GetSolid().MinimumPoint.Z))
                    {
                        endPoint = new Point(p.X, p.Y, this.partGroup[this.partGroup.Count - 1].GetSolid().MinimumPoint.Z);
                    }
                    else
                    {
                        endPoint = new Point(p.X, p.Y, this.partGroup[0].GetSolid().MinimumPoint.Z);
                    }
                }
                else
                {
                    endPoint = new Point(p.X, p.Y, this.partGroup[this.partGroup.Count - 1].GetSolid().MaximumPoint.Z);
                }
            }
            else
            {
                endPoint = new Point(p.X, p.Y, this.partGroup[0].GetSolid().MinimumPoint.Z);
            }

                //"dummy" INNER MEMBER
                Tekla.Structures.Model.Beam innermember = new Tekla.Structures.Model.Beam();

                innermember.Profile.ProfileString = this.data.cutoutsProfile;
                // The cutting beam starts at Z 1 whatever p.Z is and ends one below endPoint, so
                // it reaches past the bottom it was measured from.
                innermember.StartPoint = new Point(p.X + curY, p.Y + curZ, 1);
                innermember.EndPoint = new Point(endPoint.X + curY, endPoint.Y + curZ, endPoint.Z - 1);

                innermember.Material.MaterialString = StringResourceLoader.LookupString(7327);
                innermember.Class = StringResourceLoader.LookupString(7318);
                innermember.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;

                innermember.Insert();

                // Each group part gets one BooleanPart with the temporary beam as operative part;
                // all are inserted before that beam is deleted.
                for (int i = 0; i < this.partGroup.Count; i++)
                {
                    //BOOLEANS ARE USED FOR OPERATIVE-, NEW PART DISTINCTION AND FATHER-, INNER PART DISTINCTION!!!!!!
                    Tekla.Structures.Model.BooleanPart cut = new Tekla.Structures.Model.BooleanPart();

                    cut.Father = this.partGroup[i];
                    cut.OperativePart = innermember;
                    cut.Insert();
                }



                innermember.Delete();

                //OUTER MEMBER
                if (this.partGroup.Count > 1)
                { 
                    Tekla.Structures.Model.Beam outermember = CreateOutermember();
                    outermember.StartPoint = new Point(p.X + curY, p.Y + curZ, this.partGroup[0].GetSolid().MaximumPoint.Z);
                    outermember.EndPoint = new Point(endPoint.X + curY, endPoint.Y + curZ, this.partGroup[0].GetSolid().MinimumPoint.Z);
                    outermember.Insert();

                    // Set after Insert, so the comment user property goes onto the beam now in the
                    // model.
                    outermember.SetUserProperty(StringResourceLoader.LookupString(7337), this.data.comment);
                }

                // Always made; it spans the last part's top to bottom Z, which is the only part's
                // height when the group has one part.
                Tekla.Structures.Model.Beam outermember2 = CreateOutermember();
                outermember2.StartPoint = new Point((endPoint.X + curY), (endPoint.Y + curZ), this.partGroup[this.partGroup.Count - 1].GetSolid().MaximumPoint.Z);
                outermember2.EndPoint = new Point((endPoint.X + curY), (endPoint.Y + curZ), this.partGroup[this.partGroup.Count - 1].GetSolid().MinimumPoint.Z);

                outermember2.Insert();

                outermember2.SetUserProperty(StringResourceLoader.LookupString(7337), this.data.comment);
        }

        /// <summary>
        /// Returns an uninserted beam that carries the tube settings with middle depth; callers set
        /// the end points and insert it.
        /// </summary>
        private Tekla.Structures.Model.Beam CreateOutermember()
        {
            Tekla.Structures.Model.Beam outermember = new Tekla.Structures.Model.Beam();
            outermember.Profile.ProfileString = this.data.embedsProfile;
            outermember.Material.MaterialString = this.data.material;
            outermember.AssemblyNumber.Prefix = this.data.assemblyPrefix;
            outermember.AssemblyNumber.StartNumber = this.data.assemblyStartNumber;
            outermember.PartNumber.Prefix = this.data.partPrefix;
            outermember.PartNumber.StartNumber = this.data.partStartNumber;
            outermember.Name = this.data.partName;
            outermember.Class = this.data.partClass;
            outermember.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
            return outermember;
        }

        /// <summary>
        /// True when the point equals one already in posList by Point.AreEqual; setting i to Count
        /// stops at the first match, and a null posList counts as no match.
        /// </summary>
        private bool PointInsideGroup(Point point)
        {
            bool insert = false;

            if (this.posList != null)
            {
                for (int i = 0; i < this.posList.Count; i++)
                {
                    if (Point.AreEqual(point, this.posList[i]))
                    {
                        insert = true;
                        i = this.posList.Count;
                    }
                }
            }
            return insert;
        }
    }//Class
}
