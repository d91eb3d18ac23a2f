// Part of the stand-in for the CAD host's API: the host's macro script interface handed to a tool
// started from a macro; the tools only keep it.
namespace Tekla.Technology.Akit
{
    public interface IScript
    {
    }
}
