/*
 * Shows the progress of a record import or update in a fixed window with three read-only counters
 * and a log box. The counter setters and WriteLine route their updates through Invoke, so they run
 * on the UI thread and can be called from a worker thread once the form's handle exists.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace CS_RFID_Export_Import_ML028
{
    public class LogForm : Form
    {
        /// <summary>
        /// Color applied by WriteLine, and read on the UI thread inside its delegate.
        /// </summary>
        private Color m_textColor;
        private IContainer components;
        private TableLayoutPanel tableLayout;
        private TextBox textBox_numberOfRecords;
        private Label label_numberOfRecords;
        private Label label_numberOfProcessedRecords;
        private TextBox textBox_numberOfProcessedRecords;
        private Label label_numberOfErrors;
        private TextBox textBox_numberOfErrors;
        private RichTextBox richTextBox_log;


        public LogForm()
        {
            InitializeComponent();
            this.m_textColor = Color.Black;
        }

        /// <summary>
        /// Set the number of records in the log form
        /// </summary>
        public void SetNumberOfRecords(int numberOfRecords)
        {
            textBox_numberOfRecords.Invoke((MethodInvoker)delegate
            {
                this.textBox_numberOfRecords.Text = numberOfRecords.ToString();
            });
        }

        /// <summary>
        /// Set the number of processed records shown in the log form
        /// </summary>
        public void SetNumberOfProcessedRecords(int numberOfProcessedRecords)
        {
            textBox_numberOfProcessedRecords.Invoke((MethodInvoker)delegate
            {
                this.textBox_numberOfProcessedRecords.Text = numberOfProcessedRecords.ToString();
            });
        }

        /// <summary>
        /// Set the number of errors shown in the log form
        /// </summary>
        public void SetNumberOfErrors(int numberOfErrors)
        {
            textBox_numberOfErrors.Invoke((MethodInvoker)delegate
            {
                this.textBox_numberOfErrors.Text = numberOfErrors.ToString();
            });
        }

        /// <summary>
        /// Writes to the controls directly, without Invoke, so it must be called on the UI thread.
        /// </summary>
        public void ResetAllText()
        {
            this.textBox_numberOfRecords.Text = string.Empty;
            this.textBox_numberOfProcessedRecords.Text = string.Empty;
            this.textBox_numberOfErrors.Text = string.Empty;
            this.richTextBox_log.Clear();
        }

        public void WriteLine(string text)
        {
            // Setting SelectionColor before appending gives the new text that color; each Invoke
            // waits for the UI thread to finish.
            this.richTextBox_log.Invoke((MethodInvoker)delegate
            {
                this.richTextBox_log.SelectionColor = m_textColor;
            });

            this.richTextBox_log.Invoke((MethodInvoker)delegate
            {
                this.richTextBox_log.AppendText(text + Environment.NewLine);
            });
        }

        /// <summary>
        /// Set the color of the text used in write and write line methods
        /// </summary>
        public void SetTextColor(Color textColor)
        {
            // Affects only lines written after this call, while earlier text keeps its color.
            this.m_textColor = textColor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds a two-column grid with the counters in the first three 25-pixel rows and the log
        /// box spanning both columns in a row that fills the remaining height.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayout = new TableLayoutPanel();
            this.textBox_numberOfRecords = new TextBox();
            this.label_numberOfRecords = new Label();
            this.label_numberOfProcessedRecords = new Label();
            this.textBox_numberOfProcessedRecords = new TextBox();
            this.label_numberOfErrors = new Label();
            this.textBox_numberOfErrors = new TextBox();
            this.richTextBox_log = new RichTextBox();
            this.tableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayout
            // 
            this.tableLayout.ColumnCount = 2;
            this.tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65F));
            this.tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            this.tableLayout.Controls.Add(this.textBox_numberOfRecords, 1, 0);
            this.tableLayout.Controls.Add(this.label_numberOfRecords, 0, 0);
            this.tableLayout.Controls.Add(this.label_numberOfProcessedRecords, 0, 1);
            this.tableLayout.Controls.Add(this.textBox_numberOfProcessedRecords, 1, 1);
            this.tableLayout.Controls.Add(this.label_numberOfErrors, 0, 2);
            this.tableLayout.Controls.Add(this.textBox_numberOfErrors, 1, 2);
            this.tableLayout.Controls.Add(this.richTextBox_log, 0, 3);
            this.tableLayout.Dock = DockStyle.Fill;
            this.tableLayout.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayout.Location = new Point(0, 0);
            this.tableLayout.Name = "tableLayout";
            this.tableLayout.RowCount = 4;
            this.tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayout.Size = new Size(284, 519);
            this.tableLayout.TabIndex = 0;
            //
            // textBox_numberOfRecords
            //
            this.textBox_numberOfRecords.Dock = DockStyle.Fill;
            this.textBox_numberOfRecords.Location = new Point(187, 3);
            this.textBox_numberOfRecords.Name = "numberOfRecords";
            this.textBox_numberOfRecords.ReadOnly = true;
            this.textBox_numberOfRecords.Size = new Size(94, 20);
            this.textBox_numberOfRecords.TabIndex = 0;
            // 
            // label_numberOfRecords
            // 
            this.label_numberOfRecords.AutoSize = true;
            this.label_numberOfRecords.Location = new Point(3, 5);
            this.label_numberOfRecords.Margin = new Padding(3, 5, 3, 3);
            this.label_numberOfRecords.Name = "label_numberOfRecords";
            this.label_numberOfRecords.Size = new Size(122, 13);
            this.label_numberOfRecords.TabIndex = 1;
            this.label_numberOfRecords.Text = "Number Of Records:";
            // 
            // label_numberOfProcessedRecords
            // 
            this.label_numberOfProcessedRecords.AutoSize = true;
            this.label_numberOfProcessedRecords.Location = new Point(3, 30);
            this.label_numberOfProcessedRecords.Margin = new Padding(3, 5, 3, 3);
            this.label_numberOfProcessedRecords.Name = "label_numberOfProcessedRecords";
            this.label_numberOfProcessedRecords.Size = new Size(177, 13);
            this.label_numberOfProcessedRecords.TabIndex = 2;
            this.label_numberOfProcessedRecords.Text = "Number Of Processed Records:";
            // 
            // textBox_numberOfProcessedRecords
            // 
            this.textBox_numberOfProcessedRecords.Dock = DockStyle.Fill;
            this.textBox_numberOfProcessedRecords.Location = new Point(187, 28);
            this.textBox_numberOfProcessedRecords.Name = "textBox_numberOfProcessedRecords";
            this.textBox_numberOfProcessedRecords.ReadOnly = true;
            this.textBox_numberOfProcessedRecords.Size = new Size(94, 20);
            this.textBox_numberOfProcessedRecords.TabIndex = 3;
            //
            // label_numberOfErrors
            //
            this.label_numberOfErrors.AutoSize = true;
            this.label_numberOfErrors.Location = new Point(3, 55);
            this.label_numberOfErrors.Margin = new Padding(3, 5, 3, 3);
            this.label_numberOfErrors.Name = "label_numberOfprocessedErrors";
            this.label_numberOfErrors.Size = new Size(146, 13);
            this.label_numberOfErrors.TabIndex = 4;
            this.label_numberOfErrors.Text = "Number Of Errors:";
            //
            // textBox_numberOfErrors
            //
            this.textBox_numberOfErrors.Dock = DockStyle.Fill;
            this.textBox_numberOfErrors.Location = new Point(187, 53);
            this.textBox_numberOfErrors.Name = "textBox_numberOfErrors";
            this.textBox_numberOfErrors.ReadOnly = true;
            this.textBox_numberOfErrors.Size = new Size(94, 20);
            this.textBox_numberOfErrors.TabIndex = 5;
            // 
            // richTextBox_log
            // 
            this.richTextBox_log.BackColor = SystemColors.Window;
            this.tableLayout.SetColumnSpan(this.richTextBox_log, 2);
            this.richTextBox_log.Dock = DockStyle.Fill;
            this.richTextBox_log.ForeColor = SystemColors.WindowText;
            this.richTextBox_log.Location = new Point(3, 78);
            this.richTextBox_log.Name = "richTextBox_log";
            this.richTextBox_log.ReadOnly = true;
            this.richTextBox_log.Size = new Size(278, 438);
            this.richTextBox_log.TabIndex = 6;
            this.richTextBox_log.Text = "";
            //
            // LogForm
            //
            this.ClientSize = new Size(284, 519);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayout);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(300, 535);
            this.Name = "LogForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Importing/Updating Summary";
            this.tableLayout.ResumeLayout(false);
            this.tableLayout.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
