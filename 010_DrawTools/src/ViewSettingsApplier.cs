/*
 * Applies stored view settings to the views of a drawing. The constructor reads the shared
 * definitions and writes them straight back. DoIt then walks every view on the sheet and matches
 * it against each configured view name. For a match on a cast unit, assembly, single part or GA
 * drawing whose attribute file exists, the view gets the attributes from that .vi file, then its
 * scale and fixed placing from a side file of the same name with the .dr1 extension. The active
 * drawing is saved only when some view changed and saveWorkInTool is set.
 */
using System;
using Tekla.Structures.Drawing;
using DrawTools;
using Tekla.Structures.Model;
using Tekla.Structures.Drawing.UI;
using System.Linq;
using DrawTools.Core;

internal sealed class ViewSettingsApplier : DrawingDefinerBase{
    #region declare

    // Von der aktuellen Instanz verwendetes Drawing
    private Tekla.Structures.Drawing.DrawingHandler m_DrawingHandler;
    #endregion

    #region Constructors


    /// <summary>
    /// Initialisiert die entsprechende Definitionsklasse
    /// </summary>
    /// <param name="drwHandler">aktuelle DrawingHandler</param>
    public ViewSettingsApplier(Tekla.Structures.Drawing.DrawingHandler drwHandler)
    {
        // Kept for saving the active drawing at the end of DoIt.
        m_DrawingHandler = drwHandler;

        udaProgramNameValue = SettingDefs.ProgramName;
        // Reading first and saving right after writes the just-read lists, the program name and
        // the version back to the settings store.
        SettingDefs.ReadFromFile();
        SettingDefs.SaveToFile();
    }
    #endregion

    #region Properties
    /// <summary>
    /// Each access goes through GetInstance, so this always refers to the shared definitions
    /// object.
    /// </summary>
    private DrawTools.LoadViewSettingDefs SettingDefs{
        get{
            return DrawTools.LoadViewSettingDefs.GetInstance();
        }
    }
   #endregion

    #region DrawingDefiner interface

