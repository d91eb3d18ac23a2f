/*
 * Places a Tekla drawing ordinate dimension note from two points the user picks in one drawing
 * view. DefineInput connects to the open drawing and asks for an origin point. It then shows an
 * orange cross and two placeholder labels at that origin, turned by the angle typed in the dialog,
 * and asks for a control point. The preview is always removed in a finally block, and the two
 * picked points are returned as inputs. Run checks a licence first and only then lets
 * DrawOrdinateNote map the dialog settings onto an OrdinateDimensionNote and draw it in the view
 * of the first input.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using pelnovel;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Drawing.UI;
using Tekla.Structures.Drawing;
using Tekla.Structures.Drawing.Tools;
using Line = Tekla.Structures.Drawing.Line;
using View = Tekla.Structures.Drawing.View;
using TSM = Tekla.Structures.Model;
using TSMUI = Tekla.Structures.Model.UI;
using TSG = Tekla.Structures.Geometry3d;
using TSD = Tekla.Structures.Drawing;

namespace CS_Ordinate_dim_function_Net_m035
{
    [Plugin("CS_Ordinate_dim_function_Net_m035")]
    [PluginUserInterface("CS_Ordinate_dim_function_Net_m035.CSOrdinatedimfunctionNetm035Form")]
    public class CSOrdinatedimfunctionNetm035Plugin : DrawingPluginBase
    {
        /// <summary>
        /// Dialog settings and input state; IsActive and the numeric fields read in
        /// DrawOrdinateNote all come from here.
        /// </summary>
        private DimensionHelper m_Data;
        /// <summary>
        /// Set from the first input passed to DrawOrdinateNote and kept afterwards, so later calls
        /// on this instance reuse those first picked points.
        /// </summary>
        private List<InputDefinition> m_InputList;
        /// <summary>
        /// Set in DefineInput only when both picks landed in the same view.
        /// </summary>
        public View view;

        /// <summary>
        /// Only the preview items from the latest Create_Ordinate_Dim_Preview call are held here,
        /// because that method clears both lists before adding.
        /// </summary>
        private List<Line> preview_line_list;
        private List<Text> preview_label_list;

        public CSOrdinatedimfunctionNetm035Plugin(StructuresData data)
        {
            this.m_Data = new DimensionHelper(this, data);
            preview_line_list = new List<Line>();
            preview_label_list = new List<Text>();
        }

        private double GetDirectionAngle()
        {
            double result = 0;
            string angleText = CSOrdinatedimfunctionNetm035Form.GetAngleValue();

            try
            {
                System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-us");
                result = Convert.ToDouble(angleText, provider);
            }
            catch
            {
                result = 0;
            }
            return result;
        }

        private TSG.Vector GetDirectionVector(double x_coord, double y_coord, double angle)
        {
            TSG.Vector result = null;

            // Folds the angle into 0..360 for the quadrant tests below; for example, -45 becomes
            // 315.
            angle = (angle + 360) % 360;

            int dir_x = 1;
            int dir_y = 1;
            double length = 1000;
            // The vertical leg of a right triangle with a 1000-unit horizontal leg. For 30 degrees
            // this is |tan 30°| * 1000 ≈ 577.35, and the quadrant below supplies the signs.
            double len_y = Math.Abs(Math.Tan(angle * Constants.DEG_TO_RAD) * length);

            TSG.Point point1 = new TSG.Point(x_coord, y_coord, 0);

            // Each quadrant picks the signs of x and y. For example, 135 degrees gives len_y =
            // |tan 135°| * 1000 = 1000 and signs (-1, +1), so the vector is (-1000, 1000), which
            // normalises to about (-0.707, 0.707).
            if (angle >= 0 && angle < 90)
            {
                dir_x = 1;
                dir_y = 1;
            }
            else if (angle >= 90 && angle < 180)
            {
                dir_x = -1;
                dir_y = 1;
            }
            else if (angle >= 180 && angle < 270)
            {
                dir_x = -1;
                dir_y = -1;
            }
            else if (angle >= 270 && angle < 360)
            {
                dir_x = 1;
                dir_y = -1;
            }

            TSG.Point point2 = new TSG.Point(point1 + new TSG.Point(length * dir_x, len_y * dir_y, 0));
            result = new TSG.Vector(point2 - point1);

            // Returns only a unit direction; the point coordinates passed in cancel out because
            // point1 is subtracted back.
            return result.GetNormal();
        }

        /// <summary>
        /// Draws a temporary marker centred on point1: two orange lines crossing at point1, each
        /// running along axis_angle ± 45 degrees and reaching size * view scale on each side. With
        /// size 50 and a view scale of 10, each arm is 500 model units long.
        /// </summary>
        private void Create_Ordinate_Dim_Preview(View view, TSG.Point point1, double axis_angle, double size)
        {
            if (view != null)
            {
                TSG.Vector vec_perpendicular_angle_right = GetDirectionVector(point1.X, point1.Y, axis_angle + 45);
                TSG.Vector vec_perpendicular_angle_left = GetDirectionVector(point1.X, point1.Y, axis_angle - 45);

                TSD.Line.LineAttributes atrribute_line = new TSD.Line.LineAttributes();
                atrribute_line.Line.Color = DrawingColors.Orange;

                // point11 and point22 lie on opposite sides of point1 along the +45 direction, so
                // line1 passes through point1; point12 and point21 do the same for line2 along the
                // -45 direction.
                TSG.Point point11 = new TSG.Point(point1 - (vec_perpendicular_angle_right.GetNormal() * size * view.Attributes.Scale));
                TSG.Point point12 = new TSG.Point(point1 + (vec_perpendicular_angle_left.GetNormal() * size * view.Attributes.Scale));

                TSG.Point point21 = new TSG.Point(point1 - (vec_perpendicular_angle_left.GetNormal() * size * view.Attributes.Scale));
                TSG.Point point22 = new TSG.Point(point1 + (vec_perpendicular_angle_right.GetNormal() * size * view.Attributes.Scale));

                TSD.Line line1 = new TSD.Line(view, point11, point22, atrribute_line);
                TSD.Line line2 = new TSD.Line(view, point12, point21, atrribute_line);

                line1.Insert();
                line2.Insert();

                //Add label Text
                TSG.Vector direction_on_target_side = GetDirectionVector(point1.X, point1.Y, axis_angle);
                // The label placed along the axis direction sits 10 * scale from the origin, and
                // the other sits along the axis rotated by 90 degrees, so both keep a constant
                // paper offset at any view scale.
                TSG.Point label_pos11 = new TSG.Point((point1 + (direction_on_target_side.GetNormal() * 10 * view.Attributes.Scale)));

                //Add y label Text position
                TSG.Vector direction_on_target_side2 = GetDirectionVector(point1.X, point1.Y, axis_angle + 90);
                TSG.Point label_pos12 = new TSG.Point((point1 + (direction_on_target_side2.GetNormal() * 10 * view.Attributes.Scale)));

                TSD.Text.TextAttributes label_text_attributes = new TSD.Text.TextAttributes();
                label_text_attributes.Font.Bold = true;
                label_text_attributes.Font.Color = DrawingColors.Orange;
                label_text_attributes.Font.Height = 5.0;
                label_text_attributes.Font.Italic = false;
                label_text_attributes.Angle = 0;
                label_text_attributes.Frame.Type = FrameTypes.None;
                label_text_attributes.ArrowHead.ArrowPosition = ArrowheadPositions.None;
                // Fixed point placement keeps the labels where they are set instead of letting the
                // drawing move them.
                label_text_attributes.PlacingAttributes.IsFixed = true;
                label_text_attributes.PreferredPlacing = PreferredTextPlacingTypes.PointPlacingType();

                // The label text is a fixed placeholder; no coordinate is measured for the
                // preview.
                TSD.Text label1 = new Text(view, label_pos11, "Y: 0.000", label_text_attributes);
                label1.Insert();
                TSD.Text label2 = new Text(view, label_pos12, "X: 0.000", label_text_attributes);
                label2.Insert();

                // Add to lists.
                this.preview_line_list.Clear();
                this.preview_line_list.Add(line1);
                this.preview_line_list.Add(line2);

                this.preview_label_list.Clear();
                this.preview_label_list.Add(label1);
                this.preview_label_list.Add(label2);
            }
        }

        /// <summary>
        /// Removes the lines and labels recorded by the latest preview. Each object is selected
        /// before Delete is called. Nothing happens when view is null, which is the case when the
        /// first pick did not land in a drawing view.
        /// </summary>
        private void Delete_Ordinate_Dim_Preview(View view)
        {
            if (view != null)
            {
                foreach (Line l in this.preview_line_list)
                {
                    l.Select();
                    l.Delete();
                }
                foreach (Text t in this.preview_label_list)
                {
                    t.Select();
                    t.Delete();
                }
            }
        }

        /// * Defines the input for this plugin.   
        ///* If input is really needed the Run method must check if input is correctly set */
        /// <returns>List of defined inputs</returns>
        public override List<InputDefinition> DefineInput()
        {
            // Stays null when no drawing is open, so the plugin then receives no input list at
            // all.
            List<InputDefinition> inputList = null;
            DrawingHandler drawingHandler = new DrawingHandler();
            Boolean connected = drawingHandler.GetConnectionStatus();

            if (connected)
            {
                inputList = new List<InputDefinition>();
                Tekla.Structures.Drawing.UI.Picker picker = drawingHandler.GetPicker();

                Point point1 = null;
                ViewBase viewbase1 = null;
                ViewBase viewbase2 = null;
                Point point2 = null;
                View vw = null;

                try
                {
                    // Picking can throw, for example when the user interrupts it; the empty catch
                    // below turns that into an empty input list, and the finally block still
                    // clears the preview.
                    picker.PickPoint("Pick point for Ordinate origin position", out point1, out viewbase1);
                    if (viewbase1 is TSD.View)
                    {
                        //Show the preview when pick the first point.
                        vw = viewbase1 as TSD.View;
                        // The preview is built before the second pick so that the user sees the
                        // axis orientation while choosing the control point.
                        double user_define_angle = GetDirectionAngle();
                        Create_Ordinate_Dim_Preview(vw, point1, user_define_angle, 50);

                        picker.PickPoint("Pick point for Ordinate control point", out point2, out viewbase2);

                        // Both points must come from the same view, because DrawOrdinateNote takes
                        // the view only from the first input. If they differ, the list is returned
                        // empty.
                        if (viewbase1.IsSameDatabaseObject(viewbase2))
                        {
                            ViewBase viewbase = viewbase1;
                            if (viewbase != null && point1 != null && point2 != null)
                            {
                                view = viewbase as View;
                                // Order matters: index 0 is the origin (body point) and index 1 is
                                // the control point, as DrawOrdinateNote reads them.
                                inputList.Add(Tekla.Structures.Drawing.Tools.InputDefinitionFactory.CreateInputDefinition(this.view, point1));
                                inputList.Add(Tekla.Structures.Drawing.Tools.InputDefinitionFactory.CreateInputDefinition(this.view, point2));
                            }
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    //Clear the preview after the points are picked.
                    try
                    {
                        // Wrapped in its own try so that a failed delete cannot hide the input
                        // list being returned.
                        Delete_Ordinate_Dim_Preview(vw);
                    }
                    catch
                    {

                    }
                }
            }

            return inputList;
        }

        /// * Executed when the user presses the Apply or OK button. */
        /// <param name="input">List of picked inputs</param>
        /// <returns>Boolean telling should the plugin dialog be saved after running</returns>
        public override bool Run(List<InputDefinition> input)
        {
            // Any exception from the licence check or the drawing is caught and discarded, so the
            // dialog is never blocked by a failure here.
            try
            {
                bool permission = false;
                Security _Mi03SecurityObject = Security.GetInstance();

                _Mi03SecurityObject.SecretProgramNameString = DynamicStubLoader.LookupString(34093);
                _Mi03SecurityObject.SecretVersionNumberString = "200";
                // The note is drawn only when permission is granted; a refusal ends silently.
                permission = _Mi03SecurityObject.ObtainPermission();

                if (permission)
                {
                    DrawOrdinateNote(input);
                }
            }

            catch (Exception Ex)
            {
                Ex.ToString();
            }

            // Returns true in every case, including refused permission and exceptions.
            return true;
        }

        /// <summary>
        /// The drawing that the licence check in Run guards: the ordinate dimension note from the
        /// picked origin and control point with the dialog's settings.
        /// </summary>
        internal void DrawOrdinateNote(List<InputDefinition> input)
        {
                {
                    // Only the first call starts input on the helper; afterwards the cached list
                    // wins over the input argument.
                    if (m_InputList == null)
                    {
                        m_InputList = input;
                        m_Data.StartInput(m_InputList);
                    }

                    //no need ask for Run function if Cancel button is clicked.
                    if (m_Data.IsActive == true)
                    {

                        // The view comes from the origin input; the cast gives null if that view
                        // is not a TSD.View.
                        TSD.View drawing_view = InputDefinitionFactory.GetView(m_InputList[0]) as TSD.View;

                        Point bodypoint = InputDefinitionFactory.GetPoint(m_InputList[0]);
                        Point controlpoint = InputDefinitionFactory.GetPoint(m_InputList[1]);

                        OrdinateDimensionNoteType dimtype = OrdinateDimensionNoteType.SLOPPED_DISTANCE;
                        // A crank type of 0 selects an angle note; any other value selects a
                        // sloped-distance note.
                        if (m_Data.LineCrankType == 0)
                        {
                            dimtype = OrdinateDimensionNoteType.ANGLE;
                        }
                        else
                        {
                            dimtype = OrdinateDimensionNoteType.SLOPPED_DISTANCE;
                        }

                        OrdinateDimensionLabelPosition labelPos = OrdinateDimensionLabelPosition.TOP;
                        // A label position of 0 maps to top and 1 to bottom; every other value,
                        // including negative ones, maps to middle.
                        if (m_Data.LabelPosition == 0)
                        {
                            labelPos = OrdinateDimensionLabelPosition.TOP;
                        }
                        else if (m_Data.LabelPosition == 1)
                        {
                            labelPos = OrdinateDimensionLabelPosition.BOTTOM;
                        }
                        else
                        {
                            labelPos = OrdinateDimensionLabelPosition.MIDDLE;
                        }

                        // The coordinate-system origin and angle, note angle, distances and
                        // dimension property name all come straight from the dialog data, together
                        // with the two picked points.
                        OrdinateDimensionNote Mi03New = new OrdinateDimensionNote(m_Data.CsOriginX, m_Data.CsOriginY, m_Data.CsAngle, bodypoint, controlpoint,
                            m_Data.NoteAngle, m_Data.SloppedDistance, m_Data.DimensionDistance, m_Data.NoteDistance, dimtype, labelPos, m_Data.DimensionPropertyName);


                        // The view must be assigned before DrawNote so the note knows which
                        // drawing view to draw in.
                        Mi03New.View = drawing_view;
                        Mi03New.DrawNote();
                    }
                }
        }

    }
}
