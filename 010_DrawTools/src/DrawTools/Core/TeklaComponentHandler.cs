/*
 * Wraps Tekla drawing objects in nested helper classes; the View helper exposes a drawing view's
 * scale through the view's attributes.
 */
using System.Xml.Serialization;
using Tekla.Structures.Drawing;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;

namespace DrawTools.Core
{
    public class TeklaComponentHandler
    {
        public TeklaComponentHandler()
        { }

        public class Drawings
        {
            public Drawings()
            { }

            public class View
            {
                private static View Instance;

                Tekla.Structures.Drawing.View view;

                /// <summary>
                /// Always returns the same shared View object after pointing it at v, so a wrapper
                /// obtained earlier now refers to this latest view as well. v is passed by ref but
                /// is not reassigned.
                /// </summary>
                public static View GetView(ref Tekla.Structures.Drawing.View v)
                {
                    if (Instance == null)
                    {
                        Instance = new View();
                    }
                    Instance.view = v;

                    return Instance;
                }

                /// <summary>
                /// Gets the scale of the view
                /// </summary>
                public double Scale
                {
                    // Reads and writes the attributes of the view most recently passed to GetView,
                    // not of a view captured per wrapper.
                    get { return Instance.view.Attributes.Scale; }
                    set { Instance.view.Attributes.Scale = value; }
                }
            }
        }
    } //class
} //namespace
