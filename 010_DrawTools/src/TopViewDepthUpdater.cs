using System;

using Tekla.Structures;
using DrawTools;
using DrawTools.Core;
using Tekla.Structures.Drawing;
using Tekla.Structures.Model;

/// <summary>
/// setting the top view depth.
/// </summary>
internal sealed class TopViewDepthUpdater : DrawingDefinerBase
{
    private DrawingHandler drawingHandler;
    private TopViewDepthDefs def
    {
        get { return TopViewDepthDefs.GetInstance(); }
    }
    #region "constructors"
    /// <summary>
    /// This is the constructor which needs a DrawingHandler.
    /// </summary>
    public TopViewDepthUpdater(DrawingHandler drawHandler)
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
    /// Sets the depth of the top view and the visibility of hidden lines of its parts.
    /// </summary>
    public override void DoIt(Drawing drw, bool saveWorkInTool)
    {
        // Only these two drawing types carry an assembly identifier, so other drawings are only
        // logged.
        if (drw is CastUnitDrawing || drw is AssemblyDrawing)
        {
            bool viewchanged = false;

            // The work plane is global model state, so it is saved here and restored on both the
            // normal and the exception path.
            Tekla.Structures.Model.Model model = new Tekla.Structures.Model.Model();

            // save states to reverse
            TransformationPlane transformationPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            try
            {
                //set systems for calculation
                model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane());

                // save states to reverse
                TransformationPlane transformationPlaneSaved = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

                ContainerView viewContainer = drw.GetSheet();

                DrawingObjectEnumerator views = viewContainer.GetViews();

                while (views.MoveNext())
                {
                    View view = views.Current as View;

                    //handle only top view
                    if (view != null && HandleThisView(view, def.NameOfTopView))
                    {
                        // set systems for calculation
                        model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane(view.DisplayCoordinateSystem));

                        // now get the part and set the detph
                        Identifier assemblyIdentify;

                        if (drw is CastUnitDrawing)
                        {
                            assemblyIdentify = (drw as CastUnitDrawing).AssemblyIdentifier;
                        }
                        else
                        {
                            assemblyIdentify = (drw as AssemblyDrawing).AssemblyIdentifier;
                        }

                        // The cast throws if no assembly is found, which ends up in the catch and
                        // stops all remaining views.
                        Assembly assembly = (Assembly)model.SelectModelObject(assemblyIdentify);

                        Beam part = assembly.GetMainPart() as Beam;

                        if (part != null)
                        {
                            // view setting should be half the solid height
                            Solid s = part.GetSolid();
                            double sh = s.MaximumPoint.Z - s.MinimumPoint.Z;

                            // With a solid height of 200 and a depth of 400 this gives -(-100 +
                            // 400) = -300, so the view reaches 300 below the view plane.
                            view.RestrictionBox.MinPoint.Z = -1.0 * ((0.0 - (0.5 * sh)) + def.TopViewDepthValue);

                            // option to set view depth high 
                            if (def.SetTopViewDepthUp)
                                view.RestrictionBox.MaxPoint.Z = def.DepthUpValue;

                            view.Modify();

                            DrawingObjectEnumerator partEnum = view.GetAllObjects();

                            while (partEnum.MoveNext())
                            {
                                Tekla.Structures.Drawing.Part currentPart = partEnum.Current as Tekla.Structures.Drawing.Part;

                                // Non-part objects in the view are skipped.
                                if (currentPart != null)
                                {
                                    // option to hide all parts in top drawing or not to hide
                                    currentPart.Attributes.DrawHiddenLines = !def.HideParts;
                                    currentPart.Attributes.DrawOwnHiddenLines = !def.HideParts;
                                    currentPart.Modify();
                                }
                            }

                            viewchanged = true;

                            if (viewchanged)
                            {
                                if (saveWorkInTool)
                                {
                                    drw.PlaceViews();
                                }
                            }
                        }

                        // restore the transformation plane
                        model.GetWorkPlaneHandler().SetCurrentTransformationPlane(transformationPlaneSaved);

                    }
                }

                // restore the transformation plane
                model.GetWorkPlaneHandler().SetCurrentTransformationPlane(transformationPlane);
            }
            catch (Exception e)
            {
               
                // The plane is restored before logging, so the model is left in its prior state
                // even after a failure.
                model.GetWorkPlaneHandler().SetCurrentTransformationPlane(transformationPlane);
                InformationLog.AddException(e.ToString(), LogItemInformationType.NOTHING);
            }

            // The drawing is saved only if at least one top view was changed and saving was asked
            // for.
            if (viewchanged)
            {
                if (saveWorkInTool)
                {
                    if (!drawingHandler.SaveActiveDrawing()) InformationLog.AddError("Could not save drawing changes in Tekla Source!?", LogItemInformationType.NOTHING);
                }
            }
        }
        else
        {
            InformationLog.AddError("Drawing type was unknown! Must be CastUnitDrawing or AssemblyDrawing", LogItemInformationType.NOTHING);
        }
    } // End of DoIt
    #endregion "Methods"
} // End of Class TopViewDepthUpdater
