// Part of the stand-in for the CAD host's API: the model picker (answers come from <pick> entries).
namespace Tekla.Structures.Model.UI
{
    public class Picker
    {
    }
}
