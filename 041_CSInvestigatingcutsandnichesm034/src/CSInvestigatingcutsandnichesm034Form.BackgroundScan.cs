/*
 * Scans the Tekla model for beams on a BackgroundWorker and hands the ones it collects to a
 * PartHandler. The worker first reads the form's settings on the UI thread through GetPluginData,
 * which merges the ticked controls into the shared runSettings object. It then walks either the
 * selected objects or every model object, depending on exportFrom. When delSmallParts is 0 it
 * deletes parts that carry the internal marker user property, and it keeps only beams whose
 * catalog material type matches the chosen filter. Progress goes back through ReportProgress to
 * BackgroundWorkerProgressChanged, and BackgroundWorkerRunWorkerCompleted fills the bar when the
 * worker stops.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;

namespace CS_Investigating_cuts_and_niches_m034
{
    public partial class CSInvestigatingcutsandnichesm034Form : PluginFormBase
    {
        /// <summary>
        /// Runs off the UI thread and rebuilds data.inputParts on every run. Each early return
        /// skips PartHandler entirely, but RunWorkerCompleted still fires afterwards.
        /// </summary>
        private void BackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // A fresh list is created here so beams collected by an earlier run are not handed to
            // PartHandler a second time.
            data.inputParts = new List<Data.ScanBeam>();
            Model model = new Model();
            int count = 0;
            int progress = 0;
            // GetPluginData reads form controls, which belong to the UI thread, so the call is
            // marshalled with Invoke and the worker blocks until it returns. The result is the
            // same runSettings object that GetPluginData updates.
            runSettings = (PluginData)this.Invoke(new Func<PluginData>(GetPluginData));
            ModelObjectEnumerator objects = null;
            // Values 3 to 5 scan the current selection. Values 2 or less, including -1 when
            // comboBox1 has no selected item, scan the whole model.
            if (runSettings.exportFrom > 2)
            {
                objects = new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects();
                objects.SelectInstances = false;
                count = objects.GetSize();
                // With an empty selection the user is asked whether to continue. OK falls back to
                // scanning the whole model, and Cancel ends the run with nothing collected.
                if (count < 1)
                {
                    string message = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(p.vm(13884));
                    if (MessageBox.Show(message, this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                    {
                        return;
                    }
                    objects = model.GetModelObjectSelector().GetAllObjects();
                    objects.SelectInstances = false;
                    count = objects.GetSize();
                    // Even after the fallback, a model with no objects ends the run here.
                    if (count < 1)
                    {
                        return;
                    }
                }
            }
            else
            {
                objects = model.GetModelObjectSelector().GetAllObjects();
                objects.SelectInstances = false;
                count = objects.GetSize();
                // An empty model ends the run before any progress maximum is set.
                if (count < 1)
                {
                    return;
                }
            }
            // This first pass deletes every part whose internal user property equals the marker
            // value, so those parts are removed before the scan. Reset afterwards rewinds the same
            // enumerator, and the main loop walks it again from the start.
            if (runSettings.delSmallParts == 0)
            {
                while (objects.MoveNext())
                {
                    if (objects.Current is Part)
                    {
                        string udaValue = "";
                        // GetUserProperty returns false when the property is missing, so unmarked
                        // parts are never deleted.
                        if ((objects.Current as Part).GetUserProperty(Constants.internalUDAName, ref udaValue) && udaValue == Constants.internalUDAValue)
                        {
                            objects.Current.Delete();
                        }
                    }
                }
                objects.Reset();
            }
            // e.Argument must be this form type, as passed to RunWorkerAsync. Anything else makes
            // the cast throw before the scan starts.
            CSInvestigatingcutsandnichesm034Form form = (CSInvestigatingcutsandnichesm034Form)e.Argument;
            // The count passed to the UI here includes every object, not only beams. This matches
            // ReportProgress below, which is called once for each non-null object.
            form.Invoke(setProgresDelegate, new object[] { count });
            while (objects.MoveNext())
            {
                // Any exception raised while handling one object is swallowed, and the loop moves
                // on to the next object. If the throw comes before ReportProgress, that object's
                // progress step is lost.
                try
                {
                    // Cancellation is checked once per object. Returning here also skips
                    // PartHandler, so nothing collected so far is processed.
                    if (backgroundWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    if (objects.Current != null)
                    {
                        System.Type objectType = objects.Current.GetType();
                        // This is an exact type comparison, so classes derived from Beam are not
                        // matched, unlike an "is" test.
                        if (objectType == typeof(Beam))
                        {
                            objects.Current.Select();
                            MaterialItem materialItem = new MaterialItem();
                            // The beam's material string is looked up in the material catalog, and
                            // the item's Type supplies the concrete or steel category tested
                            // below.
                            materialItem.Select((objects.Current as Beam).Material.MaterialString);
                            MaterialItem.MaterialItemTypeEnum materialType = materialItem.Type;
                            // Because && binds tighter than ||, the test is: 0 or 3 with concrete,
                            // 1 or 4 with steel, or 2 or 5 with any material. For example,
                            // exportFrom 4 with a concrete beam fails all three clauses, so the
                            // beam is skipped but still counted for progress.
                            if ((runSettings.exportFrom == 0 || runSettings.exportFrom == 3) && materialType == MaterialItem.MaterialItemTypeEnum.MATERIAL_CONCRETE
                                || ((runSettings.exportFrom == 1 || runSettings.exportFrom == 4) && materialType == MaterialItem.MaterialItemTypeEnum.MATERIAL_STEEL
                                || (runSettings.exportFrom == 2 || runSettings.exportFrom == 5)))
                            {
                                Beam beam = objects.Current as Beam;
                                if (runSettings.delSmallParts == 0)
                                {
                                    // Besides the first pass, marked parts that are main parts of
                                    // this beam's sub-assemblies are deleted as well. GetMainPart
                                    // results that are not Parts are ignored.
                                    Assembly assembly = beam.GetAssembly();
                                    ArrayList subAssemblies = assembly.GetSubAssemblies();
                                    foreach (Assembly subAssembly in subAssemblies)
                                    {
                                        Part mainPart = subAssembly.GetMainPart() as Part;
                                        if (mainPart != null)
                                        {
                                            string udaValue = "";
                                            if (mainPart.GetUserProperty(Constants.internalUDAName, ref udaValue) && udaValue == Constants.internalUDAValue)
                                            {
                                                mainPart.Delete();
                                            }
                                        }
                                    }
                                }
                                // Only beams that passed the material filter reach the list
                                // PartHandler works on.
                                data.inputParts.Add(new Data.ScanBeam(beam));
                            }
                        }
                        // The value sent is a running object count, not a percentage. It can
                        // exceed the bar's maximum, which BackgroundWorkerProgressChanged deals
                        // with.
                        backgroundWorker.ReportProgress(progress++);
                    }
                }
                catch
                {
                }
            }
            // When no beam matched, PartHandler is never created.
            if (data.inputParts.Count < 1)
            {
                return;
            }
            // PartHandler receives the same data object whose inputParts list was just filled.
            PartHandler partHandler = new PartHandler(data);
            partHandler.HandleParts();
        }

        /// <summary>
        /// Setting Value outside the bar's Minimum..Maximum range throws. The catch then raises
        /// Maximum by one and retries. For example, with Maximum 10 and a report of 11, Maximum
        /// becomes 11 and Value is set to 11. A report two or more above Maximum still fails after
        /// the retry, and that failure is ignored.
        /// </summary>
        private void BackgroundWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                progressBar.Value = e.ProgressPercentage;
            }
            catch
            {
                try
                {
                    progressBar.Maximum += 1;
                    progressBar.Value = e.ProgressPercentage;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs after a normal finish, a cancellation, an early return or an exception from DoWork
        /// alike, so the bar is shown full in every case.
        /// </summary>
        private void BackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressBar.Value = progressBar.Maximum;
        }

        /// <summary>
        /// Builds the plugin data from the form. Each field takes the control's value only when its
        /// paired checkbox is ticked, and otherwise keeps the value already held in runSettings. The same
        /// object is reused between runs, so unticked fields carry over their earlier values.
        /// </summary>
        private PluginData GetPluginData()
        {
            // On the first run there is no earlier object, so a new PluginData supplies the values
            // for every unticked field.
            if (runSettings == null)
            {
                runSettings = new PluginData();
            }
            runSettings.cName = SelectString(textBox3.Text, runSettings.cName, checkBox12.Checked);
            runSettings.cClass = SelectString(textBox10.Text, runSettings.cClass, checkBox11.Checked);
            runSettings.cProfile = SelectString(profileTextBox1.Text, runSettings.cProfile, checkBox10.Checked);
            runSettings.cMaterial = SelectString(materialTextBox1.Text, runSettings.cMaterial, checkBox13.Checked);
            runSettings.chamferLength = SelectString(textBox17.Text, runSettings.chamferLength, checkBox25.Checked);
            runSettings.cPrefix = SelectString(textBox4.Text, runSettings.cPrefix, checkBox19.Checked);
            runSettings.cStartNumber = SelectString(textBox2.Text, runSettings.cStartNumber, checkBox18.Checked);
            runSettings.cAPrefix = SelectString(textBox54.Text, runSettings.cAPrefix, checkBox93.Checked);
            runSettings.cAStartNumber = SelectString(textBox53.Text, runSettings.cAStartNumber, checkBox92.Checked);
            runSettings.cComment = SelectString(textBox1.Text, runSettings.cComment, checkBox17.Checked);
            runSettings.cFilter = SelectInt(chamferFilterComboBox.SelectedIndex, runSettings.cFilter, checkBox98.Checked);
            runSettings.nName = SelectString(textBox7.Text, runSettings.nName, checkBox16.Checked);
            runSettings.nClass = SelectString(textBox9.Text, runSettings.nClass, checkBox15.Checked);
            runSettings.nProfile = SelectString(profileTextBox2.Text, runSettings.nProfile, checkBox24.Checked);
            runSettings.nMaterial = SelectString(materialTextBox2.Text, runSettings.nMaterial, checkBox23.Checked);
            runSettings.notchLength = SelectString(textBox18.Text, runSettings.notchLength, checkBox26.Checked);
            runSettings.nPrefix = SelectString(textBox8.Text, runSettings.nPrefix, checkBox22.Checked);
            runSettings.nStartNumber = SelectString(textBox6.Text, runSettings.nStartNumber, checkBox21.Checked);
            runSettings.nAPrefix = SelectString(textBox55.Text, runSettings.nAPrefix, checkBox94.Checked);
            runSettings.nAStartNumber = SelectString(textBox56.Text, runSettings.nAStartNumber, checkBox95.Checked);
            runSettings.nComment = SelectString(textBox5.Text, runSettings.nComment, checkBox20.Checked);
            runSettings.nFilter = SelectInt(notchFilterComboBox.SelectedIndex, runSettings.nFilter, checkBox100.Checked);
            runSettings.narName = SelectString(textBox19.Text, runSettings.narName, checkBox29.Checked);
            runSettings.narClass = SelectString(textBox20.Text, runSettings.narClass, checkBox31.Checked);
            runSettings.narProfile = SelectString(profileTextBox3.Text, runSettings.narProfile, checkBox30.Checked);
            runSettings.narMaterial = SelectString(materialTextBox3.Text, runSettings.narMaterial, checkBox32.Checked);
            runSettings.narLength = SelectString(textBox24.Text, runSettings.narLength, checkBox36.Checked);
            runSettings.narPrefix = SelectString(textBox22.Text, runSettings.narPrefix, checkBox34.Checked);
            runSettings.narStartNum = SelectString(textBox23.Text, runSettings.narStartNum, checkBox35.Checked);
            runSettings.narAPrefix = SelectString(textBox58.Text, runSettings.narAPrefix, checkBox97.Checked);
            runSettings.narAStartNum = SelectString(textBox57.Text, runSettings.narAStartNum, checkBox96.Checked);
            runSettings.narComment = SelectString(textBox21.Text, runSettings.narComment, checkBox33.Checked);
            runSettings.narFilter = SelectInt(narrowingFilterComboBox.SelectedIndex, runSettings.narFilter, checkBox99.Checked);
            // The SelectedIndex of comboBox1 decides which objects are scanned and which materials
            // are accepted in BackgroundWorkerDoWork.
            runSettings.exportFrom = SelectInt(comboBox1.SelectedIndex, runSettings.exportFrom, checkBox14.Checked);
            runSettings.partAdd = SelectInt(comboBox5.SelectedIndex, runSettings.partAdd, checkBox27.Checked);
            // An index of 0 turns on the deletion of parts marked with the internal user property
            // during the scan.
            runSettings.delSmallParts = SelectInt(comboBox6.SelectedIndex, runSettings.delSmallParts, checkBox28.Checked);
            runSettings.idUDA = SelectString(textBox26.Text, runSettings.idUDA, checkBox40.Checked);
            runSettings.heightUDA = SelectString(textBox27.Text, runSettings.heightUDA, checkBox39.Checked);
            runSettings.widthUDA = SelectString(textBox28.Text, runSettings.widthUDA, checkBox38.Checked);
            runSettings.lengthUDA = SelectString(textBox25.Text, runSettings.lengthUDA, checkBox37.Checked);
            runSettings.UDA1Name = SelectString(textBox11.Text, runSettings.UDA1Name, checkBox1.Checked);
            runSettings.UDA1Type = SelectInt(comboBox2.SelectedIndex, runSettings.UDA1Type, checkBox2.Checked);
            runSettings.UDA1Value = SelectString(textBox12.Text, runSettings.UDA1Value, checkBox3.Checked);
            runSettings.UDA1Part = SelectInt(comboBox19.SelectedIndex, runSettings.UDA1Part, checkBox78.Checked);
            runSettings.UDA2Name = SelectString(textBox14.Text, runSettings.UDA2Name, checkBox6.Checked);
            runSettings.UDA2Type = SelectInt(comboBox3.SelectedIndex, runSettings.UDA2Type, checkBox5.Checked);
            runSettings.UDA2Value = SelectString(textBox13.Text, runSettings.UDA2Value, checkBox4.Checked);
            runSettings.UDA2Part = SelectInt(comboBox21.SelectedIndex, runSettings.UDA2Part, checkBox79.Checked);
            runSettings.UDA3Name = SelectString(textBox15.Text, runSettings.UDA3Name, checkBox8.Checked);
            runSettings.UDA3Type = SelectInt(comboBox4.SelectedIndex, runSettings.UDA3Type, checkBox7.Checked);
            runSettings.UDA3Value = SelectString(textBox16.Text, runSettings.UDA3Value, checkBox9.Checked);
            runSettings.UDA3Part = SelectInt(comboBox23.SelectedIndex, runSettings.UDA3Part, checkBox81.Checked);
            runSettings.UDA4Name = SelectString(textBox33.Text, runSettings.UDA4Name, checkBox47.Checked);
            runSettings.UDA4Type = SelectInt(comboBox9.SelectedIndex, runSettings.UDA4Type, checkBox48.Checked);
            runSettings.UDA4Value = SelectString(textBox34.Text, runSettings.UDA4Value, checkBox49.Checked);
            runSettings.UDA4Part = SelectInt(comboBox22.SelectedIndex, runSettings.UDA4Part, checkBox80.Checked);
            runSettings.UDA5Name = SelectString(textBox31.Text, runSettings.UDA5Name, checkBox44.Checked);
            runSettings.UDA5Type = SelectInt(comboBox8.SelectedIndex, runSettings.UDA5Type, checkBox45.Checked);
            runSettings.UDA5Value = SelectString(textBox32.Text, runSettings.UDA5Value, checkBox46.Checked);
            runSettings.UDA5Part = SelectInt(comboBox27.SelectedIndex, runSettings.UDA5Part, checkBox85.Checked);
            runSettings.UDA6Name = SelectString(textBox29.Text, runSettings.UDA6Name, checkBox41.Checked);
            runSettings.UDA6Type = SelectInt(comboBox7.SelectedIndex, runSettings.UDA6Type, checkBox42.Checked);
            runSettings.UDA6Value = SelectString(textBox30.Text, runSettings.UDA6Value, checkBox43.Checked);
            runSettings.UDA6Part = SelectInt(comboBox26.SelectedIndex, runSettings.UDA6Part, checkBox84.Checked);
            runSettings.UDA7Name = SelectString(textBox39.Text, runSettings.UDA7Name, checkBox56.Checked);
            runSettings.UDA7Type = SelectInt(comboBox12.SelectedIndex, runSettings.UDA7Type, checkBox57.Checked);
            runSettings.UDA7Value = SelectString(textBox40.Text, runSettings.UDA7Value, checkBox58.Checked);
            runSettings.UDA7Part = SelectInt(comboBox25.SelectedIndex, runSettings.UDA7Part, checkBox83.Checked);
            runSettings.UDA8Name = SelectString(textBox37.Text, runSettings.UDA8Name, checkBox53.Checked);
            runSettings.UDA8Type = SelectInt(comboBox11.SelectedIndex, runSettings.UDA8Type, checkBox54.Checked);
            runSettings.UDA8Value = SelectString(textBox38.Text, runSettings.UDA8Value, checkBox55.Checked);
            runSettings.UDA8Part = SelectInt(comboBox24.SelectedIndex, runSettings.UDA8Part, checkBox82.Checked);
            runSettings.UDA9Name = SelectString(textBox35.Text, runSettings.UDA9Name, checkBox50.Checked);
            runSettings.UDA9Type = SelectInt(comboBox10.SelectedIndex, runSettings.UDA9Type, checkBox51.Checked);
            runSettings.UDA9Value = SelectString(textBox36.Text, runSettings.UDA9Value, checkBox52.Checked);
            runSettings.UDA9Part = SelectInt(comboBox20.SelectedIndex, runSettings.UDA9Part, checkBox77.Checked);
            runSettings.UDA10Name = SelectString(textBox46.Text, runSettings.UDA10Name, checkBox65.Checked);
            runSettings.UDA10Type = SelectInt(comboBox15.SelectedIndex, runSettings.UDA10Type, checkBox66.Checked);
            runSettings.UDA10Value = SelectString(textBox47.Text, runSettings.UDA10Value, checkBox67.Checked);
            runSettings.UDA10Part = SelectInt(comboBox33.SelectedIndex, runSettings.UDA10Part, checkBox91.Checked);
            runSettings.UDA11Name = SelectString(textBox44.Text, runSettings.UDA11Name, checkBox62.Checked);
            runSettings.UDA11Type = SelectInt(comboBox14.SelectedIndex, runSettings.UDA11Type, checkBox63.Checked);
            runSettings.UDA11Value = SelectString(textBox45.Text, runSettings.UDA11Value, checkBox64.Checked);
            runSettings.UDA11Part = SelectInt(comboBox32.SelectedIndex, runSettings.UDA11Part, checkBox90.Checked);
            runSettings.UDA12Name = SelectString(textBox42.Text, runSettings.UDA12Name, checkBox59.Checked);
            runSettings.UDA12Type = SelectInt(comboBox13.SelectedIndex, runSettings.UDA12Type, checkBox60.Checked);
            runSettings.UDA12Value = SelectString(textBox43.Text, runSettings.UDA12Value, checkBox61.Checked);
            runSettings.UDA12Part = SelectInt(comboBox31.SelectedIndex, runSettings.UDA12Part, checkBox89.Checked);
            runSettings.UDA13Name = SelectString(textBox49.Text, runSettings.UDA13Name, checkBox68.Checked);
            runSettings.UDA13Type = SelectInt(comboBox16.SelectedIndex, runSettings.UDA13Type, checkBox69.Checked);
            runSettings.UDA13Value = SelectString(textBox41.Text, runSettings.UDA13Value, checkBox70.Checked);
            runSettings.UDA13Part = SelectInt(comboBox30.SelectedIndex, runSettings.UDA13Part, checkBox88.Checked);
            runSettings.UDA14Name = SelectString(textBox52.Text, runSettings.UDA14Name, checkBox74.Checked);
            runSettings.UDA14Type = SelectInt(comboBox18.SelectedIndex, runSettings.UDA14Type, checkBox75.Checked);
            runSettings.UDA14Value = SelectString(textBox48.Text, runSettings.UDA14Value, checkBox76.Checked);
            runSettings.UDA14Part = SelectInt(comboBox29.SelectedIndex, runSettings.UDA14Part, checkBox87.Checked);
            runSettings.UDA15Name = SelectString(textBox50.Text, runSettings.UDA15Name, checkBox71.Checked);
            runSettings.UDA15Type = SelectInt(comboBox17.SelectedIndex, runSettings.UDA15Type, checkBox72.Checked);
            runSettings.UDA15Value = SelectString(textBox51.Text, runSettings.UDA15Value, checkBox73.Checked);
            runSettings.UDA15Part = SelectInt(comboBox28.SelectedIndex, runSettings.UDA15Part, checkBox86.Checked);
            return runSettings;
        }

        /// <summary>
        /// The three Select helpers are plain conditionals: they return the new value when useNew
        /// is true and the old one otherwise. For example, SelectInt(4, 1, false) returns 1.
        /// </summary>
        private string SelectString(string newValue, string oldValue, bool useNew)
        {
            return useNew ? newValue : oldValue;
        }

        private int SelectInt(int newValue, int oldValue, bool useNew)
        {
            return useNew ? newValue : oldValue;
        }

        private double SelectDouble(double newValue, double oldValue, bool useNew)
        {
            return useNew ? newValue : oldValue;
        }

        /// <summary>
        /// A negative index, such as the -1 of a combo box with nothing selected, maps to ALL. Any
        /// other index is cast directly, so the enum's underlying values must line up with the
        /// order of the combo box items. For example, index 2 becomes the member whose value is 2.
        /// </summary>
        private Constants.extraUDATypes ConvertUDAPartTypeToPluginData(int index)
        {
            if (index < 0)
            {
                return Constants.extraUDATypes.ALL;
            }
            else
            {
                return (Constants.extraUDATypes)index;
            }
        }

        /// <summary>
        /// Overrides the form's dispose so the designer components container is released together
        /// with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is disposed only on an explicit dispose, not during finalisation. The base
                // class still disposes the designer components afterwards.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
