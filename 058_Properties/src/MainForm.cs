/*
 * Small window for typing a key. Pressing OK validates the text with strictCheck false and shows
 * statusMessage. A passing key is stored in the registry with the update flag set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class MainForm : Form
{
    private IContainer components;
    private Button button1;
    private TextBox textBox1;

    public MainForm()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.button1 = new System.Windows.Forms.Button();
        this.textBox1 = new System.Windows.Forms.TextBox();
        this.SuspendLayout();
        // 
        // button1
        // 
        this.button1.Location = new System.Drawing.Point(100, 130);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(90, 45);
        this.button1.TabIndex = 0;
        this.button1.Text = "OK";
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new System.EventHandler(this.button1_Click);
        // 
        // textBox1
        // 
        this.textBox1.Location = new System.Drawing.Point(12, 12);
        this.textBox1.Multiline = true;
        this.textBox1.Name = "textBox1";
        this.textBox1.Size = new System.Drawing.Size(270, 100);
        this.textBox1.TabIndex = 1;
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(292, 186);
        this.Controls.Add(this.textBox1);
        this.Controls.Add(this.button1);
        this.Name = "Form1";
        this.Text = "Update Your Licence";
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    private void button1_Click(object sender, EventArgs e)
    {
        // Empty text is ignored, so no message appears.
        if (textBox1.Text != string.Empty)
        {
            LicenseManager licence = LicenseManager.GetInstance();
            bool ret = licence.ValidateLicense(textBox1.Text, false);
            MessageBox.Show(licence.statusMessage);
            if (ret)
            {
                licence.licenseKey = textBox1.Text;
                licence.SaveToRegistry(true);
            }
        }
    }
}
