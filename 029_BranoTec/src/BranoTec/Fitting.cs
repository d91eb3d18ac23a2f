/*
 * Pairs a model fitting with a flag saying whether it belongs on the first piece.
 */
namespace BranoTec
{
    public class Fitting
    {
        public bool useOnFirst;
        public Tekla.Structures.Model.Fitting fitting;
        public Fitting(Tekla.Structures.Model.Fitting inputFitting, bool use)
        {
            useOnFirst = use;
            fitting = inputFitting;
        }
    }
}
