// Part of the stand-in for the CAD host's API: the content of a drawing object's text (a dimension's
// value). The stand-in keeps it as one string.
namespace Tekla.Structures.Drawing
{
    public class ContainerElement : System.Collections.IEnumerable
    {
        private string content;

        /// <summary>The elements added (kept in memory only).</summary>
        private readonly System.Collections.ArrayList elements = new System.Collections.ArrayList();

        internal ContainerElement(string content)
        {
            this.content = content ?? string.Empty;
        }

        /// <summary>Empties the content.</summary>
        public void Clear()
        {
            content = string.Empty;
            elements.Clear();
        }

        /// <summary>Adds an element (a mark's picture element, ...); the stand-in's content text does not change.</summary>
        public void Add(object element)
        {
            elements.Add(element);
        }

        /// <summary>The number of elements added.</summary>
        public int Count
        {
            get { return elements.Count; }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return elements.GetEnumerator();
        }

        /// <summary>The content without its formatting.</summary>
        public string GetUnformattedString()
        {
            return content;
        }
    }
}
