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
            aw = GetPluginData();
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
                    if (bn.CancellationPending)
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
                        bn.ReportProgress(progress++);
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
                bm.Value = e.ProgressPercentage;
            }
            catch
            {
                try
                {
                    bm.Maximum += 1;
                    bm.Value = e.ProgressPercentage;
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
            bm.Value = bm.Maximum;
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
            aw.cName = SelectString(bz.Text, aw.cName, dy.Checked);
            aw.cClass = SelectString(cy.Text, aw.cClass, dx.Checked);
            aw.cProfile = SelectString(ce.Text, aw.cProfile, dw.Checked);
            aw.cMaterial = SelectString(cf.Text, aw.cMaterial, dz.Checked);
            aw.chamferLength = SelectString(en.Text, aw.chamferLength, em.Checked);
            aw.cPrefix = SelectString(cb.Text, aw.cPrefix, ef.Checked);
            aw.cStartNumber = SelectString(bx.Text, aw.cStartNumber, ee.Checked);
            aw.cAPrefix = SelectString(kx.Text, aw.cAPrefix, kw.Checked);
            aw.cAStartNumber = SelectString(ku.Text, aw.cAStartNumber, kt.Checked);
            aw.cComment = SelectString(bs.Text, aw.cComment, ed.Checked);
            // SelectedIndex is -1 when nothing is chosen in a combo box, and that -1 is stored as
            // it stands whenever the box is ticked.
            aw.cFilter = SelectInt(li.SelectedIndex, aw.cFilter, lk.Checked);
            aw.nName = SelectString(cq.Text, aw.nName, ec.Checked);
            aw.nClass = SelectString(ct.Text, aw.nClass, eb.Checked);
            aw.nProfile = SelectString(cv.Text, aw.nProfile, ek.Checked);
            aw.nMaterial = SelectString(cw.Text, aw.nMaterial, ej.Checked);
            aw.notchLength = SelectString(eq.Text, aw.notchLength, ep.Checked);
            aw.nPrefix = SelectString(cs.Text, aw.nPrefix, ei.Checked);
            aw.nStartNumber = SelectString(cp.Text, aw.nStartNumber, eh.Checked);
            aw.nAPrefix = SelectString(la.Text, aw.nAPrefix, kz.Checked);
            aw.nAStartNumber = SelectString(lc.Text, aw.nAStartNumber, lb.Checked);
            aw.nComment = SelectString(ck.Text, aw.nComment, eg.Checked);
            aw.nFilter = SelectInt(lq.SelectedIndex, aw.nFilter, lp.Checked);
            aw.narName = SelectString(fa.Text, aw.narName, fb.Checked);
            aw.narClass = SelectString(fj.Text, aw.narClass, fi.Checked);
            aw.narProfile = SelectString(fg.Text, aw.narProfile, ff.Checked);
            aw.narMaterial = SelectString(fn.Text, aw.narMaterial, fm.Checked);
            aw.narLength = SelectString(fy.Text, aw.narLength, fx.Checked);
            aw.narPrefix = SelectString(ft.Text, aw.narPrefix, fs.Checked);
            aw.narStartNum = SelectString(fv.Text, aw.narStartNum, fu.Checked);
            aw.narAPrefix = SelectString(lh.Text, aw.narAPrefix, lg.Checked);
            aw.narAStartNum = SelectString(le.Text, aw.narAStartNum, ld.Checked);
            aw.narComment = SelectString(fq.Text, aw.narComment, fp.Checked);
            aw.narFilter = SelectInt(ln.SelectedIndex, aw.narFilter, lm.Checked);
            // exportFrom comes from the combo box index, so the index order in the list decides
            // both the scope and the material filter used in the worker.
            aw.exportFrom = SelectInt(bo.SelectedIndex, aw.exportFrom, ea.Checked);
            aw.partAdd = SelectInt(et.SelectedIndex, aw.partAdd, es.Checked);
            aw.delSmallParts = SelectInt(ew.SelectedIndex, aw.delSmallParts, ev.Checked);
            aw.idUDA = SelectString(gl.Text, aw.idUDA, ge.Checked);
            aw.heightUDA = SelectString(gm.Text, aw.heightUDA, gd.Checked);
            aw.widthUDA = SelectString(gn.Text, aw.widthUDA, gc.Checked);
            aw.lengthUDA = SelectString(gg.Text, aw.lengthUDA, gb.Checked);
            aw.UDA1Name = SelectString(dc.Text, aw.UDA1Name, db.Checked);
            aw.UDA1Type = SelectInt(da.SelectedIndex, aw.UDA1Type, dd.Checked);
            aw.UDA1Value = SelectString(df.Text, aw.UDA1Value, de.Checked);
            aw.UDA1Part = SelectInt(jo.SelectedIndex, aw.UDA1Part, js.Checked);
            aw.UDA2Name = SelectString(dl.Text, aw.UDA2Name, dk.Checked);
            aw.UDA2Type = SelectInt(dj.SelectedIndex, aw.UDA2Type, di.Checked);
            aw.UDA2Value = SelectString(dh.Text, aw.UDA2Value, dg.Checked);
            aw.UDA2Part = SelectInt(ju.SelectedIndex, aw.UDA2Part, jt.Checked);
            aw.UDA3Name = SelectString(dq.Text, aw.UDA3Name, dp.Checked);
            aw.UDA3Type = SelectInt(dn.SelectedIndex, aw.UDA3Type, dm.Checked);
            aw.UDA3Value = SelectString(ds.Text, aw.UDA3Value, dr.Checked);
            aw.UDA3Part = SelectInt(jy.SelectedIndex, aw.UDA3Part, jx.Checked);
            aw.UDA4Name = SelectString(hb.Text, aw.UDA4Name, ha.Checked);
            aw.UDA4Type = SelectInt(hd.SelectedIndex, aw.UDA4Type, hc.Checked);
            aw.UDA4Value = SelectString(hf.Text, aw.UDA4Value, he.Checked);
            aw.UDA4Part = SelectInt(jw.SelectedIndex, aw.UDA4Part, jv.Checked);
            aw.UDA5Name = SelectString(gv.Text, aw.UDA5Name, gu.Checked);
            aw.UDA5Type = SelectInt(gx.SelectedIndex, aw.UDA5Type, gw.Checked);
            aw.UDA5Value = SelectString(gz.Text, aw.UDA5Value, gy.Checked);
            aw.UDA5Part = SelectInt(kg.SelectedIndex, aw.UDA5Part, kf.Checked);
            aw.UDA6Name = SelectString(gp.Text, aw.UDA6Name, go.Checked);
            aw.UDA6Type = SelectInt(gr.SelectedIndex, aw.UDA6Type, gq.Checked);
            aw.UDA6Value = SelectString(gt.Text, aw.UDA6Value, gs.Checked);
            aw.UDA6Part = SelectInt(ke.SelectedIndex, aw.UDA6Part, kd.Checked);
            aw.UDA7Name = SelectString(ht.Text, aw.UDA7Name, hs.Checked);
            aw.UDA7Type = SelectInt(hv.SelectedIndex, aw.UDA7Type, hu.Checked);
            aw.UDA7Value = SelectString(hx.Text, aw.UDA7Value, hw.Checked);
            aw.UDA7Part = SelectInt(kc.SelectedIndex, aw.UDA7Part, kb.Checked);
            aw.UDA8Name = SelectString(hn.Text, aw.UDA8Name, hm.Checked);
            aw.UDA8Type = SelectInt(hp.SelectedIndex, aw.UDA8Type, ho.Checked);
            aw.UDA8Value = SelectString(hr.Text, aw.UDA8Value, hq.Checked);
            aw.UDA8Part = SelectInt(ka.SelectedIndex, aw.UDA8Part, jz.Checked);
            aw.UDA9Name = SelectString(hh.Text, aw.UDA9Name, hg.Checked);
            aw.UDA9Type = SelectInt(hj.SelectedIndex, aw.UDA9Type, hi.Checked);
            aw.UDA9Value = SelectString(hl.Text, aw.UDA9Value, hk.Checked);
            aw.UDA9Part = SelectInt(jp.SelectedIndex, aw.UDA9Part, jq.Checked);
            aw.UDA10Name = SelectString(io.Text, aw.UDA10Name, im.Checked);
            aw.UDA10Type = SelectInt(iq.SelectedIndex, aw.UDA10Type, ip.Checked);
            aw.UDA10Value = SelectString(it.Text, aw.UDA10Value, ir.Checked);
            aw.UDA10Part = SelectInt(ks.SelectedIndex, aw.UDA10Part, kr.Checked);
            aw.UDA11Name = SelectString(ij.Text, aw.UDA11Name, ig.Checked);
            aw.UDA11Type = SelectInt(ii.SelectedIndex, aw.UDA11Type, ih.Checked);
            aw.UDA11Value = SelectString(il.Text, aw.UDA11Value, ik.Checked);
            aw.UDA11Part = SelectInt(kq.SelectedIndex, aw.UDA11Part, kp.Checked);
            aw.UDA12Name = SelectString(ia.Text, aw.UDA12Name, hz.Checked);
            aw.UDA12Type = SelectInt(ic.SelectedIndex, aw.UDA12Type, ib.Checked);
            aw.UDA12Value = SelectString(ie.Text, aw.UDA12Value, id.Checked);
            aw.UDA12Part = SelectInt(ko.SelectedIndex, aw.UDA12Part, kn.Checked);
            aw.UDA13Name = SelectString(iw.Text, aw.UDA13Name, iv.Checked);
            aw.UDA13Type = SelectInt(iy.SelectedIndex, aw.UDA13Type, ix.Checked);
            aw.UDA13Value = SelectString(hy.Text, aw.UDA13Value, iz.Checked);
            aw.UDA13Part = SelectInt(km.SelectedIndex, aw.UDA13Part, kl.Checked);
            aw.UDA14Name = SelectString(jh.Text, aw.UDA14Name, jg.Checked);
            aw.UDA14Type = SelectInt(jj.SelectedIndex, aw.UDA14Type, ji.Checked);
            aw.UDA14Value = SelectString(iu.Text, aw.UDA14Value, jk.Checked);
            aw.UDA14Part = SelectInt(kk.SelectedIndex, aw.UDA14Part, kj.Checked);
            aw.UDA15Name = SelectString(jb.Text, aw.UDA15Name, ja.Checked);
            aw.UDA15Type = SelectInt(jd.SelectedIndex, aw.UDA15Type, jc.Checked);
            aw.UDA15Value = SelectString(jf.Text, aw.UDA15Value, je.Checked);
            aw.UDA15Part = SelectInt(ki.SelectedIndex, aw.UDA15Part, kh.Checked);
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

        private Constants.extraUDATypes ToExtraUDAType(int index)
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
                // ax is disposed only on an explicit dispose, not during finalisation. The base
                // class still disposes the designer components afterwards.
                if (ax != null)
                {
                    ax.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
