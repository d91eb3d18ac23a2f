// Part of the stand-in for the CAD host's API: the host's model events. Registering succeeds;
// nothing is raised unless a test raises it.
namespace Tekla.Structures.Model
{
    public class Events
    {
        public delegate void TeklaStructuresExitDelegate();

        public event TeklaStructuresExitDelegate TeklaStructuresExit;

        public delegate void SelectionChangeDelegate();

        public event SelectionChangeDelegate SelectionChange;

        public delegate void ModelLoadDelegate();

        public event ModelLoadDelegate ModelLoad;

        public void Register()
        {
        }

        public void UnRegister()
        {
        }
    }
}
