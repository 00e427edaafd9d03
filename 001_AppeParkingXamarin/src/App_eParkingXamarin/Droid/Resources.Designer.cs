#pragma warning disable 1591

namespace App_eParkingXamarin.Droid {
    public partial class Resource {
        
        public partial class Drawable {
            
            // aapt resource value: 0x7F020000
            public const int logo = 2130837504;
        }
        
        public partial class Layout {
            
            // aapt resource value: 0x7F030000
            public const int DefaultTab = 2130903040;
            
            // aapt resource value: 0x7F030001
            public const int DefaultToolbar = 2130903041;
        }
        
        public partial class Style {
            
            // aapt resource value: 0x7F040000
            public const int MainTheme = 2130968576;
            
            static Style() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
    }
}
#pragma warning restore 1591
