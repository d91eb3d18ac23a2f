namespace DrawTools
{
    /// <summary>
    /// The form's texts (status strip, log tool names, message boxes, context menu), written in
    /// place of the missing string resources.
    /// </summary>
    internal static class Resource
    {
        public static string ContextMenu_OpenIni_s { get { return "Open settings file"; } }
        public static string ContextMenu_Tooltip_OpenIni { get { return "Opens the settings file of this tool"; } }
        public static string MessageBox_CantSaveDrawing { get { return "The drawing could not be saved."; } }
        public static string MessageBox_MessageCaption { get { return "Drawing tools"; } }
        public static string MessageBox_NoDrawingsSelected { get { return "No drawings are selected."; } }
        public static string MessageBox_SelectSettingBeforeAction2 { get { return "Select tools can't run on the active drawing alone."; } }
        public static string MessageBox_SelectSettingBeforeAction { get { return "Select a setting before this action."; } }
        public static string StatusStrip_DrawingDefinerGrids { get { return "Top-view depth"; } }
        public static string StatusStrip_DrawingDefinerAllTools { get { return "Top-view dimensions"; } }
        public static string StatusStrip_DrawingDefinerConfig { get { return "Drawing definer configuration"; } }
        public static string StatusStrip_DrawingDefinerConnectionInformation { get { return "Concrete view dimensions 2"; } }
        public static string StatusStrip_DrawingDefinerDimensionsApply { get { return "Symbols: foundation piles"; } }
        public static string StatusStrip_DrawingDefinerDimensionsSetOrientation { get { return "Symbols: create symbols"; } }
        public static string StatusStrip_DrawingDefinerLocatorLine { get { return "Grid dimensions"; } }
        public static string StatusStrip_DrawingDefinerMarksDown { get { return "Concrete view dimensions"; } }
        public static string StatusStrip_DrawingDefinerMarksUp { get { return "Symbols: cast/mould side"; } }
        public static string StatusStrip_DrawingDefinerParts { get { return "Absolute dimensions"; } }
        public static string StatusStrip_DrawingDefinerRemoveDimensionByMask { get { return "Deposit marks"; } }
        public static string StatusStrip_DrawingDefinerRemoveDuplicateConnectionDimensions { get { return "Curved dimension lines"; } }
        public static string StatusStrip_DrawingDefinerSettings { get { return "Load view settings"; } }
        public static string StatusStrip_StatusLabel_DrawingDefiningDone { get { return "Done"; } }
        public static string StatusStrip_StatusLabel_DrawingProtectedOpenInReadOnlyMode { get { return "The drawing is protected and was opened read-only"; } }
        public static string StatusStrip_StatusLabel_InOneNotMoreActionsDone { get { return "Not all actions were done"; } }
        public static string StatusStrip_StatusLabel_SomeWarningsOccured { get { return "Done with warnings"; } }
        public static string Statustrip_DrawingDefinerDimensionsSetDirectionAsCurrentView { get { return "Centre of gravity"; } }
        public static string ThisToolIsNotApplicable { get { return "Tool"; } }
        public static string ToolChosen_DrawingDefinerAllTools { get { return "Top-view dimensions"; } }
        public static string ToolChosen_DrawingDefinerConfig { get { return "Drawing definer configuration"; } }
        public static string ToolChosen_DrawingDefinerConnectionInformation { get { return "Concrete view dimensions 2"; } }
        public static string ToolChosen_DrawingDefinerDimensionsApply { get { return "Symbols: foundation piles"; } }
        public static string ToolChosen_DrawingDefinerDimensionsSetDirectionAsCurrentView { get { return "Centre of gravity"; } }
        public static string ToolChosen_DrawingDefinerDimensionsSetOrientation { get { return "Symbols: create symbols"; } }
        public static string ToolChosen_DrawingDefinerGrids { get { return "Top-view depth"; } }
        public static string ToolChosen_DrawingDefinerLocatorLine { get { return "Grid dimensions"; } }
        public static string ToolChosen_DrawingDefinerMarksDown { get { return "Concrete view dimensions"; } }
        public static string ToolChosen_DrawingDefinerMarksUp { get { return "Symbols: cast/mould side"; } }
        public static string ToolChosen_DrawingDefinerParts { get { return "Absolute dimensions"; } }
        public static string ToolChosen_DrawingDefinerRemoveDimensionByMask { get { return "Deposit marks"; } }
        public static string ToolChosen_DrawingDefinerRemoveDuplicateConnectionDimensions { get { return "Curved dimension lines"; } }
        public static string ToolChosen_DrawingDefinerSettings { get { return "Load view settings"; } }
    }
}
