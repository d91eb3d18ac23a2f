/*
 * Provides strongly typed, user-scoped integer settings for the form size and for a set of column
 * values through one shared synchronized instance. Each property reads and writes the
 * ApplicationSettingsBase indexer under a key string equal to its own name. A property falls back
 * to its DefaultSettingValue when no user value is stored. Values that are assigned stay in memory
 * until Save is called on the instance.
 */
namespace CS_Calendar_day_Converter.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        
        /// <summary>
        /// Synchronized wraps the instance so that indexer access is serialized across threads, and
        /// the single instance is created during type initialization.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Every caller gets the same wrapped instance, so a value set through Default is visible
        /// to every later reader in the process.
        /// </summary>
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// UserScoped makes the value writable and stored per user; the default text "1130" is
        /// converted to int the first time the value is read and no stored value exists.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1130")]
        public int FormSizeWidth {
            get {
                // The key must match the property name exactly, because ApplicationSettingsBase
                // looks properties up by name and throws SettingsPropertyNotFoundException for an
                // unknown key; the cast then unboxes the stored int.
                return ((int)(this["FormSizeWidth"]));
            }
            set {
                this["FormSizeWidth"] = value;
            }
        }
        
        /// <summary>
        /// Together with FormSizeWidth, this gives a starting size of 1130 by 420 when nothing is
        /// stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("420")]
        public int FormSizeHeight {
            get {
                return ((int)(this["FormSizeHeight"]));
            }
            set {
                this["FormSizeHeight"] = value;
            }
        }

        /// <summary>
        /// ColumnOrder and every Column* property after it default to 125 and repeat the same
        /// pattern, so a new column needs its own property whose key string equals its name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("125")]
        public int ColumnOrder
        {
            get
            {
                return ((int)(this["ColumnOrder"]));
            }
            set
            {
                this["ColumnOrder"] = value;
            }
        }

        /// <summary>
        /// ColumnId is stored separately from ColumnOrder, so changing one leaves the other
        /// unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("125")]
        public int ColumnId
        {
            get
            {
                return ((int)(this["ColumnId"]));
            }
            set
            {
                this["ColumnId"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("125")]
        public int ColumnName
        {
            get
            {
                return ((int)(this["ColumnName"]));
            }
            set
            {
                this["ColumnName"] = value;
            }
        }

        /// <summary>
        /// Like the other Column* values, ColumnSection is an int and is unboxed with a direct
        /// cast, so it must be stored as an int.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("125")]
        public int ColumnSection
        {
            get
            {
                return ((int)(this["ColumnSection"]));
            }
            set
            {
                this["ColumnSection"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("125")]
        public int ColumnClass
        {
            get
            {
                return ((int)(this["ColumnClass"]));
            }
            set
            {
                this["ColumnClass"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("125")]
        public int ColumnAssemblyTime
        {
            get
            {
                return ((int)(this["ColumnAssemblyTime"]));
            }
            set
            {
                this["ColumnAssemblyTime"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("125")]
        public int ColumnAssemblyDayNr
        {
            get
            {
                return ((int)(this["ColumnAssemblyDayNr"]));
            }
            set
            {
                this["ColumnAssemblyDayNr"] = value;
            }
        }

        /// <summary>
        /// ColumnCalendarDay is the last property; like the rest, it keeps 125 until a different
        /// value is assigned.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("125")]
        public int ColumnCalendarDay
        {
            get
            {
                return ((int)(this["ColumnCalendarDay"]));
            }
            set
            {
                this["ColumnCalendarDay"] = value;
            }
        }
    }
}
