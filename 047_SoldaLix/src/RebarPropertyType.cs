namespace SoldaLix
{
    /// <summary>
    /// The codes of the mark items (the numbers stored in mark1Items, mark2Items and mark3Items);
    /// they index Constants.ListBoxItems, the dialog's item list. 4, 9 to 13, 18 and 19 carry the
    /// options unit.format.precision; 14 to 17 and 20 carry text after the code.
    /// </summary>
    public enum RebarPropertyType
    {
        className,
        materialGradeType,
        sizeRDefineType,
        partClassType,
        lengthIType,
        nrType,
        mnType,
        posType,
        gradeRType,
        bendingRadiusRType,
        bendingLenghtRType,
        bendingShapeRType,
        jointRType,
        irregularTypeRType,
        nTypeRType,
        useDefinedRType,
        userPropRType,
        symbolRType,
        lengthRDimDefineType,
        partLabelDefineType,
        distanceRType
    }
}
