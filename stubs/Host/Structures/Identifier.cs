// Part of the stand-in for the CAD host's API: the id of a model object.
namespace Tekla.Structures
{
    public class Identifier
    {
        public int ID;

        /// <summary>The object's guid: the guid attribute of its element in model.xml, else one made from the id.</summary>
        public System.Guid GUID;

        public Identifier() { }

        public Identifier(int id)
        {
            ID = id;
        }

        public Identifier(System.Guid guid)
        {
            GUID = guid;
        }

        /// <summary>Two identifiers are equal when they name the same object (the same id).</summary>
        public override bool Equals(object obj)
        {
            Identifier other = obj as Identifier;
            return other != null && other.ID == ID;
        }

        public override int GetHashCode()
        {
            return ID;
        }

        /// <summary>The text of the object's guid, unique to the object (the parts key their objects by it).</summary>
        public override string ToString()
        {
            return GUID.ToString();
        }

        public bool IsValid()
        {
            return ID > 0;
        }
    }
}
