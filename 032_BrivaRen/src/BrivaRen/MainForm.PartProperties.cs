/*
 * Reads and writes properties of parts in a Tekla Structures model, for a form whose work runs on
 * a background worker. Parts come from the current selection or the whole model into partItems,
 * and LoadAssemblies groups them by assembly into assemblyItems; those lists must be filled before
 * the index-based methods run. Numbering results and position substrings are copied into
 * user-defined attributes (UDAs). For each assembly, ApplyAssemblyValues has ReadSourceValue fill
 * the shared pendingValue from the main part, then writes that value to the secondary parts, their
 * reinforcements and the welds. Write failures go to showExceptionDialog through Invoke on the UI
 * thread.
 */
namespace BrivaRen
{
  public partial class MainForm : Tekla.Structures.Dialog.ApplicationFormBase
  {
    #region ApplyNumbering

    /// <summary>
    /// Walks partItems in order and commits with Modify only the items flagged IsAssigned.
    /// UpdateProgress runs for every item, assigned or not, so progress counts the whole list.
    /// Cancellation is checked before each item; returning early leaves the earlier Modify calls
    /// committed.
    /// </summary>
    private void ApplyNumbering()
    {
      for (int i = 0; i < this.partItems.Count; i++)
      {
        if (this.CheckCancellationPending()) return;

        if (this.partItems[i].IsAssigned)
        {
          if (!this.partItems[i].Part.Modify())
          {
            string message = string.Format(EmbeddedPayloadLoader.LookupCachedString(24330),
                                           this.Localization.GetText(AppStrings.ProfileUdaName),
                                           this.partItems[i].Part.Identifier.ID);

            // The worker thread cannot touch UI controls, so the dialog is raised through Invoke;
            // after it returns, the loop moves on to the next item.
            this.Invoke(this.showExceptionDialog, message, ExceptionDialogBox.ExceptionDialogBoxButtons.CancelAndContinue);
          }
        }

        this.UpdateProgress();
      }
    }

    #endregion

    #region ApplyRulesToPart

    /// <summary>
    /// Each of the six rules is independent: a rule that is set copies one numbering result of the
    /// part into the UDA it names, and the rule's Value is passed on as the UDA name. The part is
    /// not committed with Modify here; SetUserProperty writes each UDA directly.
    /// </summary>
    private void ApplyRulesToPart(int i) // WriteNumberingResultsIntoPartUdas
    {
      Tekla.Structures.Model.Part part = this.partItems[i].Part;

      if (this.firstOption.IsSet) this.WriteNumberValue(part, this.firstOption.Value, this.firstOption.Uda, AppStrings.ProgressStage.PartPosition);
      if (this.partPrefixRule.IsSet) this.WriteNumberValue(part, this.partPrefixRule.Value, this.partPrefixRule.Uda, AppStrings.ProgressStage.PartPrefix);
      if (this.partStartNumberRule.IsSet) this.WriteNumberValue(part, this.partStartNumberRule.Value, this.partStartNumberRule.Uda, AppStrings.ProgressStage.PartStartNumber);
      if (this.assemblyReportRule.IsSet) this.WriteNumberValue(part, this.assemblyReportRule.Value, this.assemblyReportRule.Uda, AppStrings.ProgressStage.AssemblyPosition);
      if (this.assemblyPrefixRule.IsSet) this.WriteNumberValue(part, this.assemblyPrefixRule.Value, this.assemblyPrefixRule.Uda, AppStrings.ProgressStage.AssemblyPrefix);
      if (this.assemblyStartNumberRule.IsSet) this.WriteNumberValue(part, this.assemblyStartNumberRule.Value, this.assemblyStartNumberRule.Uda, AppStrings.ProgressStage.AssemblyStartNumber);
    }

