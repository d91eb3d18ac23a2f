/*
 * Tekla Structures plug-in that takes two picked points and inserts one beam between them,
 * optionally stretched along the picked direction. DefineInput collects the points in pick order,
 * and Run reads them back by index 0 and 1, so both methods must keep that order.
 */
using System;
using System.Collections.Generic;

using Tekla.Structures.Plugins;
using Tekla.Structures.Geometry3d;

using TSM = Tekla.Structures.Model;
using TSMUI = Tekla.Structures.Model.UI;
using TSG = Tekla.Structures.Geometry3d;

namespace BeamPlugin
{
    [Plugin("BeamPlugin")]
    [PluginUserInterface("BeamPlugin.Form1")]
    public class BeamPlugin : PluginBase
    {
		#region Fields
		/// <summary>
		/// Dialog values handed to the constructor; Run reads textBox1 from here.
		/// </summary>
		private StructuresData data;
		#endregion


		#region Constructor
		public BeamPlugin(StructuresData data)
		{
		    Tekla.Structures.Model.Model model = new Tekla.Structures.Model.Model();

            this.data = data;
		}
		#endregion


        #region Overrides

        /// <summary>
        /// Method to manually define input.
        /// </summary>
        /// <returns>Input definition.</returns>
        public override List<InputDefinition> DefineInput()
        {
            TSMUI.Picker picker = new TSMUI.Picker();

            var input = new List<InputDefinition>();

            // The first PickPoint result becomes the start point and the second the end point.
            var P1 = new TSG.Point(picker.PickPoint());

            var input1 = new InputDefinition(P1);

            input.Add(input1);


            var P2 = new TSG.Point(picker.PickPoint());

            var input2 = new InputDefinition(P2);

            input.Add(input2);

            return input;
        }

        /// <summary>
        /// Builds a beam between the two points with profile P300*50 and finish WOOD, inserts it
        /// into the model and returns it.
        /// </summary>
        private static TSM.Beam CreatePoint(Point startPoint, Point endPoint)
        {
        	TSM.Beam beam = new TSM.Beam(startPoint, endPoint);
        	var profile = beam.Profile;
        	
        	profile.ProfileString = "P300*50";
        	
        	
        	beam.Finish = "WOOD";
        	
        	beam.Insert();
            return beam;
        }

        /// <summary>
        /// Run plugin.
        /// </summary>
        /// <param name="Input">Defined input</param>
        /// <returns>True if success, false if error</returns>
        public override bool Run(List<InputDefinition> Input)
        {
            try
            {
                var startPoint = (Point)Input[0].GetInput();

                var endPoint = (Point)Input[1].GetInput();
            
                // Start-to-end difference, held in a Point and used as a direction vector for the
                // scaling below.
                var dirVector = new Point(
                    endPoint.X - startPoint.X,
                    endPoint.Y - startPoint.Y,
                    endPoint.Z - startPoint.Z);
                           
               	// A textBox1 above zero replaces the end with start + textBox1 × (end − start):
               	// start (0,0,0), end (1000,0,0) and textBox1 1.5 give end (1500,0,0). Zero or a
               	// negative value keeps the picked end.
               	if (data.textBox1 > 0)
                {
                	endPoint.X = data.textBox1 * dirVector.X + startPoint.X;
                	endPoint.Y = data.textBox1 * dirVector.Y + startPoint.Y;
                	endPoint.Z = data.textBox1 * dirVector.Z + startPoint.Z;
                }

                CreatePoint(startPoint, endPoint);
            }

            catch (Exception Exc)
            {
            }

            // Reached both after success and after a caught exception, so the result is always
            // true.
            return true;
        }
        #endregion
    }
}
