/*
 * Collects one part's report properties and user-defined properties into typed properties for
 * export. The constructor reads the part's report properties in three batches (double, string,
 * int) into one hashtable and copies them into the properties. It then records the value type of
 * each selected user-defined attribute in the shared static Beam.userAttributeTypes. After that it
 * can convert the end angles, classify the part as a plate, and take cut data from the Beam's
 * first and last virtual beams. The plate helpers read Width and Volume, so they must run after
 * the report values are copied.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using pelnovel;
using Tekla.Structures.Model;
using Part = Tekla.Structures.Model.Part;

namespace BranoTec
{
    public class PropertyMainPart
    {
        public PropertyMainPart(Beam beam, bool isFiltrOn, bool isPlateProfile, bool plateExport)
        {
            // There is one name list per value type, and each list goes to the matching typed
            // Get...ReportProperties call below.
            ArrayList realProperty_type = new ArrayList();
            ArrayList stringProperty_type = new ArrayList();
            ArrayList intProperty_type = new ArrayList();
            startCuts = new List<DataCut>();
            endCuts = new List<DataCut>();

            //double
            realProperty_type.Add("WIDTH");
            realProperty_type.Add("HEIGHT");
            realProperty_type.Add("LENGTH");
            realProperty_type.Add("LENGTH_BRUTO");
            //string
            stringProperty_type.Add("PROFILE");
            stringProperty_type.Add("ASSEMBLY_POS");
            stringProperty_type.Add("PART_POS");
            //double
            realProperty_type.Add("WEIGHT");
            realProperty_type.Add("VOLUME");
            realProperty_type.Add("SURFACE");
            //string
            stringProperty_type.Add("MATERIAL");
            stringProperty_type.Add("FINISH");
            //double
            realProperty_type.Add("ANGLE_END1_Y");
            realProperty_type.Add("ANGLE_END1_Z");
            realProperty_type.Add("ANGLE_END2_Y");
            realProperty_type.Add("ANGLE_END2_Z");
            //int                              
            intProperty_type.Add("HOLES");
            //string
            stringProperty_type.Add("NAME");
            stringProperty_type.Add("CLASS_ATTR");

            // All three calls write into the same hashtable keyed by property name, so the casts
            // below read every value from one place.
            beam.part.GetDoubleReportProperties(realProperty_type, ref propertyPostojeceVrijednosti);
            beam.part.GetStringReportProperties(stringProperty_type, ref propertyPostojeceVrijednosti);
            beam.part.GetIntegerReportProperties(intProperty_type, ref propertyPostojeceVrijednosti);

            // Each cast unboxes to an exact type, so the keys read here must match the names added
            // to the lists above. A key the calls did not fill yields null, and unboxing null
            // throws.
            Width = (double)propertyPostojeceVrijednosti["WIDTH"];
            Height = (double)propertyPostojeceVrijednosti["HEIGHT"];
            LengthNetto = (double)propertyPostojeceVrijednosti["LENGTH"]; 
            LengthBruto = (double)propertyPostojeceVrijednosti["LENGTH_BRUTO"];
            //string
            Profile = (string)propertyPostojeceVrijednosti["PROFILE"];
            Assembly_pos = (string)propertyPostojeceVrijednosti["ASSEMBLY_POS"];
            Part_pos = (string)propertyPostojeceVrijednosti["PART_POS"];
            //double
            Weight = (double)propertyPostojeceVrijednosti["WEIGHT"];
            Volume = (double)propertyPostojeceVrijednosti["VOLUME"];
            Surface = (double)propertyPostojeceVrijednosti["SURFACE"];
            //string
            Material = (string)propertyPostojeceVrijednosti["MATERIAL"];
            Finish = (string)propertyPostojeceVrijednosti["FINISH"];
            //double            
            end1AngleY = (double)propertyPostojeceVrijednosti["ANGLE_END1_Y"];
            end1AngleZ = (double)propertyPostojeceVrijednosti["ANGLE_END1_Z"];
            end2AngleY = (double)propertyPostojeceVrijednosti["ANGLE_END2_Y"];
            end2AngleZ = (double)propertyPostojeceVrijednosti["ANGLE_END2_Z"];
            
            //int           
            hasHoles = (int)propertyPostojeceVrijednosti["HOLES"];

            //string            
            Name = (string)propertyPostojeceVrijednosti["NAME"];
            Class_Attr = (string)propertyPostojeceVrijednosti["CLASS_ATTR"];

            // The user-defined attributes are read per type, so the type of a selected attribute
            // is known from whichever table holds its name.
            Hashtable realProperty = new Hashtable();
            beam.part.GetDoubleUserProperties(ref realProperty);
            Hashtable intProperty = new Hashtable();
            beam.part.GetIntegerUserProperties(ref intProperty);            
            Hashtable stringProperty = new Hashtable();
            beam.part.GetStringUserProperties(ref stringProperty);

            // Beam.userAttributeTypes is static and shared by every part: it is created once and
            // then updated by each PropertyMainPart that is built.
            if (Beam.userAttributeTypes == null)
            {
                Beam.userAttributeTypes = new Dictionary<string, Type>();
            }
            foreach (ListItem item in Excel.selectedItems)
            {
                if (item.type == ListItem.ItemType.USER_DEFINED)
                {
                    Type type = null;

                    // Lookup order is double, then int, then string, so a name found in more than
                    // one table gets the first matching type. A name found in no table is not
                    // added to the map.
                    if (realProperty.ContainsKey(item.name))
                        type = typeof(double);
                    else if (intProperty.ContainsKey(item.name))
                        type = typeof(int);
                    else if (stringProperty.ContainsKey(item.name))
                        type = typeof(string);

                    if (type != null)
                    {
                        // An existing entry is overwritten, so when parts disagree the last part
                        // read decides the stored type.
                        if (!Beam.userAttributeTypes.ContainsKey(item.name))
                        {
                            Beam.userAttributeTypes.Add(item.name, type);
                        }
                        else
                        {
                            Beam.userAttributeTypes[item.name] = type;
                        }
                    }
                }
            }
            

            // Only when angles/shapes output is selected are the four end angles converted by
            // ozAugli; otherwise they keep the raw report values.
            if (Excel.selectedItems.Contains(ListItem.ItemType.ANGLES_SHAPES))
            {                
                end1AngleY = ozAugli(end1AngleY);
                end1AngleZ = ozAugli(end1AngleZ);
                end2AngleY = ozAugli(end2AngleY);
                end2AngleZ = ozAugli(end2AngleZ);                
            }

            // Without plate export, isPlate stays false and both face areas stay at their default
            // 0.
            if (plateExport)
            {
                isPlate = plate(beam.part, isFiltrOn, isPlateProfile);                
            }
            
            // This replaces the lists created at the start with the List objects of the first and
            // last virtual beams. These are the same objects, so a change made through either side
            // is seen by both.
            startCuts = beam.first.properties.startCuts;
            endCuts = beam.last.properties.endCuts;
            // hasCuts becomes 1 as soon as any virtual beam reports cuts; if none does, it keeps
            // its default 0.
            foreach (VirtualBeam vbeam in beam.beams)
            {
                if (vbeam.properties.hasCuts == 1)
                {
                    hasCuts = 1;
                    break;
                }
            }            
        }

        /// <summary>
        /// A nonzero angle is replaced by 90 minus its magnitude: -30 becomes 90 - 30 = 60, and 75
        /// becomes 15. An angle that Compare.NE treats as 0 is returned unchanged.
        /// </summary>
        private double ozAugli(double ugao)
        {
            if (Compare.NE(ugao,0))
            {
                ugao = 90 - Math.Abs(ugao);
            }

            return ugao;
        }

        /// <summary>
        /// Decides whether the part is a plate and sets the face areas when it is. With the filter
        /// on, isPlateProfile alone decides. With the filter off, the profile type must be "PLATE"
        /// and the profile string must pass isPlateString. Both areas are reset to 0 first, so a
        /// non-plate never keeps earlier values.
        /// </summary>
        private bool plate(Part part, bool isFiltrOn, bool isPlateProfile)
        {
            faceAreaGross = 0;
            faceAreaNett = 0;

            if (isFiltrOn)
            {
                if (isPlateProfile)
                {
                    double area = 0;
                    part.GetReportProperty("AREA", ref area);
                    // Dividing by Width and then by 1e6 gives the value in m2, as the inline note
                    // says; for example, AREA 2e6 with Width 10 gives 0.2. The net area uses
                    // Volume in place of AREA.
                    faceAreaGross = area / Width / 1e6; // u m2
                    faceAreaNett = Volume / Width / 1e6;// u m2
                    
                    return true;
                }
            }
            else
            {
                string profileType = "";
                part.GetReportProperty("PROFILE.ProfileType", ref profileType);
                if (profileType == "PLATE" && isPlateString(part.Profile.ProfileString))
                {
                    double grossArea = 0;
                    part.GetReportProperty("AREA", ref grossArea);
                    faceAreaGross = grossArea/ Width / 1e6; // u m2    
                    faceAreaNett = Volume / Width / 1e6; // u m2
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Returns true at once if the string contains any capital letter from A to O; the loop
        /// stops on reaching P, so P and later letters are never tested. Only otherwise does it
        /// parse the dimensions. For example, "FL10*100" contains F and passes without parsing.
        /// </summary>
        private bool isPlateString(string ProfileString)
        {
            for (var slovo = 'A'; slovo.ToString() != "P"; slovo++)
            {
                if (ProfileString.Contains(slovo.ToString()))
                    return true;
            }

            return isPlate2_0(ProfileString);
        }

        private bool isPlate2_0(string ProfileString)
        {
            var profile = ProfileString;
            var sirina = profile.Split('*');

            double dimenzija1 = Convert.ToDouble(sirina[0]);
            double dimenzija2 = Convert.ToDouble(sirina[1]);

            if (Compare.LT(dimenzija1, 50) && Compare.LT(dimenzija2, 150))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Filled by the three report calls in the constructor. Field initializers run before the
        /// constructor body, so the table already exists when those calls are made.
        /// </summary>
        private Hashtable propertyPostojeceVrijednosti = new Hashtable();

        #region propertys       

        //double        
        public double LengthNetto
        {
            get { return lengthNetto; }
            set { lengthNetto = value; }
        }
        public double LengthBruto
        {
            get { return lengthBruto; }
            set { lengthBruto = value; }
        }
        //string        
        public string Profile
        {
            get { return profile; }
            set { profile = value; }
        }
        public string Material
        {
            get { return Matrial; }
            set { Matrial = value; }
        }
        public string Finish
        {
            get { return finish; }
            set { finish = value; }
        }
        //double        
        public double Width
        {
            get { return width; }
            set { width = value; }
        }
        public double Height
        {
            get { return height; }
            set { height = value; }
        }
        //string        
        public string Assembly_pos
        {
            get { return assembly_pos; }
            set { assembly_pos = value; }
        }
        public string Part_pos
        {
            get { return part_pos; }
            set { part_pos = value; }
        }
        //double        
        public double Weight
        {
            get { return weight; }
            set { weight = value; }
        }
        public double Volume
        {
            get { return volume; }
            set { volume = value; }
        }
        public double Surface
        {
            get { return surface; }
            set { surface = value; }
        }
        /// <summary>
        /// Depending on whether ANGLES_SHAPES was selected at construction, the four angle
        /// properties hold either raw report values or values converted by ozAugli.
        /// </summary>
        public double end1AngleY
        {
            get { return end1AnglyY; }
            set { end1AnglyY = value; }
        }
        public double end1AngleZ
        {
            get { return end1AnglyZ; }
            set { end1AnglyZ = value; }
        }
        public double end2AngleY
        {
            get { return end2AnglyY; }
            set { end2AnglyY = value; }
        }
        public double end2AngleZ
        {
            get { return end2AnglyZ; }
            set { end2AnglyZ = value; }
        }

        //int        
        public int hasHoles
        {
            get { return holes; }
            set { holes = value; }
        }
        /// <summary>
        /// Within this class hasCuts is used as a flag that is either 1 or the default 0.
        /// </summary>
        public int hasCuts
        {
            get { return cuts; }
            set { cuts = value; }
        }
        public bool isPlate
        {
            get { return isplate; }
            set { isplate = value; }
        }
        /// <summary>
        /// Within this class only plate() assigns the face areas, so they stay 0 unless plate
        /// export found a plate.
        /// </summary>
        public double faceAreaGross
        {
            get { return faceareaGross; }
            set { faceareaGross = value; }
        }
        public double faceAreaNett
        {
            get { return faceareaNett; }
            set { faceareaNett = value; }
        }

        //string        
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string Class_Attr
        {
            get { return clas_attr; }
            set { clas_attr = value; }
        }
        public List<DataCut> startCuts
        {
            get { return startcuts; }
            set { startcuts = value; }
        }
        public List<DataCut> endCuts
        {
            get { return endcuts; }
            set { endcuts = value; }
        }

        #endregion
        //double
        private double lengthNetto;
        private double lengthBruto;
        //string
        private string profile;
        private string Matrial;
        private string finish;
        //double
        private double width;
        private double height;
        //string
        private string assembly_pos;
        private string part_pos;
        //double
        private double weight;
        private double volume;
        private double surface;
        private double end1AnglyY;
        private double end1AnglyZ;
        private double end2AnglyY;
        private double end2AnglyZ;

        //int
        private int holes;
        private int cuts;
        private bool isplate;
        private double faceareaGross;
        private double faceareaNett;
        //string
        private string name;
        private string clas_attr;

        /// <summary>
        /// After construction these backing fields point to the cut lists of the first and last
        /// virtual beams.
        /// </summary>
        private List<DataCut> startcuts;
        private List<DataCut> endcuts;
    }    
}
