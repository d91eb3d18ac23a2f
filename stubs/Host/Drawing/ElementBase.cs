// Part of the stand-in for the CAD host's API: the base of the elements of a drawing object's content.
namespace Tekla.Structures.Drawing
{
    public abstract class ElementBase
    {
        /// <summary>True when the other is an element of the same kind with the same text.</summary>
        public virtual bool IsEqual(object other)
        {
            return other != null && other.GetType() == GetType() && other.ToString() == ToString();
        }
    }
}
