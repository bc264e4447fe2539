namespace Xilium.CefGlue.Demo.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Xilium.CefGlue.Demo.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap folder {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("folder", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap logout {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("logout", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap A_Zoom {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("A_Zoom", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap A_Skin {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("A_Skin", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap A_Setting {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("A_Setting", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap A_Print {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("A_Print", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap A_Download {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("A_Download", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap A_AppCenter {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("A_AppCenter", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap A_Clear {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("A_Clear", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap A_History {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("A_History", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap _35106 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_35106", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap openfile {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("openfile", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap runpause20 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("runpause20", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap runtask {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("runtask", resourceCulture)));
            }
        }
    }
}
