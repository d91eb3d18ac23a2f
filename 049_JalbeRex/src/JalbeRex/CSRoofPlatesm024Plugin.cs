/*
 * Implements a Tekla plugin that asks the user for four points and builds roof plates over the
 * outline they form. DefineInput does the picking and wraps each point as an InputDefinition. It
 * passes that list to a RoofPlateBuilder, which was created in the constructor from the dialog's
 * StructuresData. Run obtains permission from the pelnovel security singleton and then calls
 * CreateRoofPlates, which hands the builder to a PlateBuilder. The two phases share myInput:
 * CreateRoofPlates reads the input from Run only when DefineInput has not filled it in this
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Geometry3d;
using System.IO;
using Tekla.Structures.Datatype;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using Tekla.Structures;

namespace JalbeRex
{

  [Plugin("JalbeRex")]
  [PluginUserInterface("JalbeRex.JalbeRexForm")]
  [InputObjectDependency(Tekla.Structures.Plugins.PluginBase.InputObjectDependency.NOT_DEPENDENT)]

  public class CSRoofPlatesm024Plugin : PluginBase
  {
    /// <summary>
    /// Built once per plugin instance from the dialog data; it receives the picked points through
    /// ReadInputs and is then reused by CreateRoofPlates.
    /// </summary>
    private RoofPlateBuilder mModel;
    private List<InputDefinition> myInput;

    public CSRoofPlatesm024Plugin(StructuresData data)
    {
      mModel = new RoofPlateBuilder(this, data);
    }

    public override List<InputDefinition> DefineInput()
    {
      myInput = new List<PluginBase.InputDefinition>();

      Picker mPicker = new Picker();

      string emptyPath = "";
      String dialogPath = emptyPath;

      Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);
      // The settings key comes from the resource table; its value is cast straight to string and
      // selects the Localization language.
      string language = (string)Tekla.Structures.Datatype.Settings.GetValue(ResourceLoader.LookupString(6645));

      // Prompt texts are loaded from a JalbeRex folder under the path given by the
      // XS_DLL_DEBUG_PATH advanced option; if the option sets nothing, the relative folder name
      // alone is used.
      pelnovel.Misc.GetTeklaAdvancedOption("XS_DLL_DEBUG_PATH", ref dialogPath);
      dialogPath = Path.Combine(dialogPath, "JalbeRex");

      Localization loc = new Localization(dialogPath, language);

      try
      {
        Point P1 = mPicker.PickPoint(loc.GetText("PickFirstPoint"));
        Point P2 = mPicker.PickPoint(loc.GetText("PickSecondPoint"));
        Point P3 = mPicker.PickPoint(loc.GetText("PickThirdPoint"));
        Point P4 = mPicker.PickPoint(loc.GetText("PickFourthPoint"));
        // Points are added only after all four picks return, so if any pick throws, the list stays
        // empty rather than partial.
        myInput.Add(new InputDefinition(P1));
        myInput.Add(new InputDefinition(P2));
        myInput.Add(new InputDefinition(P3));
        myInput.Add(new InputDefinition(P4));
      }
      catch { }
      // Runs even when picking failed, so the builder also sees an empty list.
      mModel.ReadInputs(myInput);

      return myInput;
    }

    public override bool Run(List<InputDefinition> input)
    {

      Cursor.Current = Cursors.WaitCursor;

      bool isOK = true;
      try
      {

        bool permission = false;


        pelnovel.Security security = pelnovel.Security.GetInstance();


        security.SecretProgramNameString = "<SECRET_PROGRAM_NAME>";
        security.SecretVersionNumberString = "<SECRET_VERSION_NUMBER>";


        // When permission is refused, isOK keeps its initial true and Run reports success without
        // creating anything.
        permission = security.ObtainPermission();
        if (permission)
        {
          isOK = CreateRoofPlates(input);
        }

      }
      catch (Exception exc1)
      {
        exc1.ToString();
        isOK = false;
      }

      // Reached after both success and a caught exception, so the wait cursor is always restored.
      Cursor.Current = Cursors.Default;

      return (isOK);
    }

    /// <summary>
    /// The job behind the licence check: the plates over the picked outline.
    /// </summary>
    internal bool CreateRoofPlates(List<InputDefinition> input)
    {
      bool isOK = true;

      Beam paintBem = new Beam();
      paintBem.Class = "47";
      paintBem.StartPoint = new Point(0, 0, 0);
      paintBem.EndPoint = new Point(10, 0, 0);
      paintBem.Profile.ProfileString = "REKT_400*20";
      paintBem.Insert();
      paintBem.Delete();

      // Covers a Run without a preceding DefineInput on this instance, where the points come only
      // from the stored input list.
      if (myInput == null)
      {
        myInput = input;
        mModel.ReadInputs(myInput);
      }
      if (mModel.IsValid)
      {

        // Resets the static counter shared by ContourEdge instances, so each build starts from the
        // same value.
        ContourEdge.InstanceCount = 1;

        try
        {
          mModel.OriginPoint = new Point(0, 0, 100);
          PlateBuilder form = new PlateBuilder(mModel);
          isOK = form.ProcessPlates();
          // A false result from ProcessPlates shows the same localized abort prompt as invalid
          // input, but exceptions show nothing.
          if (!isOK)
          {
            string str = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("UserActionAborted");
            Operation.DisplayPrompt(str);
          }
        }
        catch (Exception exc1)
        {
          exc1.ToString();
          isOK = false;
        }
      }
      else
      {
        string str = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("UserActionAborted");
        Operation.DisplayPrompt(str);
        isOK = false;
      }

      return isOK;
    }
  }
}
