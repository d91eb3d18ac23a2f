// Part of the stand-in for the CAD host's API: model operations (macros and the like).
namespace Tekla.Structures.Model.Operations
{
    public static class Operation
    {
        /// <summary>Macros run nothing here: the call reports success.</summary>
        public static bool RunMacro(string fileName)
        {
            return true;
        }
    }
}
