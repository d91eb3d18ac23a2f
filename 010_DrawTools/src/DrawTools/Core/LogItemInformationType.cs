/*
 * Enumerates four choices for a log item's information: none, drawing name, tool name, or both.
 */
using Tekla.Structures.Model;
using TSD = Tekla.Structures.Drawing;
using TSM = Tekla.Structures.Model;

namespace DrawTools.Core
{
    public enum LogItemInformationType
    {
        NOTHING,
        DRAWINGNAME,
        TOOLNAME,
        DRAWINGANDTOOLNAME,
    }
}
