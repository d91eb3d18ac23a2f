// The dialog's saved window size and grid column widths (user settings); the defaults are the
// designer's sizes.
namespace CS_Model_Communication_Tool.Properties {
    
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1230")]
        public int FormSizeWidth {
            get {
                return ((int)(this["FormSizeWidth"]));
            }
            set {
                this["FormSizeWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("385")]
        public int FormSizeHeight {
            get {
                return ((int)(this["FormSizeHeight"]));
            }
            set {
                this["FormSizeHeight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("42")]
        public int DataFileColumnOrder {
            get {
                return ((int)(this["DataFileColumnOrder"]));
            }
            set {
                this["DataFileColumnOrder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("42")]
        public int DataFileColumnID {
            get {
                return ((int)(this["DataFileColumnID"]));
            }
            set {
                this["DataFileColumnID"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("41")]
        public int DataFileColumnAssemblyPosition {
            get {
                return ((int)(this["DataFileColumnAssemblyPosition"]));
            }
            set {
                this["DataFileColumnAssemblyPosition"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("42")]
        public int DataFileColumnPartAssembly {
            get {
                return ((int)(this["DataFileColumnPartAssembly"]));
            }
            set {
                this["DataFileColumnPartAssembly"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("42")]
        public int DataFileColumnName {
            get {
                return ((int)(this["DataFileColumnName"]));
            }
            set {
                this["DataFileColumnName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("42")]
        public int DataFileColumnSection {
            get {
                return ((int)(this["DataFileColumnSection"]));
            }
            set {
                this["DataFileColumnSection"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("41")]
        public int DataFileColumnClass {
            get {
                return ((int)(this["DataFileColumnClass"]));
            }
            set {
                this["DataFileColumnClass"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("42")]
        public int DataFileColumnBottomLevel {
            get {
                return ((int)(this["DataFileColumnBottomLevel"]));
            }
            set {
                this["DataFileColumnBottomLevel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("42")]
        public int DataFileColumnTopLevel {
            get {
                return ((int)(this["DataFileColumnTopLevel"]));
            }
            set {
                this["DataFileColumnTopLevel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("42")]
        public int DataFileColumnCOGX {
            get {
                return ((int)(this["DataFileColumnCOGX"]));
            }
            set {
                this["DataFileColumnCOGX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("42")]
        public int DataFileColumnCOGY {
            get {
                return ((int)(this["DataFileColumnCOGY"]));
            }
            set {
                this["DataFileColumnCOGY"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("41")]
        public int DataFileColumnCOGZ {
            get {
                return ((int)(this["DataFileColumnCOGZ"]));
            }
            set {
                this["DataFileColumnCOGZ"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("42")]
        public int DataFileColumnMatType {
            get {
                return ((int)(this["DataFileColumnMatType"]));
            }
            set {
                this["DataFileColumnMatType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int DataFileColumWeight {
            get {
                return ((int)(this["DataFileColumWeight"]));
            }
            set {
                this["DataFileColumWeight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("45")]
        public int CorespondingPartColumnOrder {
            get {
                return ((int)(this["CorespondingPartColumnOrder"]));
            }
            set {
                this["CorespondingPartColumnOrder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("45")]
        public int CorespondingPartColumnID {
            get {
                return ((int)(this["CorespondingPartColumnID"]));
            }
            set {
                this["CorespondingPartColumnID"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("45")]
        public int CorespondingPartColumnAssemblyPosition {
            get {
                return ((int)(this["CorespondingPartColumnAssemblyPosition"]));
            }
            set {
                this["CorespondingPartColumnAssemblyPosition"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("45")]
        public int CorespondingPartColumnnPartAssembly {
            get {
                return ((int)(this["CorespondingPartColumnnPartAssembly"]));
            }
            set {
                this["CorespondingPartColumnnPartAssembly"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("45")]
        public int CorespondingPartColumnName {
            get {
                return ((int)(this["CorespondingPartColumnName"]));
            }
            set {
                this["CorespondingPartColumnName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("45")]
        public int CorespondingPartColumnSection {
            get {
                return ((int)(this["CorespondingPartColumnSection"]));
            }
            set {
                this["CorespondingPartColumnSection"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("45")]
        public int CorespondingPartColumnClass {
            get {
                return ((int)(this["CorespondingPartColumnClass"]));
            }
            set {
                this["CorespondingPartColumnClass"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("45")]
        public int CorespondingPartColumnBottomLevel {
            get {
                return ((int)(this["CorespondingPartColumnBottomLevel"]));
            }
            set {
                this["CorespondingPartColumnBottomLevel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("45")]
        public int CorespondingPartColumnTopLevel {
            get {
                return ((int)(this["CorespondingPartColumnTopLevel"]));
            }
            set {
                this["CorespondingPartColumnTopLevel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("45")]
        public int CorespondingPartColumnCOGX {
            get {
                return ((int)(this["CorespondingPartColumnCOGX"]));
            }
            set {
                this["CorespondingPartColumnCOGX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("45")]
        public int CorespondingPartColumnCOGY {
            get {
                return ((int)(this["CorespondingPartColumnCOGY"]));
            }
            set {
                this["CorespondingPartColumnCOGY"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("45")]
        public int CorespondingPartColumnCOGZ {
            get {
                return ((int)(this["CorespondingPartColumnCOGZ"]));
            }
            set {
                this["CorespondingPartColumnCOGZ"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("45")]
        public int CorespondingPartColumnnMatType {
            get {
                return ((int)(this["CorespondingPartColumnnMatType"]));
            }
            set {
                this["CorespondingPartColumnnMatType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int CorespondingPartColumnnWeight {
            get {
                return ((int)(this["CorespondingPartColumnnWeight"]));
            }
            set {
                this["CorespondingPartColumnnWeight"] = value;
            }
        }
    }
}
