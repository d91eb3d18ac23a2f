using System;
using System.Drawing;
using System.Windows.Forms;

namespace CS_BTL_Export__BELVATOR_
{
    public class LogForm : System.Windows.Forms.Form
    {
        MainForm MainFormController;

        System.Drawing.Rectangle HighlightBox = new System.Drawing.Rectangle();

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView LogDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypeCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn IdCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn MessageCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn SummaryCol;

        public LogForm(MainForm pluginForm)
        {
            InitializeComponent();
            this.MainFormController = pluginForm;
            this.Text = MainFormController.Localization.GetText("Export Log");
        }
        public void AddLogFormText()
        {
            if (MainFormController.logFile != null)
            {
                if (MainFormController.logFile.logEvents.Count > 0)
                {
                    this.SuspendLayout();
                    LogEvent logEvent = MainFormController.logFile.logEvents[MainFormController.logFile.logEvents.Count - 1];
                    ShowLogEvent(logEvent);
                    this.ResumeLayout();
                }
            }
        }
        public void ShowLogEvent(LogEvent logEvent)
        {
            if (MainFormController.dialogData != null)
            {
                if (MainFormController.dialogData.logEventTypes == 0 || (MainFormController.dialogData.logEventTypes == 1 && logEvent.type == ExportConstants.eventTypes.INFO) || (MainFormController.dialogData.logEventTypes == 2 && logEvent.type == ExportConstants.eventTypes.ERROR))
                {
                    AddLogEventToDataGridView(logEvent);
                }
            }
        }

        private void AddLogEventToDataGridView(LogEvent logEvent)
        {
            string[] row = new string[] { logEvent.typeString, logEvent.id, logEvent.message, logEvent.summary };
            // The row gets its cells filled before it is added: the runtime selects a newly added
            // row at once, and the selection handler reads its Id cell.
            DataGridViewRow newRow = new DataGridViewRow();
            newRow.CreateCells(LogDataGridView, row);
            LogDataGridView.Rows.Add(newRow);
            addRowStyle(logEvent);
        }

        private void addRowStyle(LogEvent logEvent)
        {
            DataGridViewRow lastAddedRow = LogDataGridView.Rows[LogDataGridView.Rows.Count - 1];
            lastAddedRow.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            for (int i = 0; i < LogDataGridView.ColumnCount - 1; i++)
            {
                lastAddedRow.Cells[i].Style.ForeColor = logEvent.type == ExportConstants.eventTypes.INFO ? System.Drawing.Color.Green : System.Drawing.Color.Red;
                lastAddedRow.Cells[i].Style.SelectionForeColor = lastAddedRow.Cells[i].Style.ForeColor;
            }
            lastAddedRow.Cells[LogDataGridView.ColumnCount - 1].Style.ForeColor = System.Drawing.Color.Blue;
            lastAddedRow.Cells[LogDataGridView.ColumnCount - 1].Style.SelectionForeColor = System.Drawing.Color.Blue;
        }

        public void RefreshLogFormText()
        {
            if (MainFormController.logFile != null)
            {
                this.SuspendLayout();
                LogDataGridView.Rows.Clear();
                for (int i = 0; i < MainFormController.logFile.logEvents.Count; i++)
                {
                    LogEvent logEvent = MainFormController.logFile.logEvents[i];
                    ShowLogEvent(logEvent);
                }
                this.ResumeLayout();
            }
        }

        public void UpdateLocation()
        {
            Location = new System.Drawing.Point(this.MainFormController.Location.X + this.MainFormController.Width, this.MainFormController.Location.Y);
        }

        public void ShowLog(int logEventTypes)
        {
            UpdateLocation();
            Visible = true;
            RefreshLogFormText();
        }
        public void HideLog()
        {
            Visible = false;
        }
        public void ClearLogText()
        {
            LogDataGridView.Rows.Clear();
        }

