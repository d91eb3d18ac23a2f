// Part of the stand-in for the CAD host's API: an enumerator over model views.
using System.Collections.Generic;

namespace Tekla.Structures.Model.UI
{
    public class ModelViewEnumerator
    {
        private readonly List<View> views;
        private int index = -1;

        internal ModelViewEnumerator(List<View> views)
        {
            this.views = views;
        }

        public View Current
        {
            get { return index >= 0 && index < views.Count ? views[index] : null; }
        }

        public bool MoveNext()
        {
            return ++index < views.Count;
        }
    }
}
