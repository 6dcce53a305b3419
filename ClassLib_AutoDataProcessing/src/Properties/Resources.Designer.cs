namespace ClassLib_AutoDataProcessing.Properties {
    using System;

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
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
                    resourceMan = new global::System.Resources.ResourceManager("ClassLib_AutoDataProcessing.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap checkLarge {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("checkLarge", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap computer_browse {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("computer_browse", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap computer_browse_gray {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("computer_browse_gray", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap failLarge {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("failLarge", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap warningLarge {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("warningLarge", resourceCulture))); }
        }
    }
}
