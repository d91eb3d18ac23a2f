/*
 * Collects the project-level header for the export. Fifteen text fields are created from the
 * settings ini file under one section and registered with ConfigBase. Four of them are then filled
 * from the model's ProjectInfo. Two settings flags choose whether the project number or the
 * project name goes into ProjectNumber and into Description. The start and end dates are
 * reformatted only when they parse. IsValid needs only ProjectNumber, so every other field may
 * stay as it was built.
 */
using System;
using Tekla.Structures.Model;
using IniFile;

class ProjectHeader : ConfigBase
{
    /// <summary>
    /// The model the header reads its project information from; it is kept after construction.
    /// </summary>
    public Model Model { get; protected set; }

    public TruncatedText ProjectNumber { get; protected set; }

    public TruncatedText ProjectName { get; protected set; }

    public TruncatedText Owner { get; protected set; }

    public TruncatedText Designer { get; protected set; }

    public TruncatedText Contractor { get; protected set; }

    public TruncatedText Revision { get; protected set; }

    public TruncatedText Description { get; protected set; }

    public TruncatedText Address { get; protected set; }

    public TruncatedText Client { get; protected set; }

    public TruncatedText Issue { get; protected set; }

    public TruncatedText Version { get; protected set; }

    public TruncatedText Status { get; protected set; }

    public TruncatedText StartDate { get; protected set; }

    public TruncatedText EndDate { get; protected set; }

    public TruncatedText Phase { get; protected set; }


    /// <summary>
    /// Every field is created before any value is assigned, because the assignments below set
    /// properties on those objects.
    /// </summary>
    public ProjectHeader(Model model, ExportSettings main)
    {
        IniFile.IniFile readIniFile = main.iniFile;
        Model = model;
        ProjectNumber = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13688), ResourceLoader.LookupString(13664), 8));
        ProjectName = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13688), ResourceLoader.LookupString(13589), 40));
        Owner = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13688), ResourceLoader.LookupString(13573), 10));
        Designer = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13688), ResourceLoader.LookupString(13620), 10));
        Contractor = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13688), ResourceLoader.LookupString(9493), 6));
        Revision = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13688), ResourceLoader.LookupString(10872), 10));
        Description = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13688), ResourceLoader.LookupString(11235), 50));
        Address = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13688), ResourceLoader.LookupString(13605), 50));
        Client = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13688), ResourceLoader.LookupString(10810), 10));
        Issue = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13688), ResourceLoader.LookupString(13780), 1));
        Version = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13688), ResourceLoader.LookupString(13784), 1));
        Status = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13688), ResourceLoader.LookupString(13771), 15));
        StartDate = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13688), ResourceLoader.LookupString(10933), 10));
        EndDate = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13688), ResourceLoader.LookupString(10936), 10));
        Phase = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13688), ResourceLoader.LookupString(9567), 10));

        RegisterFields(new FieldBase[]
        {
            ProjectNumber, ProjectName, Owner, Designer, Contractor, Revision, Description, Address,
            Client, Issue, Version, Status, StartDate, EndDate, Phase
        });

        Model.GetInfo();
        ProjectInfo pInfo = Model.GetProjectInfo();
        // The flags are independent. With both set, ProjectNumber gets the number and Description
        // gets the name; with both clear, the two values swap places. With number set and projName
        // clear, both fields get the project number.
        if (main.number)
        {
            ProjectNumber.Text = pInfo.ProjectNumber;
        }
        else
        {
            ProjectNumber.Text = pInfo.Name;
        }
        if (main.projName)
        {
            Description.Text = pInfo.Name;
        }
        else
        {
            Description.Text = pInfo.ProjectNumber;
        }

        // DateTime.Parse throws on an empty or unreadable date. The empty catch then leaves the
        // field with its initial value, and the end date is still tried on its own.
        try
        {
            // Uses the same dot-to-slash step as DrawingRecord, but with a separate format lookup.
            StartDate.Text = DateTime.Parse(pInfo.StartDate).ToString(ResourceLoader.LookupString(11161)).Replace('.', '/');
        }
        catch { }
        try
        {
            EndDate.Text = DateTime.Parse(pInfo.EndDate).ToString(ResourceLoader.LookupString(11161)).Replace('.', '/');
        }
        catch { }
    }
    /// <summary>
    /// A header with no project number is invalid, whatever the other fields hold.
    /// </summary>
    public override bool IsValid()
    {
        return ProjectNumber.HasValue();
    }
}
