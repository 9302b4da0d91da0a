//------------------------------------------------------------------------------
// Strongly-typed resource class for Resources.resx (written in the StronglyTypedResourceBuilder's form;
// named Resources.cs so that the build names the resource after this class: MessageCenter.Properties.Resources).
//------------------------------------------------------------------------------

namespace MessageCenter.Properties {
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MessageCenter.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Message Export
        /// </summary>
        public static string MessageExport_Caption {
            get {
                return ResourceManager.GetString("MessageExport_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The profile's export name selection is unknown.
        /// </summary>
        public static string ProfileForm_ExportName_DeployProfile {
            get {
                return ResourceManager.GetString("ProfileForm_ExportName_DeployProfile", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enter a naming expression to test.
        /// </summary>
        public static string ProfileForm_ExportName_testSchemaSimpleButton_Click_testschema_msg {
            get {
                return ResourceManager.GetString("ProfileForm_ExportName_testSchemaSimpleButton_Click_testschema_msg", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The naming expression is not valid: it holds an unknown field.
        /// </summary>
        public static string ProfileForm_ExportName_testSchemaSimpleButton_Click_validation_faild {
            get {
                return ResourceManager.GetString("ProfileForm_ExportName_testSchemaSimpleButton_Click_validation_faild", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The naming expression is valid.
        /// </summary>
        public static string ProfileForm_ExportName_testSchemaSimpleButton_Click_validation_passed {
            get {
                return ResourceManager.GetString("ProfileForm_ExportName_testSchemaSimpleButton_Click_validation_passed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select the folder for the exported messages
        /// </summary>
        public static string ProfileForm_OutputFolder_selectNamingFolderSimpleButton_Click_selectfolder_msg {
            get {
                return ResourceManager.GetString("ProfileForm_OutputFolder_selectNamingFolderSimpleButton_Click_selectfolder_msg", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Validation
        /// </summary>
        public static string ValidationCaption {
            get {
                return ResourceManager.GetString("ValidationCaption", resourceCulture);
            }
        }
    }
}
