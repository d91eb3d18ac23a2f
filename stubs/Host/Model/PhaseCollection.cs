// Part of the stand-in for the CAD host's API: the model's phases, as Model.GetPhases() reads them.
using System.Collections;
using System.Collections.Generic;

namespace Tekla.Structures.Model
{
    public class PhaseCollection : IEnumerable
    {
        private readonly List<Phase> phases;

        internal PhaseCollection(IEnumerable<Phase> phases)
        {
            this.phases = new List<Phase>(phases);
        }

        public IEnumerator GetEnumerator()
        {
            return phases.GetEnumerator();
        }
    }
}
