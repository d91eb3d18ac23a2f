/*
 * Holds the settings for one plugin instance together with its picked input. The constructor
 * copies the dialog values, and Initialize puts a default in each value that the plugin reports as
 * unset. SetInputs stores the input and selects the object named by its first identifier; IsValid
 * stays true only while that succeeds, and CreateTubes creates nothing when it is false.
 */
using System.Collections.Generic;
using Tekla.Structures.Plugins;

internal class PluginContext
{
    #region Fields

    private List<PluginBase.InputDefinition> inputList = null;
    private CS_Connecting_tubes_Net_m037.CSConnectingtubesNetm037Plugin myPlugin;

    //Settings Wellrohre
    public string embedsProfile;
    /// <summary>
    /// Filled from prefixEmbeds; the next three come from prefix2Embeds, startNumEmbeds and
    /// startNum2Embeds.
    /// </summary>
    public string partPrefix;
    public string assemblyPrefix;
    public int partStartNumber;
    public int assemblyStartNumber;
    public string material;
    public string partName;
    public string partClass;
    public string comment;

    //Settings Verbindung
    public string cutoutsProfile;

    //Settings Punkt-(Abstände)
    // "x*abstand y*zwischenabstand" e.g. "8*100 5*34"
    public string offsetXText;
    public string offsetYText;
    #endregion

    /// <summary>
    /// Initializes a new instance of the PluginContext class
    /// </summary>
    public PluginContext(CS_Connecting_tubes_Net_m037.CSConnectingtubesNetm037Plugin myPlugin, CS_Connecting_tubes_Net_m037.StructuresData data)
    {
        // IsValid starts true, so a context never given inputs counts as valid.
        this.IsValid = true;
        this.myPlugin = myPlugin;
        this.Model = new Tekla.Structures.Model.Model();

        this.embedsProfile = data.embedsProfile;
        this.partPrefix = data.prefixEmbeds;
        this.assemblyPrefix = data.prefix2Embeds;
        this.partStartNumber = data.startNumEmbeds;
        this.assemblyStartNumber = data.startNum2Embeds;
        this.material = data.embedsMaterial;
        this.partName = data.nameEmbeds;
        this.partClass = data.classEmbeds;
        this.comment = data.commentEmbeds;
        this.cutoutsProfile = data.cutoutsProfile;
        this.offsetXText = data.offsetX;
        this.offsetYText = data.offsetY;

        Initialize();
    }

    #region passing Values

    /// <summary>
    /// A null or empty list, a first input that is not an identifier, a failed selection or any
    /// exception sets IsValid false; nothing here sets it back to true.
    /// </summary>
    public void SetInputs(List<PluginBase.InputDefinition> l_inputList)
    {
        try
        {
            inputList = l_inputList;
            List<PluginBase.InputDefinition> points = inputList;
            int piPoints = points == null ? 0 : points.Count;

            if (piPoints != 0)
            {
                Tekla.Structures.Identifier testId = inputList[0].GetInput() as Tekla.Structures.Identifier;
                this.SelectedObject = Model.SelectModelObject(testId);
            }
            else
                this.IsValid = false;

            if (this.SelectedObject == null)
                this.IsValid = false;
        }
        catch
        {
            this.IsValid = false;
        }
        return;
    }
    #endregion

    #region passing Fields
    public Tekla.Structures.Model.Model Model { get; protected set; }

    public bool IsValid { get; protected set; }

    public Tekla.Structures.Model.ModelObject SelectedObject { get; protected set; }

    #endregion

    #region Set Field Values

    /// <summary>
    /// Uses the plugin's IsDefaultValue test, so only unset values are replaced: profiles,
    /// material, name and class from string resources, prefixes and comment with empty strings,
    /// start numbers with 0. Values already set are kept, so repeating it in the constructor,
    /// DefineInput and CreateTubes changes nothing further.
    /// </summary>
    public void Initialize()
    {
        bool empty = myPlugin.IsDefaultValue(this.embedsProfile);

        if (empty)
            this.embedsProfile = StringResourceLoader.LookupString(7329);

        empty = myPlugin.IsDefaultValue(this.material);

        if (empty)
            this.material = StringResourceLoader.LookupString(7327);

        if (myPlugin.IsDefaultValue(this.partPrefix))
            this.partPrefix = "";
        if (myPlugin.IsDefaultValue(this.assemblyPrefix))
            this.assemblyPrefix = "";
        if (myPlugin.IsDefaultValue(this.partStartNumber))
            this.partStartNumber = 0;
        if (myPlugin.IsDefaultValue(this.assemblyStartNumber))
            this.assemblyStartNumber = 0;
        if (myPlugin.IsDefaultValue(this.partName))
            this.partName = StringResourceLoader.LookupString(7333);
        if (myPlugin.IsDefaultValue(this.partClass))
            this.partClass = StringResourceLoader.LookupString(7351);
        if (myPlugin.IsDefaultValue(this.comment))
            this.comment = "";

        if (myPlugin.IsDefaultValue(this.cutoutsProfile))
            this.cutoutsProfile = StringResourceLoader.LookupString(7329);

        if (myPlugin.IsDefaultValue(this.offsetXText))
            this.offsetXText = "";
        if (myPlugin.IsDefaultValue(this.offsetYText))
            this.offsetYText = "";
        return;
    }

    #endregion
}
