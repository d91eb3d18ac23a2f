// Part of the stand-in for the CAD host's API: the id of a model object.
namespace Tekla.Structures
{
    public class Identifier
    {
        public int ID;

        public Identifier() { }

        public Identifier(int id)
        {
            ID = id;
        }
    }
}
