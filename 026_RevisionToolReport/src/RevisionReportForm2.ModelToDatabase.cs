/*
 * Writes the parts, bolts and welds held in shared lists to a SQLite table inside one transaction,
 * while driving a progress bar, a progress label and a time estimate. The Collect methods walk
 * model enumerators and fill the shared lists (beams, polyBeams, contourPlates, boltArrays,
 * boltCircles, BoltXYLists, welds, polygonWelds), moving one progress counter passed by ref so
 * each call continues from where the previous one stopped. RunExport reads those lists. It deletes
 * the old rows for one model key, switches to the global work plane, and passes each list to its
 * Export method in a fixed order. Each Export method gets the number of items already done, so
 * progress keeps rising across sections. Every item loop waits on pauseEvent and checks
 * cancelRequested, and a cancel rolls back the transaction and restores the work plane. QueryRows
 * reads rows back as a flat list of strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;

using CarlosAg.ExcelXmlWriter;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Microsoft.Win32;





internal partial class RevisionReportForm2 : Tekla.Structures.Dialog.ApplicationFormBase
    {

        /// <summary>
        /// Returns 1 after the commit, or 0 when cancelRequested is found set at any check between
        /// sections. model_revision_xyz_index picks the rows to delete.
        /// is_from_profile_catalog0_or_tool17 is passed unchanged to every Export and Report call.
        /// The size of en counts toward the progress total.
        /// </summary>
        private int RunExport(string model_revision_xyz_index,
                              int is_from_profile_catalog0_or_tool17,
                              ModelObjectEnumerator en
                              )
        {
            // Blocks until pauseEvent is signalled, so an export started while paused waits here
            // before it opens the database.
            bool is_wait_or_go = pauseEvent.WaitOne();

            InitializeConnection();
            Connection.Open();
            // The transaction stays open through every section below; it is committed only after
            // the last one, and CancelExport rolls it back on a cancel.
            transaction = Connection.BeginTransaction();
            SQLiteCommand cmd = new SQLiteCommand();

            // The delete is limited to one model key so that rerunning the export for that key
            // replaces its earlier rows instead of adding to them.
            string string_command = "DELETE FROM MyTable";
            // Single quotes in the key are doubled so the value stays one SQL string literal, e.g.
            // ab'c becomes 'ab''c'; a null key becomes an empty literal.
            string_command = string_command + String.Format(@" where Model_guid =" + "'{0}'", (model_revision_xyz_index ?? string.Empty).Replace("'", "''"));

            ExecuteSql(string_command);



            WriteBodyLines();
            WriteOutro();
            WriteSummary();
            WriteIntro();
            // Saves the user's current work plane before it is replaced, so that both the normal
            // end and CancelExport can put it back.
            Tekla.Structures.Model.TransformationPlane tTransformationPlane = Model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            // A new TransformationPlane is the global coordinate system in the Tekla API, so the
            // geometry read by the Export methods comes back in global coordinates whatever plane
            // the user had set.
            Model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new Tekla.Structures.Model.TransformationPlane());

            //////////////////************ 開始存入SQLite ************
            ModelObjectEnumerator en_object = en;


            // GetSize gives how many objects ReportSelectedAssemblies will handle, and that count
            // is added to the progress total below.
            int num_of_object_size = en_object.GetSize();

            // All_Total_Size becomes the progress bar maximum and the right side of every "done /
            // total" label: the eight list counts plus the enumerator size.
            int All_Total_Size = beams.Count + contourPlates.Count
                               + polyBeams.Count + boltCircles.Count
                               + boltArrays.Count + BoltXYLists.Count +
                               num_of_object_size +
                               welds.Count + polygonWelds.Count;
            // Integer division gives the refresh step, about one hundredth of the total. For
            // example, 2,350 items give 23, so the bar and the time estimate update every 23rd
            // item. A total under 100 gives 0, which is raised to 1 so that the % in every loop
            // never divides by zero and every item updates.
            int Size_Division = (int)(All_Total_Size / 100);
            if (Size_Division == 0)
            {
                Size_Division = 1;
            }
            SetProgressMaximum(progressBar, All_Total_Size);
            SetProgressMinimum(progressBar, 0);
            // These counts are taken once and summed to build each section's starting offset, so
            // each section continues the numbering where the previous one ended.
            int BeamFreeAssbly_Count = beams.Count;
            int PolyBeam_Count = polyBeams.Count;
            int ContourPlate_Count = contourPlates.Count;
            // start_ticks, counted in 100-nanosecond units, is the single start time that every
            // ShowEstimatedTimeRemaining call in every section measures elapsed time against.
            long start_ticks = DateTime.Now.Ticks;
            ////******Beam>>> Free Assembly
            ExportBeams(BeamFreeAssbly_Count, transaction, All_Total_Size, start_ticks, Size_Division, is_from_profile_catalog0_or_tool17, tTransformationPlane);

            // 暫停訊號 對data on/off的控制
            pauseEvent.WaitOne();
            // cancelRequested stays set, so a cancel seen inside a section is seen again here.
            // RunExport does not read the section's return value, so this check is what stops
            // RunExport and makes it return 0. CancelExport can therefore run twice for one
            // cancel.
            if (cancelRequested)
            { return CancelExport(transaction, tTransformationPlane); }
            ////******polybeam
            ExportPolyBeams(PolyBeam_Count, transaction, All_Total_Size, start_ticks, Size_Division, is_from_profile_catalog0_or_tool17, tTransformationPlane, BeamFreeAssbly_Count);
            // 暫停訊號 對data on/off的控制
            pauseEvent.WaitOne();
            // Each later section starts at the sum of the counts of all earlier sections. With 10
            // beams and 4 polybeams, the first plate reports progress 14.
            if (cancelRequested)
            { return CancelExport(transaction, tTransformationPlane); }
            ////******Plate
            ExportContourPlates(contourPlates, transaction, All_Total_Size, start_ticks, Size_Division, is_from_profile_catalog0_or_tool17, tTransformationPlane, BeamFreeAssbly_Count + PolyBeam_Count);
            // 暫停訊號 對data on/off的控制
            pauseEvent.WaitOne();
            // Bolt circles start after beams, polybeams and plates.
            if (cancelRequested)
            { return CancelExport(transaction, tTransformationPlane); }
            ////******Bolt
            ExportBoltCircles(boltCircles, transaction, All_Total_Size, start_ticks, Size_Division, is_from_profile_catalog0_or_tool17, tTransformationPlane, BeamFreeAssbly_Count + PolyBeam_Count + ContourPlate_Count);
            // 暫停訊號 對data on/off的控制
            pauseEvent.WaitOne();
            // Bolt arrays start after the bolt circles.
            if (cancelRequested)
            { return CancelExport(transaction, tTransformationPlane); }
            ////******Bolt
            ExportBoltArrays(boltArrays, transaction, All_Total_Size, start_ticks, Size_Division, is_from_profile_catalog0_or_tool17, tTransformationPlane, BeamFreeAssbly_Count + PolyBeam_Count + ContourPlate_Count + boltCircles.Count);
            // 暫停訊號 對data on/off的控制
            pauseEvent.WaitOne();
            // The XY-list section's offset includes boltArrays.Count, so its first item follows
            // the last bolt array.
            if (cancelRequested)
            { return CancelExport(transaction, tTransformationPlane); }
            ////******Bolt
            ExportBoltXYLists(boltArrays, transaction, All_Total_Size, start_ticks, Size_Division, is_from_profile_catalog0_or_tool17, tTransformationPlane, BeamFreeAssbly_Count + PolyBeam_Count + ContourPlate_Count + boltCircles.Count + boltArrays.Count);
            // 暫停訊號 對data on/off的控制
            pauseEvent.WaitOne();
            // Welds start after all three bolt kinds.
            if (cancelRequested)
            { return CancelExport(transaction, tTransformationPlane); }
            ////******Weld
            ExportWelds(welds, transaction, All_Total_Size, start_ticks, Size_Division, is_from_profile_catalog0_or_tool17, tTransformationPlane, BeamFreeAssbly_Count + PolyBeam_Count + ContourPlate_Count + boltCircles.Count + boltArrays.Count + BoltXYLists.Count);
            // 暫停訊號 對data on/off的控制
            pauseEvent.WaitOne();
            // Polygon welds come last among the lists, after the plain welds.
            if (cancelRequested)
            { return CancelExport(transaction, tTransformationPlane); }
            ////******Weld
            ExportPolygonWelds(polygonWelds, transaction, All_Total_Size, start_ticks, Size_Division, is_from_profile_catalog0_or_tool17, tTransformationPlane, BeamFreeAssbly_Count + PolyBeam_Count + ContourPlate_Count + boltCircles.Count + boltArrays.Count + BoltXYLists.Count + welds.Count);
            // 暫停訊號 對data on/off的控制
            pauseEvent.WaitOne();
            if (cancelRequested)
            { return CancelExport(transaction, tTransformationPlane); }



            // ReportSelectedAssemblies starts at the offset after all eight lists, so its objects
            // fill the last num_of_object_size steps of the bar.
            ReportSelectedAssemblies(en, Size_Division,
            BeamFreeAssbly_Count + PolyBeam_Count + ContourPlate_Count + boltCircles.Count + boltArrays.Count + BoltXYLists.Count + welds.Count + polygonWelds.Count,
            is_from_profile_catalog0_or_tool17, All_Total_Size, start_ticks);
            // The final pause and cancel check before the commit; a cancel here still discards
            // everything written in this run.
            pauseEvent.WaitOne();
            if (cancelRequested)
            { return CancelExport(transaction, tTransformationPlane); }
            // The loops refresh the bar only at multiples of Size_Division and stop one short of
            // the total, so this call sets it to its maximum.
            UpdateProgress(All_Total_Size);
            // Shows total over total, e.g. "2350 / 2350".
            progressLabel3.Text = All_Total_Size.ToString() + " / " + All_Total_Size.ToString();
            transaction.Commit();
            //////////////////************     
            Connection.Close();
            // Puts back the plane saved at the start, after the database work is finished.
            Model.GetWorkPlaneHandler().SetCurrentTransformationPlane(tTransformationPlane);
            return 1;
        }








        /// <summary>
        /// When called from another thread, the assignment is marshalled to the UI thread with
        /// Invoke, which waits until it runs, and the method returns there. On the UI thread it
        /// sets the value directly and then calls Application.DoEvents so the bar repaints and
        /// pending clicks, such as pause or cancel, are handled while this thread is busy. The
        /// value must lie between the minimum and maximum set in RunExport, or the ProgressBar
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private void UpdateProgress(int All_Total_Size)
        {
            MethodInvoker Updateprogressbar = null;

            if (this.progressBar.InvokeRequired)
            {
                if (Updateprogressbar == null)
                    Updateprogressbar = new MethodInvoker(() =>
                    this.progressBar.Value = All_Total_Size);
                this.Invoke(Updateprogressbar);
                return;
            }
            else
                this.progressBar.Value = All_Total_Size;
            //數值 還是要再用 一個更新數值的語法
            Application.DoEvents();
        }


        /// <summary>
        /// Ends a cancelled export: rolls the transaction back and puts the user's work plane back,
        /// then gives 0. The rollback is wrapped because a transaction that was already rolled back
        /// or closed would throw here. Cancel must still restore the work plane and return.
        /// </summary>
        private int CancelExport(SQLiteTransaction my_transaction, Tekla.Structures.Model.TransformationPlane tTransformationPlane)
        {
            try { my_transaction.Rollback(); } catch { }
            Model.GetWorkPlaneHandler().SetCurrentTransformationPlane(tTransformationPlane);
            return 0;
        }

        /// <summary>
        /// Beams are the first section, so the loop index is already the overall progress position
        /// and no offset is taken. Each beam is turned into vertex sums, a centre point, sizes and
        /// twelve bounds, then written by ReportPart. Returns 0 through CancelExport on a cancel,
        /// or 1 otherwise.
        /// </summary>
        private int ExportBeams(int beam_count, SQLiteTransaction my_transaction, int My_All_Total_Size, long start_ticks, int Size_Division, int is_from_profile_catalog0_or_tool17, Tekla.Structures.Model.TransformationPlane tTransformationPlane)
        {
            // The loop runs up to beam_count, which RunExport captured from beams.Count, and reads
            // the beams field by index.
            for (int total_progress_finished = 0; total_progress_finished < beam_count; total_progress_finished++)
            {
                // 暫停訊號 對data on/off的控制
                pauseEvent.WaitOne();
                if (cancelRequested)
                {
                    return CancelExport(my_transaction, tTransformationPlane);
                }

                // These accumulators are declared inside the loop so each beam starts from zero
                // before the ref helpers fill them.
                double size_1 = 0, size_2 = 0, size_3 = 0;
                double sum_x = 0, sum_y = 0, sum_z = 0;
                int vertex_count = 0;
                double bound_01 = 0, bound_02 = 0, bound_03 = 0, bound_04 = 0, bound_05 = 0, bound_06 = 0;
                double bound_07 = 0, bound_08 = 0, bound_09 = 0, bound_10 = 0, bound_11 = 0, bound_12 = 0;

                // The bar and the estimate change only at multiples of the step, e.g. at 0, 23 and
                // 46 when Size_Division is 23, while the label below changes on every item.
                if (total_progress_finished % Size_Division == 0)
                {
                    ShowEstimatedTimeRemaining(My_All_Total_Size, start_ticks, total_progress_finished);
                    UpdateProgress(total_progress_finished);
                }
                SetControlText(progressLabel3, total_progress_finished.ToString() + " / " + My_All_Total_Size.ToString());

                Beam tmp_beam = beams[total_progress_finished];
                int size_flag = 0;
                Tekla.Structures.Geometry3d.Point center_point = new Tekla.Structures.Geometry3d.Point();
                // SumSolidVertices fills the coordinate sums, vertex count and center_point for
                // this beam. The centre is then split into three doubles for ReportPart.
                SumSolidVertices(ref sum_x, ref sum_y, ref sum_z, ref vertex_count, tmp_beam, ref center_point);
                double center_x = center_point.X;
                double center_y = center_point.Y;
                double center_z = center_point.Z;
                // GetBeamBounds fills the three sizes, size_flag and the twelve bound values that
                // ReportPart writes with the sums.
                GetBeamBounds(tmp_beam, ref size_1, ref size_2, ref size_3, ref size_flag,
                              ref bound_01, ref bound_02, ref bound_03, ref bound_04, ref bound_05, ref bound_06,
                              ref bound_07, ref bound_08, ref bound_09, ref bound_10, ref bound_11, ref bound_12);
                ReportPart(tmp_beam, is_from_profile_catalog0_or_tool17, size_1, size_2, size_3, size_flag,
                           sum_x, sum_y, sum_z, vertex_count, center_x, center_y, center_z,
                           bound_01, bound_02, bound_03, bound_04, bound_05, bound_06,
                           bound_07, bound_08, bound_09, bound_10, bound_11, bound_12);
            }
            return 1;
        }


        /// <summary>
        /// Writes each bolt array through ReportBoltArray, with no geometry step. offset_count
        /// shifts the local index to the overall position: offset 30 makes index 0 report as 30.
        /// </summary>
        private int ExportBoltArrays(List<BoltArray> bolt_array_list, SQLiteTransaction my_transaction, int My_All_Total_Size, long start_ticks, int Size_Division, int is_from_profile_catalog0_or_tool17, Tekla.Structures.Model.TransformationPlane tTransformationPlane, int offset_count)
        {
            for (int index = 0; index < bolt_array_list.Count; index++)
            {
                // 暫停訊號 對data on/off的控制
                pauseEvent.WaitOne();
                if (cancelRequested)
                {
                    return CancelExport(my_transaction, tTransformationPlane);
                }

                // The overall position is used both for the refresh step and for the label, so the
                // step pattern continues across section borders.
                int total_progress_finished = index + offset_count;
                if (total_progress_finished % Size_Division == 0)
                {
                    ShowEstimatedTimeRemaining(My_All_Total_Size, start_ticks, total_progress_finished);
                    UpdateProgress(total_progress_finished);
                }
                SetControlText(progressLabel3, total_progress_finished.ToString() + " / " + My_All_Total_Size.ToString());

                BoltArray tmp_bolt_array = bolt_array_list[index];
                ReportBoltArray(tmp_bolt_array, is_from_profile_catalog0_or_tool17);
            }
            return 1;
        }


        /// <summary>
        /// Same loop shape as the bolt-array section, writing each bolt circle through
        /// ReportBoltCircle at index plus offset_count.
        /// </summary>
        private int ExportBoltCircles(List<BoltCircle> bolt_circle_list, SQLiteTransaction my_transaction, int My_All_Total_Size, long start_ticks, int Size_Division, int is_from_profile_catalog0_or_tool17, Tekla.Structures.Model.TransformationPlane tTransformationPlane, int offset_count)
        {
            for (int index = 0; index < bolt_circle_list.Count; index++)
            {
                // 暫停訊號 對data on/off的控制
                pauseEvent.WaitOne();
                if (cancelRequested)
                {
                    return CancelExport(my_transaction, tTransformationPlane);
                }

                int total_progress_finished = index + offset_count;
                if (total_progress_finished % Size_Division == 0)
                {
                    ShowEstimatedTimeRemaining(My_All_Total_Size, start_ticks, total_progress_finished);
                    UpdateProgress(total_progress_finished);
                }
                SetControlText(progressLabel3, total_progress_finished.ToString() + " / " + My_All_Total_Size.ToString());

                BoltCircle tmp_bolt_circle = bolt_circle_list[index];
                ReportBoltCircle(tmp_bolt_circle, is_from_profile_catalog0_or_tool17);
            }
            return 1;
        }


        /// <summary>
        /// The loop bound and the items both come from the BoltXYLists field. Each item is written
        /// through ReportBoltXYList at index plus offset_count.
        /// </summary>
        private int ExportBoltXYLists(List<BoltArray> bolt_array_list, SQLiteTransaction my_transaction, int My_All_Total_Size, long start_ticks, int Size_Division, int is_from_profile_catalog0_or_tool17, Tekla.Structures.Model.TransformationPlane tTransformationPlane, int offset_count)
        {
            for (int index = 0; index < BoltXYLists.Count; index++)
            {
                // 暫停訊號 對data on/off的控制
                pauseEvent.WaitOne();
                if (cancelRequested)
                {
                    return CancelExport(my_transaction, tTransformationPlane);
                }

                int total_progress_finished = index + offset_count;
                if (total_progress_finished % Size_Division == 0)
                {
                    ShowEstimatedTimeRemaining(My_All_Total_Size, start_ticks, total_progress_finished);
                    UpdateProgress(total_progress_finished);
                }
                SetControlText(progressLabel3, total_progress_finished.ToString() + " / " + My_All_Total_Size.ToString());

                BoltXYList tmp_bolt_xylist = BoltXYLists[index];
                ReportBoltXYList(tmp_bolt_xylist, is_from_profile_catalog0_or_tool17);
            }
            return 1;
        }


        /// <summary>
        /// Follows the same per-item pipeline as ExportBeams: sums and centre, then sizes and
        /// bounds from GetContourPlateBounds, then ReportPart. Plates come from the
        /// contour_plate_list parameter, and the position is shifted by offset_count.
        /// </summary>
        private int ExportContourPlates(List<ContourPlate> contour_plate_list, SQLiteTransaction my_transaction, int My_All_Total_Size, long start_ticks, int Size_Division, int is_from_profile_catalog0_or_tool17, Tekla.Structures.Model.TransformationPlane tTransformationPlane, int offset_count)
        {
            for (int index = 0; index < contour_plate_list.Count; index++)
            {
                // 暫停訊號 對data on/off的控制
                pauseEvent.WaitOne();
                if (cancelRequested)
                {
                    return CancelExport(my_transaction, tTransformationPlane);
                }

                double size_1 = 0, size_2 = 0, size_3 = 0;
                double sum_x = 0, sum_y = 0, sum_z = 0;
                double bound_01 = 0, bound_02 = 0, bound_03 = 0, bound_04 = 0, bound_05 = 0, bound_06 = 0;
                double bound_07 = 0, bound_08 = 0, bound_09 = 0, bound_10 = 0, bound_11 = 0, bound_12 = 0;
                int size_flag = 0;
                int vertex_count = 0;

                int total_progress_finished = index + offset_count;
                if (total_progress_finished % Size_Division == 0)
                {
                    ShowEstimatedTimeRemaining(My_All_Total_Size, start_ticks, total_progress_finished);
                    UpdateProgress(total_progress_finished);
                }
                SetControlText(progressLabel3, total_progress_finished.ToString() + " / " + My_All_Total_Size.ToString());

                ContourPlate tmp_contourplate = contour_plate_list[index];
                Tekla.Structures.Geometry3d.Point center_point = new Tekla.Structures.Geometry3d.Point();
                SumSolidVertices(ref sum_x, ref sum_y, ref sum_z, ref vertex_count, tmp_contourplate, ref center_point);
                double center_x = center_point.X;
                double center_y = center_point.Y;
                double center_z = center_point.Z;
                GetContourPlateBounds(tmp_contourplate, ref size_1, ref size_2, ref size_3, ref size_flag,
                                      ref bound_01, ref bound_02, ref bound_03, ref bound_04, ref bound_05, ref bound_06,
                                      ref bound_07, ref bound_08, ref bound_09, ref bound_10, ref bound_11, ref bound_12);
                ReportPart(tmp_contourplate, is_from_profile_catalog0_or_tool17, size_1, size_2, size_3, size_flag,
                           sum_x, sum_y, sum_z, vertex_count, center_x, center_y, center_z,
                           bound_01, bound_02, bound_03, bound_04, bound_05, bound_06,
                           bound_07, bound_08, bound_09, bound_10, bound_11, bound_12);
            }
            return 1;
        }


        /// <summary>
        /// Uses the beam pipeline with GetPolyBeamBounds. It reads the polyBeams field by index up
        /// to polybeam_count, which RunExport captured before the export.
        /// </summary>
        private int ExportPolyBeams(int polybeam_count, SQLiteTransaction my_transaction, int My_All_Total_Size, long start_ticks, int Size_Division, int is_from_profile_catalog0_or_tool17, Tekla.Structures.Model.TransformationPlane tTransformationPlane, int offset_count)
        {
            for (int index = 0; index < polybeam_count; index++)
            {
                // 暫停訊號 對data on/off的控制
                pauseEvent.WaitOne();
                if (cancelRequested)
                {
                    return CancelExport(my_transaction, tTransformationPlane);
                }

                double size_1 = 0, size_2 = 0, size_3 = 0;
                double sum_x = 0, sum_y = 0, sum_z = 0;
                double bound_01 = 0, bound_02 = 0, bound_03 = 0, bound_04 = 0, bound_05 = 0, bound_06 = 0;
                double bound_07 = 0, bound_08 = 0, bound_09 = 0, bound_10 = 0, bound_11 = 0, bound_12 = 0;
                int size_flag = 0;
                int vertex_count = 0;

                // With the beam count as offset, the first polybeam continues the numbering right
                // after the last beam.
                int total_progress_finished = index + offset_count;
                if (total_progress_finished % Size_Division == 0)
                {
                    ShowEstimatedTimeRemaining(My_All_Total_Size, start_ticks, total_progress_finished);
                    UpdateProgress(total_progress_finished);
                }
                SetControlText(progressLabel3, total_progress_finished.ToString() + " / " + My_All_Total_Size.ToString());

                PolyBeam tmp_polybeam = polyBeams[index];
                Tekla.Structures.Geometry3d.Point center_point = new Tekla.Structures.Geometry3d.Point();
                SumSolidVertices(ref sum_x, ref sum_y, ref sum_z, ref vertex_count, tmp_polybeam, ref center_point);
                double center_x = center_point.X;
                double center_y = center_point.Y;
                double center_z = center_point.Z;
                GetPolyBeamBounds(tmp_polybeam, ref size_1, ref size_2, ref size_3, ref size_flag,
                                  ref bound_01, ref bound_02, ref bound_03, ref bound_04, ref bound_05, ref bound_06,
                                  ref bound_07, ref bound_08, ref bound_09, ref bound_10, ref bound_11, ref bound_12);
                ReportPart(tmp_polybeam, is_from_profile_catalog0_or_tool17, size_1, size_2, size_3, size_flag,
                           sum_x, sum_y, sum_z, vertex_count, center_x, center_y, center_z,
                           bound_01, bound_02, bound_03, bound_04, bound_05, bound_06,
                           bound_07, bound_08, bound_09, bound_10, bound_11, bound_12);
            }
            return 1;
        }


        /// <summary>
        /// Writes each polygon weld through ReportPolygonWeld at index plus offset_count, with the
        /// same pause, cancel and progress handling as the other sections.
        /// </summary>
        private int ExportPolygonWelds(List<PolygonWeld> polygon_weld_list, SQLiteTransaction my_transaction, int My_All_Total_Size, long start_ticks, int Size_Division, int is_from_profile_catalog0_or_tool17, Tekla.Structures.Model.TransformationPlane tTransformationPlane, int offset_count)
        {
            for (int index = 0; index < polygon_weld_list.Count; index++)
            {
                // 暫停訊號 對data on/off的控制
                pauseEvent.WaitOne();
                if (cancelRequested)
                {
                    return CancelExport(my_transaction, tTransformationPlane);
                }

                int total_progress_finished = index + offset_count;
                if (total_progress_finished % Size_Division == 0)
                {
                    ShowEstimatedTimeRemaining(My_All_Total_Size, start_ticks, total_progress_finished);
                    UpdateProgress(total_progress_finished);
                }
                SetControlText(progressLabel3, total_progress_finished.ToString() + " / " + My_All_Total_Size.ToString());

                PolygonWeld tmp_polygonweld = polygon_weld_list[index];
                ReportPolygonWeld(tmp_polygonweld, is_from_profile_catalog0_or_tool17);
            }
            return 1;
        }


        /// <summary>
        /// Writes each weld through ReportWeld at index plus offset_count, with the same pause,
        /// cancel and progress handling as the other sections.
        /// </summary>
        private int ExportWelds(List<Weld> weld_list, SQLiteTransaction my_transaction, int My_All_Total_Size, long start_ticks, int Size_Division, int is_from_profile_catalog0_or_tool17, Tekla.Structures.Model.TransformationPlane tTransformationPlane, int offset_count)
        {
            for (int index = 0; index < weld_list.Count; index++)
            {
                // 暫停訊號 對data on/off的控制
                pauseEvent.WaitOne();
                if (cancelRequested)
                {
                    return CancelExport(my_transaction, tTransformationPlane);
                }

                int total_progress_finished = index + offset_count;
                if (total_progress_finished % Size_Division == 0)
                {
                    ShowEstimatedTimeRemaining(My_All_Total_Size, start_ticks, total_progress_finished);
                    UpdateProgress(total_progress_finished);
                }
                SetControlText(progressLabel3, total_progress_finished.ToString() + " / " + My_All_Total_Size.ToString());

                Weld tmp_weld = weld_list[index];
                ReportWeld(tmp_weld, is_from_profile_catalog0_or_tool17);
            }
            return 1;
        }

        /// ///////////////////以下為Progress Bar 工作範圍
        ///
        private int CollectBeams(ModelObjectEnumerator en_object, int Size_Division, ref int total_progress_finished, int My_All_Total_Size, long start_ticks)
        {
            // Drains the enumerator, adding each object cast to Beam to beams. The shared counter
            // is advanced through the ref, so the next Collect call starts where this one ends. A
            // cancel breaks the loop, and the method still returns 1.
            while (en_object.MoveNext())
            {
                // 暫停訊號 對data on/off的控制
                pauseEvent.WaitOne();
                if (cancelRequested)
                    break;


                // The same refresh step as the export loops: the bar and the estimate change only
                // when the counter is a multiple of Size_Division.
                int total_counter = total_progress_finished % Size_Division;
                if (total_counter == 0)
                {
                    ShowEstimatedTimeRemaining(My_All_Total_Size, start_ticks, total_progress_finished);
                    UpdateProgress(total_progress_finished);

                }
                //數值 還是要再用 一個更新數值的語法
                SetControlText(progressLabel3, (total_progress_finished).ToString() + " / " + My_All_Total_Size.ToString());


                ModelObject model_object_x = null;
                // Reading Current is wrapped, so an object that throws is skipped. The counter
                // still advances below, keeping progress in step with the enumerator position.
                try { model_object_x = en_object.Current; } catch { }

                if (model_object_x != null)
                {
                    try
                    {
                        Beam tmp_assembly_beam = model_object_x as Beam;
                        beams.Add(tmp_assembly_beam);
                    }
                    catch { }
                }

                // Every enumerated item advances the counter, whether or not it was added.
                total_progress_finished = total_progress_finished + 1;
            }
            return 1;
        }


        private int CollectBoltObjects(ModelObjectEnumerator boltarray_object,
                                       ModelObjectEnumerator boltcircle_object,
                                       ModelObjectEnumerator boltxylist_object,
                                       int Size_Division,
                                       ref int total_progress_finished,
                                       int My_All_Total_Size,
                                       long start_ticks
                                       )
        {
            // Walks three enumerators in turn (arrays, circles, XY lists) with one shared counter.
            // A cancel breaks only the current loop, but cancelRequested stays set, so each later
            // loop breaks at its first item after MoveNext.
            while (boltarray_object.MoveNext())
            {
                // 暫停訊號 對data on/off的控制
                pauseEvent.WaitOne();
                if (cancelRequested)
                    break;

                int total_counter = total_progress_finished % Size_Division;
                if (total_counter == 0)
                {
                    ShowEstimatedTimeRemaining(My_All_Total_Size, start_ticks, total_progress_finished);
                    UpdateProgress(total_progress_finished);
                }
                //數值 還是要再用 一個更新數值的語法
                SetControlText(progressLabel3, (total_progress_finished).ToString() + " / " + My_All_Total_Size.ToString());

                ModelObject model_object_x = null;
                // An object whose Current throws is skipped, and the counter still moves on.
                try { model_object_x = boltarray_object.Current; } catch { }

                if (model_object_x != null)
                {
                    try
                    {
                        BoltArray tmp_boltarray = model_object_x as BoltArray;
                        boltArrays.Add(tmp_boltarray);
                    }
                    catch { }
                }

                total_progress_finished = total_progress_finished + 1;
            }


            // Bolt circles continue the counter where the bolt arrays stopped.
            while (boltcircle_object.MoveNext())
            {
                pauseEvent.WaitOne();
                if (cancelRequested)
                    break;

                int total_counter_boltcircle = total_progress_finished % Size_Division;
                if (total_counter_boltcircle == 0)
                {
                    ShowEstimatedTimeRemaining(My_All_Total_Size, start_ticks, total_progress_finished);
                    UpdateProgress(total_progress_finished);
                }
                //數值 還是要再用 一個更新數值的語法
                SetControlText(progressLabel3, (total_progress_finished).ToString() + " / " + My_All_Total_Size.ToString());

                ModelObject model_object_y = null;
                try { model_object_y = boltcircle_object.Current; } catch { }

                if (model_object_y != null)
                {
                    try
                    {
                        BoltCircle tmp_boltcircle = model_object_y as BoltCircle;
                        boltCircles.Add(tmp_boltcircle);
                    }
                    catch { }
                }

                total_progress_finished = total_progress_finished + 1;
            }



            // XY lists continue the counter after the circles, so the three kinds form one
            // unbroken progress range.
            while (boltxylist_object.MoveNext())
            {
                pauseEvent.WaitOne();
                if (cancelRequested)
                    break;

                int total_counter_boltxylist = total_progress_finished % Size_Division;
                if (total_counter_boltxylist == 0)
                {
                    ShowEstimatedTimeRemaining(My_All_Total_Size, start_ticks, total_progress_finished);
                    UpdateProgress(total_progress_finished);
                }
                //數值 還是要再用 一個更新數值的語法
                SetControlText(progressLabel3, (total_progress_finished).ToString() + " / " + My_All_Total_Size.ToString());

                ModelObject model_object_z = null;
                try { model_object_z = boltxylist_object.Current; } catch { }

                if (model_object_z != null)
                {
                    try
                    {
                        BoltXYList tmp_boltxylist = model_object_z as BoltXYList;
                        BoltXYLists.Add(tmp_boltxylist);
                    }
                    catch { }
                }

                total_progress_finished = total_progress_finished + 1;
            }
            return 1;
        }

        private int CollectContourPlates(ModelObjectEnumerator en_object, int Size_Division, ref int total_progress_finished, int My_All_Total_Size, long start_ticks)
        {
            // Drains the enumerator into contourPlates. The loop, progress and cancel handling
            // match CollectBeams, and the ref counter carries on into the next call.
            while (en_object.MoveNext())
            {
                // 暫停訊號 對data on/off的控制
                pauseEvent.WaitOne();
                if (cancelRequested)
                    break;




                int total_counter = total_progress_finished % Size_Division;
                if (total_counter == 0)
                {
                    ShowEstimatedTimeRemaining(My_All_Total_Size, start_ticks, total_progress_finished);
                    UpdateProgress(total_progress_finished);

                }
                //數值 還是要再用 一個更新數值的語法
                SetControlText(progressLabel3, (total_progress_finished).ToString() + " / " + My_All_Total_Size.ToString());


                ModelObject model_object_x = null;
                // A failing Current read is ignored. The item is then skipped but still counted.
                try { model_object_x = en_object.Current; } catch { }

                if (model_object_x != null)
                {
                    try
                    {
                        ContourPlate tmp_contourplate = model_object_x as ContourPlate;
                        contourPlates.Add(tmp_contourplate);
                    }
                    catch { }
                }

                total_progress_finished = total_progress_finished + 1;
            }
            return 1;
        }


        private int CollectPolyBeams(ModelObjectEnumerator en_object, int Size_Division, ref int total_progress_finished, int My_All_Total_Size, long start_ticks)
        {
            // Drains the enumerator into polyBeams. The pause, cancel and progress handling match
            // the other Collect methods.
            while (en_object.MoveNext())
            {

                // 暫停訊號 對data on/off的控制
                pauseEvent.WaitOne();
                if (cancelRequested)
                    break;

                int total_counter = total_progress_finished % Size_Division;
                if (total_counter == 0)
                {
                    ShowEstimatedTimeRemaining(My_All_Total_Size, start_ticks, total_progress_finished);
                    UpdateProgress(total_progress_finished);

                }
                //數值 還是要再用 一個更新數值的語法
                SetControlText(progressLabel3, (total_progress_finished).ToString() + " / " + My_All_Total_Size.ToString());


                ModelObject model_object_x = null;
                try { model_object_x = en_object.Current; } catch { }

                if (model_object_x != null)
                {
                    try
                    {
                        PolyBeam tmp_assembly_beam = model_object_x as PolyBeam;
                        polyBeams.Add(tmp_assembly_beam);
                    }
                    catch { }
                }

                total_progress_finished = total_progress_finished + 1;
            }
            return 1;
        }

        private int CollectPolygonWelds(ModelObjectEnumerator en_object, int Size_Division, ref int total_progress_finished, int My_All_Total_Size, long start_ticks)
        {
            // Drains the enumerator into polygonWelds, advancing the shared ref counter once per
            // enumerated item.
            while (en_object.MoveNext())
            {

                // 暫停訊號 對data on/off的控制
                pauseEvent.WaitOne();
                if (cancelRequested)
                    break;


                int total_counter = total_progress_finished % Size_Division;
                if (total_counter == 0)
                {
                    ShowEstimatedTimeRemaining(My_All_Total_Size, start_ticks, total_progress_finished);
                    UpdateProgress(total_progress_finished);

                }
                //數值 還是要再用 一個更新數值的語法
                SetControlText(progressLabel3, (total_progress_finished).ToString() + " / " + My_All_Total_Size.ToString());


                ModelObject model_object_x = null;
                try { model_object_x = en_object.Current; } catch { }

                if (model_object_x != null)
                {
                    try
                    {
                        PolygonWeld tmp_polygonweld = model_object_x as PolygonWeld;
                        polygonWelds.Add(tmp_polygonweld);
                    }
                    catch { }
                }


                total_progress_finished = total_progress_finished + 1;
            }
            return 1;
        }

        private int CollectWelds(ModelObjectEnumerator en_object, int Size_Division, ref int total_progress_finished, int My_All_Total_Size, long start_ticks)
        {
            // Drains the enumerator into welds, advancing the shared ref counter once per
            // enumerated item.
            while (en_object.MoveNext())
            {

                // 暫停訊號 對data on/off的控制
                pauseEvent.WaitOne();
                if (cancelRequested)
                    break;

                int total_counter = total_progress_finished % Size_Division;
                if (total_counter == 0)
                {
                    ShowEstimatedTimeRemaining(My_All_Total_Size, start_ticks, total_progress_finished);
                    UpdateProgress(total_progress_finished);

                }
                //數值 還是要再用 一個更新數值的語法
                SetControlText(progressLabel3, (total_progress_finished).ToString() + " / " + My_All_Total_Size.ToString());


                ModelObject model_object_x = null;
                try { model_object_x = en_object.Current; } catch { }

                if (model_object_x != null)
                {
                    try
                    {
                        Weld tmp_weld = model_object_x as Weld;
                        welds.Add(tmp_weld);
                    }
                    catch { }
                }

                total_progress_finished = total_progress_finished + 1;
            }
            return 1;
        }






        /// ///////////////////以上為Progress Bar 工作範圍


        private void QueryRows(ref List<string> row_values, string table_name, int model_index, List<int> key_values, string key_column, int key_index)
        {
            // Joins resource strings from ResourceLoader with table_name, key_column, the chosen
            // key value and model_index into one command on Connection. It then reads the result
            // into row_values.
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = Connection;
            // key_values[key_index] throws ArgumentOutOfRangeException when key_index is outside
            // the list, before any query runs.
            string string_command = string.Concat(new object[]
            {
                ResourceLoader.GetSharedValue(16522), table_name,
                ResourceLoader.GetSharedValue(16530), key_column,
                ResourceLoader.GetSharedValue(16454), key_values[key_index].ToString(),
                ResourceLoader.GetSharedValue(16466), model_index
            });
            cmd.CommandText = string_command;
            SQLiteDataReader reader = cmd.ExecuteReader();
            // Every column of every row is appended as text to one flat list, and fieldCount keeps
            // the column count so callers can split it. For example, 3 rows of 4 columns add 12
            // strings and leave fieldCount at 4. With no rows, row_values is unchanged and
            // fieldCount keeps its earlier value.
            while (reader.Read())
            {
                fieldCount = reader.FieldCount;
                for (int column_index = 0; column_index < fieldCount; column_index++)
                {
                    // The values are appended to what row_values already holds, so repeated calls
                    // accumulate rows from several keys in one list.
                    row_values.Add(reader[column_index].ToString());
                }
            }
            // The reader is closed so the connection is free for the next command.
            reader.Close();
        }

    }
