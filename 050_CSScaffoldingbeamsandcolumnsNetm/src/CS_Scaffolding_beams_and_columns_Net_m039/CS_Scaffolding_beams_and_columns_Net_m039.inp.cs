/*
 * Holds the plugin's dialog definition as one string in the platform's dialog layout syntax. Each
 * named attribute and parameter in it shares its name with a StructuresField in StructuresData,
 * which is how the chosen values reach the modelling code. Option lists yield the zero-based index
 * of the chosen entry, so their order fixes the integers the code switches on, such as JointType 0
 * none, 1 profile, 2 custom part.
 */
using System;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Plugins;

namespace CS_Scaffolding_beams_and_columns_Net_m039
{
    public partial class CS_Scaffolding_beams_and_columns_Net_m039
    {
        /// <summary>
        /// Holds only the UID constant and has no behaviour of its own.
        /// </summary>
        public class UserInterfaceDefinitions
        {
            /// <summary>
            /// Four tabs: beam placement and length, four hole groups, the joint, and five user
            /// attributes. In each option, the entry carrying 1 is the default choice, and the
            /// toggle_field lists on combo1, combo2 and JointType tie other fields to the chosen
            /// index. Reordering an option's entries changes the integers the modelling reads, for
            /// example hole types 0 to 5 or the yes/no options where yes is 0. Renaming an entry
            /// breaks its StructuresField binding.
            /// </summary>
            public const string UID = @"page(""TeklaStructures"","""")
{
    plugin(1, CS_Scaffolding_beams_and_columns_Net_m039)
    {
       tab_page("""", ""Picture"", 1)
        {
            profile (""j_profile"", beamProfile, part, beamMaterial, assembly,name, 1)
            parameter(, ""class"", string, text, 840, 25, 80)
            attribute(, ""j_d_j_class"", label, ""%s"", none, none, ""0"", ""0"", 840, 5)
            attribute(, ""j_profile2"", label, ""%s"", none, none, ""0"", ""0"", 20, 70)
            parameter(, ""name2"", string, text, 680, 70, 125)
            parameter(, ""class2"", string, text, 840, 70, 80)
            attribute(""onPlaneCombo"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 910, 110, 100)
            {
                   value(""j_middle"", 1)
                   value(""j_right"", 0)
                   value(""j_left"", 0)
            }
            attribute(, ""j_d_xc_OnPlane"", label, ""%s"", none, none, ""0"", ""0"", 810, 110)
            parameter(, ""onPlane"", distance, number, 1045, 110, 80)
            attribute(""rotationCombo"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 910, 135, 100)
            {
                   value(j_front,0)
                   value(j_top,1)
               	value(j_back,0)
                   value(j_below,0)
            }
            attribute(, ""j_d_j_rotation"", label, ""%s"", none, none, ""0"", ""0"", 810, 135)
            parameter(, ""rotation"", distance, number, 1045, 135, 80)
            attribute(""atDepthCombo"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 910, 160, 100)
            {
                   value(j_middle,1)
                   value(j_front,0)
                   value(j_behind,0)
            }
            attribute(, ""j_d_j_depth"", label, ""%s"", none, none, ""0"", ""0"", 810, 160)
            parameter(, ""atDepth"", distance, number, 1045, 160, 80)
            attribute(""combo1"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 220, 110, 112,""toggle_field:beamsDistance=1;combo3a=1;combo3b=1;name2=1;class2=1"")
            {
               value(""CS_Net_m039_two_profile.xbm"", 1)
               value(""CS_Net_m039_one_profile.xbm"", 0)            }
            attribute(""combo2"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 382, 110, 387,""toggle_field:beamStartOffset=1;beamLength=2;beamEndOffset=0"")
            {
               value(""CS_Net_m039_beam_length_1.xbm"", 1)
               value(""CS_Net_m039_beam_length_2.xbm"", 0)
               value(""CS_Net_m039_beam_length_3.xbm"", 0)
            }
            parameter(, beamsDistance, distance, number, 230, 180, 80)
            parameter(, beamStartOffset, distance, number, 375, 180, 80)
            parameter(, beamLength, distance, number, 531, 180, 80)
            parameter(, beamEndOffset, distance, number, 673, 180, 80)
            parameter(, article.type, string, text, 220, 265, 300)
            parameter(, article.fabricator, string, text, 220, 240, 300)
            parameter(, article.number, integer, number, 220, 315, 300)
            parameter(, article.nomination, string, text, 220, 290, 300)
            parameter(, article.comment, string, text, 220, 340, 300)
            attribute(, ""j_d_j_fabricator_name"", label, ""%s"", none, none, ""0"", ""0"", 20, 240)
            attribute(, ""j_d_j_type"", label, ""%s"", none, none, ""0"", ""0"", 20, 265)
            attribute(, ""j_d_j_nomination"", label, ""%s"", none, none, ""0"", ""0"", 20, 290)
            attribute(, ""j_d_j_article_number"", label, ""%s"", none, none, ""0"", ""0"", 20, 315)
            attribute(, ""j_d_j_comment"", label, ""%s"", none, none, ""0"", ""0"", 20, 340)
            attribute(""combo3a"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 660, 240, 200)
            {
               value(""CS_Net_m039_beam_rotation_a1.xbm"", 1)
               value(""CS_Net_m039_beam_rotation_a2.xbm"", 0)
               value(""CS_Net_m039_beam_rotation_a3.xbm"", 0)
               value(""CS_Net_m039_beam_rotation_a4.xbm"", 0)
            }
            attribute(""combo3b"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 970, 240, 157)
            {
               value(""CS_Net_m039_beam_rotation_b1.xbm"", 1)
               value(""CS_Net_m039_beam_rotation_b2.xbm"", 0)
            }
            attribute(, ""j_create_assembly"", label, ""%s"", none, none, ""0"", ""0"", 20, 420)
            attribute(""createAssembly"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 250, 420, 80)
            {
               value(""j_d_j_yes"", 1)
               value(""j_d_j_no"", 0)            }
        }
       tab_page("""", ""j_Holes_in_a_part"", 2)
        {
            picture(""CS_Net_m039_hole_distribution"", 489, 137, 185, 11)
            attribute(, ""j_hole_group"", label, ""%s"", none, none, ""0"", ""0"", 30, 175)
            attribute(, ""1"", label, ""%s"", none, none, ""0"", ""0"", 30, 205)
            attribute(""combo4.1"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 70, 210, 150)
            {
               value(""CS_Net_m039_hole_type_1.xbm"", 1)
               value(""CS_Net_m039_hole_type_2.xbm"", 0)
               value(""CS_Net_m039_hole_type_3.xbm"", 0)
               value(""CS_Net_m039_hole_type_4.xbm"", 0)
               value(""CS_Net_m039_hole_type_5.xbm"", 0)
               value(""CS_Net_m039_hole_type_6.xbm"", 0)
            }
            parameter(, 1.a, distance, number, 250, 210, 80)
            attribute(, ""a"", label, ""%s"", none, none, ""0"", ""0"", 285, 190)
            parameter(, 1.b, distance, number, 370, 210, 80)
            attribute(, ""b"", label, ""%s"", none, none, ""0"", ""0"", 405, 190)
            attribute(, ""j_d_j_Longitudinal"", label, ""%s"", none, none, ""0"", ""0"", 250, 175)
            parameter(, 1.c, distance, number, 500, 210, 80)
            attribute(, ""j_number"", label, ""%s"", none, none, ""0"", ""0"", 620, 175)
            attribute(, ""c"", label, ""%s"", none, none, ""0"", ""0"", 535, 190)
            attribute(, ""j_d_j_tolerance"", label, ""%s"", none, none, ""0"", ""0"", 1025, 175)
            attribute(, ""j_d_j_Transverse"", label, ""%s"", none, none, ""0"", ""0"", 500, 175)
            parameter(, 1.number, integer, number, 620, 210, 80)
            attribute(, ""j_d_j_bolt_standard"", label, ""%s"", none, none, ""0"", ""0"", 860, 175)
            attribute(, ""j_d_j_bolt_size"", label, ""%s"", none, none, ""0"", ""0"", 740, 175)
            parameter(, ""1.tolerance"", distance, number, 1025, 210, 80)
            parameter("""",diameter_1, bolt_size,number, 740, 210, 70)
            parameter("""",screwdin_1, bolt_standard, text, 850, 210, 150)
            picture(""CS_Net_m039_slotted_hole"", 82, 45, 850, 235)
            parameter(, 1.hole.a, distance, number, 780, 250, 60)
            parameter(, 1.hole.b, distance, number, 985, 265, 60)
            attribute(, ""2"", label, ""%s"", none, none, ""0"", ""0"", 30, 290)
            attribute(""combo4.2"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 70, 295, 150)
            {
               value(""CS_Net_m039_hole_type_1.xbm"", 1)
               value(""CS_Net_m039_hole_type_2.xbm"", 0)
               value(""CS_Net_m039_hole_type_3.xbm"", 0)
               value(""CS_Net_m039_hole_type_4.xbm"", 0)
               value(""CS_Net_m039_hole_type_5.xbm"", 0)
               value(""CS_Net_m039_hole_type_6.xbm"", 0)
            }
            parameter(, 2.a, distance, number, 250, 295, 80)
            parameter(, 2.b, distance, number, 370, 295, 80)
            parameter(, 2.c, distance, number, 500, 295, 80)
            parameter(, 2.number, integer, number, 620, 295, 80)
            parameter(, ""2.tolerance"", distance, number, 1025, 295, 80)
            parameter("""",diameter_2, bolt_size,number, 740, 295, 70)
            parameter("""",screwdin_2, bolt_standard, text, 850, 295, 150)
            picture(""CS_Net_m039_slotted_hole"", 82, 45, 850, 320)
            parameter(, 2.hole.a, distance, number, 780, 335, 60)
            parameter(, 2.hole.b, distance, number, 985, 350, 60)
            attribute(, ""3"", label, ""%s"", none, none, ""0"", ""0"", 30, 375)
            attribute(""combo4.3"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 70, 380, 150)
            {
               value(""CS_Net_m039_hole_type_1.xbm"", 1)
               value(""CS_Net_m039_hole_type_2.xbm"", 0)
               value(""CS_Net_m039_hole_type_3.xbm"", 0)
               value(""CS_Net_m039_hole_type_4.xbm"", 0)
               value(""CS_Net_m039_hole_type_5.xbm"", 0)
               value(""CS_Net_m039_hole_type_6.xbm"", 0)
            }
            parameter(, 3.a, distance, number, 250, 380, 80)
            parameter(, 3.b, distance, number, 370, 380, 80)
            parameter(, 3.c, distance, number, 500, 380, 80)
            parameter(, 3.number, integer, number, 620, 380, 80)
            parameter(, ""3.tolerance"", distance, number, 1025, 380, 80)
            parameter("""",diameter_3, bolt_size,number, 740, 380, 70)
            parameter("""",screwdin_3, bolt_standard, text, 850, 380, 150)
            picture(""CS_Net_m039_slotted_hole"", 82, 45, 850, 405)
            parameter(, 3.hole.a, distance, number, 780, 420, 60)
            parameter(, 3.hole.b, distance, number, 985, 435, 60)
            attribute(, ""4"", label, ""%s"", none, none, ""0"", ""0"", 30, 460)
            attribute(""combo4.4"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 70, 465, 150)
            {
               value(""CS_Net_m039_hole_type_1.xbm"", 1)
               value(""CS_Net_m039_hole_type_2.xbm"", 0)
               value(""CS_Net_m039_hole_type_3.xbm"", 0)
               value(""CS_Net_m039_hole_type_4.xbm"", 0)
               value(""CS_Net_m039_hole_type_5.xbm"", 0)
               value(""CS_Net_m039_hole_type_6.xbm"", 0)
            }
            parameter(, 4.a, distance, number, 250, 465, 80)
            parameter(, 4.b, distance, number, 370, 465, 80)
            parameter(, 4.c, distance, number, 500, 465, 80)
            parameter(, 4.number, integer, number, 620, 465, 80)
            parameter(, 4.tolerance, distance, number, 1025, 465, 80)
            parameter("""",diameter_4, bolt_size,number, 740, 465, 70)
            parameter("""",screwdin_4, bolt_standard, text, 850, 465, 150)
            picture(""CS_Net_m039_slotted_hole"", 82, 45, 850, 490)
            parameter(, 4.hole.a, distance, number, 780, 505, 60)
            parameter(, 4.hole.b, distance, number, 985, 520, 60)
        }
       tab_page("""", ""j_d_j_conn_part"", 3)
        {
            attribute(""JointType"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 35, 25, 100,""toggle_field:jointCreateHoles=2;jointRotationCombo=0,2;partName=0,1;confFile=0,1;combo6=0,1;combo7=0,1;jointLength=0,2;joint.type=0,2;joint.fabricator=0,2;joint.number=0,2;joint.nomination=0,2;joint.comment=0,2;joint.profile=0,2;prefix_joint.part=0,2;startno_joint.part=0,2;joint.material=0,2;prefix_joint.assembly=0,2;startno_joint.assembly=0,2;joint.name=0,2;joint.class=0,2"")
            {
               value(j_nothing, 0)
               value(j_d_j_profile, 1)
               value(Custom part, 0)
            }
            profile ("""", joint.profile, joint.part, joint.material, joint.assembly,joint.name, 1)
            parameter(, ""joint.class"", string, text, 840, 25, 100)
            attribute(, ""j_d_j_class"", label, ""%s"", none, none, ""0"", ""0"", 840, 5)
            attribute(""jointRotationCombo"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 980, 25, 100)
            {
                   value(j_front,0)
                   value(j_top,1)
               	value(j_back,0)
                   value(j_below,0)
            }
            attribute(, ""j_d_j_rotation"", label, ""%s"", none, none, ""0"", ""0"", 980, 5)
            parameter(, ""partName"", ComponentName, text, 180, 95, 190)
            attribute(, ""j_d_j_name_ccp_part"", label, ""%s"", none, none, ""0"", ""0"", 180, 75)
            parameter(, ""confFile"", string, text, 440, 95, 170)
            attribute(, ""j_d_j_conf_file"", label, ""%s"", none, none, ""0"", ""0"", 440, 75)
            attribute(""combo6"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 670, 95, 100)
            {
               value(1 point, 1)
               value(2 point +z, 0)
               value(2 point -z, 0)
               value(2 point +x, 0)
               value(2 point -x, 0)
               value(2 point +y, 0)
               value(2 point -y, 0)
            }
            attribute(""combo7"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 670, 120, 100)
            {
               value(0.0�, 1)
               value(90.0�, 0)
               value(180.0�, 0)
               value(270.0�, 0)
            }
            picture(""CS_Net_m039_joint"", 428, 118, 8, 162)
            parameter(, ""jointLength"", distance, number, 290, 135, 80)
            parameter(, ""joint.type"", string, text, 790, 200, 300)
            parameter(, ""joint.fabricator"", string, text, 790, 175, 300)
            parameter(, ""joint.number"", integer, number, 790, 250, 300)
            parameter(, ""joint.nomination"", string, text, 790, 225, 300)
            parameter(, ""joint.comment"", string, text, 790, 275, 300)
            attribute(, ""j_d_j_fabricator_name"", label, ""%s"", none, none, ""0"", ""0"", 605, 175)
            attribute(, ""j_d_j_type"", label, ""%s"", none, none, ""0"", ""0"", 605, 200)
            attribute(, ""j_d_j_nomination"", label, ""%s"", none, none, ""0"", ""0"", 605, 225)
            attribute(, ""j_d_j_article_number"", label, ""%s"", none, none, ""0"", ""0"", 605, 250)
            attribute(, ""j_d_j_comment"", label, ""%s"", none, none, ""0"", ""0"", 605, 275)
            parameter(, ""P24"", string, text, 275, 330, 180)
            attribute(, ""j_hole_nrs"", label, ""%s"", none, none, ""0.0"", ""0.0"", 280, 305)
            attribute(, ""j_list"", label, ""%s"", none, none, ""0.0"", ""0.0"", 465, 330)
            attribute(""jointHoles"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 415, 355, 40)
             {
               value(1, 1)
               value(2, 0)
               value(3, 0)
               value(4, 0)
             }
            attribute(, ""j_of_hole_group"", label, ""%s"", none, none, ""0.0"", ""0.0"", 280, 355)
            attribute(""jointCreateHoles"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 200, 415, 60)
             {
               value(j_d_j_yes, 1)
               value(j_d_j_no, 0)
             }
            attribute(""jointCreateBolts"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 200, 440, 60)
             {
               value(j_d_j_yes, 1)
               value(j_d_j_no, 0)
             }
            attribute(""jointWeldParts"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 200, 465, 60)
             {
               value(j_d_j_yes, 1)
               value(j_d_j_no, 0)
             }
            attribute(, ""j_create_holes"", label, ""%s"", none, none, ""0"", ""0"", 30, 415)
            attribute(, ""j_create_bolts"", label, ""%s"", none, none, ""0"", ""0"", 30, 440)
            attribute(, ""j_weld_parts"", label, ""%s"", none, none, ""0"", ""0"", 30, 465)
        }
       tab_page("""", ""j_d_j_uda"", 5)
        {
            attribute(""UDA5_combo"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 60, 125, 160)
             {
               value(j_main_prof1, 1)
               value(j_main_prof2, 0)
               value(j_main_profiles, 0)
               value(j_connection_parts, 0)
               value(j_all, 0)
             }
            attribute(""UDA1_combo"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 60, 25, 160)
             {
               value(j_main_prof1, 1)
               value(j_main_prof2, 0)
               value(j_main_profiles, 0)
               value(j_connection_parts, 0)
               value(j_all, 0)
             }
            attribute(""UDA2_combo"","""", option, ""%s"", none, none, ""0.0"", ""0.0"", 60, 50, 160)
             {
               value(j_main_prof1, 1)
               value(j_main_prof2, 0)
               value(j_main_profiles, 0)
               value(j_connection_parts, 0)
               value(j_all, 0)
             }
            attribute(""UDA3_combo"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 60, 75, 160)
             {
               value(j_main_prof1, 1)
               value(j_main_prof2, 0)
               value(j_main_profiles, 0)
               value(j_connection_parts, 0)
               value(j_all, 0)
             }
            attribute(""UDA4_combo"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 60, 100, 160)
             {
               value(j_main_prof1, 1)
               value(j_main_prof2, 0)
               value(j_main_profiles, 0)
               value(j_connection_parts, 0)
               value(j_all, 0)
             }
            parameter(, ""UDA1_name"", string, text, 270, 25, 230)
            parameter(,""UDA2_name"", string, text, 270, 50, 230)
            parameter(, ""UDA3_name"", string, text, 270, 75, 230)
            parameter(, ""UDA4_name"", string, text, 270, 100, 230)
            parameter(, ""UDA5_name"", string, text, 270, 125, 230)
            attribute(, ""UDA name"", label, ""%s"", none, none, ""0"", ""0"", 270, 0)
            attribute(, ""Type"", label, ""%s"", none, none, ""0"", ""0"", 547, 0)
            attribute(""UDA1_type"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 550, 25, 100)
             {
               value(String, 1)
               value(Integer, 0)
               value(Float, 0)
               value(Option, 0)
             }
            attribute(""UDA2_type"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 550, 50, 100)
             {
               value(String, 1)
               value(Integer, 0)
               value(Float, 0)
               value(Option, 0)
             }
            attribute(""UDA3_type"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 550, 75, 100)
             {
               value(String, 1)
               value(Integer, 0)
               value(Float, 0)
               value(Option, 0)
             }
            attribute(""UDA4_type"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 550, 100, 100)
             {
               value(String, 1)
               value(Integer, 0)
               value(Float, 0)
               value(Option, 0)
             }
            attribute(""UDA5_type"", """", option, ""%s"", none, none, ""0.0"", ""0.0"", 550, 125, 100)
             {
               value(String, 1)
               value(Integer, 0)
               value(Float, 0)
               value(Option, 0)
             }
            parameter(, ""UDA1_value"", string, text, 700, 25, 350)
            parameter(, ""UDA2_value"", string, text, 700, 50, 350)
            parameter(, ""UDA3_value"", string, text, 700, 75, 350)
            parameter(, ""UDA4_value"", string, text, 700, 100, 350)
            parameter(, ""UDA5_value"", string, text, 700, 125, 350)
            attribute(, ""Value"", label, ""%s"", none, none, ""0"", ""0"", 700, 0)
        }
        depend(1)
        modify(1)
        draw(1,70.0,70.0,0.0,0.0)
    }
}
";
        }
    }
}