    /// <summary>
    /// Works in two steps: it reads the numbering result named by the stage as text, then converts
    /// that text to the UDA's declared type. Example: a start number of 1 becomes "1", which is
    /// written as 1.0 for a Float UDA and as 1 for an Integer or Option UDA. A position such as
    /// "B/12" bound for an Integer UDA makes Convert.ToInt32 throw; that is caught below and
    /// reported.
    /// </summary>
    private void WriteNumberValue(Tekla.Structures.Model.Part part, string property, AppStrings.UdaType udatype, AppStrings.ProgressStage numberingresult)
    {
      // Stays empty if no case matches the stage or the report property is not found. A String UDA
      // then receives an empty value, while a numeric conversion fails and is reported.
      string numberingresultasstring = "";
      switch (numberingresult)
      {
        case AppStrings.ProgressStage.PartPosition:
        {
          // The return value of GetReportProperty is ignored, so a missing property shows up only
          // as an unchanged, empty string.
          part.GetReportProperty(EmbeddedPayloadLoader.LookupCachedString(24344),
                                 ref numberingresultasstring);

          break;
        }

        case AppStrings.ProgressStage.PartPrefix:
        {
          numberingresultasstring = part.PartNumber.Prefix;
          break;
        }

        case AppStrings.ProgressStage.PartStartNumber:
        {
          numberingresultasstring = System.Convert.ToString(part.PartNumber.StartNumber);
          break;
        }

        case AppStrings.ProgressStage.AssemblyPosition:
        {
          part.GetReportProperty(EmbeddedPayloadLoader.LookupCachedString(24367),
                                 ref numberingresultasstring);

          break;
        }

        case AppStrings.ProgressStage.AssemblyPrefix:
        {
          numberingresultasstring = part.AssemblyNumber.Prefix;
          break;
        }

        case AppStrings.ProgressStage.AssemblyStartNumber:
        {
          numberingresultasstring = System.Convert.ToString(part.AssemblyNumber.StartNumber);
          break;
        }
      }

      // Starts true so that a UDA type matched by none of the branches writes nothing and raises
      // no dialog.
      bool modified = true;
      try
      {
        if (udatype == AppStrings.UdaType.String)
        {
          modified = part.SetUserProperty(property, numberingresultasstring);
        }
        else if (udatype == AppStrings.UdaType.Float)
        {
          double numberingresultasfloat = System.Convert.ToDouble(numberingresultasstring);
          modified = part.SetUserProperty(property, numberingresultasfloat);
        }
        else if ((udatype == AppStrings.UdaType.Integer) || (udatype == AppStrings.UdaType.Option))
        {
          int numberingresultasint = System.Convert.ToInt32(numberingresultasstring);
          modified = part.SetUserProperty(property, numberingresultasint);
        }
      }
      catch (System.Exception)
      {
        // Conversion exceptions (FormatException, OverflowException) and any exception from
        // SetUserProperty are turned into the same reported failure, so one bad part does not stop
        // the run.
        modified = false;
      }

      if (modified == false)
      {
        string message = string.Format(EmbeddedPayloadLoader.LookupCachedString(24330),
                                       this.Localization.GetText(AppStrings.MaterialUdaName),
                                       part.Identifier.ID);

        this.Invoke(this.showExceptionDialog, message, ExceptionDialogBox.ExceptionDialogBoxButtons.CancelAndContinue);
      }
    }

    #endregion

    #region SelectParts, GetAllParts, LoadAllParts

    /// <summary>
    /// Appends to partItems without clearing it, so repeated calls add duplicates. Only objects
    /// that are Parts are kept, each one unassigned. On cancellation, workArgs.Cancel is set and
    /// the items gathered so far stay in the list.
    /// </summary>
    private void SelectParts() // GetSelectedObjects
    {
      Tekla.Structures.Model.UI.ModelObjectSelector mos = new Tekla.Structures.Model.UI.ModelObjectSelector();
      Tekla.Structures.Model.ModelObjectEnumerator mroe = mos.GetSelectedObjects();

      while (mroe.MoveNext())
      {
        if (this.worker.CancellationPending)
        {
          this.workArgs.Cancel = true;
          return;
        }

        // as yields null for non-Part objects, and the pattern test then fails, so only Parts get
        // through.
        if (!((mroe.Current as Tekla.Structures.Model.Part) is Tekla.Structures.Model.Part part)) continue;

        PartItem partitem = new PartItem();
        partitem.PartNumber = part.Identifier.ID;
        partitem.Part = part;
        partitem.IsAssigned = false;
        this.partItems.Add(partitem);
      }
    }

