/*
 * Links the plugin dialog's catalog pickers, attribute text boxes and refresh controls to the
 * stored plugin attributes. Each material or profile handler copies the picker's current selection
 * into its paired text box and then records that text as the box's attribute value. After the form
 * is first shown, refreshTimer is started; when LoadAttributeValues runs it stops the timer and
 * reloads twenty attribute text boxes as strings before calling FillTextBoxesFromLabels. The
 * refresh button and the refresh menu entry share one path, BuildCableReport.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
namespace CS_Prestressed_cables_in_concrete_beam_Net_m005 {
public partial class CSPrestressedcablesinconcretebeamNetm005Form : PluginFormBase {
    /// <summary>
    /// Assigning the Text alone would only change what is shown. The following SetAttributeValue
    /// call records the same string against materialTextBox1's attribute. The other copy handlers
    /// in this file follow the same two-step pattern for their own numbered picker and text box.
    /// </summary>
    private void CopyMaterialToTextBox1(object sender, EventArgs e) {
      materialTextBox1.Text = materialCatalog1.SelectedMaterial;
      // Passes the box's Text rather than SelectedMaterial again, so the stored value is exactly
      // what the box now displays.
      SetAttributeValue(materialTextBox1, materialTextBox1.Text);
    }
    private void CopyProfileToTextBox1(object sender, EventArgs e) {
      profileTextBox1.Text = profileCatalog1.SelectedProfile;
      SetAttributeValue(profileTextBox1, profileTextBox1.Text);
    }
    private void CopyMaterialToTextBox2(object sender, EventArgs e) {
      materialTextBox2.Text = materialCatalog2.SelectedMaterial;
      SetAttributeValue(materialTextBox2, materialTextBox2.Text);
    }
    private void CopyProfileToTextBox2(object sender, EventArgs e) {
      profileTextBox2.Text = profileCatalog2.SelectedProfile;
      SetAttributeValue(profileTextBox2, profileTextBox2.Text);
    }
    private void CopyMaterialToTextBox3(object sender, EventArgs e) {
      materialTextBox3.Text = materialCatalog3.SelectedMaterial;
      SetAttributeValue(materialTextBox3, materialTextBox3.Text);
    }
    private void CopyProfileToTextBox3(object sender, EventArgs e) {
      profileTextBox3.Text = profileCatalog3.SelectedProfile;
      SetAttributeValue(profileTextBox3, profileTextBox3.Text);
    }
    private void CopyMaterialToTextBox4(object sender, EventArgs e) {
      materialTextBox4.Text = materialCatalog4.SelectedMaterial;
      SetAttributeValue(materialTextBox4, materialTextBox4.Text);
    }
    private void CopyProfileToTextBox4(object sender, EventArgs e) {
      profileTextBox4.Text = profileCatalog4.SelectedProfile;
      SetAttributeValue(profileTextBox4, profileTextBox4.Text);
    }
    private void CopyMaterialToTextBox5(object sender, EventArgs e) {
      materialTextBox5.Text = materialCatalog5.SelectedMaterial;
      SetAttributeValue(materialTextBox5, materialTextBox5.Text);
    }
    private void CopyProfileToTextBox5(object sender, EventArgs e) {
      profileTextBox5.Text = profileCatalog5.SelectedProfile;
      SetAttributeValue(profileTextBox5, profileTextBox5.Text);
    }
    private void CopyMaterialToTextBox6(object sender, EventArgs e) {
      materialTextBox6.Text = materialCatalog6.SelectedMaterial;
      SetAttributeValue(materialTextBox6, materialTextBox6.Text);
    }
    private void CopyProfileToTextBox6(object sender, EventArgs e) {
      profileTextBox6.Text = profileCatalog6.SelectedProfile;
      SetAttributeValue(profileTextBox6, profileTextBox6.Text);
    }
    private void CopyMaterialToTextBox7(object sender, EventArgs e) {
      materialTextBox7.Text = materialCatalog7.SelectedMaterial;
      SetAttributeValue(materialTextBox7, materialTextBox7.Text);
    }
    private void CopyProfileToTextBox7(object sender, EventArgs e) {
      profileTextBox7.Text = profileCatalog7.SelectedProfile;
      SetAttributeValue(profileTextBox7, profileTextBox7.Text);
    }
    private void CopyMaterialToTextBox8(object sender, EventArgs e) {
      materialTextBox8.Text = materialCatalog8.SelectedMaterial;
      SetAttributeValue(materialTextBox8, materialTextBox8.Text);
    }
    private void CopyProfileToTextBox8(object sender, EventArgs e) {
      profileTextBox8.Text = profileCatalog8.SelectedProfile;
      SetAttributeValue(profileTextBox8, profileTextBox8.Text);
    }
    /// <summary>
    /// There are nine material handlers but only eight profile handlers, so materialCatalog9 has no
    /// profile counterpart in this file.
    /// </summary>
    private void CopyMaterialToTextBox9(object sender, EventArgs e) {
      materialTextBox9.Text = materialCatalog9.SelectedMaterial;
      SetAttributeValue(materialTextBox9, materialTextBox9.Text);
    }
  /// <summary>
  /// base.OnShown runs first, so the form's normal Shown handling is done before refreshTimer
  /// begins. Attribute loading is therefore delayed until the timer next ticks, not done inside
  /// this call.
  /// </summary>
  protected override void OnShown(EventArgs e) {
    base.OnShown(e);
    this.refreshTimer.Start();
  }
    /// <summary>
    /// Stopping refreshTimer first means that, when a tick reaches this method, the reload does not
    /// repeat on later ticks. It runs again only after OnShown or StartRefreshTimer starts the
    /// timer once more.
    /// </summary>
    private void LoadAttributeValues(object sender, EventArgs e) {
      this.refreshTimer.Stop();
      // Each box is read through GetAttributeValue<string>, so every value arrives as text
      // whatever type the attribute holds. The boxes are read in groups: 1–2, then 5 down to 3, 10
      // down to 6, 15 down to 11, and finally 16 up to 20.
      this.attributeTextBox1.Text = this.GetAttributeValue<string>(this.attributeTextBox1);
      this.attributeTextBox2.Text = this.GetAttributeValue<string>(this.attributeTextBox2);
      this.attributeTextBox5.Text = this.GetAttributeValue<string>(this.attributeTextBox5);
      this.attributeTextBox4.Text = this.GetAttributeValue<string>(this.attributeTextBox4);
      this.attributeTextBox3.Text = this.GetAttributeValue<string>(this.attributeTextBox3);
      this.attributeTextBox10.Text = this.GetAttributeValue<string>(this.attributeTextBox10);
      this.attributeTextBox9.Text = this.GetAttributeValue<string>(this.attributeTextBox9);
      this.attributeTextBox8.Text = this.GetAttributeValue<string>(this.attributeTextBox8);
      this.attributeTextBox7.Text = this.GetAttributeValue<string>(this.attributeTextBox7);
      this.attributeTextBox6.Text = this.GetAttributeValue<string>(this.attributeTextBox6);
      this.attributeTextBox15.Text = this.GetAttributeValue<string>(this.attributeTextBox15);
      this.attributeTextBox14.Text = this.GetAttributeValue<string>(this.attributeTextBox14);
      this.attributeTextBox13.Text = this.GetAttributeValue<string>(this.attributeTextBox13);
      this.attributeTextBox12.Text = this.GetAttributeValue<string>(this.attributeTextBox12);
      this.attributeTextBox11.Text = this.GetAttributeValue<string>(this.attributeTextBox11);
      this.attributeTextBox16.Text = this.GetAttributeValue<string>(this.attributeTextBox16);
      this.attributeTextBox17.Text = this.GetAttributeValue<string>(this.attributeTextBox17);
      this.attributeTextBox18.Text = this.GetAttributeValue<string>(this.attributeTextBox18);
      this.attributeTextBox19.Text = this.GetAttributeValue<string>(this.attributeTextBox19);
      this.attributeTextBox20.Text = this.GetAttributeValue<string>(this.attributeTextBox20);
      // Runs only after all twenty attribute boxes hold their loaded values, so anything it reads
      // from those boxes reflects the current attributes.
      this.FillTextBoxesFromLabels();
    }
    /// <summary>
    /// Only restarts the timer; the reload itself still waits for the next tick to reach
    /// LoadAttributeValues.
    /// </summary>
    private void StartRefreshTimer(object sender, EventArgs e) {
      this.refreshTimer.Start();
    }
    /// <summary>
    /// Button and menu both call the same BuildCableReport with no arguments, so any change to the
    /// report is made in one place and affects both entry points.
    /// </summary>
    private void OnRefreshButtonClicked(object sender, EventArgs e) {
      BuildCableReport();
    }
    private void OnRefreshMenuClicked(object sender, EventArgs e) {
      BuildCableReport();
    }
  /// <summary>
  /// components is checked for null before disposal, and only when disposing is true. base.Dispose
  /// is always called last so the form releases its own resources after its child components.
  /// </summary>
  protected override void Dispose(bool disposing) {
    if (disposing && (this.components != null)) {
      this.components.Dispose();
    }
    base.Dispose(disposing);
  }
}
}
