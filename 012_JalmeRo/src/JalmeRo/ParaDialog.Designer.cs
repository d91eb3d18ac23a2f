namespace JalmeRo 
{
    partial class ParaDialog 
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView parameter_dataGridView;
        private System.Windows.Forms.Button go_button;
        private System.Windows.Forms.Button cancel_button;
        private System.Windows.Forms.DataGridViewTextBoxColumn column_Column;
        private System.Windows.Forms.DataGridViewComboBoxColumn parameter_Column;
        private System.Windows.Forms.DataGridViewComboBoxColumn sign_Column;



        protected override void Dispose(bool disposing) 
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        private void InitializeComponent() 
        {
            this.parameter_dataGridView = new System.Windows.Forms.DataGridView();
            this.go_button = new System.Windows.Forms.Button();
            this.cancel_button = new System.Windows.Forms.Button();
            this.column_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parameter_Column = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.sign_Column = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.parameter_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // parameter_dataGridView
            // 
            this.parameter_dataGridView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.parameter_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.parameter_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.column_Column,
                this.parameter_Column,
                this.sign_Column});
            this.parameter_dataGridView.Location = new System.Drawing.Point(12, 12);
            this.parameter_dataGridView.Name = ResourceLoader.GetCachedString(40114);
            this.parameter_dataGridView.Size = new System.Drawing.Size(354, 416);
            this.parameter_dataGridView.TabIndex = 1;
            this.parameter_dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.parameter_dataGridView_CellEndEdit);
            this.parameter_dataGridView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.parameter_dataGridView_DataBindingComplete);
            this.parameter_dataGridView.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.OnRowAdded);
            this.parameter_dataGridView.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.OnRowDeleted);
            // 
            // go_button
            // 
            this.go_button.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.go_button.Location = new System.Drawing.Point(210, 434);
            this.go_button.Name = ResourceLoader.GetCachedString(37899);
            this.go_button.Size = new System.Drawing.Size(75, 23);
            this.go_button.TabIndex = 4;
            this.go_button.Text = ResourceLoader.GetCachedString(37901);
            this.go_button.UseVisualStyleBackColor = true;
            this.go_button.Click += new System.EventHandler(this.OnGoButtonClicked);
            // 
            // cancel_button
            // 
            this.cancel_button.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cancel_button.Location = new System.Drawing.Point(291, 434);
            this.cancel_button.Name = ResourceLoader.GetCachedString(37893);
            this.cancel_button.Size = new System.Drawing.Size(75, 23);
            this.cancel_button.TabIndex = 5;
            this.cancel_button.Text = ResourceLoader.GetCachedString(37907);
            this.cancel_button.UseVisualStyleBackColor = true;
            this.cancel_button.Click += new System.EventHandler(this.OnCancelButtonClicked);
            // 
            // column_Column
            // 
            this.column_Column.HeaderText = ResourceLoader.GetCachedString(37999);
            this.column_Column.Name = ResourceLoader.GetCachedString(38011);
            this.column_Column.ReadOnly = true;
            // 
            // parameter_Column
            // 
            this.parameter_Column.HeaderText = ResourceLoader.GetCachedString(40076);
            this.parameter_Column.Items.AddRange(new object[] {
                ResourceLoader.GetCachedString(37958),
                ResourceLoader.GetCachedString(37971),
                ResourceLoader.GetCachedString(39855),
                ResourceLoader.GetCachedString(39867)});
            this.parameter_Column.Name = ResourceLoader.GetCachedString(40095);
            // 
            // sign_Column
            // 
            this.sign_Column.HeaderText = ResourceLoader.GetCachedString(39820);
            this.sign_Column.Items.AddRange(new object[] {
                ResourceLoader.GetCachedString(39834),
                ResourceLoader.GetCachedString(38176),
                ResourceLoader.GetCachedString(38182),
                ResourceLoader.GetCachedString(38180),
                ResourceLoader.GetCachedString(38203)});
            this.sign_Column.Name = ResourceLoader.GetCachedString(39833);
            // 
            // ParaDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(378, 469);
            this.Controls.Add(this.cancel_button);
            this.Controls.Add(this.go_button);
            this.Controls.Add(this.parameter_dataGridView);
            this.Name = ResourceLoader.GetCachedString(40085);
            this.Text = ResourceLoader.GetCachedString(40160);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ParameterDialog_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.parameter_dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
