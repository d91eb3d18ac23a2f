// Part of the stand-in for the CAD host's API: a bolt group of rows and columns; its bolt positions are given in model.xml.
namespace Tekla.Structures.Model
{
    public class BoltArray : BoltGroup
    {
    }
}
