namespace OutlookSMS.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("OutlookSMS.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap adres_defteri {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("adres_defteri")));
            }
        }
        
        internal static System.Drawing.Bitmap basvuru {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("basvuru")));
            }
        }
        
        internal static System.Drawing.Bitmap blacklist1 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("blacklist1")));
            }
        }
        
        internal static System.Drawing.Bitmap config11 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("config11")));
            }
        }
        
        internal static System.Drawing.Bitmap contact1 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("contact1")));
            }
        }
        
        internal static System.Drawing.Bitmap diger_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("diger_32")));
            }
        }
        
        internal static System.Drawing.Bitmap groups {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("groups")));
            }
        }
        
        internal static System.Drawing.Bitmap hakkinda {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("hakkinda")));
            }
        }
        
        internal static System.Drawing.Bitmap header1 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("header1")));
            }
        }
        
        internal static System.Drawing.Bitmap isms_login_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("isms_login_16")));
            }
        }
        
        internal static System.Drawing.Bitmap login {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("login")));
            }
        }
        
        internal static System.Drawing.Bitmap messages {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("messages")));
            }
        }
        
        internal static System.Drawing.Bitmap outlook {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("outlook")));
            }
        }
        
        internal static System.Drawing.Bitmap report_mini {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("report_mini")));
            }
        }
        
        internal static System.Drawing.Bitmap reports {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("reports")));
            }
        }
        
        internal static System.Drawing.Bitmap sendsms {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("sendsms")));
            }
        }
    }
}