    /// <summary>
    /// Asks the model for every object of type Part. The capacity of 100 is only the list's initial
    /// size and grows as needed.
    /// </summary>
    private System.Collections.Generic.List<Tekla.Structures.Model.Part> GetAllParts()
    {
      System.Type[] modelobjecttypes = new System.Type[]
        {
          typeof(Tekla.Structures.Model.Part)
        };

      System.Collections.Generic.List<Tekla.Structures.Model.Part> parts = new System.Collections.Generic.List<Tekla.Structures.Model.Part>(100);
      Tekla.Structures.Model.ModelObjectEnumerator mroe = this.model.GetModelObjectSelector().GetAllObjectsWithType(modelobjecttypes);
      while (mroe.MoveNext())
      {
        if (!((mroe.Current as Tekla.Structures.Model.Part) is Tekla.Structures.Model.Part part)) continue;

        parts.Add(part);
      }

      return parts;
    }

    /// <summary>
    /// Like SelectParts, this appends unassigned items. It checks for no cancellation, so the whole
    /// model is always loaded once started.
    /// </summary>
    private void LoadAllParts()
    {
      System.Collections.Generic.List<Tekla.Structures.Model.Part> parts = this.GetAllParts();

      for (int i = 0; i < parts.Count; i++)
      {
        PartItem partitem = new PartItem();
        partitem.PartNumber = parts[i].Identifier.ID;
        partitem.Part = parts[i];
        partitem.IsAssigned = false;
        this.partItems.Add(partitem);
      }
    }

    #endregion

    #region SelectReinforcements

    /// <summary>
    /// Appends the selected reinforcements to reinforcements without recording their IDs in
    /// reinforcementIds. Cancellation sets workArgs.Cancel and keeps what was added.
    /// </summary>
    private void SelectReinforcements()
    {
      Tekla.Structures.Model.UI.ModelObjectSelector mos = new Tekla.Structures.Model.UI.ModelObjectSelector();
      Tekla.Structures.Model.ModelObjectEnumerator mroe = mos.GetSelectedObjects();

      while (mroe.MoveNext())
      {
        if (this.worker.CancellationPending)
        {
          this.workArgs.Cancel = true;
          return;
        }

        Tekla.Structures.Model.Reinforcement part = mroe.Current as Tekla.Structures.Model.Reinforcement;
        // Selected objects that are not reinforcements are skipped.
        if (part == null) continue;

        if (!((mroe.Current as Tekla.Structures.Model.Reinforcement) is Tekla.Structures.Model.Reinforcement bpart)) continue;

        this.reinforcements.Add(bpart);
      }
    }

    #endregion

    #region CreateAssemblyItem

    /// <summary>
    /// Returns null when the assembly's main part is not a Part, and callers drop those assemblies.
    /// Parts receives only the secondaries that are Parts; the main part is held separately in
    /// MainPart.
    /// </summary>
    private AssemblyInfo CreateAssemblyItem(Tekla.Structures.Model.Assembly assembly) // CreatePartsGroup
    {
      Tekla.Structures.Model.Part mainpart = assembly.GetMainPart() as Tekla.Structures.Model.Part;
      AssemblyInfo bpartsgroup = null;

      if (mainpart != null)
      {
        bpartsgroup = new AssemblyInfo();
        bpartsgroup.Assembly = assembly;
        bpartsgroup.MainPart = mainpart;
        bpartsgroup.Parts = new System.Collections.Generic.List<Tekla.Structures.Model.Part>();

        System.Collections.ArrayList secondaries = assembly.GetSecondaries();
        for (int i = 0; i < secondaries.Count; i++)
        {
          Tekla.Structures.Model.Part secondary = secondaries[i] as Tekla.Structures.Model.Part;
          if (secondary != null)
          {
            bpartsgroup.Parts.Add(secondary);
          }
        }
      }

      return bpartsgroup;
    }

    #endregion

    #region CollectWelds

    /// <summary>
    /// Adds the welds of one part to a list that the caller owns and shares across several parts.
    /// Plain welds are tried first, then polygon welds, and other objects are ignored. Each
    /// candidate is compared with == against the whole list, a linear scan per weld, so a weld that
    /// joins two collected parts is added once when the comparison matches.
    /// </summary>
    private void CollectWelds(Tekla.Structures.Model.Part part, System.Collections.Generic.List<Tekla.Structures.Model.BaseWeld> allwelds)
    {
      Tekla.Structures.Model.ModelObjectEnumerator mroe = part.GetWelds();
      while (mroe.MoveNext())
      {
        if (!((mroe.Current as Tekla.Structures.Model.Weld) is Tekla.Structures.Model.Weld weld))
        {
          // now check for polyweld

          Tekla.Structures.Model.PolygonWeld polyweld = mroe.Current as Tekla.Structures.Model.PolygonWeld;
          if (polyweld != null)
          {
            if (!allwelds.Exists(og => og == polyweld))
            {
              allwelds.Add(polyweld);
            }
          }

          continue;
        }

        if (!allwelds.Exists(ol => ol == weld))
        {
          allwelds.Add(weld);
        }
      }
    }

