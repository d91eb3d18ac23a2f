namespace QuavaRa
{
    /// <summary>
    /// Choices of the level combos, by item index: slab numbering (index 0 is the running panel
    /// counter), item designation and the generic infos.
    /// </summary>
    public enum ExportValues
    {
        SlabNumbering_Reference_Code_Int = 1,
        SlabNumbering_Reference_Code_From_1000 = 2,
        SlabNumbering_Product_Identification_Number_SystemCode = 3,
        SlabNumbering_Product_Identification_Number_SystemCodeFrom1000 = 4,
        SlabNumbering_Identification_Numbering_Consecutive = 5,

        ItemDesignation_Empty = 0,
        ItemDesignation_Mark = 1,
        ItemDesignation_Name = 2,
        ItemDesignation_Profile = 3,
        ItemDesignation_IdNumber = 4,
        ItemDesignation_Material = 5,
        ItemDesignation_MaterialNumber = 6,
        ItemDesignation_Custom = 7,

        Generic_Empty = 0,
        Generic_Name = 1,
        Generic_UserProperty = 2,
        Generic_Reference = 3,
        Generic_Reference_From1000 = 4,
        Generic_ReferenceCode = 5,
        Generic_PinInsertAngle = 6,
        Generic_Assembly_Mark = 7,
        Generic_ItemNumber = 8,
        Generic_StructureCode = 9,
        Generic_NumberOfPhysical = 10,
        Generic_CountingPartPosition = 11,
        Generic_ArticleNumber = 12,
        Generic_Custom = 13
    }
}
