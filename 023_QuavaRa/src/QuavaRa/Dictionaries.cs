/*
 * Two static lookup tables for the export: productTypeStrings gives the text written for each
 * product type, and LineAttributeStrings turns an edge attribute name into its LineAttribute
 * value. The static constructor fills both once, before the first use of either field.
 */
using System.Collections.Generic;

namespace QuavaRa
{ 
    public class Dictionaries
    {
        /// <summary>
        /// Paired first and second layer types, such as DOUBLE_WALL_1ST and DOUBLE_WALL_2ND, map to
        /// the same text, so the text alone does not tell the layers apart. Reading a type that was
        /// never added through the indexer throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<ProductTypeEnum, string> productTypeStrings;
        public static Dictionary<string, LineAttribute> LineAttributeStrings;

        static Dictionaries()
        {
            productTypeStrings = new Dictionary<ProductTypeEnum, string>();
            // These three entries take their text from StringResources by number; the rest use
            // literal strings.
            productTypeStrings.Add(ProductTypeEnum.LATTICE_GIRDER_SLAB, StringResources.LookupString(18115));
            productTypeStrings.Add(ProductTypeEnum.DOUBLE_WALL_1ST, StringResources.LookupString(18116));
            productTypeStrings.Add(ProductTypeEnum.DOUBLE_WALL_2ND, StringResources.LookupString(18116));
            productTypeStrings.Add(ProductTypeEnum.PRESTRESSED_SLAB,"SPANBETON"); 
            productTypeStrings.Add(ProductTypeEnum.SOLID_FLOOR, "MASSIEVE VLOER");
            productTypeStrings.Add(ProductTypeEnum.SOLID_WALL, "TABOECKANT");
            productTypeStrings.Add(ProductTypeEnum.HOLLOW_FLOOR, "HOLLE VLOER");
            productTypeStrings.Add(ProductTypeEnum.SANDWICH_ELEMENT, "SANDWICHELEMENT");
            productTypeStrings.Add(ProductTypeEnum.BRICK_FLOOR, "BAKSTEENVLOER");
            productTypeStrings.Add(ProductTypeEnum.BRICK_WALL, "BAKSTEENWAND");
            productTypeStrings.Add(ProductTypeEnum.FACADE_ELEMENT , "GEVELELEMENT");
            productTypeStrings.Add(ProductTypeEnum.ZERO_WALL_1ST , "NULMUUR");
            productTypeStrings.Add(ProductTypeEnum.ZERO_WALL_2ND, "NULMUUR");
            productTypeStrings.Add(ProductTypeEnum.THERMO_WALL_1ST, "THERMOMUUR");
            productTypeStrings.Add(ProductTypeEnum.THERMO_WALL_2ND, "THERMOMUUR");
            productTypeStrings.Add(ProductTypeEnum.LIGHT_WEIGHT_CONCRETE_FULL_THICKNESS_FLOOR, "ALVEOLEN PLAAT VTV");
            productTypeStrings.Add(ProductTypeEnum.LIGHT_WEIGHT_CONCRETE_SOLID_FLOOR, "ALVEOLEN PLAAT VV");
            productTypeStrings.Add(ProductTypeEnum.ISOLATING_SLAB, "ISOLATIEBETON");
            productTypeStrings.Add(ProductTypeEnum.GENERIC_MULTI_LAYER_ELEMENT , "MULTILAGENELEMENT");
            productTypeStrings.Add(ProductTypeEnum.SILO_SLAB , "SILOVLOER");
            productTypeStrings.Add(ProductTypeEnum.CONSTRUCTIONAL_PART, "CONSTRUCTIEONDERDEEL");

            // Keys use the default ordinal string comparer, so lookups are case-sensitive:
            // "Female" is found, "female" is not. Add throws ArgumentException on a duplicate key,
            // so each name may appear only once.
            LineAttributeStrings = new Dictionary<string, LineAttribute>();
            LineAttributeStrings.Add("CleanEdge", LineAttribute.CLEAN_EDGE);
            LineAttributeStrings.Add("CurveBottom", LineAttribute.CURVE_BOTTOM);
            LineAttributeStrings.Add("CurveTop", LineAttribute.CURVE_TOP);
            LineAttributeStrings.Add("Female", LineAttribute.FEMALE);
            LineAttributeStrings.Add("GroutingJoint", LineAttribute.GROUTING_JOINT);
            LineAttributeStrings.Add("Male", LineAttribute.MALE);
            LineAttributeStrings.Add("NoChamferBottom", LineAttribute.NO_CHAMFER_BOTTOM);
            LineAttributeStrings.Add("NoChamferTop", LineAttribute.NO_CHAMFER_TOP);
            LineAttributeStrings.Add("SpecialFormwork", LineAttribute.SPECIAL_FORMWORK );
        }
    }
}