    #endregion

    #region ContainsAssemblyId

    /// <summary>
    /// Linear search by model ID over assemblyItems. Called once per part from LoadAssemblies, so
    /// the total cost grows with parts times assemblies.
    /// </summary>
    private bool ContainsAssemblyId(int assemblyid)
    {
      bool id = false;

      for (int i = 0; i < this.assemblyItems.Count; i++)
      {
        if (this.assemblyItems[i].Assembly.Identifier.ID == assemblyid)
        {
          id = true;
          break;
        }
      }

      return id;
    }

    #endregion

    #region LoadAssemblies, ReadSourceValue

    /// <summary>
    /// Builds one AssemblyInfo per distinct assembly ID among partItems, in the order each assembly
    /// is first reached. Because the check is by ID, several parts of the same assembly, or a
    /// second call, add no duplicates.
    /// </summary>
    private void LoadAssemblies()
    {
      for (int i = 0; i < this.partItems.Count; i++)
      {
        Tekla.Structures.Model.Assembly assembly = this.partItems[i].Part.GetAssembly() as Tekla.Structures.Model.Assembly;
        if (assembly != null)
        {
          bool donealreadyexists = this.ContainsAssemblyId(assembly.Identifier.ID);

          if (!donealreadyexists)
          {
            AssemblyInfo assemblyinfo = this.CreateAssemblyItem(assembly);
            if (assemblyinfo != null)
            {
              this.assemblyItems.Add(assemblyinfo);
            }
          }
        }
      }
    }

    /// <summary>
    /// Fills pendingValue from the chosen property of a part, and returns false only when a UDA
    /// read or the phase lookup fails. Name, Class, Material and Profile always return true.
    /// Numbers are formatted with the invariant culture so SetUdaValue can parse them back the same
    /// way: a Float UDA of 12.5 becomes "12.5", then 12.5 again. If no case matches, pendingValue
    /// stays empty and the method returns true.
    /// </summary>
    private bool ReadSourceValue(Tekla.Structures.Model.Part part) // GetPropertyAsString
    {
      bool gotproperty = true;

      // Reset first so a value left from the previous assembly is never written again.
      this.pendingValue = "";
      switch (this.firstObjectProperty)
      {
        case AppStrings.ObjectPropertyToSet.Uda:
        {
          switch (this.partUdaType)
          {
            case AppStrings.UdaType.String:
            {
              string propertyvalue = "";
              gotproperty = part.GetUserProperty(this.firstObjectPropertyValue, ref propertyvalue);
              if (gotproperty)
              {
                this.pendingValue = propertyvalue;
              }
              break;
            }
            case AppStrings.UdaType.Float:
            {
              double propertyvalue = 0.0;
              gotproperty = part.GetUserProperty(this.firstObjectPropertyValue, ref propertyvalue);
              if (gotproperty)
              {
                this.pendingValue = propertyvalue.ToString(System.Globalization.CultureInfo.InvariantCulture);
              }
              break;
            }
            case AppStrings.UdaType.Integer:
            case AppStrings.UdaType.Option:
            {
              int propertyvalue = 0;
              gotproperty = part.GetUserProperty(this.firstObjectPropertyValue, ref propertyvalue);
              if (gotproperty)
              {
                this.pendingValue = propertyvalue.ToString(System.Globalization.CultureInfo.InvariantCulture);
              }
              break;
            }
          }
          break;
        }

        case AppStrings.ObjectPropertyToSet.Name:
        {
          this.pendingValue = part.Name;
          break;
        }

        case AppStrings.ObjectPropertyToSet.Class:
        {
          this.pendingValue = part.Class;
          break;
        }

        case AppStrings.ObjectPropertyToSet.Material:
        {
          this.pendingValue = part.Material.MaterialString;
          break;
        }

        case AppStrings.ObjectPropertyToSet.Profile:
        {
          this.pendingValue = part.Profile.ProfileString;
          break;
        }

        case AppStrings.ObjectPropertyToSet.Phase:
        {
          // Phase is read through an out parameter. Only its number is kept, formatted with the
          // invariant culture.
          gotproperty = part.GetPhase(out Tekla.Structures.Model.Phase propertyvalue);
          if (gotproperty)
          {
            this.pendingValue = propertyvalue.PhaseNumber.ToString(System.Globalization.CultureInfo.InvariantCulture);
          }
          break;
        }
      }

      return gotproperty;
    }

