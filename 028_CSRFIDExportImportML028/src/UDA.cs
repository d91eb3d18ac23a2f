/*
 * Holds the UDA attribute names as constants and gathers them into one static list, along with a
 * small record of a single attribute's name, type and value. The static constructor fills
 * UDA_Names once, before the class is first used, so each name has a fixed position in the list.
 */
using System;
using System.Collections.Generic;

namespace CS_RFID_Export_Import_ML028
{
    public class UDA
    {
        public const string ACN_UDA_NAME = "ACN";
        public const string RFID_NUMBER_UDA_NAME = "RFID";
        public const string RFID_ASSEMBLY_NUMBER_UDA_NAME = "RFID_ASSEMBLYNR";
        public const string RFID_BLOCK_NUMBER_UDA_NAME = "RFID_BLOCK_NUMBER";
        public const string RFID_HOUSE_NUMBER_UDA_NAME = "RFID_HOUSE_NUMBER";
        public const string RFID_LEVEL_NAME_UDA_NAME = "RFID_LEVEL_NAME";
        public const string RFID_ASSEMBLY_NAME_UDA_NAME = "RFID_ASS_NAME";
        public const string RFID_PLAN_STA_MOUNT_UDA_NAME = "RFID_PLAN_STA_MOUNT";
        public const string RFID_PLAN_END_MOUNT_UDA_NAME = "RFID_PLAN_END_MOUNT";
        public const string RFID_ACT_STA_MOUNT_UDA_NAME = "RFID_ACT_STA_MOUNT";
        public const string RFID_ACT_END_MOUNT_UDA_NAME = "RFID_ACT_END_MOUNT";
        public const string RFID_APPROVED_UDA_NAME = "RFID_APPROVED";
        public const string RFID_NOTE_UDA_NAME = "RFID_NOTE";
        public const string RFID_TYPE_UDA_NAME = "RFID_TYPE";
        public const string RFID_SUBCONTRACTOR_UDA_NAME = "RFID_SUBCONTRACTOR";

        public static List<string> UDA_Names;

        /// <summary>
        /// Kind of value an attribute holds: text, whole number or date.
        /// </summary>
        public enum UdaType
        {
            String,
            Integer,
            Date
        }

        static UDA()
        {
            // The order here fixes each name's position. For example, position 7 holds
            // RFID_PLAN_STA_MOUNT_UDA_NAME, and reordering shifts every later position.
            UDA_Names = new List<string>(new string[] {
                ACN_UDA_NAME,
                RFID_NUMBER_UDA_NAME,
                RFID_ASSEMBLY_NUMBER_UDA_NAME,
                RFID_BLOCK_NUMBER_UDA_NAME,
                RFID_HOUSE_NUMBER_UDA_NAME,
                RFID_LEVEL_NAME_UDA_NAME,
                RFID_ASSEMBLY_NAME_UDA_NAME,
                RFID_PLAN_STA_MOUNT_UDA_NAME,
                RFID_PLAN_END_MOUNT_UDA_NAME,
                RFID_ACT_STA_MOUNT_UDA_NAME,
                RFID_ACT_END_MOUNT_UDA_NAME,
                RFID_APPROVED_UDA_NAME,
                RFID_NOTE_UDA_NAME,
                RFID_TYPE_UDA_NAME,
                RFID_SUBCONTRACTOR_UDA_NAME});
        }

        public string Name;
        public UdaType Type;
        /// <summary>
        /// Value is stored as a string whatever Type says.
        /// </summary>
        public string Value;
    }
}
