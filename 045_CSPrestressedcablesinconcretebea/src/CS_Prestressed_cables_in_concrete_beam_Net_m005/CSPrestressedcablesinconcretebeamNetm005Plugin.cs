/*
 * A Tekla Structures plugin in which the user picks one part, and Run then loads that part as a
 * Beam and has StrandBuilder generate strands for it. Before the strands are built, Run saves the
 * current work plane and inserts and deletes a temporary beam. Afterwards it restores the saved
 * plane and shows each returned entry in a message box. The plugin's data and model are passed to
 * StrandBuilder by reference.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using pelnovel;
using Model = Tekla.Structures.Model.Model;

namespace CS_Prestressed_cables_in_concrete_beam_Net_m005
{
    [Plugin("CS_Prestressed_cables_in_concrete_beam_Net_m005")]
    [PluginUserInterface("CS_Prestressed_cables_in_concrete_beam_Net_m005.CSPrestressedcablesinconcretebeamNetm005Form")]
    public class CSPrestressedcablesinconcretebeamNetm005Plugin : PluginBase
    {
        
        private StructuresData m_data;

        private Model m_model;

        private StrandBuilder m_strandBuilder;

        public CSPrestressedcablesinconcretebeamNetm005Plugin(StructuresData _data)
        {
            m_data = _data;
            m_model = new Model();
        }

        public override List<InputDefinition> DefineInput()
        {
            Picker picker = new Picker();
            List<InputDefinition> obj_InputList = new List<InputDefinition>();

            // Only one part is picked, so the list always holds a single input, which Run reads as
            // input[0].
            Part part = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART) as Part;
            InputDefinition input = new InputDefinition(part.Identifier);
            obj_InputList.Add(input);

            return obj_InputList;
        }

        // Shows each result in a message box

        private int ShowResults(ArrayList aL)
            {
            // One modal box opens per entry, in list order; the returned 1 does not depend on the
            // list.
            for (int n = 0; n < aL.Count; n++)
            {
                DialogResult result1 = MessageBox.Show(aL[n].ToString());
            }

            return 1;
        }

        // Inserts a temporary beam and deletes it again

        private void InsertAndDeleteTemporaryBeam()
        {
            // The beam runs 100 units along Y from the origin and is deleted again within this
            // same call.
            Beam oBeam = new Beam(new Point(0, 0, 0), new Point(0, 100, 0));

            Profile profile1 = oBeam.Profile;

            string sProf = "7002";

            profile1.ProfileString = sProf;

            oBeam.Insert();

            oBeam.Class = "6";

            oBeam.Delete();

            return;
        }

        public override bool Run(List<InputDefinition> input)
        {
            try
            {
                Security securityAgent = Security.GetInstance();
                securityAgent.SecretProgramNameString = "cs_prestressed_cables_in_concrete_beam_net_m005";
                securityAgent.SecretVersionNumberString = "m004 inadvertently overlooked code completion error that left a beam on cad";

                // A refused permission ends Run with false before any model work.
                if (false == securityAgent.ObtainPermission())
                {
                    return false;
                }

                m_model = new Model();

                // The cast gives null when the selected object is not a Beam, and that null then
                // goes to GenerateStrands.
                Beam beam = m_model.SelectModelObject(input[0].GetInput() as Identifier) as Beam;

                WorkPlaneHandler workPlaneHandler = m_model.GetWorkPlaneHandler();

                // Saved here so the same plane is set back once strands are generated.
                TransformationPlane tpOriginal = workPlaneHandler.GetCurrentTransformationPlane();

                InsertAndDeleteTemporaryBeam();

                // Passing by ref lets StrandBuilder replace the plugin's data and model fields.
                m_strandBuilder = new StrandBuilder(ref m_data, ref m_model);
                ArrayList aL =  m_strandBuilder.GenerateStrands(beam);

                workPlaneHandler.SetCurrentTransformationPlane(tpOriginal);
                ShowResults(aL);

            }


            catch (Exception Exc)
            {
                // Only the message is shown; Run still returns true.
                MessageBox.Show(Exc.Message);
            }

            return true;
        }
    }
}
