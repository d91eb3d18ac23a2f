/*
 * Defines a Tekla Structures plugin that has the user pick two parts, asks for a licence
 * permission, and hands the two beams and the dialog values to a SeamAnchorBuilder from the
 * pelnovel library, which does the modelling and returns a list of warnings. StructuresData holds
 * the dialog attributes declared in the inp text kept in UserInterfaceDefinitions. Its Validate
 * fills fallbacks for the placement fields, and GetWeldStructureList packs the w1_ weld attributes
 * into one weld record. DefineInput stores the two picks in pick order, and PlaceSeamAnchors reads
 * them back by position. The builder receives the plugin's data and Model fields by reference, and
 * the user's work plane is put back after it runs.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures.Plugins;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using pelnovel;
using Tekla.Structures.Geometry3d;
using Model = Tekla.Structures.Model.Model;

namespace CS_Seam_anchors_Net_m031
{
    /// <summary>
    /// The name given to the Plugin attribute is the same name the inp text uses in plugin(31,
    /// CS_Seam_anchors_Net_m031), and that shared name ties the dialog to this class.
    /// </summary>
    [Plugin("CS_Seam_anchors_Net_m031")]
    public class CS_Seam_anchors_Net_m031 : PluginBase
    {
        /// <summary>
        /// Each public field carries a StructuresField tag, and its value comes from the dialog
        /// attribute of the same name, so renaming a field or its tag breaks that link.
        /// </summary>
        public class StructuresData : IConnectionWeld
        {
            /// <summary>
            /// Holds the selected entry of the seven pictures on the first tab of the dialog.
            /// </summary>
            [StructuresField("location_system")]
            public int location_system;

            /// <summary>
            /// These are the distances shown as "a :" and "b :" on the first tab. The dialog
            /// prefills both with 500, while Validate falls back to 150.0 for dist_start.
            /// </summary>
            [StructuresField("dist_start")]
            public double dist_start;

            [StructuresField("dist_end")]
            public double dist_end;

            /// <summary>
            /// The dialog offers three choices here: both anchors, only the left anchor or only the
            /// right anchor.
            /// </summary>
            [StructuresField("left_right")]
            public int left_right;

            /// <summary>
            /// excentr is a distance value, and excentr_ref picks its reference from six choices
            /// keyed j_middle_elem1 through j_left___elem2.
            /// </summary>
            [StructuresField("excentr")]
            public double excentr;

            [StructuresField("excentr_ref")]
            public int excentr_ref;

            /// <summary>
            /// These fields come from the Extra tab. extra_dist_start and extra_dist_end are free
            /// text, and nr_extra_det is an integer whose dialog value starts at 0.
            /// </summary>
            [StructuresField("extra_dist_start")]
            public string extra_dist_start;

            [StructuresField("nr_extra_det")]
            public int nr_extra_det;

            [StructuresField("extra_dist_end")]
            public string extra_dist_end;

            /// <summary>
            /// The dialog offers four choices here: +z, -z, +y and -y.
            /// </summary>
            [StructuresField("global_dir")]
            public int global_dir;

            /// <summary>
            /// Fields det1 to det4 each start a block of five fields. The blocks for 1 and 2 sit
            /// under the top element labels and the blocks for 3 and 4 under the bottom element
            /// labels. Each block holds a five-way detail option, a file name, an application
            /// number, a seven-way direction and a four-way type.
            /// </summary>
            [StructuresField("det1")]
            public int det1;

            [StructuresField("det_file1")]
            public string det_file1;

            [StructuresField("det_appl1")]
            public int det_appl1;

            [StructuresField("det_dir1")]
            public int det_dir1;

            [StructuresField("det_type1")]
            public int det_type1;

            [StructuresField("det2")]
            public int det2;

            [StructuresField("det_file2")]
            public string det_file2;

            [StructuresField("det_appl2")]
            public int det_appl2;

            [StructuresField("det_dir2")]
            public int det_dir2;

            [StructuresField("det_type2")]
            public int det_type2;

            [StructuresField("det3")]
            public int det3;

            [StructuresField("det_file3")]
            public string det_file3;

            [StructuresField("det_appl3")]
            public int det_appl3;

            [StructuresField("det_dir3")]
            public int det_dir3;

            [StructuresField("det_type3")]
            public int det_type3;

            [StructuresField("det4")]
            public int det4;

            [StructuresField("det_file4")]
            public string det_file4;

            [StructuresField("det_appl4")]
            public int det_appl4;

            [StructuresField("det_dir4")]
            public int det_dir4;

            [StructuresField("det_type4")]
            public int det_type4;

            /// <summary>
            /// Fields ccp_name1 to ccp_name4 each start a block of six fields on the j_ccp tab.
            /// Each block holds a component name, a file, one of seven orientations, one of four
            /// rotations (0, 90, 180 or 270 degrees), one of two sides and one of five connection
            /// choices.
            /// </summary>
            [StructuresField("ccp_name1")]
            public string ccp_name1;

            [StructuresField("ccp_file1")]
            public string ccp_file1;

            [StructuresField("ccp_orientation1")]
            public int ccp_orientation1;

            [StructuresField("ccp_rotation1")]
            public int ccp_rotation1;

            [StructuresField("ccp_side1")]
            public int ccp_side1;

            [StructuresField("ccp_connection1")]
            public int ccp_connection1;

            [StructuresField("ccp_name2")]
            public string ccp_name2;

            [StructuresField("ccp_file2")]
            public string ccp_file2;

            [StructuresField("ccp_orientation2")]
            public int ccp_orientation2;

            [StructuresField("ccp_rotation2")]
            public int ccp_rotation2;

            [StructuresField("ccp_side2")]
            public int ccp_side2;

            [StructuresField("ccp_connection2")]
            public int ccp_connection2;


            [StructuresField("ccp_name3")]
            public string ccp_name3;

            [StructuresField("ccp_file3")]
            public string ccp_file3;

            [StructuresField("ccp_orientation3")]
            public int ccp_orientation3;

            [StructuresField("ccp_rotation3")]
            public int ccp_rotation3;

            [StructuresField("ccp_side3")]
            public int ccp_side3;

            [StructuresField("ccp_connection3")]
            public int ccp_connection3;

            [StructuresField("ccp_name4")]
            public string ccp_name4;

            [StructuresField("ccp_file4")]
            public string ccp_file4;

            [StructuresField("ccp_orientation4")]
            public int ccp_orientation4;

            [StructuresField("ccp_rotation4")]
            public int ccp_rotation4;

            [StructuresField("ccp_side4")]
            public int ccp_side4;

            [StructuresField("ccp_connection4")]
            public int ccp_connection4;

            [StructuresField("print_info")]
            public int print_info;

            /// <summary>
            /// Weld fields without the 2 suffix sit on the first row of the welding tab, and those
            /// with it sit on the second row. GetWeldStructureList copies each one into the member
            /// of the same name, with or without the 2.
            /// </summary>
            [StructuresField("w1_cc")]
            public double w1_cc;

            [StructuresField("w1_cc2")]
            public double w1_cc2;

            [StructuresField("w1_length")]
            public double w1_length;

            [StructuresField("w1_length2")]
            public double w1_length2;

            [StructuresField("w1_finish")]
            public int w1_finish;

            [StructuresField("w1_finish2")]
            public int w1_finish2;

            [StructuresField("w1_ftype")]
            public int w1_ftype;

            [StructuresField("w1_ftype2")]
            public int w1_ftype2;

            [StructuresField("w1_angle")]
            public double w1_angle;

            [StructuresField("w1_angle2")]
            public double w1_angle2;

            [StructuresField("w1_type")]
            public int w1_type;

            [StructuresField("w1_type2")]
            public int w1_type2;

            [StructuresField("w1_size")]
            public double w1_size;

            [StructuresField("w1_size2")]
            public double w1_size2;

            /// <summary>
            /// The welding tab has only one row for root opening, effective throat and root face
            /// thickness, so GetWeldStructureList copies each single value to both the above and
            /// the below members.
            /// </summary>
            [StructuresField("w1_root_opening")]
            public double w1_root_opening;

            [StructuresField("w1_effective_throat")]
            public double w1_effective_throat;

            [StructuresField("w1_text")]
            public string w1_text;

            [StructuresField("w1_stitch")]
            public int w1_stitch;

            [StructuresField("w1_root_face_thick")]
            public double w1_root_face_thick;

            [StructuresField("w1_wtype")]
            public int w1_wtype;

            [StructuresField("w1_around")]
            public int w1_around;

            /// <summary>
            /// Passes placement fields to Input.Def by ref along with a fallback value.
            /// location_system, left_right and excentr_ref fall back to 0, dist_start to 150.0,
            /// excentr to 0.0, and dist_end to whatever dist_start holds at that moment.
            /// </summary>
            public void Validate()
            {
                // A for loop with ind == 0 as its condition and a break at the end runs its body
                // exactly once. The same pattern recurs throughout this file.
                for (int ind = 0; ind == 0; ++ind)
                {
                    Input.Def(ref this.location_system, 0);
                    break;
                }

                for (int ind = 0; ind == 0; ++ind)
                {
                    // The fallback of 150.0 for dist_start has to be applied before the next step,
                    // because dist_end reads dist_start.
                    Input.Def(ref this.dist_start, 150.0);
                    break;
                }

                for (int ind = 0; ind == 0; ++ind)
                {
                    // dist_end's fallback is read from dist_start after dist_start has gone
                    // through Def. For example, if dist_start took its 150.0 fallback, dist_end's
                    // fallback is also 150.0. Moving this call above the dist_start call would
                    // feed it the earlier dist_start value.
                    Input.Def(ref this.dist_end, this.dist_start);
                    break;
                }

                for (int ind = 0; ind == 0; ++ind)
                {
                    Input.Def(ref this.left_right, 0);
                    break;
                }

                for (int ind = 0; ind == 0; ++ind)
                {
                    Input.Def(ref this.excentr_ref, 0);
                    break;
                }

                for (int ind = 0; ind == 0; ++ind)
                {
                    Input.Def(ref this.excentr, 0.0);
                    break;
                }

                for (int ind = 0; ind == 0; ++ind)
                {
                    Input.Def(ref this.location_system, 0);
                    break;
                }

                for (int ind = 0; ind == 0; ++ind)
                {
                    Input.Def(ref this.dist_start, 150.0);
                    break;
                }

                for (int ind = 0; ind == 0; ++ind)
                {
                    Input.Def(ref this.dist_end, this.dist_start);
                    break;
                }

                for (int ind = 0; ind == 0; ++ind)
                {
                    Input.Def(ref this.left_right, 0);
                    break;
                }

                for (int ind = 0; ind == 0; ++ind)
                {
                    Input.Def(ref this.excentr, 0.0);
                    break;
                }
            }

            /// <summary>
            /// Builds a list that holds exactly one weldStructureData, filled from the w1_ fields.
            /// The list is never empty and never longer than one entry.
            /// </summary>
            public System.Collections.Generic.List<pelnovel.Connection.weldStructureData> GetWeldStructureList()
            {
                System.Collections.Generic.List<pelnovel.Connection.weldStructureData> returnvalue = new System.Collections.Generic.List<pelnovel.Connection.weldStructureData>();
                // ct is declared outside the single-pass loop, and a new instance is created
                // inside it, so the list holds one object of its own.
                pelnovel.Connection.weldStructureData ct;

                for (int ind = 0; ind == 0; ++ind)
                {
                    ct = new pelnovel.Connection.weldStructureData();
                    ct.around = this.w1_around;
                    ct.cc = this.w1_cc;
                    ct.cc2 = this.w1_cc2;
                    ct.finish = this.w1_finish;
                    ct.finish2 = this.w1_finish2;
                    ct.ftype = this.w1_ftype;
                    ct.ftype2 = this.w1_ftype2;
                    ct.length = this.w1_length;
                    ct.length2 = this.w1_length2;
                    ct.size = this.w1_size;
                    ct.size2 = this.w1_size2;
                    ct.text = this.w1_text;
                    ct.type = this.w1_type;
                    ct.type2 = this.w1_type2;
                    ct.wtype = this.w1_wtype;

                    // The single effective throat value goes to both the above and the below side.
                    // For example, a w1_effective_throat of 4.0 gives 4.0 on each side.
                    ct.effective_throat_above = this.w1_effective_throat;
                    ct.effective_throat_below = this.w1_effective_throat;


                    // Root face thickness and root opening are mirrored to both sides in the same
                    // way as the throat.
                    ct.root_face_thick_above = this.w1_root_face_thick;
                    ct.root_face_thick_below = this.w1_root_face_thick;
                    ct.root_opening_above = this.w1_root_opening;
                    ct.root_opening_below = this.w1_root_opening;
                    ct.angle = this.w1_angle;
                    ct.angle2 = this.w1_angle2;

                    // This Add runs once, so the list has a count of 1 when it is returned.
                    returnvalue.Add(ct);
                    break;
                }

                return returnvalue;
            }
        }

        /// <summary>
        /// This nested class derives from Attribute and serves only to hold the dialog definition
        /// as a constant string.
        /// </summary>
        public class UserInterfaceDefinitions : Attribute
        {
            /// <summary>
            /// In this verbatim string each doubled quote stands for one quote character. The tabs
            /// are picture, extra, joints, ccp, welding and about. Each attribute or parameter name
            /// has to match a StructuresField name to carry a value into StructuresData, while
            /// names ending in _lb are labels with no field behind them.
            /// </summary>
            public const string CsNetM031SeamAnchorsInp = @"page(""TeklaStructures"","""")
{
    plugin(31, CS_Seam_anchors_Net_m031)
    {
        helpurl(""CS_Plugins.chm::/M031%20Seamanchors/m031_seamanchors.htm"")
     tab_page("""",""jd_Picture"",1)
     { 
      attribute(""location_system"", """", option,""%s"",  none, none, ""0.0"", ""0.0"", 50, 10, 470) 
      {	value(""cs_net_m031_seam_anchor_in_2_points_from_endplanes_auto.xbm"",1) 
           value(""cs_net_m031_seam_anchor_in_2_points_from_endplanes_bot_prof.xbm"",0) 
       	value(""cs_net_m031_seam_anchor_in_2_points_from_endplanes_top_prof.xbm"",0) 
	        value(""cs_net_m031_seam_anchor_in_2_points_from_endplanes_bot_top_prof.xbm"",0) 
        	value(""cs_net_m031_seam_anchor_in_2_points_from_endplanes_top_bot_prof.xbm"",0) 
           value(""cs_net_m031_seam_anchor_in_2_points_from_middle_bot_prof.xbm"",0)
       	value(""cs_net_m031_seam_anchor_in_2_points_from_middle_top_prof.xbm"",0)
       }
      attribute(""a_lb"", ""a :"", label2, ""%s"", none, none, ""0.0"", ""0.0"", 550, 10)
      attribute(""dist_start"", """", integer, ""%s"", none, none, ""0.0"", ""0.0"", 600, 10, 80) 
      {    value(""500"", 1) }
      attribute(""b_lb"", ""b :"", label2, ""%s"", none, none, ""0.0"", ""0.0"", 550, 35)
      attribute(""dist_end"", """", integer, ""%s"", none, none, ""0.0"", ""0.0"", 600, 35, 80) 
      {    value(""500"", 1)}
      attribute(""left_right"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 550, 65, 175) 
      {	value(""j_both_anchors"",1)
           value(""j_only_left_anchor"",0)
        	value(""j_only_right_anchor"",0)	
      }	
      attribute(""excentricity_lb"", ""j_excentricity"", label2, ""%s"", none, none, ""0.0"", ""0.0"", 20, 200)
      parameter("""", excentr, distance, number, 550, 200, 100)
      attribute(""excentr_ref"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 350, 200, 150) 
      {  
          value(""j_middle_elem1"", 1)
          value(""j_right__elem1"", 0)
          value(""j_left___elem1"", 0)
          value(""j_middle_elem2"", 0)
          value(""j_right__elem2"", 0)
          value(""j_left___elem2"", 0)
      }
     }
     tab_page("""",""j_Extra"",2)
	   {
      picture(""cs_net_m031_extra_details_dist"",370, 120, 50, 10)
      parameter("""", extra_dist_start, string , text  ,70,150,200)
      attribute(""nr_extra_det"", """", integer,""%s"",  none, none, ""0.0"", ""0.0"",325,150,60) 
      {    value(""0"", 1)}
      parameter("""", extra_dist_end, string , text  ,460,150,200)
     } 
     tab_page("""",""jd_Joints"",3)
     {
      attribute(""global_dir"", """", option,""%s"", none, none, ""0.0"", ""0.0"", 250, 10, 90) 
      {
          value(""+z"", 1)
          value(""-z"", 0)
          value(""+y"", 0)
          value(""-y"", 0)
      }
      attribute(""first23_lb"", ""j_global_dir"", label2, ""%s"", none, none, ""0.0"", ""0.0"", 20, 10)
		attribute(""macro_nr_lb"", ""j_detail"", label2, ""%s"", none, none, ""0.0"", ""0.0"", 250, 60)
      attribute(""configuration_lb"", ""j_conf_file"", label2, ""%s"", none, none, ""0.0"", ""0.0"", 370, 60)
      attribute(""usermacro_lb"", ""j_appl_nr_if_usermacro"", label2, ""%s"", none, none, ""0.0"", ""0.0"", 520, 60)
	    attribute(""top_element1_lb"", ""cs_top_element1"", label2, ""%s"", none, none, ""0.0"", ""0.0"", 20, 90)
      attribute(""det1"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 250, 90, 80, ""toggle_field:det_type1=2"") 
      {	
          value(""cs_net_m031_ceate_no_detail.xbm"", 1)
          value(""cs_net_m031_CS_det_008.xbm"", 0)
          value(""cs_net_m031_CS_macro_008.xbm"", 0)
          value(""cs_net_m031_tekla_det_011.xbm"", 0)
          value(""cs_net_m031_tekla_det_010.xbm"", 0)
     }
     parameter("""", det_file1, string, text, 370, 90, 150)
     parameter("""", det_appl1, integer, number, 550, 90, 60)
     attribute(""det_dir1"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 650, 90, 70)
     {
         value(""j_auto"", 0)
         value(""+x"", 0)
         value(""-x"", 0)
         value(""+z"", 0)
         value(""-z"", 1)
         value(""+y"", 0)
         value(""-y"", 0)
     }
     attribute(""det_type1"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 750, 90, 70)
     {
         value(""j_default"", 0)
         value(""j_end"", 0)
         value(""j_left"", 1)
         value(""j_right"", 0)
     }
     attribute(""top_element2_lb"", ""cs_top_element2"", label2, ""%s"", none, none, ""0.0"", ""0.0"", 20, 130)
     attribute(""det2"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 250, 130, 80, ""toggle_field:det_type2=2"") 
     {	
         value(""cs_net_m031_ceate_no_detail.xbm"", 1)
         value(""cs_net_m031_CS_det_008.xbm"", 0)
         value(""cs_net_m031_CS_macro_008.xbm"", 0)
         value(""cs_net_m031_tekla_det_011.xbm"", 0)
         value(""cs_net_m031_tekla_det_010.xbm"", 0)
     }
     parameter("""", det_file2, string, text, 370, 130, 150)
     parameter("""", det_appl2, integer, number, 550, 130, 60)
     attribute(""det_dir2"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 650, 130, 70)
     {
         value(""j_auto"", 0)
         value(""+x"", 0)
         value(""-x"", 0)
         value(""+z"", 0)
         value(""-z"", 1)
         value(""+y"", 0)
         value(""-y"", 0)
     }
     attribute(""det_type2"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 750, 130, 70)
     {
         value(""j_default"", 0)
         value(""j_end"", 0)
         value(""j_left"", 1)
         value(""j_right"", 0)
     }
     attribute(""bottom_element1_lb"", ""cs_bottom_element1"", label2, ""%s"", none, none, ""0.0"", ""0.0"", 20, 190)
     attribute(""det3"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 250, 190, 80, ""toggle_field:det_type3=2"") 
     {
          value(""cs_net_m031_ceate_no_detail.xbm"", 1)
          value(""cs_net_m031_CS_det_008.xbm"", 0)
          value(""cs_net_m031_CS_macro_008.xbm"", 0)
          value(""cs_net_m031_tekla_det_011.xbm"", 0)
          value(""cs_net_m031_tekla_det_010.xbm"", 0)
     }
     parameter("""", det_file3, string, text, 370, 190, 150)
     parameter("""", det_appl3, integer , number, 550, 190, 60)
     attribute(""det_dir3"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 650, 190, 70)
     {
         value(""j_auto"", 0)
         value(""+x"", 0)
         value(""-x"", 0)
         value(""+z"", 1)
         value(""-z"", 0)
         value(""+y"", 0)
         value(""-y"", 0)
     }
     attribute(""det_type3"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 750, 190, 70)
     {
         value(""j_default"", 0)
         value(""j_end"", 0)
         value(""j_left"", 1)
         value(""j_right"", 0)
     }
     attribute(""bottom_element2_lb"", ""cs_bottom_element2"", label2, ""%s"", none, none, ""0.0"", ""0.0"", 20, 230)
     attribute(""det4"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 250, 230, 80, ""toggle_field:det_type4=2"") 
     {
         value(""cs_net_m031_ceate_no_detail.xbm"", 1)
         value(""cs_net_m031_CS_det_008.xbm"", 0)
         value(""cs_net_m031_CS_macro_008.xbm"", 0)
         value(""cs_net_m031_tekla_det_011.xbm"", 0)
         value(""cs_net_m031_tekla_det_010.xbm"", 0)
     }
     parameter("""", det_file4, string, text, 370, 230, 150)
     parameter("""", det_appl4, integer, number, 550, 230, 60)
     attribute(""det_dir4"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 650, 230, 70)
     {
         value(""j_auto"", 0)
         value(""+x"", 0)
         value(""-x"", 0)
         value(""+z"", 1)
         value(""-z"", 0)
         value(""+y"", 0)
         value(""-y"", 0)
     }
     attribute(""det_type4"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 750, 230, 70)
     {
         value(""j_default"", 0)
         value(""j_end"", 0)
         value(""j_left"", 1)
         value(""j_right"", 0)
     }
    }
    tab_page("""",""j_ccp"",5)
    {
     attribute("""", ""j_name_ccp_part"", label2,""%s"", none, none, ""0.0"", ""0.0"", 220, 10)
     attribute("""", ""j_conf_file"", label2,""%s"", none, none, ""0.0"", ""0.0"", 415, 10)
     attribute("""", ""j_orientation"", label2,""%s"", none, none, ""0.0"", ""0.0"", 595, 10)
     attribute("""", ""j_rotation"", label2,""%s"", none, none, ""0.0"", ""0.0"", 760, 10)
     attribute("""", ""cs_top_element1"", label2, ""%s"", none, none, ""0.0"", ""0.0"", 10, 35)	
     parameter("""", ccp_name1, ComponentName, text, 220, 35, 135)
     parameter("""", ccp_file1, string, text, 415, 35, 135)
     attribute(""ccp_orientation1"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 595, 35, 125)
     {	
         value(""j_1_point"",1)
         value(""j_2_point_pz"",0)
         value(""j_2_point_mz"",0)
         value(""j_2_point_px"",0)
         value(""j_2_point_mx"",0)
         value(""j_2_point_py"",0)
         value(""j_2_point_my"",0)	
     }
     attribute(""ccp_rotation1"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 760, 35, 80)
     {	
         value(""  0.0°"",1)
         value("" 90.0°"",0)
         value(""180.0°"",0)
         value(""270.0°"",0)
     }
     attribute(""ccp_side1"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 280, 62, 100)
     {	
         value(""j_top"",0)
         value(""j_bottom"",1)
     }
     attribute(""ccp_connection1"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 460, 62, 200)
     {	
         value(""j_not"",0)
         value(""j_yes"",0)
         value(""j_yes_and_weld"",0)
         value(""j_yes_and_cast_unit"",1)	
         value(""j_yes_and_subassembly"",0)	
     }
     attribute("""", ""cs_top_element2"", label2, ""%s"", none, none, ""0.0"", ""0.0"", 10, 92)
     parameter("""", ccp_name2, ComponentName, text, 220, 92, 135)
     parameter("""", ccp_file2, string, text, 415, 92, 135)
     attribute(""ccp_orientation2"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 595, 92, 125)
     {	
         value(""j_1_point"",1)
         value(""j_2_point_pz"",0)
         value(""j_2_point_mz"",0)
         value(""j_2_point_px"",0)
         value(""j_2_point_mx"",0)
         value(""j_2_point_py"",0)
         value(""j_2_point_my"",0)	
     }
     attribute(""ccp_rotation2"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 760, 92, 80)
     {	
         value(""  0.0°"",1)
         value("" 90.0°"",0)
         value(""180.0°"",0)
         value(""270.0°"",0)
     }
     attribute(""ccp_side2"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 280, 119, 100)
     {	
         value(""j_top"",0)
         value(""j_bottom"",1)
     }
     attribute(""ccp_connection2"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 460, 119, 200)
     {	
         value(""j_not"",0)
         value(""j_yes"",0)
         value(""j_yes_and_weld"",0)
         value(""j_yes_and_cast_unit"",1)	
         value(""j_yes_and_subassembly"",0)	
     }
     attribute("""", ""cs_bottom_element1"", label2, ""%s"", none, none, ""0.0"", ""0.0"", 10, 170)	
     parameter("""", ccp_name3, ComponentName, text, 220, 170, 135)
     parameter("""", ccp_file3, string, text, 415, 170, 135)
     attribute(""ccp_orientation3"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 595, 170, 125)
     {	
         value(""j_1_point"",1)
         value(""j_2_point_pz"",0)
         value(""j_2_point_mz"",0)
         value(""j_2_point_px"",0)
         value(""j_2_point_mx"",0)
         value(""j_2_point_py"",0)
         value(""j_2_point_my"",0)	
     }
     attribute(""ccp_rotation3"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 760, 170, 80)
     {	
         value(""  0.0°"",1)
         value("" 90.0°"",0)
         value(""180.0°"",0)
         value(""270.0°"",0)
     }
     attribute(""ccp_side3"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 280, 197, 100)
     {	
         value(""j_top"",0)
         value(""j_bottom"",0)
     }
     attribute(""ccp_connection3"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 460, 197, 200)
     {	
         value(""j_not"",0)
         value(""j_yes"",0)
         value(""j_yes_and_weld"",0)
         value(""j_yes_and_cast_unit"",1)	
         value(""j_yes_and_subassembly"",0)	
     }
	   attribute("""", ""cs_bottom_element2"", label2, ""%s"", none, none, ""0.0"", ""0.0"", 10, 227)
     parameter("""", ccp_name4, ComponentName, text, 220, 227, 135)
     parameter("""", ccp_file4, string, text, 415, 227, 135)
     attribute(""ccp_orientation4"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 595, 227, 125)
     {	
         value(""j_1_point"",1)
         value(""j_2_point_pz"",0)
         value(""j_2_point_mz"",0)
         value(""j_2_point_px"",0)
         value(""j_2_point_mx"",0)
         value(""j_2_point_py"",0)
         value(""j_2_point_my"",0)	
     }
     attribute(""ccp_rotation4"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 760, 227, 80)
     {	
         value(""  0.0°"",1)
         value("" 90.0°"",0)
         value(""180.0°"",0)
         value(""270.0°"",0)
     }
     attribute(""ccp_side4"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 280, 254, 100)
     {	
         value(""j_top"",0)
         value(""j_bottom"",0)
     }
     attribute(""ccp_connection4"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 460, 254, 200)
     {	
         value(""j_not"",0)
         value(""j_yes"",0)
         value(""j_yes_and_weld"",0)
         value(""j_yes_and_cast_unit"",1)	
         value(""j_yes_and_subassembly"",0)	
     }
	  }
    tab_page("""", ""j_welding"", 8)
     {
      attribute(, jd_weld_Size, label2, %s, none, none, 0.0, 0.0, 61, 60)
      parameter(, w1_size, distance, number, 61, 86, 64)
      parameter(, w1_size2, distance, number, 61, 118, 64)
      attribute(, jd_weld_Type1, label2, %s, none, none, 0.0, 0.0, 157, 60)
      attribute(w1_type, , option, %s, none, none, 0.0, 0.0, 157, 86, 96)
      {
          value(w_type_0.xbm, 1)
          value(w_type_1.xbm, 0)
          value(w_type_2.xbm, 0)
          value(w_type_3.xbm, 0)
          value(w_type_4.xbm, 0)
          value(w_type_5.xbm, 0)
          value(w_type_6.xbm, 0)
          value(w_type_7.xbm, 0)
          value(w_type_8.xbm, 0)
          value(w_type_9.xbm, 0)
          value(w_type_10.xbm, 0)
          value(w_type_11.xbm, 0)
          value(w_type_12.xbm, 0)
          value(w_type_13.xbm, 0)
          value(w_type_14.xbm, 0)
          value(w_type_15.xbm, 0)
          value(w_type_16.xbm, 0)
          value(w_type_17.xbm, 0)
          value(w_type_18.xbm, 0)
          value(w_type_19.xbm, 0)
          value(w_type_20.xbm, 0)
          value(w_type_21.xbm, 0)
          value(w_type_22.xbm, 0)
      }
      attribute(w1_type2, , option, %s, none, none, 0.0, 0.0, 157, 118, 96)
      {
          value(w_type_0.xbm, 1)
          value(w_type_1.xbm, 0)
          value(w_type_2.xbm, 0)
          value(w_type_3.xbm, 0)
          value(w_type_4.xbm, 0)
          value(w_type_5.xbm, 0)
          value(w_type_6.xbm, 0)
          value(w_type_7.xbm, 0)
          value(w_type_8.xbm, 0)
          value(w_type_9.xbm, 0)
          value(w_type_10.xbm, 0)
          value(w_type_11.xbm, 0)
          value(w_type_12.xbm, 0)
          value(w_type_13.xbm, 0)
          value(w_type_14.xbm, 0)
          value(w_type_15.xbm, 0)
          value(w_type_16.xbm, 0)
          value(w_type_17.xbm, 0)
          value(w_type_18.xbm, 0)
          value(w_type_19.xbm, 0)
          value(w_type_20.xbm, 0)
          value(w_type_21.xbm, 0)
          value(w_type_22.xbm, 0)
      }
      attribute(, jd_weld_Angle, label2, %s, none, none, 0.0, 0.0, 285, 60)
      parameter(, w1_angle2, angle, number, 285, 118, 57)
      parameter(, w1_angle, angle, number, 285, 86, 57)
      attribute(, jd_weld_Type2, label2, %s, none, none, 0.0, 0.0, 374, 60)
      attribute(w1_ftype2, , option, %s, none, none, 0.0, 0.0, 374, 118, 64)
      {
          value(w_ftype_0.xbm, 1)
          value(w_ftype_1.xbm, 0)
          value(w_ftype_2.xbm, 0)
          value(w_ftype_3.xbm, 0)
      }
      attribute(w1_ftype, , option, %s, none, none, 0.0, 0.0, 374, 86, 64)
      {
          value(w_ftype_0.xbm, 1)
          value(w_ftype_1.xbm, 0)
          value(w_ftype_2.xbm, 0)
          value(w_ftype_3.xbm, 0)
      }
      attribute(, jd_weld_Finish, label2, %s, none, none, 0.0, 0.0, 470, 60)
      attribute(w1_finish2, , option, %s, none, none, 0.0, 0.0, 470, 118, 64)
      {
          value(w_finish_0.xbm, 1)
          value(w_finish_1.xbm, 0)
          value(w_finish_2.xbm, 0)
          value(w_finish_3.xbm, 0)
      }
      attribute(w1_finish, , option, %s, none, none, 0.0, 0.0, 470, 86, 64)
      {
          value(w_finish_0.xbm, 1)
          value(w_finish_1.xbm, 0)
          value(w_finish_2.xbm, 0)
          value(w_finish_3.xbm, 0)
      }
      attribute(, jd_weld_Length, label2, %s, none, none, 0.0, 0.0, 566, 60)
      parameter(, w1_length, distance, number, 566, 86, 57)
      parameter(, w1_length2, distance, number, 566, 118, 57)
      attribute(, jd_weld_Pitch, label2, %s, none, none, 0.0, 0.0, 655, 60)
      parameter(, w1_cc, distance, number, 655, 86, 57)
      parameter(, w1_cc2, distance, number, 655, 118, 57)
      attribute(, jd_weld_Edge_around, label2, %s, none, none, 0.0, 0.0, 61, 165)
      attribute(w1_around, , option, %s, none, none, 0.0, 0.0, 61, 195, 64)
      {
          value(w_around_1.xbm, 1)
          value(w_around_0.xbm, 0)
      }
      attribute(, jd_weld_Wshop_site, label2, %s, none, none, 0.0, 0.0, 157, 165)
      attribute(w1_wtype, , option, %s, none, none, 0.0, 0.0, 157, 195, 64)
      {
          value(w_workshop_1.xbm, 1)
          value(w_workshop_0.xbm, 0)
      }
      attribute(, jd_weld_RFT, label2, %s, none, none, 0.0, 0.0, 253, 165)
      parameter(, w1_root_face_thick, distance, number, 253, 195, 57)
      attribute(, jd_weld_Stitch, label2, %s, none, none, 0.0, 0.0, 342, 165)
      attribute(w1_stitch, , option, %s, none, none, 0.0, 0.0, 342, 195, 78)
      {
          value(No, 1)
          value(Yes, 0)
      }
      attribute(, jd_weld_Wtext, label2, %s, none, none, 0.0, 0.0, 453, 165)
      parameter(, w1_text, string, text, 453, 195, 96)
      attribute(, jd_weld_Effective_throat, label2, %s, none, none, 0.0, 0.0, 581, 165)
      parameter(, w1_effective_throat, distance, number, 581, 195, 57)
      attribute(, jd_weld_Root_opening, label2, %s, none, none, 0.0, 0.0, 670, 165)
      parameter(, w1_root_opening, distance, number, 670, 195, 57)
  }
    tab_page("""",""j_about"",12)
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
}";
        }

        /// <summary>
        /// _Data is set by the constructor and later handed by ref to the builder, so the builder
        /// works on this same field.
        /// </summary>
        private StructuresData _Data;
        /// <summary>
        /// Created in the constructor, and replaced by a new Model at the start of every
        /// PlaceSeamAnchors call before any use.
        /// </summary>
        private Model _Model;
        /// <summary>
        /// A new builder is created on each PlaceSeamAnchors call, so no builder state carries over
        /// from one run to the next.
        /// </summary>
        private SeamAnchorBuilder _Seam_anchor;

        /// <summary>
        /// Keeps the attribute data passed to the constructor and opens a Model connection.
        /// </summary>
        public CS_Seam_anchors_Net_m031(StructuresData _data)
        {
            this._Data = _data;
            this._Model = new Model();
        }

        /// <summary>
        /// Prompts the user for two part picks in a row and returns their identifiers as two
        /// InputDefinitions, in pick order. PlaceSeamAnchors depends on that order by reading
        /// input[0] and input[1].
        /// </summary>
        public override System.Collections.Generic.List<InputDefinition> DefineInput()
        {
            // The list starts as null and is replaced with an empty list before anything is added
            // to it.
            System.Collections.Generic.List<InputDefinition> returnvalue = default(System.Collections.Generic.List<InputDefinition>);

            Picker p = new Picker();

            returnvalue = new System.Collections.Generic.List<InputDefinition>();

            // The as-cast gives null for a picked object that is not a Part, so the Identifier
            // access below assumes that each pick is a part.
            Part sel1 = p.PickObject(Picker.PickObjectEnum.PICK_ONE_PART) as Part;

            Part sel2 = p.PickObject(Picker.PickObjectEnum.PICK_ONE_PART) as Part;

            InputDefinition id1 = new InputDefinition(sel1.Identifier);
            InputDefinition id2 = new InputDefinition(sel2.Identifier);

            // The first pick goes in first and becomes input[0] in PlaceSeamAnchors.
            for (int ind = 0; ind == 0; ++ind)
            {
                returnvalue.Add(id1);
                break;
            }

            // The second pick goes in last and becomes input[1].
            returnvalue.Add(id2);

            return returnvalue;
        }

        /// <summary>
        /// Shows one modal message box for each warning in turn, so three warnings give three
        /// boxes, each waiting to be closed before the next one appears. An empty list shows
        /// nothing. The return value is always 1.
        /// </summary>
        private int ShowWarnings(System.Collections.ArrayList warnings)
        {
            for (int i = 0; i < warnings.Count; i++)
            {
                // The dialog result is stored in a and not used afterwards.
                DialogResult a = MessageBox.Show(warnings[i].ToString());
            }
            return 1;
        }

        /// <summary>
        /// Creates a short beam, inserts it into the model and deletes it again, leaving no part
        /// behind.
        /// </summary>
        private void InsertAndDeleteDummyBeam()
        {
            // The beam runs from the origin to 100 along y in the transformation plane that is
            // current when this method is called.
            Beam dummy = new Beam(new Point(0, 0, 0), new Point(0, 100, 0));
            Profile dummyprofile = dummy.Profile;
            for (int ind = 0; ind == 0; ++ind)
            {
                // The profile string is looked up from ResourceStrings by number and is set before
                // Insert, so the inserted beam carries it.
                dummyprofile.ProfileString = ResourceStrings.LookupString(19497);
                break;
            }

            for (int ind = 0; ind == 0; ++ind)
            {
                // Insert has to come before Delete, because Delete acts on the object that Insert
                // placed in the model.
                dummy.Insert();
                break;
            }

            for (int ind = 0; ind == 0; ++ind)
            {
                // Class is assigned after Insert, and no Modify call follows in this method.
                dummy.Class = ResourceStrings.LookupString(18678);
                break;
            }

            // Delete removes the beam that Insert placed, so the model keeps no trace of it.
            dummy.Delete();
        }

        /// <summary>
        /// Requests a licence permission and then runs PlaceSeamAnchors. The method returns false
        /// only when the permission is refused. When any exception is thrown, its message is shown
        /// in a box and the method still returns true.
        /// </summary>
        public override bool Run(System.Collections.Generic.List<InputDefinition> input)
        {
            try
            {
                // Security is used through GetInstance, and both name strings are set on that
                // instance before ObtainPermission is called.
                Security s = Security.GetInstance();
                for (int ind = 0; ind == 0; ++ind)
                {
                    // The program name and version strings come from ResourceStrings by number.
                    // They have to be set before the permission request below.
                    s.SecretProgramNameString = ResourceStrings.LookupString(19490);
                    break;
                }

                for (int ind = 0; ind == 0; ++ind)
                {
                    s.SecretVersionNumberString = ResourceStrings.LookupString(20047);
                    break;
                }

                for (int ind = 0; ind == 0; ++ind)
                {
                    // When permission is refused, the method returns false before PlaceSeamAnchors
                    // runs, so the model is not touched.
                    if (s.ObtainPermission() == false) return false;
                    break;
                }

                // An exception from PlaceSeamAnchors is caught below. By the time it arrives, the
                // finally block in PlaceSeamAnchors has already restored the work plane.
                PlaceSeamAnchors(input);
            }
            catch (System.Exception e)
            {
                // The exception is not rethrown. Only its message reaches the user.
                System.Windows.Forms.MessageBox.Show(e.Message);
            }

            return true;
        }

        /// <summary>
        /// The modelling that the licence check in Run guards: the seam anchors between the two
        /// picked beams.
        /// </summary>
        internal void PlaceSeamAnchors(System.Collections.Generic.List<InputDefinition> input)
        {
            {
                for (int ind = 0; ind == 0; ++ind)
                {
                    // A new Model is created for each call, and the builder is given a reference
                    // to this field.
                    this._Model = new Model();
                    break;
                }
                // input[0] holds the first pick from DefineInput. The as-cast gives a Beam, or
                // null when the part is some other kind of object.
                Beam part1 = this._Model.SelectModelObject(input[0].GetInput() as Tekla.Structures.Identifier) as Beam;

                // input[1] holds the second pick.
                Beam part2 = this._Model.SelectModelObject(input[1].GetInput() as Tekla.Structures.Identifier) as Beam;

                WorkPlaneHandler workplane = this._Model.GetWorkPlaneHandler();
                // Captures the plane that is current before the builder is created or run, so that
                // it can be restored in the finally block.
                TransformationPlane currentTransformationPlane = workplane.GetCurrentTransformationPlane();

                for (int ind = 0; ind == 0; ++ind)
                {
                    // The builder receives _Data and _Model by ref, so it reads this plugin's own
                    // attribute values and Model connection.
                    this._Seam_anchor = new SeamAnchorBuilder(ref this._Data, ref this._Model);
                    break;
                }

                for (int ind = 0; ind == 0; ++ind)
                {
                    // InitializeInput is called once on a new builder, before ProcessBeamPair.
                    this._Seam_anchor.InitializeInput();
                    break;
                }

                for (int ind = 0; ind == 0; ++ind)
                {
                    // InsertAndDeleteDummyBeam runs after InitializeInput and before ProcessBeamPair.
                    InsertAndDeleteDummyBeam();
                    break;
                }

                // warnings is assigned only inside the try. If ProcessBeamPair throws, the finally
                // block still runs, the exception passes up to Run's catch, and ShowWarnings is
                // never reached.
                System.Collections.ArrayList warnings;
                try
                {
                    // The two beams are passed in pick order, first pick first.
                    warnings = this._Seam_anchor.ProcessBeamPair(part1, part2);
                }
                finally
                {
                    // Restores the work plane captured before the builder ran, so the user's plane
                    // is back in place after ProcessBeamPair, also when it throws. The capture has
                    // to happen before InitializeInput and ProcessBeamPair, which run after it in
                    // this method.
                    workplane.SetCurrentTransformationPlane(currentTransformationPlane);
                }

                // Runs only after the work plane has been restored, so the message boxes appear
                // with the user's plane back in place.
                ShowWarnings(warnings);
            }
        }
    }
}
