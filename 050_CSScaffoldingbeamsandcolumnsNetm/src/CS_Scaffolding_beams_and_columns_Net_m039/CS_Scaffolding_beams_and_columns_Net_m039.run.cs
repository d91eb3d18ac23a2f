/*
 * Applies the five dialog user-attribute rows to the created objects, and holds the setup and
 * cleanup helpers that Scaffold calls. Each row targets Profile1, Profile2, both, Connections or
 * all of them, and its text value is converted to the chosen type before it is stored.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;

namespace CS_Scaffolding_beams_and_columns_Net_m039
{
    public partial class CS_Scaffolding_beams_and_columns_Net_m039
    {
        #region methods
        /// <summary>
        /// Runs after the joints, so that Connections already holds every joint object.
        /// </summary>
        private void _whole_model()
        {
            _UDA(my_StructuresData.UDA1_name, my_StructuresData.UDA1_value, my_StructuresData.UDA1_combo, my_StructuresData.UDA1_type);
            _UDA(my_StructuresData.UDA2_name, my_StructuresData.UDA2_value, my_StructuresData.UDA2_combo, my_StructuresData.UDA2_type);
            _UDA(my_StructuresData.UDA3_name, my_StructuresData.UDA3_value, my_StructuresData.UDA3_combo, my_StructuresData.UDA3_type);
            _UDA(my_StructuresData.UDA4_name, my_StructuresData.UDA4_value, my_StructuresData.UDA4_combo, my_StructuresData.UDA4_type);
            _UDA(my_StructuresData.UDA5_name, my_StructuresData.UDA5_value, my_StructuresData.UDA5_combo, my_StructuresData.UDA5_type);
        }

        /// <summary>
        /// Skips a row whose name or value is empty. Targets that include Profile2 are used only
        /// when Beam2 exists, and Connections only when it is not empty.
        /// </summary>
        private void _UDA(string UDA_name, string UDA_value, int UDA_combo, int UDA_type)
        {
            if (UDA_name == "" || UDA_value == "")
                return;

            switch (UDA_combo)
            {
                case 0: // main profile 1
                    _UDA_set(this.Profile1, UDA_name, UDA_value, UDA_type);
                    break;
                case 1: // main profile 2
                    if (Beam2 != null)
                    {
                        _UDA_set(this.Profile2, UDA_name, UDA_value, UDA_type);
                    }
                    break;
                case 2: // main profiles
                    _UDA_set(this.Profile1, UDA_name, UDA_value, UDA_type);

                    if (Beam2 != null)
                    {
                        _UDA_set(this.Profile2, UDA_name, UDA_value, UDA_type);
                    }
                    break;
                case 3: // connection parts
                    if (Connections.Count != 0)
                    {
                        _UDA_set(this.Connections, UDA_name, UDA_value, UDA_type);
                    }
                    break;
                case 4: // all
                    _UDA_set(this.Profile1, UDA_name, UDA_value, UDA_type);

                    if (Beam2 != null)
                    {
                        _UDA_set(this.Profile2, UDA_name, UDA_value, UDA_type);
                    }

                    if (Connections.Count > 0)
                    {
                        _UDA_set(this.Connections, UDA_name, UDA_value, UDA_type);
                    }
                    break;
            }
        }

        /// <summary>
        /// Numeric types fall back to 0 when the text does not parse, so "abc" as an integer stores
        /// 0. Option values are stored as integers too, and a type outside 0 to 3 stores nothing.
        /// </summary>
        private static void _UDA_set(List<ModelObject> Lis_Objects, string UDA_name, string UDA_value, int UDA_type)
        {
            foreach (ModelObject mo in Lis_Objects)
            {
                switch (UDA_type)
                {
                    case 0: // string
                        mo.SetUserProperty(UDA_name, UDA_value);
                        break;
                    case 1: // integer
                        int int_value = 0;
                        int.TryParse(UDA_value, out int_value);
                        mo.SetUserProperty(UDA_name, int_value);
                        break;
                    case 2: // float
                        double double_value = 0;
                        double.TryParse(UDA_value, out double_value);
                        mo.SetUserProperty(UDA_name, double_value);
                        break;
                    case 3: // option
                        int option_value = 0;
                        int.TryParse(UDA_value, out option_value);
                        mo.SetUserProperty(UDA_name, option_value);
                        break;
                }
            }
        }

        /// <summary>
        /// Inserts and then deletes a temporary HEA100 beam at the origin, before any other step.
        /// </summary>
        private void _init_Model() 
        {
            Beam bea_Before = new Beam(new Point(0, 0, 0), new Point(0, 100, 0));
            Profile pr = bea_Before.Profile;
            pr.ProfileString = "HEA100" ;
            bea_Before.Insert();
            bea_Before.Class = "27";

            bea_Before.Delete();
        }
        /// <summary>
        /// Deletes every object in mB_ModelObjectList, ignoring exceptions per object so that one
        /// failed delete does not stop the rest.
        /// </summary>
        private void _Delete_Model()
        {
            foreach (ModelObject mo in mB_ModelObjectList)
            {
                try
                {
                    mo.Delete();
                }
                catch (Exception) {}
            }
        }
        #endregion //methods
    }
}
