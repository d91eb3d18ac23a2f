namespace CS_Calendar_day_Converter.Properties {
    using System;
    
    
    /// <summary>
    ///   Trieda prostriedku s vyhľadávaním lokalizovaných reťazcov a podobne.
    /// </summary>
    // Táto trieda bola automaticky vygenerovaná triedou StronglyTypedResourceBuilder
    // pomocou programu ako napr. ResGen alebo Visual Studio.
    // Ak chcete pridať alebo odstrániť člena, upravte projekt .ResX aj 
    // potom znova spustite nástroj ResGen s možnosťou /str alebo znova zostavte svoj projekt VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Vráti v pamäti uloženú inštanciu triedy ResourceManager použitú touto triedou.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Created on first use and cached; no lock is held, so two threads may each build
                // one, which is harmless.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CS_Calendar_day_Converter.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Prepíše vlastnosť CurrentUICulture aktuálneho vlákna pre všetky
        ///   vyhľadania prostriedkov pomocou tejto silne agregovanej triedy prostriedku.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo ResourceCulture {
            // When null, lookups use the thread's current UI culture.
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Vyhľadá lokalizovaný prostriedok typu System.Byte[].
        /// </summary>
        internal static byte[] BinaryDataFirst {
            get {
                // Returns null if the resource is missing; the cast then gives a null array rather
                // than throwing.
                object obj = ResourceManager.GetObject("EditCombination", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Vyhľadá lokalizovaný prostriedok typu System.Byte[].
        /// </summary>
        internal static byte[] BinaryDataSecond {
            get {
                // Same lookup rule as BinaryDataFirst, for the other resource name.
                object obj = ResourceManager.GetObject("ModifyCombination", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
