// Part of the stand-in for the CAD host's API: the content of a drawing object's text (a dimension's
// value). The stand-in keeps it as one string.
namespace Tekla.Structures.Drawing
{
    public class ContainerElement
    {
        private string content;

        internal ContainerElement(string content)
        {
            this.content = content ?? string.Empty;
        }

        /// <summary>Empties the content.</summary>
        public void Clear()
        {
            content = string.Empty;
        }

        /// <summary>Adds an element (a mark's picture element, ...); the stand-in's content text does not change.</summary>
        public void Add(object element)
        {
        }

        /// <summary>The content without its formatting.</summary>
        public string GetUnformattedString()
        {
            return content;
        }
    }
}
