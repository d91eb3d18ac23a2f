/*
 * A Tekla Structures plug-in that picks a part and three points, hands them to a WallRebarInput
 * and, when run, slices the part's faces and lays out reinforcement in work planes set from those
 * points. DefineInput gathers the four inputs in pick order and applies them to the input holder.
 * Run applies the inputs passed to it when DefineInput has not run on this instance. Two SetPlane
 * objects are begun in turn and ended in reverse order in a finally block, so both are ended even
 * when slicing or layout throws.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using Path = System.IO.Path;
using T3D = Tekla.Structures.Geometry3d;

namespace ElmeVo
{
    [Plugin("ElmeVo")]
    [InputObjectDependency(InputObjectDependency.GEOMETRICALLY_DEPENDENT)]
    [PluginUserInterface("ElmeVo.ElmeVoForm")]
    public class ElmeVoPlugin : PluginBase
    {
        /// <summary>
        /// Holds the picked inputs; it is created from the plug-in data and filled later through
        /// ApplyInputs.
        /// </summary>
        private WallRebarInput _m;
        /// <summary>
        /// Set by DefineInput; ReinforceWall treats null as a sign that DefineInput did not run and
        /// takes the inputs passed to Run instead.
        /// </summary>
        private List<InputDefinition> _Inputs;
                
        public ElmeVoPlugin(PluginData data)
        {
            _m = new WallRebarInput(this, data);
        }
        
        public override List<InputDefinition> DefineInput()
        {
            Picker picker = new Picker();
            #region pick input
            // Created before the picks: if any pick or text lookup throws, the catch below
            // swallows it and the empty list is still applied and returned.
            _Inputs = new List<InputDefinition>();
            try
            {
                var ourSettings = "";

                #region
                int ha = Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);

                #endregion

                var s = (string) Tekla.Structures.Datatype.Settings.GetValue("XS_DLL_PATH");
                {
                    string tsPath = ourSettings;
                    // tsPath starts empty and is passed by reference to receive the XS_FIRM value;
                    // the language folder is then appended to it.
                    Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_FIRM", ref tsPath);
                    tsPath = Path.Combine(tsPath, "Environments\\common\\Lang\\");

                    var tsl = new Tekla.Structures.Dialog.Localization(tsPath, s);

                    // Each prompt is looked up by key before its pick, and the picks run in the
                    // order part, first point, second point, third point, the same order in which
                    // the inputs are added.
                    var prompt = tsl.GetText("SelectWall");
                    ModelObject wall = ((ModelObject)picker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART, prompt));
                    prompt = tsl.GetText("SelectFPoint");
                    T3D.Point firstPoint = picker.PickPoint(prompt);
                    prompt = tsl.GetText("SelectSecondPoint");
                    T3D.Point secondPoint = picker.PickPoint(prompt);
                    prompt = tsl.GetText("SelectThirdPoint");
                    T3D.Point thirdPoint = picker.PickPoint(prompt);

                    var Input1 = new InputDefinition(wall.Identifier);
                    var Input2 = new InputDefinition(firstPoint);
                    var Input3 = new InputDefinition(secondPoint);
                    var Input4 = new InputDefinition(thirdPoint);
                    _Inputs.Add(Input1); 
                    _Inputs.Add(Input2);
                    _Inputs.Add(Input3);
                    _Inputs.Add(Input4);
                } //выбор нужных объектов

                #endregion
            }
            catch
            {
                // ignored
            }

            // Also runs after a failed pick, so _m receives whatever list was built.
            _m.ApplyInputs(_Inputs);

            return (_Inputs);
        }
        
        public override bool Run(List<InputDefinition> input)
        {
            try
            {
                #region
                var t = pelnovel.Security.GetInstance();
                t.SecretProgramNameString = "ElmeVo";
                t.SecretVersionNumberString = "200";

                // When ObtainPermission returns false, Run returns true without reinforcing
                // anything.
                var needToUpdate = t.ObtainPermission();

                if (!needToUpdate)
                {
                    return true;
                }

                ReinforceWall(input);
            }
            catch (System.Exception ex)
            {
                // Exceptions from the check or from the reinforcement are swallowed, and Run
                // returns true either way.
                ex.ToString();
            }
            return true;
        }

        /// <summary>
        /// The job that the licence check in Run guards: the wall's faces sliced and reinforced in
        /// the plane of the picked points.
        /// </summary>
        internal void ReinforceWall(List<InputDefinition> input)
        {
            {
                // A beam of class 1 and length 10 is inserted at the origin and deleted at once,
                // before any input is read, so it does not stay in the model.
                var updateBeam = new Beam();
                updateBeam.Class =
                    "1";
                updateBeam.StartPoint = new Tekla.Structures.Geometry3d.Point(0, 0, 0);
                updateBeam.EndPoint = new Tekla.Structures.Geometry3d.Point(10, 0, 0);
                updateBeam.Profile.ProfileString =
                    "BL10_10";
                updateBeam.Insert();
                updateBeam.Delete();
                #endregion

                #region
                // Null means DefineInput has not run on this instance, so the inputs given to Run
                // are applied here first.
                if (_Inputs == null)
                {
                    _Inputs = input;
                    _m.ApplyInputs(_Inputs);
                } //Есть поле ввода

                // IsValid gates all further work; when it is false, no plane is set and nothing is
                // built.
                if (_m.IsValid) //если есть значения из диалогового окна
                {
                    var setPlane = new pelnovel.SetPlane(_m.ModelInstance);
                    setPlane.AddPoints(new[] { _m.FirstPoint, _m.SecondPoint, _m.ThirdPoint });
                    
                    // The first plane is begun in the selected part's own coordinate system.
                    setPlane.Begin(_m.SelectedPart.GetCoordinateSystem());

                    var solid = _m.SelectedPart.GetSolid();

                    var minP = solid.MinimumPoint;
                    // The solid's minimum point, flattened to Z = 0, becomes the origin of the
                    // second plane; for example, (1200, 300, 500) gives the origin (1200, 300, 0).
                    minP.Z = 0;
                    
                    var xAxisRebar = new T3D.Vector(1,0,0);
                    var yAxisRebar = new T3D.Vector(0,1,0);

                    var setPlaneForRebar = new pelnovel.SetPlane(_m.ModelInstance);
                    setPlaneForRebar.AddPoints(new[] { _m.FirstPoint, _m.SecondPoint, _m.ThirdPoint });

                    setPlaneForRebar.Begin(minP, xAxisRebar, yAxisRebar);

                    try
                    {
                        // The slicer must build its faces before the layout builder is created
                        // from it and run.
                        var am = new SectionSlicer(_m);
                        am.BuildFaces();
                        var aq = new RebarLayoutBuilder(am, _m);
                        aq.Run();
                    }

                    catch (System.Exception e)
                    {
                        e.ToString();
                    }
                    finally //По сути, выполнится в любом случае
                    {
                        // The planes are ended in the reverse order of beginning, so the rebar
                        // plane closes before the part plane.
                        setPlaneForRebar.End();
                        setPlane.End();
                    }
                }

                #endregion
            }
        }
        
    }
}
