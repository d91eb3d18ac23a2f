// Part of the stand-in for the CAD host's API: a list of names.
using System.Collections.Generic;

namespace Tekla.Structures.Drawing
{
    public class StringList : List<string>
    {
    }
}
