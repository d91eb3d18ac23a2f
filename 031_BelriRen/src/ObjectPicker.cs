/*
 * Runs interactive model picks for the main dialog. Each method asks the user to pick any number
 * of objects, using a prompt copied from the dialog at construction. It keeps only objects whose
 * exact runtime type is in its accepted set and hands a non-empty list to the dialog through
 * Control.Invoke, so the list arrives on the dialog's own thread. An exception anywhere in picking
 * or delivery is swallowed, and in that case nothing is delivered.
 */
using System;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using System.Collections.Generic;
using BelriRen;


internal class ObjectPicker
{
    MainDialog mainDialog;
    string pickSnakesStringS, pickPartsStringS;

    public ObjectPicker(MainDialog mainDialog)
    {
        this.mainDialog = mainDialog;
        // The prompts are read once here, so later changes to the dialog's strings do not reach an
        // existing picker.
        pickSnakesStringS = mainDialog.pickSnakesString;
        pickPartsStringS = mainDialog.pickPartsString;
    }
    public void PickSnakes()
    {
        Picker picker = new Tekla.Structures.Model.UI.Picker();
        List<ModelObject> parts = new List<ModelObject>(1);
        try
        {
            ModelObjectEnumerator enumerator = picker.PickObjects(Picker.PickObjectsEnum.PICK_N_OBJECTS, pickSnakesStringS);
            ModelObject selectedObject;
            while (enumerator.MoveNext())
            {
                selectedObject = enumerator.Current;
                if (selectedObject != null)
                {
                    Type type = selectedObject.GetType();
                    // The check is an exact type comparison, so a subclass of Beam or PolyBeam is
                    // skipped; only these two count as snake lines.
                    if (type == typeof(Beam) || type == typeof(PolyBeam))
                    {
                        parts.Add(selectedObject);
                    }
                }
            }
            // An empty pick sends nothing. Invoke blocks this thread until the dialog's handler
            // has run.
            if (parts.Count > 0) mainDialog.Invoke(mainDialog.addSnakeItemDelegate, new object[] { parts });
        }
        catch { }
    }

    public void PickParts()
    {
        Picker picker2 = new Tekla.Structures.Model.UI.Picker();
        List<ModelObject> parts = new List<ModelObject>();
        try
        {
            ModelObjectEnumerator enumerator2 = picker2.PickObjects(Picker.PickObjectsEnum.PICK_N_OBJECTS, pickPartsStringS);
            ModelObject selectedObject;
            while (enumerator2.MoveNext())
            {
                selectedObject = enumerator2.Current;
                if (selectedObject != null)
                {
                    Type type = selectedObject.GetType();
                    // The exact-type list is wider than for snakes: parts, assemblies, reference
                    // models and their objects, and pour objects are all accepted.
                    if (type == typeof(Part)
                        || type == typeof(Beam)
                        || type == typeof(ContourPlate)
                        || type == typeof(PolyBeam)
                        || type == typeof(Assembly)
                        || type == typeof(ReferenceModel)
                        || type == typeof(ReferenceModelObject)
                        || type == typeof(PourObject))
                    {
                        parts.Add(selectedObject);
                    }
                }
            }
            if (parts.Count > 0) mainDialog.Invoke(mainDialog.addPartItemDelegate, new object[] { parts });
        }
        catch { }
    }
}
