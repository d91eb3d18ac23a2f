using System;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using DR = Tekla.Structures.Drawing;
using DrawTools;
using DrawTools.Core;

/// <summary>
/// places a symbol at the upper end of a beam in the given view.
/// </summary>
internal sealed class BeamSymbolPlacer : DrawingDefinerBase
{
    private DR.DrawingHandler drawingHandler;
    private SymFoundationPilesDefs def
    {
        get { return SymFoundationPilesDefs.GetInstance(); }
    }
    #region "constructors"
    /// <summary>
    /// This is the constructor which needs a DrawingHandler.
    /// </summary>
    public BeamSymbolPlacer(DR.DrawingHandler drawHandler)
    {
        drawingHandler = drawHandler;
        //Programname
        udaProgramNameValue = def.ProgramName;
        //Read Settings
        def.ReadFromFile();
        // Saving right after reading writes every default into the file, so missing keys appear
        // there for editing.
        def.SaveToFile();  // Update file to reflect all defaults
    }
    #endregion "constructors"

    #region "Methods"
    /// <summary>
    /// Places a symbol on each foundation pile (a beam named as NameOfFoundationpiles) in the named
    /// views: the symbol set for its profile, else the symbol for undefined piles.
    /// </summary>
    public override void DoIt(DR.Drawing drw, bool saveWorkInTool)
    {
        bool itemChanged = false;
        Model model = new Model();
        TransformationPlane planeBefore = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
        try
        {
            DR.DrawingObjectEnumerator views = drw.GetSheet().GetViews();
            while (views.MoveNext())
            {
                DR.View view = views.Current as DR.View;
                if (view == null || !HandleThisView(view, def.NameOfView)) continue;

                model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane(view.DisplayCoordinateSystem));
                itemChanged |= RemoveExistingDrawingObjects(view.GetAllObjects(), udaProgramNameValue);
                DR.DrawingObjectEnumerator parts = view.GetObjects();
                while (parts.MoveNext())
                {
                    DR.Part drawingPart = parts.Current as DR.Part;
                    Beam pile = drawingPart == null ? null : model.SelectModelObject(drawingPart.ModelIdentifier) as Beam;
                    if (pile == null || !IsPartnameInCollection(model, pile, new System.Collections.Generic.List<string> { def.NameOfFoundationpiles }, false, true)) continue;

                    int profileIndex = def.lstProfiles.IndexOf(pile.Profile.ProfileString);
                    string symbol = profileIndex >= 0 && profileIndex < def.lstSymbols.Count ? def.lstSymbols[profileIndex] : def.SymbolForUndefinedPiles;
                    itemChanged |= HandleThisView(view, symbol, pile, view.Name, 0.0);
                }
            }
        }
        catch (Exception exc)
        {
            InformationLog.AddException(exc.ToString(), LogItemInformationType.NOTHING);
        }
        model.GetWorkPlaneHandler().SetCurrentTransformationPlane(planeBefore);

        if (itemChanged && saveWorkInTool && !drawingHandler.SaveActiveDrawing())
        {
            InformationLog.AddError("An error occurred when saving the drawing.", LogItemInformationType.NOTHING);
        }
    }

    /// <summary>
    /// Inserts the symbol at the upper end point of the beam into the view.
    /// </summary>
    private bool HandleThisView(DR.View viewToHandle, string symbol, Beam curSelectedObject, string nameOfView, double symbolAngle)
    {
        bool retVal = false;

        // symbol angle fix
        symbolAngle *= -1.0;

        // the upper end of the beam holds the symbol
        double posX = 0.0;
        double posY = 0.0;
        // Only X and Y of the higher end are used; when both ends have the same Z, the end point
        // is taken.
        if (curSelectedObject.StartPoint.Z > curSelectedObject.EndPoint.Z)
        {
            posX = curSelectedObject.StartPoint.X;
            posY = curSelectedObject.StartPoint.Y;
        }
        else
        {
            posX = curSelectedObject.EndPoint.X;
            posY = curSelectedObject.EndPoint.Y;
        }

        //get heights and widths of part !
        double width = 0.0;
        double height = 0.0;

        // A failed lookup only logs an error and leaves the value at zero, so the symbol then gets
        // height zero.
        if (!curSelectedObject.GetReportProperty("WIDTH", ref width))
        {
            InformationLog.AddError(EmbeddedStringTable.LookupString(43440) + nameOfView + EmbeddedStringTable.LookupString(43342), LogItemInformationType.NOTHING);
        }
        if (!curSelectedObject.GetReportProperty("HEIGHT", ref height))
        {
            InformationLog.AddError(EmbeddedStringTable.LookupString(43368) + nameOfView + EmbeddedStringTable.LookupString(43342), LogItemInformationType.NOTHING);
        }

        Point mySymbolPosition = new Point(posX, posY);

        // The symbol setting has the form "file@index"; without an '@' no symbol is placed and a
        // warning is logged.
        string[] strSymbolMarkArray = symbol.Split('@');
        if (strSymbolMarkArray.GetLength(0) > 1)
        {
            // A non-numeric part after '@' makes Convert.ToInt32 throw a FormatException.
            int holeMarkIndex = Convert.ToInt32(strSymbolMarkArray[1]);

            DR.Symbol mySymbolHole = new DR.Symbol(viewToHandle,
                mySymbolPosition,
                new DR.SymbolInfo(strSymbolMarkArray[0], holeMarkIndex));

            // The part height is divided by the view scale, so a height of 400 in a 1:20 view
            // gives a symbol height of 20.
            mySymbolHole.Attributes.Height = height / TeklaComponentHandler.Drawings.View.GetView(ref viewToHandle).Scale;
            mySymbolHole.Attributes.Angle = symbolAngle;
            mySymbolHole.Insert();

            retVal = true;
        }
        else
        {
            InformationLog.AddWarning("Was not possibility putting a symbol ... maybe no definition set! ... Was a default symbol " + symbol + " exists! ... Check at " + def.SettingFilename + "! ... Nothing happened!", LogItemInformationType.NOTHING);
        }
        return retVal;
    } // End of HandleThisView
    #endregion "Methods"
} // End of Class BeamSymbolPlacer
