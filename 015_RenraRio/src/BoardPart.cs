/*
 * Models one board cut from a Tekla part for export, holding its geometry, a key read from the
 * part, and the processings and extra parameters attached to it. The constructor copies the sizes,
 * resets the shared CutGeometryHelper tolerance, and reads the key from a report property. It then
 * compares that key with the boards built before it, so duplicates are counted on the first board
 * that has the key. Last, it builds five ExtraParameter values from the dialog settings.
 * Processings and status are set afterwards through AddProcessing and SetStatus.
 */
using System;
using System.Collections.Generic;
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
using TSM = Tekla.Structures.Model;
using G3D = Tekla.Structures.Geometry3d;

internal class BoardPart
{
    /// <summary>
    /// Constructor copies of length and height, kept apart from Length and Height, whose setters
    /// only this class or subclasses can use.
    /// </summary>
    public double OriginalLength;
    public double OriginalHeight;
    /// <summary>
    /// Starts at 1 on every board, and only grows on the earliest board with the same PartKey. If
    /// each new board is added to allBoards after it is built, three boards with key K leave the
    /// first at 3, and the other two at 1 with IsFirstOfKind false.
    /// </summary>
    public int DuplicateCount;

    private int status;
    private double startOffset;
    private double length;
    private double height;
    private Part part;
    private ExportConstants.BoardSource boardSource;
    private double depth;
    private int index;
    private List<Processing> processings;
    private List<ExtraParameter> extraParameters;
    private string profile;
    private string partKey;
    private bool isFirstOfKind;
    /// <summary>
    /// Read once, when the class is first used, so every constructor starts from the same base
    /// rather than from a value an earlier board already raised.
    /// </summary>
    private static readonly double baseTolerance = CutGeometryHelper.Tolerance;

    public int Status
    {
        get { return status; }
        protected set { status = value; }
    }

    public double StartOffset
    {
        get { return startOffset; }
        protected set { startOffset = value; }
    }

    public double Length
    {
        get { return length; }
        protected set { length = value; }
    }

    public double Height
    {
        get { return height; }
        protected set { height = value; }
    }

    public Part Part
    {
        get { return part; }
        protected set { part = value; }
    }

    public ExportConstants.BoardSource BoardSource
    {
        get { return boardSource; }
        protected set { boardSource = value; }
    }

    public double Depth
    {
        get { return depth; }
        protected set { depth = value; }
    }

    public int Index
    {
        get { return index; }
        protected set { index = value; }
    }

    public List<Processing> Processings
    {
        get { return processings; }
        protected set { processings = value; }
    }

    public List<ExtraParameter> ExtraParameters
    {
        get { return extraParameters; }
        protected set { extraParameters = value; }
    }

    public string Profile
    {
        get { return profile; }
        protected set { profile = value; }
    }

    public string PartKey
    {
        get { return partKey; }
        protected set { partKey = value; }
    }

    public bool IsFirstOfKind
    {
        get { return isFirstOfKind; }
        protected set { isFirstOfKind = value; }
    }

    /// <summary>
    /// Read through the part's identifier on each access rather than stored.
    /// </summary>
    public int PartId
    {
        get { return Part.Identifier.ID; }
    }

    /// <summary>
    /// Part must be assigned before the extra parameters are built, because each ExtraParameter
    /// reads its value from the part.
    /// </summary>
    public BoardPart(Part part, double startOffset, double length, double height, DialogData data, G3D.Point dir, G3D.Point pt, G3D.Point pbh, ExportConstants.BoardSource source, double beamAngle, int assemblyNumber, List<BoardPart> allBoards)
    {
        IsFirstOfKind = true;

        Part = part;
        StartOffset = startOffset;
        Length = length;
        Height = height;
        OriginalLength = length;
        OriginalHeight = height;

        Processings = new List<Processing>();
        ExtraParameters = new List<ExtraParameter>();

        // Shared static tolerance is set for each board built to the initial tolerance plus the
        // start offset plus 100, so it does not depend on how many boards came before.
        CutGeometryHelper.Tolerance = baseTolerance + startOffset + 100;
        Status = 0;
        DuplicateCount = 1;

        string key = "";
        // The return value of the lookup is ignored, so key is left as whatever the call writes
        // into it, or as its initial value.
        part.GetReportProperty(ResourceBootstrap.LookupString(30874), ref key);
        PartKey = key;

        // A null or empty list leaves the board as first of its kind, with a count of 1.
        if (allBoards != null)
            if (allBoards.Count > 0)
            {
                foreach (BoardPart board in allBoards)
                    if (board.PartKey == PartKey)
                    {
                        // The loop stops at the first match, so only the earliest board with this
                        // key is counted up.
                        board.DuplicateCount++;
                        IsFirstOfKind = false;
                        break;
                    }
            }

        #region Parameters

        //1x
        ExtraParameters.Add(new ExtraParameter(Part, data.extParBVX1Name, data.extraParBVX1Type, data.extParBVX1Value));

        //2x
        ExtraParameters.Add(new ExtraParameter(Part, data.extParBVX2Name, data.extraParBVX2Type, data.extParBVX2Value));

        //3x
        ExtraParameters.Add(new ExtraParameter(Part, data.extParBVX3Name, data.extraParBVX3Type, data.extParBVX3Value));

        //4x
        ExtraParameters.Add(new ExtraParameter(Part, data.extParBVX4Name, data.extraParBVX4Type, data.extParBVX4Value));

        //5x
        ExtraParameters.Add(new ExtraParameter(Part, data.extParBVX5Name, data.extraParBVX5Type, data.extParBVX5Value));
        #endregion
    }

    /// <summary>
    /// Appends in call order and does not check for repeats.
    /// </summary>
    public void AddProcessing(Processing proc)
    {
        Processings.Add(proc);
    }

    /// <summary>
    /// The only public way to change Status, which the constructor sets to 0.
    /// </summary>
    public void SetStatus(int status)
    {
        this.Status = status;
    }
}
