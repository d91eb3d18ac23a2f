// Part of the stand-in for the CAD host's API: what an assembly can take in (parts and
// assemblies; every model object carries it, Assembly.Add refuses the others).
namespace Tekla.Structures.Model
{
    public interface IAssemblable
    {
    }
}
