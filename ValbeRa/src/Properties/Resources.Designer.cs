namespace ValbeRa.Properties {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ValbeRa.src.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string frmKeyInputMsgErrCode1 {
            get {
                return ResourceManager.GetString("frmKeyInputMsgErrCode1");
            }
        }
        
        internal static string frmKeyInputMsgErrCode2 {
            get {
                return ResourceManager.GetString("frmKeyInputMsgErrCode2");
            }
        }
        
        internal static string frmKeyInputMsgErrCode3 {
            get {
                return ResourceManager.GetString("frmKeyInputMsgErrCode3");
            }
        }
        
        internal static string frmKeyInputMsgErrCode4 {
            get {
                return ResourceManager.GetString("frmKeyInputMsgErrCode4");
            }
        }
        
        internal static string frmKeyInputMsgErrCode5 {
            get {
                return ResourceManager.GetString("frmKeyInputMsgErrCode5");
            }
        }
        
        internal static string frmKeyInputMsgErrCode6 {
            get {
                return ResourceManager.GetString("frmKeyInputMsgErrCode6");
            }
        }
        
        internal static string frmKeyInputMsgTestperiode {
            get {
                return ResourceManager.GetString("frmKeyInputMsgTestperiode");
            }
        }
        
        internal static string objectsButtonFullscreen {
            get {
                return ResourceManager.GetString("objectsButtonFullscreen");
            }
        }
        
        internal static string objectsLabelHeight {
            get {
                return ResourceManager.GetString("objectsLabelHeight");
            }
        }
        
        internal static string objectsLabelLeft {
            get {
                return ResourceManager.GetString("objectsLabelLeft");
            }
        }
        
        internal static string objectsLabelTop {
            get {
                return ResourceManager.GetString("objectsLabelTop");
            }
        }
        
        internal static string objectsLabelWidth {
            get {
                return ResourceManager.GetString("objectsLabelWidth");
            }
        }
    }
}
