namespace OBNOZO.Reports.Engine.Resources {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class StyleResources {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StyleResources() {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("OBNOZO.Reports.Engine.Resources.StyleResources", typeof(StyleResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string highlightdefault {
            get {
                return ResourceManager.GetString("highlightdefault", resourceCulture);
            }
        }
        
        public static string highlightdefault_min {
            get {
                return ResourceManager.GetString("highlightdefault_min", resourceCulture);
            }
        }

        public static string HTMLReport {
            get {
                return ResourceManager.GetString("HTMLReport", resourceCulture);
            }
        }
        
        public static string HTMLReport_min {
            get {
                return ResourceManager.GetString("HTMLReport_min", resourceCulture);
            }
        }

        public static string HTMLReportPrint {
            get {
                return ResourceManager.GetString("HTMLReportPrint", resourceCulture);
            }
        }
        
        public static string HTMLReportPrint_min {
            get {
                return ResourceManager.GetString("HTMLReportPrint_min", resourceCulture);
            }
        }

        public static string prettify_default {
            get {
                return ResourceManager.GetString("prettify_default", resourceCulture);
            }
        }
        
        public static string prettify_default_min {
            get {
                return ResourceManager.GetString("prettify_default_min", resourceCulture);
            }
        }
    }
}
