/*
 * Wraps a single name string in a read-write property with no checks on get or set.
 */
namespace DrawTools.Core
{
    public class DimLineProperties
    {
        string name;

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
    }
}
