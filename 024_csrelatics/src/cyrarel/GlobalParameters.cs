namespace cyrarel
{
    /// <summary>
    /// The names the service's model replies and the upload tables use, and the local folder names
    /// of the drawing export.
    /// </summary>
    internal static class GlobalParameters
    {
        public const string DrawingExportDirectoryName = "DrawingExport";
        public const string DrawingUploadDirectoryName = "DrawingUpload";
        public const string LocalFilePrefix = "file:///";
        public const string PathSeparatorFrom = "\\";
        public const string PathSeparatorTo = "/";

        public const string HarmonyKeyNameKey = "Key";
        public const string HarmonyKeyNameValue = "Value";
        public const string HarmonyRowTypeName = "Model";
        public const string HarmonyRowTypeDrawing = "Drawing";
        public const string HarmonyRowTypeReferenceModel = "ReferenceModel";

        public const string ModelTypeName = "Model";
        public const string ReferenceModelTypeName = "ReferenceModel";

        public const string PropertyNameProjectNumber = "ProjectNumber";
        public const string PropertyNameReferenceModelGuid = "ReferenceModelGuid";
        public const string PropertyNameUniqueId = "UniqueId";

        public const string XMLAttributeNameName = "Name";
        public const string XMLAttributeNameDescription = "Description";
        public const string XMLAttributeNameUniqueId = "UniqueId";
        public const string XMLAttributeNameProjectNumberC = "ProjectNumber";
        public const string XMLAttributeNamePropertyC = "Property";

        public const string XMLElementNameDrawings = "Drawings";
        public const string XMLElementNameElementObjects = "ElementObjects";
        public const string XMLElementNameElementProperty = "ElementProperty";
        public const string XMLElementNameReferenceModel = "ReferenceModel";
        public const string XMLElementNameReferenceModelObject = "ReferenceModelObject";
    }
}
