// Part of the stand-in for the CAD host's API: facts about the open model.
namespace Tekla.Structures.Model
{
    public class ModelInfo
    {
        /// <summary>The model folder (MODEL_FOLDER), ending in a directory separator.</summary>
        public string ModelPath { get; internal set; } = string.Empty;

        /// <summary>The model's name (the name attribute of model.xml, else the folder's name).</summary>
        public string ModelName { get; internal set; } = string.Empty;
    }
}