    #endregion

    #region CollectAssemblyParts, CollectReinforcements, CollectSecondaries, AddReinforcements

    /// <summary>
    /// Walks the part tree recursively. It gathers the part's reinforcements, marks the part in
    /// sourceIds, then descends into its assembly's secondary parts and into the main parts of its
    /// subassemblies. The ID is recorded before descending, so when the part shows up again in its
    /// own assembly's lists, CollectSecondaries skips it and the recursion ends.
    /// </summary>
    private void CollectAssemblyParts(Tekla.Structures.Model.Part part)
    {
      this.CollectReinforcements(part);
      this.sourceIds.Add(part.Identifier.ID);
      Tekla.Structures.Model.Assembly thisassembly = part.GetAssembly();

      System.Collections.ArrayList secondaries = thisassembly.GetSecondaries();
      if ((secondaries != null) && (secondaries.Count > 0))
      {
        this.CollectSecondaries(secondaries, false);
      }

      secondaries = null;

      secondaries = thisassembly.GetSubAssemblies();
      if ((secondaries != null) && (secondaries.Count > 0))
      {
        this.CollectSecondaries(secondaries, true);
      }
    }

    /// <summary>
    /// reinforcementIds removes duplicates across all parts visited, so a reinforcement reached
    /// from several parts is added once.
    /// </summary>
    private void CollectReinforcements(Tekla.Structures.Model.Part part)
    {
      Tekla.Structures.Model.ModelObjectEnumerator mroe = part.GetReinforcements();
      while (mroe.MoveNext())
      {
        if ((mroe.Current as Tekla.Structures.Model.Reinforcement) is Tekla.Structures.Model.Reinforcement bpart)
        {
          if (!this.reinforcementIds.Contains(bpart.Identifier.ID))
          {
            this.reinforcements.Add(mroe.Current as Tekla.Structures.Model.Reinforcement);
            this.reinforcementIds.Add(bpart.Identifier.ID);
          }
        }
      }
    }

    /// <summary>
    /// When mainpartonly is true the list holds assemblies and each one stands for its main part;
    /// otherwise the list holds parts directly.
    /// </summary>
    private void CollectSecondaries(System.Collections.ArrayList rips, bool mainpartonly)
    {
      for (int i = 0; i < rips.Count; i++)
      {
        Tekla.Structures.Model.Part aboutthispart = null;

        if (mainpartonly == true)
        {
          aboutthispart = (rips[i] as Tekla.Structures.Model.Assembly).GetMainPart() as Tekla.Structures.Model.Part;
        }
        else
        {
          if ((rips[i] as Tekla.Structures.Model.Part) is Tekla.Structures.Model.Part extrapart)
          {
            aboutthispart = rips[i] as Tekla.Structures.Model.Part;
          }
        }

        // Null entries and parts already in sourceIds are skipped, which keeps the recursion from
        // cycling.
        if ((aboutthispart == null) || this.sourceIds.Contains(aboutthispart.Identifier.ID)) continue;

        this.CollectAssemblyParts(aboutthispart);
      }
    }

    /// <summary>
    /// Adds every reinforcement in the enumerator, without the ID check that CollectReinforcements
    /// applies.
    /// </summary>
    private void AddReinforcements(Tekla.Structures.Model.ModelObjectEnumerator mroe)
    {
      while (mroe.MoveNext())
      {
        if (!((mroe.Current as Tekla.Structures.Model.Reinforcement) is Tekla.Structures.Model.Reinforcement bpart)) continue;

        this.reinforcements.Add(mroe.Current as Tekla.Structures.Model.Reinforcement);
      }
    }

    #endregion

    #region SetUdaValue, WriteTargetValue

