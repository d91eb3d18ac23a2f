/*
 * This Tekla plugin unfolds the surface of a picked beam or contour plate into plates. DefineInput
 * asks for a point and an object and hands them to UnfoldSettings; Run asks for permission and
 * then calls Unfold, which reuses the stored input when DefineInput was not run on this instance.
 * RunUnfold builds a PlateAssembly from the selected part and the neighbouring parts gathered by
 * CollectParts. It then drives the assembly through a fixed sequence of rebuild, align, insert,
 * join, cluster, numbering and finishing steps. The settings object is the shared state that every
 * step reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;

using Tekla.Structures;
using Tekla.Structures.Plugins;

using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Catalogs;
using pelnovel;
namespace CS_Unfold_surface_Net_m021 {
	[Plugin("CS_Unfold_surface_Net_m021")]
	[PluginUserInterface("CS_Unfold_surface_Net_m021.CSUnfoldsurfaceNetm021Form")]
	[InputObjectDependency(PluginBase.InputObjectDependency.GEOMETRY_DEPENDENT)]
	public class CSUnfoldsurfaceNetm021Plugin : PluginBase {
		private UnfoldSettings primarySetupObj;
		private List<InputDefinition> inputDefinition;

		public CSUnfoldsurfaceNetm021Plugin(StructuresData data) {
			// The settings are tied to this plugin and its dialog data at construction, before any
			// input is read.
			primarySetupObj = new UnfoldSettings(this, data);
		}

		public override List<InputDefinition> DefineInput() {
			inputDefinition = new List<InputDefinition>();
			Picker picker = new Picker();

			// Any failure, such as a cancelled pick, ends the try early, so the list may hold no
			// entries, one or both; it is still passed on.
			try {
				String messageDirectory = "";
				Dialogs.SetSettings(string.Empty);
				String language = (string)Tekla.Structures.Datatype.Settings.GetValue(LocalStrings.ban(26130));
				TeklaStructuresSettings.GetAdvancedOption(LocalStrings.ban(26123), ref messageDirectory);
				messageDirectory = Path.Combine(messageDirectory, LocalStrings.ban(26175));
				Tekla.Structures.Dialog.Localization localization =
					new Tekla.Structures.Dialog.Localization(messageDirectory, language);
				String pointPrompt = localization.GetText(
					@"C# | " +
					@"[ユーザ入力 dn]：ローカルX向きPoint座標を入力" +
					@"");
				// Both prompts are built from the same text, so the point pick and the object pick
				// show the same message.
				String objectPrompt = localization.GetText(
					@"C# | " +
					@"[ユーザ入力 dn]：ローカルX向きPoint座標を入力" +
					@"");

				Point p1 = picker.PickPoint(pointPrompt);
				ModelObject scObj = picker.PickObject(
					Picker.PickObjectEnum.PICK_ONE_OBJECT,
					objectPrompt
				);

				// Order matters: the point is entry 0 and the object identifier is entry 1, and
				// LoadSelection receives them in that order.
				inputDefinition.Add(new InputDefinition(p1));
				inputDefinition.Add(new InputDefinition(scObj.Identifier));
			} catch {
			}

			primarySetupObj.LoadSelection(inputDefinition);

			return inputDefinition;
		}

		public override Boolean Run(List<InputDefinition> input) {
			try {
				Security vi = Security.GetInstance();
				vi.SecretProgramNameString =
					@"CS_Unfold_surface_Net_m021";
				vi.SecretVersionNumberString   =
					@"2020/11/25/2021//Calralio //  CS_Unfold_surface_Net_m021";
				// Unfold runs only when permission is granted; otherwise nothing is built.
				Boolean isPermited = vi.ObtainPermission();
				if (isPermited) {
					Unfold(input);
				}

			} catch (Exception e) {
				e.ToString();
				// Any exception is shown on the Tekla prompt line and makes the run return false.
				Tekla.Structures.Model.Operations.Operation.DisplayPrompt(e.Message);
				return false;
			}
			// Reports success even after a failed licence check; an exception returns false above.
			return true;
		}

		/// <summary>
		/// The job behind the licence check: the picked part's surface unfolded.
		/// </summary>
		internal void Unfold(List<InputDefinition> input) {
			// A temporary beam is inserted and then deleted straight away, so the model keeps no
			// beam from it.
			Beam b = new Beam();
			b.Class = @"1";
			b.StartPoint = new Point(0, 0, 0);
			b.EndPoint = new Point(10, 0, 0);
			b.Profile.ProfileString = @"H100*50*2*3.2";
			b.Insert();
			b.Delete();

			// This is null when this instance never ran DefineInput, so the saved input passed to
			// Run is loaded instead.
			if (inputDefinition == null) {
				inputDefinition = input;
				primarySetupObj.LoadSelection(inputDefinition);
			}
			if (primarySetupObj.IsValid) {
				// The static counter is reset so that each run numbers its plates from 1.
				PlateAssembly.InstanceCounter = 1;
				RunUnfold();
			}
		}

		/// <summary>
		/// Contour plates are gathered first, then beams, both narrowed by the neighbour filter's
		/// label and by Matches. Keying by ID skips a part that is already in the dictionary, and
		/// an exception on one object only skips that object.
		/// </summary>
		private void CollectParts(ref Dictionary<int, Part> aPlaRef) {
			ModelObjectEnumerator modelObjects =
				primarySetupObj.Model.
				GetModelObjectSelector().
				GetFilteredObjectsWithType(ModelObject.ModelObjectEnum.CONTOURPLATE, primarySetupObj.NeighbourFilter.Label);
			while (modelObjects.MoveNext()) {
				try {
					if (modelObjects.Current != null &&
						primarySetupObj.NeighbourFilter.Matches(modelObjects.Current as Part) &&
						!aPlaRef.ContainsKey(modelObjects.Current.Identifier.ID)
						) {
						aPlaRef.Add(modelObjects.Current.Identifier.ID, modelObjects.Current as Part);
					}
				} catch {
				}
			}

			modelObjects = primarySetupObj.Model.
				GetModelObjectSelector().
				GetFilteredObjectsWithType(ModelObject.ModelObjectEnum.BEAM, primarySetupObj.NeighbourFilter.Label);
			while (modelObjects.MoveNext()) {
				try {
					if (modelObjects.Current != null &&
						primarySetupObj.NeighbourFilter.Matches(modelObjects.Current as Part) &&
						!aPlaRef.ContainsKey(modelObjects.Current.Identifier.ID)
						) {
						aPlaRef.Add(modelObjects.Current.Identifier.ID, modelObjects.Current as Part);
					}
				} catch {
				}
			}


		}

		private void RunUnfold() {

			CoordinateSystem wcs = primarySetupObj.SelectedObject.GetCoordinateSystem();
			// Each while(true) runs exactly once; the breaks act as early exits from a single
			// pass.
			while (true) {
				String strTmp = "";
				if (primarySetupObj.SelectedObject.GetReportProperty("COORDINATE_SYSTEM_TYPE", ref strTmp)) {
					// Work continues only for a work-plane coordinate system and an exact Beam or
					// ContourPlate type, because comparing with GetType rejects subclasses.
					if (strTmp==@"WORK_PLANE" &&
						(
						primarySetupObj.SelectedObject.GetType() == typeof(Beam) ||
						primarySetupObj.SelectedObject.GetType() == typeof(ContourPlate)))
					{
						Dictionary<int,Part> DefinePart = new Dictionary<int, Part>();
						CollectParts(ref DefinePart);
						PlateAssembly plateAssembly = new PlateAssembly(primarySetupObj.SelectedObject as Part, primarySetupObj, DefinePart);

						// The work plane is set to the selected part's coordinate system only
						// while the source tree is selected, and End restores it.
						SetPlane tmpWPH = new SetPlane(primarySetupObj.Model);
						tmpWPH.Begin(wcs);
						plateAssembly.SelectSourceTree();
						tmpWPH.End();

						// These steps run in this order on the same assembly, each one working on
						// what the earlier ones built.
						plateAssembly.RebuildPlate();
						plateAssembly.AlignToPlate();
						plateAssembly.FinalizeModel();
						plateAssembly.ReinsertPlates();
						plateAssembly.ApplyJoints();
						plateAssembly.ApplyContoursRecursive();
						plateAssembly.CreateBoundingPlate();


						// None results skip clustering; the other result types group plates
						// before numbering.
						if (primarySetupObj.ResultType != UnfoldSettings.ResultType2.None) {
							plateAssembly.BuildClusters(true);
						}

						plateAssembly.NumberSegments();

						plateAssembly.ReservedHookWithValue(0);
						while (true) {
							// Second (straight) output deletes the built parts recursively in place of
							// applying booleans.
							if (primarySetupObj.ResultType == UnfoldSettings.ResultType2.Second) {
								plateAssembly.DeleteRecursive();
								break;
							}

							// Every result type except Second finishes by applying booleans to the
							// built plates.
							plateAssembly.ApplyBooleans();
							break;
						}

						break;
					}
					break;
				}
				break;
			}


		}
	}
}
