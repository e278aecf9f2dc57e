namespace Controles.Properties {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Controles.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap BarraFondo {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("BarraFondo", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Buscar {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Buscar", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Buscar1 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Buscar1", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap anterior {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("anterior", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap borrar {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("borrar", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap guardar {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("guardar", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap listado {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("listado", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap messagebox_info {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("messagebox_info", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap nuevo {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nuevo", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap primero {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("primero", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap refrescar {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("refrescar", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap siguiente {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("siguiente", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap ultimo {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ultimo", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap blanco32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("blanco32", resourceCulture)));
            }
        }
    }
}
