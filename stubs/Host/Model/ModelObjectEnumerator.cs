// Part of the stand-in for the CAD host's API: walks a list of model objects.
using System.Collections;
using System.Collections.Generic;

namespace Tekla.Structures.Model
{
    public class ModelObjectEnumerator : IEnumerator, IEnumerable
    {
        private readonly List<ModelObject> objects;
        private int index = -1;

        /// <summary>Accepted for the callers that set it; every object is handed out whole anyway.</summary>
        public bool SelectInstances { get; set; } = true;

        internal ModelObjectEnumerator(IEnumerable<ModelObject> objects)
        {
            this.objects = new List<ModelObject>(objects);
        }

        public ModelObject Current
        {
            get { return index >= 0 && index < objects.Count ? objects[index] : null; }
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public bool MoveNext()
        {
            if (index < objects.Count) index++;
            return index < objects.Count;
        }

        public void Reset()
        {
            index = -1;
        }

        public int GetSize()
        {
            return objects.Count;
        }

        public IEnumerator GetEnumerator()
        {
            return this;
        }
    }
}
