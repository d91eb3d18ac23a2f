using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;

namespace CS_Slab_Bars_Net_m018
{
    /// <summary>
    /// The slab reinforcement plug-in, under the name StructuresPluginData gives its parent. It
    /// picks the slab and, for a polygon definition, the outline points kept with the input;
    /// Run resolves the settings and builds the bars.
    /// </summary>
    [Plugin("CS_Slab_Bars_Net_m018")]
    [PluginUserInterface("CS_Slab_Bars_Net_m018.CSSlabBarsNetForm89")]
    [InputObjectDependency(InputObjectDependency.DEPENDENT)]
    public class CSBorderCladdingProfiles : PluginBase
    {
        private PluginData data;

        public CSBorderCladdingProfiles(PluginData data)
        {
            this.data = data;
        }

        /// <summary>
        /// A polygon definition (1 or 2) places the bars on PartPoly and picks the outline points.
        /// </summary>
        private bool isMacro89
        {
            get { return data.PolygonDefinition == 1 || data.PolygonDefinition == 2; }
        }

        /// <summary>
        /// A cancelled pick leaves the list empty or partly filled.
        /// </summary>
        public override List<InputDefinition> DefineInput()
        {
            List<InputDefinition> input = new List<InputDefinition>();
            try
            {
                Picker picker = new Picker();
                ModelObject slab = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART);
                input.Add(new InputDefinition(slab.Identifier));
                if (isMacro89)
                {
                    ArrayList points = picker.PickPoints(Picker.PickPointEnum.PICK_POLYGON);
                    input.Add(new InputDefinition(points));
                }
            }
            catch (Exception)
            {
            }
            return input;
        }

        public override bool Run(List<InputDefinition> Input)
        {
            StructuresPluginData structuresData = new StructuresPluginData(this, data);
            structuresData.SetInputObjects(Input, isMacro89);
            if (!structuresData.IsInputValid)
            {
                return false;
            }
            // The bars of a polygon definition belong to the picked slab too.
            structuresData.PartPoly = structuresData.Part;
            // The bars are built in the slab's own plane; the user's work plane comes back after.
            pelnovel.SetPlane slabPlane = new pelnovel.SetPlane(structuresData.Model);
            slabPlane.AddModelObjects(structuresData.Part);
            slabPlane.Begin(structuresData.Part.GetCoordinateSystem());
            new CreateRebars(structuresData);
            slabPlane.End();
            return true;
        }
    }
}
