// Part of the stand-in for the CAD host's API: advanced options, answered from the model's
// <option name=".." value=".."/> entries; an unknown name answers "not found" (false).
namespace Tekla.Structures
{
    public static class TeklaStructuresSettings
    {
        public static bool GetAdvancedOption(string variableName, ref string value)
        {
            string option = Tekla.Structures.Model.ModelStore.Option(variableName);
            if (option == null) return false;
            value = option;
            return true;
        }
    }
}