    /// <summary>
    /// Parses the text value into the UDA's type with the invariant culture before writing.
    /// Example: "3" for an Integer UDA is written as 3, while "3.5" fails TryParse and returns
    /// false without writing. A String value is written as it is, and a type matched by no case
    /// returns true.
    /// </summary>
    private bool SetUdaValue(Tekla.Structures.Model.ModelObject mdlobj, string udaname, AppStrings.UdaType udatype, string udavalue)
    {
      bool modified = true;

      switch (udatype)
      {
        case AppStrings.UdaType.String:
        {
          modified = mdlobj.SetUserProperty(udaname, udavalue);
          break;
        }

        case AppStrings.UdaType.Float:
        {
          modified = System.Double.TryParse(udavalue, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double udavalueasfloat);
          if (modified == false) break;
          modified = mdlobj.SetUserProperty(udaname, udavalueasfloat);
          break;
        }

        case AppStrings.UdaType.Integer:
        case AppStrings.UdaType.Option:
        {
          modified = System.Int32.TryParse(udavalue, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out int udavalueasint);
          if (modified == false) break;
          modified = mdlobj.SetUserProperty(udaname, udavalueasint);
          break;
        }
      }

      return modified;
    }

    /// <summary>
    /// Writes pendingValue to one target property of a part. A UDA is set directly through
    /// SetUdaValue, while Name, Class and Material are assigned on the object and committed with
    /// Modify. Any other target leaves modified true, so nothing is written or reported.
    /// </summary>
    private void WriteTargetValue(Tekla.Structures.Model.Part part) // SetPropertyFromString
    {
      bool modified = true;

      switch (this.assemblyPropertyTarget)
      {
        case AppStrings.ObjectPropertyToSet.Uda:
        {
          modified = this.SetUdaValue(part, this.assemblyPropertyName, this.assemblyUdaType, this.pendingValue);


          break;
        }

        case AppStrings.ObjectPropertyToSet.Name:
        {
          part.Name = this.pendingValue;
          modified = part.Modify();

          break;
        }

        case AppStrings.ObjectPropertyToSet.Class:
        {
          part.Class = this.pendingValue;
          modified = part.Modify();

          break;
        }

        case AppStrings.ObjectPropertyToSet.Material:
        {
          // The part's Material object is changed in place, and Modify then saves it.
          part.Material.MaterialString = this.pendingValue;
          modified = part.Modify();

          break;
        }
      }

      if (modified == false)
      {
        string message = string.Format(EmbeddedPayloadLoader.LookupCachedString(24330),
                                       this.Localization.GetText(AppStrings.ClassUdaName),
                                       part.Identifier.ID);

        this.Invoke(this.showExceptionDialog, message, ExceptionDialogBox.ExceptionDialogBoxButtons.CancelAndContinue);
      }
    }

    #endregion

    #region WriteReinforcementValues

    /// <summary>
    /// Does nothing when the reinforcement target is None, or is Uda with an empty UDA name.
    /// Otherwise it writes pendingValue to each reinforcement of the part and reports each failure
    /// with the reinforcement's ID. Reinforcement Class is an integer, so "5" is written while "C5"
    /// fails to parse and is reported. Other target kinds write nothing.
    /// </summary>
    private void WriteReinforcementValues(Tekla.Structures.Model.Part thispart) // ApplyPropertyToPartReinforcements
    {
      {
        // Inner block that scopes the guard flag; true means there is nothing to write.
        bool running = false;

        if (this.reinforcementProperty == AppStrings.ObjectPropertyToSet.Uda)
        {
          if (this.reinforcementUdaName == string.Empty)
          {
            running = true;
          }
          else
          {
            running = false;
          }
        }
        else if (this.reinforcementProperty == AppStrings.ObjectPropertyToSet.None)
        {
          running = true;
        }
        else
        {
          running = false;
        }

        if (running == true) return;
      }

      bool modified = true;
      Tekla.Structures.Model.ModelObjectEnumerator mroe = thispart.GetReinforcements();
      while (mroe.MoveNext())
      {
        Tekla.Structures.Model.Reinforcement breinforcement = mroe.Current as Tekla.Structures.Model.Reinforcement;
        if (breinforcement != null)
        {
          if (this.reinforcementProperty == AppStrings.ObjectPropertyToSet.Uda)
          {
            modified = this.SetUdaValue(breinforcement, this.reinforcementUdaName, this.reinforcementUdaType, this.pendingValue);
          }
          else if (this.reinforcementProperty == AppStrings.ObjectPropertyToSet.Name)
          {
          breinforcement.Name = this.pendingValue;
          modified = breinforcement.Modify();
          }
          else if (this.reinforcementProperty == AppStrings.ObjectPropertyToSet.Class)
          {
            modified = System.Int32.TryParse(this.pendingValue, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out int classvalue);
            if (modified)
            {
              breinforcement.Class = classvalue;
              modified = breinforcement.Modify();
            }
          }

          if (modified == false)
          {
            string message = string.Format(EmbeddedPayloadLoader.LookupCachedString(24354),
                                           this.Localization.GetText(AppStrings.ClassUdaName),
                                           breinforcement.Identifier.ID);

            this.Invoke(this.showExceptionDialog, message, ExceptionDialogBox.ExceptionDialogBoxButtons.CancelAndContinue);
          }
        }
      }
    }

