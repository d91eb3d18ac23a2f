// Part of the stand-in for the CAD host's API: the model's project properties, kept in model.xml
// as <object type="ProjectInfo" id=".." Name=".." ProjectNumber=".."/> with its user attributes as
// <uda> children.
namespace Tekla.Structures.Model
{
    public class ProjectInfo : ModelObject
    {
        public string Name { get; set; } = string.Empty;
        public string ProjectNumber { get; set; } = string.Empty;
        public string StartDate { get; set; } = string.Empty;
        public string EndDate { get; set; } = string.Empty;
        public string Designer { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
    }
}