        private void LogDataGridView_rowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (LogDataGridView.Rows[e.RowIndex].Selected)
            {
                Pen blackPen = new Pen(System.Drawing.Color.Black);
                Pen blackThickPen = blackPen;
                blackThickPen.Width = 2;

                int offset = 2;
                HighlightBox.X = e.RowBounds.Left + offset / 2;
                HighlightBox.Y = e.RowBounds.Top + offset / 2;
                HighlightBox.Width = e.RowBounds.Width - offset;
                HighlightBox.Height = e.RowBounds.Height - offset;
                e.Graphics.DrawRectangle(blackPen, HighlightBox);
            }
        }

        private void LogDataGridView_rowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            this.LogDataGridView.SuspendLayout();
            LogDataGridView.FirstDisplayedScrollingRowIndex = LogDataGridView.Rows.Count - 1;
            this.LogDataGridView.ResumeLayout();
        }

        private void LogForm_SizeChanged(object sender, EventArgs e)
        {
            LogDataGridView.Invalidate(HighlightBox);
        }

        private void LogDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            ExportTools.HightlightAndZoomToObjects(LogDataGridView.SelectedRows);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            this.LogDataGridView = new System.Windows.Forms.DataGridView();
            this.TypeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IdCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MessageCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SummaryCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.LogDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // LogDataGridView
            // 
            this.LogDataGridView.ReadOnly = true;
            this.LogDataGridView.AllowUserToAddRows = false;
            this.LogDataGridView.AllowUserToDeleteRows = false;
            this.LogDataGridView.AllowUserToResizeColumns = false;
            this.LogDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle.SelectionBackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.LogDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
            this.LogDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.LogDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.LogDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.LogDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.LogDataGridView.ColumnHeadersVisible = false;
            this.LogDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TypeCol,
            this.IdCol,
            this.MessageCol,
            this.SummaryCol});
            this.LogDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LogDataGridView.Location = new System.Drawing.Point(0, 0);
            this.LogDataGridView.Name = "LogDataGridView";
            this.LogDataGridView.RowHeadersVisible = false;
            this.LogDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.LogDataGridView.Size = new System.Drawing.Size(575, 467);
            this.LogDataGridView.TabIndex = 0;
            this.LogDataGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.LogDataGridView_rowPostPaint);
            this.LogDataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.LogDataGridView_rowsAdded);
            this.LogDataGridView.SelectionChanged += new System.EventHandler(this.LogDataGridView_SelectionChanged);
            // 
            // TypeCol
            // 
            this.TypeCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.TypeCol.HeaderText = "Type";
            this.TypeCol.MinimumWidth = 50;
            this.TypeCol.Name = "Type";
            this.TypeCol.ReadOnly = true;
            this.TypeCol.Width = 50;
            // 
            // IdCol
            // 
            this.IdCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.IdCol.HeaderText = "Id";
            this.IdCol.MinimumWidth = 80;
            this.IdCol.Name = "Id";
            this.IdCol.ReadOnly = true;
            this.IdCol.Width = 80;
            // 
            // MessageCol
            // 
            this.MessageCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MessageCol.HeaderText = "Message";
            this.MessageCol.MinimumWidth = 250;
            this.MessageCol.Name = "Message";
            this.MessageCol.ReadOnly = true;
            // 
            // SummaryCol
            // 
            this.SummaryCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SummaryCol.HeaderText = "Summary";
            this.SummaryCol.MinimumWidth = 175;
            this.SummaryCol.Name = "Summary";
            this.SummaryCol.ReadOnly = true;
            // 
            // LogForm
            // 
            this.ClientSize = new System.Drawing.Size(575, 467);
            this.ControlBox = false;
            this.Controls.Add(this.LogDataGridView);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(9999, 505);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(591, 505);
            this.Name = "LogForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Export Log";
            this.SizeChanged += new System.EventHandler(this.LogForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.LogDataGridView)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
