// Part of the stand-in for the CAD host's API: one item of a component's input (an ArrayList of objects, a point, or an ArrayList of polygon points).
namespace Tekla.Structures.Model
{
    public class InputItem
    {
        private readonly object data;

        internal InputItem(object data)
        {
            this.data = data;
        }

        public object GetData()
        {
            return data;
        }
    }
}
