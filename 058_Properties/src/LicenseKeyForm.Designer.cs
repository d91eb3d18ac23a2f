using System;
using System.Windows.Forms;

public sealed partial class LicenseKeyForm
{
    private void InitializeComponent()
    {
        this.textBox1 = new System.Windows.Forms.TextBox();
        this.button1 = new System.Windows.Forms.Button();
        this.button2 = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // textBox1
        // 
        this.textBox1.Location = new System.Drawing.Point(12, 12);
        this.textBox1.Name = "textBox1";
        this.textBox1.Size = new System.Drawing.Size(270, 20);
        this.textBox1.TabIndex = 0;
        // 
        // button1
        // 
        this.button1.Location = new System.Drawing.Point(12, 45);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(90, 25);
        this.button1.TabIndex = 1;
        this.button1.Text = "OK";
        this.button1.Click += new System.EventHandler(this.button1_Click);
        // 
        // button2
        // 
        this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.button2.Location = new System.Drawing.Point(192, 45);
        this.button2.Name = "button2";
        this.button2.Size = new System.Drawing.Size(90, 25);
        this.button2.TabIndex = 2;
        this.button2.Text = "Cancel";
        // 
        // LicenseKeyForm
        // 
        this.ClientSize = new System.Drawing.Size(294, 82);
        this.Controls.Add(this.textBox1);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.button2);
        this.Name = "LicenseKeyForm";
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void InitializeForm()
    {
        this.Text = "Licence key";
        this.AcceptButton = this.button1;
        this.CancelButton = this.button2;
        this.registryKey = string.Empty;
    }

    /// <summary>The key the user typed, once OK was pressed.</summary>
    public string GetRegistryKey()
    {
        return registryKey;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        registryKey = textBox1.Text.Trim();
        this.DialogResult = DialogResult.OK;
        this.Close();
    }
}
