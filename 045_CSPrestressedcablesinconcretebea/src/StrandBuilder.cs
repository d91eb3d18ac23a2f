/*
 * Generates prestressing strands, and optionally debonding tubes, inside a selected concrete beam
 * from a large flat set of input values. GenerateStrands runs a fixed sequence of steps. It
 * switches the work plane to the beam and collects strand rows, either from row definitions or
 * from a text matrix of debond groups. It turns the spacing strings into per-row column offsets,
 * fixes the origin and direction from columnLocation, and fills a StrandLayoutEngine keyed by row
 * and column. It then walks the grid and inserts strands at occupied cells whose line through the
 * beam is usable, reattaches the tubes it created to the beam, draws optional graphics, and
 * numbers the strands and marks their pull-weighted centre. The steps share state only through
 * instance fields, so the call order in GenerateStrands matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using CS_Prestressed_cables_in_concrete_beam_Net_m005;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Solid;
using Polygon = Tekla.Structures.Model.Polygon;

/// <summary>
/// Holds the working state of one generation run; lists filled by the reading steps are consumed by
/// the later layout, creation and attribute steps.
/// </summary>
internal class StrandBuilder {
    private StructuresData data;
    private Model model;                                // model
    /// <summary>
    /// The same instance is returned by every GenerateStrands call, and strands are appended to it
    /// only after a successful Insert.
    /// </summary>
    private ArrayList strandList;                       // returned list
    private Beam beam;                                  // main part
    /// <summary>
    /// Filled by ReadRowDefinitions with definition 30 first; Name holds the row list, Material the
    /// bonded column list and Grade the debonded column list.
    /// </summary>
    private List<Config.PartInfo> rebarSets;            // row definitions
    /// <summary>
    /// One entry per row and strand set, built by ReadRowSets or AddMatrixStrand; Type is the row
    /// number, Number the counting direction, and FillLayoutEngine reads these entries.
    /// </summary>
    private List<Config.PartInfo> rebarSetsBottom;      // strand sets per row
    /// <summary>
    /// Taken in beam coordinates after the work plane switch; its bounding box gives the origin and
    /// every line intersection.
    /// </summary>
    private Solid beamSolid;                            // beam solid
    /// <summary>
    /// Filled once by FillLayoutEngine and then queried cell by cell in CreateStrands.
    /// </summary>
    private StrandLayoutEngine layoutEngine;
    /// <summary>
    /// Set only by SetStrandConfiguration; it stays 0 when columnLocation is outside 0 to 6, and
    /// CreateStrands then creates nothing.
    /// </summary>
    private int strandConfiguration;                    // 1 = rows downward, 2 = rows upward, 3 = both
    /// <summary>
    /// Computed in AssignStrandIndices only when some strand set has Number 1; rows with that
    /// direction are mirrored around it.
    /// </summary>
    private int verticalDebondindIndex;                 // index of the highest row that fits into the beam
    private PointSet pointSet;
    /// <summary>
    /// Holds only groups whose row text is non-empty; Type is the group number 1 to 10, which
    /// AddMatrixStrand matches against.
    /// </summary>
    private List<Config.PartInfo> debondSets;           // strand groups G01 - G10
    private List<Config.ComponentInfo> tubeSettings;    // settings for debonding tubes
    /// <summary>
    /// After ReadGroupDefinitions this holds ten entries, blank for empty groups, so position plus
    /// one is the group number; it decodes matrix cells and labels strands.
    /// </summary>
    private List<string> groupRowNames;
    /// <summary>
    /// One record per inserted strand, later sorted, renumbered and written out as user properties
    /// by SetStrandAttributes.
    /// </summary>
    private List<Config.StrandInfo> createdStrands;
    /// <summary>
    /// Cleared before CreateStrands and after ConnectTubes; CreateStrand compares its count before
    /// and after tube creation to find which tubes belong to a strand.
    /// </summary>
    private List<Part> tubeParts;                       // debonding tube parts
    /// <summary>
    /// Both lists get a leading 0.0 in ReadGridSpacing, so index 0 is the origin and the placement
    /// loops start at index 1.
    /// </summary>
    private List<double> columnSpacing = new List<double>(), rowSpacing = new List<double>();    // strand spacing in Z and Y direction
    /// <summary>
    /// CreateStrands reads slot row - 1 for grid row row; inputRowColumnSpacings keeps the
    /// unshuffled inputs while AssignStrandIndices moves entries between slots.
    /// </summary>
    private ArrayList rowColumnSpacings = new ArrayList(),   // column spacing of each row
        inputRowColumnSpacings = new ArrayList();
    /// <summary>
    /// Raw per-row spacing strings in the same Pras20-first order as Directions and Numbers; an
    /// empty string marks a row without its own spacing.
    /// </summary>
    private List<string> rowSpacingInputs = new List<string>();
    /// <summary>
    /// Overwritten by SetStrandConfiguration; X is read only by DrawGridLines, while Y and Z start
    /// every placement walk.
    /// </summary>
    private Point origin = new Point(0, 0, 0);          // origin of strand spacing
    /// <summary>
    /// Group number per matrix cell, or the DEF sentinel; ReadMatrix fills 20 rows of 21 cells,
    /// with row 0 coming from Pras20.
    /// </summary>
    private int[,] strandMatrix = new int[Config.Limit, Config.Threshold];
    /// <summary>
    /// Direction per matrix row, with Pras20 at index 0; 0 keeps the matrix position as the row and
    /// any other value mirrors it (see AddMatrixStrand).
    /// </summary>
    private int[] Directions = new int[Config.Limit];
    /// <summary>
    /// Explicit row number per matrix row, or DEF to derive the row from the matrix position.
    /// </summary>
    private int[] Numbers = new int[Config.Limit];
    /// <summary>
    /// Splits matrix rows; a matrix row needs exactly 20 of these to yield its 21 cells.
    /// </summary>
    private char separator = ' ';

    /// <summary>
    /// Leaves data, model and all working lists null; only the two-argument constructor prepares an
    /// instance that GenerateStrands can run on.
    /// </summary>
    public StrandBuilder() {
    } // Constructor

    /// <summary>
    /// Stores the input data and the model and creates the empty working lists; the spacing lists
    /// and arrays already come from their field initializers.
    /// </summary>
    public StrandBuilder(ref StructuresData data, ref Model model) {
        this.data = data;
        this.model = model;

        this.strandList = new ArrayList();
        this.rebarSets = new List<Config.PartInfo>();
        this.rebarSetsBottom = new List<Config.PartInfo>();
        this.layoutEngine = new StrandLayoutEngine();
        this.pointSet = new PointSet();
        this.debondSets = new List<Config.PartInfo>();
        this.tubeSettings = new List<Config.ComponentInfo>();
        this.tubeParts = new List<Part>();
        this.groupRowNames = new List<string>();
        this.createdStrands = new List<Config.StrandInfo>();
    }

    /// <summary>
    /// Runs the whole generation for one beam and returns strandList holding the inserted
    /// RebarStrand objects; a null beam returns the list untouched, without changing the work
    /// plane.
    /// </summary>
    public ArrayList GenerateStrands(Beam selectedBeam) {
        if (selectedBeam == null) {
            return this.strandList;
        }

        beam = selectedBeam;
        // Sets the work plane to the beam coordinate system
        WorkPlaneHandler workPlaneHandler = model.GetWorkPlaneHandler();
        // After this switch every coordinate below is in the beam's local system, with X along the
        // beam, so strands are lines parallel to X and the cross-section is the Y-Z plane.
        TransformationPlane beamPlane = new TransformationPlane(beam.GetCoordinateSystem());
        workPlaneHandler.SetCurrentTransformationPlane(beamPlane);

        // The solid is read after the plane switch so that its Minimum and Maximum points are in
        // local coordinates.
        beamSolid = beam.GetSolid();

        ValidateInput();

        // Location 6 reads settings from a file, which may overwrite columnLocation and both grid
        // spacing strings, so this must run before anything reads them.
        if ((this.data.columnLocation == 6) && (this.data.fileName.Length > 0)) {
            ReadSettingsFromFile();
        }
        ReadTubeSettings();

        // Source 0 uses the row definitions; any other value uses the matrix, which also fills
        // Directions, Numbers and rowSpacingInputs for ReadGridSpacing and AssignStrandIndices.
        if (data.rebarDataSource == 0) {
            ReadRowSets();      // rows from the row definitions
        } else {
            ReadMatrixSets();   // rows from the matrix Pras01 - Pras20
        }

        // Must follow ReadMatrixSets, because per-row spacings are applied only for rows whose
        // Numbers entry is non-zero.
        ReadGridSpacing();
        // Sets origin and the direction, which AssignStrandIndices and every placement loop start
        // from.
        SetStrandConfiguration();
        // Renumbers rows counted from the other side before FillLayoutEngine copies the row
        // numbers into the layout engine.
        AssignStrandIndices();
        FillLayoutEngine();
        // Empties tubeParts so that CreateStrand's before-and-after counts see only this run's
        // tubes.
        ClearTubeParts();
        CreateStrands();
        // Runs after all strands exist, because it reattaches every tube collected during
        // CreateStrands and then clears the list.
        ConnectTubes();
        DrawStrandLocations();

        // mark the centre of gravity of the strands
        Point centre = SetStrandAttributes();
        // SetStrandAttributes sorts and numbers the strands and returns their pull-weighted
        // centre, which is drawn here as a red mark.
        DrawOriginMark(centre, new Color(1, 0, 0));

        return this.strandList;
    }

    /// <summary>
    /// Appends twenty row definitions, suffix 30 first and down to 11, so rebarSets[0] is
    /// definition 30. The fields are reused: Number holds the direction, Name the row list,
    /// Material the bonded columns, Finish the size and Profile the grade. Length holds the pull,
    /// Width and Weight the debond start and end, Grade the debonded columns and Level the debond
    /// group number.
    /// </summary>
    private void ReadRowDefinitions() {
        rebarSets.Add(new Config.PartInfo {
            Number = data.rowDirrection_30,
            Name = data.rowNumberList_30,
            Material = data.column_30,
            Finish = data.size_30,
            Profile = data.grade_30,
            Length = data.pull_30,
            Width = data.start_30,
            Grade = data.columnD_30,
            Weight = data.end_30,
            Level = data.deb_group_nr_30
        });
        rebarSets.Add(new Config.PartInfo {
            Number = data.rowDirrection_29,
            Name = data.rowNumberList_29,
            Material = data.column_29,
            Finish = data.size_29,
            Profile = data.grade_29,
            Length = data.pull_29,
            Width = data.start_29,
            Grade = data.columnD_29,
            Weight = data.end_29,
            Level = data.deb_group_nr_29
        });
        rebarSets.Add(new Config.PartInfo {
            Number = data.rowDirrection_28,
            Name = data.rowNumberList_28,
            Material = data.column_28,
            Finish = data.size_28,
            Profile = data.grade_28,
            Length = data.pull_28,
            Width = data.start_28,
            Grade = data.columnD_28,
            Weight = data.end_28,
            Level = data.deb_group_nr_28
        });
        rebarSets.Add(new Config.PartInfo {
            Number = data.rowDirrection_27,
            Name = data.rowNumberList_27,
            Material = data.column_27,
            Finish = data.size_27,
            Profile = data.grade_27,
            Length = data.pull_27,
            Width = data.start_27,
            Grade = data.columnD_27,
            Weight = data.end_27,
            Level = data.deb_group_nr_27
        });
        rebarSets.Add(new Config.PartInfo {
            Number = data.rowDirrection_26,
            Name = data.rowNumberList_26,
            Material = data.column_26,
            Finish = data.size_26,
            Profile = data.grade_26,
            Length = data.pull_26,
            Width = data.start_26,
            Grade = data.columnD_26,
            Weight = data.end_26,
            Level = data.deb_group_nr_26
        });
        rebarSets.Add(new Config.PartInfo {
            Number = data.rowDirrection_25,
            Name = data.rowNumberList_25,
            Material = data.column_25,
            Finish = data.size_25,
            Profile = data.grade_25,
            Length = data.pull_25,
            Width = data.start_25,
            Grade = data.columnD_25,
            Weight = data.end_25,
            Level = data.deb_group_nr_25
        });
        rebarSets.Add(new Config.PartInfo {
            Number = data.rowDirrection_24,
            Name = data.rowNumberList_24,
            Material = data.column_24,
            Finish = data.size_24,
            Profile = data.grade_24,
            Length = data.pull_24,
            Width = data.start_24,
            Grade = data.columnD_24,
            Weight = data.end_24,
            Level = data.deb_group_nr_24
        });
        rebarSets.Add(new Config.PartInfo {
            Number = data.rowDirrection_23,
            Name = data.rowNumberList_23,
            Material = data.column_23,
            Finish = data.size_23,
            Profile = data.grade_23,
            Length = data.pull_23,
            Width = data.start_23,
            Grade = data.columnD_23,
            Weight = data.end_23,
            Level = data.deb_group_nr_23
        });
        rebarSets.Add(new Config.PartInfo {
            Number = data.rowDirrection_22,
            Name = data.rowNumberList_22,
            Material = data.column_22,
            Finish = data.size_22,
            Profile = data.grade_22,
            Length = data.pull_22,
            Width = data.start_22,
            Grade = data.columnD_22,
            Weight = data.end_22,
            Level = data.deb_group_nr_22
        });
        rebarSets.Add(new Config.PartInfo {
            Number = data.rowDirrection_21,
            Name = data.rowNumberList_21,
            Material = data.column_21,
            Finish = data.size_21,
            Profile = data.grade_21,
            Length = data.pull_21,
            Width = data.start_21,
            Grade = data.columnD_21,
            Weight = data.end_21,
            Level = data.deb_group_nr_21
        });
        rebarSets.Add(new Config.PartInfo {
            Number = data.rowDirrection_20,
            Name = data.rowNumberList_20,
            Material = data.column_20,
            Finish = data.size_20,
            Profile = data.grade_20,
            Length = data.pull_20,
            Width = data.start_20,
            Grade = data.columnD_20,
            Weight = data.end_20,
            Level = data.deb_group_nr_20
        });
        rebarSets.Add(new Config.PartInfo {
            Number = data.rowDirrection_19,
            Name = data.rowNumberList_19,
            Material = data.column_19,
            Finish = data.size_19,
            Profile = data.grade_19,
            Length = data.pull_19,
            Width = data.start_19,
            Grade = data.columnD_19,
            Weight = data.end_19,
            Level = data.deb_group_nr_19
        });
        rebarSets.Add(new Config.PartInfo {
            Number = data.rowDirrection_18,
            Name = data.rowNumberList_18,
            Material = data.column_18,
            Finish = data.size_18,
            Profile = data.grade_18,
            Length = data.pull_18,
            Width = data.start_18,
            Grade = data.columnD_18,
            Weight = data.end_18,
            Level = data.deb_group_nr_18
        });
        rebarSets.Add(new Config.PartInfo {
            Number = data.rowDirrection_17,
            Name = data.rowNumberList_17,
            Material = data.column_17,
            Finish = data.size_17,
            Profile = data.grade_17,
            Length = data.pull_17,
            Width = data.start_17,
            Grade = data.columnD_17,
            Weight = data.end_17,
            Level = data.deb_group_nr_17
        });
        // The initializer lists Level before Weight here, but object initializers assign by name,
        // so the mapping is the same as in the other definitions.
        rebarSets.Add(new Config.PartInfo {
            Number = data.rowDirrection_16,
            Name = data.rowNumberList_16,
            Material = data.column_16,
            Finish = data.size_16,
            Profile = data.grade_16,
            Length = data.pull_16,
            Width = data.start_16,
            Grade = data.columnD_16,
            Level = data.deb_group_nr_16,
            Weight = data.end_16
        });
        rebarSets.Add(new Config.PartInfo {
            Number = data.rowDirrection_15,
            Name = data.rowNumberList_15,
            Material = data.column_15,
            Finish = data.size_15,
            Profile = data.grade_15,
            Length = data.pull_15,
            Width = data.start_15,
            Grade = data.columnD_15,
            Weight = data.end_15,
            Level = data.deb_group_nr_15
        });
        rebarSets.Add(new Config.PartInfo {
            Number = data.rowDirrection_14,
            Name = data.rowNumberList_14,
            Material = data.column_14,
            Finish = data.size_14,
            Profile = data.grade_14,
            Length = data.pull_14,
            Width = data.start_14,
            Grade = data.columnD_14,
            Weight = data.end_14,
            Level = data.deb_group_nr_14
        });
        rebarSets.Add(new Config.PartInfo {
            Number = data.rowDirrection_13,
            Name = data.rowNumberList_13,
            Material = data.column_13,
            Finish = data.size_13,
            Profile = data.grade_13,
            Length = data.pull_13,
            Width = data.start_13,
            Grade = data.columnD_13,
            Weight = data.end_13,
            Level = data.deb_group_nr_13
        });
        rebarSets.Add(new Config.PartInfo {
            Number = data.rowDirrection_12,
            Name = data.rowNumberList_12,
            Material = data.column_12,
            Finish = data.size_12,
            Profile = data.grade_12,
            Length = data.pull_12,
            Width = data.start_12,
            Grade = data.columnD_12,
            Weight = data.end_12,
            Level = data.deb_group_nr_12
        });
        rebarSets.Add(new Config.PartInfo {
            Number = data.rowDirrection_11,
            Name = data.rowNumberList_11,
            Material = data.column_11,
            Finish = data.size_11,
            Profile = data.grade_11,
            Length = data.pull_11,
            Width = data.start_11,
            Grade = data.columnD_11,
            Weight = data.end_11,
            Level = data.deb_group_nr_11
        });
    }

    /// <summary>
    /// Picks the placement direction and grid origin from columnLocation, in beam coordinates.
    /// Locations 0 and 6 start at the solid's minimum corner with columns growing in +Z. Locations
    /// 1 to 4 start at Z = 0 of the beam's local system and spread columns both ways. Location 5
    /// starts at the maximum Z face with columns going toward -Z. In every handled case rows rise
    /// in Y from the solid's minimum Y.
    /// </summary>
    private void SetStrandConfiguration() {
        if (this.data.columnLocation == 0 || this.data.columnLocation == 6) {
            this.strandConfiguration = 2;   // rows upward
            origin.X = beamSolid.MinimumPoint.X;
            origin.Y = beamSolid.MinimumPoint.Y;
            origin.Z = beamSolid.MinimumPoint.Z;
            return;
        }

        if (this.data.columnLocation == 1
            || this.data.columnLocation == 2
            || this.data.columnLocation == 3
            || this.data.columnLocation == 4) {
            // Z = 0 lies on the beam's local reference plane, so mirrored left and right columns
            // are measured from it.
            this.strandConfiguration = 3;   // both directions from the centre
            origin.X = beamSolid.MinimumPoint.X;
            origin.Y = beamSolid.MinimumPoint.Y;
            origin.Z = 0.0;
            return;
        }

        if (this.data.columnLocation == 5) {
            this.strandConfiguration = 1;   // rows downward
            origin.X = beamSolid.MinimumPoint.X;
            origin.Y = beamSolid.MinimumPoint.Y;
            origin.Z = beamSolid.MaximumPoint.Z;
        }
    }

    /// <summary>
    /// Expands each row definition into one strand set per listed row number. For example, a row
    /// list "1-3" gives three sets with Type 1, 2 and 3, which share the size, grade, pull, debond
    /// lengths and both column lists.
    /// </summary>
    private void ReadRowSets() {
        ReadRowDefinitions();

        for (int csCountPass = 0; csCountPass < rebarSets.Count; csCountPass++) {
            Config.PartInfo rowSet = rebarSets[csCountPass];

            // Definitions without a row list are ignored.
            if (rowSet.Name.Length <= 0) {
                continue;
            }
            // A definition also needs at least one bonded or debonded column list.
            if (rowSet.Material.Length <= 0 && rowSet.Grade.Length <= 0) {
                continue;
            }

            List<int> rows = ParseNumberList(rowSet.Name, false);
            for (int i = 0; i < rows.Count; i++) {
                int rowNumber = rows[i];
                // Zero and negative row numbers from the parser are dropped here.
                if (rowNumber > 0) {
                    Config.PartInfo strandSet = new Config.PartInfo();
                    strandSet.Type = rowNumber;
                    strandSet.Number = rowSet.Number;
                    strandSet.Finish = rowSet.Finish;
                    strandSet.Profile = rowSet.Profile;
                    strandSet.Length = rowSet.Length;
                    strandSet.Width = rowSet.Width;
                    strandSet.Weight = rowSet.Weight;
                    strandSet.Material = rowSet.Material;
                    strandSet.Grade = rowSet.Grade;
                    // When sameAsFrontStart is 0, the end debond length is forced to the start
                    // length.
                    if (this.data.sameAsFrontStart == 0) {
                        strandSet.Weight = strandSet.Width;
                    }
                    strandSet.Level = rowSet.Level;
                    // Sequence becomes the group number in the layout engine; 0 means the strand
                    // gets no group label.
                    strandSet.Sequence = 0;

                    rebarSetsBottom.Add(strandSet);
                }
            }
        }
    }

    /// <summary>
    /// Records the ten debond groups G01 to G10. Each group keeps its number in Type and Sequence,
    /// the size in Finish, the grade in Profile and the pull in Length. Width and Weight hold the
    /// debond start and end, Quantity the debond flag and Level the tube settings number. Only
    /// groups whose row text is non-empty reach debondSets.
    /// </summary>
    private void ReadGroupDefinitions() {
        AddGroupDefinition(data.rowNr_G01, new Config.PartInfo {
            Type = 1, Finish = data.size_G01, Profile = data.grade_G01, Length = data.pull_G01,
            Width = data.start_G01, Weight = data.end_G01, Quantity = data.deb_G01, Level = data.debProfile_G01, Sequence = 1
        });
        AddGroupDefinition(data.rowNr_G02, new Config.PartInfo {
            Type = 2, Finish = data.size_G02, Profile = data.grade_G02, Length = data.pull_G02,
            Width = data.start_G02, Weight = data.end_G02, Quantity = data.deb_G02, Level = data.debProfile_G02, Sequence = 2
        });
        AddGroupDefinition(data.rowNr_G03, new Config.PartInfo {
            Type = 3, Finish = data.size_G03, Profile = data.grade_G03, Length = data.pull_G03,
            Width = data.start_G03, Weight = data.end_G03, Quantity = data.deb_G03, Level = data.debProfile_G03, Sequence = 3
        });
        AddGroupDefinition(data.rowNr_G04, new Config.PartInfo {
            Type = 4, Finish = data.size_G04, Profile = data.grade_G04, Length = data.pull_G04,
            Width = data.start_G04, Weight = data.end_G04, Quantity = data.deb_G04, Level = data.debProfile_G04, Sequence = 4
        });
        AddGroupDefinition(data.rowNr_G05, new Config.PartInfo {
            Type = 5, Finish = data.size_G05, Profile = data.grade_G05, Length = data.pull_G05,
            Width = data.start_G05, Weight = data.end_G05, Quantity = data.deb_G05, Level = data.debProfile_G05, Sequence = 5
        });
        AddGroupDefinition(data.rowNr_G06, new Config.PartInfo {
            Type = 6, Finish = data.size_G06, Profile = data.grade_G06, Length = data.pull_G06,
            Width = data.start_G06, Weight = data.end_G06, Quantity = data.deb_G06, Level = data.debProfile_G06, Sequence = 6
        });
        AddGroupDefinition(data.rowNr_G07, new Config.PartInfo {
            Type = 7, Finish = data.size_G07, Profile = data.grade_G07, Length = data.pull_G07,
            Width = data.start_G07, Weight = data.end_G07, Quantity = data.deb_G07, Level = data.debProfile_G07, Sequence = 7
        });
        AddGroupDefinition(data.rowNr_G08, new Config.PartInfo {
            Type = 8, Finish = data.size_G08, Profile = data.grade_G08, Length = data.pull_G08,
            Width = data.start_G08, Weight = data.end_G08, Quantity = data.deb_G08, Level = data.debProfile_G08, Sequence = 8
        });
        AddGroupDefinition(data.rowNr_G09, new Config.PartInfo {
            Type = 9, Finish = data.size_G09, Profile = data.grade_G09, Length = data.pull_G09,
            Width = data.start_G09, Weight = data.end_G09, Quantity = data.deb_G09, Level = data.debProfile_G09, Sequence = 9
        });
        AddGroupDefinition(data.rowNr_G10, new Config.PartInfo {
            Type = 10, Finish = data.size_G10, Profile = data.grade_G10, Length = data.pull_G10,
            Width = data.start_G10, Weight = data.end_G10, Quantity = data.deb_G10, Level = data.debProfile_G10, Sequence = 10
        });
    }

    /// <summary>
    /// groupRowNames receives an entry for every group, blank when the group is empty, so
    /// GetGroupIndex can return position plus one as the group number even when earlier groups are
    /// unused.
    /// </summary>
    private void AddGroupDefinition(string rowNumbers, Config.PartInfo group) {
        if (rowNumbers != "") {
            debondSets.Add(group);
            groupRowNames.Add(rowNumbers);
        } else {
            groupRowNames.Add("");
        }
    }

    /// <summary>
    /// Reads the strand matrix and defines the strand sets according to the column location
    /// </summary>
    private void ReadMatrixSets() {
        // Groups must be known before ReadMatrix, because matrix cells are decoded by comparing
        // their text with groupRowNames.
        ReadGroupDefinitions();
        ReadMatrix();

        // For locations 0 and 6, columns are numbered from 1 upward starting at the first matrix
        // column.
        if (this.data.columnLocation == 0 || this.data.columnLocation == 6) {
            for (int i = 0; i < Config.Limit; i++) {
                for (int j = 0; j < Config.Threshold; j++) {
                    int groupNumber = this.strandMatrix[i, j];
                    if (groupNumber != pelnovel.Constants.DEF) {
                        AddMatrixStrand(groupNumber, i + 1, j + 1, Directions[i], Numbers[i]);
                    }
                }
            }
            return;
        }

        // Location 5 reads each row from the right, so matrix column j becomes column Threshold -
        // j and the last matrix column becomes column 1.
        if (this.data.columnLocation == 5) {
            for (int i = 0; i < Config.Limit; i++) {
                for (int j = Config.Threshold - 1; j >= 0; j--) {
                    int groupNumber = this.strandMatrix[i, j];
                    if (groupNumber != pelnovel.Constants.DEF) {
                        AddMatrixStrand(groupNumber, i + 1, Config.Threshold - j, Directions[i], Numbers[i]);
                    }
                }
            }
            return;
        }

        // Locations 1 and 3 use only the right half of each row, from half = Threshold / 2 on:
        // cell half gives column 0, the next cell column 1, and so on.
        if (this.data.columnLocation == 3 || this.data.columnLocation == 1) {
            for (int i = 0; i < Config.Limit; i++) {
                int half = Config.Threshold / 2;
                for (int j = half; j < Config.Threshold; j++) {
                    int groupNumber = this.strandMatrix[i, j];
                    if (groupNumber != pelnovel.Constants.DEF) {
                        // Location 3 drops the centre cell, so its columns start at 1; location 1
                        // keeps the centre cell as column 0.
                        if (j != half || this.data.columnLocation != 3) {
                            AddMatrixStrand(groupNumber, i + 1, j - half, Directions[i], Numbers[i]);
                        }
                    }
                }
            }
            return;
        }

        // Only locations 4 and 2 continue; any other value adds nothing from the matrix.
        if (this.data.columnLocation != 4 && this.data.columnLocation != 2) {
            return;
        }

        // Locations 4 and 2 use every cell with a signed column. Cells left of half get negative
        // numbers, so the cell two places before half becomes -2; cells from half on get j - half.
        for (int i = 0; i < Config.Limit; i++) {
            for (int j = 0; j < Config.Threshold; j++) {
                int groupNumber = this.strandMatrix[i, j];
                if (groupNumber != pelnovel.Constants.DEF) {
                    int column;
                    if (j < Config.Threshold / 2) {
                        column = -1 * (Config.Threshold / 2 - j);
                    } else {
                        column = j - Config.Threshold / 2;
                    }
                    AddMatrixStrand(groupNumber, i + 1, column, Directions[i], Numbers[i]);
                }
            }
            // Location 2 also passes the cell at matrix column 10 as column 0.
            if (this.data.columnLocation == 2) {
                int centre = this.strandMatrix[i, 10];
                if (centre != pelnovel.Constants.DEF) {
                    AddMatrixStrand(centre, i + 1, 0, Directions[i], Numbers[i]);
                }
            }
        }
    }

    /// <summary>
    /// Loads ten tube settings records, Id 1 to 10, with reused fields. Target is the profile,
    /// Count the class, Source the comment, Name the material and Kind the part name. Notes and
    /// Rotation are the part numbering prefix and start number; Tag and Sequence are the assembly
    /// numbering prefix and start number. CreateDebondingTubes picks record tubeNumber - 1.
    /// </summary>
    private void ReadTubeSettings() {
        tubeSettings.Add(new Config.ComponentInfo {
            Id = 1, Target = data.tubeProfileDeb_01, Count = data.tubeClassDeb_01, Source = data.tubeCommentDeb_01,
            Name = data.tubeMaterialDeb_01, Kind = data.tubeNameDeb_01, Notes = data.tubePartPrefixDeb_01,
            Rotation = data.tubePartStartNoDeb_01, Tag = data.tubeAssemblyPrefixDeb_01, Sequence = data.tubeAssemblyStartNoDeb_01
        });
        tubeSettings.Add(new Config.ComponentInfo {
            Id = 2, Target = data.tubeProfileDeb_02, Count = data.tubeClassDeb_02, Source = data.tubeCommentDeb_02,
            Name = data.tubeMaterialDeb_02, Kind = data.tubeNameDeb_02, Notes = data.tubePartPrefixDeb_02,
            Rotation = data.tubePartStartNoDeb_02, Tag = data.tubeAssemblyPrefixDeb_02, Sequence = data.tubeAssemblyStartNoDeb_02
        });
        tubeSettings.Add(new Config.ComponentInfo {
            Id = 3, Target = data.tubeProfileDeb_03, Count = data.tubeClassDeb_03, Source = data.tubeCommentDeb_03,
            Name = data.tubeMaterialDeb_03, Kind = data.tubeNameDeb_03, Notes = data.tubePartPrefixDeb_03,
            Rotation = data.tubePartStartNoDeb_03, Tag = data.tubeAssemblyPrefixDeb_03, Sequence = data.tubeAssemblyStartNoDeb_03
        });
        tubeSettings.Add(new Config.ComponentInfo {
            Id = 4, Target = data.tubeProfileDeb_04, Count = data.tubeClassDeb_04, Source = data.tubeCommentDeb_04,
            Name = data.tubeMaterialDeb_04, Kind = data.tubeNameDeb_04, Notes = data.tubePartPrefixDeb_04,
            Rotation = data.tubePartStartNoDeb_04, Tag = data.tubeAssemblyPrefixDeb_04, Sequence = data.tubeAssemblyStartNoDeb_04
        });
        tubeSettings.Add(new Config.ComponentInfo {
            Id = 5, Target = data.tubeProfileDeb_05, Count = data.tubeClassDeb_05, Source = data.tubeCommentDeb_05,
            Name = data.tubeMaterialDeb_05, Kind = data.tubeNameDeb_05, Notes = data.tubePartPrefixDeb_05,
            Rotation = data.tubePartStartNoDeb_05, Tag = data.tubeAssemblyPrefixDeb_05, Sequence = data.tubeAssemblyStartNoDeb_05
        });
        tubeSettings.Add(new Config.ComponentInfo {
            Id = 6, Target = data.tubeProfileDeb_06, Count = data.tubeClassDeb_06, Source = data.tubeCommentDeb_06,
            Name = data.tubeMaterialDeb_06, Kind = data.tubeNameDeb_06, Notes = data.tubePartPrefixDeb_06,
            Rotation = data.tubePartStartNoDeb_06, Tag = data.tubeAssemblyPrefixDeb_06, Sequence = data.tubeAssemblyStartNoDeb_06
        });
        tubeSettings.Add(new Config.ComponentInfo {
            Id = 7, Target = data.tubeProfileDeb_07, Count = data.tubeClassDeb_07, Source = data.tubeCommentDeb_07,
            Name = data.tubeMaterialDeb_07, Kind = data.tubeNameDeb_07, Notes = data.tubePartPrefixDeb_07,
            Rotation = data.tubePartStartNoDeb_07, Tag = data.tubeAssemblyPrefixDeb_07, Sequence = data.tubeAssemblyStartNoDeb_07
        });
        tubeSettings.Add(new Config.ComponentInfo {
            Id = 8, Target = data.tubeProfileDeb_08, Count = data.tubeClassDeb_08, Source = data.tubeCommentDeb_08,
            Name = data.tubeMaterialDeb_08, Kind = data.tubeNameDeb_08, Notes = data.tubePartPrefixDeb_08,
            Rotation = data.tubePartStartNoDeb_08, Tag = data.tubeAssemblyPrefixDeb_08, Sequence = data.tubeAssemblyStartNoDeb_08
        });
        tubeSettings.Add(new Config.ComponentInfo {
            Id = 9, Target = data.tubeProfileDeb_09, Count = data.tubeClassDeb_09, Source = data.tubeCommentDeb_09,
            Name = data.tubeMaterialDeb_09, Kind = data.tubeNameDeb_09, Notes = data.tubePartPrefixDeb_09,
            Rotation = data.tubePartStartNoDeb_09, Tag = data.tubeAssemblyPrefixDeb_09, Sequence = data.tubeAssemblyStartNoDeb_09
        });
        tubeSettings.Add(new Config.ComponentInfo {
            Id = 10, Target = data.tubeProfileDeb_10, Count = data.tubeClassDeb_10, Source = data.tubeCommentDeb_10,
            Name = data.tubeMaterialDeb_10, Kind = data.tubeNameDeb_10, Notes = data.tubePartPrefixDeb_10,
            Rotation = data.tubePartStartNoDeb_10, Tag = data.tubeAssemblyPrefixDeb_10, Sequence = data.tubeAssemblyStartNoDeb_10
        });
    }

    /// <summary>
    /// Turns one matrix cell into a strand set by copying the debond group whose Type equals
    /// groupNumber; a cell naming a group that is not in debondSets adds nothing.
    /// </summary>
    private void AddMatrixStrand(int groupNumber, int row, int column, int direction, int rowNumber) {
        bool found = false;
        int index = 0;

        for (int i = 0; i < debondSets.Count; i++) {
            if (debondSets[i].Type == groupNumber) {
                index = i;
                found = true;
                break;
            }
        }

        if (!found) {
            return;
        }

        Config.PartInfo strandSet = debondSets[index];
        // The direction is kept in Number so that AssignStrandIndices can find rows counted from
        // the other side.
        strandSet.Number = direction;
        // Without an explicit row number, direction 0 uses the matrix position row, and any other
        // direction uses Limit - row + 1, so position 1 maps to Limit; an explicit number is used
        // as is.
        if (rowNumber == pelnovel.Constants.DEF) {
            if (direction == 0) {
                strandSet.Type = row;
            } else {
                strandSet.Type = Config.Limit - row + 1;
            }
        } else {
            strandSet.Type = rowNumber;
        }

        // Quantity 1 puts the column into the debonded list (Grade) and any other value into the
        // bonded list (Material); FillLayoutEngine parses it back from this string.
        if (strandSet.Quantity == 1) {
            strandSet.Grade = column.ToString();
        } else {
            strandSet.Material = column.ToString();
        }

        rebarSetsBottom.Add(strandSet);
    }

    /// <summary>
    /// Decodes the twenty matrix strings Pras20 to Pras01 into strandMatrix, with row 0 from
    /// Pras20. It then loads the per-row directions, explicit row numbers and spacing strings in
    /// the same order.
    /// </summary>
    private void ReadMatrix() {
        int undefined = (int)pelnovel.Constants.DEF;
        // emptyRow becomes twenty separators, the text of a row whose 21 cells are all blank; such
        // a row counts as unused.
        string emptyRow = "";
        for (int i = 1; i < 21; i++) {
            emptyRow = emptyRow + separator;
        }

        string[] matrixRows = new string[] {
            data.Pras20, data.Pras19, data.Pras18, data.Pras17, data.Pras16,
            data.Pras15, data.Pras14, data.Pras13, data.Pras12, data.Pras11,
            data.Pras10, data.Pras09, data.Pras08, data.Pras07, data.Pras06,
            data.Pras05, data.Pras04, data.Pras03, data.Pras02, data.Pras01
        };

        for (int row = 0; row < 20; row++) {
            string rowText = matrixRows[row];
            if (rowText != null && rowText != "" && rowText != emptyRow && groupRowNames != null) {
                string[] items = rowText.Split(separator);
                // Only a row that splits into exactly 21 items is decoded; any other count marks
                // the whole row undefined. Each item becomes its group number through
                // GetGroupIndex, or DEF when no group matches.
                if (items.Length == 21) {
                    for (int column = 0; column < 21; column++) {
                        strandMatrix[row, column] = GetGroupIndex(items[column]);
                    }
                } else {
                    for (int column = 0; column < 21; column++) {
                        strandMatrix[row, column] = undefined;
                    }
                }
            } else {
                for (int column = 0; column < 21; column++) {
                    strandMatrix[row, column] = undefined;
                }
            }
        }

        // Index 0 belongs to Pras20, so Directions[i] and Numbers[i] line up with strandMatrix row
        // i.
        Directions[0] = data.matrixDirrection_20;
        Directions[1] = data.matrixDirrection_19;
        Directions[2] = data.matrixDirrection_18;
        Directions[3] = data.matrixDirrection_17;
        Directions[4] = data.matrixDirrection_16;
        Directions[5] = data.matrixDirrection_15;
        Directions[6] = data.matrixDirrection_14;
        Directions[7] = data.matrixDirrection_13;
        Directions[8] = data.matrixDirrection_12;
        Directions[9] = data.matrixDirrection_11;
        Directions[10] = data.matrixDirrection_10;
        Directions[11] = data.matrixDirrection_09;
        Directions[12] = data.matrixDirrection_08;
        Directions[13] = data.matrixDirrection_07;
        Directions[14] = data.matrixDirrection_06;
        Directions[15] = data.matrixDirrection_05;
        Directions[16] = data.matrixDirrection_04;
        Directions[17] = data.matrixDirrection_03;
        Directions[18] = data.matrixDirrection_02;
        Directions[19] = data.matrixDirrection_01;

        Numbers[0] = data.matrixNumber_20;
        Numbers[1] = data.matrixNumber_19;
        Numbers[2] = data.matrixNumber_18;
        Numbers[3] = data.matrixNumber_17;
        Numbers[4] = data.matrixNumber_16;
        Numbers[5] = data.matrixNumber_15;
        Numbers[6] = data.matrixNumber_14;
        Numbers[7] = data.matrixNumber_13;
        Numbers[8] = data.matrixNumber_12;
        Numbers[9] = data.matrixNumber_11;
        Numbers[10] = data.matrixNumber_10;
        Numbers[11] = data.matrixNumber_09;
        Numbers[12] = data.matrixNumber_08;
        Numbers[13] = data.matrixNumber_07;
        Numbers[14] = data.matrixNumber_06;
        Numbers[15] = data.matrixNumber_05;
        Numbers[16] = data.matrixNumber_04;
        Numbers[17] = data.matrixNumber_03;
        Numbers[18] = data.matrixNumber_02;
        Numbers[19] = data.matrixNumber_01;

        // Same Pras20-first order; AssignStrandIndices tests these strings to see whether matrix
        // row k has its own column spacing.
        rowSpacingInputs.Add(data.gridSpacingXPras20);
        rowSpacingInputs.Add(data.gridSpacingXPras19);
        rowSpacingInputs.Add(data.gridSpacingXPras18);
        rowSpacingInputs.Add(data.gridSpacingXPras17);
        rowSpacingInputs.Add(data.gridSpacingXPras16);
        rowSpacingInputs.Add(data.gridSpacingXPras15);
        rowSpacingInputs.Add(data.gridSpacingXPras14);
        rowSpacingInputs.Add(data.gridSpacingXPras13);
        rowSpacingInputs.Add(data.gridSpacingXPras12);
        rowSpacingInputs.Add(data.gridSpacingXPras11);
        rowSpacingInputs.Add(data.gridSpacingXPras10);
        rowSpacingInputs.Add(data.gridSpacingXPras09);
        rowSpacingInputs.Add(data.gridSpacingXPras08);
        rowSpacingInputs.Add(data.gridSpacingXPras07);
        rowSpacingInputs.Add(data.gridSpacingXPras06);
        rowSpacingInputs.Add(data.gridSpacingXPras05);
        rowSpacingInputs.Add(data.gridSpacingXPras04);
        rowSpacingInputs.Add(data.gridSpacingXPras03);
        rowSpacingInputs.Add(data.gridSpacingXPras02);
        rowSpacingInputs.Add(data.gridSpacingXPras01);
    }

    /// <summary>
    /// Acts only when at least one strand set has Number 1, meaning its rows are counted from the
    /// other side. It first finds verticalDebondindIndex, the highest grid row that can hold a
    /// strand. It then mirrors those sets' row numbers around it and moves the per-row column
    /// spacing lists into the slots of their final rows.
    /// </summary>
    public void AssignStrandIndices() {
        bool hasReversedRows = false;
        double maxY = beamSolid.MaximumPoint.Y;
        int upperIndex = 0;
        int lowerIndex = 0;
        int middleIndex = 0;
        double totalHeight = 0.0;

        for (int i = 0; i < rebarSetsBottom.Count; i++) {
            if (rebarSetsBottom[i].Number == 1) {
                hasReversedRows = true;
                break;
            }
        }

        if (!hasReversedRows) {
            return;
        }

        // totalHeight sums all row spacings, so topY is the Y of the highest grid row; spacings 0,
        // 50, 50, 50 above origin Y 0 give 150.
        for (int i = 0; i < rowSpacing.Count; i++) {
            totalHeight += rowSpacing[i];
        }
        double topY = origin.Y + totalHeight;

        // Mode 0 tests real strand positions from the top row down. The first row with any column
        // position whose line through the beam is valid and keeps the border distance is the
        // highest usable row.
        if (data.whichStrandsCreate == 0) {
            double z = origin.Z;
            double y = origin.Y + totalHeight;
            bool fits = false;
            bool found = false;
            bool middleFound = false;
            LineSegment segment;

            if (strandConfiguration == 2 || strandConfiguration == 3) {
                // Locations 1 and 2 also have a centre column at the origin Z, which is scanned
                // separately into middleIndex.
                if (data.columnLocation == 2 || data.columnLocation == 1) {
                    z = origin.Z;
                    for (int row = rowSpacing.Count - 1; row >= 0; row--) {
                        if (!middleFound) {
                            segment = GetStrandSegment(z, y);
                            if (IsValidSegment(segment)) {
                                fits = HasBorderDistance(segment, data.minimalBorderDistance);
                                if (fits) {
                                    middleIndex = row;
                                    middleFound = true;
                                }
                            }
                        }
                        // y steps down by the spacing of the row just tested, so at row r it
                        // equals origin Y plus the spacings of rows 1 to r.
                        y -= rowSpacing[row];
                    }
                }

                z = origin.Z;
                y = origin.Y + totalHeight;
                for (int row = rowSpacing.Count - 1; row >= 0; row--) {
                    z = origin.Z;
                    List<double> spacing;
                    // Row 0, and runs without per-row lists, use the global column spacing;
                    // otherwise row r uses slot r - 1, as in CreateStrands.
                    if (rowColumnSpacings.Count != 0 && row > 0) {
                        spacing = (List<double>)rowColumnSpacings[row - 1];
                    } else {
                        spacing = columnSpacing;
                    }
                    // Columns go toward +Z for configurations 2 and 3; once one position fits,
                    // found stops further tests, but the loops still run to the end.
                    for (int column = 1; column < spacing.Count; column++) {
                        if (!found) {
                            z += spacing[column];
                            segment = GetStrandSegment(z, y);
                            if (IsValidSegment(segment)) {
                                fits = HasBorderDistance(segment, data.minimalBorderDistance);
                                if (fits) {
                                    upperIndex = row;
                                    found = true;
                                }
                            }
                        }
                    }
                    y -= rowSpacing[row];
                }
            }

            z = origin.Z;
            y = origin.Y + totalHeight;
            // Configurations 1 and 3 repeat the scan toward -Z into lowerIndex.
            if (strandConfiguration == 1 || strandConfiguration == 3) {
                found = false;
                for (int row = rowSpacing.Count - 1; row >= 0; row--) {
                    z = origin.Z;
                    List<double> spacing;
                    if (rowColumnSpacings.Count != 0 && row > 0) {
                        spacing = (List<double>)rowColumnSpacings[row - 1];
                    } else {
                        spacing = columnSpacing;
                    }
                    for (int column = 1; column < spacing.Count; column++) {
                        if (!found) {
                            z -= spacing[column];
                            segment = GetStrandSegment(z, y);
                            if (IsValidSegment(segment)) {
                                fits = HasBorderDistance(segment, data.minimalBorderDistance);
                                if (fits) {
                                    lowerIndex = row;
                                    found = true;
                                }
                            }
                        }
                    }
                    y -= rowSpacing[row];
                }
            }

            // The highest row found by any of the scans wins; if no position fits, the index stays
            // 0.
            int highest = Math.Max(upperIndex, lowerIndex);
            highest = Math.Max(highest, middleIndex);
            verticalDebondindIndex = highest;
        } else if (data.whichStrandsCreate == 1) {
            for (int row = rowSpacing.Count - 1; row >= 0; row--) {
                if (topY + data.minimalBorderDistance < maxY) {
                    verticalDebondindIndex = row;
                    break;
                }
                topY -= rowSpacing[row];
            }
        }

        // Mirrors the rows of sets with Number 1: Type t becomes index - t + 1, so with index 8,
        // row 1 maps to 8 and row 3 maps to 6.
        for (int i = 0; i < rebarSetsBottom.Count; i++) {
            if (rebarSetsBottom[i].Number == 1) {
                Config.PartInfo strandSet = rebarSetsBottom[i];
                strandSet.Type = verticalDebondindIndex - rebarSetsBottom[i].Type + 1;
                rebarSetsBottom[i] = strandSet;
            }
        }

        // Moves each matrix row's column spacing to the slot of its final grid row. assignedRows
        // records slots that already received an input list, so a later row does not reset them to
        // the global spacing.
        List<int> assignedRows = new List<int>();
        for (int k = 0; k < Numbers.Length; k++) {
            if (Numbers[k] != pelnovel.Constants.DEF) {
                if (Numbers[k] <= verticalDebondindIndex && Numbers[k] > 0) {
                    // With direction 0 and explicit number n, matrix row k's input spacing goes to
                    // slot n - 1, and slot k falls back to the global spacing unless an earlier
                    // row claimed it.
                    if (Directions[k] == 0) {
                        if (rowSpacingInputs[k] != "") {
                            rowColumnSpacings[Numbers[k] - 1] = inputRowColumnSpacings[k];
                            if (!assignedRows.Contains(k) && k != Numbers[k] - 1 && rowColumnSpacings.Count > 0) {
                                rowColumnSpacings[k] = columnSpacing;
                            }
                            assignedRows.Add(Numbers[k] - 1);
                        }
                    } else if (verticalDebondindIndex - Numbers[k] >= 0 && rowSpacingInputs[k] != "") {
                        rowColumnSpacings[verticalDebondindIndex - Numbers[k]] = inputRowColumnSpacings[k];
                        if (!assignedRows.Contains(k) && k != verticalDebondindIndex - Numbers[k] && rowColumnSpacings.Count > 0) {
                            rowColumnSpacings[k] = columnSpacing;
                        }
                        assignedRows.Add(verticalDebondindIndex - Numbers[k]);
                    }
                } else if (!assignedRows.Contains(k) && rowColumnSpacings.Count > 0) {
                    rowColumnSpacings[k] = columnSpacing;
                }
            } else if (Directions[k] == 0) {
                if (rowSpacingInputs[k] != "" && rowColumnSpacings.Count > 0) {
                    rowColumnSpacings[k] = inputRowColumnSpacings[k];
                }
            } else {
                // Without an explicit number and with the other direction, the slot is index -
                // (Numbers.Length - k), so the last entry, k = Numbers.Length - 1, lands in slot
                // index - 1.
                int targetRow = verticalDebondindIndex - (Numbers.Length - k);
                if (targetRow >= 0) {
                    rowColumnSpacings[targetRow] = inputRowColumnSpacings[k];
                    if (!assignedRows.Contains(k) && rowColumnSpacings.Count > 0) {
                        rowColumnSpacings[k] = columnSpacing;
                    }
                } else if (!assignedRows.Contains(k) && rowSpacingInputs[k] != "" && rowColumnSpacings.Count > 0) {
                    rowColumnSpacings[k] = columnSpacing;
                }
            }
        }
    }

    /// <summary>
    /// Parses the global column spacing (gridSpacingX) and row spacing (gridSpacingY), each with a
    /// leading 0.0 so that index 0 is the origin. For example, "50 60" becomes 0, 50, 60 and places
    /// columns at 50 and 110 from the origin. For the matrix source it also builds one column
    /// spacing list per matrix row.
    /// </summary>
    private void ReadGridSpacing() {
        // convert the gridSpacingX input to a list of double
        pelnovel.Input.ParseFloatList(data.gridSpacingX, ref this.columnSpacing);
        this.columnSpacing.Insert(0, 0.0);

        // gridList1 is a copy taken after the leading zero is added, and every row without its own
        // spacing shares this one list instance.
        List<double> gridList1 = new List<double>(this.columnSpacing);

        // convert the gridSpacingY input to a list of double
        pelnovel.Input.ParseFloatList(data.gridSpacingY, ref this.rowSpacing);
        this.rowSpacing.Insert(0, 0.0);

        // Per-row spacings exist only for matrix source 1; other sources leave rowColumnSpacings
        // empty, and the placement loops then use columnSpacing.
        if (this.data.rebarDataSource != 1) {
            return;
        }

        // Rows are added from Pras01 to Pras20 and reversed afterwards, which ends Pras20-first
        // like Numbers; this alignment needs rowColumnSpacings to be empty at this point.
        AddRowSpacing(this.data.gridSpacingXPras01, this.Numbers[19], gridList1);
        AddRowSpacing(this.data.gridSpacingXPras02, this.Numbers[18], gridList1);
        AddRowSpacing(this.data.gridSpacingXPras03, this.Numbers[17], gridList1);
        AddRowSpacing(this.data.gridSpacingXPras04, this.Numbers[16], gridList1);
        AddRowSpacing(this.data.gridSpacingXPras05, this.Numbers[15], gridList1);
        AddRowSpacing(this.data.gridSpacingXPras06, this.Numbers[14], gridList1);
        AddRowSpacing(this.data.gridSpacingXPras07, this.Numbers[13], gridList1);
        AddRowSpacing(this.data.gridSpacingXPras08, this.Numbers[12], gridList1);
        AddRowSpacing(this.data.gridSpacingXPras09, this.Numbers[11], gridList1);
        AddRowSpacing(this.data.gridSpacingXPras10, this.Numbers[10], gridList1);
        AddRowSpacing(this.data.gridSpacingXPras11, this.Numbers[9], gridList1);
        AddRowSpacing(this.data.gridSpacingXPras12, this.Numbers[8], gridList1);
        AddRowSpacing(this.data.gridSpacingXPras13, this.Numbers[7], gridList1);
        AddRowSpacing(this.data.gridSpacingXPras14, this.Numbers[6], gridList1);
        AddRowSpacing(this.data.gridSpacingXPras15, this.Numbers[5], gridList1);
        AddRowSpacing(this.data.gridSpacingXPras16, this.Numbers[4], gridList1);
        AddRowSpacing(this.data.gridSpacingXPras17, this.Numbers[3], gridList1);
        AddRowSpacing(this.data.gridSpacingXPras18, this.Numbers[2], gridList1);
        AddRowSpacing(this.data.gridSpacingXPras19, this.Numbers[1], gridList1);
        AddRowSpacing(this.data.gridSpacingXPras20, this.Numbers[0], gridList1);

        this.rowColumnSpacings.Reverse();
        // Pads with the default list so that every grid row has a slot to read as row - 1.
        if (this.rowSpacing.Count > this.rowColumnSpacings.Count) {
            for (int i = this.rowColumnSpacings.Count; i < this.rowSpacing.Count; i++) {
                this.rowColumnSpacings.Add(gridList1);
            }
        }
        // Snapshot of the original slot contents; AssignStrandIndices reads from it while it
        // rearranges rowColumnSpacings.
        this.inputRowColumnSpacings = new ArrayList(this.rowColumnSpacings);
    }

    /// <summary>
    /// Adds one slot. A row with both a spacing string and a non-zero Numbers entry gets a parsed
    /// list with a leading zero; otherwise it gets the shared default list, so a spacing string on
    /// a row numbered 0 is ignored.
    /// </summary>
    private void AddRowSpacing(string spacingText, int rowNumber, List<double> defaultSpacing) {
        if (spacingText != "" && rowNumber != 0) {
            List<double> list = new List<double>();
            pelnovel.Input.ParseFloatList(spacingText, ref list);
            list.Insert(0, 0.0);
            this.rowColumnSpacings.Add(new List<double>(list));
        } else {
            this.rowColumnSpacings.Add(defaultSpacing);
        }
    }

    /// <summary>
    /// Checks input
    /// </summary>
    private void ValidateInput() {
        this.data.Validate();
    }

    /// <summary>
    /// Finds the strand line at cross-section position (offsetY, z) by intersecting the beam solid
    /// with a line along X that extends 50000 beyond both ends of the bounding box. Geometry mode 0
    /// uses the hits with the smallest and largest X as the ends; mode 1 uses the bounding box X
    /// range once there are two hits. With a single hit and searchNeighbours set, it retries just
    /// beside the point. With no hit, it returns a bounding-box line only when whichStrandsCreate
    /// is 1, and null otherwise.
    /// </summary>
    private LineSegment GetStrandLine(double z, double offsetY, bool searchNeighbours) {
        Polygon polygon1 = new Polygon();           // intersection points
        ArrayList arrayList1 = new ArrayList();
        LineSegment lineSegment1 = null;            // line

        // Starting bounds for the minimum and maximum X search.
        double minX = 50000;
        double maxX = -50000;
        int minIndex = 0;
        int maxIndex = 0;

        Point p1 = new Point(beamSolid.MinimumPoint.X - 50000, offsetY, z);
        Point p2 = new Point(beamSolid.MaximumPoint.X + 50000, offsetY, z);

        // add the intersection points
        arrayList1 = beamSolid.Intersect(p1, p2);
        Array intersections = arrayList1.ToArray();
        polygon1.Points.AddRange(intersections);

        for (int i = 0; i < polygon1.Points.Count; i++) {
            // Only entries whose full type name equals the stored name are treated as points.
            if (polygon1.Points[i].GetType().FullName.Equals(PayloadLoader.GetStoredString(61002))) {
                Point point = polygon1.Points[i] as Point;

                if (pelnovel.Compare.LT(point.X, minX)) {
                    minX = point.X;
                    minIndex = i;
                }

                if (pelnovel.Compare.GT(point.X, maxX)) {
                    maxX = point.X;
                    maxIndex = i;
                }
            }
        }

        // A single hit cannot define a line through the beam, so nearby parallel lines are tried
        // instead.
        if (polygon1.Points.Count == 1) {
            // Only one intersection found, try lines next to the strand location
            if (searchNeighbours) {
                polygon1.Points.Clear();
                polygon1 = GetNeighbourPolygon(z, offsetY);
                minX = 50000;
                maxX = -50000;
                minIndex = 0;
                maxIndex = 0;

                for (int i = 0; i < polygon1.Points.Count; i++) {
                    if (polygon1.Points[i].GetType().FullName.Equals(PayloadLoader.GetStoredString(61002))) {
                        Point point = polygon1.Points[i] as Point;

                        if (pelnovel.Compare.LT(point.X, minX)) {
                            minX = point.X;
                            minIndex = i;
                        }

                        if (pelnovel.Compare.GT(point.X, maxX)) {
                            maxX = point.X;
                            maxIndex = i;
                        }
                    }
                }
            }
        }

        // Two points are needed for a line; minIndex and maxIndex stay 0 when no entry qualified.
        if (polygon1.Points.Count >= 2) {
            if (data.strandsLengthGeometry == 0) {
                // length from the beam geometry
                lineSegment1 = new LineSegment(new Point(polygon1.Points[minIndex] as Point), new Point(polygon1.Points[maxIndex] as Point));
            } else if (data.strandsLengthGeometry == 1) {
                // length from the beam bounding box
                p1 = new Point(beamSolid.MinimumPoint.X, offsetY, z);
                p2 = new Point(beamSolid.MaximumPoint.X, offsetY, z);
                lineSegment1 = new LineSegment(p1, p2);
            }
        } else if (polygon1.Points.Count == 0) {
            if (data.whichStrandsCreate == 1) {
                p1 = new Point(beamSolid.MinimumPoint.X, offsetY, z);
                p2 = new Point(beamSolid.MaximumPoint.X, offsetY, z);
                lineSegment1 = new LineSegment(p1, p2);
            }
        }

        return lineSegment1;
    }

    /// <summary>
    /// Always allows the neighbour search; GetNeighbourPolygon calls GetStrandLine with false, so
    /// the search cannot recurse.
    /// </summary>
    private LineSegment GetStrandSegment(double z, double offsetY) {
        return GetStrandLine(z, offsetY, true);
    }

    /// <summary>
    /// Tries four lines offset by 0.26 in +Z, -Z, +Y and -Y, in that order, and keeps the first one
    /// that yields a segment. The found segment is shifted back by the same 0.26, so the two
    /// returned points lie on the requested line; a hit at z + 0.26 (side 3) has 0.26 taken off its
    /// Z. An empty polygon means none of the four lines hit the solid.
    /// </summary>
    private Polygon GetNeighbourPolygon(double z, double offsetY) {
        Polygon polygon = new Polygon();
        int side = 0;

        LineSegment segment = GetStrandLine(z + 0.26, offsetY, false);
        if (segment == null) {
            segment = GetStrandLine(z - 0.26, offsetY, false);
            if (segment == null) {
                segment = GetStrandLine(z, offsetY + 0.26, false);
                if (segment == null) {
                    segment = GetStrandLine(z, offsetY - 0.26, false);
                    if (segment != null) {
                        side = 2;
                    }
                } else {
                    side = 1;
                }
            } else {
                side = 4;
            }
        } else {
            side = 3;
        }

        if (segment != null && side != 0) {
            Point start = segment.Point1;
            Point end = segment.Point2;

            if (side == 1) {
                start.Y -= 0.26;
                end.Y -= 0.26;
            } else if (side == 2) {
                start.Y += 0.26;
                end.Y += 0.26;
            } else if (side == 3) {
                start.Z -= 0.26;
                end.Z -= 0.26;
            } else if (side == 4) {
                start.Z += 0.26;
                end.Z += 0.26;
            }

            polygon.Points.Add(start);
            polygon.Points.Add(end);
        }

        return polygon;
    }

    /// <summary>
    /// Walks the grid row by row and column by column, asks the layout engine for each cell, and
    /// creates a strand where a cell exists and its beam line is usable. Rows advance in +Y from
    /// origin Y. Columns go toward +Z for configuration 2, both ways from Z 0 for configuration 3,
    /// and toward -Z from the maximum Z face for configuration 1. In mode 0 a strand also needs the
    /// minimal border distance; in mode 1 any valid line is enough.
    /// </summary>
    private void CreateStrands() {
        double z = origin.Z;
        double y = origin.Y;
        LineSegment segment;
        double debondEnd = 0.0;
        double debondStart = 0.0;
        string grade = string.Empty;
        double pull = 0.0;
        string size = string.Empty;
        int tubeNumber = 0;
        int groupNumber = 0;
        double oppositeDebondEnd = 0.0;
        double oppositeDebondStart = 0.0;
        string oppositeGrade = string.Empty;
        double oppositePull = 0.0;
        string oppositeSize = string.Empty;
        int oppositeTubeNumber = 0;
        int oppositeGroupNumber = 0;
        bool found;
        bool oppositeFound;
        bool createStrand = false;
        // All strands share one numbering start number.
        int startNumber = data.startNumber;

        if (strandConfiguration == 2) {
            for (int row = 1; row < rowSpacing.Count; row++) {
                z = origin.Z;
                // Rows start at 1 because rowSpacing[0] is the inserted 0.0; the Y of row r is
                // origin Y plus the spacings of rows 1 to r.
                y += rowSpacing[row];
                List<double> spacing;
                // Uses slot row - 1 when per-row lists exist and the global spacing otherwise.
                if (rowColumnSpacings.Count != 0) {
                    spacing = (List<double>)rowColumnSpacings[row - 1];
                } else {
                    spacing = columnSpacing;
                }
                for (int column = 1; column < spacing.Count; column++) {
                    // Column offsets accumulate: spacing 0, 40, 50 puts column 1 at origin Z + 40
                    // and column 2 at origin Z + 90.
                    z += spacing[column];
                    found = layoutEngine.TryGetCell(row, column, ref size, ref grade, ref pull, ref debondStart, ref debondEnd, ref tubeNumber, ref groupNumber);
                    if (found) {
                        segment = GetStrandSegment(z, y);
                        if (IsValidSegment(segment)) {
                            if (data.whichStrandsCreate == 0) {
                                createStrand = HasBorderDistance(segment, data.minimalBorderDistance);
                            } else if (data.whichStrandsCreate == 1) {
                                createStrand = true;
                            }
                            if (createStrand) {
                                CreateStrand(segment, startNumber, size, grade, pull, debondStart, debondEnd, row, column, tubeNumber, groupNumber);
                            }
                        }
                    }
                }
            }
            return;
        }

        if (strandConfiguration == 3) {
            double right = z;
            double left = z;
            for (int row = 1; row < rowSpacing.Count; row++) {
                right = z;
                left = z;
                // Locations 1 and 2 have a centre column 0 at the origin Z; its Y is computed
                // ahead of time because y is advanced only further down.
                if (data.columnLocation == 1 || data.columnLocation == 2) {
                    found = layoutEngine.TryGetCell(row, 0, ref size, ref grade, ref pull, ref debondStart, ref debondEnd, ref tubeNumber, ref groupNumber);
                    if (found) {
                        segment = GetStrandSegment(right, y + rowSpacing[row]);
                        if (IsValidSegment(segment)) {
                            if (data.whichStrandsCreate == 0) {
                                createStrand = HasBorderDistance(segment, data.minimalBorderDistance);
                            } else if (data.whichStrandsCreate == 1) {
                                createStrand = true;
                            }
                            if (createStrand) {
                                CreateStrand(segment, startNumber, size, grade, pull, debondStart, debondEnd, row, 0, tubeNumber, groupNumber);
                            }
                        }
                    }
                }

                y += rowSpacing[row];
                List<double> spacing;
                if (rowColumnSpacings.Count != 0) {
                    spacing = (List<double>)rowColumnSpacings[row - 1];
                } else {
                    spacing = columnSpacing;
                }

                for (int column = 1; column < spacing.Count; column++) {
                    // right and left move out by the same offset, so with spacing 0, 40, 50 column
                    // 2 sits at +90 and -90.
                    right += spacing[column];
                    left -= spacing[column];
                    oppositeFound = false;
                    found = layoutEngine.TryGetCell(row, column, ref size, ref grade, ref pull, ref debondStart, ref debondEnd, ref tubeNumber, ref groupNumber);
                    // The mirrored side reads the same column number for locations 1 and 3, and
                    // the negated column for 2 and 4, which hold separate left-side cells; when
                    // that lookup fails, the left strand is skipped.
                    if (data.columnLocation == 1 || data.columnLocation == 3) {
                        oppositeFound = layoutEngine.TryGetCell(row, column, ref oppositeSize, ref oppositeGrade, ref oppositePull, ref oppositeDebondStart, ref oppositeDebondEnd, ref oppositeTubeNumber, ref oppositeGroupNumber);
                    } else if (data.columnLocation == 2 || data.columnLocation == 4) {
                        oppositeFound = layoutEngine.TryGetCell(row, -1 * column, ref oppositeSize, ref oppositeGrade, ref oppositePull, ref oppositeDebondStart, ref oppositeDebondEnd, ref oppositeTubeNumber, ref oppositeGroupNumber);
                    }

                    if (found) {
                        segment = GetStrandSegment(right, y);
                        if (IsValidSegment(segment)) {
                            if (data.whichStrandsCreate == 0) {
                                createStrand = HasBorderDistance(segment, data.minimalBorderDistance);
                            } else if (data.whichStrandsCreate == 1) {
                                createStrand = true;
                            }
                            if (createStrand) {
                                CreateStrand(segment, startNumber, size, grade, pull, debondStart, debondEnd, row, column, tubeNumber, groupNumber);
                            }
                        }
                    }

                    if (oppositeFound) {
                        segment = GetStrandSegment(left, y);
                        if (IsValidSegment(segment)) {
                            if (data.whichStrandsCreate == 0) {
                                createStrand = HasBorderDistance(segment, data.minimalBorderDistance);
                            } else if (data.whichStrandsCreate == 1) {
                                createStrand = true;
                            }
                            if (createStrand) {
                                CreateStrand(segment, startNumber, oppositeSize, oppositeGrade, oppositePull, oppositeDebondStart, oppositeDebondEnd, row, column, oppositeTubeNumber, oppositeGroupNumber);
                            }
                        }
                    }
                }
            }
            return;
        }

        if (strandConfiguration != 1) {
            return;
        }

        // Configuration 1 places columns from the maximum Z face toward -Z, while rows still rise
        // in Y from origin Y.
        for (int row = 1; row < rowSpacing.Count; row++) {
            z = origin.Z;
            y += rowSpacing[row];
            List<double> spacing;
            if (rowColumnSpacings.Count != 0) {
                spacing = (List<double>)rowColumnSpacings[row - 1];
            } else {
                spacing = columnSpacing;
            }
            for (int column = 1; column < spacing.Count; column++) {
                z -= spacing[column];
                found = layoutEngine.TryGetCell(row, column, ref size, ref grade, ref pull, ref debondStart, ref debondEnd, ref tubeNumber, ref groupNumber);
                if (found) {
                    segment = GetStrandSegment(z, y);
                    if (IsValidSegment(segment)) {
                        if (data.whichStrandsCreate == 0) {
                            createStrand = HasBorderDistance(segment, data.minimalBorderDistance);
                        } else if (data.whichStrandsCreate == 1) {
                            createStrand = true;
                        }
                        if (createStrand) {
                            CreateStrand(segment, startNumber, size, grade, pull, debondStart, debondEnd, row, column, tubeNumber, groupNumber);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Turns a number list into integers. Items are split by commas when the text contains the
    /// stored marker, and by spaces otherwise. An item that int.Parse accepts is taken as is, so
    /// "-3" gives -3 and "0" gives 0 even when allowZero is false; other items go to ParseRange.
    /// Null or empty text gives an empty list.
    /// </summary>
    private List<int> ParseNumberList(string text, bool allowZero) {
        bool useComma = false;
        List<int> numbers = new List<int>();

        if (text == null) {
            return numbers;
        }
        if (text.Length == 0) {
            return numbers;
        }

        // The culture is built from a stored name and used for all integer parsing here and in
        // ParseRange.
        CultureInfo culture = new CultureInfo(PayloadLoader.GetStoredString(60844));
        if (text.Contains(PayloadLoader.GetStoredString(60818))) {
            useComma = true;
        }

        string[] items;
        if (useComma) {
            items = text.Split(',');
        } else {
            items = text.Split(' ');
        }

        for (int i = 0; i < items.Length; i++) {
            try {
                int number = int.Parse(items[i], culture);
                numbers.Add(number);
            } catch {
                // A failed parse is retried as a range, so an empty item from doubled spaces, or
                // any other unreadable item, adds nothing.
                List<int> range = ParseRange(items[i], culture, allowZero);
                for (int k = 0; k < range.Count; k++) {
                    numbers.Add(range[k]);
                }
            }
        }
        return numbers;
    }

    /// <summary>
    /// Reads a range "from-to" with optional signs and expands it inclusively. Splitting on '-'
    /// leaves an empty part where a minus sign stood: an empty first part negates from, and a later
    /// empty part negates to. "3-6" gives 3, 4, 5, 6; "-2-2" splits into "", "2", "2" and gives -2,
    /// -1, 1, 2 when zero is not allowed; "-3--1" gives -3, -2, -1. Parts after the second number
    /// are ignored.
    /// </summary>
    private List<int> ParseRange(string text, CultureInfo culture, bool allowZero) {
        List<int> numbers = new List<int>();
        int from = 0;
        int to = 0;
        int fromSign = 1;
        int toSign = 1;
        bool fromRead = false;
        bool toRead = false;
        bool fromValid = false;
        bool toValid = false;

        string[] items = text.Split('-');
        for (int i = 0; i < items.Length; i++) {
            if (items[i] == string.Empty && i == 0) {
                fromSign = -1;
            } else if (items[i] == string.Empty && i > 0) {
                toSign = -1;
            } else if (!fromRead) {
                try {
                    from = int.Parse(items[i], culture);
                    from *= fromSign;
                    fromRead = true;
                    fromValid = true;
                } catch {
                    fromRead = true;
                    fromValid = false;
                }
            } else if (!toRead) {
                try {
                    to = int.Parse(items[i], culture);
                    to *= toSign;
                    toRead = true;
                    toValid = true;
                } catch {
                    toRead = true;
                    toValid = false;
                }
            }
        }

        // Both ends must parse and from must be strictly below to, so "4-4" and "5-2" both give an
        // empty list.
        if (!fromRead || !toRead || !fromValid || !toValid || from >= to) {
            return numbers;
        }

        for (int number = from; number < to + 1; number++) {
            // Zero is skipped unless allowed; FillLayoutEngine allows it only for locations 1 and
            // 2, and row lists never allow it.
            if (number == 0 && !allowZero) {
                continue;
            }
            numbers.Add(number);
        }
        return numbers;
    }

    /// <summary>
    /// Inserts one RebarStrand along the line under the beam, with debonding and optional tubes,
    /// and records its data for SetStrandAttributes. Nothing is recorded when the line is null or
    /// the insert fails.
    /// </summary>
    private void CreateStrand(LineSegment line, int startNumber, string size, string grade, double pull, double debondStart, double debondEnd, int row, int column, int tubeNumber, int groupNumber) {
        // row and column are the strand position in the layout
        if (line == null) {
            return;
        }

        // Count before tube creation; the difference afterwards shows whether zero, one or two
        // tubes belong to this strand.
        int tubeCountBefore = tubeParts.Count;
        Config.StrandInfo strandInfo = new Config.StrandInfo();

        Polygon strandPolygon = new Polygon();
        strandPolygon.Points.Add(line.Point1);

        RebarStrand strand = new RebarStrand();
        strand.Patterns.Add(strandPolygon);
        strand.StartPoint = new Point(line.Point1.X, line.Point1.Y, line.Point1.Z);
        strand.EndPoint = new Point(line.Point2.X, line.Point2.Y, line.Point2.Z);
        // Father ties the strand to the selected beam.
        strand.Father = beam;

        // properties of the strand
        strand.Name = this.data.strandName;
        strand.Class = this.data.strandClass;
        strand.Size = size;
        strand.NumberingSeries.StartNumber = startNumber;
        strand.NumberingSeries.Prefix = this.data.strandPrefix;
        strand.Grade = grade;
        strand.PullPerStrand = pull;

        // debonding
        if (debondStart != 0.0 || debondEnd != 0.0) {
            StrandUnbondingData unbonding = new StrandUnbondingData();
            double strandLength = Math.Abs(strand.EndPoint.X - strand.StartPoint.X);

            // If the two lengths together exceed the strand, each becomes a tenth of it: a strand
            // 3000 long with 2000 and 1500 gets 300 at each end.
            if (pelnovel.Compare.LT(strandLength, debondStart + debondEnd)) {
                debondStart = strandLength * 0.1;
                debondEnd = strandLength * 0.1;
            }

            unbonding.FromStart = debondStart;
            unbonding.FromEnd = debondEnd;
            unbonding.MiddleToEnd = 0.0;
            unbonding.MiddleToStart = 0.0;
            unbonding.StrandIndex = 1;
            strand.Unbondings.Add(unbonding);

            tubeCountBefore = tubeParts.Count;

            // tubeAroundDebonding 1 adds one tube over each debonded end.
            if (this.data.tubeAroundDebonding == 1) {
                CreateDebondingTubes(line, debondStart, debondEnd, tubeNumber);
            }

            // Spacing and Offset carry the debond start and end lengths into the attribute step.
            strandInfo.Spacing = debondStart;
            strandInfo.Offset = debondEnd;
        }

        // Provisional id; NumberStrands renumbers the records after sorting.
        strandInfo.Id = createdStrands.Count + 1;
        strandInfo.Label = "";
        // The label is the group's row text; group 0, or a number beyond groupRowNames, leaves it
        // empty.
        if (groupNumber > 0 && groupNumber <= groupRowNames.Count) {
            strandInfo.Label = groupRowNames[groupNumber - 1];
        }
        // Diameter carries the start point's Z, Length its Y and Weight the pull;
        // SetStrandAttributes sorts by, writes and weights the centre with these fields.
        strandInfo.Diameter = line.Point1.Z;
        strandInfo.Length = line.Point1.Y;
        strandInfo.Weight = pull;

        bool inserted = strand.Insert();
        if (!inserted) {
            return;
        }

        strandInfo.Strand = strand;
        this.strandList.Add(strand);
        // A user property whose name is a stored string receives the strand comment.
        strand.SetUserProperty(PayloadLoader.GetStoredString(60820), this.data.strandComment);

        // Two new tubes are the start and end tubes in creation order; with one new tube only
        // StartPart is set.
        if (tubeParts.Count > 0) {
            if (tubeParts.Count - tubeCountBefore == 2) {
                strandInfo.StartPart = tubeParts[tubeParts.Count - 2];
                strandInfo.EndPart = tubeParts[tubeParts.Count - 1];
            } else if (tubeParts.Count - tubeCountBefore == 1) {
                strandInfo.StartPart = tubeParts[tubeParts.Count - 1];
            }
        }
        createdStrands.Add(strandInfo);
    }

    /// <summary>
    /// Creates two tube parts along the strand line: one from the start point forward by
    /// debondStart in +X, and one from debondEnd before the end point up to the end. GetStrandLine
    /// returns the point with the lower X first, which makes these directions point inward. A
    /// tubeNumber outside 1 to 10 uses the first settings record.
    /// </summary>
    private void CreateDebondingTubes(LineSegment strandSegment, double debondStart, double debondEnd, int tubeNumber) {
        if (strandSegment == null) {
            return;
        }

        Point startTubeStart = strandSegment.Point1;
        Point startTubeEnd = strandSegment.Point1 + new Point(debondStart, 0.0, 0.0);
        Point endTubeStart = strandSegment.Point2 - new Point(debondEnd, 0.0, 0.0);
        Point endTubeEnd = strandSegment.Point2;

        int settingsIndex = 0;
        if (tubeNumber >= 1 && tubeNumber <= 10) {
            settingsIndex = tubeNumber - 1;
        }

        Config.ComponentInfo tube = this.tubeSettings[settingsIndex];
        // Both tubes receive the same numbering series objects.
        NumberingSeries partNumbering = new NumberingSeries(tube.Notes, tube.Rotation);
        NumberingSeries assemblyNumbering = new NumberingSeries(tube.Tag, tube.Sequence);

        CreateTube(startTubeStart, startTubeEnd, tube.Count, tube.Name, tube.Kind, tube.Target, tube.Source, partNumbering, assemblyNumbering);
        CreateTube(endTubeStart, endTubeEnd, tube.Count, tube.Name, tube.Kind, tube.Target, tube.Source, partNumbering, assemblyNumbering);
    }

    private void ClearTubeParts() {
        this.tubeParts.Clear();
    }

    /// <summary>
    /// First detaches every tube from every other tube's assembly and from the beam's assembly,
    /// both as a sub-assembly and as a secondary part. It then attaches each tube to the beam by
    /// the type set in tubeAddAs: 0 secondary, 1 sub-assembly and 2 weld; any other value leaves
    /// the tubes unattached. With n tubes, the detaching runs n(n - 1) pairwise passes plus n
    /// passes against the beam.
    /// </summary>
    private void ConnectTubes() {
        for (int i = 0; i < tubeParts.Count; i++) {
            for (int j = 0; j < tubeParts.Count; j++) {
                if (i == j) {
                    continue;
                }
                RemoveSubAssembly(tubeParts[i], tubeParts[j]);
                RemoveSecondary(tubeParts[i], tubeParts[j]);
            }
            RemoveSubAssembly(beam, tubeParts[i]);
            RemoveSecondary(beam, tubeParts[i]);
        }

        bool connect = true;
        pelnovel.Constants.ConnectionType connectionType = pelnovel.Constants.ConnectionType.SECONDARY;
        if (data.tubeAddAs == 0) {
            connectionType = pelnovel.Constants.ConnectionType.SECONDARY;
        } else if (data.tubeAddAs == 1) {
            connectionType = pelnovel.Constants.ConnectionType.SUB_ASSEMBLY;
        } else if (data.tubeAddAs == 2) {
            connectionType = pelnovel.Constants.ConnectionType.WELD;
        } else {
            connect = false;
        }

        if (connect) {
            // One Weld object is passed for every connection.
            Weld weld = new Weld();
            for (int i = 0; i < tubeParts.Count; i++) {
                pelnovel.Connection.ConnectPartToPart(beam, tubeParts[i], connectionType, weld);
            }
        }

        // The tubes are dropped from the list after connecting, so a later run starts empty.
        tubeParts.Clear();
    }

    /// <summary>
    /// Inserts one tube beam centred on the strand line, at middle depth and plane, with class,
    /// material, name, profile and numbering taken from the settings. Only tubes that insert get
    /// the comment property and join tubeParts, so CreateStrand's count check does not see failed
    /// tubes.
    /// </summary>
    private void CreateTube(Point start, Point end, int partClass, string material, string name, string profile, string comment, NumberingSeries partNumbering, NumberingSeries assemblyNumbering) {
        Beam pipeBeam = new Beam();
        pipeBeam.StartPoint = start;
        pipeBeam.EndPoint = end;
        pipeBeam.Class = partClass.ToString();
        pipeBeam.Material.MaterialString = material;
        pipeBeam.Name = name;
        pipeBeam.Profile.ProfileString = profile;
        pipeBeam.Position.Depth = Position.DepthEnum.MIDDLE;
        pipeBeam.Position.Plane = Position.PlaneEnum.MIDDLE;
        pipeBeam.AssemblyNumber = assemblyNumbering;
        pipeBeam.PartNumber = partNumbering;

        bool inserted = pipeBeam.Insert();

        if (inserted) {
            pipeBeam.SetUserProperty(PayloadLoader.GetStoredString(60820), comment);
            tubeParts.Add(pipeBeam);
        }
    }

    /// <summary>
    /// Writes every strand set into the layout engine, one cell per row and column. Bonded columns
    /// (Material) get zero debond lengths and tube 0; debonded columns (Grade) get the set's debond
    /// start, end and tube number and are written after the bonded ones. The arguments follow the
    /// order in which CreateStrands reads cells back: size, grade, pull, debond start, debond end,
    /// tube number, group number.
    /// </summary>
    private void FillLayoutEngine() {
        bool allowZero = false;
        List<int> columns = new List<int>();
        List<int> debondColumns = new List<int>();

        // Column 0 is the centre column only for locations 1 and 2, so only there may ranges
        // include it.
        if (data.columnLocation == 1 || data.columnLocation == 2) {
            allowZero = true;
        }

        for (int i = 0; i < rebarSetsBottom.Count; i++) {
            columns.Clear();
            debondColumns.Clear();
            Config.PartInfo strandSet = rebarSetsBottom[i];
            columns = ParseNumberList(strandSet.Material, allowZero);
            debondColumns = ParseNumberList(strandSet.Grade, allowZero);

            for (int j = 0; j < columns.Count; j++) {
                layoutEngine.SetCell(strandSet.Type, columns[j], strandSet.Finish, strandSet.Profile, strandSet.Length, 0.0, 0.0, 0, strandSet.Sequence);
            }
            for (int j = 0; j < debondColumns.Count; j++) {
                layoutEngine.SetCell(strandSet.Type, debondColumns[j], strandSet.Finish, strandSet.Profile, strandSet.Length, strandSet.Width, strandSet.Weight, strandSet.Level, strandSet.Sequence);
            }
        }
    }

    /// <summary>
    /// Reads placement settings from a text file. A file name containing neither of two stored
    /// markers is taken relative to the model folder; otherwise it is used as given. Lines that
    /// start with the first marker are skipped, and keywords are matched case-insensitively. One
    /// keyword sets columnLocation to 0 to 5, and two others rebuild gridSpacingX and gridSpacingY
    /// from the remaining tokens.
    /// </summary>
    private void ReadSettingsFromFile() {
        string path = "";
        ModelInfo modelInfo = model.GetInfo();

        if (data.fileName.Length > 0
            && !data.fileName.Contains(PayloadLoader.GetStoredString(60828))
            && !data.fileName.Contains(PayloadLoader.GetStoredString(60831))) {
            path = modelInfo.ModelPath + PayloadLoader.GetStoredString(60828) + data.fileName;
        } else if (data.fileName.Length > 0
            && (data.fileName.Contains(PayloadLoader.GetStoredString(60828)) || data.fileName.Contains(PayloadLoader.GetStoredString(60831)))) {
            path = data.fileName;
        }

        if (path.Length <= 0) {
            return;
        }

        string line = null;
        TextReader reader = new StreamReader(path);
        while ((line = reader.ReadLine()) != null) {
            if (line.StartsWith(PayloadLoader.GetStoredString(60828))) {
                continue;
            }

            if (line.ToLower().StartsWith(PayloadLoader.GetStoredString(60801))) {
                string[] items = line.Split(' ');
                if (items.Length >= 2 && items[0].ToLower().Equals(PayloadLoader.GetStoredString(60801))) {
                    // valueIndex stays 0 when no non-empty token follows, and the keyword itself
                    // is then compared; an unknown value leaves columnLocation unchanged, which
                    // may keep 6.
                    int valueIndex = 0;
                    for (int i = 1; i < items.Length; i++) {
                        if (items[i].Length > 0) {
                            valueIndex = i;
                            break;
                        }
                    }
                    if (items[valueIndex].ToLower().Equals(PayloadLoader.GetStoredString(60811))) {
                        data.columnLocation = 0;
                    } else if (items[valueIndex].ToLower().Equals(PayloadLoader.GetStoredString(60912))) {
                        data.columnLocation = 1;
                    } else if (items[valueIndex].ToLower().Equals(PayloadLoader.GetStoredString(60896))) {
                        data.columnLocation = 2;
                    } else if (items[valueIndex].ToLower().Equals(PayloadLoader.GetStoredString(60908))) {
                        data.columnLocation = 3;
                    } else if (items[valueIndex].ToLower().Equals(PayloadLoader.GetStoredString(60894))) {
                        data.columnLocation = 4;
                    } else if (items[valueIndex].ToLower().Equals(PayloadLoader.GetStoredString(60876))) {
                        data.columnLocation = 5;
                    }
                }
            }

            if (line.ToLower().StartsWith(PayloadLoader.GetStoredString(60722))) {
                string[] items = line.Split(' ');
                if (items.Length >= 2) {
                    string spacing = "";
                    for (int i = 1; i < items.Length; i++) {
                        // Tokens are joined with a stored separator, and empty tokens from doubled
                        // spaces are kept.
                        spacing = spacing + items[i] + PayloadLoader.GetStoredString(61008);
                    }
                    data.gridSpacingX = spacing;
                }
            }

            if (line.ToLower().StartsWith(PayloadLoader.GetStoredString(60732))) {
                string[] items = line.Split(' ');
                if (items.Length >= 2) {
                    string spacing = "";
                    for (int i = 1; i < items.Length; i++) {
                        spacing = spacing + items[i] + PayloadLoader.GetStoredString(61008);
                    }
                    data.gridSpacingY = spacing;
                }
            }
        }
    }

    /// <summary>
    /// Draws a temporary orange line in the view; null is ignored.
    /// </summary>
    private void DrawLine(LineSegment segment) {
        if (segment == null) {
            return;
        }
        Color color = new Color(1.0, 0.5, 0.0);
        GraphicsDrawer drawer = new GraphicsDrawer();
        drawer.DrawLineSegment(segment, color);
    }

    /// <summary>
    /// Marks a strand location with a cross whose axis arms reach 20 from the point.
    /// </summary>
    private void DrawStrandMark(Point point) {
        DrawCross(point, 0.45, 0.24, 0.85);
    }

    /// <summary>
    /// Draws the centre mark: arms reaching 100 in Y and Z, 20 in X, and four diagonals reaching 15
    /// in the X-Y and Y-Z planes.
    /// </summary>
    private void DrawOriginMark(Point point, Color color) {
        if (point == null) {
            return;
        }
        GraphicsDrawer drawer = new GraphicsDrawer();
        LineSegment segment = new LineSegment(new Point(point.X, point.Y - 100.0, point.Z), new Point(point.X, point.Y + 100.0, point.Z));
        drawer.DrawLineSegment(segment, color);
        segment = new LineSegment(new Point(point.X, point.Y, point.Z - 100.0), new Point(point.X, point.Y, point.Z + 100.0));
        drawer.DrawLineSegment(segment, color);
        segment = new LineSegment(new Point(point.X - 20.0, point.Y, point.Z), new Point(point.X + 20.0, point.Y, point.Z));
        drawer.DrawLineSegment(segment, color);
        segment = new LineSegment(new Point(point.X - 15.0, point.Y + 15.0, point.Z), new Point(point.X + 15.0, point.Y - 15.0, point.Z));
        drawer.DrawLineSegment(segment, color);
        segment = new LineSegment(new Point(point.X + 15.0, point.Y + 15.0, point.Z), new Point(point.X - 15.0, point.Y - 15.0, point.Z));
        drawer.DrawLineSegment(segment, color);
        segment = new LineSegment(new Point(point.X, point.Y - 15.0, point.Z + 15.0), new Point(point.X, point.Y + 15.0, point.Z - 15.0));
        drawer.DrawLineSegment(segment, color);
        segment = new LineSegment(new Point(point.X, point.Y + 15.0, point.Z + 15.0), new Point(point.X, point.Y - 15.0, point.Z - 15.0));
        drawer.DrawLineSegment(segment, color);
    }

    /// <summary>
    /// Draws arms reaching 20 along all three axes, plus the same four diagonals as DrawOriginMark,
    /// in the given colour; a null point draws nothing.
    /// </summary>
    private void DrawCross(Point point, double red, double green, double blue) {
        if (point == null) {
            return;
        }
        Color color = new Color(red, green, blue);
        GraphicsDrawer drawer = new GraphicsDrawer();
        LineSegment segment = new LineSegment(new Point(point.X - 20.0, point.Y, point.Z), new Point(point.X + 20.0, point.Y, point.Z));
        drawer.DrawLineSegment(segment, color);
        segment = new LineSegment(new Point(point.X, point.Y - 20.0, point.Z), new Point(point.X, point.Y + 20.0, point.Z));
        drawer.DrawLineSegment(segment, color);
        segment = new LineSegment(new Point(point.X, point.Y, point.Z - 20.0), new Point(point.X, point.Y, point.Z + 20.0));
        drawer.DrawLineSegment(segment, color);
        segment = new LineSegment(new Point(point.X - 15.0, point.Y + 15.0, point.Z), new Point(point.X + 15.0, point.Y - 15.0, point.Z));
        drawer.DrawLineSegment(segment, color);
        segment = new LineSegment(new Point(point.X + 15.0, point.Y + 15.0, point.Z), new Point(point.X - 15.0, point.Y - 15.0, point.Z));
        drawer.DrawLineSegment(segment, color);
        segment = new LineSegment(new Point(point.X, point.Y - 15.0, point.Z + 15.0), new Point(point.X, point.Y + 15.0, point.Z - 15.0));
        drawer.DrawLineSegment(segment, color);
        segment = new LineSegment(new Point(point.X, point.Y + 15.0, point.Z + 15.0), new Point(point.X, point.Y - 15.0, point.Z - 15.0));
        drawer.DrawLineSegment(segment, color);
    }

    /// <summary>
    /// Draws each edge between consecutive points and a closing edge back to the first point; fewer
    /// than two points draw nothing.
    /// </summary>
    public void DrawPolygon(Polygon polygon) {
        if (polygon == null) {
            return;
        }
        if (polygon.Points.Count < 2) {
            return;
        }

        Point current = polygon.Points[0] as Point;
        Point previous = null;
        Point next = null;

        for (int i = 1; i < polygon.Points.Count; i++) {
            if (current != null) {
                previous = current;
                next = polygon.Points[i] as Point;
                DrawLine(new LineSegment(previous, next));
                current = next;
            }
        }

        previous = next;
        next = polygon.Points[0] as Point;
        DrawLine(new LineSegment(previous, next));
    }

    /// <summary>
    /// When location graphics are enabled, draws the grid and a cross at the grid positions whose
    /// beam line is valid, placed at X = 0 in the cross-section. The positions follow the same walk
    /// as CreateStrands, but whether the layout engine has a cell there is not checked.
    /// </summary>
    private void DrawStrandLocations() {
        double z = 0.0;
        double y = 0.0;
        bool valid = false;
        LineSegment segment;

        // A value of 0 turns all location graphics off.
        if (this.data.createLinesOnStrandlocations == 0) {
            return;
        }

        DrawGridLines();
        z = origin.Z;
        y = origin.Y;

        if (strandConfiguration == 2 || strandConfiguration == 3) {
            // Centre column for locations 1 and 2, at the origin Z of each row.
            if (data.columnLocation == 2 || data.columnLocation == 1) {
                for (int row = 1; row < rowSpacing.Count; row++) {
                    y += rowSpacing[row];
                    segment = GetStrandSegment(z, y);
                    if (IsValidSegment(segment)) {
                        if (data.whichStrandsCreate == 0) {
                            valid = HasBorderDistance(segment, data.minimalBorderDistance);
                        }
                        if (valid) {
                            DrawStrandMark(new Point(0.0, segment.Point1.Y, segment.Point1.Z));
                        }
                    }
                }
            }

            z = origin.Z;
            y = origin.Y;
            for (int row = 1; row < rowSpacing.Count; row++) {
                z = origin.Z;
                y += rowSpacing[row];
                List<double> spacing;
                if (rowColumnSpacings.Count != 0) {
                    spacing = (List<double>)rowColumnSpacings[row - 1];
                } else {
                    spacing = columnSpacing;
                }
                for (int column = 1; column < spacing.Count; column++) {
                    z += spacing[column];
                    segment = GetStrandSegment(z, y);
                    if (IsValidSegment(segment)) {
                        if (data.whichStrandsCreate == 0) {
                            valid = HasBorderDistance(segment, data.minimalBorderDistance);
                        }
                        if (valid) {
                            DrawStrandMark(new Point(0.0, segment.Point1.Y, segment.Point1.Z));
                        }
                    }
                }
            }
        }

        z = origin.Z;
        y = origin.Y;
        if (strandConfiguration != 1 && strandConfiguration != 3) {
            return;
        }

        for (int row = 1; row < rowSpacing.Count; row++) {
            z = origin.Z;
            y += rowSpacing[row];
            List<double> spacing;
            if (rowColumnSpacings.Count != 0) {
                spacing = (List<double>)rowColumnSpacings[row - 1];
            } else {
                spacing = columnSpacing;
            }
            for (int column = 1; column < spacing.Count; column++) {
                z -= spacing[column];
                segment = GetStrandSegment(z, y);
                if (IsValidSegment(segment)) {
                    if (data.whichStrandsCreate == 0) {
                        valid = HasBorderDistance(segment, data.minimalBorderDistance);
                    }
                    if (valid) {
                        DrawStrandMark(new Point(0.0, segment.Point1.Y, segment.Point1.Z));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Draws one horizontal line per grid row at its Y, from origin Z across that row's total
    /// column width. rowWidths[0] is the global width and rowWidths[r] comes from slot r - 1,
    /// matching how CreateStrands picks the spacing for row r. Mode 1 draws the full width and
    /// extends the baseline row 0 by 200 on both sides. Mode 2 draws only rows whose Y lies within
    /// the solid and bounds them by the solid's Z range.
    /// </summary>
    private void DrawGridLines() {
        double y = 0.0;
        LineSegment line;
        List<double> rowWidths = new List<double>();
        double width = 0.0;

        for (int i = 0; i < columnSpacing.Count; i++) {
            width = width + columnSpacing[i];
        }
        rowWidths.Add(width);

        for (int i = 0; i < rowColumnSpacings.Count; i++) {
            double rowWidth = 0.0;
            List<double> spacing = (List<double>)rowColumnSpacings[i];
            for (int j = 0; j < spacing.Count; j++) {
                rowWidth += spacing[j];
            }
            rowWidths.Add(rowWidth);
        }

        if (strandConfiguration == 2 || strandConfiguration == 3) {
            y = origin.Y;
            for (int row = 0; row < rowSpacing.Count; row++) {
                y += rowSpacing[row];
                Point start = new Point(origin.X, y, origin.Z);
                Point end = null;
                if (row < rowWidths.Count) {
                    end = new Point(origin.X, y, origin.Z + rowWidths[row]);
                } else {
                    end = new Point(origin.X, y, origin.Z + width);
                }

                if (data.createLinesOnStrandlocations == 1) {
                    if (row == 0) {
                        start.Z -= 200.0;
                        end.Z += 200.0;
                    }
                    line = new LineSegment(start, end);
                    DrawLine(line);
                } else if (data.createLinesOnStrandlocations == 2) {
                    line = new LineSegment(start, end);
                    if (pelnovel.Compare.GE(line.Point1.Y, beamSolid.MinimumPoint.Y) && pelnovel.Compare.LE(line.Point1.Y, beamSolid.MaximumPoint.Y)) {
                        double lower = Math.Max(beamSolid.MinimumPoint.Z, line.Point1.Z);
                        double upper = Math.Min(beamSolid.MaximumPoint.Z, line.Point2.Z);
                        if (row == 0) {
                            lower -= 200.0;
                            upper += 200.0;
                        }
                        line.Point1.Z = lower;
                        line.Point2.Z = upper;
                        DrawLine(line);
                    }
                }
            }
        }

        // Configurations 1 and 3 also draw the lines toward -Z.
        if (strandConfiguration != 1 && strandConfiguration != 3) {
            return;
        }

        y = origin.Y;
        for (int row = 0; row < rowSpacing.Count; row++) {
            y += rowSpacing[row];
            Point start = new Point(origin.X, y, origin.Z);
            Point end = null;
            if (row < rowWidths.Count) {
                end = new Point(origin.X, y, origin.Z - rowWidths[row]);
            } else {
                end = new Point(origin.X, y, origin.Z - width);
            }

            if (data.createLinesOnStrandlocations == 1) {
                if (row == 0) {
                    start.Z += 200.0;
                    end.Z -= 200.0;
                }
                line = new LineSegment(start, end);
                DrawLine(line);
            } else if (data.createLinesOnStrandlocations == 2) {
                line = new LineSegment(start, end);
                if (pelnovel.Compare.GE(line.Point1.Y, beamSolid.MinimumPoint.Y) && pelnovel.Compare.LE(line.Point1.Y, beamSolid.MaximumPoint.Y)) {
                    double lower = Math.Min(beamSolid.MinimumPoint.Z, line.Point1.Z);
                    double upper = Math.Max(beamSolid.MaximumPoint.Z, line.Point2.Z);
                    if (row == 0) {
                        lower -= 200.0;
                        upper += 200.0;
                    }
                    line.Point1.Z = lower;
                    line.Point2.Z = upper;
                    DrawLine(line);
                }
            }
        }
    }

    /// <summary>
    /// Checks that the strand's start point keeps at least borderDistance from every edge of the
    /// beam face it starts on, measured in the Y-Z plane. A tolerance of 0.26 is taken off first,
    /// so a border of 50 accepts 49.8 but rejects 45. A null segment or a missing face fails; a
    /// border of zero or less passes without geometry, as does a face with fewer than two points.
    /// </summary>
    private bool HasBorderDistance(LineSegment segment, double borderDistance) {
        bool result = true;

        if (segment == null) {
            return false;
        }
        if (borderDistance <= 0.0) {
            return true;
        }

        borderDistance -= 0.26;
        Polygon polygon = GetCrossSectionPolygon(segment);
        if (polygon == null) {
            return false;
        }

        LineSegment edge = null;
        if (polygon.Points.Count < 2) {
            return result;
        }

        Point current = polygon.Points[0] as Point;
        Point previous = null;
        Point next = null;
        double distance;

        // Edges run between consecutive points, followed by the closing edge from the last point
        // to the first.
        for (int i = 1; i < polygon.Points.Count; i++) {
            if (current != null) {
                previous = current;
                next = polygon.Points[i] as Point;
                edge = new LineSegment(previous, next);
                distance = DistanceToSegment(edge, segment.Point1);
                if (pelnovel.Compare.LT(distance, borderDistance)) {
                    result = false;
                }
                current = next;
            }
        }

        previous = next;
        next = polygon.Points[0] as Point;
        edge = new LineSegment(previous, next);
        distance = DistanceToSegment(edge, segment.Point1);
        if (pelnovel.Compare.LT(distance, borderDistance)) {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Projects both segment ends and the point onto X = 0, so only the cross-section distance
    /// counts, however far along the beam the face lies.
    /// </summary>
    private double DistanceToSegment(LineSegment segment, Point point) {
        Point start = new Point(0.0, segment.Point1.Y, segment.Point1.Z);
        Point end = new Point(0.0, segment.Point2.Y, segment.Point2.Z);
        Point projected = new Point(0.0, point.Y, point.Z);
        LineSegment projectedSegment = new LineSegment(start, end);
        return Distance.PointToLineSegment(projected, projectedSegment);
    }

    /// <summary>
    /// Finds the solid face that the strand line pierces at its start point and returns its
    /// outline. Each loop's plane comes from its first three vertices. A face qualifies when the
    /// line meets that plane nearer the start point than any earlier hit and the start point lies
    /// inside or on the loop in the Y-Z projection. The result holds the last loop listed for that
    /// face, or null when no face qualifies.
    /// </summary>
    private Polygon GetCrossSectionPolygon(LineSegment segment) {
        Polygon polygon = null;

        if (segment == null) {
            return null;
        }
        if (beamSolid == null) {
            return null;
        }

        Line line = new Line(segment);
        Point start = segment.Point1;
        FaceEnumerator faces = beamSolid.GetFaceEnumerator();
        double minDistance = 0.0;
        // In geometry mode 0 the start point lies on the solid surface, so the hit must be within
        // 0.26; in bounding-box mode 1 it may lie off the solid, so the limit is 2e7.
        if (data.strandsLengthGeometry == 0) {
            minDistance = 0.26;
        } else if (data.strandsLengthGeometry == 1) {
            minDistance = 2e+07;
        }

        Face nearestFace = null;
        while (faces.MoveNext()) {
            Face face = faces.Current as Face;
            LoopEnumerator loops = face.GetLoopEnumerator();
            if (loops == null) {
                continue;
            }
            while (loops.MoveNext()) {
                Loop loop = loops.Current as Loop;
                if (loop == null) {
                    continue;
                }
                VertexEnumerator vertices = loop.GetVertexEnumerator();
                if (vertices == null) {
                    continue;
                }

                Point p1 = null;
                Point p2 = null;
                Point p3 = null;
                if (vertices.MoveNext()) {
                    p1 = vertices.Current as Point;
                }
                if (vertices.MoveNext()) {
                    p2 = vertices.Current as Point;
                }
                if (vertices.MoveNext()) {
                    p3 = vertices.Current as Point;
                }

                if (p1 != null && p2 != null && p3 != null) {
                    GeometricPlane plane = new GeometricPlane(p2, new Vector(p1.X - p2.X, p1.Y - p2.Y, p1.Z - p2.Z), new Vector(p3.X - p2.X, p3.Y - p2.Y, p3.Z - p2.Z));
                    Point intersection = Intersection.LineToPlane(line, plane);
                    if (intersection != null) {
                        double distance = Distance.PointToPoint(intersection, start);
                        // Rewinds the vertex enumerator to collect the whole loop after its first
                        // three points were used for the plane.
                        vertices.Reset();
                        Polygon facePolygon = new Polygon();
                        while (vertices.MoveNext()) {
                            Point vertex = vertices.Current as Point;
                            facePolygon.Points.Add(vertex);
                        }
                        if (pelnovel.Compare.LT(distance, minDistance) && IsPointInPolygon(facePolygon, start, true)) {
                            minDistance = distance;
                            nearestFace = face;
                        }
                    }
                }
            }
        }

        if (nearestFace == null) {
            return polygon;
        }

        LoopEnumerator faceLoops = nearestFace.GetLoopEnumerator();
        if (faceLoops == null) {
            return polygon;
        }

        while (faceLoops.MoveNext()) {
            Loop loop = faceLoops.Current as Loop;
            if (loop == null) {
                continue;
            }
            VertexEnumerator vertices = loop.GetVertexEnumerator();
            if (vertices == null) {
                continue;
            }
            polygon = new Polygon();
            while (vertices.MoveNext()) {
                Point vertex = vertices.Current as Point;
                if (vertex != null) {
                    polygon.Points.Add(vertex);
                }
            }
        }
        return polygon;
    }

    /// <summary>
    /// Rejects null segments and segments whose two ends are equal under Compare.EQ in all three
    /// coordinates.
    /// </summary>
    private bool IsValidSegment(LineSegment segment) {
        if (segment == null) {
            return false;
        }
        Point start = segment.Point1;
        Point end = segment.Point2;
        if (pelnovel.Compare.EQ(start.X, end.X) && pelnovel.Compare.EQ(start.Y, end.Y) && pelnovel.Compare.EQ(start.Z, end.Z)) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Even-odd ray test in the Y-Z plane: for each edge that crosses the point's Y, the crossing Z
    /// is computed and counted when it is below the point's Z. For a square with Y and Z from 0 to
    /// 100 and the point at 50, 50, only the edge along Z = 0 counts, which gives inside. When
    /// includeEdges is set, points exactly on an edge also count. Fewer than three points give
    /// false.
    /// </summary>
    public bool IsPointInPolygon(Polygon polygon, Point point, bool includeEdges) {
        int next = 0;
        bool inside = false;

        if (polygon == null) {
            return false;
        }
        if (point == null) {
            return false;
        }
        if (polygon.Points.Count < 3) {
            return false;
        }

        Polygon projected = new Polygon();
        Point testPoint = new Point(0.0, point.Y, point.Z);
        for (int i = 0; i < polygon.Points.Count; i++) {
            Point vertex = new Point(polygon.Points[i] as Point);
            projected.Points.Add(new Point(0.0, vertex.Y, vertex.Z));
        }

        for (int i = 0; i < projected.Points.Count; i++) {
            // next wraps to 0 so that the last vertex pairs with the first.
            next++;
            if (next == projected.Points.Count) {
                next = 0;
            }
            Point a = projected.Points[i] as Point;
            Point b = projected.Points[next] as Point;
            if (pelnovel.Compare.LT(a.Y, testPoint.Y) && pelnovel.Compare.GE(b.Y, testPoint.Y)
                || pelnovel.Compare.LT(b.Y, testPoint.Y) && pelnovel.Compare.GE(a.Y, testPoint.Y)) {
                if (pelnovel.Compare.LT(a.Z + (testPoint.Y - a.Y) / (b.Y - a.Y) * (b.Z - a.Z), testPoint.Z)) {
                    inside = !inside;
                }
            }
        }

        if (includeEdges && !inside) {
            for (int i = 0; i < projected.Points.Count; i++) {
                LineSegment edge = new LineSegment(projected.Points[i] as Point, projected.Points[(i + 1) % projected.Points.Count] as Point);
                if (IsPointOnSegment(edge, testPoint)) {
                    return true;
                }
            }
        }
        return inside;
    }

    /// <summary>
    /// Exact test in Y and Z. The point's position along the segment is measured on whichever of Z
    /// or Y changes, and the other coordinate must match exactly. For a segment from Y 0 to Y 100
    /// at Z 0, the point Y 40, Z 0 gives alongY 40 and returns true. A segment with both Y and Z
    /// constant needs an exact point match.
    /// </summary>
    private bool IsPointOnSegment(LineSegment segment, Point point) {
        if (segment == null) {
            return false;
        }
        if (point == null) {
            return false;
        }

        Point start = segment.Point1;
        Point end = segment.Point2;
        double length = Distance.PointToPoint(start, end);

        if (end.Z - start.Z == 0.0) {
            if (end.Y - start.Y == 0.0) {
                return start.Z == point.Z && start.Y == point.Y;
            }
            double alongY = length * (point.Y - start.Y) / (end.Y - start.Y);
            if (alongY >= 0.0 && alongY <= length) {
                return (end.Z - start.Z) * alongY / length + start.Z - point.Z == 0.0;
            }
            return false;
        }

        double alongZ = length * (point.Z - start.Z) / (end.Z - start.Z);
        if (alongZ >= 0.0 && alongZ <= length) {
            return (end.Y - start.Y) * alongZ / length + start.Y - point.Y == 0.0;
        }
        return false;
    }

    /// <summary>
    /// Removes from owner's assembly every sub-assembly whose main part has the same ID as part,
    /// then commits with Modify.
    /// </summary>
    private void RemoveSubAssembly(Part owner, Part part) {
        Assembly assembly = owner.GetAssembly();
        ArrayList subAssemblies = assembly.GetSubAssemblies();

        for (int i = 0; i < subAssemblies.Count; i++) {
            Assembly subAssembly = subAssemblies[i] as Assembly;
            ModelObject mainPart = subAssembly.GetMainPart();
            if (mainPart.Identifier.ID == part.Identifier.ID) {
                assembly.Remove(subAssembly);
            }
        }
        assembly.Modify();
    }

    /// <summary>
    /// Removes part from owner's assembly when it is listed as a secondary, then removes it once
    /// more regardless, committing with Modify each time.
    /// </summary>
    private void RemoveSecondary(Part owner, Part part) {
        Assembly assembly = owner.GetAssembly();
        ArrayList secondaries = assembly.GetSecondaries();

        for (int i = 0; i < secondaries.Count; i++) {
            ModelObject secondary = secondaries[i] as ModelObject;
            if (secondary.Identifier.ID == part.Identifier.ID) {
                assembly.Remove(part);
                assembly.Modify();
            }
        }
        assembly.Remove(part);
        assembly.Modify();
    }

    /// <summary>
    /// Switches the model work plane to the given origin and axes and returns the previous plane so
    /// that the caller can restore it.
    /// </summary>
    public TransformationPlane SetWorkPlane(Point planeOrigin, Vector axisX, Vector axisY) {
        TransformationPlane previousPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
        TransformationPlane newPlane = new TransformationPlane(planeOrigin, axisX, axisY);
        model.GetWorkPlaneHandler().SetCurrentTransformationPlane(newPlane);
        return previousPlane;
    }

    /// <summary>
    /// Returns the 1-based number of the first group whose row text equals groupName, or DEF. An
    /// empty cell text matches the first blank group, and AddMatrixStrand then finds no such group
    /// in debondSets and adds nothing.
    /// </summary>
    private int GetGroupIndex(string groupName) {
        int index = (int)pelnovel.Constants.DEF;
        if (groupRowNames.Contains(groupName)) {
            index = groupRowNames.IndexOf(groupName) + 1;
        }
        return index;
    }

    /// <summary>
    /// Sorts the created strands, renumbers them, writes the configured user properties to each
    /// strand and its tubes, and returns the pull-weighted centre of the strand start points in Y
    /// and Z, with X set to 0. With no strands it returns a new Point and writes nothing.
    /// </summary>
    private Point SetStrandAttributes() {
        double sumZ = 0.0;
        double sumY = 0.0;
        double sumWeight = 0.0;
        int intValue = 0;
        double doubleValue = 0.0;
        int undefined = (int)pelnovel.Constants.DEF;
        Point centre = new Point();

        if (createdStrands == null || createdStrands.Count <= 0) {
            return centre;
        }

        createdStrands.Sort(new Comparison<Config.StrandInfo>(CompareStrands));
        NumberStrands();

        for (int i = 0; i < createdStrands.Count; i++) {
            Config.StrandInfo strandInfo = createdStrands[i];

            // The configuration property is written only when both its name and its value are set.
            // typeUDA 0 writes text, 1 and 3 write an integer and 2 a double; a value that does
            // not parse is skipped.
            if (data.strandConfNum != string.Empty && data.valueUDA != string.Empty) {
                switch (data.typeUDA) {
                    case 0:
                        strandInfo.Strand.SetUserProperty(data.strandConfNum, data.valueUDA);
                        break;

                    case 1:
                        if (int.TryParse(data.valueUDA, out intValue)) {
                            strandInfo.Strand.SetUserProperty(data.strandConfNum, intValue);
                        }
                        break;

                    case 2:
                        if (double.TryParse(data.valueUDA, out doubleValue)) {
                            strandInfo.Strand.SetUserProperty(data.strandConfNum, doubleValue);
                        }
                        break;

                    case 3:
                        if (int.TryParse(data.valueUDA, out intValue)) {
                            strandInfo.Strand.SetUserProperty(data.strandConfNum, intValue);
                        }
                        break;
                }
            }

            // Each of the other strand properties is written only when its name is non-empty.
            if (data.strandNum != string.Empty) {
                strandInfo.Strand.SetUserProperty(data.strandNum, strandInfo.Id);
            }
            if (data.groupNum != string.Empty) {
                strandInfo.Strand.SetUserProperty(data.groupNum, strandInfo.Label);
            }
            if (data.coordinX != string.Empty) {
                strandInfo.Strand.SetUserProperty(data.coordinX, strandInfo.Diameter);
            }
            if (data.coordinY != string.Empty) {
                strandInfo.Strand.SetUserProperty(data.coordinY, strandInfo.Length);
            }
            if (data.debondLenStart != string.Empty) {
                strandInfo.Strand.SetUserProperty(data.debondLenStart, strandInfo.Spacing);
            }
            if (data.debondLenEnd != string.Empty) {
                strandInfo.Strand.SetUserProperty(data.debondLenEnd, strandInfo.Offset);
            }

            // Records holding DEF in Z, Y or pull are left out of the centre.
            if (strandInfo.Diameter != undefined && strandInfo.Length != undefined && strandInfo.Weight != undefined) {
                sumZ += strandInfo.Diameter * strandInfo.Weight;
                sumY += strandInfo.Length * strandInfo.Weight;
                sumWeight += strandInfo.Weight;
            }

            // Tubes receive the same debond start and end lengths as their strand.
            if (strandInfo.StartPart != null) {
                if (data.debondLenStartP != string.Empty) {
                    strandInfo.StartPart.SetUserProperty(data.debondLenStartP, strandInfo.Spacing);
                }
                if (data.debondLenEndP != string.Empty) {
                    strandInfo.StartPart.SetUserProperty(data.debondLenEndP, strandInfo.Offset);
                }
            }

            if (strandInfo.EndPart != null) {
                if (data.debondLenStartP != string.Empty) {
                    strandInfo.EndPart.SetUserProperty(data.debondLenStartP, strandInfo.Spacing);
                }
                if (data.debondLenEndP != string.Empty) {
                    strandInfo.EndPart.SetUserProperty(data.debondLenEndP, strandInfo.Offset);
                }
            }
        }

        // The centre is the pull-weighted mean: strands at Z 100 with pull 150 and at Z 200 with
        // pull 50 give (15000 + 10000) / 200 = 125.
        centre.Z = sumZ / sumWeight;
        centre.Y = sumY / sumWeight;
        centre.X = 0.0;
        return centre;
    }

    /// <summary>
    /// Orders by start Y (the Length field), then by start Z (Diameter), both ascending; equal
    /// positions compare as 0.
    /// </summary>
    private int CompareStrands(Config.StrandInfo first, Config.StrandInfo second) {
        int result = 0;

        if (first.Length < second.Length) {
            result = -1;
        } else if (first.Length > second.Length) {
            result = 1;
        } else if (first.Diameter < second.Diameter) {
            result = -1;
        } else if (first.Diameter > second.Diameter) {
            result = 1;
        }

        return result;
    }

    /// <summary>
    /// Gives ids 1, 2, and so on in the sorted order, storing each updated record back into its
    /// list position.
    /// </summary>
    private void NumberStrands() {
        int index = 0;
        while (index < this.createdStrands.Count) {
            Config.StrandInfo strandInfo = this.createdStrands[index];
            strandInfo.Id = index + 1;
            this.createdStrands[index] = strandInfo;
            index++;
        }
    }
}
