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

        /// <summary>The host's prompt line: the text is written to the console.</summary>
        public static void DisplayPrompt(string message)
        {
            System.Console.WriteLine(message);
        }
    }
}