    #endregion

    #region WriteWeldValues

    /// <summary>
    /// Uses the same guard as WriteReinforcementValues, this time with the weld settings. It
    /// collects the welds of the main part and of all secondaries into one list with duplicates
    /// removed, then writes pendingValue to each weld and reports each failure.
    /// </summary>
    private void WriteWeldValues(AssemblyInfo partsgroup) // ApplyPropertyToPartWelds
    {
      {
        bool running = false;

        if (this.weldProperty == AppStrings.WeldPropertyToSet.Uda)
        {
          if (this.weldPropertyValue == string.Empty)
          {
            running = true;
          }
          else
          {
            running = false;
          }
        }
        else if (this.weldProperty == AppStrings.WeldPropertyToSet.None)
        {
          running = true;
        }
        else
        {
          running = false;
        }

        if (running == true) return;
      }

      System.Collections.Generic.List<Tekla.Structures.Model.BaseWeld> allwelds = new System.Collections.Generic.List<Tekla.Structures.Model.BaseWeld>();
      this.CollectWelds(partsgroup.MainPart, allwelds);

      foreach (Tekla.Structures.Model.Part part in partsgroup.Parts)
      {
        this.CollectWelds(part, allwelds);
      }

      bool modified = true;
      foreach (Tekla.Structures.Model.BaseWeld bweld in allwelds)
      {
        if (this.weldProperty == AppStrings.WeldPropertyToSet.Uda)
        {
          modified = this.SetUdaValue(bweld, this.weldPropertyValue, this.weldPropertyUdaType, this.pendingValue);
        }
        else if (this.weldProperty == AppStrings.WeldPropertyToSet.Prefix)
        {
          // A prefix is written both above and below the weld line, so the two sides always match.
          bweld.PrefixAboveLine = this.pendingValue;
          bweld.PrefixBelowLine = this.pendingValue;
          modified = bweld.Modify();
        }
        else if (this.weldProperty == AppStrings.WeldPropertyToSet.ReferenceText)
        {
          bweld.ReferenceText = this.pendingValue;
          modified = bweld.Modify();
        }

        if (modified == false)
        {
          string message = string.Format(EmbeddedPayloadLoader.LookupCachedString(24263),
                                         this.Localization.GetText(AppStrings.ClassUdaName),
                                         bweld.Identifier.ID);

          this.Invoke(this.showExceptionDialog, message, ExceptionDialogBox.ExceptionDialogBoxButtons.CancelAndContinue);
        }
      }
    }

    #endregion

    #region ApplyAssemblyValues

    /// <summary>
    /// The value is read once from the main part and then copied to every secondary part and its
    /// reinforcements, then to the main part's reinforcements, then to all welds of the group.
    /// WriteTargetValue never writes to the main part itself. Progress advances once per secondary
    /// part. Cancelling before a secondary part returns at once and skips the main part's
    /// reinforcements and the welds.
    /// </summary>
    private void ApplyAssemblyValues(int j) // WritePropertyIntoPartsGroupPartsWeld
    {
      AssemblyInfo partsgroup = this.assemblyItems[j];

      {
        bool gotvalueofpartproperty = this.ReadSourceValue(partsgroup.MainPart);
        if (gotvalueofpartproperty)
        {
          for (int i = 0; i < partsgroup.Parts.Count; i++)
          {
            if (this.CheckCancellationPending()) return;

            Tekla.Structures.Model.Part particularpartofgroup = partsgroup.Parts[i];
            this.WriteTargetValue(particularpartofgroup);

            this.WriteReinforcementValues(partsgroup.Parts[i]);
            this.UpdateProgress();
          }

          this.WriteReinforcementValues(partsgroup.MainPart);

          this.WriteWeldValues(partsgroup);
        }
        else
        {
          // The source value could not be read, so nothing is written for this assembly and the
          // dialog offers only Cancel.
          string message = string.Format(EmbeddedPayloadLoader.LookupCachedString(24330),
                                         this.Localization.GetText(AppStrings.ReferenceTextUdaName),
                                         partsgroup.MainPart.Identifier.ID);

          this.Invoke(this.showExceptionDialog, message, ExceptionDialogBox.ExceptionDialogBoxButtons.OnlyCancel);
        }
      }
    }

