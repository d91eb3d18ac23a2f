// Part of the stand-in for the CAD host's API: an enumerator of drawings.
using System.Collections;
using System.Collections.Generic;

namespace Tekla.Structures.Drawing
{
    public class DrawingEnumerator : IEnumerator, IEnumerable
    {
        private readonly List<Drawing> drawings;
        private int index = -1;

        internal DrawingEnumerator(List<Drawing> drawings)
        {
            this.drawings = drawings;
        }

        /// <summary>Whether the host reads each drawing's full data while enumerating; the store has it all anyway.</summary>
        public bool SelectInstances { get; set; } = true;

        public Drawing Current
        {
            get { return index >= 0 && index < drawings.Count ? drawings[index] : null; }
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public bool MoveNext()
        {
            if (index < drawings.Count) index++;
            return index < drawings.Count;
        }

        public void Reset()
        {
            index = -1;
        }

        public int GetSize()
        {
            return drawings.Count;
        }

        public IEnumerator GetEnumerator()
        {
            return this;
        }
    }
}
