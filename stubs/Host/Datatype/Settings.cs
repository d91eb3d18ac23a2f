// Part of the stand-in for the CAD host's API: the host's settings, answered from the model's
// <option name=".." value=".."/> entries; an unknown name answers null.
namespace Tekla.Structures.Datatype
{
    public static class Settings
    {
        public static object GetValue(string name)
        {
            return Tekla.Structures.Model.ModelStore.Option(name);
        }

        /// <summary>The setting converted to T; the type's default for an unknown name.</summary>
        public static T GetValue<T>(string name)
        {
            object value = GetValue(name);
            return value == null ? default(T) : (T)System.Convert.ChangeType(value, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
