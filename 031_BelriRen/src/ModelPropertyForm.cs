/*
 * Maps eight rows of WinForms controls to eight PropertyDefinition objects, then uses those
 * definitions to read and write Tekla user properties on ModelObjects. The Bind methods hand over
 * the text and combo boxes, and ReadControlsIntoProperties then copies names, types and default
 * texts out of them. When a name box is empty, it puts a Default constant both into the definition
 * and back into the box. After that, the Read and Write methods depend only on the definitions.
 * Most of them check the stored Type, convert between int and the property's kind, and fall back
 * to zero, a parsed default, or the DEF constants when a value does not convert.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures.Model;

internal partial class ModelPropertyForm
{
    #region DFAULT

    public static readonly string DefaultFirstName = "Element";
    public static readonly string DefaultSecondName = "Elem.";
    public static readonly string DefaultLabel = "Nazwa złożenia";
    public static readonly string DefaultThirdName = "Warstwa";
    public static readonly string DefaultFourthName = "Grupa";
    public static readonly string DefaultFifthName = "Standard";
    public static readonly string DefaultPlaceholder = "Uzyskaj przybliżoną";
    public static readonly string DefaultSixthName = "ID";

    #endregion

    /// <summary>
    /// All eight are created empty in the constructor, so until ReadControlsIntoProperties runs,
    /// each one has an empty name and the Integer type.
    /// </summary>
    public PropertyDefinition FirstProperty;
    public PropertyDefinition SecondProperty;
    public PropertyDefinition ThirdProperty;
    public PropertyDefinition FourthProperty;
    public PropertyDefinition FifthProperty;
    public PropertyDefinition SixthProperty;
    public PropertyDefinition SeventhProperty;
    public PropertyDefinition EighthProperty;

    /// <summary>
    /// These control fields stay null until their Bind method runs. ReadControlsIntoProperties
    /// dereferences every one of them, tLenght only when the mode combo is not at index 0, so all
    /// eight Bind methods must be called before it.
    /// </summary>
    TextBox tName;
    ComboBox cName;

    TextBox tPriority;
    ComboBox cPriority;
    TextBox tPriorityValue;

    TextBox tSubPriority;
    ComboBox cSubPriority;

    TextBox tVisibility;
    ComboBox cVisibility;

    TextBox tStandard;

    TextBox tGroup;
    ComboBox cGroup;

    TextBox tCustom;

    TextBox tLenght;
    ComboBox cLenght;

    public ModelPropertyForm()
    {
        FirstProperty = new PropertyDefinition();
        SecondProperty = new PropertyDefinition();
        ThirdProperty = new PropertyDefinition();
        FourthProperty = new PropertyDefinition();
        FifthProperty = new PropertyDefinition();
        SixthProperty = new PropertyDefinition();
        SeventhProperty = new PropertyDefinition();
        EighthProperty = new PropertyDefinition();
    }

    public void BindFirstControls(TextBox nameBox, ComboBox typeBox)
    {
        tName = nameBox;
        cName = typeBox;
    }

    public void BindSecondControls(TextBox nameBox, ComboBox typeBox, TextBox valueBox)
    {
        tPriority = nameBox;
        cPriority = typeBox;
        tPriorityValue = valueBox;
    }

    public void BindThirdControls(TextBox nameBox, ComboBox valueBox)
    {
        tSubPriority = nameBox;
        cSubPriority = valueBox;
    }

    public void BindFourthControls(TextBox nameBox, ComboBox valueBox)
    {
        tVisibility = nameBox;
        cVisibility = valueBox;
    }

    public void BindFifthControl(TextBox nameBox)
    {
        tStandard = nameBox;
    }

    public void BindSixthControls(TextBox nameBox, ComboBox valueBox)
    {
        tGroup = nameBox;
        cGroup = valueBox;
    }

    public void BindSeventhControl(TextBox nameBox)
    {
        tCustom = nameBox;
    }

    public void BindEighthControls(TextBox nameBox, ComboBox modeBox)
    {
        tLenght = nameBox;
        cLenght = modeBox;
    }

    public void ReadControlsIntoProperties()
    {
        FirstProperty.Name = tName.Text;
        // TypeFromIndex maps index 0 to Integer, 1 to Double, and anything else to String, so a
        // combo with no selection (index -1) gives String.
        FirstProperty.Type = PropertyDefinition.TypeFromIndex(cName.SelectedIndex);
        // An empty name is replaced by the default and also written back into the box, so the box
        // shows the name that will actually be used.
        if (FirstProperty.Name == string.Empty)
        {
            FirstProperty.Name = DefaultFirstName;
            tName.Text = DefaultFirstName;
        }

        SecondProperty.Name = tPriority.Text;
        SecondProperty.Type = PropertyDefinition.TypeFromIndex(cPriority.SelectedIndex);
        // The value box's text becomes the default that ReadSecondValue parses to an int and
        // returns when the property is missing or unconvertible.
        SecondProperty.DefaultValue = tPriorityValue.Text;
        if (SecondProperty.Name == string.Empty)
        {
            SecondProperty.Name = DefaultSecondName;
            tPriority.Text = DefaultSecondName;
        }

        ThirdProperty.Name = tSubPriority.Text;
        // This row's type is fixed to Integer whatever the user picks; the combo's text is kept as
        // the default that ReadThirdValue parses.
        ThirdProperty.Type = PropertyDefinition.PropertyType.Integer;
        ThirdProperty.DefaultValue = cSubPriority.Text;
        if (ThirdProperty.Name == string.Empty)
        {
            ThirdProperty.Name = DefaultThirdName;
            tSubPriority.Text = DefaultThirdName;
        }

        FourthProperty.Name = tVisibility.Text;
        FourthProperty.Type = PropertyDefinition.PropertyType.Integer;
        // The default is the combo's selected index rather than its text, so with nothing selected
        // it is the string "-1".
        FourthProperty.DefaultValue = cVisibility.SelectedIndex.ToString();
        if (FourthProperty.Name == string.Empty)
        {
            FourthProperty.Name = DefaultFourthName;
            tVisibility.Text = DefaultFourthName;
        }

        FifthProperty.Name = tStandard.Text;
        // The type is fixed to Flag, which is the only type WriteFifthValue will write.
        FifthProperty.Type = PropertyDefinition.PropertyType.Flag;
        if (FifthProperty.Name == string.Empty)
        {
            FifthProperty.Name = DefaultFifthName;
            tStandard.Text = DefaultFifthName;
        }

        SixthProperty.Name = tGroup.Text;
        SixthProperty.Type = PropertyDefinition.PropertyType.String;
        SixthProperty.DefaultValue = cGroup.Text;
        if (SixthProperty.Name == string.Empty)
        {
            // The sixth property falls back to DefaultPlaceholder, the default that the dialog
            // gives its box.
            SixthProperty.Name = DefaultPlaceholder;
            tGroup.Text = DefaultPlaceholder;
        }

        SeventhProperty.Name = tCustom.Text;
        SeventhProperty.Type = PropertyDefinition.PropertyType.String;
        if (SeventhProperty.Name == string.Empty)
        {
            SeventhProperty.Name = DefaultSixthName;
            tCustom.Text = DefaultSixthName;
        }

        // Mode index 0 leaves the eighth name empty, which makes ReadReportValue read a report
        // property instead of a user property. Any other index uses the typed name, or
        // DefaultSixthName when that is empty.
        if (cLenght.SelectedIndex == 0)
        {
            EighthProperty.Name = string.Empty;
        }
        else
        {
            EighthProperty.Name = tLenght.Text;
            if (EighthProperty.Name == string.Empty)
            {
                EighthProperty.Name = DefaultSixthName;
                tLenght.Text = DefaultSixthName;
            }
        }
        // The eighth type is Double in both branches, matching the double that ReadReportValue
        // reads.
        EighthProperty.Type = PropertyDefinition.PropertyType.Double;
    }

    /// <summary>
    /// Returns the first property as an int. Integer is read directly. Double goes through
    /// Convert.ToInt32, which rounds halves to even, so 2.5 gives 2 and 3.5 gives 4. String is
    /// parsed. A double out of int range, or text such as "" or "12a", gives 0, and a Flag type
    /// returns 0 without reading.
    /// </summary>
    public int ReadFirstValue(ModelObject modelObject)
    {
        int value = 0;
        if (FirstProperty.Type == PropertyDefinition.PropertyType.Integer)
        {
            modelObject.GetUserProperty(FirstProperty.Name, ref value);
        }
        else if (FirstProperty.Type == PropertyDefinition.PropertyType.Double)
        {
            double doubleValue = 0d;
            modelObject.GetUserProperty(FirstProperty.Name, ref doubleValue);
            try
            {
                value = Convert.ToInt32(doubleValue);
            }
            catch
            {
                value = 0;
            }
        }
        else if (FirstProperty.Type == PropertyDefinition.PropertyType.String)
        {
            string textValue = "";
            modelObject.GetUserProperty(FirstProperty.Name, ref textValue);
            try
            {
                value = Convert.ToInt32(textValue);
            }
            catch
            {
                value = 0;
            }
        }
        return value;
    }

    /// <summary>
    /// Works like ReadFirstValue, but the parsed DefaultValue is returned when GetUserProperty
    /// reports false or the stored value does not convert. An unparsable default, such as an empty
    /// box, counts as 0. For example, with default "5", a stored string "abc" returns 5.
    /// </summary>
    public int ReadSecondValue(ModelObject modelObject)
    {
        int value = 0;
        int defaultValue = 0;
        try
        {
            defaultValue = Convert.ToInt32(SecondProperty.DefaultValue);
        }
        catch
        {
            defaultValue = 0;
        }

        if (SecondProperty.Type == PropertyDefinition.PropertyType.Integer)
        {
            if (!modelObject.GetUserProperty(SecondProperty.Name, ref value))
                value = defaultValue;
        }
        else if (SecondProperty.Type == PropertyDefinition.PropertyType.Double)
        {
            double doubleValue = 0d;
            if (!modelObject.GetUserProperty(SecondProperty.Name, ref doubleValue))
            {
                value = defaultValue;
            }
            else
            {
                try
                {
                    value = Convert.ToInt32(doubleValue);
                }
                catch
                {
                    value = defaultValue;
                }
            }
        }
        else if (SecondProperty.Type == PropertyDefinition.PropertyType.String)
        {
            string textValue = "";
            if (!modelObject.GetUserProperty(SecondProperty.Name, ref textValue))
            {
                value = defaultValue;
            }
            else
            {
                try
                {
                    value = Convert.ToInt32(textValue);
                }
                catch
                {
                    value = defaultValue;
                }
            }
        }
        return value;
    }

    public int ReadThirdValue(ModelObject modelObject)
    {
        int value = 0;
        int defaultValue = 0;
        try
        {
            defaultValue = Convert.ToInt32(ThirdProperty.DefaultValue);
        }
        catch
        {
            defaultValue = 0;
        }

        // ReadControlsIntoProperties always sets Integer for this row, so this branch normally
        // runs; with any other type the result stays 0.
        if (ThirdProperty.Type == PropertyDefinition.PropertyType.Integer)
        {
            if (!modelObject.GetUserProperty(ThirdProperty.Name, ref value))
                value = defaultValue;
        }
        return value;
    }

    public int ReadFourthValue(ModelObject modelObject)
    {
        int value = 0;
        int defaultValue = 0;
        try
        {
            defaultValue = Convert.ToInt32(FourthProperty.DefaultValue);
        }
        catch
        {
            defaultValue = 0;
        }

        // The default here is the fourth combo's stored selected index, so with no property stored
        // and index 2 selected, the result is 2.
        if (FourthProperty.Type == PropertyDefinition.PropertyType.Integer)
        {
            if (!modelObject.GetUserProperty(FourthProperty.Name, ref value))
                value = defaultValue;
        }
        return value;
    }

    public double ReadReportValue(ModelObject modelObject)
    {
        // Math.Round below rounds halves to even, so a stored 12.5 becomes 12 and 13.5 becomes 14.
        // The result stays a double.
        double value = 0d;
        if (EighthProperty.Name == string.Empty)
            modelObject.GetReportProperty(StringResourceCache.GetCachedString(768), ref value);
        else
            modelObject.GetUserProperty(EighthProperty.Name, ref value);
        value = Math.Round(value, 0);
        return value;
    }

    public string ReadSixthText(ModelObject modelObject)
    {
        string value = "";
        if (FourthProperty.Type == PropertyDefinition.PropertyType.Integer)
        {
            modelObject.GetUserProperty(SixthProperty.Name, ref value);
        }
        return value;
    }

    /// <summary>
    /// Writes the int in the property's stored kind and returns SetUserProperty's result. For
    /// String, a value equal to DEF converted to int is written as DEF_STR instead of its digits. A
    /// Flag type writes nothing and returns true.
    /// </summary>
    public bool WriteFirstValue(ModelObject modelObject, int value)
    {
        bool result = true;
        if (FirstProperty.Type == PropertyDefinition.PropertyType.Integer)
        {
            result = modelObject.SetUserProperty(FirstProperty.Name, value);
        }
        else if (FirstProperty.Type == PropertyDefinition.PropertyType.Double)
        {
            result = modelObject.SetUserProperty(FirstProperty.Name, Convert.ToDouble(value));
        }
        else if (FirstProperty.Type == PropertyDefinition.PropertyType.String)
        {
            if (value == Convert.ToInt32(pelnovel.Constants.DEF))
                modelObject.SetUserProperty(FirstProperty.Name, pelnovel.Constants.DEF_STR);
            else
                result = modelObject.SetUserProperty(FirstProperty.Name, value.ToString());
        }
        return result;
    }

    /// <summary>
    /// Applies the same conversion rules as WriteFirstValue to the second definition.
    /// </summary>
    public bool WriteSecondValue(ModelObject modelObject, int value)
    {
        bool result = true;
        if (SecondProperty.Type == PropertyDefinition.PropertyType.Integer)
        {
            result = modelObject.SetUserProperty(SecondProperty.Name, value);
        }
        else if (SecondProperty.Type == PropertyDefinition.PropertyType.Double)
        {
            result = modelObject.SetUserProperty(SecondProperty.Name, Convert.ToDouble(value));
        }
        else if (SecondProperty.Type == PropertyDefinition.PropertyType.String)
        {
            if (value == Convert.ToInt32(pelnovel.Constants.DEF))
                modelObject.SetUserProperty(SecondProperty.Name, pelnovel.Constants.DEF_STR);
            else
                result = modelObject.SetUserProperty(SecondProperty.Name, value.ToString());
        }
        return result;
    }

    /// <summary>
    /// The text is parsed to an int before writing. If parsing throws, for example on "abc" or an
    /// empty string, DEF converted to int is written instead. A null string converts to 0 and is
    /// written as 0.
    /// </summary>
    public bool WriteThirdValue(ModelObject modelObject, string value)
    {
        bool result = true;
        if (ThirdProperty.Type == PropertyDefinition.PropertyType.Integer)
        {
            try
            {
                result = modelObject.SetUserProperty(ThirdProperty.Name, Convert.ToInt32(value));
            }
            catch
            {
                modelObject.SetUserProperty(ThirdProperty.Name, Convert.ToInt32(pelnovel.Constants.DEF));
            }
        }
        return result;
    }

    public bool WriteFourthValue(ModelObject modelObject, int value)
    {
        bool result = true;
        if (FourthProperty.Type == PropertyDefinition.PropertyType.Integer)
        {
            // A value of 0 is never stored as 0; it is replaced by DEF converted to int, and any
            // other value is written unchanged.
            if (value != 0)
                result = modelObject.SetUserProperty(FourthProperty.Name, value);
            else
                result = modelObject.SetUserProperty(FourthProperty.Name, Convert.ToInt32(pelnovel.Constants.DEF));
        }
        return result;
    }

    public bool WriteFifthValue(ModelObject modelObject, int value)
    {
        bool result = true;
        if (FifthProperty.Type == PropertyDefinition.PropertyType.Flag)
        {
            // If SetUserProperty throws, DEF converted to int is written in its place.
            try
            {
                result = modelObject.SetUserProperty(FifthProperty.Name, value);
            }
            catch
            {
                modelObject.SetUserProperty(FifthProperty.Name, Convert.ToInt32(pelnovel.Constants.DEF));
            }
        }
        return result;
    }

    public bool WriteSixthText(ModelObject modelObject, string value)
    {
        bool result = true;
        if (SixthProperty.Type == PropertyDefinition.PropertyType.String)
        {
            // If writing the text throws, DEF_STR is written in its place.
            try
            {
                result = modelObject.SetUserProperty(SixthProperty.Name, value);
            }
            catch
            {
                modelObject.SetUserProperty(SixthProperty.Name, pelnovel.Constants.DEF_STR);
            }
        }
        return result;
    }

    public bool WriteSeventhText(ModelObject modelObject, string value)
    {
        bool result = true;
        if (SeventhProperty.Type == PropertyDefinition.PropertyType.String)
        {
            // Same fallback as WriteSixthText: if the write throws, DEF_STR is written instead.
            try
            {
                result = modelObject.SetUserProperty(SeventhProperty.Name, value);
            }
            catch
            {
                modelObject.SetUserProperty(SeventhProperty.Name, pelnovel.Constants.DEF_STR);
            }
        }
        return result;
    }
}
