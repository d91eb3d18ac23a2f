/*
 * Collects the export text fields of one concrete slab or wall part. After construction with a
 * PartInfo, GetSlabData fills part type, product group, slab number, transport number and
 * sequence, item designation and four generic fields, each chosen by a mode setting read from
 * ExportController. The values come from Tekla report and user properties of ConcretePart.part.
 * GetProperty searches string, integer and double user properties by name, and GetNumberFromPos
 * cuts a position prefix off reference codes.
 */
using System.Linq;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace QuavaRa
{
    public class SlabInfo
    {
        public PartInfo ConcretePart;

        public string SlabNumber; //productpositioncode
        public string PartType; //parttype
        public string ProductGroup;

        public string NumberOfTransport;  // transportnumber
        public string TransportSequence; // transportsequencenumber
        
        public string ItemDesignation;

        public string GenericInfo1,GenericInfo2,GenericInfo3,GenericInfo4;

        /// <summary>
        /// Scratch tables for GetProperty: index 0 holds string, 1 integer and 2 double user
        /// properties.
        /// </summary>
        private System.Collections.Hashtable[] userProperties;

        //constructor:
        public SlabInfo(PartInfo concretePart)
        {
            this.ConcretePart = concretePart;

        }

        public void GetSlabData()
        {
            // Only double wall layers set PartType; any other product type keeps the earlier
            // value, which is null on a new instance.
            switch (ConcretePart.productType)
            {
                case ProductTypeEnum.DOUBLE_WALL_1ST:
                    PartType = StringResources.LookupString(18364);
                    break;
                case ProductTypeEnum.DOUBLE_WALL_2ND:
                    PartType = StringResources.LookupString(18363);
                    break;
            }

            ConcretePart.part.GetUserProperty(StringResources.LookupString(18353), ref ProductGroup);

            // Get Slab Info
            int tmpNumber = 0;
            // The mode is cast from int, and a value matching no case leaves SlabNumber as it was.
            // The From_1000 modes strip the wall position prefix with GetNumberFromPos.
            switch ((ExportValues)ExportController.SlabNumberingMode)
            {
                case ExportValues.SlabNumbering_Reference_Code_Int:
                    ConcretePart.part.GetReportProperty("PARTPOS", ref SlabNumber);
                    break;
                case ExportValues.SlabNumbering_Reference_Code_From_1000:
                    string reference_start = "";
                    ConcretePart.part.GetReportProperty("PARTPOS", ref SlabNumber);
                    ConcretePart.part.GetReportProperty("WALL_PART_POS", ref reference_start);
                    SlabNumber = GetNumberFromPos(SlabNumber, reference_start);
                    break;
                case ExportValues.SlabNumbering_Product_Identification_Number_SystemCode:
                    ConcretePart.part.GetReportProperty("ASSEMBLY_POS", ref SlabNumber);
                    break;
                case ExportValues.SlabNumbering_Product_Identification_Number_SystemCodeFrom1000:
                    string assembly_start = "";
                    ConcretePart.part.GetReportProperty("ASSEMBLY_POS", ref SlabNumber);
                    ConcretePart.part.GetReportProperty("STR_WALL_POS", ref assembly_start);
                    SlabNumber = GetNumberFromPos(SlabNumber, assembly_start);
                    break;
                case ExportValues.SlabNumbering_Identification_Numbering_Consecutive:
                    // Consecutive numbering, a transport number mode other than 0 and a transport
                    // sequence mode other than 0 all read this same user property, so they yield
                    // the same number.
                    ConcretePart.part.GetUserProperty(StringResources.LookupString(18392), ref tmpNumber);
                    SlabNumber = tmpNumber + "";
                    break;
            }

            NumberOfTransport = "";
            // Mode 0 reads the attribute named by TransportNumberAttribute from any user property
            // kind; any other mode uses the numbering user property.
            if (ExportController.TransportNumberMode == 0)
                NumberOfTransport = GetProperty(ExportController.TransportNumberAttribute, ConcretePart.part);
            else
            {
                ConcretePart.part.GetUserProperty(StringResources.LookupString(18392), ref tmpNumber);
                NumberOfTransport = tmpNumber + "";
            }

            TransportSequence = "";
            if (ExportController.TransportSequenceMode == 0)
                TransportSequence = GetProperty(ExportController.TransportSequenceAttribute, ConcretePart.part);
            else
            {
                ConcretePart.part.GetUserProperty(StringResources.LookupString(18392), ref tmpNumber);
                TransportSequence = tmpNumber + "";
            }

            ItemDesignation = "";
            // Resetting tmpNumber keeps the ID and MATERIAL_NUMBER cases from starting with the
            // number read above.
            tmpNumber = 0;
            switch ((ExportValues)ExportController.ItemDesignationMode)
            {
                case ExportValues.ItemDesignation_Empty:
                    ItemDesignation = "";
                    break;
                case ExportValues.ItemDesignation_Mark:
                    ConcretePart.part.GetReportProperty("MARK", ref ItemDesignation);
                    break;
                case ExportValues.ItemDesignation_Name:
                    ConcretePart.part.GetReportProperty("NAME", ref ItemDesignation);
                    break;
                case ExportValues.ItemDesignation_Profile:
                    ConcretePart.part.GetReportProperty("PROFILE_QUALITY", ref ItemDesignation);
                    break;
                case ExportValues.ItemDesignation_IdNumber:
                    ConcretePart.part.GetReportProperty("ID", ref tmpNumber);
                    ItemDesignation = tmpNumber + "";
                    break;
                case ExportValues.ItemDesignation_Material:
                    ConcretePart.part.GetReportProperty("MATERIAL", ref ItemDesignation);
                    break;
                case ExportValues.ItemDesignation_MaterialNumber:
                    ConcretePart.part.GetReportProperty("MATERIAL_NUMBER", ref tmpNumber);
                    ItemDesignation = tmpNumber + "";
                    break;
                // The Custom mode writes the configured attribute text itself, not a property
                // value.
                case ExportValues.ItemDesignation_Custom:
                    ItemDesignation = ExportController.ItemDesignationAttribute;
                    break;
            }

            GenericInfo1 = GetGenInfo(ExportController.GenericInfo1Mode, ExportController.GenericInfo1Attribute);
            GenericInfo2 = GetGenInfo(ExportController.GenericInfo2Mode, ExportController.GenericInfo2Attribute);
            GenericInfo3 = GetGenInfo(ExportController.GenericInfo3Mode, ExportController.GenericInfo3Attribute);
            GenericInfo4 = GetGenInfo(ExportController.GenericInfo4Mode, ExportController.GenericInfo4Attribute);
        }

        /// <summary>
        /// Maps one generic mode to its text. An unknown mode or Generic_Empty returns an empty
        /// string. Generic_Custom returns the custom text itself, while Generic_UserProperty treats
        /// that text as a property name.
        /// </summary>
        private string GetGenInfo(int valueExport, string custom)
        {
            string returnValue = "";
            // The integer cases format tmpInt, so unless the report call overwrites it the text is
            // int.MinValue, -2147483648.
            int tmpInt = int.MinValue;
            switch ((ExportValues)valueExport)
            {
                case ExportValues.Generic_Empty:
                    returnValue =  "";
                    break;
                // Generic_Name reads the MARK report property, not NAME.
                case ExportValues.Generic_Name:
                    ConcretePart.part.GetReportProperty("MARK", ref returnValue);
                    break;
                case ExportValues.Generic_UserProperty:
                    returnValue =  GetProperty(custom, ConcretePart.part);
                    break;
                case ExportValues.Generic_Reference:
                    ConcretePart.part.GetReportProperty("PARTPOS", ref returnValue);
                    break;
                case ExportValues.Generic_Reference_From1000:
                    string reference_start = "";
                    ConcretePart.part.GetReportProperty("PARTPOS", ref returnValue);
                    ConcretePart.part.GetReportProperty("WALL_PART_POS", ref reference_start);
                    returnValue = GetNumberFromPos(returnValue, reference_start);
                    break;
                case ExportValues.Generic_ReferenceCode:
                    ConcretePart.part.GetReportProperty("WALL_PART_POS", ref returnValue);
                    break;
                case ExportValues.Generic_PinInsertAngle:
                    ConcretePart.part.GetReportProperty(StringResources.LookupString(18238), ref returnValue);
                    break;
                case ExportValues.Generic_Assembly_Mark:
                    ConcretePart.part.GetReportProperty(StringResources.LookupString(18192), ref tmpInt);
                    returnValue = tmpInt + "";
                    break;
                case ExportValues.Generic_ItemNumber:
                    ConcretePart.part.GetReportProperty(StringResources.LookupString(18287), ref returnValue);
                    break;
                case ExportValues.Generic_StructureCode:
                    ConcretePart.part.GetReportProperty("ID", ref tmpInt);
                    returnValue = tmpInt + "";
                    break;
                case ExportValues.Generic_NumberOfPhysical:
                    ConcretePart.part.GetReportProperty(StringResources.LookupString(18300), ref returnValue);
                    break;
                case ExportValues.Generic_CountingPartPosition:
                    ConcretePart.part.GetReportProperty(StringResources.LookupString(18291), ref tmpInt);
                    returnValue = tmpInt + "";
                    break;
                case ExportValues.Generic_ArticleNumber:
                    ConcretePart.part.GetReportProperty("MATERIAL_NUMBER", ref tmpInt);
                    returnValue = tmpInt + "";
                    break;
                case ExportValues.Generic_Custom:
                    returnValue =  custom;
                    break;
                default:
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// Reads all string, integer and double user properties of the part on every call. It
        /// returns the first match for the name, checking strings first, then integers, then
        /// doubles, and returns an empty string if none has it. Integer and double values are
        /// formatted with ToString, so doubles use the current culture's decimal separator.
        /// </summary>
        private string GetProperty(string userProperty, Part concrete)
        {
            if (userProperties == null)
                userProperties = new System.Collections.Hashtable[3];
            userProperties[0] = new System.Collections.Hashtable();
            userProperties[1] = new System.Collections.Hashtable();
            userProperties[2] = new System.Collections.Hashtable();

            concrete.GetStringUserProperties(ref userProperties[0]);
            concrete.GetIntegerUserProperties(ref userProperties[1]);
            concrete.GetDoubleUserProperties(ref userProperties[2]);

            if (userProperties[0].ContainsKey(userProperty))
                return (string)userProperties[0][userProperty];
            if (userProperties[1].ContainsKey(userProperty))
                return (userProperties[1][userProperty]).ToString();
            if (userProperties[2].ContainsKey(userProperty))
                return (userProperties[2][userProperty]).ToString();
            return "";
        }

        /// <summary>
        /// Used to remove prefix (number in series) from the reference.
        /// ex: PREFIX: K765 + PARTPOS: K765vl123 = 123
        /// </summary>    
        public string GetNumberFromPos(string positionCode, string prefix)
        {
            // i becomes 1 when the code contains any of . space / , or -, so one more character
            // after the prefix is dropped. Only lengths are used: the first prefix.Length + i
            // characters are cut whether or not they match prefix. Example: "K765.123" with prefix
            // "K765" gives i = 1 and Substring(5) = "123".
            int i = 0;
            if (positionCode.Contains('.') 
                || positionCode.Contains(' ')
                || positionCode.Contains('/')
                || positionCode.Contains(',')
                || positionCode.Contains('-'))
                i++;

            // Codes too short to hold the prefix and separator come back unchanged, which keeps
            // Substring from throwing.
            if (positionCode.Length < prefix.Length + i)
                return positionCode;
            return positionCode.Substring(prefix.Length + i);

        }
    }
}
