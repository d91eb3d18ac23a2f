/*
 * Builds a plugin that lets the user pick one part and then works on the tube run found in that
 * part's top-level assembly against the slabs chosen by the dialog filters. DefineInput returns
 * the picked part's identifier, and Run passes it on to RouteTubes after the pelnovel.Security
 * permission check. RouteTubes reads the filter lists and level limits from the dialog data. It
 * collects the pipe parts and the slab parts, then calls a fixed chain of helper steps on one
 * shared List<Pipes>, where each step reads what earlier steps stored. CollectSlabExitPoints is
 * one of those steps: it labels every collision point of every pipe as start, outside, inside or
 * end. An early stop shows a message box and still ends with true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;


namespace TelnoVan
{
    // The dialog string sets out the plugin's tab pages and their fields. Parameter names such as
    // classListPipe, nameListPipe, slabClassList, slabNameList, slabMaterial, topLevelLimit,
    // bottomLevelLimit, endCBup and endCBdown match the pluginData fields that RouteTubes reads.
    // Each option block lists its values with the index each one carries. The toggle_field clauses
    // list, for each named field, the option values that the clause ties that field to.
    [Plugin("TelnoVan")]
    [PluginUserInterface("page(\"TeklaStructures\",\"\")\n" +
"{\n" +
    "    plugin(1, FloorSlab)\n" +
    "    {\n" +
        "helpurl(\"CS_Plugins.chm::/M063%20Tubesinfloor/m063_tubesinfloor.htm\")\n" +

        "tab_page(\"Picture\", \"j_Picture\", 1)\n" +
        "{\n" +
            "parameter(\"\", \"classListPipe\", string, text, 300, 334, 150)\n" +
            "attribute(\"\", \"j_class_list\", label, \"%s\", none, none, \"0\", \"0\", 87, 334)\n" +
            "attribute(\"\", \"j_name_list\", label, \"%s\", none, none, \"0\", \"0\", 88, 362)\n" +
            "parameter(\"\", \"nameListPipe\", string, text, 300, 364, 150)\n" +
            "picture(\"cs_net_063_pictureTab\", 449, 253, 22, 6)\n" +
            "attribute(\"\", \"j_input\", label, \"%s\", none, none, \"0\", \"0\", 70, 308)\n" +

            "attribute(\"\", \"j_result\", label, \"%s\", none, none, \"0\", \"0\", 620, 49)\n" +
            "attribute(\"\", \"j_class\", label, \"%s\", none, none, \"0\", \"0\", 637, 74)\n" +
            "attribute(\"\", \"j_tubes_to_slabs\", label2, \"%s\", none, none, \"0\", \"0\", 637, 104)\n" +
            "attribute(\"\", \"j_input\", label, \"%s\", none, none, \"0\", \"0\", 620, 172)\n" +
            "attribute(\"\", \"j_class_list\", label2, \"%s\", none, none, \"0\", \"0\", 637, 200)\n" +
            "attribute(\"\", \"j_name_list\", label, \"%s\", none, none, \"0\", \"0\", 637, 230)\n" +
            "attribute(\"\", \"j_material\", label, \"%s\", none, none, \"0\", \"0\", 637, 260)\n" +
            "parameter(\"\", \"resultClass\", string, text, 826, 74, 140)\n" +
            "attribute(\"resultTubesToSlabs\", \"\", option, \"%s\", none, none, \"0.0\", \"0.0\", 826, 104, 140)\n" +
            "{\n" +
                "value(\"j_as_subassembly\", 1)\n" +
                "value(\"j_by_cast_unit\", 0)\n" +
                "value(\"j_weld\", 0)\n" +
                "value(\"j_not\", 0)\n" +
            "}\n" +
            "parameter(\"\", \"slabClassList\", string, text, 780, 200, 186)\n" +
            "parameter(\"\", \"slabNameList\", string, text, 780, 230, 186)\n" +
            "parameter(\"\", \"slabMaterial\", material, text, 780, 260, 120)\n" +

            "picture(\"cs_net_063_pictureTabLevel\", 148, 62, 720, 343)\n" +
            "parameter(\"\", \"topLevelLimit\", distance, number, 780, 316, 90)\n" +
            "parameter(\"\", \"bottomLevelLimit\", distance, number, 780, 418, 90)\n" +
            "attribute(\"\", \"j_top_level_limit\", label, \"%s\", none, none, \"0\", \"0\", 890, 316)\n" +
            "attribute(\"\", \"j_bottom_level_limit\", label, \"%s\", none, none, \"0\", \"0\", 890, 418)\n" +

            "attribute(\"\", \"j_position_scan_plane\", label, \"%s\", none, none, \"0\", \"0\", 637, 467)\n" +
            "parameter(\"\", \"positionNumber\", distance, number, 680, 500, 80)\n" +
            "attribute(\"positionPlaneCB\", \"\", option, \"%s\", none, none, \"0.0\", \"0.0\", 800, 500, 170)\n" +
            "{\n" +
                "value(\"cs_net_063_positionPlaneCB1.xbm\", 1)\n" +
                "value(\"cs_net_063_positionPlaneCB2.xbm\", 0)\n" +
                "value(\"cs_net_063_positionPlaneCB4.xbm\", 0)\n" +
            "}\n" +
        "}\n" +


       "tab_page(\"\", \"j_slopes\", 2)\n" +
       "{\n" +
            "attribute(\"\", \"j_ref_plane_tubes\", label, \"%s\", none, none, \"0\", \"0\", 50, 17)\n" +
            "attribute(\"j_slopesCB1\", \"\", option, \"%s\", none, none, \"0.0\", \"0.0\", 210, 60, 175)\n" +
            "{\n" +
                "value(\"cs_net_063_j_slopesCB11.xbm\", 1)\n" +
                "value(\"cs_net_063_j_slopesCB12.xbm\", 0)\n" +
                "value(\"cs_net_063_j_slopesCB13.xbm\", 0)\n" +
            "}\n" +

            "parameter(\"\", \"levelCB1\", distance, number, 90, 60, 80)\n" +

            "attribute(\"j_slopesCB2\", \"\", option, \"%s\", none, none, \"0.0\", \"0.0\", 90, 120, 880)\n" +
            "{\n" +
                "value(\"cs_net_063_j_slopesCB21.xbm\", 1)\n" +
                "value(\"cs_net_063_j_slopesCB22.xbm\", 0)\n" +
                "value(\"cs_net_063_j_slopesCB23.xbm\", 0)\n" +
            "}\n" +
            "parameter(\"\", \"off_st\", distance, number, 118, 190, 80)\n" +
            "parameter(\"\", \"ldl\", distance_list, text, 244, 190, 260)\n" +
            "parameter(\"\", \"rdl\", distance_list, text, 589, 190, 260)\n" +
            "parameter(\"\", \"off_end\", distance, number, 889, 190, 80)\n" +

       "}\n" +



       "tab_page(\"\", \"j_connections\", 3)\n" +
       "{\n" +
            "attribute(\"\", \"j_curves\", label, \"%s\", none, none, \"0\", \"0\", 68, 41)\n" +
            "attribute(\"curvesPicCB\", \"\", option, \"%s\", none, none, \"0.0\", \"0.0\", 130, 70, 250," +
            "          \"toggle_field:curvesNameCpp=0,1,3,4,5,6;curvesBrowse=0,2,3,4,5,6;curvesConf=0,1,3,4,5;curvesCB=0,1,3,4,5;curvesValue=0,1,2,3,6" +
            "          \")\n" +
            "{\n" +
                "value(\"cs_net_063_j_connectionsCB11.xbm\", 1)\n" +
                "value(\"cs_net_063_j_connectionsCB13.xbm\", 0)\n" +
                "value(\"cs_net_063_j_connectionsCB12.xbm\", 0)\n" +
                "value(\"cs_net_063_j_connectionsCB14.xbm\", 0)\n" +
                "value(\"cs_net_063_j_connectionsCB15.xbm\", 0)\n" +
                "value(\"cs_net_063_j_connectionsCB16.xbm\", 0)\n" +
                "value(\"cs_net_063_j_connectionsCB17.xbm\", 0)\n" +
            "}\n" +
            "attribute(\"\", \"j_name_cpp_joint\", label2, \"%s\", none, none, \"0\", \"0\", 410, 70)\n" +
            "attribute(\"\", \"j_browse_conf_file\", label2, \"%s\", none, none, \"0\", \"0\", 410, 100)\n" +

            "parameter(\"\", \"curvesNameCpp\", ComponentName, text, 600, 70, 150)\n" +
            "parameter(\"\", \"curvesBrowse\", file_in, text, 600, 100, 322)\n" +

            "parameter(\"\", \"curvesConf\", string, text, 810, 70, 110)\n" +
            "attribute(\"curvesCB\", \"\", option, \"%s\", none, none, \"0.0\", \"0.0\", 965, 70, 70)\n" +
            "{\n" +
                "value(\"j_Auto\", 1)\n" +
                "value(\"j_+x\", 0)\n" +
                "value(\"j_-x\", 0)\n" +
                "value(\"j_+z\", 0)\n" +
                "value(\"j_-z\", 0)\n" +
                "value(\"j_+y\", 0)\n" +
                "value(\"j_-y\", 0)\n" +
            "}\n" +
            "parameter(\"\", \"curvesValue\", distance, number, 205, 195, 80)\n" +

            "attribute(\"\", \"j_splices\", label, \"%s\", none, none, \"0\", \"0\", 68, 235)\n" +
            "attribute(\"splicesPicCB\", \"\", option, \"%s\", none, none, \"0.0\", \"0.0\", 130, 265, 250," +
            "          \"toggle_field:splicesValue=0,1,2,4;splicesNameCpp=0,1,3,4;splicesConf=0,1,3;splicesCB=0,1,3;splicesBrowse=0,2,3,4" +
            "          \")\n" +
            "{\n" +
                "value(\"cs_net_063_j_connectionsCB21.xbm\", 1)\n" +
                "value(\"cs_net_063_j_connectionsCB22.xbm\", 0)\n" +
                "value(\"cs_net_063_j_connectionsCB23.xbm\", 0)\n" +
                "value(\"cs_net_063_j_connectionsCB24.xbm\", 0)\n" +
                "value(\"cs_net_063_j_connectionsCB25.xbm\", 0)\n" +
            "}\n" +

            "parameter(\"\", \"splicesValue\", distance, number, 205, 390, 80)\n" +
            "attribute(\"\", \"j_name_cpp_joint\", label2, \"%s\", none, none, \"0\", \"0\", 410, 265)\n" +
            "attribute(\"\", \"j_browse_conf_file\", label2, \"%s\", none, none, \"0\", \"0\", 410, 295)\n" +

            "parameter(\"\", \"splicesNameCpp\", ComponentName, text, 600, 265, 150)\n" +
            "parameter(\"\", \"splicesConf\", string, text, 810, 265, 110)\n" +
            "parameter(\"\", \"splicesBrowse\", file_in, text, 600, 295, 322)\n" +


            "attribute(\"\", \"j_conf_file\", label, \"%s\", none, none, \"0\", \"0\", 810, 46)\n" +
            "attribute(\"\", \"j_conf_file\", label, \"%s\", none, none, \"0\", \"0\", 810, 241)\n" +
            "attribute(\"splicesCB\", \"\", option, \"%s\", none, none, \"0.0\", \"0.0\", 965, 265, 70)\n" +
            "{\n" +
                "value(\"j_Auto\", 1)\n" +
                "value(\"j_+x\", 0)\n" +
                "value(\"j_-x\", 0)\n" +
                "value(\"j_+z\", 0)\n" +
                "value(\"j_-z\", 0)\n" +
                "value(\"j_+y\", 0)\n" +
                "value(\"j_-y\", 0)\n" +
            "}\n" +
       "}\n" +










       "tab_page(\"\", \"j_exits\", 5)\n" +
       "{\n" +
            "picture(\"cs_net_063_j_exitsPict\", 243, 194, 206, 68)\n" +
            "parameter(\"\", \"d_ext\", integer, number, 125, 130, 80)\n" +
            "parameter(\"\", \"v1\", integer, number, 125, 206, 80)\n" +
            "parameter(\"\", \"v2\", integer, number, 125, 257, 80)\n" +
            "parameter(\"\", \"wl\", integer, number, 284, 45, 80)\n" +
            "attribute(\"\", \"j_slab_borders\", label, \"%s\", none, none, \"0\", \"0\", 40, 15)\n" +
            "attribute(\"\", \"j_start\", label, \"%s\", none, none, \"0\", \"0\", 305, 15)\n" +
            "attribute(\"\", \"j_end\", label, \"%s\", none, none, \"0\", \"0\", 880, 15)\n" +
            "parameter(\"\", \"wr\", integer, number, 405, 45, 80)\n" +
            "parameter(\"\", \"h1\", integer, number, 555, 138, 80)\n" +
            "parameter(\"\", \"d_min\", integer, number, 555, 236, 80)\n" +



            "picture(\"cs_net_063_j_exitsPict\", 243, 194, 776, 68)\n" +
            "parameter(\"\", \"d_extEnd\", integer, number, 695, 130, 80)\n" +
            "parameter(\"\", \"v1End\", integer, number, 695, 206, 80)\n" +
            "parameter(\"\", \"v2End\", integer, number, 695, 257, 80)\n" +
            "parameter(\"\", \"wlEnd\", integer, number, 854, 45, 80)\n" +
            "parameter(\"\", \"wrEnd\", integer, number, 975, 45, 80)\n" +
            "parameter(\"\", \"h1End\", integer, number, 1125, 138, 80)\n" +
            "parameter(\"\", \"d_minEnd\", integer, number, 1125, 236, 80)\n" +



            "attribute(\"\", \"j_in_slab_area\", label, \"%s\", none, none, \"0\", \"0\", 40, 325)\n" +


            "attribute(\"startCBup\", \"\", option, \"%s\", none, none, \"0.0\", \"0.0\", 230, 355, 185)\n" +
            "{\n" +
                "value(\"cs_net_063_j_exitsCB11.xbm\", 1)\n" +
                "value(\"cs_net_063_j_exitsCB12.xbm\", 0)\n" +
                "value(\"cs_net_063_j_exitsCB13.xbm\", 0)\n" +
                "value(\"cs_net_063_j_exitsCB14.xbm\", 0)\n" +
                "value(\"cs_net_063_j_exitsCB15.xbm\", 0)\n" +
            "}\n" +


            "attribute(\"endCBup\", \"\", option, \"%s\", none, none, \"0.0\", \"0.0\", 800, 355, 185)\n" +
            "{\n" +
                "value(\"cs_net_063_j_exitsCB21.xbm\", 1)\n" +
                "value(\"cs_net_063_j_exitsCB22.xbm\", 0)\n" +
                "value(\"cs_net_063_j_exitsCB23.xbm\", 0)\n" +
                "value(\"cs_net_063_j_exitsCB24.xbm\", 0)\n" +
                "value(\"cs_net_063_j_exitsCB25.xbm\", 0)\n" +
            "}\n" +



            "attribute(\"\", \"j_or\", label, \"%s\", none, none, \"0\", \"0\", 315, 300)\n" +
            "attribute(\"\", \"j_or\", label, \"%s\", none, none, \"0\", \"0\", 890, 300)\n" +

            "attribute(\"\", \"j_start\", label, \"%s\", none, none, \"0\", \"0\", 305, 325)\n" +
            "attribute(\"\", \"j_end\", label, \"%s\", none, none, \"0\", \"0\", 880, 325)\n" +
            "parameter(\"\", \"e_start\", integer, number, 145, 415, 80)\n" +
            "parameter(\"\", \"e_end\", integer, number, 1015, 415, 80)\n" +
            "parameter(\"\", \"sCBdownTop\", integer, number, 255, 510, 80)\n" +
            "parameter(\"\", \"rValue\", integer, number, 145, 445, 80)\n" +
            "parameter(\"\", \"eCBdownTop\", integer, number, 865, 510, 80)\n" +
            "attribute(\"\", \"R=\", label2, \"%s\", none, none, \"0\", \"0\", 95, 445)\n" +
            "attribute(\"\", \"R=\", label2, \"%s\", none, none, \"0\", \"0\", 995, 445)\n" +
            "parameter(\"\", \"rValueEnd\", integer, number, 1045, 445, 80)\n" +

            "attribute(\"startCBdown\", \"\", option, \"%s\", none, none, \"0.0\", \"0.0\", 230, 540, 185," +
            "          \"toggle_field:sCBdownTop=0;sCBdownMid=0;sCBdownDown=0" +
            "          \")\n" +
            "{\n" +
                "value(\"cs_net_063_j_exitsCB31.xbm\", 1)\n" +
                "value(\"cs_net_063_j_exitsCB32.xbm\", 0)\n" +
                "value(\"cs_net_063_j_exitsCB33.xbm\", 0)\n" +
            "}\n" +


            "attribute(\"endCBdown\", \"\", option, \"%s\", none, none, \"0.0\", \"0.0\", 800, 540, 185," +
            "          \"toggle_field:eCBdownTop=0;eCBdownMid=0;eCBdownDown=0" +
            "          \")\n" +
            "{\n" +
                "value(\"cs_net_063_j_exitsCB41.xbm\", 1)\n" +
                "value(\"cs_net_063_j_exitsCB42.xbm\", 0)\n" +
                "value(\"cs_net_063_j_exitsCB43.xbm\", 0)\n" +
            "}\n" +




            "parameter(\"\", \"sCBdownMid\", integer, number, 145, 620, 80)\n" +
            "parameter(\"\", \"eCBdownMid\", integer, number, 1015, 620, 80)\n" +
            "parameter(\"\", \"sCBdownDown\", integer, number, 255, 680, 80)\n" +
            "parameter(\"\", \"eCBdownDown\", integer, number, 865, 680, 80)\n" +
        "}\n" +

        "tab_page(\"\", \"j_slab_borders\", 7)\n" +
        "{\n" +
            "attribute(\"\", \"j_slab_borders\", label, \"%s\", none, none, \"0\", \"0\", 40, 15)\n" +
            "attribute(\"\", \"j_slab_exit\", label, \"%s\", none, none, \"0\", \"0\", 305, 15)\n" +
            "attribute(\"\", \"j_slab_entrance\", label, \"%s\", none, none, \"0\", \"0\", 880, 15)\n" +




            "picture(\"cs_net_063_j_exitsPict\", 243, 194, 206, 68)\n" +
            "parameter(\"\", \"d_extOut\", integer, number, 125, 130, 80)\n" +
            "parameter(\"\", \"v1Out\", integer, number, 125, 206, 80)\n" +
            "parameter(\"\", \"v2Out\", integer, number, 125, 257, 80)\n" +
            "parameter(\"\", \"wlOut\", integer, number, 284, 45, 80)\n" +
            "parameter(\"\", \"wrOut\", integer, number, 405, 45, 80)\n" +
            "parameter(\"\", \"h1Out\", integer, number, 555, 138, 80)\n" +
            "parameter(\"\", \"d_minOut\", integer, number, 555, 236, 80)\n" +



            "picture(\"cs_net_063_j_exitsPict\", 243, 194, 776, 68)\n" +
            "parameter(\"\", \"d_extIn\", integer, number, 695, 130, 80)\n" +
            "parameter(\"\", \"v1In\", integer, number, 695, 206, 80)\n" +
            "parameter(\"\", \"v2In\", integer, number, 695, 257, 80)\n" +
            "parameter(\"\", \"wlIn\", integer, number, 854, 45, 80)\n" +
            "parameter(\"\", \"wrIn\", integer, number, 975, 45, 80)\n" +
            "parameter(\"\", \"h1In\", integer, number, 1125, 138, 80)\n" +
            "parameter(\"\", \"d_minIn\", integer, number, 1125, 236, 80)\n" +
        "}\n" +


        "tab_page(\"\",\"j_about\", 8)\n" +
         "{\n" +
             "attribute (_, \"07.03.2014\", label, , , none, , , 258, 20)     \n" +
             "attribute (_, j_date,     label, , , none, , , 208, 20)     \n" +
             "attribute (_, TS 20.0, label, , , none, , , 138, 20)        \n" +
             "attribute (_, j_version,  label, , , none, , ,  63, 20)     \n" +
             "attribute (_, j_protected, label2, , , none, , , 400, 20)    \n" +
             "  \n" +
              "picture(\"cs_net_rentalin_logo_INP\", 150, 150, 63, 50)  \n" +
         "}\n" +
 "depend(1) \n" +
 "modify(1)\n" +
 "draw(1, 70.0, 70.0, 0.0, 0.0)\n" +
    "}\n" +
"}\n")]




    public partial class CsNetM063TubesInFloorSlabs : PluginBase
    {
        #region Fields
        // Model connection created once per plugin instance. RouteTubes uses it to turn the input
        // identifier back into a part, and the constructor hands it to _setPlane.
        private readonly Model model;
        // Dialog values for this run. RouteTubes reads its filter strings and options, and it also
        // writes back into the two level limits through pelnovel.Input.Def before it checks them.
        private readonly StructuresData pluginData;
        // Plane helper bound to the same model. RouteTubes drives it with Begin, AddPoints and End
        // in that order, around the picked beam's origin and axes.
        public pelnovel.SetPlane _setPlane;
        private readonly static string DefaultString;
        private readonly static string SecondaryLookupKey;
        private readonly static string EmptyPlaceholder;
        #endregion

        #region Constructor
        // Stores the dialog data and builds the two model helpers. The order matters: model is
        // assigned before SetPlane is built. If these lines were swapped, SetPlane would receive
        // the field's default null instead of a model.
        public CsNetM063TubesInFloorSlabs(StructuresData data)
        {
            
            pluginData = data;

           
            model = new Model();

           
          _setPlane = new pelnovel.SetPlane(model);
        }
        #endregion

        #region Overrides

        // Returns a list that holds exactly one InputDefinition: the identifier of the single part
        // the user picks. RouteTubes reads it back as input[0].
        public override List<InputDefinition> DefineInput()
        {

            Picker picker = new Picker();
            List<InputDefinition> inputList = new List<InputDefinition>();



           
            // PICK_ONE_PART asks the user for a single part, and the as-cast gives a Beam or null.
            Beam pickedBeam = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART) as Beam;

            // The one-element ArrayList makes the loop run exactly once, so the list always gets
            // one entry for the picked beam.
            foreach (Beam beam in new ArrayList { pickedBeam })
            {

                // Only the identifier is stored, not the Beam object. RouteTubes selects the beam
                // again from the model.
                InputDefinition inputDefinition = new InputDefinition(beam.Identifier);
                inputList.Add(inputDefinition);


            }//end foreach

            return inputList;
            
                               
        }//End  List<InputDefinition>


        // Runs the whole job for the picked tube. Processing stops with a message, and the method
        // still returns true, when no tube part matches the filters, no slab matches, a level
        // limit is missing, or no pipe meets a slab. It returns false when permission is refused
        // or the job throws; the job's exception is shown.
        public override bool Run(List<InputDefinition> input)
        {
            // Only the permission set-up and check can end up in this catch. RouteTubes catches
            // its own exceptions and returns false, so an exception raised here before RouteTubes
            // is swallowed and the method falls through to return true.
            try
            {
                // The two looked-up strings are set on the security object before ObtainPermission
                // is called.
                pelnovel.Security security = pelnovel.Security.GetInstance();
                security.SecretProgramNameString = StringResolver.LookupString(4937);
                security.SecretVersionNumberString = StringResolver.LookupString(4603);

                // A refused permission returns false before any model data is read or changed.
                if (!security.ObtainPermission())
                    return false;

                // The result of RouteTubes becomes the plugin's result unchanged: true for a
                // finished run or a reported early stop, false after a caught exception.
                return RouteTubes(input);
            }
            catch (Exception)
            {
            }
            return true;
        }

        /// <summary>
        /// The job behind the licence check: routes the picked tube run through the slabs.
        /// </summary>
        internal bool RouteTubes(List<InputDefinition> input)
        {
            // Everything inside this try depends on earlier steps having filled the shared pipes
            // list. A failure in any helper ends the whole run in the catch, and no later step
            // runs.
            try
            {
                // The dialog's text lists are parsed into typed filter lists: classes as ints and
                // names as strings, first for pipes and then for slabs.
                List<int> pipeClasses = new List<int>();
                pelnovel.Input.ParseIntList(pluginData.classListPipe, ref pipeClasses);

                List<string> pipeNames = new List<string>();
                pelnovel.Input.ParseStringList(pluginData.nameListPipe, ref pipeNames);

                string slabMaterial = pluginData.slabMaterial;

                List<int> slabClasses = new List<int>();
                pelnovel.Input.ParseIntList(pluginData.slabClassList, ref slabClasses);
                List<string> slabNames = new List<string>();
                pelnovel.Input.ParseStringList(pluginData.slabNameList, ref slabNames);

                // input holds the single entry built by DefineInput, so index 0 is the picked
                // part's identifier.
                Tekla.Structures.Identifier identifier;
                identifier = (Tekla.Structures.Identifier)input[0].GetInput();

                // The picked part is selected again from the model as a Beam, and its assembly is
                // the starting point for the climb below.
                Beam pickedBeam = model.SelectModelObject(identifier) as Beam;
                Assembly assembly = pickedBeam.GetAssembly();
                // Climbs to the outermost assembly. Example: a part in a subassembly S inside
                // assembly M gives S, then M, and the loop stops because M.GetAssembly() returns
                // null.
                while (assembly.GetAssembly() != null)
                {
                    assembly = assembly.GetAssembly();
                }

                // Gathers the beams of the top-level assembly and of its subassemblies, so tubes
                // in nested assemblies are included.
                ArrayList allParts = new ArrayList();
                GetAllBeamsAndSubAssemblies(assembly, ref allParts);

                ArrayList pipeParts = new ArrayList();

                // Keeps only the parts that match the pipe class and name filters. With none left,
                // a message is shown and the run ends with true, with nothing changed.
                FilterBeamsByClassAndName(pipeClasses, pipeNames, allParts, ref pipeParts);
                if(pipeParts.Count == 0)
                {
                    MessageBox.Show(StringResolver.LookupString(4768));
                    return true;
                }
                
                // Slab candidates are collected from the model and then filtered by slab class,
                // name and material.
                ArrayList slabCandidates = new ArrayList();

                ArrayList slabs = new ArrayList();
                CollectSlabCandidates(ref slabCandidates);
                FilterParts(slabClasses, slabNames, slabMaterial, slabCandidates, ref slabs);
                // pipeParts is passed so that pipe parts can be taken out of the slab list. An
                // empty slab list after this stops the run with a message.
                RemoveMatchingParts(pipeParts, ref slabs);
                if (slabs.Count == 0)
                {
                    MessageBox.Show(StringResolver.LookupString(4846));
                    return true;
                }
                List<Pipes> pipes = new List<Pipes>();

                Tekla.Structures.Geometry3d.Point runStartPoint = new Tekla.Structures.Geometry3d.Point();
                Tekla.Structures.Geometry3d.Point reversedLineFirstPoint = new Tekla.Structures.Geometry3d.Point();
                Tekla.Structures.Geometry3d.Point chosenPlane = new Tekla.Structures.Geometry3d.Point();
                // The plane is begun from the picked beam's origin and its X and Y axes. Select()
                // then reloads the beam from the model before its coordinate system is read a
                // second time.
                Tekla.Structures.Geometry3d.CoordinateSystem coordinateSystem = pickedBeam.GetCoordinateSystem();
                _setPlane.Begin(coordinateSystem.Origin, coordinateSystem.AxisX, coordinateSystem.AxisY);
                pickedBeam.Select();
                coordinateSystem = pickedBeam.GetCoordinateSystem();
                // chosenPlane is built as a new Point from the origin. It is added to the plane
                // and is also passed on to CollectFromBeam.
                chosenPlane = new Tekla.Structures.Geometry3d.Point(coordinateSystem.Origin);
                _setPlane.AddPoints(chosenPlane);
                _setPlane.End();
                // Fills runStartPoint and begins the pipes list from the picked beam. It must come before
                // CollectTubes, which continues from runStartPoint.
                CollectFromBeam(ref runStartPoint, pickedBeam, chosenPlane, pipeParts,ref pipes);

                double pipeLength = 0;
                // pipeLength is set here and used later by ProcessPipesInSlab.
                CollectTubes(runStartPoint, pipeParts, ref pipes, ref pipeLength);
                // reversedLineFirstPoint is the counterpart of runStartPoint for the other end of the
                // run. AddEndExits receives it, just as AddStartExits receives runStartPoint.
                GetPipeEndPoint(ref reversedLineFirstPoint, pipes);


                // Pipe thickness is updated on the full run before any slab search, so every later
                // step sees the updated pipes.
                UpdatePipeThickness(ref pipes);

               
                // After these two calls, a limit equal to pelnovel.Constants.DEF counts as not
                // given by the user.
                pelnovel.Input.Def(ref pluginData.bottomLevelLimit, pelnovel.Constants.DEF);
                pelnovel.Input.Def(ref pluginData.topLevelLimit, pelnovel.Constants.DEF);

                string errorMessage = "";
                bool error = false;
             
                // The error text is built up over both limits. If both are missing it reads text
                // 4668, then separator 4641, then text 4639. If only the top limit is missing, the
                // separator stays empty and the text is 4639 alone.
                if (pluginData.bottomLevelLimit == pelnovel.Constants.DEF)
                {
                   
                    errorMessage = StringResolver.LookupString(4668);

                    error = true;
                }
                if (pluginData.topLevelLimit == pelnovel.Constants.DEF)
                {
                    string separator = "";
                    if(error)
                    {
                        separator = StringResolver.LookupString(4641);
                    }
                   
                    errorMessage = errorMessage + separator + StringResolver.LookupString(4639);

                    error = true;
                }
                // Any missing limit stops the run here with true, so no cutting happens without
                // both levels.
                if (error)
                {
                    MessageBox.Show(errorMessage);
                    return true;
                }

                // Slabs are matched to the pipes. If no pipe got a slab, the run stops with a
                // message and returns true.
                FindSlabsAlongPipes(ref pipes, slabs);

                bool noSolution = AllPipesWithoutSlabs(pipes);
                if (noSolution)
                {
                    MessageBox.Show(StringResolver.LookupString(4615));
                    return true;
                }

                // ProcessPipeSlabs runs again after CollectSlabsAtLevel has changed the pipes, so
                // the slabs added at that step go through the same processing.
                ProcessPipeSlabs(ref pipes);
                CollectSlabsAtLevel(ref pipes,slabs);
                ProcessPipeSlabs(ref pipes);

                // dimsPlus20 is filled by CutPipesThroughSlabs. The exit steps and
                // ProcessPipesInSlab later receive it.
                double dimsPlus20 = 0;
                CutPipesThroughSlabs(ref pipes, ref dimsPlus20);

                // The cut pieces are sorted before CollectIntersections and CollectSlabExitPoints,
                // which rely on their order.
                SortCuttedPipes(ref pipes);
                // sol starts as a copy of dimsPlus20. ProcessPipesInSlab may change it by ref, and
                // CutPipes then uses the result.
                double sol = dimsPlus20;
                CollectIntersections(ref pipes);

                List<Tekla.Structures.Geometry3d.Point> startPoints = new List<Tekla.Structures.Geometry3d.Point>();
                List<Tekla.Structures.Geometry3d.Point> endPoints = new List<Tekla.Structures.Geometry3d.Point>();
                List<Tekla.Structures.Geometry3d.Point> insidePoints = new List<Tekla.Structures.Geometry3d.Point>();
                List<Tekla.Structures.Geometry3d.Point> outsidePoints = new List<Tekla.Structures.Geometry3d.Point>();

                // Splits every collision point into the start, end, inside and outside lists. It
                // must follow the steps that fill each pipe's cutOutBox and cuttedPipes, because
                // it reads both.
                CollectSlabExitPoints(pipes, ref startPoints, ref endPoints, ref insidePoints, ref outsidePoints);
                CutPipesInSlabs(ref pipes);

                ArrayList longestIntersections = new ArrayList();
                // Receives both ends of the run, runStartPoint and reversedLineFirstPoint,
                // together with pipeLength from CollectTubes. It fills longestIntersections for
                // the exit and connection steps.
                ProcessPipesInSlab(ref pipes, ref sol, pipeLength, runStartPoint, reversedLineFirstPoint, ref longestIntersections, dimsPlus20);
 
                // Default inputs are set before CutPipes, which uses the four point lists made by
                // CollectSlabExitPoints.
                SetDefaultInputs(pipes);
                CutPipes(ref pipes, sol, startPoints, endPoints, insidePoints, outsidePoints);
                // Special case: a single pipe left as one cut piece with endCBup non-zero. In that
                // case endCBdown decides between adding both exits and making a slab cut. Every
                // other case, for example two pipes or endCBup equal to 0, adds both exits.
                if(pipes.Count == 1 && pipes[0].cuttedPipes.Count == 1 && pluginData.endCBup != 0 )
                {
                    if(pluginData.endCBdown == 0)
                    {
                        AddStartExits(ref pipes, runStartPoint, dimsPlus20, ref longestIntersections);
                        AddEndExits(ref pipes, reversedLineFirstPoint, dimsPlus20, ref longestIntersections);
                    }
                    else
                    {
                        // In this branch a slab cut is made instead of the start and end exits.
                        CreateSlabCut(ref pipes);
                    }

                }
                else
                {
                    // Start exits are added from runStartPoint and end exits from
                    // reversedLineFirstPoint. Both steps add to the same longestIntersections
                    // list.
                    AddStartExits(ref pipes, runStartPoint, dimsPlus20, ref longestIntersections);
                    AddEndExits(ref pipes, reversedLineFirstPoint, dimsPlus20, ref longestIntersections);
                }

                

                // Connections are built from longestIntersections, and the collected slab
                // intersections are then passed to ApplyResultMode as the last step.
                ArrayList allSlabIntersections = new ArrayList();
                BuildConnections(ref longestIntersections, ref allSlabIntersections);

                ApplyResultMode(allSlabIntersections);
                
            }
            catch (Exception ex)
            {
                // The exception message is shown on the prompt line, and false is returned, which
                // Run passes on unchanged.
                Tekla.Structures.Model.Operations.Operation.DisplayPrompt(ex.Message);
                return false;
            }
            return true;
        }

        #endregion
        #region Private methods

        // Labels the collision points found in each pipe's cutOutBox entries, in order. For every
        // collision point it appends one label to that intersection's slabsExits and the point
        // itself to the matching list. So each intersection gains exactly as many labels as it has
        // collision points. Start and end labels are given only at the two ends of the run. All
        // other points alternate between outside and inside.
        private void CollectSlabExitPoints(List<Pipes> classAttributes, ref List<Tekla.Structures.Geometry3d.Point> startPointsList, ref  List<Tekla.Structures.Geometry3d.Point> endPointsList,
                                                ref  List<Tekla.Structures.Geometry3d.Point> insidePointsList, ref List<Tekla.Structures.Geometry3d.Point> outsidePointsList)
        {
            
            // This flag is shared across all pipes and intersections. Alternation carries over
            // from one pipe to the next, and start and end points do not flip it. Example: the
            // first pipe has collisions [A,B,C] and A is at the start. Then A is start, B is
            // outside and C is inside, and the next pipe's first point is outside.
            bool outside = true;
            for (int pipeCounter = 0; pipeCounter < classAttributes.Count; pipeCounter++)
            {
                Pipes pipeAttribute = classAttributes[pipeCounter];
                for (int cutOutCounter = 0; cutOutCounter < pipeAttribute.cutOutBox.Count; cutOutCounter++)
                {
                    Pipes.Intersection intersection = pipeAttribute.cutOutBox[cutOutCounter] as Pipes.Intersection;
                    ArrayList collisions = intersection.collision;
                  
                    // Only the first pipe can give a start label. When there is only one pipe,
                    // this branch is taken because index 0 is also the last index, so that pipe
                    // never gets an end label. A first or last pipe with no collisions is skipped.
                    if (pipeCounter == 0 && collisions.Count != 0)
                    {
                    
                        Beam beam = pipeAttribute.cuttedPipes[0] as Beam;
                        Tekla.Structures.Geometry3d.Point test = null;
                        // For a reversed pipe the run begins at the EndPoint of the first cut
                        // piece, otherwise at its StartPoint.
                        if (pipeAttribute.reverse)
                        {
                            test = beam.EndPoint;
                        }
                        else
                        {
                            test = beam.StartPoint;
                        }

                        // The first collision counts as the run's start only when it lies within
                        // 0.1 of that end point. Otherwise every collision of the first pipe
                        // alternates from index 0.
                        if (Tekla.Structures.Geometry3d.Distance.PointToPoint(test, (Tekla.Structures.Geometry3d.Point)collisions[0]) < 0.1)
                        {
                            startPointsList.Add((Tekla.Structures.Geometry3d.Point)collisions[0]);
                           
                            intersection.slabsExits.Add(pipeSlabExit.start);
                            // The start point is labelled without flipping the flag, so the first
                            // point after it is labelled according to the flag's current value.
                            for (int collisionCounter = 1; collisionCounter < collisions.Count; collisionCounter++)
                            {
                                if (outside)
                                {
                                    outsidePointsList.Add((Tekla.Structures.Geometry3d.Point)collisions[collisionCounter]);
                                    intersection.slabsExits.Add(pipeSlabExit.outside);
                                    outside = false;
                                  
                                }
                                else
                                {
                                    insidePointsList.Add((Tekla.Structures.Geometry3d.Point)collisions[collisionCounter]);
                                    intersection.slabsExits.Add(pipeSlabExit.inside);
                                    outside = true;
                                  
                                }
                            }
                        }
                        else
                        {
                            // The first collision is not at the run's start, so all points,
                            // including index 0, alternate between outside and inside.
                            for (int collisionCounter = 0; collisionCounter < collisions.Count; collisionCounter++)
                            {
                                if (outside)
                                {
                                    outsidePointsList.Add((Tekla.Structures.Geometry3d.Point)collisions[collisionCounter]);
                                    intersection.slabsExits.Add(pipeSlabExit.outside);
                                    outside = false;
                                  
                                }
                                else
                                {
                                    insidePointsList.Add((Tekla.Structures.Geometry3d.Point)collisions[collisionCounter]);
                                    intersection.slabsExits.Add(pipeSlabExit.inside);
                                    outside = true;
                                    
                                }
                            }
                        }
                    }
                    else if (pipeCounter > 0 && pipeCounter < classAttributes.Count - 1)
                    {
                        // A middle pipe has no run end, so all its points alternate, and an
                        // intersection with no collisions adds nothing.
                        for (int collisionCounter = 0; collisionCounter < collisions.Count; collisionCounter++)
                        {
                            if (outside)
                            {
                                outsidePointsList.Add((Tekla.Structures.Geometry3d.Point)collisions[collisionCounter]);
                                intersection.slabsExits.Add(pipeSlabExit.outside);
                                outside = false;
                               
                            }
                            else
                            {
                                insidePointsList.Add((Tekla.Structures.Geometry3d.Point)collisions[collisionCounter]);
                                intersection.slabsExits.Add(pipeSlabExit.inside);
                                outside = true;
                               
                            }
                        }
                    }
                    else if (pipeCounter == classAttributes.Count - 1 && collisions.Count != 0)
                    {
                        Beam beam = pipeAttribute.cuttedPipes[pipeAttribute.cuttedPipes.Count - 1] as Beam;
                        Tekla.Structures.Geometry3d.Point test = null;
                        // Mirrors the start case: for a reversed pipe the run ends at the
                        // StartPoint of the last cut piece, otherwise at its EndPoint.
                        if (pipeAttribute.reverse)
                        {
                            test = beam.StartPoint;
                        }
                        else
                        {
                            test = beam.EndPoint;
                        }
                        // Only a last collision within 0.1 of that end becomes the end label. All
                        // earlier points alternate before it.
                        if (Tekla.Structures.Geometry3d.Distance.PointToPoint(test, (Tekla.Structures.Geometry3d.Point)collisions[collisions.Count - 1]) < 0.1)
                        {
                            for (int collisionCounter = 0; collisionCounter < collisions.Count - 1; collisionCounter++)
                            {
                                if (outside)
                                {
                                    outsidePointsList.Add((Tekla.Structures.Geometry3d.Point)collisions[collisionCounter]);
                                    intersection.slabsExits.Add(pipeSlabExit.outside);
                                    outside = false;
                                    
                                }
                                else
                                {
                                    insidePointsList.Add((Tekla.Structures.Geometry3d.Point)collisions[collisionCounter]);
                                    intersection.slabsExits.Add(pipeSlabExit.inside);
                                    outside = true;
                                   
                                }

                            }
                            // The end point is appended last, so the labels keep the same order as
                            // the collision points.
                            endPointsList.Add((Tekla.Structures.Geometry3d.Point)collisions[collisions.Count - 1]);
                            intersection.slabsExits.Add(pipeSlabExit.end);
                        }
                        else
                        {
                            for (int collisionCounter = 0; collisionCounter < collisions.Count; collisionCounter++)
                            {
                                if (outside)
                                {
                                    outsidePointsList.Add((Tekla.Structures.Geometry3d.Point)collisions[collisionCounter]);
                                    intersection.slabsExits.Add(pipeSlabExit.outside);
                                    outside = false;
                                   
                                }
                                else
                                {
                                    insidePointsList.Add((Tekla.Structures.Geometry3d.Point)collisions[collisionCounter]);
                                    intersection.slabsExits.Add(pipeSlabExit.inside);
                                    outside = true;
                                  
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

    }


  
}
