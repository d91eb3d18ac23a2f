// Part of the stand-in for the CAD host's API: the host's main window as programs hold it.
namespace Tekla.Structures
{
    public interface IMainWindow
    {
        void Activate();
    }
}
