/*
 * Holds the dialog layout for the floor-slab tube plugin as one constant string inside a nested
 * partial class. The string is a Tekla Structures dialog definition that builds tab pages for the
 * picture and result settings, slopes, connections, exits, slab borders and an about page. Each
 * tab binds named plugin attributes to input fields, option lists and label texts. No code runs in
 * this file; the text is only data for whatever reads the constant. The closing depend, modify and
 * draw entries belong to the plugin block and follow all of its tab pages.
 */
using System.Resources;
using System.Windows.Forms;

using Tekla.Structures;
using Tekla.Structures.Datatype;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;

namespace TelnoVan
{
  //  CS - Tubes_in_floor_slabs_Net_m063
  public partial class CsNetM063TubesInFloorSlabs : PluginBase
  {
    #region Nested classes

    /// <summary>
    /// Inner class
    /// </summary>
    public partial class UserInterfaceDefinitions
    {
      /// <summary>
      /// A verbatim string, so each doubled quote stands for one quote character in the dialog
      /// text. A parameter entry gives a label, the attribute name, a value type (such as string,
      /// distance, integer, material, distance_list, file_in or ComponentName), the field kind and
      /// its placement numbers. In an option block, the value marked 1 is the initial choice and
      /// the others are marked 0. A toggle_field string links the chosen index of an option to
      /// other named fields. The exits tab repeats its start fields with an End suffix, and the
      /// slab borders tab uses Out and In suffixes for its two sides.
      /// </summary>
      public const string tubesInFloorSlabs =
      @"page(""TeklaStructures"","""")
{
    plugin(1, FloorSlab)
    {
        helpurl(""CS_Plugins.chm::/M063%20Tubesinfloor/m063_tubesinfloor.htm"")
        tab_page(""Picture"", ""j_Picture"", 1)
        {
          parameter("""", ""classListPipe"", string, text, 300, 334, 150)
          attribute("""", ""j_class_list"", label, ""%s"", none, none, ""0"", ""0"", 87, 334)
          attribute("""", ""j_name_list"", label, ""%s"", none, none, ""0"", ""0"", 88, 362)
          parameter("""", ""nameListPipe"", string, text, 300, 364, 150)
          picture(""cs_net_063_pictureTab"", 449, 253, 22, 6)
          attribute("""", ""j_input"", label, ""%s"", none, none, ""0"", ""0"", 70, 308)
          attribute("""", ""j_result"", label, ""%s"", none, none, ""0"", ""0"", 620, 49)
          attribute("""", ""j_class"", label, ""%s"", none, none, ""0"", ""0"", 637, 74)
          attribute("""", ""j_tubes_to_slabs"", label2, ""%s"", none, none, ""0"", ""0"", 637, 104)
          attribute("""", ""j_input"", label, ""%s"", none, none, ""0"", ""0"", 620, 172)
          attribute("""", ""j_class_list"", label2, ""%s"", none, none, ""0"", ""0"", 637, 200)
          attribute("""", ""j_name_list"", label, ""%s"", none, none, ""0"", ""0"", 637, 230)
          attribute("""", ""j_material"", label, ""%s"", none, none, ""0"", ""0"", 637, 260)
          parameter("""", ""resultClass"", string, text, 826, 74, 140)
          attribute(""resultTubesToSlabs"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 826, 104, 140)
          {
              value(""j_as_subassembly"", 1)
              value(""j_by_cast_unit"", 0)
              value(""j_weld"", 0)
              value(""j_not"", 0)
          }
          parameter("""", ""slabClassList"", string, text, 780, 200, 186)
          parameter("""", ""slabNameList"", string, text, 780, 230, 186)
          parameter("""", ""slabMaterial"", material, text, 780, 260, 120)
          picture(""cs_net_063_pictureTabLevel"", 148, 62, 720, 343)
          parameter("""", ""topLevelLimit"", distance, number, 780, 316, 90)
          parameter("""", ""bottomLevelLimit"", distance, number, 780, 418, 90)
          attribute("""", ""j_top_level_limit"", label, ""%s"", none, none, ""0"", ""0"", 890, 316)
          attribute("""", ""j_bottom_level_limit"", label, ""%s"", none, none, ""0"", ""0"", 890, 418)
          attribute("""", ""j_position_scan_plane"", label, ""%s"", none, none, ""0"", ""0"", 637, 467)
          parameter("""", ""positionNumber"", distance, number, 680, 500, 80)
          attribute(""positionPlaneCB"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 800, 500, 170)
          {
              value(""cs_net_063_positionPlaneCB1.xbm"", 1)
              value(""cs_net_063_positionPlaneCB2.xbm"", 0)
              value(""cs_net_063_positionPlaneCB4.xbm"", 0)
          }
        }
       tab_page("""", ""j_slopes"", 2)
       {
          attribute("""", ""j_ref_plane_tubes"", label, ""%s"", none, none, ""0"", ""0"", 50, 17)
          attribute(""j_slopesCB1"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 210, 60, 175)
          {
              value(""cs_net_063_j_slopesCB11.xbm"", 1)
              value(""cs_net_063_j_slopesCB12.xbm"", 0)
              value(""cs_net_063_j_slopesCB13.xbm"", 0)
          }
          parameter("""", ""levelCB1"", distance, number, 90, 60, 80)
          attribute(""j_slopesCB2"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 90, 120, 880)
          {
              value(""cs_net_063_j_slopesCB21.xbm"", 1)
              value(""cs_net_063_j_slopesCB22.xbm"", 0)
              value(""cs_net_063_j_slopesCB23.xbm"", 0)
          }
          parameter("""", ""off_st"", distance, number, 118, 190, 80)
          parameter("""", ""ldl"", distance_list, text, 244, 190, 260)
          parameter("""", ""rdl"", distance_list, text, 589, 190, 260)
          parameter("""", ""off_end"", distance, number, 889, 190, 80)
       }
       tab_page("""", ""j_connections"", 3)
       {
          attribute("""", ""j_curves"", label, ""%s"", none, none, ""0"", ""0"", 68, 41)
          attribute(""curvesPicCB"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 130, 70, 250,          ""toggle_field:curvesNameCpp=0,1,3,4,5,6;curvesBrowse=0,2,3,4,5,6;curvesConf=0,1,3,4,5;curvesCB=0,1,3,4,5;curvesValue=0,1,2,3,6          "")
          {
              value(""cs_net_063_j_connectionsCB11.xbm"", 1)
              value(""cs_net_063_j_connectionsCB13.xbm"", 0)
              value(""cs_net_063_j_connectionsCB12.xbm"", 0)
              value(""cs_net_063_j_connectionsCB14.xbm"", 0)
              value(""cs_net_063_j_connectionsCB15.xbm"", 0)
              value(""cs_net_063_j_connectionsCB16.xbm"", 0)
              value(""cs_net_063_j_connectionsCB17.xbm"", 0)
          }
          attribute("""", ""j_name_cpp_joint"", label2, ""%s"", none, none, ""0"", ""0"", 410, 70)
          attribute("""", ""j_browse_conf_file"", label2, ""%s"", none, none, ""0"", ""0"", 410, 100)
          parameter("""", ""curvesNameCpp"", ComponentName, text, 600, 70, 150)
          parameter("""", ""curvesBrowse"", file_in, text, 600, 100, 322)
          parameter("""", ""curvesConf"", string, text, 810, 70, 110)
          attribute(""curvesCB"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 965, 70, 70)
          {
              value(""j_Auto"", 1)
              value(""j_+x"", 0)
              value(""j_-x"", 0)
              value(""j_+z"", 0)
              value(""j_-z"", 0)
              value(""j_+y"", 0)
              value(""j_-y"", 0)
          }
          parameter("""", ""curvesValue"", distance, number, 205, 195, 80)
          attribute("""", ""j_splices"", label, ""%s"", none, none, ""0"", ""0"", 68, 235)
          attribute(""splicesPicCB"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 130, 265, 250,          ""toggle_field:splicesValue=0,1,2,4;splicesNameCpp=0,1,3,4;splicesConf=0,1,3;splicesCB=0,1,3;splicesBrowse=0,2,3,4          "")
          {
              value(""cs_net_063_j_connectionsCB21.xbm"", 1)
              value(""cs_net_063_j_connectionsCB22.xbm"", 0)
              value(""cs_net_063_j_connectionsCB23.xbm"", 0)
              value(""cs_net_063_j_connectionsCB24.xbm"", 0)
              value(""cs_net_063_j_connectionsCB25.xbm"", 0)
          }
          parameter("""", ""splicesValue"", distance, number, 205, 390, 80)
          attribute("""", ""j_name_cpp_joint"", label2, ""%s"", none, none, ""0"", ""0"", 410, 265)
          attribute("""", ""j_browse_conf_file"", label2, ""%s"", none, none, ""0"", ""0"", 410, 295)
          parameter("""", ""splicesNameCpp"", ComponentName, text, 600, 265, 150)
          parameter("""", ""splicesConf"", string, text, 810, 265, 110)
          parameter("""", ""splicesBrowse"", file_in, text, 600, 295, 322)
          attribute("""", ""j_conf_file"", label, ""%s"", none, none, ""0"", ""0"", 810, 46)
          attribute("""", ""j_conf_file"", label, ""%s"", none, none, ""0"", ""0"", 810, 241)
          attribute(""splicesCB"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 965, 265, 70)
          {
              value(""j_Auto"", 1)
              value(""j_+x"", 0)
              value(""j_-x"", 0)
              value(""j_+z"", 0)
              value(""j_-z"", 0)
              value(""j_+y"", 0)
              value(""j_-y"", 0)
          }
       }
       tab_page("""", ""j_exits"", 5)
       {
          picture(""cs_net_063_j_exitsPict"", 243, 194, 206, 68)
          parameter("""", ""d_ext"", integer, number, 125, 130, 80)
          parameter("""", ""v1"", integer, number, 125, 206, 80)
          parameter("""", ""v2"", integer, number, 125, 257, 80)
          parameter("""", ""wl"", integer, number, 284, 45, 80)
          attribute("""", ""j_slab_borders"", label, ""%s"", none, none, ""0"", ""0"", 40, 15)
          attribute("""", ""j_start"", label, ""%s"", none, none, ""0"", ""0"", 305, 15)
          attribute("""", ""j_end"", label, ""%s"", none, none, ""0"", ""0"", 880, 15)
          parameter("""", ""wr"", integer, number, 405, 45, 80)
          parameter("""", ""h1"", integer, number, 555, 138, 80)
          parameter("""", ""d_min"", integer, number, 555, 236, 80)
          picture(""cs_net_063_j_exitsPict"", 243, 194, 776, 68)
          parameter("""", ""d_extEnd"", integer, number, 695, 130, 80)
          parameter("""", ""v1End"", integer, number, 695, 206, 80)
          parameter("""", ""v2End"", integer, number, 695, 257, 80)
          parameter("""", ""wlEnd"", integer, number, 854, 45, 80)
          parameter("""", ""wrEnd"", integer, number, 975, 45, 80)
          parameter("""", ""h1End"", integer, number, 1125, 138, 80)
          parameter("""", ""d_minEnd"", integer, number, 1125, 236, 80)
          attribute("""", ""j_in_slab_area"", label, ""%s"", none, none, ""0"", ""0"", 40, 325)
          attribute(""startCBup"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 230, 355, 185)
          {
              value(""cs_net_063_j_exitsCB11.xbm"", 1)
              value(""cs_net_063_j_exitsCB12.xbm"", 0)
              value(""cs_net_063_j_exitsCB13.xbm"", 0)
              value(""cs_net_063_j_exitsCB14.xbm"", 0)
              value(""cs_net_063_j_exitsCB15.xbm"", 0)
          }
          attribute(""endCBup"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 800, 355, 185)
          {
              value(""cs_net_063_j_exitsCB21.xbm"", 1)
              value(""cs_net_063_j_exitsCB22.xbm"", 0)
              value(""cs_net_063_j_exitsCB23.xbm"", 0)
              value(""cs_net_063_j_exitsCB24.xbm"", 0)
              value(""cs_net_063_j_exitsCB25.xbm"", 0)
          }
          attribute("""", ""j_or"", label, ""%s"", none, none, ""0"", ""0"", 315, 300)
          attribute("""", ""j_or"", label, ""%s"", none, none, ""0"", ""0"", 890, 300)
          attribute("""", ""j_start"", label, ""%s"", none, none, ""0"", ""0"", 305, 325)
          attribute("""", ""j_end"", label, ""%s"", none, none, ""0"", ""0"", 880, 325)
          parameter("""", ""e_start"", integer, number, 145, 415, 80)
          parameter("""", ""e_end"", integer, number, 1015, 415, 80)
          parameter("""", ""sCBdownTop"", integer, number, 255, 510, 80)
          parameter("""", ""rValue"", integer, number, 145, 445, 80)
          parameter("""", ""eCBdownTop"", integer, number, 865, 510, 80)
          attribute("""", ""R="", label2, ""%s"", none, none, ""0"", ""0"", 95, 445)
          attribute("""", ""R="", label2, ""%s"", none, none, ""0"", ""0"", 995, 445)
          parameter("""", ""rValueEnd"", integer, number, 1045, 445, 80)
          attribute(""startCBdown"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 230, 540, 185,          ""toggle_field:sCBdownTop=0;sCBdownMid=0;sCBdownDown=0          "")
          {
              value(""cs_net_063_j_exitsCB31.xbm"", 1)
              value(""cs_net_063_j_exitsCB32.xbm"", 0)
              value(""cs_net_063_j_exitsCB33.xbm"", 0)
          }
          attribute(""endCBdown"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 800, 540, 185,          ""toggle_field:eCBdownTop=0;eCBdownMid=0;eCBdownDown=0          "")
          {
              value(""cs_net_063_j_exitsCB41.xbm"", 1)
              value(""cs_net_063_j_exitsCB42.xbm"", 0)
              value(""cs_net_063_j_exitsCB43.xbm"", 0)
          }
          parameter("""", ""sCBdownMid"", integer, number, 145, 620, 80)
          parameter("""", ""eCBdownMid"", integer, number, 1015, 620, 80)
          parameter("""", ""sCBdownDown"", integer, number, 255, 680, 80)
          parameter("""", ""eCBdownDown"", integer, number, 865, 680, 80)
        }
        tab_page("""", ""j_slab_borders"", 7)
        {
          attribute("""", ""j_slab_borders"", label, ""%s"", none, none, ""0"", ""0"", 40, 15)
          attribute("""", ""j_slab_exit"", label, ""%s"", none, none, ""0"", ""0"", 305, 15)
          attribute("""", ""j_slab_entrance"", label, ""%s"", none, none, ""0"", ""0"", 880, 15)
          picture(""cs_net_063_j_exitsPict"", 243, 194, 206, 68)
          parameter("""", ""d_extOut"", integer, number, 125, 130, 80)
          parameter("""", ""v1Out"", integer, number, 125, 206, 80)
          parameter("""", ""v2Out"", integer, number, 125, 257, 80)
          parameter("""", ""wlOut"", integer, number, 284, 45, 80)
          parameter("""", ""wrOut"", integer, number, 405, 45, 80)
          parameter("""", ""h1Out"", integer, number, 555, 138, 80)
          parameter("""", ""d_minOut"", integer, number, 555, 236, 80)
          picture(""cs_net_063_j_exitsPict"", 243, 194, 776, 68)
          parameter("""", ""d_extIn"", integer, number, 695, 130, 80)
          parameter("""", ""v1In"", integer, number, 695, 206, 80)
          parameter("""", ""v2In"", integer, number, 695, 257, 80)
          parameter("""", ""wlIn"", integer, number, 854, 45, 80)
          parameter("""", ""wrIn"", integer, number, 975, 45, 80)
          parameter("""", ""h1In"", integer, number, 1125, 138, 80)
          parameter("""", ""d_minIn"", integer, number, 1125, 236, 80)
        }
        tab_page("""",""j_about"", 8)
         {
              attribute (_, ""07.03.2014"", label, , , none, , , 258, 20)     
              attribute (_, j_date,     label, , , none, , , 208, 20)     
              attribute (_, TS 20.0, label, , , none, , , 138, 20)        
              attribute (_, j_version,  label, , , none, , ,  63, 20)     
            attribute (_, j_protected, label2, , , none, , , 400, 20)    
              
              picture(""cs_net_rentalin_logo_INP"", 150, 150, 63, 50)  
         }
 depend(1) 
 modify(1)
 draw(1, 70.0, 70.0, 0.0, 0.0)
    }
}
";  // tubesInFloorSlabs
    } // UserInterfaceDefinitions

    #endregion
    // End of class UserInterfaceDefinitions
  }
}
