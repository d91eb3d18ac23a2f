/*
 * Shows a grid that pairs each mark node from a Relatics scan of the open Tekla model with one
 * model part GUID, and lets the user re-point that pairing. OnFormShown connects to the model,
 * scans it, and fills one row per node from the first valid GUID in its "Positive List Of Parts".
 * The context-menu handlers edit a row, remove the old GUID from the node's list at once, and
 * re-run the duplicate check. OnFormClosing writes the remaining white, flagged rows back, both to
 * the part's CQ_CKD_GUID user property and to the Relatics list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

using cs_relatics;

using Color = System.Drawing.Color;

/// <summary>
/// Grid columns by index: 0 name, 1 the node's ToString text, 2 mark (node Id), 3 mapped part GUID,
/// 4 hidden export flag. Row colour is state: yellow means unmapped, red means a duplicate GUID,
/// and white means storable.
/// </summary>
class GuidMappingForm : Form
{
    #region Fields
    /// <summary>
    /// Stays null until OnFormShown, so every handler that resolves GUIDs depends on the form
    /// having been shown first.
    /// </summary>
    private Tekla.Structures.Model.Model Model;
    private Localization Localization;
    private ModelExport Project;
    /// <summary>
    /// Looked up with the column-2 mark, which OnFormShown fills from each node's Id, so keys are
    /// expected to match node Ids.
    /// </summary>
    private Dictionary<string, ModelNodeBase> AssemblyToPartGuids;
    private RelaticsSync Relatics;

    private IContainer components;
    private TableLayoutPanel MainLayout;
    private DataGridView MappingGrid;
    private ContextMenuStrip MappingContextMenu;
    private ToolStripMenuItem PickMenuItem;
    private ToolStripMenuItem SelectMenuItem;
    private ToolStripMenuItem ClearMenuItem;
    private DataGridViewTextBoxColumn NameColumn;
    private DataGridViewTextBoxColumn DescriptionColumn;
    private DataGridViewTextBoxColumn MarkColumn;
    private DataGridViewTextBoxColumn GuidColumn;
    private DataGridViewTextBoxColumn ExportColumn;
    #endregion

    #region Constructor
    /// <summary>
    /// Only the UI is built here; the model connection and scan wait until Shown, so the form can
    /// appear first with its hint text. Designer texts are treated as lookup keys and replaced with
    /// localized text.
    /// </summary>
    public GuidMappingForm( RelaticsSync relatics, Localization loc )
    {
        InitializeComponent();

        Relatics = relatics;
        Localization = loc;
        Project = null;
        AssemblyToPartGuids = new Dictionary<string, ModelNodeBase>();
        Model = null;

        Text = Localization.GetText( Text );
        foreach ( DataGridViewColumn GridCol in MappingGrid.Columns )
        {
            GridCol.HeaderText = Localization.GetText( GridCol.HeaderText );
        }
        foreach ( ToolStripMenuItem MenuItem in MappingContextMenu.Items )
        {
            MenuItem.Text = Localization.GetText( MenuItem.Text );
        }
    }
    #endregion

    #region Private Methods
    private void Set_RowColor( DataGridView DGV, int rowIndex, System.Drawing.Color color )
    {
        foreach( DataGridViewCell Cell in DGV.Rows[rowIndex].Cells )
        {
            Cell.Style.BackColor = color;
        }
    }

    /// <summary>
    /// Recolours every row. Empty GUIDs go yellow, and others start white. A second row with the
    /// same GUID goes red, along with the first one. Example: rows 0, 2 and 4 share GUID g. Row 0
    /// is stored as pending. Row 2 paints both 2 and 0 red and clears pending. Row 4 paints only
    /// itself, because row 0 is no longer pending.
    /// </summary>
    private void CheckDuplicateComponentPosTags()
    {
        List<RowKey> DuplicateList = new List<RowKey>();
        for (int i = 0; i < MappingGrid.RowCount; ++i)
        {
            string PosTag = MappingGrid.Rows[i].Cells[3].Value as string;
            if (PosTag != string.Empty)
            {
                Set_RowColor(MappingGrid, i, Color.White);
                RowKey Duplicate = null;
                foreach (RowKey Key in DuplicateList)
                {
                    if (Key.Guid == PosTag)
                    {
                        Duplicate = Key;
                        break;
                    }
                }
                if (Duplicate == null)
                {
                    DuplicateList.Add(new RowKey(i, PosTag));
                }
                else
                {
                    Set_RowColor(MappingGrid, i, Color.Red);
                    if (Duplicate.IsPending)
                    {
                        Set_RowColor(MappingGrid, Duplicate.RowIndex, Color.Red);
                        Duplicate.IsPending = false;
                    }
                }
            }
            else
            {
                Set_RowColor(MappingGrid, i, Color.Yellow);
            }
        }
    }

    /// <summary>
    /// Acts on the single selected row. The old GUID is removed from the node's list before the
    /// cell is blanked, because ClearAssemblyToPartMapping needs it. The part's CQ_CKD_GUID is
    /// reset through a Beam carrying only the part's identifier.
    /// </summary>
    private void OnClickClear( object sender, EventArgs e )
    {
        int SelectedCount = MappingGrid.SelectedRows.Count;
        if( SelectedCount > 0 )
        {
            string oldGuid = MappingGrid.SelectedRows[0].Cells[3].Value as string;
            if ( oldGuid == string.Empty ) return;
            string adaMark = MappingGrid.SelectedRows[0].Cells[2].Value as string;
            // Update structures configuration
            ClearAssemblyToPartMapping( oldGuid, adaMark );
            // Update adaMark to Pos mapping grid
            MappingGrid.SelectedRows[0].Cells[3].Value = string.Empty;
            // The flag is set back to true, so a later pick on this row is stored at closing.
            MappingGrid.SelectedRows[0].Cells[4].Value = true;
            CheckDuplicateComponentPosTags();
            Identifier pickIdentifier = Model.GetIdentifierByGUID( oldGuid );
            if( pickIdentifier == null ) return;
            if( !pickIdentifier.IsValid() ) return;
            Beam b = new Beam();
            b.Identifier = pickIdentifier;
            b.SetUserProperty( "CQ_CKD_GUID", "" );
        }
    }

    /// <summary>
    /// The new GUID only goes into the grid here. It reaches the Relatics list and the part's user
    /// property at closing, and only if the row is still white then. Any exception is swallowed, so
    /// the grid stays as it was at the point of failure.
    /// </summary>
    private void OnClickPick( object sender, EventArgs e )
    {
        try
        {
            Picker picker = new Picker();
            ModelObject P_Obj = picker.PickObject( Picker.PickObjectEnum.PICK_ONE_OBJECT );
            if( P_Obj == null ) return;
            int SelectedCount = MappingGrid.SelectedRows.Count;
            if( SelectedCount > 0 )
            {
                // Column 1 holds the node's ToString text, which the check compares against the
                // picked object's assembly.
                if( !ExportConstants.CheckIfFatherBentAssembly( P_Obj, MappingGrid.SelectedRows[0].Cells[1].Value as string ) )
                {
                    MessageBox.Show( Localization.GetText( "Selection error: Must Pick A Non-Bent Beam/Part(Including Panel, Contour Plate) Under The Same Level As The Same Bar Mark !" ), Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
                    return;
                }

                string oldGuid = MappingGrid.SelectedRows[0].Cells[3].Value as string;
                string adaMark = MappingGrid.SelectedRows[0].Cells[2].Value as string;
                // Update structures configuration
                ClearAssemblyToPartMapping( oldGuid, adaMark );
                // Update adaMark to Pos mapping grid
                MappingGrid.SelectedRows[0].Cells[3].Value = Model.GetGUIDByIdentifier( P_Obj.Identifier );
                MappingGrid.SelectedRows[0].Cells[4].Value = true;
                CheckDuplicateComponentPosTags();
            }
        }
        catch
        {
            // Do nothing
        }
    }

    /// <summary>
    /// Works like OnClickPick, but takes the object from the current model selection instead. Zero
    /// objects or more than one are rejected with a message.
    /// </summary>
    private void OnClickSelect( object sender, EventArgs e )
    {
        try
        {
            ModelObjectEnumerator MOE = new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects();
            // With instances excluded, GetSize counts the selected objects themselves.
            MOE.SelectInstances = false;
            int SelectedCount = MOE.GetSize();
            if( SelectedCount != 1 )
            {
                MessageBox.Show( Localization.GetText( "Selection error: Must Pick Only One Non-Bent Beam/Part(Including Panel, Contour Plate) Under The Same Level As The Same Bar Mark !" ), Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            MOE.MoveNext();
            ModelObject P_Obj = MOE.Current;
            if( P_Obj == null || MappingGrid.SelectedRows.Count <= 0 ) return;
            if( !ExportConstants.CheckIfFatherBentAssembly( P_Obj, MappingGrid.SelectedRows[0].Cells[1].Value as string ) )
            {
                MessageBox.Show( Localization.GetText( "Selection error: Must Pick A Non-Bent Beam/Part(Including Panel, Contour Plate) Under The Same Level As The Same Bar Mark !" ), Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }

            string oldGuid = MappingGrid.SelectedRows[0].Cells[3].Value as string;
            string adaMark = MappingGrid.SelectedRows[0].Cells[2].Value as string;
            // Update structures configuration
            ClearAssemblyToPartMapping( oldGuid, adaMark );
            // Update adaMark to Pos mapping grid
            MappingGrid.SelectedRows[0].Cells[3].Value = Model.GetGUIDByIdentifier( P_Obj.Identifier );
            MappingGrid.SelectedRows[0].Cells[4].Value = true;
            CheckDuplicateComponentPosTags();
        }
        catch
        {
            // Do nothing
        }
    }

    /// <summary>
    /// Wired to SelectionChanged, so moving through the grid highlights the mapped part in the
    /// model view. Rows whose GUID is empty or no longer resolves are ignored.
    /// </summary>
    private void OnClickMappingGridDisplay( object sender, EventArgs e )
    {
        try
        {
            int SelectedCount = MappingGrid.SelectedRows.Count;
            if( SelectedCount > 0 )
            {
                string textA = MappingGrid.SelectedRows[0].Cells[3].Value as string;
                if( textA == string.Empty ) return;
                Identifier pickIdentifier = Model.GetIdentifierByGUID( textA );
                if( pickIdentifier == null ) return;
                if ( !pickIdentifier.IsValid() ) return;
                ModelObject pickObj = Model.SelectModelObject( pickIdentifier );
                if( pickObj != null )
                {
                    ArrayList mysel = new ArrayList();
                    mysel.Add( pickObj );
                    Tekla.Structures.Model.UI.ModelObjectSelector moS = new Tekla.Structures.Model.UI.ModelObjectSelector();
                    moS.Select( mysel );
                }
            }
        }
        catch
        {
            // Do nothing
        }
    }

    /// <summary>
    /// Persists each row that is flagged, non-empty and white. Red duplicates and yellow unmapped
    /// rows are skipped. The part is tagged with the mark first. The GUID is then appended to the
    /// node's list only if the list text does not already contain it.
    /// </summary>
    private void OnFormClosing( object sender, FormClosingEventArgs e )
    {
        DateTime onCloseStart = System.DateTime.Now;
        
        Beam B = new Beam();
        foreach( DataGridViewRow Row in MappingGrid.Rows )
        {
            // Storing adaMark to Pos Mapping
            bool IsSelectedForExport = ( Boolean ) Row.Cells[ 4 ].Value;
            if( !IsSelectedForExport ) continue; // onlyApply to selected export
            string guid = Row.Cells[3].Value as string;
            if( guid == string.Empty ) continue; // do not operate on null tag value
            if( Row.Cells[0].Style.BackColor != System.Drawing.Color.White ) continue; // only update no-conflict tag value

            Tekla.Structures.Identifier idfer = Model.GetIdentifierByGUID( guid );
            if( idfer == null ) continue;
            if( !idfer.IsValid() ) continue;
            string adamark = Row.Cells[2].Value as string;
            B.Identifier = idfer;
            B.SetUserProperty( "CQ_CKD_GUID", adamark );

            // Throws if the mark is not a dictionary key, which would abort the loop for all
            // remaining rows.
            ModelNodeBase barMark = AssemblyToPartGuids[ adamark ];
            ObjectProperty posGuidList = barMark.FindParameter( "Positive List Of Parts" );
            if( posGuidList.Value.Contains( guid ) ) continue;

            // Builds a comma-separated list. For example, an empty list gives "g1", and a list of
            // "g1" becomes "g1,g2".
            if( posGuidList.Value == string.Empty ) 
                posGuidList.Value = guid;
            else
                posGuidList.Value = posGuidList.Value + "," + guid;
            Relatics.SendPropertyUpdate( posGuidList );
        }
        DateTime onCloseEnd = System.DateTime.Now;
        TimeSpan t = onCloseEnd.Subtract( onCloseStart );
        // Splits the elapsed time into whole minutes and rounded seconds. For example, 1.5 minutes
        // gives mins 1 and secs 30.
        double time = t.TotalMinutes;
        double mins = System.Math.Floor( time );
        double secs = System.Math.Round( ( time - mins ) * 60, 2 );
        System.Console.WriteLine( "Closing Form Takes: " + mins + " mins " + secs + " secs" );
    }

    /// <summary>
    /// The menu opens only on a right-click over a cell. Its items act on whichever row is
    /// currently selected.
    /// </summary>
    private void OnMappingGridMouseUp( object sender, MouseEventArgs e )
    {
        MouseButtons b = e.Button;
        if ( b != MouseButtons.Right ) return;
        System.Windows.Forms.DataGridView.HitTestInfo info = MappingGrid.HitTest( e.X, e.Y );
        if ( info.Type != DataGridViewHitTestType.Cell ) return;
        MappingContextMenu.Show( MappingGrid, new Point( e.X, e.Y ) );
    }

    /// <summary>
    /// The grid is hidden while it is rebuilt, so the layout shows the painted hint instead.
    /// Refresh forces that repaint before the slow scan starts.
    /// </summary>
    private void OnFormShown( object sender, EventArgs e )
    {
        Cursor.Current = Cursors.WaitCursor;

        MappingGrid.Visible = false;
        MainLayout.Refresh();

        // Create a connection to the Tekla Structures
        Model = new Tekla.Structures.Model.Model();
        // A skip-mode scan with fresh settings and log. It builds the root model that GetRootModel
        // returns next.
        Relatics.StartRelaticsScan( Model, new ExportImportSettings(), new RelaticsLog(), RelaticsSync.ScanMode.Skip );
        Project = Relatics.GetRootModel();

        AssemblyToPartGuids = Project.GetObjectsByKey();

        Beam B = new Beam();
        MappingGrid.Rows.Clear();

        foreach( ModelNodeBase BarMark in AssemblyToPartGuids.Values )
        {
            bool noConflict = true;
            string guid = string.Empty;

            ObjectProperty PosGuidList = BarMark.FindParameter( "Positive List Of Parts" );

            // Only the first GUID that resolves to a valid identifier is shown. Later entries in
            // the list are never displayed here.
            foreach( string tguid in PosGuidList.SplitValues() )
            {
                Tekla.Structures.Identifier IDfer = Model.GetIdentifierByGUID( tguid );
                if ( IDfer.IsValid() )
                {
                    string s = string.Empty;
                    B.Identifier = IDfer;
                    B.GetUserProperty( "CQ_CKD_GUID", ref s );
                    guid = tguid;
                    // The export flag becomes false when the part already carries this mark in
                    // CQ_CKD_GUID, so closing leaves such a row alone.
                    noConflict = ( s != BarMark.Id );
                    break;
                }
            }

            // The values are in column order. The trailing bool fills the hidden export column.
            MappingGrid.Rows.Add( BarMark.Name,
                                  BarMark.ToString(),
                                  BarMark.Id,
                                  guid,
                                  noConflict );

            if( guid == string.Empty )
                Set_RowColor( MappingGrid, MappingGrid.RowCount-1, Color.Yellow );
            else
                Set_RowColor( MappingGrid, MappingGrid.RowCount-1, Color.White );
        }

        MappingGrid.Visible = true;

        Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Does nothing if either value is empty. A Relatics update is sent only when RemoveValue
    /// actually changed the list, so clearing a GUID that was not listed costs no round-trip.
    /// </summary>
    private void ClearAssemblyToPartMapping( string oldGuid, string adaMark )
    {
        bool nonEmptyOldGuid = oldGuid != string.Empty;
        bool nonEmptyAdaMark = adaMark != string.Empty;
        if( nonEmptyOldGuid && nonEmptyAdaMark )
        {
            ObjectProperty posGuidList = AssemblyToPartGuids[ adaMark ].FindParameter( "Positive List Of Parts" );
            posGuidList.RemoveValue( oldGuid );
            if( posGuidList.IsModified ) Relatics.SendPropertyUpdate( posGuidList );
        }
    }

    /// <summary>
    /// Attached to MainLayout's Paint event, so the hint sits behind the grid and is only visible
    /// while the grid is hidden. It is centred on the form size; for example, a width of 755 and a
    /// text width of 400 give x = 377 - 200 = 177.
    /// </summary>
    private void OnFormPaint(object sender, PaintEventArgs e)
    {
        String asteriskText = Localization.GetText( "Double Left Click To Hit Refresh Button To Load Mapping Grid Rows..." );
        {
            using ( Font asteriskFont = new Font( this.Font.FontFamily, 20 ) )
            {
                SizeF asteriskSize = e.Graphics.MeasureString( asteriskText, asteriskFont );
                e.Graphics.DrawString( asteriskText, asteriskFont, new SolidBrush( Color.Black ), this.Size.Width / 2 - ( asteriskSize.Width / 2 ), this.Size.Height / 2 - ( asteriskSize.Height / 2 ) );
            }
        }
    }
    #endregion

    #region Designer
    /// <summary>
    /// Disposes the container, which owns the context menu created with it.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        if( disposing && components != null )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    /// <summary>
    /// Column order here sets the cell indexes used throughout the form. The context-menu items are
    /// all ToolStripMenuItems, which the constructor's localization loop relies on.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        MainLayout = new TableLayoutPanel();
        MappingGrid = new DataGridView();
        NameColumn = new DataGridViewTextBoxColumn();
        DescriptionColumn = new DataGridViewTextBoxColumn();
        MarkColumn = new DataGridViewTextBoxColumn();
        GuidColumn = new DataGridViewTextBoxColumn();
        ExportColumn = new DataGridViewTextBoxColumn();
        MappingContextMenu = new ContextMenuStrip( components );
        PickMenuItem = new ToolStripMenuItem();
        SelectMenuItem = new ToolStripMenuItem();
        ClearMenuItem = new ToolStripMenuItem();
        MainLayout.SuspendLayout();
        ( ( ISupportInitialize )MappingGrid ).BeginInit();
        MappingContextMenu.SuspendLayout();
        SuspendLayout();
        // MainLayout
        MainLayout.ColumnCount = 1;
        MainLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
        MainLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 20F ) );
        MainLayout.Controls.Add( MappingGrid, 0, 0 );
        MainLayout.Dock = DockStyle.Fill;
        MainLayout.Location = new System.Drawing.Point( 0, 0 );
        MainLayout.Name = PayloadLoader.GetCachedString( 25235 );
        MainLayout.RowCount = 2;
        MainLayout.RowStyles.Add( new RowStyle( SizeType.Percent, 100F ) );
        MainLayout.RowStyles.Add( new RowStyle( SizeType.Absolute, 30F ) );
        MainLayout.Size = new System.Drawing.Size( 755, 244 );
        MainLayout.TabIndex = 0;
        MainLayout.Paint += new PaintEventHandler( OnFormPaint );
        // MappingGrid
        MappingGrid.AllowUserToAddRows = false;
        MappingGrid.AllowUserToDeleteRows = false;
        MappingGrid.AllowUserToResizeRows = false;
        MappingGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        MappingGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        MappingGrid.Columns.AddRange( new DataGridViewColumn[] {
            NameColumn,
            DescriptionColumn,
            MarkColumn,
            GuidColumn,
            ExportColumn } );
        MappingGrid.Dock = DockStyle.Fill;
        MappingGrid.Location = new System.Drawing.Point( 3, 3 );
        MappingGrid.MultiSelect = false;
        MappingGrid.Name = PayloadLoader.GetCachedString( 25250 );
        MappingGrid.ReadOnly = true;
        MappingGrid.RowHeadersVisible = false;
        MappingGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        MappingGrid.Size = new System.Drawing.Size( 749, 208 );
        MappingGrid.TabIndex = 0;
        MappingGrid.SelectionChanged += new EventHandler( OnClickMappingGridDisplay );
        MappingGrid.MouseUp += new MouseEventHandler( OnMappingGridMouseUp );
        // NameColumn
        NameColumn.HeaderText = PayloadLoader.GetCachedString( 18167 );
        NameColumn.Name = PayloadLoader.GetCachedString( 25266 );
        NameColumn.ReadOnly = true;
        // DescriptionColumn
        DescriptionColumn.HeaderText = PayloadLoader.GetCachedString( 18067 );
        DescriptionColumn.Name = PayloadLoader.GetCachedString( 32071 );
        DescriptionColumn.ReadOnly = true;
        // MarkColumn
        MarkColumn.HeaderText = PayloadLoader.GetCachedString( 32088 );
        MarkColumn.Name = PayloadLoader.GetCachedString( 32104 );
        MarkColumn.ReadOnly = true;
        // GuidColumn
        GuidColumn.HeaderText = PayloadLoader.GetCachedString( 32123 );
        GuidColumn.Name = PayloadLoader.GetCachedString( 32011 );
        GuidColumn.ReadOnly = true;
        // ExportColumn
        ExportColumn.HeaderText = "";
        ExportColumn.Name = PayloadLoader.GetCachedString( 32025 );
        ExportColumn.ReadOnly = true;
        ExportColumn.Visible = false;
        // MappingContextMenu
        MappingContextMenu.Items.AddRange( new ToolStripItem[] {
            PickMenuItem,
            SelectMenuItem,
            ClearMenuItem } );
        MappingContextMenu.Name = PayloadLoader.GetCachedString( 32044 );
        MappingContextMenu.Size = new System.Drawing.Size( 201, 70 );
        // PickMenuItem
        PickMenuItem.Name = PayloadLoader.GetCachedString( 32032 );
        PickMenuItem.Size = new System.Drawing.Size( 200, 22 );
        PickMenuItem.Text = PayloadLoader.GetCachedString( 32051 );
        PickMenuItem.Click += new EventHandler( OnClickPick );
        // SelectMenuItem
        SelectMenuItem.Name = PayloadLoader.GetCachedString( 32194 );
        SelectMenuItem.Size = new System.Drawing.Size( 200, 22 );
        SelectMenuItem.Text = PayloadLoader.GetCachedString( 32238 );
        SelectMenuItem.Click += new EventHandler( OnClickSelect );
        // ClearMenuItem
        ClearMenuItem.Name = PayloadLoader.GetCachedString( 32241 );
        ClearMenuItem.Size = new System.Drawing.Size( 200, 22 );
        ClearMenuItem.Text = PayloadLoader.GetCachedString( 32135 );
        ClearMenuItem.Click += new EventHandler( OnClickClear );
        // GuidMappingForm
        AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size( 755, 244 );
        Controls.Add( MainLayout );
        Name = PayloadLoader.GetCachedString( 32152 );
        Text = PayloadLoader.GetCachedString( 23678 );
        FormClosing += new FormClosingEventHandler( OnFormClosing );
        Shown += new EventHandler( OnFormShown );
        MainLayout.ResumeLayout( false );
        ( ( ISupportInitialize )MappingGrid ).EndInit();
        MappingContextMenu.ResumeLayout( false );
        ResumeLayout( false );
    }
    #endregion

    #region Nested Types
    /// <summary>
    /// The first row seen for a GUID during one duplicate pass.
    /// </summary>
    private class RowKey
    {
        public RowKey( int rowIndex, string guid )
        {
            RowIndex = rowIndex;
            Guid = guid;
            IsPending = true;
        }

        public string Guid { get; protected set; }

        public int RowIndex { get; protected set; }

        /// <summary>
        /// True until a later duplicate has painted this row red, so it is repainted only once.
        /// </summary>
        public bool IsPending { get; set; }
    }
    #endregion
}
