using System;

/// <summary>
/// Lines in sc1 file
/// </summary>
class ReportLine
{
    #region Setters and Getters

    /// <summary>
    /// first column in line
    /// </summary>
    public string Left { get; protected set; }

    /// <summary>
    /// second column in line
    /// </summary>
    public string Right { get; protected set; }

    #endregion // end of Setters and Getters

    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="keywordLetter">is the key in second column</param>
    /// <param name="keywordName">is the name in second column</param>
    /// <param name="specialLineParameter">is the value of first column</param>
    public ReportLine(string keywordLetter, string keywordName, object specialLineParameter)
    {
        // Both columns are built from looked-up format strings, so the column layout depends on
        // those resources and not on this class.
        this.Left = String.Format(ResourceBootstrap.LookupString(27379), specialLineParameter);
        this.Right = String.Format(ResourceBootstrap.LookupString(27383), keywordLetter, keywordName);
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="keywordName">is the key in second column</param>
    /// <param name="modelObject">is the value of first column</param>
    /// <param name="date">DateTime written in second column</param>
    /// <param name="halfDiferent">is the suffix in second column</param>
    public ReportLine(string keywordName, object modelObject, DateTime date, string halfDiferent = "")
    {
        this.Left = String.Format(ResourceBootstrap.LookupString(27379), modelObject);
        // The date is passed as an object, so its text follows the format string and the current
        // culture.
        this.Right = String.Format(ResourceBootstrap.LookupString(27390), keywordName, date, halfDiferent);
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="keywordName">is the key in second column</param>
    /// <param name="modelObject">is the value of first column</param>
    public ReportLine(string keywordName, object modelObject)
    {
        this.Left = String.Format(ResourceBootstrap.LookupString(27379), modelObject);
        this.Right = String.Format(ResourceBootstrap.LookupString(27277), keywordName);
    }
    #endregion // end of Constructors
}
