namespace CS_Slab_Bars_Net_m018
{
    /// <summary>
    /// The bar defaults StructuresPluginData fills empty fields with, taken from the part's
    /// defaults list (Constants): grade and size, the start number, and one class for each layer
    /// and direction.
    /// </summary>
    internal static class ReinforcingBarConstants
    {
        public const string DefaultGrade = Constants.Setting37;
        public const string DefaultDiameter = Constants.Setting38;
        public const string DefaultStartNumber = Constants.Setting49;
        public const string DefaultTopPrimaryClass = Constants.Setting51;
        public const string DefaultBottomPrimaryClass = Constants.Setting53;
        public const string DefaultTopSecondaryClass = Constants.Setting54;
        public const string DefaultBottomSecondaryClass = Constants.Setting55;
    }
}
