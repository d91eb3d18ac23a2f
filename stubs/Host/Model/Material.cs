// Part of the stand-in for the CAD host's API: a part's material (its catalog name).
namespace Tekla.Structures.Model
{
    public class Material
    {
        public string MaterialString = string.Empty;

        public override string ToString()
        {
            return MaterialString;
        }
    }
}
