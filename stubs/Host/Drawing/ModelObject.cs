// Part of the stand-in for the CAD host's API: a drawing object that shows a model object; its
// ModelIdentifier names the model object (stored as the attribute "ModelIdentifier.ID").
namespace Tekla.Structures.Drawing
{
    public abstract class ModelObject : DrawingObject
    {
        protected ModelObject()
        {
        }

        protected ModelObject(ViewBase view) : base(view)
        {
        }

        /// <summary>The id of the model object shown.</summary>
        public Identifier ModelIdentifier = new Identifier();
    }
}