    #endregion

    #region WriteSplitUda

    /// <summary>
    /// Copies the part or assembly position into the UDA named by positionValue, minus some
    /// characters. It skips the first rebarStart characters, the last rebarIndex characters, and
    /// the 1-based inclusive range rangeFrom..rangeTo. Example: "B-123" with skips of 0 and a range
    /// of 2..2 drops '-' and stores "B123"; with rebarStart 1 as well, the result is "123". If
    /// positionType matches neither case, an empty string is stored.
    /// </summary>
    private void WriteSplitUda(int i) // WritePositionIntoPart
    {
      Tekla.Structures.Model.Part part = this.partItems[i].Part;
      string propertystring = "";
      string howtostorethenumberingsstring = "";

      if (this.positionType == AppStrings.PositionType.PartPosition)
      {
        part.GetReportProperty(EmbeddedPayloadLoader.LookupCachedString(24344),
                               ref propertystring);
      }

      if (this.positionType == AppStrings.PositionType.AssemblyPosition)
      {
        part.GetReportProperty(EmbeddedPayloadLoader.LookupCachedString(24367),
                               ref propertystring);
      }

      int thispartpositionignore1firstnchars = this.rebarStart;
      int thispartpositionignorelastnchars = this.rebarIndex;
      int thispartpositionsubstringstart = this.rangeFrom;
      int thispartpositionsubstringend = this.rangeTo;
      int thispartpositionstackcounter = 0;

      int length = propertystring.Length;

      // A skip count that is negative, or not smaller than the length, is reset to 0, so the whole
      // string is kept instead of emptied. Example: for a length of 5, a count of 5 becomes 0.
      if ((thispartpositionignore1firstnchars >= length) ||
          (thispartpositionignore1firstnchars < 0))
      {
        thispartpositionignore1firstnchars = 0;
      }

      if ((thispartpositionignorelastnchars >= length) ||
          (thispartpositionignorelastnchars < 0))
      {
        thispartpositionignorelastnchars = 0;
      }

      if ((thispartpositionsubstringstart < 1) ||
          (thispartpositionsubstringstart > length) ||
          (thispartpositionsubstringend < 1) ||
          (thispartpositionsubstringend > length) ||
          (thispartpositionsubstringstart > thispartpositionsubstringend))
      {
        // Any invalid range becomes an empty one (start after the end), so the range then removes
        // no characters.
        thispartpositionsubstringstart = (length + 1);
        thispartpositionsubstringend = 0;
      }

      for (thispartpositionstackcounter = 0; thispartpositionstackcounter < length; ++thispartpositionstackcounter)
      {
        if ((thispartpositionstackcounter >= thispartpositionignore1firstnchars) &&
            thispartpositionstackcounter < (length - thispartpositionignorelastnchars))
        {
          // Adding 1 turns the zero-based index into the 1-based position that the range uses;
          // only characters outside the range are kept.
          if (((thispartpositionstackcounter + 1) < thispartpositionsubstringstart) ||
              ((thispartpositionstackcounter + 1) > thispartpositionsubstringend))
          {
            howtostorethenumberingsstring += propertystring[thispartpositionstackcounter];
          }
        }
      }

      bool modified = true;
      try
      {
        // The UDA is set without Modify. Exceptions are caught so the failure is reported the same
        // way as a false return.
        modified = part.SetUserProperty(this.positionValue, howtostorethenumberingsstring);
      }
      catch (System.Exception)
      {
        modified = false;
      }

      if (modified == false)
      {
        string message = string.Format(EmbeddedPayloadLoader.LookupCachedString(24330),
                                       this.Localization.GetText(AppStrings.MaterialUdaName),
                                       part.Identifier.ID);

        this.Invoke(this.showExceptionDialog, message, ExceptionDialogBox.ExceptionDialogBoxButtons.CancelAndContinue);
      }
    }

    #endregion
  }
}