    /// <summary>
    /// Execute the DrawingDefiner.
    /// </summary>
    /// <param name="drw">The referenced drawing.</param>
    public override void DoIt(Tekla.Structures.Drawing.Drawing drw, bool saveWorkInTool)
    {
        // wann muss das drawing gespeichert werden, 
        // ist nur der Fall wenn überhaupt etwas geändert wurde
        bool anyViewChanged = false;
        string attribFile;
        bool sameScaleValue = false;
        // Passed to the file lookups below.
        Tekla.Structures.Model.Model model = new Tekla.Structures.Model.Model();
        try{
            DrawingObjectEnumerator views = drw.GetSheet().GetViews();

            while (views.MoveNext())
            {
                View view = views.Current as View;

                if (view != null)
                {
                    // The index i ties together the i-th entries of the three parallel lists; a
                    // view that matches several names is handled once per match.
                    for (int i = 0; i < SettingDefs.lstSequenceNameOfView.Count; i++)
                    {
                        if (HandleThisView(view, SettingDefs.lstSequenceNameOfView[i]))
                        {
                            // Entries without a matching attribute file or keep-scale flag are
                            // skipped.
                            if (i < SettingDefs.lstSequenceAttributeFileView.Count && i < SettingDefs.lstSequenceKeepScaleValue.Count)
                            {
                                attribFile = SettingDefs.lstSequenceAttributeFileView[i];
                                sameScaleValue = SettingDefs.lstSequenceKeepScaleValue[i];
                                
                                // Other drawing types are left as they are.
                                if ( drw is CastUnitDrawing  ||
                                        drw is AssemblyDrawing ||
                                        drw is SinglePartDrawing ||
                                        drw is GADrawing )
                                {
                                    // define the view by attribute file
                                    if (attribFile.Length > 0)
                                    {
                                        // The side file is only read when the attribute file
                                        // reference is confirmed, since both steps below are
                                        // guarded by this result. The file checked is the view
                                        // attributes file "<name>.vi" that LoadAttributes reads.
                                        bool fileReferenceExists = DrawTools.Core.FileHandler.GetInstance().CheckFileExistence(model, attribFile, "vi", true, "FILE_REFERENCE::" + Environment.NewLine + "    AttributeFileExists: NOK" + Environment.NewLine + "    ATTRIBUTE_FILE: " + Environment.NewLine);
                                        if ( fileReferenceExists )
                                        {
                                            Tekla.Structures.Drawing.View.ViewAttributes viewAttributes = new View.ViewAttributes();
                                            bool saveError = viewAttributes.LoadAttributes(attribFile);

                                            // LoadAttributes returned true, so the loaded
                                            // attributes replace the view's own, with fixed
                                            // placing and undeformed view switched on before
                                            // Modify.
                                            if (saveError)
                                            {
                                                view.Attributes = viewAttributes;
                                                view.Attributes.FixedViewPlacing = true;
                                                view.Attributes.UndeformedView = true;
                                                view.Modify();
                                                anyViewChanged = true;
                                            }
                                        }
                                        // read reference file for special settings
                                        if (fileReferenceExists)
                                        {
                                            // fixViewPlacing starts false, and reference records
                                            // that parsing the side file succeeded.
                                            double scale = 0.0;
                                            bool fixViewPlacing = false;
                                            string scaleString = string.Empty;
                                            bool reference = false;
                                            System.Globalization.CultureInfo cultInfo = new System.Globalization.CultureInfo("en-US");
                                            // When the scale is kept, scaleString stays empty and
                                            // the view scale is never touched.
                                            if (!sameScaleValue)
                                            {
                                                scaleString = ModelReportUtils.ReadModelInfoValue(model, attribFile + ".dr1", "ScaleSetting::value,");
                                            }
                                            string fixViewPlacingString = ModelReportUtils.ReadModelInfoValue(model, attribFile + ".dr1", "FixViewPlacingSetting::value,");

                                            try
                                            {
                                                if (!sameScaleValue && scaleString.Length > 0)
                                                {
                                                    // Parsing with the en-US culture reads a dot as the
                                                    // decimal separator whatever the machine's locale,
                                                    // e.g. "0.05" gives 0.05. A parse failure jumps to
                                                    // the catch and leaves reference false, so no
                                                    // setting from the side file is applied.
                                                    scale = System.Convert.ToDouble(scaleString, cultInfo);
                                                }

                                                // Only a one-character "0" or "1" changes
                                                // fixViewPlacing; any other or missing value leaves
                                                // it false.
                                                if (fixViewPlacingString.Length == 1)
                                                {
                                                    if (fixViewPlacingString.Equals("0"))
                                                    {
                                                        fixViewPlacing = false;
                                                    }
                                                    if (fixViewPlacingString.Equals("1"))
                                                    {
                                                        fixViewPlacing = true;
                                                    }
                                                }

                                                reference = true;
                                            }
                                            catch
                                            {
                                            }

                                            if (reference)
                                            {
                                                if (!sameScaleValue && scaleString.Length > 0)
                                                {
                                                    // The scale is only assigned when the scale is not
                                                    // kept and the side file has a scale entry.
                                                    TeklaComponentHandler.Drawings.View.GetView(ref view).Scale = scale;
                                                }
                                                // This overrides the true set after loading the
                                                // attributes, so a side file without a valid entry
                                                // leaves fixed placing off.
                                                view.Attributes.FixedViewPlacing = fixViewPlacing;
                                                view.Modify(); 
                                            }
                                        }
                                    }
                                    // Checked after each handled entry, so PlaceViews can run
                                    // several times once any view has changed.
                                    if (anyViewChanged)
                                    {
                                        if (saveWorkInTool)
                                        {
                                            drw.PlaceViews();
                                        }
                                    }
                                }
                            }                            
                        }
                    }
                }
            }             
        }
        catch (Exception e)
        {
            // Any exception ends the view walk, but anyViewChanged keeps its value, so changes
            // made before it are still saved below.
            InformationLog.AddException(e.ToString(), LogItemInformationType.NOTHING);
        }
        // Nothing is saved when no view was changed.
        if (!anyViewChanged)
            return;
        // save work
        if (saveWorkInTool)
        {
            // Drawing in the Tool aktualisieren und speichern
            if (!m_DrawingHandler.SaveActiveDrawing())
            {
                InformationLog.AddError("Error in saving drawing", LogItemInformationType.NOTHING);
            }
        }
    }
    #endregion
}
