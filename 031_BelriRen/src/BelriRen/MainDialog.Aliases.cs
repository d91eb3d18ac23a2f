using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelriRen
{
    /// <summary>
    /// Names the dialog's files call for members that stand in the other halves under other names.
    /// </summary>
    public partial class MainDialog
    {
        /// <summary>The part list the sequencer's worker fills.</summary>
        private PartListBuilder SequenceStore { get { return ViewState; } }

        /// <summary>The parts grid's id column and the load grid's number column.</summary>
        private DataGridViewTextBoxColumn idColumn { get { return gridColumn2; } }
        private DataGridViewTextBoxColumn numberColumn { get { return gridColumn22; } }

        private void RefreshGrids(bool rebindParts) { RefreshSelectionGrid(rebindParts); }
        private void RebindTruckLoadGrid(bool rebindParts) { RefreshSelectionGrid(rebindParts); }
        private void UpdateTruckLoad(bool rebindParts) { RefreshSelectionGrid(rebindParts); }
        private List<int> GetSelectedGroupIds() { return GetSelectedGroupRows(); }
        private void DeleteSelectedParts(object sender, EventArgs e) { OnRemoveClick(sender, e); }

        // One paint handler of the load grid's header panel under the names the halves give it.
        private void OnLayoutPanelPaint(object sender, PaintEventArgs e) { OnSelectionGridPaint(sender, e); }
        private void DrawLayoutPanel(object sender, PaintEventArgs e) { OnSelectionGridPaint(sender, e); }
        private void DrawLayoutGuides(object sender, PaintEventArgs e) { OnSelectionGridPaint(sender, e); }

        // The Designer's button handlers joined to the handlers written for them.
        private void OnSelectionGridHeaderClick(object sender, DataGridViewCellMouseEventArgs e) { OnSelectionGridColumnHeaderClick(sender, e); }
        private void OnPickClicked(object sender, EventArgs e) { OnMoveUpClick(sender, e); }
        private void OnPickSnakeClicked(object sender, EventArgs e) { OnRenumberClick(sender, e); }
        private void OnDateButtonClicked(object sender, EventArgs e) { OnCheckClick(sender, e); }
        private void OnListButton1Click(object sender, EventArgs e) { OnResetValuesClick(sender, e); }
        private void OnListButton2Click(object sender, EventArgs e) { OnStartClick(sender, e); }
        private void OnListButton3Click(object sender, EventArgs e) { OnRemoveClick(sender, e); }
        private void OnListButton4Click(object sender, EventArgs e) { OnSaveMenuClick(sender, e); }
        private void OnListButton5Click(object sender, EventArgs e) { OnListTextChanged(sender, e); }
    }
}
