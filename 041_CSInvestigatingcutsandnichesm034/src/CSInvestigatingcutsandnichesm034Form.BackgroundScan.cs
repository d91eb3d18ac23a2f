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
        private void BackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            data.inputParts = new List<Data.ScanBeam>();
            Model model = new Model();
            int count = 0;
            int progress = 0;
            aw = (PluginData)this.Invoke(new Func<PluginData>(GetPluginData));
            ModelObjectEnumerator objects = null;
            // Values 3 to 5 work on the current selection, and lower values scan the whole model.
            // The same index also drives the material filter further down.
            if (aw.exportFrom > 2)
            {
                objects = new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects();
                objects.SelectInstances = false;
                count = objects.GetSize();
                // With an empty selection the user may widen the scope to the whole model with OK
                // or stop with Cancel. On Cancel the method returns before the progress bar range
                // is set, so no parts are handed on.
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
                if (count < 1)
                {
                    return;
                }
            }
            // Index 0 of the delete option means earlier generated helper parts are removed before
            // scanning. A part counts as generated only when the internal UDA both exists and
            // holds the internal value, so parts without the attribute are kept.
            if (aw.delSmallParts == 0)
            {
                while (objects.MoveNext())
                {
                    if (objects.Current is Part)
                    {
                        string udaValue = "";
                        if ((objects.Current as Part).GetUserProperty(Constants.internalUDAName, ref udaValue) && udaValue == Constants.internalUDAValue)
                        {
                            objects.Current.Delete();
                        }
                    }
                }
                // Reset rewinds the enumerator so the same objects are walked again in the main
                // loop. Without it the second MoveNext loop would start at the end and collect
                // nothing.
                objects.Reset();
            }
            // The form is taken from the worker argument, not from this instance, and Invoke
            // marshals the progress maximum onto the UI thread. count is the size before any
            // deletions, so the bar can run short of its maximum.
            CSInvestigatingcutsandnichesm034Form form = (CSInvestigatingcutsandnichesm034Form)e.Argument;
            form.Invoke(setProgresDelegate, new object[] { count });
            while (objects.MoveNext())
            {
                // Each object is wrapped in its own try so that one failing object, for example a
                // bad material lookup or a failed delete, is skipped without stopping the scan.
                // Because the catch is empty, such failures leave no trace.
                try
                {
                    // Cancellation is checked once per object, so a cancelled run stops between
                    // beams and skips the part handler entirely.
                    if (backgroundWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    if (objects.Current != null)
                    {
                        System.Type objectType = objects.Current.GetType();
                        // An exact type match is used, so objects of types derived from Beam are
                        // not collected.
                        if (objectType == typeof(Beam))
                        {
                            // Selecting the object refreshes its data from the model before
                            // Material is read.
                            objects.Current.Select();
                            MaterialItem materialItem = new MaterialItem();
                            materialItem.Select((objects.Current as Beam).Material.MaterialString);
                            MaterialItem.MaterialItemTypeEnum materialType = materialItem.Type;
                            // exportFrom selects a material filter: 0 and 3 keep concrete beams, 1
                            // and 4 keep steel beams, 2 and 5 keep beams of any material. Values
                            // above 2 are the selection-based variants of the same three filters.
                            if ((aw.exportFrom == 0 || aw.exportFrom == 3) && materialType == MaterialItem.MaterialItemTypeEnum.MATERIAL_CONCRETE
                                || ((aw.exportFrom == 1 || aw.exportFrom == 4) && materialType == MaterialItem.MaterialItemTypeEnum.MATERIAL_STEEL
                                || (aw.exportFrom == 2 || aw.exportFrom == 5)))
                            {
                                Beam beam = objects.Current as Beam;
                                if (aw.delSmallParts == 0)
                                {
                                    // Helper parts can also sit as sub-assemblies under the beam's
                                    // assembly, so they are cleared here per beam as well as in
                                    // the model-wide pass above.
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
                                data.inputParts.Add(new Data.ScanBeam(beam));
                            }
                        }
                        // Progress is reported for every non-null object, whether or not it passed
                        // the filter, so the bar tracks objects scanned rather than beams
                        // collected.
                        backgroundWorker.ReportProgress(progress++);
                    }
                }
                catch
                {
                }
            }
            // When no beam passed the filters the part handler is never created.
            if (data.inputParts.Count < 1)
            {
                return;
            }
            PartHandler partHandler = new PartHandler(data);
            partHandler.HandleParts();
        }

        private void BackgroundWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The reported value can exceed the bar's Maximum, because progress counts objects and
            // the maximum was fixed before the scan. Raising Maximum by one on failure keeps the
            // bar moving instead of raising an error on the UI thread. Any second failure is
            // swallowed.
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

        private void BackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on completion, cancel or early return alike, so the bar is always shown as full
            // at the end.
            progressBar.Value = progressBar.Maximum;
        }

        /// <summary>
        /// Builds the plugin data from the form. Each field takes the control's value only when its
        /// paired checkbox is ticked, and otherwise keeps the value already held in aw. The same
        /// object is reused between runs, so unticked fields carry over their earlier values.
        /// </summary>
        private PluginData GetPluginData()
        {
            if (aw == null)
            {
                aw = new PluginData();
            }
            aw.cName = SelectString(textBox3.Text, aw.cName, checkBox12.Checked);
            aw.cClass = SelectString(textBox10.Text, aw.cClass, checkBox11.Checked);
            aw.cProfile = SelectString(profileTextBox1.Text, aw.cProfile, checkBox10.Checked);
            aw.cMaterial = SelectString(materialTextBox1.Text, aw.cMaterial, checkBox13.Checked);
            aw.chamferLength = SelectString(textBox17.Text, aw.chamferLength, checkBox25.Checked);
            aw.cPrefix = SelectString(textBox4.Text, aw.cPrefix, checkBox19.Checked);
            aw.cStartNumber = SelectString(textBox2.Text, aw.cStartNumber, checkBox18.Checked);
            aw.cAPrefix = SelectString(textBox54.Text, aw.cAPrefix, checkBox93.Checked);
            aw.cAStartNumber = SelectString(textBox53.Text, aw.cAStartNumber, checkBox92.Checked);
            aw.cComment = SelectString(textBox1.Text, aw.cComment, checkBox17.Checked);
            // SelectedIndex is -1 when nothing is chosen in a combo box, and that -1 is stored as
            // it stands whenever the box is ticked.
            aw.cFilter = SelectInt(chamferFilterComboBox.SelectedIndex, aw.cFilter, checkBox98.Checked);
            aw.nName = SelectString(textBox7.Text, aw.nName, checkBox16.Checked);
            aw.nClass = SelectString(textBox9.Text, aw.nClass, checkBox15.Checked);
            aw.nProfile = SelectString(profileTextBox2.Text, aw.nProfile, checkBox24.Checked);
            aw.nMaterial = SelectString(materialTextBox2.Text, aw.nMaterial, checkBox23.Checked);
            aw.notchLength = SelectString(textBox18.Text, aw.notchLength, checkBox26.Checked);
            aw.nPrefix = SelectString(textBox8.Text, aw.nPrefix, checkBox22.Checked);
            aw.nStartNumber = SelectString(textBox6.Text, aw.nStartNumber, checkBox21.Checked);
            aw.nAPrefix = SelectString(textBox55.Text, aw.nAPrefix, checkBox94.Checked);
            aw.nAStartNumber = SelectString(textBox56.Text, aw.nAStartNumber, checkBox95.Checked);
            aw.nComment = SelectString(textBox5.Text, aw.nComment, checkBox20.Checked);
            aw.nFilter = SelectInt(notchFilterComboBox.SelectedIndex, aw.nFilter, checkBox100.Checked);
            aw.narName = SelectString(textBox19.Text, aw.narName, checkBox29.Checked);
            aw.narClass = SelectString(textBox20.Text, aw.narClass, checkBox31.Checked);
            aw.narProfile = SelectString(profileTextBox3.Text, aw.narProfile, checkBox30.Checked);
            aw.narMaterial = SelectString(materialTextBox3.Text, aw.narMaterial, checkBox32.Checked);
            aw.narLength = SelectString(textBox24.Text, aw.narLength, checkBox36.Checked);
            aw.narPrefix = SelectString(textBox22.Text, aw.narPrefix, checkBox34.Checked);
            aw.narStartNum = SelectString(textBox23.Text, aw.narStartNum, checkBox35.Checked);
            aw.narAPrefix = SelectString(textBox58.Text, aw.narAPrefix, checkBox97.Checked);
            aw.narAStartNum = SelectString(textBox57.Text, aw.narAStartNum, checkBox96.Checked);
            aw.narComment = SelectString(textBox21.Text, aw.narComment, checkBox33.Checked);
            aw.narFilter = SelectInt(narrowingFilterComboBox.SelectedIndex, aw.narFilter, checkBox99.Checked);
            // exportFrom comes from the combo box index, so the index order in the list decides
            // both the scope and the material filter used in the worker.
            aw.exportFrom = SelectInt(comboBox1.SelectedIndex, aw.exportFrom, checkBox14.Checked);
            aw.partAdd = SelectInt(comboBox5.SelectedIndex, aw.partAdd, checkBox27.Checked);
            aw.delSmallParts = SelectInt(comboBox6.SelectedIndex, aw.delSmallParts, checkBox28.Checked);
            aw.idUDA = SelectString(textBox26.Text, aw.idUDA, checkBox40.Checked);
            aw.heightUDA = SelectString(textBox27.Text, aw.heightUDA, checkBox39.Checked);
            aw.widthUDA = SelectString(textBox28.Text, aw.widthUDA, checkBox38.Checked);
            aw.lengthUDA = SelectString(textBox25.Text, aw.lengthUDA, checkBox37.Checked);
            aw.UDA1Name = SelectString(textBox11.Text, aw.UDA1Name, checkBox1.Checked);
            aw.UDA1Type = SelectInt(comboBox2.SelectedIndex, aw.UDA1Type, checkBox2.Checked);
            aw.UDA1Value = SelectString(textBox12.Text, aw.UDA1Value, checkBox3.Checked);
            aw.UDA1Part = SelectInt(comboBox19.SelectedIndex, aw.UDA1Part, checkBox78.Checked);
            aw.UDA2Name = SelectString(textBox14.Text, aw.UDA2Name, checkBox6.Checked);
            aw.UDA2Type = SelectInt(comboBox3.SelectedIndex, aw.UDA2Type, checkBox5.Checked);
            aw.UDA2Value = SelectString(textBox13.Text, aw.UDA2Value, checkBox4.Checked);
            aw.UDA2Part = SelectInt(comboBox21.SelectedIndex, aw.UDA2Part, checkBox79.Checked);
            aw.UDA3Name = SelectString(textBox15.Text, aw.UDA3Name, checkBox8.Checked);
            aw.UDA3Type = SelectInt(comboBox4.SelectedIndex, aw.UDA3Type, checkBox7.Checked);
            aw.UDA3Value = SelectString(textBox16.Text, aw.UDA3Value, checkBox9.Checked);
            aw.UDA3Part = SelectInt(comboBox23.SelectedIndex, aw.UDA3Part, checkBox81.Checked);
            aw.UDA4Name = SelectString(textBox33.Text, aw.UDA4Name, checkBox47.Checked);
            aw.UDA4Type = SelectInt(comboBox9.SelectedIndex, aw.UDA4Type, checkBox48.Checked);
            aw.UDA4Value = SelectString(textBox34.Text, aw.UDA4Value, checkBox49.Checked);
            aw.UDA4Part = SelectInt(comboBox22.SelectedIndex, aw.UDA4Part, checkBox80.Checked);
            aw.UDA5Name = SelectString(textBox31.Text, aw.UDA5Name, checkBox44.Checked);
            aw.UDA5Type = SelectInt(comboBox8.SelectedIndex, aw.UDA5Type, checkBox45.Checked);
            aw.UDA5Value = SelectString(textBox32.Text, aw.UDA5Value, checkBox46.Checked);
            aw.UDA5Part = SelectInt(comboBox27.SelectedIndex, aw.UDA5Part, checkBox85.Checked);
            aw.UDA6Name = SelectString(textBox29.Text, aw.UDA6Name, checkBox41.Checked);
            aw.UDA6Type = SelectInt(comboBox7.SelectedIndex, aw.UDA6Type, checkBox42.Checked);
            aw.UDA6Value = SelectString(textBox30.Text, aw.UDA6Value, checkBox43.Checked);
            aw.UDA6Part = SelectInt(comboBox26.SelectedIndex, aw.UDA6Part, checkBox84.Checked);
            aw.UDA7Name = SelectString(textBox39.Text, aw.UDA7Name, checkBox56.Checked);
            aw.UDA7Type = SelectInt(comboBox12.SelectedIndex, aw.UDA7Type, checkBox57.Checked);
            aw.UDA7Value = SelectString(textBox40.Text, aw.UDA7Value, checkBox58.Checked);
            aw.UDA7Part = SelectInt(comboBox25.SelectedIndex, aw.UDA7Part, checkBox83.Checked);
            aw.UDA8Name = SelectString(textBox37.Text, aw.UDA8Name, checkBox53.Checked);
            aw.UDA8Type = SelectInt(comboBox11.SelectedIndex, aw.UDA8Type, checkBox54.Checked);
            aw.UDA8Value = SelectString(textBox38.Text, aw.UDA8Value, checkBox55.Checked);
            aw.UDA8Part = SelectInt(comboBox24.SelectedIndex, aw.UDA8Part, checkBox82.Checked);
            aw.UDA9Name = SelectString(textBox35.Text, aw.UDA9Name, checkBox50.Checked);
            aw.UDA9Type = SelectInt(comboBox10.SelectedIndex, aw.UDA9Type, checkBox51.Checked);
            aw.UDA9Value = SelectString(textBox36.Text, aw.UDA9Value, checkBox52.Checked);
            aw.UDA9Part = SelectInt(comboBox20.SelectedIndex, aw.UDA9Part, checkBox77.Checked);
            aw.UDA10Name = SelectString(textBox46.Text, aw.UDA10Name, checkBox65.Checked);
            aw.UDA10Type = SelectInt(comboBox15.SelectedIndex, aw.UDA10Type, checkBox66.Checked);
            aw.UDA10Value = SelectString(textBox47.Text, aw.UDA10Value, checkBox67.Checked);
            aw.UDA10Part = SelectInt(comboBox33.SelectedIndex, aw.UDA10Part, checkBox91.Checked);
            aw.UDA11Name = SelectString(textBox44.Text, aw.UDA11Name, checkBox62.Checked);
            aw.UDA11Type = SelectInt(comboBox14.SelectedIndex, aw.UDA11Type, checkBox63.Checked);
            aw.UDA11Value = SelectString(textBox45.Text, aw.UDA11Value, checkBox64.Checked);
            aw.UDA11Part = SelectInt(comboBox32.SelectedIndex, aw.UDA11Part, checkBox90.Checked);
            aw.UDA12Name = SelectString(textBox42.Text, aw.UDA12Name, checkBox59.Checked);
            aw.UDA12Type = SelectInt(comboBox13.SelectedIndex, aw.UDA12Type, checkBox60.Checked);
            aw.UDA12Value = SelectString(textBox43.Text, aw.UDA12Value, checkBox61.Checked);
            aw.UDA12Part = SelectInt(comboBox31.SelectedIndex, aw.UDA12Part, checkBox89.Checked);
            aw.UDA13Name = SelectString(textBox49.Text, aw.UDA13Name, checkBox68.Checked);
            aw.UDA13Type = SelectInt(comboBox16.SelectedIndex, aw.UDA13Type, checkBox69.Checked);
            aw.UDA13Value = SelectString(textBox41.Text, aw.UDA13Value, checkBox70.Checked);
            aw.UDA13Part = SelectInt(comboBox30.SelectedIndex, aw.UDA13Part, checkBox88.Checked);
            aw.UDA14Name = SelectString(textBox52.Text, aw.UDA14Name, checkBox74.Checked);
            aw.UDA14Type = SelectInt(comboBox18.SelectedIndex, aw.UDA14Type, checkBox75.Checked);
            aw.UDA14Value = SelectString(textBox48.Text, aw.UDA14Value, checkBox76.Checked);
            aw.UDA14Part = SelectInt(comboBox29.SelectedIndex, aw.UDA14Part, checkBox87.Checked);
            aw.UDA15Name = SelectString(textBox50.Text, aw.UDA15Name, checkBox71.Checked);
            aw.UDA15Type = SelectInt(comboBox17.SelectedIndex, aw.UDA15Type, checkBox72.Checked);
            aw.UDA15Value = SelectString(textBox51.Text, aw.UDA15Value, checkBox73.Checked);
            aw.UDA15Part = SelectInt(comboBox28.SelectedIndex, aw.UDA15Part, checkBox86.Checked);
            return aw;
        }

        /// <summary>
        /// Returns newValue only when useNew is true. For example, useNew false with an old value
        /// "A" keeps "A".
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

        private Constants.extraUDATypes ConvertUDAPartTypeToPluginData(int index)
        {
            // A negative index, such as -1 for an empty combo box, maps to ALL. Any other index is
            // cast directly, so it must match the enum order. An index past the last member still
            // casts to an unnamed enum value.
            if (index < 0)
            {
                return Constants.extraUDATypes.ALL;
            }
            else
            {
                return (Constants.extraUDATypes)index;
            }
        }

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
