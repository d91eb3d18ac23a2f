/*
 * Works out the value of one configurable export parameter for a part. The chosen type decides
 * where the value comes from: a part property, a report property, the part's user-defined
 * attributes, or the text typed in the dialog. Value ends up as a string, an int, a double or
 * null, so callers must check its runtime type. The guiValue argument is taken as literal text for
 * Text and as an attribute name for UDA.
 */
using System;
using System.Collections;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Datatype;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Solid;
using RenraRio;

internal class ExtraParameter
{
    private string name;
    private ExportConstants.ExtraParameterTypes type;
    private object value;

    public string ParameterName
    {
        get { return name; }
        protected set { this.name = value; }
    }

    public ExportConstants.ExtraParameterTypes ParameterType
    {
        get { return type; }
        protected set { this.type = value; }
    }

    public object Value
    {
        get { return value; }
        protected set { this.value = value; }
    }

    /// <summary>
    /// Name and type are stored even when no value can be found, so a parameter always has a name
    /// and type and may carry a null Value.
    /// </summary>
    public ExtraParameter(Part part, string name, ExportConstants.ExtraParameterTypes type, string guiValue)
    {
        this.ParameterName = name;
        this.ParameterType = type;

        // Used for both LotNumber and Phase and reset to 0 before each lookup, so one case never
        // carries over the other's number.
        int phase = 0;
        String userValue;
        Hashtable stringUserPropertiesHashtable, integerUserPropertiesHashtable, doubleUserPropertiesHashtable;

        switch (this.ParameterType)
        {
            case (ExportConstants.ExtraParameterTypes.Class):
                this.Value = part.Class;
                break;
            case (ExportConstants.ExtraParameterTypes.GUIDNumber):
                // The GUID is stored as a string, while the ID is stored as an int.
                this.Value = part.Identifier.GUID.ToString();
                break;
            case (ExportConstants.ExtraParameterTypes.IDNumber):
                this.Value = part.Identifier.ID;
                break;
            case (ExportConstants.ExtraParameterTypes.LotNumber):
                phase = 0;
                part.GetReportProperty(ResourceBootstrap.LookupString(30885), ref phase);
                this.Value = phase;
                break;
            case (ExportConstants.ExtraParameterTypes.MaterialType):
                this.Value = part.Material.MaterialString;
                break;
            case (ExportConstants.ExtraParameterTypes.Name):
                this.Value = part.Name;
                break;
            case (ExportConstants.ExtraParameterTypes.Phase):
                phase = 0;
                part.GetReportProperty(ResourceBootstrap.LookupString(30894), ref phase);
                this.Value = phase;
                break;
            case (ExportConstants.ExtraParameterTypes.Text):
                this.Value = guiValue;
                break;
            case (ExportConstants.ExtraParameterTypes.UDA):
                // All three user-property tables are filled each time, even when the first one
                // holds the name.
                stringUserPropertiesHashtable = new Hashtable();
                integerUserPropertiesHashtable = new Hashtable();
                doubleUserPropertiesHashtable = new Hashtable();
                part.GetStringUserProperties(ref stringUserPropertiesHashtable);
                part.GetIntegerUserProperties(ref integerUserPropertiesHashtable);
                part.GetDoubleUserProperties(ref doubleUserPropertiesHashtable);
                // The tables are searched in order: string, then integer, then double. A name
                // found in both the string and double tables yields the string value.
                if (stringUserPropertiesHashtable.ContainsKey(guiValue))
                {
                    userValue = (string)stringUserPropertiesHashtable[guiValue];
                    this.Value = userValue;
                }
                else if (integerUserPropertiesHashtable.ContainsKey(guiValue))
                {
                    // Unboxing casts, which throw if a table holds a value of another boxed type.
                    int intValue = (int)integerUserPropertiesHashtable[guiValue];
                    this.Value = intValue;
                }
                else if (doubleUserPropertiesHashtable.ContainsKey(guiValue))
                {
                    double doubleValue = (double)doubleUserPropertiesHashtable[guiValue];
                    this.Value = doubleValue;
                }
                else this.Value = null;
                break;
            default:
                this.Value = null;
                break;
        }
    }

}
