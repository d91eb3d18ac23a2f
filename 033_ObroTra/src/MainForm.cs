/*
 * Provides the dialog of a Tekla Structures plugin that holds settings for up to ten edge rows,
 * each control bound to a plugin attribute through structuresExtender. On load, when exactly one
 * component is selected, each of its input parts is cut with two planes of constant Z just inside
 * its solid. The larger section is split into indexed edge groups, and each group is drawn as a
 * numbered green line so the numbers match the dialog rows. Each bevel combo enables or disables
 * the option combo in its row. On close, a small macro source file is written if missing and run
 * by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Plugins;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using T3D = Tekla.Structures.Geometry3d;
using TSD = Tekla.Structures.Drawing;
using Point = Tekla.Structures.Geometry3d.Point;

namespace ObroTra
{
	/// <summary>
	/// The button bar events route to Apply, Modify, Get and ToggleSelection, which come from
	/// PluginFormBase.
	/// </summary>
	public class MainForm : Tekla.Structures.Dialog.PluginFormBase
	{
		/// <summary>
		/// Shared across instances: holds the macro name once this process has written the macro
		/// file. It stays null when the file already existed, so the getter then re-checks the disk
		/// on every call.
		/// </summary>
		private static string sMacro;
		
		/// <summary>
		/// Released in Dispose when not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
		private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel1;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageParameters;
		/// <summary>
		/// For each of the ten rows there is an edge text box, a bevel combo, a value text box and
		/// an option combo, each paired with a check box of the same attribute name; the check
		/// boxes start checked and are marked as filters.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxValue1;
		private System.Windows.Forms.TextBox textBoxValue1;
		private System.Windows.Forms.CheckBox checkBoxMode;
		private System.Windows.Forms.ComboBox comboBoxMode;
		private System.Windows.Forms.PictureBox pictureBoxBevel;
		private System.Windows.Forms.CheckBox checkBoxOption1;
		private System.Windows.Forms.ComboBox comboBoxOption1;
		private System.Windows.Forms.Label labelOption1;
		private System.Windows.Forms.Label labelBevel1;
		private System.Windows.Forms.Label labelValue1;
		private System.Windows.Forms.CheckBox checkBoxBevel1;
		private System.Windows.Forms.ComboBox comboBoxBevel1;
		private System.Windows.Forms.Label labelEdge1;
		private System.Windows.Forms.Label labelMode;
		private System.Windows.Forms.CheckBox checkBoxOption2;
		private System.Windows.Forms.ComboBox comboBoxOption2;
		private System.Windows.Forms.Label labelOption2;
		private System.Windows.Forms.CheckBox checkBoxValue2;
		private System.Windows.Forms.TextBox textBoxValue2;
		private System.Windows.Forms.Label labelValue2;
		private System.Windows.Forms.CheckBox checkBoxBevel2;
		private System.Windows.Forms.Label labelBevel2;
		private System.Windows.Forms.ComboBox comboBoxBevel2;
		private System.Windows.Forms.Label labelEdge2;
		private System.Windows.Forms.ComboBox comboBoxBevel3;
		private System.Windows.Forms.Label labelEdge3;
		private System.Windows.Forms.ComboBox comboBoxOption3;
		private System.Windows.Forms.Label labelOption3;
		private System.Windows.Forms.CheckBox checkBoxValue3;
		private System.Windows.Forms.TextBox textBoxValue3;
		private System.Windows.Forms.Label labelValue3;
		private System.Windows.Forms.CheckBox checkBoxBevel3;
		private System.Windows.Forms.Label labelBevel3;
		private System.Windows.Forms.CheckBox checkBoxOption3;
		private System.Windows.Forms.Label labelOption4;
		private System.Windows.Forms.CheckBox checkBoxOption4;
		private System.Windows.Forms.ComboBox comboBoxOption4;
		private System.Windows.Forms.CheckBox checkBoxValue4;
		private System.Windows.Forms.TextBox textBoxValue4;
		private System.Windows.Forms.Label labelValue4;
		private System.Windows.Forms.Label labelBevel4;
		private System.Windows.Forms.CheckBox checkBoxBevel4;
		private System.Windows.Forms.ComboBox comboBoxBevel4;
		private System.Windows.Forms.Label labelEdge4;
		private System.Windows.Forms.CheckBox checkBoxOption5;
		private System.Windows.Forms.ComboBox comboBoxOption5;
		private System.Windows.Forms.Label labelOption5;
		private System.Windows.Forms.CheckBox checkBoxValue5;
		private System.Windows.Forms.TextBox textBoxValue5;
		private System.Windows.Forms.Label labelValue5;
		private System.Windows.Forms.CheckBox checkBoxBevel5;
		private System.Windows.Forms.Label labelBevel5;
		private System.Windows.Forms.Label labelEdge5;
		private System.Windows.Forms.ComboBox comboBoxBevel5;
		private System.Windows.Forms.CheckBox checkBoxOption6;
		private System.Windows.Forms.ComboBox comboBoxOption6;
		private System.Windows.Forms.Label labelOption6;
		private System.Windows.Forms.CheckBox checkBoxValue6;
		private System.Windows.Forms.TextBox textBoxValue6;
		private System.Windows.Forms.Label labelValue6;
		private System.Windows.Forms.CheckBox checkBoxBevel6;
		private System.Windows.Forms.Label labelBevel6;
		private System.Windows.Forms.Label labelEdge6;
		private System.Windows.Forms.ComboBox comboBoxBevel6;
		private System.Windows.Forms.CheckBox checkBoxOption7;
		private System.Windows.Forms.ComboBox comboBoxOption7;
		private System.Windows.Forms.Label labelOption7;
		private System.Windows.Forms.CheckBox checkBoxValue7;
		private System.Windows.Forms.Label labelValue7;
		private System.Windows.Forms.TextBox textBoxValue7;
		private System.Windows.Forms.CheckBox checkBoxBevel7;
		private System.Windows.Forms.Label labelBevel7;
		private System.Windows.Forms.Label labelEdge7;
		private System.Windows.Forms.ComboBox comboBoxBevel7;
		private System.Windows.Forms.Label labelEdge8;
		private System.Windows.Forms.CheckBox checkBoxOption8;
		private System.Windows.Forms.ComboBox comboBoxOption8;
		private System.Windows.Forms.Label labelOption8;
		private System.Windows.Forms.CheckBox checkBoxValue8;
		private System.Windows.Forms.TextBox textBoxValue8;
		private System.Windows.Forms.Label labelValue8;
		private System.Windows.Forms.CheckBox checkBoxBevel8;
		private System.Windows.Forms.Label labelBevel8;
		private System.Windows.Forms.ComboBox comboBoxBevel8;
		private System.Windows.Forms.CheckBox checkBoxOption9;
		private System.Windows.Forms.ComboBox comboBoxOption9;
		private System.Windows.Forms.Label labelOption9;
		private System.Windows.Forms.CheckBox checkBoxValue9;
		private System.Windows.Forms.TextBox textBoxValue9;
		private System.Windows.Forms.Label labelValue9;
		private System.Windows.Forms.CheckBox checkBoxBevel9;
		private System.Windows.Forms.Label labelBevel9;
		private System.Windows.Forms.Label labelEdge9;
		private System.Windows.Forms.ComboBox comboBoxBevel9;
		private System.Windows.Forms.Label labelValue10;
		private System.Windows.Forms.CheckBox checkBoxBevel10;
		private System.Windows.Forms.Label labelBevel10;
		private System.Windows.Forms.Label labelEdge10;
		private System.Windows.Forms.ComboBox comboBoxBevel10;
		private System.Windows.Forms.CheckBox checkBoxOption10;
		private System.Windows.Forms.ComboBox comboBoxOption10;
		private System.Windows.Forms.Label labelOption10;
		private System.Windows.Forms.CheckBox checkBoxValue10;
		private System.Windows.Forms.TextBox textBoxValue10;
		/// <summary>
		/// About tab: label16 and label18 get their text in the constructor, label20 in
		/// MainForm_Load.
		/// </summary>
		private System.Windows.Forms.TabPage tabPageAbout;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label labelDllCaption;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label labelVersionCaption;
		private System.Windows.Forms.PictureBox pictureBoxLogo;
		private System.Windows.Forms.TextBox textBoxEdge1;
		private System.Windows.Forms.TextBox textBoxEdge2;
		private System.Windows.Forms.CheckBox checkBoxEdge1;
		private System.Windows.Forms.CheckBox checkBoxEdge2;
		private System.Windows.Forms.CheckBox checkBoxEdge6;
		private System.Windows.Forms.TextBox textBoxEdge6;
		private System.Windows.Forms.CheckBox checkBoxEdge5;
		private System.Windows.Forms.TextBox textBoxEdge5;
		private System.Windows.Forms.CheckBox checkBoxEdge4;
		private System.Windows.Forms.TextBox textBoxEdge4;
		private System.Windows.Forms.CheckBox checkBoxEdge3;
		private System.Windows.Forms.TextBox textBoxEdge3;
		private System.Windows.Forms.CheckBox checkBoxEdge7;
		private System.Windows.Forms.TextBox textBoxEdge7;
		private System.Windows.Forms.CheckBox checkBoxEdge10;
		private System.Windows.Forms.TextBox textBoxEdge10;
		private System.Windows.Forms.CheckBox checkBoxEdge9;
		private System.Windows.Forms.TextBox textBoxEdge9;
		private System.Windows.Forms.CheckBox checkBoxEdge8;
		private System.Windows.Forms.TextBox textBoxEdge8;
		/// <summary>
		/// Receives a help file only when SetHelp finds one on disk.
		/// </summary>
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label label20;
		
		public MainForm()
		{
			// Must run first, because it creates label16 and label18, which the next lines fill.
			InitializeComponent();

			// pelnovel.UIPosition is handed the form; the instance is not kept.
			new pelnovel.UIPosition(this);
			label16.Text = pelnovel.Constants.GetTSVersion();
			// Replaces the text InitializeComponent gave label18.
			label18.Text = "FentaRio.dll";
		}
		
		/// <summary>
		/// Writes the macro source file when it is missing and returns the name to pass to
		/// Operation.RunMacro, or null. Once sMacro is set, later calls skip all disk work and
		/// return it directly.
		/// </summary>
		private static string CreateMacroFile
		{
			get
			{
				if(sMacro == null) 
				{
					// Only the existence of this file decides whether anything is written.
					string sFile = "Bevel_Tool.cs";

					string macroform = "";
					
					System.IO.StreamWriter sw;
						
					string sAdvancedOption = "";
					
					TeklaStructuresSettings.GetAdvancedOption("XS_SYSTEM", ref sAdvancedOption);
					
					// XS_SYSTEM may list several folders separated by ';'. Only the first entry is
					// used, and only when it is longer than one character: "dirA;dirB" gives
					// "dirA", while a one-character first entry leaves the whole value.
					string[] arr = sAdvancedOption.Split(new char[] {';'});
					
					if(arr != null && arr.Length > 0 && arr[0].Length > 1)
						sAdvancedOption = arr[0];
					
					// Relative macro folder, joined to the chosen system folder by plain
					// concatenation; it is created if missing.
					string sMacroDir = EmbeddedStringLoader.LookupCachedString(8640);
					
					// IS Macros folder exist
					if(!System.IO.Directory.Exists(sAdvancedOption + sMacroDir))
					    System.IO.Directory.CreateDirectory(sAdvancedOption + sMacroDir);
						
					//check that there is a file and folder in place
					if (System.IO.Directory.Exists(sAdvancedOption + sMacroDir) && (!System.IO.File.Exists(sAdvancedOption + sMacroDir + @"\" + sFile)))
					{
						// Generate file contents
					
						macroform = @"using System;
using System.Collections;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Model;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Plugins;
using Tekla.Structures;
using T3D = Tekla.Structures.Geometry3d;
using TSD = Tekla.Structures.Drawing;

namespace FentaRio.Macros
{
	public partial class Bevel_Tool_Macro_DontEdit : DotNetTool
	{
		public Bevel_Tool_Macro_DontEdit() : base()
		{
		}
	}
}";
					
						// Holds the full file path only long enough to open the writer.
						sMacro = sAdvancedOption + sMacroDir + @"\" + sFile;
						
						// Reached only when no file exists yet, so nothing is overwritten.
						sw = new StreamWriter(sMacro);
			
						sw.WriteLine(macroform);					
						
						// Closing flushes the text to disk before the macro can be run on close.
						sw.Close();
						
						// Replaced by the name RunMacro expects, so the cached value is a macro
						// name, not a path.
						sMacro = @"FentaRio.dll.Bevel_Tool_Macro_DontEdit";
					}						
				}
				
				// Null when the file already existed before this process wrote it; the close
				// handler then runs nothing.
				return sMacro;
			}
		}
		
		/// <summary>
		/// Apply runs before Close so the values are taken while the dialog is still open; Close
		/// then raises FormClosed, which runs the macro step.
		/// </summary>
		private void onOk(object sender, System.EventArgs e)
		{
			this.Apply();
			this.Close();
		}
		
		private void onApply(object sender, System.EventArgs e)
		{
			this.Apply();
		}
		
		private void onModify(object sender, System.EventArgs e)
		{
			this.Modify();
		}
		
		private void onGet(object sender, System.EventArgs e)
		{
			this.Get();
		}
		
		private void onOnOff(object sender, System.EventArgs e)
		{
			this.ToggleSelection();
		}
		
		private void onCancel(object sender, System.EventArgs e)
		{
			// Closes without Apply, but FormClosed still runs the macro step.
			this.Close();
		}

		/// <summary>
		/// Each UpdateControlN is wired to SelectedValueChanged of comboBoxBevelN and pairs it with
		/// comboBoxOptionN of the same row.
		/// </summary>
		private void UpdateControl1(object sender, EventArgs e)
		{
			ContolTicking(comboBoxBevel1, ref comboBoxOption1);
		}

		private void UpdateControl2(object sender, EventArgs e)
		{
			ContolTicking(comboBoxBevel2, ref comboBoxOption2);
		}

		private void UpdateControl3(object sender, EventArgs e)
		{
			ContolTicking(comboBoxBevel3, ref comboBoxOption3);
		}

		private void UpdateControl4(object sender, EventArgs e)
		{
			ContolTicking(comboBoxBevel4, ref comboBoxOption4);
		}

		private void UpdateControl5(object sender, EventArgs e)
		{
			ContolTicking(comboBoxBevel5, ref comboBoxOption5);
		}

		private void UpdateControl6(object sender, EventArgs e)
		{
			ContolTicking(comboBoxBevel6, ref comboBoxOption6);
		}

		private void UpdateControl7(object sender, EventArgs e)
		{
			ContolTicking(comboBoxBevel7, ref comboBoxOption7);
		}

		private void UpdateControl8(object sender, EventArgs e)
		{
			ContolTicking(comboBoxBevel8, ref comboBoxOption8);
		}

		private void UpdateControl9(object sender, EventArgs e)
		{
			ContolTicking(comboBoxBevel9, ref comboBoxOption9);
		}

		private void UpdateControl10(object sender, EventArgs e)
		{
			ContolTicking(comboBoxBevel10, ref comboBoxOption10);
		}
		
		/// <summary>
		/// Each bevel combo holds two items. The first item (index 0) enables the row's option
		/// combo; the second item, or no selection (index -1), disables it.
		/// </summary>
		private void ContolTicking(ComboBox cnt_box, ref ComboBox txt_box)
		{
			if(cnt_box.SelectedIndex == 0)
			{
				txt_box.Enabled = true;
			}
			else
			{
				txt_box.Enabled = false;
			}
		}

		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			Model teklaModel = new Model();

			// Reading CreateMacroFile writes the file if needed. RunMacro then gets sMacro, which
			// equals the non-null value just returned.
			if(CreateMacroFile != null) Operation.RunMacro(sMacro);// make sure macro exists before running by checking CreateMacroFile exists
		}

		/// <summary>
		/// Maps a 0-255 channel to the 0-1 range the model Color takes: 205 gives about 0.804, and
		/// 0 gives 0.
		/// </summary>
		private double iColorRealNumber(double iColor)
		{
	    	return iColor/255;
		}

		/// <summary>
		/// Sets up help and localization, then draws edge numbers for the selected component's
		/// parts. Any exception in the drawing part ends in a message box, and the form still
		/// opens.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			SetHelp();

			Model teklaModel = new Model();

			// The localization file must be loaded before Localize(this) translates the controls.
			SetLocalizationBaseDir();

			Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.Localize(this);
			
			label20.Text = pelnovel.Constants.GetProtectedVersion();
			
			try
			{
			    Tekla.Structures.Model.UI.ModelObjectSelector selo = new Tekla.Structures.Model.UI.ModelObjectSelector();
			    ModelObjectEnumerator selp = selo.GetSelectedObjects();
			    // Drawing happens only when exactly one object is selected and it is a component;
			    // otherwise the form opens with nothing drawn.
			    if (selp.GetSize() == 1)
			    {
			        selp.MoveNext();
			        if(selp.Current is Tekla.Structures.Model.Component){
			            Tekla.Structures.Model.Component com = selp.Current as Tekla.Structures.Model.Component;
			            Tekla.Structures.Model.ComponentInput cin = com.GetComponentInput();
			            if (cin != null)
			            {
			                IEnumerator enu = cin.GetEnumerator();
			                while (enu.MoveNext())
			                {
			                    Tekla.Structures.Model.InputItem ii = enu.Current as Tekla.Structures.Model.InputItem;
			                    if (ii != null)
			                    {
			                        // The data of each input item is read as a list of parts.
			                        ArrayList sel = ii.GetData() as ArrayList;
			                        
			                        foreach (Tekla.Structures.Model.Part parts in sel)
			                        {
			                        	//Create Plane
										pelnovel.SetPlane p = new pelnovel.SetPlane(teklaModel);
			                            // This Begin and the matching p.End() after the drawing
			                            // bracket all the work on this part.
			                            p.Begin(parts.GetCoordinateSystem());
			                            
			                            //Soild Intersection
			                            pelnovel.Intersect.PlaneSolidIntersect xDPSI = new pelnovel.Intersect.PlaneSolidIntersect(teklaModel);
			                       
			                            // The cutting heights sit 1 inside the solid's Z range so
			                            // each plane meets material: a solid spanning Z 0 to 20 is
			                            // cut at 1 and 19.
			                            double minbolPoint = parts.GetSolid().MinimumPoint.Z + 1;

			                            double maxbolPoint = parts.GetSolid().MaximumPoint.Z - 1;
			                       	
			                            // Three points at equal Z define a plane parallel to the
			                            // XY plane at that height.
			                            Point p10 = new Point(0.0, 0.0, minbolPoint);
		                                Point p11 = new Point(100.0, 0.0, minbolPoint);
		                                Point p12 = new Point(0.0, 100.0, minbolPoint);
		                                
		                                Point p13 = new Point(0.0, 0.0, maxbolPoint);
		                                Point p14 = new Point(100.0, 0.0, maxbolPoint);
		                                Point p15 = new Point(0.0, 100.0, maxbolPoint);
			                            
			                     		ArrayList sols = xDPSI.PlaneIntersect(parts, p10, p11, p12);
			                       		ArrayList solsb = xDPSI.PlaneIntersect(parts, p13, p14, p15);
			                       		
			                       		// Both cuts must yield at least one section, and only the
			                       		// first section of each is used.
			                       		if(sols.Count > 0 && solsb.Count > 0)
			                       		{
			                       			// Each result is [segments, points]: the segments give
			                       			// the area, and the point list carries on.
			                       			ArrayList bipa = WorkOutPointArray(sols[0] as ArrayList);
			                       			ArrayList bipb = WorkOutPointArray(solsb[0] as ArrayList);
											
											List<LineSegment> aa = bipa[0] as List<LineSegment>;
											List<LineSegment> ab = bipb[0] as List<LineSegment>;
											
			                        		// The section with the larger polygon area supplies
			                        		// the outline; on equal areas the cut near the maximum
			                        		// Z is used.
			                        		ArrayList bic = new ArrayList();
			                        		// find largest area
			                        		if(TeklaModelPlugin.GetPolygonArea(aa) > TeklaModelPlugin.GetPolygonArea(ab))
											{
												bic = bipa[1] as ArrayList;
											}
											else
											{
												bic = bipb[1] as ArrayList;
											}
					                        
						                    // from polygon to list
						                    List<Point> plist = TeklaModelPlugin.GetSortedSolidList(bic);

						                    // RETURNS EDGES
						                    ArrayList eo = TeklaModelPlugin.GetEdges(teklaModel, parts, plist);
											
											// Copies the edge segments from eo[1] into a typed
											// list for GetIndexedEdges.
											List<LineSegment> lall = new List<LineSegment>();
											
											foreach(LineSegment l in eo[1] as ArrayList)
											{
												lall.Add(l);
											}
											
											// Each entry of eo2 is one edge group whose first
											// element is that group's segments, in order.
											ArrayList eo2 = TeklaModelPlugin.GetIndexedEdges(lall);
											
											// sideNumber is incremented before the empty-group check, so
											// an edge group with no segments still uses up a
											// number. The drawn labels keep matching the position
											// in eo2, and so the edge rows of the dialog.
											int sideNumber = 0;
											foreach(ArrayList alist in eo2)
											{
												sideNumber ++;
												ArrayList als1 = alist[0] as ArrayList;
												
												if(als1.Count > 0)
												{
													// The group is drawn as one straight line from the
													// first segment's start to the last segment's end.
													Point p0 = (als1[0] as LineSegment).Point1;
													
													Point p1 = (als1[als1.Count - 1] as LineSegment).Point2;
													
													pelnovel.SetPlane pp = new pelnovel.SetPlane(teklaModel);
													pp.AddPoints(p0, p1);
													
													pp.Begin(p0, new Vector(p1 - p0), new Vector(0.0, 0, 1.0));
													
													GraphicsDrawer gd = new GraphicsDrawer();
													// Green (0, 205, 50), converted to the 0-1 scale.
													Tekla.Structures.Model.UI.Color sideColor = new Tekla.Structures.Model.UI.Color(iColorRealNumber(0.0), iColorRealNumber(205), iColorRealNumber(50));
													
													// The number sits at the X midpoint of the line, at
													// the start point's Y and Z.
													gd.DrawText(new Point(p0.X + ((p1.X - p0.X)/2), p0.Y, p0.Z), sideNumber.ToString(), sideColor);
													gd.DrawLineSegment(new LineSegment(p0, p1), sideColor);
													
													pp.End();
												}
											}
										}
				            
			                            p.End();
			                        }
			                    }
			                }
			            }
			        }
			    }
			}
			catch (Exception ex)
			{
				// Shows only the message; graphics already drawn stay in the view.
				MessageBox.Show(ex.Message);
			}
		}
		
		/// <summary>
		/// The language comes from XS_LANGUAGE, and the translation file is found under XSDATADIR.
		/// </summary>
		private void SetLocalizationBaseDir()
		{
			string filePath = "";
			
			Dialogs.SetSettings(string.Empty);
			
			base.Localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue("XS_LANGUAGE");
			
			Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XSDATADIR", ref filePath);
			
			// Joins XSDATADIR with a fixed relative file path.
			filePath = Path.Combine(filePath, EmbeddedStringLoader.LookupCachedString(9038));
			
		    Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(filePath);
		}

		/// <summary>
		/// Tries three folders in turn and registers the first existing help file for the form with
		/// a topic keyword. If none exists, the help provider is left without a file.
		/// </summary>
		private void SetHelp()
		{
			string helpFileName = EmbeddedStringLoader.LookupCachedString(9115);
			string helpFolder = string.Empty;
			
			pelnovel.Misc.GetTeklaAdvancedOption(EmbeddedStringLoader.LookupCachedString(9110), ref helpFolder);
			string helpFile = Path.Combine(helpFolder, helpFileName);
			
			if(!File.Exists(helpFile))
			{
				// The second folder is tried only when the first holds no file.
				pelnovel.Misc.GetTeklaAdvancedOption(EmbeddedStringLoader.LookupCachedString(9093), ref helpFolder);
				helpFile = Path.Combine(helpFolder, helpFileName);
			}
			
			if(!File.Exists(helpFile))
			{
				pelnovel.Misc.GetTeklaAdvancedOption(EmbeddedStringLoader.LookupCachedString(9130), ref helpFolder);
				// The third try puts a subfolder between the folder and the file name.
				helpFile = Path.Combine(helpFolder, EmbeddedStringLoader.LookupCachedString(9123));
				helpFile = Path.Combine(helpFile, helpFileName);
			}
			
			if(File.Exists(helpFile))
			{
				helpProvider1.HelpNamespace = helpFile;
				helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
				helpProvider1.SetHelpKeyword(this, EmbeddedStringLoader.LookupCachedString(9182));
			}
		}
		
		/// <summary>
		/// Turns an ordered point list into [segments, points]. A point ends a new segment only
		/// when pelnovel.Compare.GT finds it more than 1 from the last kept point. Closer points
		/// are skipped, but the last kept point is still appended, so the point list keeps the
		/// input's count. Example: (0,0,0), (0.5,0,0), (10,0,0) give one segment (0,0,0)-(10,0,0)
		/// and points [(0,0,0), (0,0,0), (10,0,0)]. Empty input gives two empty lists.
		/// </summary>
		private ArrayList WorkOutPointArray(ArrayList l)
		{
			ArrayList als = new ArrayList();
			List<LineSegment> li = new List<LineSegment>();
			
			ArrayList bal = new ArrayList();
			
			Point last = new Point();
			Point first = new Point();
			
			int i = 0;
			
			while(i < l.Count)
			{
				Point p1 = l[i] as Point;
				
				if(i == 0)
				{
					last = (l[0] as Point);
					bal.Add(last);
				}
				else
				{
					first = p1;
					
					if(pelnovel.Compare.GT(Distance.PointToPoint(last, first),1))
					{
						li.Add(new LineSegment(last, first));
						last = new Point(first);
					}
					bal.Add(last);
				}
				i ++;
			}
			
			als.Add(li);
			als.Add(bal);
			
			return als;
		}

		/// <summary>
		/// Releases the designer components, then the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out saveLoad on top, the tab control filling the middle and the button bar at the
		/// bottom. Each comboBoxBevelN's SelectedValueChanged goes to UpdateControlN. The minimum
		/// and maximum sizes are equal, so the form cannot be resized. Load and FormClosed are
		/// wired here, so this must run before the form is shown.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			okApplyModifyGetOnOffCancel1 = new Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel();
			tabControlMain = new System.Windows.Forms.TabControl();
			tabPageParameters = new System.Windows.Forms.TabPage();
			checkBoxEdge10 = new System.Windows.Forms.CheckBox();
			textBoxEdge10 = new System.Windows.Forms.TextBox();
			checkBoxEdge9 = new System.Windows.Forms.CheckBox();
			textBoxEdge9 = new System.Windows.Forms.TextBox();
			checkBoxEdge8 = new System.Windows.Forms.CheckBox();
			textBoxEdge8 = new System.Windows.Forms.TextBox();
			checkBoxEdge7 = new System.Windows.Forms.CheckBox();
			textBoxEdge7 = new System.Windows.Forms.TextBox();
			checkBoxEdge6 = new System.Windows.Forms.CheckBox();
			textBoxEdge6 = new System.Windows.Forms.TextBox();
			checkBoxEdge5 = new System.Windows.Forms.CheckBox();
			textBoxEdge5 = new System.Windows.Forms.TextBox();
			checkBoxEdge4 = new System.Windows.Forms.CheckBox();
			textBoxEdge4 = new System.Windows.Forms.TextBox();
			checkBoxEdge3 = new System.Windows.Forms.CheckBox();
			textBoxEdge3 = new System.Windows.Forms.TextBox();
			checkBoxEdge2 = new System.Windows.Forms.CheckBox();
			checkBoxEdge1 = new System.Windows.Forms.CheckBox();
			textBoxEdge2 = new System.Windows.Forms.TextBox();
			textBoxEdge1 = new System.Windows.Forms.TextBox();
			checkBoxOption10 = new System.Windows.Forms.CheckBox();
			comboBoxOption10 = new System.Windows.Forms.ComboBox();
			labelOption10 = new System.Windows.Forms.Label();
			checkBoxValue10 = new System.Windows.Forms.CheckBox();
			textBoxValue10 = new System.Windows.Forms.TextBox();
			labelValue10 = new System.Windows.Forms.Label();
			checkBoxBevel10 = new System.Windows.Forms.CheckBox();
			labelBevel10 = new System.Windows.Forms.Label();
			labelEdge10 = new System.Windows.Forms.Label();
			comboBoxBevel10 = new System.Windows.Forms.ComboBox();
			checkBoxOption9 = new System.Windows.Forms.CheckBox();
			comboBoxOption9 = new System.Windows.Forms.ComboBox();
			labelOption9 = new System.Windows.Forms.Label();
			checkBoxValue9 = new System.Windows.Forms.CheckBox();
			textBoxValue9 = new System.Windows.Forms.TextBox();
			labelValue9 = new System.Windows.Forms.Label();
			checkBoxBevel9 = new System.Windows.Forms.CheckBox();
			labelBevel9 = new System.Windows.Forms.Label();
			labelEdge9 = new System.Windows.Forms.Label();
			comboBoxBevel9 = new System.Windows.Forms.ComboBox();
			checkBoxOption8 = new System.Windows.Forms.CheckBox();
			comboBoxOption8 = new System.Windows.Forms.ComboBox();
			labelOption8 = new System.Windows.Forms.Label();
			checkBoxValue8 = new System.Windows.Forms.CheckBox();
			textBoxValue8 = new System.Windows.Forms.TextBox();
			labelValue8 = new System.Windows.Forms.Label();
			checkBoxBevel8 = new System.Windows.Forms.CheckBox();
			labelBevel8 = new System.Windows.Forms.Label();
			comboBoxBevel8 = new System.Windows.Forms.ComboBox();
			labelEdge8 = new System.Windows.Forms.Label();
			checkBoxOption7 = new System.Windows.Forms.CheckBox();
			comboBoxOption7 = new System.Windows.Forms.ComboBox();
			labelOption7 = new System.Windows.Forms.Label();
			checkBoxValue7 = new System.Windows.Forms.CheckBox();
			labelValue7 = new System.Windows.Forms.Label();
			textBoxValue7 = new System.Windows.Forms.TextBox();
			checkBoxBevel7 = new System.Windows.Forms.CheckBox();
			labelBevel7 = new System.Windows.Forms.Label();
			labelEdge7 = new System.Windows.Forms.Label();
			comboBoxBevel7 = new System.Windows.Forms.ComboBox();
			checkBoxOption6 = new System.Windows.Forms.CheckBox();
			comboBoxOption6 = new System.Windows.Forms.ComboBox();
			labelOption6 = new System.Windows.Forms.Label();
			checkBoxValue6 = new System.Windows.Forms.CheckBox();
			textBoxValue6 = new System.Windows.Forms.TextBox();
			labelValue6 = new System.Windows.Forms.Label();
			checkBoxBevel6 = new System.Windows.Forms.CheckBox();
			labelBevel6 = new System.Windows.Forms.Label();
			labelEdge6 = new System.Windows.Forms.Label();
			comboBoxBevel6 = new System.Windows.Forms.ComboBox();
			checkBoxOption5 = new System.Windows.Forms.CheckBox();
			comboBoxOption5 = new System.Windows.Forms.ComboBox();
			labelOption5 = new System.Windows.Forms.Label();
			checkBoxValue5 = new System.Windows.Forms.CheckBox();
			textBoxValue5 = new System.Windows.Forms.TextBox();
			labelValue5 = new System.Windows.Forms.Label();
			checkBoxBevel5 = new System.Windows.Forms.CheckBox();
			labelBevel5 = new System.Windows.Forms.Label();
			labelEdge5 = new System.Windows.Forms.Label();
			comboBoxBevel5 = new System.Windows.Forms.ComboBox();
			labelOption4 = new System.Windows.Forms.Label();
			checkBoxOption4 = new System.Windows.Forms.CheckBox();
			comboBoxOption4 = new System.Windows.Forms.ComboBox();
			checkBoxValue4 = new System.Windows.Forms.CheckBox();
			textBoxValue4 = new System.Windows.Forms.TextBox();
			labelValue4 = new System.Windows.Forms.Label();
			labelBevel4 = new System.Windows.Forms.Label();
			checkBoxBevel4 = new System.Windows.Forms.CheckBox();
			comboBoxBevel4 = new System.Windows.Forms.ComboBox();
			labelEdge4 = new System.Windows.Forms.Label();
			checkBoxOption3 = new System.Windows.Forms.CheckBox();
			comboBoxOption3 = new System.Windows.Forms.ComboBox();
			labelOption3 = new System.Windows.Forms.Label();
			checkBoxValue3 = new System.Windows.Forms.CheckBox();
			textBoxValue3 = new System.Windows.Forms.TextBox();
			labelValue3 = new System.Windows.Forms.Label();
			checkBoxBevel3 = new System.Windows.Forms.CheckBox();
			labelBevel3 = new System.Windows.Forms.Label();
			comboBoxBevel3 = new System.Windows.Forms.ComboBox();
			labelEdge3 = new System.Windows.Forms.Label();
			checkBoxOption2 = new System.Windows.Forms.CheckBox();
			comboBoxOption2 = new System.Windows.Forms.ComboBox();
			labelOption2 = new System.Windows.Forms.Label();
			checkBoxValue2 = new System.Windows.Forms.CheckBox();
			textBoxValue2 = new System.Windows.Forms.TextBox();
			labelValue2 = new System.Windows.Forms.Label();
			checkBoxBevel2 = new System.Windows.Forms.CheckBox();
			labelBevel2 = new System.Windows.Forms.Label();
			comboBoxBevel2 = new System.Windows.Forms.ComboBox();
			labelEdge2 = new System.Windows.Forms.Label();
			labelMode = new System.Windows.Forms.Label();
			checkBoxOption1 = new System.Windows.Forms.CheckBox();
			comboBoxOption1 = new System.Windows.Forms.ComboBox();
			labelOption1 = new System.Windows.Forms.Label();
			labelBevel1 = new System.Windows.Forms.Label();
			labelValue1 = new System.Windows.Forms.Label();
			checkBoxBevel1 = new System.Windows.Forms.CheckBox();
			comboBoxBevel1 = new System.Windows.Forms.ComboBox();
			labelEdge1 = new System.Windows.Forms.Label();
			pictureBoxBevel = new System.Windows.Forms.PictureBox();
			checkBoxMode = new System.Windows.Forms.CheckBox();
			comboBoxMode = new System.Windows.Forms.ComboBox();
			checkBoxValue1 = new System.Windows.Forms.CheckBox();
			textBoxValue1 = new System.Windows.Forms.TextBox();
			tabPageAbout = new System.Windows.Forms.TabPage();
			label20 = new System.Windows.Forms.Label();
			pictureBoxLogo = new System.Windows.Forms.PictureBox();
			label18 = new System.Windows.Forms.Label();
			labelDllCaption = new System.Windows.Forms.Label();
			label16 = new System.Windows.Forms.Label();
			labelVersionCaption = new System.Windows.Forms.Label();
			saveLoad1 = new Tekla.Structures.Dialog.UIControls.SaveLoad();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			tabControl1 = new System.Windows.Forms.TabControl();
			tabPage1 = new System.Windows.Forms.TabPage();
			tabPage2 = new System.Windows.Forms.TabPage();
			helpProvider1 = new System.Windows.Forms.HelpProvider();
			tableLayoutPanelMain.SuspendLayout();
			tabControlMain.SuspendLayout();
			tabPageParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pictureBoxBevel).BeginInit();
			tabPageAbout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pictureBoxLogo).BeginInit();
			tabControl1.SuspendLayout();
			SuspendLayout();
			// 
			// tableLayoutPanelMain
			// 
			structuresExtender.SetAttributeName(tableLayoutPanelMain, null);
			structuresExtender.SetAttributeTypeName(tableLayoutPanelMain, null);
			structuresExtender.SetBindPropertyName(tableLayoutPanelMain, null);
			tableLayoutPanelMain.ColumnCount = 1;
			tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanelMain.Controls.Add(okApplyModifyGetOnOffCancel1, 0, 2);
			tableLayoutPanelMain.Controls.Add(tabControlMain, 0, 1);
			tableLayoutPanelMain.Controls.Add(saveLoad1, 0, 0);
			tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanelMain.Name = EmbeddedStringLoader.LookupCachedString(8734);
			tableLayoutPanelMain.RowCount = 3;
			tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanelMain.Size = new System.Drawing.Size(907, 709);
			tableLayoutPanelMain.TabIndex = 0;
			// 
			// okApplyModifyGetOnOffCancel1
			// 
			structuresExtender.SetAttributeName(okApplyModifyGetOnOffCancel1, null);
			structuresExtender.SetAttributeTypeName(okApplyModifyGetOnOffCancel1, null);
			structuresExtender.SetBindPropertyName(okApplyModifyGetOnOffCancel1, null);
			okApplyModifyGetOnOffCancel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			okApplyModifyGetOnOffCancel1.Location = new System.Drawing.Point(3, 677);
			okApplyModifyGetOnOffCancel1.Name = EmbeddedStringLoader.LookupCachedString(8704);
			okApplyModifyGetOnOffCancel1.Size = new System.Drawing.Size(901, 29);
			okApplyModifyGetOnOffCancel1.TabIndex = 19;
			okApplyModifyGetOnOffCancel1.OkClicked += new System.EventHandler(onOk);
			okApplyModifyGetOnOffCancel1.ApplyClicked += new System.EventHandler(onApply);
			okApplyModifyGetOnOffCancel1.ModifyClicked += new System.EventHandler(onModify);
			okApplyModifyGetOnOffCancel1.GetClicked += new System.EventHandler(onGet);
			okApplyModifyGetOnOffCancel1.OnOffClicked += new System.EventHandler(onOnOff);
			okApplyModifyGetOnOffCancel1.CancelClicked += new System.EventHandler(onCancel);
			// 
			// tabControlMain
			// 
			structuresExtender.SetAttributeName(tabControlMain, null);
			structuresExtender.SetAttributeTypeName(tabControlMain, null);
			structuresExtender.SetBindPropertyName(tabControlMain, null);
			tabControlMain.Controls.Add(tabPageParameters);
			tabControlMain.Controls.Add(tabPageAbout);
			tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			tabControlMain.Location = new System.Drawing.Point(3, 52);
			tabControlMain.Name = EmbeddedStringLoader.LookupCachedString(8748);
			tabControlMain.SelectedIndex = 0;
			tabControlMain.Size = new System.Drawing.Size(901, 619);
			tabControlMain.TabIndex = 18;
			// 
			// tabPageParameters
			// 
			structuresExtender.SetAttributeName(tabPageParameters, null);
			structuresExtender.SetAttributeTypeName(tabPageParameters, null);
			tabPageParameters.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			structuresExtender.SetBindPropertyName(tabPageParameters, null);
			tabPageParameters.Controls.Add(checkBoxEdge10);
			tabPageParameters.Controls.Add(textBoxEdge10);
			tabPageParameters.Controls.Add(checkBoxEdge9);
			tabPageParameters.Controls.Add(textBoxEdge9);
			tabPageParameters.Controls.Add(checkBoxEdge8);
			tabPageParameters.Controls.Add(textBoxEdge8);
			tabPageParameters.Controls.Add(checkBoxEdge7);
			tabPageParameters.Controls.Add(textBoxEdge7);
			tabPageParameters.Controls.Add(checkBoxEdge6);
			tabPageParameters.Controls.Add(textBoxEdge6);
			tabPageParameters.Controls.Add(checkBoxEdge5);
			tabPageParameters.Controls.Add(textBoxEdge5);
			tabPageParameters.Controls.Add(checkBoxEdge4);
			tabPageParameters.Controls.Add(textBoxEdge4);
			tabPageParameters.Controls.Add(checkBoxEdge3);
			tabPageParameters.Controls.Add(textBoxEdge3);
			tabPageParameters.Controls.Add(checkBoxEdge2);
			tabPageParameters.Controls.Add(checkBoxEdge1);
			tabPageParameters.Controls.Add(textBoxEdge2);
			tabPageParameters.Controls.Add(textBoxEdge1);
			tabPageParameters.Controls.Add(checkBoxOption10);
			tabPageParameters.Controls.Add(comboBoxOption10);
			tabPageParameters.Controls.Add(labelOption10);
			tabPageParameters.Controls.Add(checkBoxValue10);
			tabPageParameters.Controls.Add(textBoxValue10);
			tabPageParameters.Controls.Add(labelValue10);
			tabPageParameters.Controls.Add(checkBoxBevel10);
			tabPageParameters.Controls.Add(labelBevel10);
			tabPageParameters.Controls.Add(labelEdge10);
			tabPageParameters.Controls.Add(comboBoxBevel10);
			tabPageParameters.Controls.Add(checkBoxOption9);
			tabPageParameters.Controls.Add(comboBoxOption9);
			tabPageParameters.Controls.Add(labelOption9);
			tabPageParameters.Controls.Add(checkBoxValue9);
			tabPageParameters.Controls.Add(textBoxValue9);
			tabPageParameters.Controls.Add(labelValue9);
			tabPageParameters.Controls.Add(checkBoxBevel9);
			tabPageParameters.Controls.Add(labelBevel9);
			tabPageParameters.Controls.Add(labelEdge9);
			tabPageParameters.Controls.Add(comboBoxBevel9);
			tabPageParameters.Controls.Add(checkBoxOption8);
			tabPageParameters.Controls.Add(comboBoxOption8);
			tabPageParameters.Controls.Add(labelOption8);
			tabPageParameters.Controls.Add(checkBoxValue8);
			tabPageParameters.Controls.Add(textBoxValue8);
			tabPageParameters.Controls.Add(labelValue8);
			tabPageParameters.Controls.Add(checkBoxBevel8);
			tabPageParameters.Controls.Add(labelBevel8);
			tabPageParameters.Controls.Add(comboBoxBevel8);
			tabPageParameters.Controls.Add(labelEdge8);
			tabPageParameters.Controls.Add(checkBoxOption7);
			tabPageParameters.Controls.Add(comboBoxOption7);
			tabPageParameters.Controls.Add(labelOption7);
			tabPageParameters.Controls.Add(checkBoxValue7);
			tabPageParameters.Controls.Add(labelValue7);
			tabPageParameters.Controls.Add(textBoxValue7);
			tabPageParameters.Controls.Add(checkBoxBevel7);
			tabPageParameters.Controls.Add(labelBevel7);
			tabPageParameters.Controls.Add(labelEdge7);
			tabPageParameters.Controls.Add(comboBoxBevel7);
			tabPageParameters.Controls.Add(checkBoxOption6);
			tabPageParameters.Controls.Add(comboBoxOption6);
			tabPageParameters.Controls.Add(labelOption6);
			tabPageParameters.Controls.Add(checkBoxValue6);
			tabPageParameters.Controls.Add(textBoxValue6);
			tabPageParameters.Controls.Add(labelValue6);
			tabPageParameters.Controls.Add(checkBoxBevel6);
			tabPageParameters.Controls.Add(labelBevel6);
			tabPageParameters.Controls.Add(labelEdge6);
			tabPageParameters.Controls.Add(comboBoxBevel6);
			tabPageParameters.Controls.Add(checkBoxOption5);
			tabPageParameters.Controls.Add(comboBoxOption5);
			tabPageParameters.Controls.Add(labelOption5);
			tabPageParameters.Controls.Add(checkBoxValue5);
			tabPageParameters.Controls.Add(textBoxValue5);
			tabPageParameters.Controls.Add(labelValue5);
			tabPageParameters.Controls.Add(checkBoxBevel5);
			tabPageParameters.Controls.Add(labelBevel5);
			tabPageParameters.Controls.Add(labelEdge5);
			tabPageParameters.Controls.Add(comboBoxBevel5);
			tabPageParameters.Controls.Add(labelOption4);
			tabPageParameters.Controls.Add(checkBoxOption4);
			tabPageParameters.Controls.Add(comboBoxOption4);
			tabPageParameters.Controls.Add(checkBoxValue4);
			tabPageParameters.Controls.Add(textBoxValue4);
			tabPageParameters.Controls.Add(labelValue4);
			tabPageParameters.Controls.Add(labelBevel4);
			tabPageParameters.Controls.Add(checkBoxBevel4);
			tabPageParameters.Controls.Add(comboBoxBevel4);
			tabPageParameters.Controls.Add(labelEdge4);
			tabPageParameters.Controls.Add(checkBoxOption3);
			tabPageParameters.Controls.Add(comboBoxOption3);
			tabPageParameters.Controls.Add(labelOption3);
			tabPageParameters.Controls.Add(checkBoxValue3);
			tabPageParameters.Controls.Add(textBoxValue3);
			tabPageParameters.Controls.Add(labelValue3);
			tabPageParameters.Controls.Add(checkBoxBevel3);
			tabPageParameters.Controls.Add(labelBevel3);
			tabPageParameters.Controls.Add(comboBoxBevel3);
			tabPageParameters.Controls.Add(labelEdge3);
			tabPageParameters.Controls.Add(checkBoxOption2);
			tabPageParameters.Controls.Add(comboBoxOption2);
			tabPageParameters.Controls.Add(labelOption2);
			tabPageParameters.Controls.Add(checkBoxValue2);
			tabPageParameters.Controls.Add(textBoxValue2);
			tabPageParameters.Controls.Add(labelValue2);
			tabPageParameters.Controls.Add(checkBoxBevel2);
			tabPageParameters.Controls.Add(labelBevel2);
			tabPageParameters.Controls.Add(comboBoxBevel2);
			tabPageParameters.Controls.Add(labelEdge2);
			tabPageParameters.Controls.Add(labelMode);
			tabPageParameters.Controls.Add(checkBoxOption1);
			tabPageParameters.Controls.Add(comboBoxOption1);
			tabPageParameters.Controls.Add(labelOption1);
			tabPageParameters.Controls.Add(labelBevel1);
			tabPageParameters.Controls.Add(labelValue1);
			tabPageParameters.Controls.Add(checkBoxBevel1);
			tabPageParameters.Controls.Add(comboBoxBevel1);
			tabPageParameters.Controls.Add(labelEdge1);
			tabPageParameters.Controls.Add(pictureBoxBevel);
			tabPageParameters.Controls.Add(checkBoxMode);
			tabPageParameters.Controls.Add(comboBoxMode);
			tabPageParameters.Controls.Add(checkBoxValue1);
			tabPageParameters.Controls.Add(textBoxValue1);
			tabPageParameters.Location = new System.Drawing.Point(4, 22);
			tabPageParameters.Name = EmbeddedStringLoader.LookupCachedString(8792);
			tabPageParameters.Padding = new System.Windows.Forms.Padding(3);
			tabPageParameters.Size = new System.Drawing.Size(893, 593);
			tabPageParameters.TabIndex = 2;
			tabPageParameters.Text = EmbeddedStringLoader.LookupCachedString(8778);
			tabPageParameters.UseVisualStyleBackColor = true;
			// 
			// checkBoxEdge10
			// 
			structuresExtender.SetAttributeName(checkBoxEdge10, EmbeddedStringLoader.LookupCachedString(8826));
			structuresExtender.SetAttributeTypeName(checkBoxEdge10, null);
			checkBoxEdge10.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxEdge10, null);
			checkBoxEdge10.Checked = true;
			checkBoxEdge10.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxEdge10, true);
			checkBoxEdge10.Location = new System.Drawing.Point(62, 564);
			checkBoxEdge10.Name = EmbeddedStringLoader.LookupCachedString(8822);
			checkBoxEdge10.Size = new System.Drawing.Size(15, 14);
			checkBoxEdge10.TabIndex = 123;
			checkBoxEdge10.UseVisualStyleBackColor = true;
			// 
			// textBoxEdge10
			// 
			structuresExtender.SetAttributeName(textBoxEdge10, EmbeddedStringLoader.LookupCachedString(8826));
			structuresExtender.SetAttributeTypeName(textBoxEdge10, EmbeddedStringLoader.LookupCachedString(8803));
			structuresExtender.SetBindPropertyName(textBoxEdge10, null);
			textBoxEdge10.Location = new System.Drawing.Point(83, 561);
			textBoxEdge10.Name = EmbeddedStringLoader.LookupCachedString(8826);
			textBoxEdge10.Size = new System.Drawing.Size(86, 20);
			textBoxEdge10.TabIndex = 122;
			// 
			// checkBoxEdge9
			// 
			structuresExtender.SetAttributeName(checkBoxEdge9, EmbeddedStringLoader.LookupCachedString(8856));
			structuresExtender.SetAttributeTypeName(checkBoxEdge9, null);
			checkBoxEdge9.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxEdge9, null);
			checkBoxEdge9.Checked = true;
			checkBoxEdge9.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxEdge9, true);
			checkBoxEdge9.Location = new System.Drawing.Point(62, 537);
			checkBoxEdge9.Name = EmbeddedStringLoader.LookupCachedString(8853);
			checkBoxEdge9.Size = new System.Drawing.Size(15, 14);
			checkBoxEdge9.TabIndex = 121;
			checkBoxEdge9.UseVisualStyleBackColor = true;
			// 
			// textBoxEdge9
			// 
			structuresExtender.SetAttributeName(textBoxEdge9, EmbeddedStringLoader.LookupCachedString(8856));
			structuresExtender.SetAttributeTypeName(textBoxEdge9, EmbeddedStringLoader.LookupCachedString(8803));
			structuresExtender.SetBindPropertyName(textBoxEdge9, null);
			textBoxEdge9.Location = new System.Drawing.Point(83, 534);
			textBoxEdge9.Name = EmbeddedStringLoader.LookupCachedString(8856);
			textBoxEdge9.Size = new System.Drawing.Size(86, 20);
			textBoxEdge9.TabIndex = 120;
			// 
			// checkBoxEdge8
			// 
			structuresExtender.SetAttributeName(checkBoxEdge8, EmbeddedStringLoader.LookupCachedString(8846));
			structuresExtender.SetAttributeTypeName(checkBoxEdge8, null);
			checkBoxEdge8.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxEdge8, null);
			checkBoxEdge8.Checked = true;
			checkBoxEdge8.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxEdge8, true);
			checkBoxEdge8.Location = new System.Drawing.Point(62, 509);
			checkBoxEdge8.Name = EmbeddedStringLoader.LookupCachedString(8891);
			checkBoxEdge8.Size = new System.Drawing.Size(15, 14);
			checkBoxEdge8.TabIndex = 119;
			checkBoxEdge8.UseVisualStyleBackColor = true;
			// 
			// textBoxEdge8
			// 
			structuresExtender.SetAttributeName(textBoxEdge8, EmbeddedStringLoader.LookupCachedString(8846));
			structuresExtender.SetAttributeTypeName(textBoxEdge8, EmbeddedStringLoader.LookupCachedString(8803));
			structuresExtender.SetBindPropertyName(textBoxEdge8, null);
			textBoxEdge8.Location = new System.Drawing.Point(83, 506);
			textBoxEdge8.Name = EmbeddedStringLoader.LookupCachedString(8846);
			textBoxEdge8.Size = new System.Drawing.Size(86, 20);
			textBoxEdge8.TabIndex = 118;
			// 
			// checkBoxEdge7
			// 
			structuresExtender.SetAttributeName(checkBoxEdge7, EmbeddedStringLoader.LookupCachedString(8884));
			structuresExtender.SetAttributeTypeName(checkBoxEdge7, null);
			checkBoxEdge7.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxEdge7, null);
			checkBoxEdge7.Checked = true;
			checkBoxEdge7.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxEdge7, true);
			checkBoxEdge7.Location = new System.Drawing.Point(62, 482);
			checkBoxEdge7.Name = EmbeddedStringLoader.LookupCachedString(8865);
			checkBoxEdge7.Size = new System.Drawing.Size(15, 14);
			checkBoxEdge7.TabIndex = 117;
			checkBoxEdge7.UseVisualStyleBackColor = true;
			// 
			// textBoxEdge7
			// 
			structuresExtender.SetAttributeName(textBoxEdge7, EmbeddedStringLoader.LookupCachedString(8884));
			structuresExtender.SetAttributeTypeName(textBoxEdge7, EmbeddedStringLoader.LookupCachedString(8803));
			structuresExtender.SetBindPropertyName(textBoxEdge7, null);
			textBoxEdge7.Location = new System.Drawing.Point(83, 479);
			textBoxEdge7.Name = EmbeddedStringLoader.LookupCachedString(8884);
			textBoxEdge7.Size = new System.Drawing.Size(86, 20);
			textBoxEdge7.TabIndex = 116;
			// 
			// checkBoxEdge6
			// 
			structuresExtender.SetAttributeName(checkBoxEdge6, EmbeddedStringLoader.LookupCachedString(8922));
			structuresExtender.SetAttributeTypeName(checkBoxEdge6, null);
			checkBoxEdge6.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxEdge6, null);
			checkBoxEdge6.Checked = true;
			checkBoxEdge6.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxEdge6, true);
			checkBoxEdge6.Location = new System.Drawing.Point(62, 455);
			checkBoxEdge6.Name = EmbeddedStringLoader.LookupCachedString(8919);
			checkBoxEdge6.Size = new System.Drawing.Size(15, 14);
			checkBoxEdge6.TabIndex = 115;
			checkBoxEdge6.UseVisualStyleBackColor = true;
			// 
			// textBoxEdge6
			// 
			structuresExtender.SetAttributeName(textBoxEdge6, EmbeddedStringLoader.LookupCachedString(8922));
			structuresExtender.SetAttributeTypeName(textBoxEdge6, EmbeddedStringLoader.LookupCachedString(8803));
			structuresExtender.SetBindPropertyName(textBoxEdge6, null);
			textBoxEdge6.Location = new System.Drawing.Point(83, 452);
			textBoxEdge6.Name = EmbeddedStringLoader.LookupCachedString(8922);
			textBoxEdge6.Size = new System.Drawing.Size(86, 20);
			textBoxEdge6.TabIndex = 114;
			// 
			// checkBoxEdge5
			// 
			structuresExtender.SetAttributeName(checkBoxEdge5, EmbeddedStringLoader.LookupCachedString(8896));
			structuresExtender.SetAttributeTypeName(checkBoxEdge5, null);
			checkBoxEdge5.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxEdge5, null);
			checkBoxEdge5.Checked = true;
			checkBoxEdge5.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxEdge5, true);
			checkBoxEdge5.Location = new System.Drawing.Point(62, 428);
			checkBoxEdge5.Name = EmbeddedStringLoader.LookupCachedString(8957);
			checkBoxEdge5.Size = new System.Drawing.Size(15, 14);
			checkBoxEdge5.TabIndex = 113;
			checkBoxEdge5.UseVisualStyleBackColor = true;
			// 
			// textBoxEdge5
			// 
			structuresExtender.SetAttributeName(textBoxEdge5, EmbeddedStringLoader.LookupCachedString(8896));
			structuresExtender.SetAttributeTypeName(textBoxEdge5, EmbeddedStringLoader.LookupCachedString(8803));
			structuresExtender.SetBindPropertyName(textBoxEdge5, null);
			textBoxEdge5.Location = new System.Drawing.Point(83, 424);
			textBoxEdge5.Name = EmbeddedStringLoader.LookupCachedString(8896);
			textBoxEdge5.Size = new System.Drawing.Size(86, 20);
			textBoxEdge5.TabIndex = 112;
			// 
			// checkBoxEdge4
			// 
			structuresExtender.SetAttributeName(checkBoxEdge4, EmbeddedStringLoader.LookupCachedString(8950));
			structuresExtender.SetAttributeTypeName(checkBoxEdge4, null);
			checkBoxEdge4.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxEdge4, null);
			checkBoxEdge4.Checked = true;
			checkBoxEdge4.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxEdge4, true);
			checkBoxEdge4.Location = new System.Drawing.Point(62, 401);
			checkBoxEdge4.Name = EmbeddedStringLoader.LookupCachedString(8931);
			checkBoxEdge4.Size = new System.Drawing.Size(15, 14);
			checkBoxEdge4.TabIndex = 111;
			checkBoxEdge4.UseVisualStyleBackColor = true;
			// 
			// textBoxEdge4
			// 
			structuresExtender.SetAttributeName(textBoxEdge4, EmbeddedStringLoader.LookupCachedString(8950));
			structuresExtender.SetAttributeTypeName(textBoxEdge4, EmbeddedStringLoader.LookupCachedString(8803));
			structuresExtender.SetBindPropertyName(textBoxEdge4, null);
			textBoxEdge4.Location = new System.Drawing.Point(83, 398);
			textBoxEdge4.Name = EmbeddedStringLoader.LookupCachedString(8950);
			textBoxEdge4.Size = new System.Drawing.Size(86, 20);
			textBoxEdge4.TabIndex = 110;
			// 
			// checkBoxEdge3
			// 
			structuresExtender.SetAttributeName(checkBoxEdge3, EmbeddedStringLoader.LookupCachedString(9500));
			structuresExtender.SetAttributeTypeName(checkBoxEdge3, null);
			checkBoxEdge3.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxEdge3, null);
			checkBoxEdge3.Checked = true;
			checkBoxEdge3.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxEdge3, true);
			checkBoxEdge3.Location = new System.Drawing.Point(62, 373);
			checkBoxEdge3.Name = EmbeddedStringLoader.LookupCachedString(9481);
			checkBoxEdge3.Size = new System.Drawing.Size(15, 14);
			checkBoxEdge3.TabIndex = 109;
			checkBoxEdge3.UseVisualStyleBackColor = true;
			// 
			// textBoxEdge3
			// 
			structuresExtender.SetAttributeName(textBoxEdge3, EmbeddedStringLoader.LookupCachedString(9500));
			structuresExtender.SetAttributeTypeName(textBoxEdge3, EmbeddedStringLoader.LookupCachedString(8803));
			structuresExtender.SetBindPropertyName(textBoxEdge3, null);
			textBoxEdge3.Location = new System.Drawing.Point(83, 370);
			textBoxEdge3.Name = EmbeddedStringLoader.LookupCachedString(9500);
			textBoxEdge3.Size = new System.Drawing.Size(86, 20);
			textBoxEdge3.TabIndex = 108;
			// 
			// checkBoxEdge2
			// 
			structuresExtender.SetAttributeName(checkBoxEdge2, EmbeddedStringLoader.LookupCachedString(9474));
			structuresExtender.SetAttributeTypeName(checkBoxEdge2, null);
			checkBoxEdge2.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxEdge2, null);
			checkBoxEdge2.Checked = true;
			checkBoxEdge2.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxEdge2, true);
			checkBoxEdge2.Location = new System.Drawing.Point(62, 347);
			checkBoxEdge2.Name = EmbeddedStringLoader.LookupCachedString(9535);
			checkBoxEdge2.Size = new System.Drawing.Size(15, 14);
			checkBoxEdge2.TabIndex = 107;
			checkBoxEdge2.UseVisualStyleBackColor = true;
			// 
			// checkBoxEdge1
			// 
			structuresExtender.SetAttributeName(checkBoxEdge1, EmbeddedStringLoader.LookupCachedString(9512));
			structuresExtender.SetAttributeTypeName(checkBoxEdge1, null);
			checkBoxEdge1.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxEdge1, null);
			checkBoxEdge1.Checked = true;
			checkBoxEdge1.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxEdge1, true);
			checkBoxEdge1.Location = new System.Drawing.Point(62, 319);
			checkBoxEdge1.Name = EmbeddedStringLoader.LookupCachedString(9509);
			checkBoxEdge1.Size = new System.Drawing.Size(15, 14);
			checkBoxEdge1.TabIndex = 106;
			checkBoxEdge1.UseVisualStyleBackColor = true;
			// 
			// textBoxEdge2
			// 
			structuresExtender.SetAttributeName(textBoxEdge2, EmbeddedStringLoader.LookupCachedString(9474));
			structuresExtender.SetAttributeTypeName(textBoxEdge2, EmbeddedStringLoader.LookupCachedString(8803));
			structuresExtender.SetBindPropertyName(textBoxEdge2, null);
			textBoxEdge2.Location = new System.Drawing.Point(83, 344);
			textBoxEdge2.Name = EmbeddedStringLoader.LookupCachedString(9474);
			textBoxEdge2.Size = new System.Drawing.Size(86, 20);
			textBoxEdge2.TabIndex = 105;
			// 
			// textBoxEdge1
			// 
			structuresExtender.SetAttributeName(textBoxEdge1, EmbeddedStringLoader.LookupCachedString(9512));
			structuresExtender.SetAttributeTypeName(textBoxEdge1, EmbeddedStringLoader.LookupCachedString(8803));
			structuresExtender.SetBindPropertyName(textBoxEdge1, null);
			textBoxEdge1.Location = new System.Drawing.Point(83, 316);
			textBoxEdge1.Name = EmbeddedStringLoader.LookupCachedString(9512);
			textBoxEdge1.Size = new System.Drawing.Size(86, 20);
			textBoxEdge1.TabIndex = 104;
			// 
			// checkBoxOption10
			// 
			structuresExtender.SetAttributeName(checkBoxOption10, EmbeddedStringLoader.LookupCachedString(9566));
			structuresExtender.SetAttributeTypeName(checkBoxOption10, null);
			checkBoxOption10.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxOption10, null);
			checkBoxOption10.Checked = true;
			checkBoxOption10.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxOption10, true);
			checkBoxOption10.Location = new System.Drawing.Point(778, 564);
			checkBoxOption10.Name = EmbeddedStringLoader.LookupCachedString(9546);
			checkBoxOption10.Size = new System.Drawing.Size(15, 14);
			checkBoxOption10.TabIndex = 103;
			checkBoxOption10.UseVisualStyleBackColor = true;
			// 
			// comboBoxOption10
			// 
			structuresExtender.SetAttributeName(comboBoxOption10, EmbeddedStringLoader.LookupCachedString(9566));
			structuresExtender.SetAttributeTypeName(comboBoxOption10, EmbeddedStringLoader.LookupCachedString(9543));
			structuresExtender.SetBindPropertyName(comboBoxOption10, EmbeddedStringLoader.LookupCachedString(9599));
			comboBoxOption10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxOption10.FormattingEnabled = true;
			comboBoxOption10.Items.AddRange(new object[] {
				EmbeddedStringLoader.LookupCachedString(9581),
				EmbeddedStringLoader.LookupCachedString(9572)});
			comboBoxOption10.Location = new System.Drawing.Point(799, 561);
			comboBoxOption10.Name = EmbeddedStringLoader.LookupCachedString(9566);
			comboBoxOption10.Size = new System.Drawing.Size(86, 21);
			comboBoxOption10.TabIndex = 102;
			// 
			// labelOption10
			// 
			structuresExtender.SetAttributeName(labelOption10, null);
			structuresExtender.SetAttributeTypeName(labelOption10, null);
			labelOption10.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelOption10, null);
			labelOption10.Location = new System.Drawing.Point(687, 564);
			labelOption10.Name = EmbeddedStringLoader.LookupCachedString(9628);
			labelOption10.Size = new System.Drawing.Size(85, 13);
			labelOption10.TabIndex = 101;
			labelOption10.Text = EmbeddedStringLoader.LookupCachedString(9620);
			// 
			// checkBoxValue10
			// 
			structuresExtender.SetAttributeName(checkBoxValue10, EmbeddedStringLoader.LookupCachedString(9607));
			structuresExtender.SetAttributeTypeName(checkBoxValue10, null);
			checkBoxValue10.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxValue10, null);
			checkBoxValue10.Checked = true;
			checkBoxValue10.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxValue10, true);
			checkBoxValue10.Location = new System.Drawing.Point(541, 564);
			checkBoxValue10.Name = EmbeddedStringLoader.LookupCachedString(9641);
			checkBoxValue10.Size = new System.Drawing.Size(15, 14);
			checkBoxValue10.TabIndex = 100;
			checkBoxValue10.UseVisualStyleBackColor = true;
			// 
			// textBoxValue10
			// 
			structuresExtender.SetAttributeName(textBoxValue10, EmbeddedStringLoader.LookupCachedString(9607));
			structuresExtender.SetAttributeTypeName(textBoxValue10, EmbeddedStringLoader.LookupCachedString(9634));
			structuresExtender.SetBindPropertyName(textBoxValue10, null);
			textBoxValue10.Location = new System.Drawing.Point(562, 561);
			textBoxValue10.Name = EmbeddedStringLoader.LookupCachedString(9607);
			textBoxValue10.Size = new System.Drawing.Size(86, 20);
			textBoxValue10.TabIndex = 99;
			// 
			// labelValue10
			// 
			structuresExtender.SetAttributeName(labelValue10, null);
			structuresExtender.SetAttributeTypeName(labelValue10, null);
			labelValue10.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelValue10, null);
			labelValue10.Location = new System.Drawing.Point(453, 564);
			labelValue10.Name = EmbeddedStringLoader.LookupCachedString(9691);
			labelValue10.Size = new System.Drawing.Size(82, 13);
			labelValue10.TabIndex = 98;
			labelValue10.Text = EmbeddedStringLoader.LookupCachedString(9683);
			// 
			// checkBoxBevel10
			// 
			structuresExtender.SetAttributeName(checkBoxBevel10, EmbeddedStringLoader.LookupCachedString(9667));
			structuresExtender.SetAttributeTypeName(checkBoxBevel10, null);
			checkBoxBevel10.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxBevel10, null);
			checkBoxBevel10.Checked = true;
			checkBoxBevel10.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxBevel10, true);
			checkBoxBevel10.Location = new System.Drawing.Point(307, 564);
			checkBoxBevel10.Name = EmbeddedStringLoader.LookupCachedString(9727);
			checkBoxBevel10.Size = new System.Drawing.Size(15, 14);
			checkBoxBevel10.TabIndex = 97;
			checkBoxBevel10.UseVisualStyleBackColor = true;
			// 
			// labelBevel10
			// 
			structuresExtender.SetAttributeName(labelBevel10, null);
			structuresExtender.SetAttributeTypeName(labelBevel10, null);
			labelBevel10.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelBevel10, null);
			labelBevel10.Location = new System.Drawing.Point(208, 564);
			labelBevel10.Name = EmbeddedStringLoader.LookupCachedString(9704);
			labelBevel10.Size = new System.Drawing.Size(93, 13);
			labelBevel10.TabIndex = 96;
			labelBevel10.Text = EmbeddedStringLoader.LookupCachedString(9696);
			// 
			// labelEdge10
			// 
			structuresExtender.SetAttributeName(labelEdge10, null);
			structuresExtender.SetAttributeTypeName(labelEdge10, null);
			labelEdge10.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelEdge10, null);
			labelEdge10.Location = new System.Drawing.Point(6, 564);
			labelEdge10.Name = EmbeddedStringLoader.LookupCachedString(9234);
			labelEdge10.Size = new System.Drawing.Size(50, 13);
			labelEdge10.TabIndex = 95;
			labelEdge10.Text = EmbeddedStringLoader.LookupCachedString(9226);
			// 
			// comboBoxBevel10
			// 
			structuresExtender.SetAttributeName(comboBoxBevel10, EmbeddedStringLoader.LookupCachedString(9667));
			structuresExtender.SetAttributeTypeName(comboBoxBevel10, EmbeddedStringLoader.LookupCachedString(9543));
			structuresExtender.SetBindPropertyName(comboBoxBevel10, EmbeddedStringLoader.LookupCachedString(9599));
			comboBoxBevel10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxBevel10.FormattingEnabled = true;
			comboBoxBevel10.Items.AddRange(new object[] {
				EmbeddedStringLoader.LookupCachedString(9581),
				EmbeddedStringLoader.LookupCachedString(9572)});
			comboBoxBevel10.Location = new System.Drawing.Point(328, 561);
			comboBoxBevel10.Name = EmbeddedStringLoader.LookupCachedString(9667);
			comboBoxBevel10.Size = new System.Drawing.Size(86, 21);
			comboBoxBevel10.TabIndex = 94;
			comboBoxBevel10.SelectedValueChanged += new System.EventHandler(UpdateControl10);
			// 
			// checkBoxOption9
			// 
			structuresExtender.SetAttributeName(checkBoxOption9, EmbeddedStringLoader.LookupCachedString(9220));
			structuresExtender.SetAttributeTypeName(checkBoxOption9, null);
			checkBoxOption9.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxOption9, null);
			checkBoxOption9.Checked = true;
			checkBoxOption9.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxOption9, true);
			checkBoxOption9.Location = new System.Drawing.Point(778, 537);
			checkBoxOption9.Name = EmbeddedStringLoader.LookupCachedString(9265);
			checkBoxOption9.Size = new System.Drawing.Size(15, 14);
			checkBoxOption9.TabIndex = 93;
			checkBoxOption9.UseVisualStyleBackColor = true;
			// 
			// comboBoxOption9
			// 
			structuresExtender.SetAttributeName(comboBoxOption9, EmbeddedStringLoader.LookupCachedString(9220));
			structuresExtender.SetAttributeTypeName(comboBoxOption9, EmbeddedStringLoader.LookupCachedString(9543));
			structuresExtender.SetBindPropertyName(comboBoxOption9, EmbeddedStringLoader.LookupCachedString(9599));
			comboBoxOption9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxOption9.FormattingEnabled = true;
			comboBoxOption9.Items.AddRange(new object[] {
				EmbeddedStringLoader.LookupCachedString(9581),
				EmbeddedStringLoader.LookupCachedString(9572)});
			comboBoxOption9.Location = new System.Drawing.Point(799, 534);
			comboBoxOption9.Name = EmbeddedStringLoader.LookupCachedString(9220);
			comboBoxOption9.Size = new System.Drawing.Size(86, 21);
			comboBoxOption9.TabIndex = 92;
			// 
			// labelOption9
			// 
			structuresExtender.SetAttributeName(labelOption9, null);
			structuresExtender.SetAttributeTypeName(labelOption9, null);
			labelOption9.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelOption9, null);
			labelOption9.Location = new System.Drawing.Point(687, 537);
			labelOption9.Name = EmbeddedStringLoader.LookupCachedString(9258);
			labelOption9.Size = new System.Drawing.Size(85, 13);
			labelOption9.TabIndex = 91;
			labelOption9.Text = EmbeddedStringLoader.LookupCachedString(9620);
			// 
			// checkBoxValue9
			// 
			structuresExtender.SetAttributeName(checkBoxValue9, EmbeddedStringLoader.LookupCachedString(9250));
			structuresExtender.SetAttributeTypeName(checkBoxValue9, null);
			checkBoxValue9.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxValue9, null);
			checkBoxValue9.Checked = true;
			checkBoxValue9.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxValue9, true);
			checkBoxValue9.Location = new System.Drawing.Point(541, 537);
			checkBoxValue9.Name = EmbeddedStringLoader.LookupCachedString(9301);
			checkBoxValue9.Size = new System.Drawing.Size(15, 14);
			checkBoxValue9.TabIndex = 90;
			checkBoxValue9.UseVisualStyleBackColor = true;
			// 
			// textBoxValue9
			// 
			structuresExtender.SetAttributeName(textBoxValue9, EmbeddedStringLoader.LookupCachedString(9250));
			structuresExtender.SetAttributeTypeName(textBoxValue9, EmbeddedStringLoader.LookupCachedString(9634));
			structuresExtender.SetBindPropertyName(textBoxValue9, null);
			textBoxValue9.Location = new System.Drawing.Point(562, 534);
			textBoxValue9.Name = EmbeddedStringLoader.LookupCachedString(9250);
			textBoxValue9.Size = new System.Drawing.Size(86, 20);
			textBoxValue9.TabIndex = 89;
			// 
			// labelValue9
			// 
			structuresExtender.SetAttributeName(labelValue9, null);
			structuresExtender.SetAttributeTypeName(labelValue9, null);
			labelValue9.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelValue9, null);
			labelValue9.Location = new System.Drawing.Point(453, 537);
			labelValue9.Name = EmbeddedStringLoader.LookupCachedString(9294);
			labelValue9.Size = new System.Drawing.Size(82, 13);
			labelValue9.TabIndex = 88;
			labelValue9.Text = EmbeddedStringLoader.LookupCachedString(9683);
			// 
			// checkBoxBevel9
			// 
			structuresExtender.SetAttributeName(checkBoxBevel9, EmbeddedStringLoader.LookupCachedString(9286));
			structuresExtender.SetAttributeTypeName(checkBoxBevel9, null);
			checkBoxBevel9.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxBevel9, null);
			checkBoxBevel9.Checked = true;
			checkBoxBevel9.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxBevel9, true);
			checkBoxBevel9.Location = new System.Drawing.Point(307, 537);
			checkBoxBevel9.Name = EmbeddedStringLoader.LookupCachedString(9331);
			checkBoxBevel9.Size = new System.Drawing.Size(15, 14);
			checkBoxBevel9.TabIndex = 87;
			checkBoxBevel9.UseVisualStyleBackColor = true;
			// 
			// labelBevel9
			// 
			structuresExtender.SetAttributeName(labelBevel9, null);
			structuresExtender.SetAttributeTypeName(labelBevel9, null);
			labelBevel9.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelBevel9, null);
			labelBevel9.Location = new System.Drawing.Point(208, 537);
			labelBevel9.Name = EmbeddedStringLoader.LookupCachedString(9324);
			labelBevel9.Size = new System.Drawing.Size(93, 13);
			labelBevel9.TabIndex = 86;
			labelBevel9.Text = EmbeddedStringLoader.LookupCachedString(9696);
			// 
			// labelEdge9
			// 
			structuresExtender.SetAttributeName(labelEdge9, null);
			structuresExtender.SetAttributeTypeName(labelEdge9, null);
			labelEdge9.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelEdge9, null);
			labelEdge9.Location = new System.Drawing.Point(6, 537);
			labelEdge9.Name = EmbeddedStringLoader.LookupCachedString(9316);
			labelEdge9.Size = new System.Drawing.Size(50, 13);
			labelEdge9.TabIndex = 85;
			labelEdge9.Text = EmbeddedStringLoader.LookupCachedString(9226);
			// 
			// comboBoxBevel9
			// 
			structuresExtender.SetAttributeName(comboBoxBevel9, EmbeddedStringLoader.LookupCachedString(9286));
			structuresExtender.SetAttributeTypeName(comboBoxBevel9, EmbeddedStringLoader.LookupCachedString(9543));
			structuresExtender.SetBindPropertyName(comboBoxBevel9, EmbeddedStringLoader.LookupCachedString(9599));
			comboBoxBevel9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxBevel9.FormattingEnabled = true;
			comboBoxBevel9.Items.AddRange(new object[] {
				EmbeddedStringLoader.LookupCachedString(9581),
				EmbeddedStringLoader.LookupCachedString(9572)});
			comboBoxBevel9.Location = new System.Drawing.Point(328, 534);
			comboBoxBevel9.Name = EmbeddedStringLoader.LookupCachedString(9286);
			comboBoxBevel9.Size = new System.Drawing.Size(86, 21);
			comboBoxBevel9.TabIndex = 84;
			comboBoxBevel9.SelectedValueChanged += new System.EventHandler(UpdateControl9);
			// 
			// checkBoxOption8
			// 
			structuresExtender.SetAttributeName(checkBoxOption8, EmbeddedStringLoader.LookupCachedString(9372));
			structuresExtender.SetAttributeTypeName(checkBoxOption8, null);
			checkBoxOption8.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxOption8, null);
			checkBoxOption8.Checked = true;
			checkBoxOption8.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxOption8, true);
			checkBoxOption8.Location = new System.Drawing.Point(778, 509);
			checkBoxOption8.Name = EmbeddedStringLoader.LookupCachedString(9353);
			checkBoxOption8.Size = new System.Drawing.Size(15, 14);
			checkBoxOption8.TabIndex = 83;
			checkBoxOption8.UseVisualStyleBackColor = true;
			// 
			// comboBoxOption8
			// 
			structuresExtender.SetAttributeName(comboBoxOption8, EmbeddedStringLoader.LookupCachedString(9372));
			structuresExtender.SetAttributeTypeName(comboBoxOption8, EmbeddedStringLoader.LookupCachedString(9543));
			structuresExtender.SetBindPropertyName(comboBoxOption8, EmbeddedStringLoader.LookupCachedString(9599));
			comboBoxOption8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxOption8.FormattingEnabled = true;
			comboBoxOption8.Items.AddRange(new object[] {
				EmbeddedStringLoader.LookupCachedString(9581),
				EmbeddedStringLoader.LookupCachedString(9572)});
			comboBoxOption8.Location = new System.Drawing.Point(799, 506);
			comboBoxOption8.Name = EmbeddedStringLoader.LookupCachedString(9372);
			comboBoxOption8.Size = new System.Drawing.Size(86, 21);
			comboBoxOption8.TabIndex = 82;
			// 
			// labelOption8
			// 
			structuresExtender.SetAttributeName(labelOption8, null);
			structuresExtender.SetAttributeTypeName(labelOption8, null);
			labelOption8.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelOption8, null);
			labelOption8.Location = new System.Drawing.Point(687, 509);
			labelOption8.Name = EmbeddedStringLoader.LookupCachedString(9346);
			labelOption8.Size = new System.Drawing.Size(85, 13);
			labelOption8.TabIndex = 81;
			labelOption8.Text = EmbeddedStringLoader.LookupCachedString(9620);
			// 
			// checkBoxValue8
			// 
			structuresExtender.SetAttributeName(checkBoxValue8, EmbeddedStringLoader.LookupCachedString(9402));
			structuresExtender.SetAttributeTypeName(checkBoxValue8, null);
			checkBoxValue8.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxValue8, null);
			checkBoxValue8.Checked = true;
			checkBoxValue8.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxValue8, true);
			checkBoxValue8.Location = new System.Drawing.Point(541, 509);
			checkBoxValue8.Name = EmbeddedStringLoader.LookupCachedString(9389);
			checkBoxValue8.Size = new System.Drawing.Size(15, 14);
			checkBoxValue8.TabIndex = 80;
			checkBoxValue8.UseVisualStyleBackColor = true;
			// 
			// textBoxValue8
			// 
			structuresExtender.SetAttributeName(textBoxValue8, EmbeddedStringLoader.LookupCachedString(9402));
			structuresExtender.SetAttributeTypeName(textBoxValue8, EmbeddedStringLoader.LookupCachedString(9634));
			structuresExtender.SetBindPropertyName(textBoxValue8, null);
			textBoxValue8.Location = new System.Drawing.Point(562, 506);
			textBoxValue8.Name = EmbeddedStringLoader.LookupCachedString(9402);
			textBoxValue8.Size = new System.Drawing.Size(86, 20);
			textBoxValue8.TabIndex = 79;
			// 
			// labelValue8
			// 
			structuresExtender.SetAttributeName(labelValue8, null);
			structuresExtender.SetAttributeTypeName(labelValue8, null);
			labelValue8.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelValue8, null);
			labelValue8.Location = new System.Drawing.Point(453, 509);
			labelValue8.Name = EmbeddedStringLoader.LookupCachedString(9382);
			labelValue8.Size = new System.Drawing.Size(82, 13);
			labelValue8.TabIndex = 78;
			labelValue8.Text = EmbeddedStringLoader.LookupCachedString(9683);
			// 
			// checkBoxBevel8
			// 
			structuresExtender.SetAttributeName(checkBoxBevel8, EmbeddedStringLoader.LookupCachedString(9438));
			structuresExtender.SetAttributeTypeName(checkBoxBevel8, null);
			checkBoxBevel8.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxBevel8, null);
			checkBoxBevel8.Checked = true;
			checkBoxBevel8.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxBevel8, true);
			checkBoxBevel8.Location = new System.Drawing.Point(307, 509);
			checkBoxBevel8.Name = EmbeddedStringLoader.LookupCachedString(9419);
			checkBoxBevel8.Size = new System.Drawing.Size(15, 14);
			checkBoxBevel8.TabIndex = 77;
			checkBoxBevel8.UseVisualStyleBackColor = true;
			// 
			// labelBevel8
			// 
			structuresExtender.SetAttributeName(labelBevel8, null);
			structuresExtender.SetAttributeTypeName(labelBevel8, null);
			labelBevel8.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelBevel8, null);
			labelBevel8.Location = new System.Drawing.Point(208, 509);
			labelBevel8.Name = EmbeddedStringLoader.LookupCachedString(9412);
			labelBevel8.Size = new System.Drawing.Size(93, 13);
			labelBevel8.TabIndex = 76;
			labelBevel8.Text = EmbeddedStringLoader.LookupCachedString(9696);
			// 
			// comboBoxBevel8
			// 
			structuresExtender.SetAttributeName(comboBoxBevel8, EmbeddedStringLoader.LookupCachedString(9438));
			structuresExtender.SetAttributeTypeName(comboBoxBevel8, EmbeddedStringLoader.LookupCachedString(9543));
			structuresExtender.SetBindPropertyName(comboBoxBevel8, EmbeddedStringLoader.LookupCachedString(9599));
			comboBoxBevel8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxBevel8.FormattingEnabled = true;
			comboBoxBevel8.Items.AddRange(new object[] {
				EmbeddedStringLoader.LookupCachedString(9581),
				EmbeddedStringLoader.LookupCachedString(9572)});
			comboBoxBevel8.Location = new System.Drawing.Point(328, 506);
			comboBoxBevel8.Name = EmbeddedStringLoader.LookupCachedString(9438);
			comboBoxBevel8.Size = new System.Drawing.Size(86, 21);
			comboBoxBevel8.TabIndex = 75;
			comboBoxBevel8.SelectedValueChanged += new System.EventHandler(UpdateControl8);
			// 
			// labelEdge8
			// 
			structuresExtender.SetAttributeName(labelEdge8, null);
			structuresExtender.SetAttributeTypeName(labelEdge8, null);
			labelEdge8.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelEdge8, null);
			labelEdge8.Location = new System.Drawing.Point(6, 509);
			labelEdge8.Name = EmbeddedStringLoader.LookupCachedString(9468);
			labelEdge8.Size = new System.Drawing.Size(50, 13);
			labelEdge8.TabIndex = 74;
			labelEdge8.Text = EmbeddedStringLoader.LookupCachedString(9226);
			// 
			// checkBoxOption7
			// 
			structuresExtender.SetAttributeName(checkBoxOption7, EmbeddedStringLoader.LookupCachedString(9460));
			structuresExtender.SetAttributeTypeName(checkBoxOption7, null);
			checkBoxOption7.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxOption7, null);
			checkBoxOption7.Checked = true;
			checkBoxOption7.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxOption7, true);
			checkBoxOption7.Location = new System.Drawing.Point(778, 482);
			checkBoxOption7.Name = EmbeddedStringLoader.LookupCachedString(9441);
			checkBoxOption7.Size = new System.Drawing.Size(15, 14);
			checkBoxOption7.TabIndex = 73;
			checkBoxOption7.UseVisualStyleBackColor = true;
			// 
			// comboBoxOption7
			// 
			structuresExtender.SetAttributeName(comboBoxOption7, EmbeddedStringLoader.LookupCachedString(9460));
			structuresExtender.SetAttributeTypeName(comboBoxOption7, EmbeddedStringLoader.LookupCachedString(9543));
			structuresExtender.SetBindPropertyName(comboBoxOption7, EmbeddedStringLoader.LookupCachedString(9599));
			comboBoxOption7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxOption7.FormattingEnabled = true;
			comboBoxOption7.Items.AddRange(new object[] {
				EmbeddedStringLoader.LookupCachedString(9581),
				EmbeddedStringLoader.LookupCachedString(9572)});
			comboBoxOption7.Location = new System.Drawing.Point(799, 479);
			comboBoxOption7.Name = EmbeddedStringLoader.LookupCachedString(9460);
			comboBoxOption7.Size = new System.Drawing.Size(86, 21);
			comboBoxOption7.TabIndex = 72;
			// 
			// labelOption7
			// 
			structuresExtender.SetAttributeName(labelOption7, null);
			structuresExtender.SetAttributeTypeName(labelOption7, null);
			labelOption7.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelOption7, null);
			labelOption7.Location = new System.Drawing.Point(687, 482);
			labelOption7.Name = EmbeddedStringLoader.LookupCachedString(10010);
			labelOption7.Size = new System.Drawing.Size(85, 13);
			labelOption7.TabIndex = 71;
			labelOption7.Text = EmbeddedStringLoader.LookupCachedString(9620);
			// 
			// checkBoxValue7
			// 
			structuresExtender.SetAttributeName(checkBoxValue7, EmbeddedStringLoader.LookupCachedString(10002));
			structuresExtender.SetAttributeTypeName(checkBoxValue7, null);
			checkBoxValue7.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxValue7, null);
			checkBoxValue7.Checked = true;
			checkBoxValue7.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxValue7, true);
			checkBoxValue7.Location = new System.Drawing.Point(541, 482);
			checkBoxValue7.Name = EmbeddedStringLoader.LookupCachedString(9989);
			checkBoxValue7.Size = new System.Drawing.Size(15, 14);
			checkBoxValue7.TabIndex = 70;
			checkBoxValue7.UseVisualStyleBackColor = true;
			// 
			// labelValue7
			// 
			structuresExtender.SetAttributeName(labelValue7, null);
			structuresExtender.SetAttributeTypeName(labelValue7, null);
			labelValue7.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelValue7, null);
			labelValue7.Location = new System.Drawing.Point(453, 482);
			labelValue7.Name = EmbeddedStringLoader.LookupCachedString(10046);
			labelValue7.Size = new System.Drawing.Size(82, 13);
			labelValue7.TabIndex = 69;
			labelValue7.Text = EmbeddedStringLoader.LookupCachedString(9683);
			// 
			// textBoxValue7
			// 
			structuresExtender.SetAttributeName(textBoxValue7, EmbeddedStringLoader.LookupCachedString(10002));
			structuresExtender.SetAttributeTypeName(textBoxValue7, EmbeddedStringLoader.LookupCachedString(9634));
			structuresExtender.SetBindPropertyName(textBoxValue7, null);
			textBoxValue7.Location = new System.Drawing.Point(562, 479);
			textBoxValue7.Name = EmbeddedStringLoader.LookupCachedString(10002);
			textBoxValue7.Size = new System.Drawing.Size(86, 20);
			textBoxValue7.TabIndex = 68;
			// 
			// checkBoxBevel7
			// 
			structuresExtender.SetAttributeName(checkBoxBevel7, EmbeddedStringLoader.LookupCachedString(10038));
			structuresExtender.SetAttributeTypeName(checkBoxBevel7, null);
			checkBoxBevel7.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxBevel7, null);
			checkBoxBevel7.Checked = true;
			checkBoxBevel7.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxBevel7, true);
			checkBoxBevel7.Location = new System.Drawing.Point(307, 482);
			checkBoxBevel7.Name = EmbeddedStringLoader.LookupCachedString(10019);
			checkBoxBevel7.Size = new System.Drawing.Size(15, 14);
			checkBoxBevel7.TabIndex = 67;
			checkBoxBevel7.UseVisualStyleBackColor = true;
			// 
			// labelBevel7
			// 
			structuresExtender.SetAttributeName(labelBevel7, null);
			structuresExtender.SetAttributeTypeName(labelBevel7, null);
			labelBevel7.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelBevel7, null);
			labelBevel7.Location = new System.Drawing.Point(208, 482);
			labelBevel7.Name = EmbeddedStringLoader.LookupCachedString(10076);
			labelBevel7.Size = new System.Drawing.Size(93, 13);
			labelBevel7.TabIndex = 66;
			labelBevel7.Text = EmbeddedStringLoader.LookupCachedString(9696);
			// 
			// labelEdge7
			// 
			structuresExtender.SetAttributeName(labelEdge7, null);
			structuresExtender.SetAttributeTypeName(labelEdge7, null);
			labelEdge7.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelEdge7, null);
			labelEdge7.Location = new System.Drawing.Point(6, 482);
			labelEdge7.Name = EmbeddedStringLoader.LookupCachedString(10068);
			labelEdge7.Size = new System.Drawing.Size(50, 13);
			labelEdge7.TabIndex = 65;
			labelEdge7.Text = EmbeddedStringLoader.LookupCachedString(9226);
			// 
			// comboBoxBevel7
			// 
			structuresExtender.SetAttributeName(comboBoxBevel7, EmbeddedStringLoader.LookupCachedString(10038));
			structuresExtender.SetAttributeTypeName(comboBoxBevel7, EmbeddedStringLoader.LookupCachedString(9543));
			structuresExtender.SetBindPropertyName(comboBoxBevel7, EmbeddedStringLoader.LookupCachedString(9599));
			comboBoxBevel7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxBevel7.FormattingEnabled = true;
			comboBoxBevel7.Items.AddRange(new object[] {
				EmbeddedStringLoader.LookupCachedString(9581),
				EmbeddedStringLoader.LookupCachedString(9572)});
			comboBoxBevel7.Location = new System.Drawing.Point(328, 479);
			comboBoxBevel7.Name = EmbeddedStringLoader.LookupCachedString(10038);
			comboBoxBevel7.Size = new System.Drawing.Size(86, 21);
			comboBoxBevel7.TabIndex = 64;
			comboBoxBevel7.SelectedValueChanged += new System.EventHandler(UpdateControl7);
			// 
			// checkBoxOption6
			// 
			structuresExtender.SetAttributeName(checkBoxOption6, EmbeddedStringLoader.LookupCachedString(10060));
			structuresExtender.SetAttributeTypeName(checkBoxOption6, null);
			checkBoxOption6.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxOption6, null);
			checkBoxOption6.Checked = true;
			checkBoxOption6.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxOption6, true);
			checkBoxOption6.Location = new System.Drawing.Point(778, 455);
			checkBoxOption6.Name = EmbeddedStringLoader.LookupCachedString(10105);
			checkBoxOption6.Size = new System.Drawing.Size(15, 14);
			checkBoxOption6.TabIndex = 63;
			checkBoxOption6.UseVisualStyleBackColor = true;
			// 
			// comboBoxOption6
			// 
			structuresExtender.SetAttributeName(comboBoxOption6, EmbeddedStringLoader.LookupCachedString(10060));
			structuresExtender.SetAttributeTypeName(comboBoxOption6, EmbeddedStringLoader.LookupCachedString(9543));
			structuresExtender.SetBindPropertyName(comboBoxOption6, EmbeddedStringLoader.LookupCachedString(9599));
			comboBoxOption6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxOption6.FormattingEnabled = true;
			comboBoxOption6.Items.AddRange(new object[] {
				EmbeddedStringLoader.LookupCachedString(9581),
				EmbeddedStringLoader.LookupCachedString(9572)});
			comboBoxOption6.Location = new System.Drawing.Point(799, 452);
			comboBoxOption6.Name = EmbeddedStringLoader.LookupCachedString(10060);
			comboBoxOption6.Size = new System.Drawing.Size(86, 21);
			comboBoxOption6.TabIndex = 62;
			// 
			// labelOption6
			// 
			structuresExtender.SetAttributeName(labelOption6, null);
			structuresExtender.SetAttributeTypeName(labelOption6, null);
			labelOption6.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelOption6, null);
			labelOption6.Location = new System.Drawing.Point(687, 455);
			labelOption6.Name = EmbeddedStringLoader.LookupCachedString(10098);
			labelOption6.Size = new System.Drawing.Size(85, 13);
			labelOption6.TabIndex = 61;
			labelOption6.Text = EmbeddedStringLoader.LookupCachedString(9620);
			// 
			// checkBoxValue6
			// 
			structuresExtender.SetAttributeName(checkBoxValue6, EmbeddedStringLoader.LookupCachedString(10090));
			structuresExtender.SetAttributeTypeName(checkBoxValue6, null);
			checkBoxValue6.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxValue6, null);
			checkBoxValue6.Checked = true;
			checkBoxValue6.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxValue6, true);
			checkBoxValue6.Location = new System.Drawing.Point(541, 455);
			checkBoxValue6.Name = EmbeddedStringLoader.LookupCachedString(10141);
			checkBoxValue6.Size = new System.Drawing.Size(15, 14);
			checkBoxValue6.TabIndex = 60;
			checkBoxValue6.UseVisualStyleBackColor = true;
			// 
			// textBoxValue6
			// 
			structuresExtender.SetAttributeName(textBoxValue6, EmbeddedStringLoader.LookupCachedString(10090));
			structuresExtender.SetAttributeTypeName(textBoxValue6, EmbeddedStringLoader.LookupCachedString(9634));
			structuresExtender.SetBindPropertyName(textBoxValue6, null);
			textBoxValue6.Location = new System.Drawing.Point(562, 452);
			textBoxValue6.Name = EmbeddedStringLoader.LookupCachedString(10090);
			textBoxValue6.Size = new System.Drawing.Size(86, 20);
			textBoxValue6.TabIndex = 59;
			// 
			// labelValue6
			// 
			structuresExtender.SetAttributeName(labelValue6, null);
			structuresExtender.SetAttributeTypeName(labelValue6, null);
			labelValue6.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelValue6, null);
			labelValue6.Location = new System.Drawing.Point(453, 455);
			labelValue6.Name = EmbeddedStringLoader.LookupCachedString(10134);
			labelValue6.Size = new System.Drawing.Size(82, 13);
			labelValue6.TabIndex = 58;
			labelValue6.Text = EmbeddedStringLoader.LookupCachedString(9683);
			// 
			// checkBoxBevel6
			// 
			structuresExtender.SetAttributeName(checkBoxBevel6, EmbeddedStringLoader.LookupCachedString(10126));
			structuresExtender.SetAttributeTypeName(checkBoxBevel6, null);
			checkBoxBevel6.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxBevel6, null);
			checkBoxBevel6.Checked = true;
			checkBoxBevel6.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxBevel6, true);
			checkBoxBevel6.Location = new System.Drawing.Point(307, 455);
			checkBoxBevel6.Name = EmbeddedStringLoader.LookupCachedString(10171);
			checkBoxBevel6.Size = new System.Drawing.Size(15, 14);
			checkBoxBevel6.TabIndex = 57;
			checkBoxBevel6.UseVisualStyleBackColor = true;
			// 
			// labelBevel6
			// 
			structuresExtender.SetAttributeName(labelBevel6, null);
			structuresExtender.SetAttributeTypeName(labelBevel6, null);
			labelBevel6.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelBevel6, null);
			labelBevel6.Location = new System.Drawing.Point(208, 455);
			labelBevel6.Name = EmbeddedStringLoader.LookupCachedString(10164);
			labelBevel6.Size = new System.Drawing.Size(93, 13);
			labelBevel6.TabIndex = 56;
			labelBevel6.Text = EmbeddedStringLoader.LookupCachedString(9696);
			// 
			// labelEdge6
			// 
			structuresExtender.SetAttributeName(labelEdge6, null);
			structuresExtender.SetAttributeTypeName(labelEdge6, null);
			labelEdge6.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelEdge6, null);
			labelEdge6.Location = new System.Drawing.Point(6, 455);
			labelEdge6.Name = EmbeddedStringLoader.LookupCachedString(10156);
			labelEdge6.Size = new System.Drawing.Size(50, 13);
			labelEdge6.TabIndex = 55;
			labelEdge6.Text = EmbeddedStringLoader.LookupCachedString(9226);
			// 
			// comboBoxBevel6
			// 
			structuresExtender.SetAttributeName(comboBoxBevel6, EmbeddedStringLoader.LookupCachedString(10126));
			structuresExtender.SetAttributeTypeName(comboBoxBevel6, EmbeddedStringLoader.LookupCachedString(9543));
			structuresExtender.SetBindPropertyName(comboBoxBevel6, EmbeddedStringLoader.LookupCachedString(9599));
			comboBoxBevel6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxBevel6.FormattingEnabled = true;
			comboBoxBevel6.Items.AddRange(new object[] {
				EmbeddedStringLoader.LookupCachedString(9581),
				EmbeddedStringLoader.LookupCachedString(9572)});
			comboBoxBevel6.Location = new System.Drawing.Point(328, 452);
			comboBoxBevel6.Name = EmbeddedStringLoader.LookupCachedString(10126);
			comboBoxBevel6.Size = new System.Drawing.Size(86, 21);
			comboBoxBevel6.TabIndex = 54;
			comboBoxBevel6.SelectedValueChanged += new System.EventHandler(UpdateControl6);
			// 
			// checkBoxOption5
			// 
			structuresExtender.SetAttributeName(checkBoxOption5, EmbeddedStringLoader.LookupCachedString(10148));
			structuresExtender.SetAttributeTypeName(checkBoxOption5, null);
			checkBoxOption5.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxOption5, null);
			checkBoxOption5.Checked = true;
			checkBoxOption5.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxOption5, true);
			checkBoxOption5.Location = new System.Drawing.Point(778, 428);
			checkBoxOption5.Name = EmbeddedStringLoader.LookupCachedString(10193);
			checkBoxOption5.Size = new System.Drawing.Size(15, 14);
			checkBoxOption5.TabIndex = 53;
			checkBoxOption5.UseVisualStyleBackColor = true;
			// 
			// comboBoxOption5
			// 
			structuresExtender.SetAttributeName(comboBoxOption5, EmbeddedStringLoader.LookupCachedString(10148));
			structuresExtender.SetAttributeTypeName(comboBoxOption5, EmbeddedStringLoader.LookupCachedString(9543));
			structuresExtender.SetBindPropertyName(comboBoxOption5, EmbeddedStringLoader.LookupCachedString(9599));
			comboBoxOption5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxOption5.FormattingEnabled = true;
			comboBoxOption5.Items.AddRange(new object[] {
				EmbeddedStringLoader.LookupCachedString(9581),
				EmbeddedStringLoader.LookupCachedString(9572)});
			comboBoxOption5.Location = new System.Drawing.Point(799, 425);
			comboBoxOption5.Name = EmbeddedStringLoader.LookupCachedString(10148);
			comboBoxOption5.Size = new System.Drawing.Size(86, 21);
			comboBoxOption5.TabIndex = 52;
			// 
			// labelOption5
			// 
			structuresExtender.SetAttributeName(labelOption5, null);
			structuresExtender.SetAttributeTypeName(labelOption5, null);
			labelOption5.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelOption5, null);
			labelOption5.Location = new System.Drawing.Point(687, 428);
			labelOption5.Name = EmbeddedStringLoader.LookupCachedString(10186);
			labelOption5.Size = new System.Drawing.Size(85, 13);
			labelOption5.TabIndex = 51;
			labelOption5.Text = EmbeddedStringLoader.LookupCachedString(9620);
			// 
			// checkBoxValue5
			// 
			structuresExtender.SetAttributeName(checkBoxValue5, EmbeddedStringLoader.LookupCachedString(10178));
			structuresExtender.SetAttributeTypeName(checkBoxValue5, null);
			checkBoxValue5.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxValue5, null);
			checkBoxValue5.Checked = true;
			checkBoxValue5.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxValue5, true);
			checkBoxValue5.Location = new System.Drawing.Point(541, 428);
			checkBoxValue5.Name = EmbeddedStringLoader.LookupCachedString(10229);
			checkBoxValue5.Size = new System.Drawing.Size(15, 14);
			checkBoxValue5.TabIndex = 50;
			checkBoxValue5.UseVisualStyleBackColor = true;
			// 
			// textBoxValue5
			// 
			structuresExtender.SetAttributeName(textBoxValue5, EmbeddedStringLoader.LookupCachedString(10178));
			structuresExtender.SetAttributeTypeName(textBoxValue5, EmbeddedStringLoader.LookupCachedString(9634));
			structuresExtender.SetBindPropertyName(textBoxValue5, null);
			textBoxValue5.Location = new System.Drawing.Point(562, 425);
			textBoxValue5.Name = EmbeddedStringLoader.LookupCachedString(10178);
			textBoxValue5.Size = new System.Drawing.Size(86, 20);
			textBoxValue5.TabIndex = 49;
			// 
			// labelValue5
			// 
			structuresExtender.SetAttributeName(labelValue5, null);
			structuresExtender.SetAttributeTypeName(labelValue5, null);
			labelValue5.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelValue5, null);
			labelValue5.Location = new System.Drawing.Point(453, 427);
			labelValue5.Name = EmbeddedStringLoader.LookupCachedString(10222);
			labelValue5.Size = new System.Drawing.Size(82, 13);
			labelValue5.TabIndex = 48;
			labelValue5.Text = EmbeddedStringLoader.LookupCachedString(9683);
			// 
			// checkBoxBevel5
			// 
			structuresExtender.SetAttributeName(checkBoxBevel5, EmbeddedStringLoader.LookupCachedString(10214));
			structuresExtender.SetAttributeTypeName(checkBoxBevel5, null);
			checkBoxBevel5.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxBevel5, null);
			checkBoxBevel5.Checked = true;
			checkBoxBevel5.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxBevel5, true);
			checkBoxBevel5.Location = new System.Drawing.Point(307, 428);
			checkBoxBevel5.Name = EmbeddedStringLoader.LookupCachedString(9747);
			checkBoxBevel5.Size = new System.Drawing.Size(15, 14);
			checkBoxBevel5.TabIndex = 47;
			checkBoxBevel5.UseVisualStyleBackColor = true;
			// 
			// labelBevel5
			// 
			structuresExtender.SetAttributeName(labelBevel5, null);
			structuresExtender.SetAttributeTypeName(labelBevel5, null);
			labelBevel5.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelBevel5, null);
			labelBevel5.Location = new System.Drawing.Point(208, 428);
			labelBevel5.Name = EmbeddedStringLoader.LookupCachedString(9740);
			labelBevel5.Size = new System.Drawing.Size(93, 13);
			labelBevel5.TabIndex = 46;
			labelBevel5.Text = EmbeddedStringLoader.LookupCachedString(9696);
			// 
			// labelEdge5
			// 
			structuresExtender.SetAttributeName(labelEdge5, null);
			structuresExtender.SetAttributeTypeName(labelEdge5, null);
			labelEdge5.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelEdge5, null);
			labelEdge5.Location = new System.Drawing.Point(6, 428);
			labelEdge5.Name = EmbeddedStringLoader.LookupCachedString(9732);
			labelEdge5.Size = new System.Drawing.Size(50, 13);
			labelEdge5.TabIndex = 45;
			labelEdge5.Text = EmbeddedStringLoader.LookupCachedString(9226);
			// 
			// comboBoxBevel5
			// 
			structuresExtender.SetAttributeName(comboBoxBevel5, EmbeddedStringLoader.LookupCachedString(10214));
			structuresExtender.SetAttributeTypeName(comboBoxBevel5, EmbeddedStringLoader.LookupCachedString(9543));
			structuresExtender.SetBindPropertyName(comboBoxBevel5, EmbeddedStringLoader.LookupCachedString(9599));
			comboBoxBevel5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxBevel5.FormattingEnabled = true;
			comboBoxBevel5.Items.AddRange(new object[] {
				EmbeddedStringLoader.LookupCachedString(9581),
				EmbeddedStringLoader.LookupCachedString(9572)});
			comboBoxBevel5.Location = new System.Drawing.Point(328, 425);
			comboBoxBevel5.Name = EmbeddedStringLoader.LookupCachedString(10214);
			comboBoxBevel5.Size = new System.Drawing.Size(86, 21);
			comboBoxBevel5.TabIndex = 44;
			comboBoxBevel5.SelectedValueChanged += new System.EventHandler(UpdateControl5);
			// 
			// labelOption4
			// 
			structuresExtender.SetAttributeName(labelOption4, null);
			structuresExtender.SetAttributeTypeName(labelOption4, null);
			labelOption4.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelOption4, null);
			labelOption4.Location = new System.Drawing.Point(687, 401);
			labelOption4.Name = EmbeddedStringLoader.LookupCachedString(9788);
			labelOption4.Size = new System.Drawing.Size(85, 13);
			labelOption4.TabIndex = 43;
			labelOption4.Text = EmbeddedStringLoader.LookupCachedString(9620);
			// 
			// checkBoxOption4
			// 
			structuresExtender.SetAttributeName(checkBoxOption4, EmbeddedStringLoader.LookupCachedString(9780));
			structuresExtender.SetAttributeTypeName(checkBoxOption4, null);
			checkBoxOption4.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxOption4, null);
			checkBoxOption4.Checked = true;
			checkBoxOption4.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxOption4, true);
			checkBoxOption4.Location = new System.Drawing.Point(778, 401);
			checkBoxOption4.Name = EmbeddedStringLoader.LookupCachedString(9761);
			checkBoxOption4.Size = new System.Drawing.Size(15, 14);
			checkBoxOption4.TabIndex = 42;
			checkBoxOption4.UseVisualStyleBackColor = true;
			// 
			// comboBoxOption4
			// 
			structuresExtender.SetAttributeName(comboBoxOption4, EmbeddedStringLoader.LookupCachedString(9780));
			structuresExtender.SetAttributeTypeName(comboBoxOption4, EmbeddedStringLoader.LookupCachedString(9543));
			structuresExtender.SetBindPropertyName(comboBoxOption4, EmbeddedStringLoader.LookupCachedString(9599));
			comboBoxOption4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxOption4.FormattingEnabled = true;
			comboBoxOption4.Items.AddRange(new object[] {
				EmbeddedStringLoader.LookupCachedString(9581),
				EmbeddedStringLoader.LookupCachedString(9572)});
			comboBoxOption4.Location = new System.Drawing.Point(799, 398);
			comboBoxOption4.Name = EmbeddedStringLoader.LookupCachedString(9780);
			comboBoxOption4.Size = new System.Drawing.Size(86, 21);
			comboBoxOption4.TabIndex = 41;
			// 
			// checkBoxValue4
			// 
			structuresExtender.SetAttributeName(checkBoxValue4, EmbeddedStringLoader.LookupCachedString(9818));
			structuresExtender.SetAttributeTypeName(checkBoxValue4, null);
			checkBoxValue4.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxValue4, null);
			checkBoxValue4.Checked = true;
			checkBoxValue4.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxValue4, true);
			checkBoxValue4.Location = new System.Drawing.Point(541, 401);
			checkBoxValue4.Name = EmbeddedStringLoader.LookupCachedString(9805);
			checkBoxValue4.Size = new System.Drawing.Size(15, 14);
			checkBoxValue4.TabIndex = 40;
			checkBoxValue4.UseVisualStyleBackColor = true;
			// 
			// textBoxValue4
			// 
			structuresExtender.SetAttributeName(textBoxValue4, EmbeddedStringLoader.LookupCachedString(9818));
			structuresExtender.SetAttributeTypeName(textBoxValue4, EmbeddedStringLoader.LookupCachedString(9634));
			structuresExtender.SetBindPropertyName(textBoxValue4, null);
			textBoxValue4.Location = new System.Drawing.Point(562, 398);
			textBoxValue4.Name = EmbeddedStringLoader.LookupCachedString(9818);
			textBoxValue4.Size = new System.Drawing.Size(86, 20);
			textBoxValue4.TabIndex = 39;
			// 
			// labelValue4
			// 
			structuresExtender.SetAttributeName(labelValue4, null);
			structuresExtender.SetAttributeTypeName(labelValue4, null);
			labelValue4.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelValue4, null);
			labelValue4.Location = new System.Drawing.Point(453, 401);
			labelValue4.Name = EmbeddedStringLoader.LookupCachedString(9798);
			labelValue4.Size = new System.Drawing.Size(82, 13);
			labelValue4.TabIndex = 38;
			labelValue4.Text = EmbeddedStringLoader.LookupCachedString(9683);
			// 
			// labelBevel4
			// 
			structuresExtender.SetAttributeName(labelBevel4, null);
			structuresExtender.SetAttributeTypeName(labelBevel4, null);
			labelBevel4.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelBevel4, null);
			labelBevel4.Location = new System.Drawing.Point(208, 401);
			labelBevel4.Name = EmbeddedStringLoader.LookupCachedString(9854);
			labelBevel4.Size = new System.Drawing.Size(93, 13);
			labelBevel4.TabIndex = 37;
			labelBevel4.Text = EmbeddedStringLoader.LookupCachedString(9696);
			// 
			// checkBoxBevel4
			// 
			structuresExtender.SetAttributeName(checkBoxBevel4, EmbeddedStringLoader.LookupCachedString(9846));
			structuresExtender.SetAttributeTypeName(checkBoxBevel4, null);
			checkBoxBevel4.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxBevel4, null);
			checkBoxBevel4.Checked = true;
			checkBoxBevel4.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxBevel4, true);
			checkBoxBevel4.Location = new System.Drawing.Point(307, 401);
			checkBoxBevel4.Name = EmbeddedStringLoader.LookupCachedString(9827);
			checkBoxBevel4.Size = new System.Drawing.Size(15, 14);
			checkBoxBevel4.TabIndex = 36;
			checkBoxBevel4.UseVisualStyleBackColor = true;
			// 
			// comboBoxBevel4
			// 
			structuresExtender.SetAttributeName(comboBoxBevel4, EmbeddedStringLoader.LookupCachedString(9846));
			structuresExtender.SetAttributeTypeName(comboBoxBevel4, EmbeddedStringLoader.LookupCachedString(9543));
			structuresExtender.SetBindPropertyName(comboBoxBevel4, EmbeddedStringLoader.LookupCachedString(9599));
			comboBoxBevel4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxBevel4.FormattingEnabled = true;
			comboBoxBevel4.Items.AddRange(new object[] {
				EmbeddedStringLoader.LookupCachedString(9581),
				EmbeddedStringLoader.LookupCachedString(9572)});
			comboBoxBevel4.Location = new System.Drawing.Point(328, 398);
			comboBoxBevel4.Name = EmbeddedStringLoader.LookupCachedString(9846);
			comboBoxBevel4.Size = new System.Drawing.Size(86, 21);
			comboBoxBevel4.TabIndex = 35;
			comboBoxBevel4.SelectedValueChanged += new System.EventHandler(UpdateControl4);
			// 
			// labelEdge4
			// 
			structuresExtender.SetAttributeName(labelEdge4, null);
			structuresExtender.SetAttributeTypeName(labelEdge4, null);
			labelEdge4.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelEdge4, null);
			labelEdge4.Location = new System.Drawing.Point(6, 401);
			labelEdge4.Name = EmbeddedStringLoader.LookupCachedString(9884);
			labelEdge4.Size = new System.Drawing.Size(50, 13);
			labelEdge4.TabIndex = 34;
			labelEdge4.Text = EmbeddedStringLoader.LookupCachedString(9226);
			// 
			// checkBoxOption3
			// 
			structuresExtender.SetAttributeName(checkBoxOption3, EmbeddedStringLoader.LookupCachedString(9876));
			structuresExtender.SetAttributeTypeName(checkBoxOption3, null);
			checkBoxOption3.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxOption3, null);
			checkBoxOption3.Checked = true;
			checkBoxOption3.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxOption3, true);
			checkBoxOption3.Location = new System.Drawing.Point(778, 373);
			checkBoxOption3.Name = EmbeddedStringLoader.LookupCachedString(9857);
			checkBoxOption3.Size = new System.Drawing.Size(15, 14);
			checkBoxOption3.TabIndex = 33;
			checkBoxOption3.UseVisualStyleBackColor = true;
			// 
			// comboBoxOption3
			// 
			structuresExtender.SetAttributeName(comboBoxOption3, EmbeddedStringLoader.LookupCachedString(9876));
			structuresExtender.SetAttributeTypeName(comboBoxOption3, EmbeddedStringLoader.LookupCachedString(9543));
			structuresExtender.SetBindPropertyName(comboBoxOption3, EmbeddedStringLoader.LookupCachedString(9599));
			comboBoxOption3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxOption3.FormattingEnabled = true;
			comboBoxOption3.Items.AddRange(new object[] {
				EmbeddedStringLoader.LookupCachedString(9581),
				EmbeddedStringLoader.LookupCachedString(9572)});
			comboBoxOption3.Location = new System.Drawing.Point(799, 370);
			comboBoxOption3.Name = EmbeddedStringLoader.LookupCachedString(9876);
			comboBoxOption3.Size = new System.Drawing.Size(86, 21);
			comboBoxOption3.TabIndex = 32;
			// 
			// labelOption3
			// 
			structuresExtender.SetAttributeName(labelOption3, null);
			structuresExtender.SetAttributeTypeName(labelOption3, null);
			labelOption3.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelOption3, null);
			labelOption3.Location = new System.Drawing.Point(687, 373);
			labelOption3.Name = EmbeddedStringLoader.LookupCachedString(9914);
			labelOption3.Size = new System.Drawing.Size(85, 13);
			labelOption3.TabIndex = 31;
			labelOption3.Text = EmbeddedStringLoader.LookupCachedString(9620);
			// 
			// checkBoxValue3
			// 
			structuresExtender.SetAttributeName(checkBoxValue3, EmbeddedStringLoader.LookupCachedString(9906));
			structuresExtender.SetAttributeTypeName(checkBoxValue3, null);
			checkBoxValue3.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxValue3, null);
			checkBoxValue3.Checked = true;
			checkBoxValue3.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxValue3, true);
			checkBoxValue3.Location = new System.Drawing.Point(541, 373);
			checkBoxValue3.Name = EmbeddedStringLoader.LookupCachedString(9893);
			checkBoxValue3.Size = new System.Drawing.Size(15, 14);
			checkBoxValue3.TabIndex = 30;
			checkBoxValue3.UseVisualStyleBackColor = true;
			// 
			// textBoxValue3
			// 
			structuresExtender.SetAttributeName(textBoxValue3, EmbeddedStringLoader.LookupCachedString(9906));
			structuresExtender.SetAttributeTypeName(textBoxValue3, EmbeddedStringLoader.LookupCachedString(9634));
			structuresExtender.SetBindPropertyName(textBoxValue3, null);
			textBoxValue3.Location = new System.Drawing.Point(562, 370);
			textBoxValue3.Name = EmbeddedStringLoader.LookupCachedString(9906);
			textBoxValue3.Size = new System.Drawing.Size(86, 20);
			textBoxValue3.TabIndex = 29;
			// 
			// labelValue3
			// 
			structuresExtender.SetAttributeName(labelValue3, null);
			structuresExtender.SetAttributeTypeName(labelValue3, null);
			labelValue3.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelValue3, null);
			labelValue3.Location = new System.Drawing.Point(453, 373);
			labelValue3.Name = EmbeddedStringLoader.LookupCachedString(9951);
			labelValue3.Size = new System.Drawing.Size(82, 13);
			labelValue3.TabIndex = 28;
			labelValue3.Text = EmbeddedStringLoader.LookupCachedString(9683);
			// 
			// checkBoxBevel3
			// 
			structuresExtender.SetAttributeName(checkBoxBevel3, EmbeddedStringLoader.LookupCachedString(9943));
			structuresExtender.SetAttributeTypeName(checkBoxBevel3, null);
			checkBoxBevel3.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxBevel3, null);
			checkBoxBevel3.Checked = true;
			checkBoxBevel3.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxBevel3, true);
			checkBoxBevel3.Location = new System.Drawing.Point(307, 373);
			checkBoxBevel3.Name = EmbeddedStringLoader.LookupCachedString(9920);
			checkBoxBevel3.Size = new System.Drawing.Size(15, 14);
			checkBoxBevel3.TabIndex = 27;
			checkBoxBevel3.UseVisualStyleBackColor = true;
			// 
			// labelBevel3
			// 
			structuresExtender.SetAttributeName(labelBevel3, null);
			structuresExtender.SetAttributeTypeName(labelBevel3, null);
			labelBevel3.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelBevel3, null);
			labelBevel3.Location = new System.Drawing.Point(208, 373);
			labelBevel3.Name = EmbeddedStringLoader.LookupCachedString(9978);
			labelBevel3.Size = new System.Drawing.Size(93, 13);
			labelBevel3.TabIndex = 26;
			labelBevel3.Text = EmbeddedStringLoader.LookupCachedString(9696);
			// 
			// comboBoxBevel3
			// 
			structuresExtender.SetAttributeName(comboBoxBevel3, EmbeddedStringLoader.LookupCachedString(9943));
			structuresExtender.SetAttributeTypeName(comboBoxBevel3, EmbeddedStringLoader.LookupCachedString(9543));
			structuresExtender.SetBindPropertyName(comboBoxBevel3, EmbeddedStringLoader.LookupCachedString(9599));
			comboBoxBevel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxBevel3.FormattingEnabled = true;
			comboBoxBevel3.Items.AddRange(new object[] {
				EmbeddedStringLoader.LookupCachedString(9581),
				EmbeddedStringLoader.LookupCachedString(9572)});
			comboBoxBevel3.Location = new System.Drawing.Point(328, 370);
			comboBoxBevel3.Name = EmbeddedStringLoader.LookupCachedString(9943);
			comboBoxBevel3.Size = new System.Drawing.Size(86, 21);
			comboBoxBevel3.TabIndex = 25;
			comboBoxBevel3.SelectedValueChanged += new System.EventHandler(UpdateControl3);
			// 
			// labelEdge3
			// 
			structuresExtender.SetAttributeName(labelEdge3, null);
			structuresExtender.SetAttributeTypeName(labelEdge3, null);
			labelEdge3.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelEdge3, null);
			labelEdge3.Location = new System.Drawing.Point(6, 373);
			labelEdge3.Name = EmbeddedStringLoader.LookupCachedString(9970);
			labelEdge3.Size = new System.Drawing.Size(50, 13);
			labelEdge3.TabIndex = 24;
			labelEdge3.Text = EmbeddedStringLoader.LookupCachedString(9226);
			// 
			// checkBoxOption2
			// 
			structuresExtender.SetAttributeName(checkBoxOption2, EmbeddedStringLoader.LookupCachedString(9962));
			structuresExtender.SetAttributeTypeName(checkBoxOption2, null);
			checkBoxOption2.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxOption2, null);
			checkBoxOption2.Checked = true;
			checkBoxOption2.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxOption2, true);
			checkBoxOption2.Location = new System.Drawing.Point(778, 347);
			checkBoxOption2.Name = EmbeddedStringLoader.LookupCachedString(9959);
			checkBoxOption2.Size = new System.Drawing.Size(15, 14);
			checkBoxOption2.TabIndex = 23;
			checkBoxOption2.UseVisualStyleBackColor = true;
			// 
			// comboBoxOption2
			// 
			structuresExtender.SetAttributeName(comboBoxOption2, EmbeddedStringLoader.LookupCachedString(9962));
			structuresExtender.SetAttributeTypeName(comboBoxOption2, EmbeddedStringLoader.LookupCachedString(9543));
			structuresExtender.SetBindPropertyName(comboBoxOption2, EmbeddedStringLoader.LookupCachedString(9599));
			comboBoxOption2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxOption2.FormattingEnabled = true;
			comboBoxOption2.Items.AddRange(new object[] {
				EmbeddedStringLoader.LookupCachedString(9581),
				EmbeddedStringLoader.LookupCachedString(9572)});
			comboBoxOption2.Location = new System.Drawing.Point(799, 344);
			comboBoxOption2.Name = EmbeddedStringLoader.LookupCachedString(9962);
			comboBoxOption2.Size = new System.Drawing.Size(86, 21);
			comboBoxOption2.TabIndex = 22;
			// 
			// labelOption2
			// 
			structuresExtender.SetAttributeName(labelOption2, null);
			structuresExtender.SetAttributeTypeName(labelOption2, null);
			labelOption2.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelOption2, null);
			labelOption2.Location = new System.Drawing.Point(687, 347);
			labelOption2.Name = EmbeddedStringLoader.LookupCachedString(10513);
			labelOption2.Size = new System.Drawing.Size(85, 13);
			labelOption2.TabIndex = 21;
			labelOption2.Text = EmbeddedStringLoader.LookupCachedString(9620);
			// 
			// checkBoxValue2
			// 
			structuresExtender.SetAttributeName(checkBoxValue2, EmbeddedStringLoader.LookupCachedString(10518));
			structuresExtender.SetAttributeTypeName(checkBoxValue2, null);
			checkBoxValue2.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxValue2, null);
			checkBoxValue2.Checked = true;
			checkBoxValue2.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxValue2, true);
			checkBoxValue2.Location = new System.Drawing.Point(541, 347);
			checkBoxValue2.Name = EmbeddedStringLoader.LookupCachedString(10553);
			checkBoxValue2.Size = new System.Drawing.Size(15, 14);
			checkBoxValue2.TabIndex = 20;
			checkBoxValue2.UseVisualStyleBackColor = true;
			// 
			// textBoxValue2
			// 
			structuresExtender.SetAttributeName(textBoxValue2, EmbeddedStringLoader.LookupCachedString(10518));
			structuresExtender.SetAttributeTypeName(textBoxValue2, EmbeddedStringLoader.LookupCachedString(9634));
			structuresExtender.SetBindPropertyName(textBoxValue2, null);
			textBoxValue2.Location = new System.Drawing.Point(562, 344);
			textBoxValue2.Name = EmbeddedStringLoader.LookupCachedString(10518);
			textBoxValue2.Size = new System.Drawing.Size(86, 20);
			textBoxValue2.TabIndex = 19;
			// 
			// labelValue2
			// 
			structuresExtender.SetAttributeName(labelValue2, null);
			structuresExtender.SetAttributeTypeName(labelValue2, null);
			labelValue2.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelValue2, null);
			labelValue2.Location = new System.Drawing.Point(453, 347);
			labelValue2.Name = EmbeddedStringLoader.LookupCachedString(10547);
			labelValue2.Size = new System.Drawing.Size(82, 13);
			labelValue2.TabIndex = 18;
			labelValue2.Text = EmbeddedStringLoader.LookupCachedString(9683);
			// 
			// checkBoxBevel2
			// 
			structuresExtender.SetAttributeName(checkBoxBevel2, EmbeddedStringLoader.LookupCachedString(10536));
			structuresExtender.SetAttributeTypeName(checkBoxBevel2, null);
			checkBoxBevel2.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxBevel2, null);
			checkBoxBevel2.Checked = true;
			checkBoxBevel2.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxBevel2, true);
			checkBoxBevel2.Location = new System.Drawing.Point(307, 347);
			checkBoxBevel2.Name = EmbeddedStringLoader.LookupCachedString(10533);
			checkBoxBevel2.Size = new System.Drawing.Size(15, 14);
			checkBoxBevel2.TabIndex = 17;
			checkBoxBevel2.UseVisualStyleBackColor = true;
			// 
			// labelBevel2
			// 
			structuresExtender.SetAttributeName(labelBevel2, null);
			structuresExtender.SetAttributeTypeName(labelBevel2, null);
			labelBevel2.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelBevel2, null);
			labelBevel2.Location = new System.Drawing.Point(208, 347);
			labelBevel2.Name = EmbeddedStringLoader.LookupCachedString(10591);
			labelBevel2.Size = new System.Drawing.Size(93, 13);
			labelBevel2.TabIndex = 16;
			labelBevel2.Text = EmbeddedStringLoader.LookupCachedString(9696);
			// 
			// comboBoxBevel2
			// 
			structuresExtender.SetAttributeName(comboBoxBevel2, EmbeddedStringLoader.LookupCachedString(10536));
			structuresExtender.SetAttributeTypeName(comboBoxBevel2, EmbeddedStringLoader.LookupCachedString(9543));
			structuresExtender.SetBindPropertyName(comboBoxBevel2, EmbeddedStringLoader.LookupCachedString(9599));
			comboBoxBevel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxBevel2.FormattingEnabled = true;
			comboBoxBevel2.Items.AddRange(new object[] {
				EmbeddedStringLoader.LookupCachedString(9581),
				EmbeddedStringLoader.LookupCachedString(9572)});
			comboBoxBevel2.Location = new System.Drawing.Point(328, 343);
			comboBoxBevel2.Name = EmbeddedStringLoader.LookupCachedString(10536);
			comboBoxBevel2.Size = new System.Drawing.Size(86, 21);
			comboBoxBevel2.TabIndex = 15;
			comboBoxBevel2.SelectedValueChanged += new System.EventHandler(UpdateControl2);
			// 
			// labelEdge2
			// 
			structuresExtender.SetAttributeName(labelEdge2, null);
			structuresExtender.SetAttributeTypeName(labelEdge2, null);
			labelEdge2.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelEdge2, null);
			labelEdge2.Location = new System.Drawing.Point(6, 347);
			labelEdge2.Name = EmbeddedStringLoader.LookupCachedString(10580);
			labelEdge2.Size = new System.Drawing.Size(50, 13);
			labelEdge2.TabIndex = 14;
			labelEdge2.Text = EmbeddedStringLoader.LookupCachedString(9226);
			// 
			// labelMode
			// 
			structuresExtender.SetAttributeName(labelMode, null);
			structuresExtender.SetAttributeTypeName(labelMode, null);
			labelMode.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelMode, null);
			labelMode.Location = new System.Drawing.Point(393, 144);
			labelMode.Name = EmbeddedStringLoader.LookupCachedString(10573);
			labelMode.Size = new System.Drawing.Size(98, 13);
			labelMode.TabIndex = 13;
			labelMode.Text = EmbeddedStringLoader.LookupCachedString(10562);
			// 
			// checkBoxOption1
			// 
			structuresExtender.SetAttributeName(checkBoxOption1, EmbeddedStringLoader.LookupCachedString(10615));
			structuresExtender.SetAttributeTypeName(checkBoxOption1, null);
			checkBoxOption1.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxOption1, null);
			checkBoxOption1.Checked = true;
			checkBoxOption1.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxOption1, true);
			checkBoxOption1.Location = new System.Drawing.Point(778, 319);
			checkBoxOption1.Name = EmbeddedStringLoader.LookupCachedString(10592);
			checkBoxOption1.Size = new System.Drawing.Size(15, 14);
			checkBoxOption1.TabIndex = 12;
			checkBoxOption1.UseVisualStyleBackColor = true;
			// 
			// comboBoxOption1
			// 
			structuresExtender.SetAttributeName(comboBoxOption1, EmbeddedStringLoader.LookupCachedString(10615));
			structuresExtender.SetAttributeTypeName(comboBoxOption1, EmbeddedStringLoader.LookupCachedString(9543));
			structuresExtender.SetBindPropertyName(comboBoxOption1, EmbeddedStringLoader.LookupCachedString(9599));
			comboBoxOption1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxOption1.FormattingEnabled = true;
			comboBoxOption1.Items.AddRange(new object[] {
				EmbeddedStringLoader.LookupCachedString(9581),
				EmbeddedStringLoader.LookupCachedString(9572)});
			comboBoxOption1.Location = new System.Drawing.Point(799, 316);
			comboBoxOption1.Name = EmbeddedStringLoader.LookupCachedString(10615);
			comboBoxOption1.Size = new System.Drawing.Size(86, 21);
			comboBoxOption1.TabIndex = 11;
			// 
			// labelOption1
			// 
			structuresExtender.SetAttributeName(labelOption1, null);
			structuresExtender.SetAttributeTypeName(labelOption1, null);
			labelOption1.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelOption1, null);
			labelOption1.Location = new System.Drawing.Point(687, 319);
			labelOption1.Name = EmbeddedStringLoader.LookupCachedString(10650);
			labelOption1.Size = new System.Drawing.Size(85, 13);
			labelOption1.TabIndex = 10;
			labelOption1.Text = EmbeddedStringLoader.LookupCachedString(9620);
			// 
			// labelBevel1
			// 
			structuresExtender.SetAttributeName(labelBevel1, null);
			structuresExtender.SetAttributeTypeName(labelBevel1, null);
			labelBevel1.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelBevel1, null);
			labelBevel1.Location = new System.Drawing.Point(208, 319);
			labelBevel1.Name = EmbeddedStringLoader.LookupCachedString(10643);
			labelBevel1.Size = new System.Drawing.Size(93, 13);
			labelBevel1.TabIndex = 9;
			labelBevel1.Text = EmbeddedStringLoader.LookupCachedString(9696);
			// 
			// labelValue1
			// 
			structuresExtender.SetAttributeName(labelValue1, null);
			structuresExtender.SetAttributeTypeName(labelValue1, null);
			labelValue1.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelValue1, null);
			labelValue1.Location = new System.Drawing.Point(453, 319);
			labelValue1.Name = EmbeddedStringLoader.LookupCachedString(10632);
			labelValue1.Size = new System.Drawing.Size(82, 13);
			labelValue1.TabIndex = 8;
			labelValue1.Text = EmbeddedStringLoader.LookupCachedString(9683);
			// 
			// checkBoxBevel1
			// 
			structuresExtender.SetAttributeName(checkBoxBevel1, EmbeddedStringLoader.LookupCachedString(10625));
			structuresExtender.SetAttributeTypeName(checkBoxBevel1, null);
			checkBoxBevel1.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxBevel1, null);
			checkBoxBevel1.Checked = true;
			checkBoxBevel1.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxBevel1, true);
			checkBoxBevel1.Location = new System.Drawing.Point(307, 319);
			checkBoxBevel1.Name = EmbeddedStringLoader.LookupCachedString(10682);
			checkBoxBevel1.Size = new System.Drawing.Size(15, 14);
			checkBoxBevel1.TabIndex = 7;
			checkBoxBevel1.UseVisualStyleBackColor = true;
			// 
			// comboBoxBevel1
			// 
			structuresExtender.SetAttributeName(comboBoxBevel1, EmbeddedStringLoader.LookupCachedString(10625));
			structuresExtender.SetAttributeTypeName(comboBoxBevel1, EmbeddedStringLoader.LookupCachedString(9543));
			structuresExtender.SetBindPropertyName(comboBoxBevel1, EmbeddedStringLoader.LookupCachedString(9599));
			comboBoxBevel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxBevel1.FormattingEnabled = true;
			comboBoxBevel1.Items.AddRange(new object[] {
				EmbeddedStringLoader.LookupCachedString(9581),
				EmbeddedStringLoader.LookupCachedString(9572)});
			comboBoxBevel1.Location = new System.Drawing.Point(328, 316);
			comboBoxBevel1.Name = EmbeddedStringLoader.LookupCachedString(10625);
			comboBoxBevel1.Size = new System.Drawing.Size(86, 21);
			comboBoxBevel1.TabIndex = 6;
			comboBoxBevel1.SelectedValueChanged += new System.EventHandler(UpdateControl1);
			// 
			// labelEdge1
			// 
			structuresExtender.SetAttributeName(labelEdge1, null);
			structuresExtender.SetAttributeTypeName(labelEdge1, null);
			labelEdge1.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelEdge1, null);
			labelEdge1.Location = new System.Drawing.Point(6, 319);
			labelEdge1.Name = EmbeddedStringLoader.LookupCachedString(10676);
			labelEdge1.Size = new System.Drawing.Size(50, 13);
			labelEdge1.TabIndex = 5;
			labelEdge1.Text = EmbeddedStringLoader.LookupCachedString(9226);
			// 
			// pictureBoxBevel
			// 
			structuresExtender.SetAttributeName(pictureBoxBevel, null);
			structuresExtender.SetAttributeTypeName(pictureBoxBevel, null);
			structuresExtender.SetBindPropertyName(pictureBoxBevel, null);
			pictureBoxBevel.Image = (System.Drawing.Image)resources.GetObject(EmbeddedStringLoader.LookupCachedString(10669));
			pictureBoxBevel.Location = new System.Drawing.Point(9, 6);
			pictureBoxBevel.Name = EmbeddedStringLoader.LookupCachedString(10719);
			pictureBoxBevel.Size = new System.Drawing.Size(370, 298);
			pictureBoxBevel.TabIndex = 4;
			pictureBoxBevel.TabStop = false;
			// 
			// checkBoxMode
			// 
			structuresExtender.SetAttributeName(checkBoxMode, EmbeddedStringLoader.LookupCachedString(10699));
			structuresExtender.SetAttributeTypeName(checkBoxMode, null);
			checkBoxMode.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxMode, null);
			checkBoxMode.Checked = true;
			checkBoxMode.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxMode, true);
			checkBoxMode.Location = new System.Drawing.Point(497, 144);
			checkBoxMode.Name = EmbeddedStringLoader.LookupCachedString(10745);
			checkBoxMode.Size = new System.Drawing.Size(15, 14);
			checkBoxMode.TabIndex = 3;
			checkBoxMode.UseVisualStyleBackColor = true;
			// 
			// comboBoxMode
			// 
			structuresExtender.SetAttributeName(comboBoxMode, EmbeddedStringLoader.LookupCachedString(10699));
			structuresExtender.SetAttributeTypeName(comboBoxMode, EmbeddedStringLoader.LookupCachedString(9543));
			structuresExtender.SetBindPropertyName(comboBoxMode, EmbeddedStringLoader.LookupCachedString(9599));
			comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxMode.FormattingEnabled = true;
			comboBoxMode.Items.AddRange(new object[] {
				EmbeddedStringLoader.LookupCachedString(10739),
				EmbeddedStringLoader.LookupCachedString(10267)});
			comboBoxMode.Location = new System.Drawing.Point(518, 141);
			comboBoxMode.Name = EmbeddedStringLoader.LookupCachedString(10699);
			comboBoxMode.Size = new System.Drawing.Size(175, 21);
			comboBoxMode.TabIndex = 2;
			// 
			// checkBoxValue1
			// 
			structuresExtender.SetAttributeName(checkBoxValue1, EmbeddedStringLoader.LookupCachedString(10243));
			structuresExtender.SetAttributeTypeName(checkBoxValue1, null);
			checkBoxValue1.AutoSize = true;
			structuresExtender.SetBindPropertyName(checkBoxValue1, null);
			checkBoxValue1.Checked = true;
			checkBoxValue1.CheckState = System.Windows.Forms.CheckState.Checked;
			structuresExtender.SetIsFilter(checkBoxValue1, true);
			checkBoxValue1.Location = new System.Drawing.Point(541, 319);
			checkBoxValue1.Name = EmbeddedStringLoader.LookupCachedString(10290);
			checkBoxValue1.Size = new System.Drawing.Size(15, 14);
			checkBoxValue1.TabIndex = 1;
			checkBoxValue1.UseVisualStyleBackColor = true;
			// 
			// textBoxValue1
			// 
			structuresExtender.SetAttributeName(textBoxValue1, EmbeddedStringLoader.LookupCachedString(10243));
			structuresExtender.SetAttributeTypeName(textBoxValue1, EmbeddedStringLoader.LookupCachedString(9634));
			structuresExtender.SetBindPropertyName(textBoxValue1, null);
			textBoxValue1.Location = new System.Drawing.Point(562, 316);
			textBoxValue1.Name = EmbeddedStringLoader.LookupCachedString(10243);
			textBoxValue1.Size = new System.Drawing.Size(86, 20);
			textBoxValue1.TabIndex = 0;
			// 
			// tabPageAbout
			// 
			structuresExtender.SetAttributeName(tabPageAbout, null);
			structuresExtender.SetAttributeTypeName(tabPageAbout, null);
			structuresExtender.SetBindPropertyName(tabPageAbout, null);
			tabPageAbout.Controls.Add(label20);
			tabPageAbout.Controls.Add(pictureBoxLogo);
			tabPageAbout.Controls.Add(label18);
			tabPageAbout.Controls.Add(labelDllCaption);
			tabPageAbout.Controls.Add(label16);
			tabPageAbout.Controls.Add(labelVersionCaption);
			tabPageAbout.Location = new System.Drawing.Point(4, 22);
			tabPageAbout.Name = EmbeddedStringLoader.LookupCachedString(10284);
			tabPageAbout.Padding = new System.Windows.Forms.Padding(3);
			tabPageAbout.Size = new System.Drawing.Size(893, 593);
			tabPageAbout.TabIndex = 3;
			tabPageAbout.Text = EmbeddedStringLoader.LookupCachedString(10279);
			tabPageAbout.UseVisualStyleBackColor = true;
			// 
			// label20
			// 
			structuresExtender.SetAttributeName(label20, null);
			structuresExtender.SetAttributeTypeName(label20, null);
			label20.AutoSize = true;
			structuresExtender.SetBindPropertyName(label20, null);
			label20.Location = new System.Drawing.Point(333, 14);
			label20.Name = EmbeddedStringLoader.LookupCachedString(10320);
			label20.Size = new System.Drawing.Size(0, 13);
			label20.TabIndex = 5;
			// 
			// pictureBoxLogo
			// 
			structuresExtender.SetAttributeName(pictureBoxLogo, null);
			structuresExtender.SetAttributeTypeName(pictureBoxLogo, null);
			structuresExtender.SetBindPropertyName(pictureBoxLogo, null);
			pictureBoxLogo.Image = (System.Drawing.Image)resources.GetObject(EmbeddedStringLoader.LookupCachedString(10305));
			pictureBoxLogo.Location = new System.Drawing.Point(15, 30);
			pictureBoxLogo.Name = EmbeddedStringLoader.LookupCachedString(10355);
			pictureBoxLogo.Size = new System.Drawing.Size(155, 155);
			pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			pictureBoxLogo.TabIndex = 4;
			pictureBoxLogo.TabStop = false;
			// 
			// label18
			// 
			structuresExtender.SetAttributeName(label18, null);
			structuresExtender.SetAttributeTypeName(label18, null);
			label18.AutoSize = true;
			structuresExtender.SetBindPropertyName(label18, null);
			label18.Location = new System.Drawing.Point(239, 14);
			label18.Name = EmbeddedStringLoader.LookupCachedString(10351);
			label18.Size = new System.Drawing.Size(61, 13);
			label18.TabIndex = 3;
			label18.Text = EmbeddedStringLoader.LookupCachedString(10393);
			// 
			// labelDllCaption
			// 
			structuresExtender.SetAttributeName(labelDllCaption, null);
			structuresExtender.SetAttributeTypeName(labelDllCaption, null);
			labelDllCaption.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelDllCaption, null);
			labelDllCaption.Location = new System.Drawing.Point(181, 14);
			labelDllCaption.Name = EmbeddedStringLoader.LookupCachedString(10386);
			labelDllCaption.Size = new System.Drawing.Size(52, 13);
			labelDllCaption.TabIndex = 2;
			labelDllCaption.Text = EmbeddedStringLoader.LookupCachedString(10378);
			// 
			// label16
			// 
			structuresExtender.SetAttributeName(label16, null);
			structuresExtender.SetAttributeTypeName(label16, null);
			label16.AutoSize = true;
			structuresExtender.SetBindPropertyName(label16, null);
			label16.Location = new System.Drawing.Point(86, 13);
			label16.Name = EmbeddedStringLoader.LookupCachedString(10372);
			label16.Size = new System.Drawing.Size(0, 13);
			label16.TabIndex = 1;
			// 
			// labelVersionCaption
			// 
			structuresExtender.SetAttributeName(labelVersionCaption, null);
			structuresExtender.SetAttributeTypeName(labelVersionCaption, null);
			labelVersionCaption.AutoSize = true;
			structuresExtender.SetBindPropertyName(labelVersionCaption, null);
			labelVersionCaption.Location = new System.Drawing.Point(32, 14);
			labelVersionCaption.Name = EmbeddedStringLoader.LookupCachedString(10419);
			labelVersionCaption.Size = new System.Drawing.Size(64, 13);
			labelVersionCaption.TabIndex = 0;
			labelVersionCaption.Text = EmbeddedStringLoader.LookupCachedString(10411);
			// 
			// saveLoad1
			// 
			structuresExtender.SetAttributeName(saveLoad1, null);
			structuresExtender.SetAttributeTypeName(saveLoad1, null);
			saveLoad1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			structuresExtender.SetBindPropertyName(saveLoad1, null);
			saveLoad1.Dock = System.Windows.Forms.DockStyle.Top;
			saveLoad1.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
			saveLoad1.HelpKeyword = "";
			saveLoad1.HelpUrl = "";
			saveLoad1.Location = new System.Drawing.Point(3, 3);
			saveLoad1.Name = EmbeddedStringLoader.LookupCachedString(10406);
			saveLoad1.SaveAsText = "";
			saveLoad1.Size = new System.Drawing.Size(901, 43);
			saveLoad1.TabIndex = 0;
			saveLoad1.UserDefinedHelpFilePath = null;
			// 
			// tableLayoutPanel1
			// 
			structuresExtender.SetAttributeName(tableLayoutPanel1, null);
			structuresExtender.SetAttributeTypeName(tableLayoutPanel1, null);
			structuresExtender.SetBindPropertyName(tableLayoutPanel1, null);
			tableLayoutPanel1.ColumnCount = 4;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanel1.Name = EmbeddedStringLoader.LookupCachedString(10448);
			tableLayoutPanel1.RowCount = 8;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanel1.Size = new System.Drawing.Size(200, 100);
			tableLayoutPanel1.TabIndex = 0;
			// 
			// tabControl1
			// 
			structuresExtender.SetAttributeName(tabControl1, null);
			structuresExtender.SetAttributeTypeName(tabControl1, null);
			structuresExtender.SetBindPropertyName(tabControl1, null);
			tabControl1.Controls.Add(tabPage1);
			tabControl1.Controls.Add(tabPage2);
			tabControl1.Location = new System.Drawing.Point(3, -6);
			tabControl1.Name = EmbeddedStringLoader.LookupCachedString(10434);
			tabControl1.SelectedIndex = 0;
			tabControl1.Size = new System.Drawing.Size(90, 1);
			tabControl1.TabIndex = 2;
			// 
			// tabPage1
			// 
			structuresExtender.SetAttributeName(tabPage1, null);
			structuresExtender.SetAttributeTypeName(tabPage1, null);
			structuresExtender.SetBindPropertyName(tabPage1, null);
			tabPage1.Location = new System.Drawing.Point(4, 22);
			tabPage1.Name = EmbeddedStringLoader.LookupCachedString(10494);
			tabPage1.Padding = new System.Windows.Forms.Padding(3);
			tabPage1.Size = new System.Drawing.Size(82, 0);
			tabPage1.TabIndex = 0;
			tabPage1.Text = EmbeddedStringLoader.LookupCachedString(10494);
			tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			structuresExtender.SetAttributeName(tabPage2, null);
			structuresExtender.SetAttributeTypeName(tabPage2, null);
			structuresExtender.SetBindPropertyName(tabPage2, null);
			tabPage2.Location = new System.Drawing.Point(4, 22);
			tabPage2.Name = EmbeddedStringLoader.LookupCachedString(10473);
			tabPage2.Padding = new System.Windows.Forms.Padding(3);
			tabPage2.Size = new System.Drawing.Size(82, 0);
			tabPage2.TabIndex = 1;
			tabPage2.Text = EmbeddedStringLoader.LookupCachedString(10473);
			tabPage2.UseVisualStyleBackColor = true;
			// 
			// MainForm
			// 
			structuresExtender.SetAttributeName(this, null);
			structuresExtender.SetAttributeTypeName(this, null);
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			structuresExtender.SetBindPropertyName(this, null);
			ClientSize = new System.Drawing.Size(907, 709);
			Controls.Add(tableLayoutPanelMain);
			Icon = (System.Drawing.Icon)resources.GetObject(EmbeddedStringLoader.LookupCachedString(10464));
			MaximumSize = new System.Drawing.Size(923, 747);
			MinimumSize = new System.Drawing.Size(923, 747);
			Name = EmbeddedStringLoader.LookupCachedString(11037);
			Text = EmbeddedStringLoader.LookupCachedString(11028);
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(MainForm_FormClosed);
			Load += new System.EventHandler(MainForm_Load);
			tableLayoutPanelMain.ResumeLayout(false);
			tabControlMain.ResumeLayout(false);
			tabPageParameters.ResumeLayout(false);
			tabPageParameters.PerformLayout();
			((System.ComponentModel.ISupportInitialize)pictureBoxBevel).EndInit();
			tabPageAbout.ResumeLayout(false);
			tabPageAbout.PerformLayout();
			((System.ComponentModel.ISupportInitialize)pictureBoxLogo).EndInit();
			tabControl1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
