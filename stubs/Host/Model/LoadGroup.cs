// Part of the stand-in for the CAD host's API: the group a load belongs to, known by its name.
namespace Tekla.Structures.Model
{
    public class LoadGroup
    {
        public string GroupName = string.Empty;
    }
}
