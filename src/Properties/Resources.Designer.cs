#pragma warning disable 1591

namespace ZalleVo.Properties {
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZalleVo.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AllFiles {
            get {
                return ResourceManager.GetString("AllFiles", resourceCulture);
            }
        }
        
        internal static string AppExit {
            get {
                return ResourceManager.GetString("AppExit", resourceCulture);
            }
        }
        
        internal static string CAB {
            get {
                return ResourceManager.GetString("CAB", resourceCulture);
            }
        }
        
        internal static string CatalogFile {
            get {
                return ResourceManager.GetString("CatalogFile", resourceCulture);
            }
        }
        
        internal static string CreateNewFile {
            get {
                return ResourceManager.GetString("CreateNewFile", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap delete_16x {
            get {
                object obj = ResourceManager.GetObject("delete_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DownMove {
            get {
                object obj = ResourceManager.GetObject("DownMove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        internal static string ExistCatalogName {
            get {
                return ResourceManager.GetString("ExistCatalogName", resourceCulture);
            }
        }
        
        internal static string ExistConfigFile {
            get {
                return ResourceManager.GetString("ExistConfigFile", resourceCulture);
            }
        }
        
        internal static string ExitSameNameFolder {
            get {
                return ResourceManager.GetString("ExitSameNameFolder", resourceCulture);
            }
        }
        
        internal static string ExitWithoutSave {
            get {
                return ResourceManager.GetString("ExitWithoutSave", resourceCulture);
            }
        }
        
        internal static string FileCopy {
            get {
                return ResourceManager.GetString("FileCopy", resourceCulture);
            }
        }
        
        internal static string FileCopyDetail {
            get {
                return ResourceManager.GetString("FileCopyDetail", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap folder {
            get {
                object obj = ResourceManager.GetObject("folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap help {
            get {
                object obj = ResourceManager.GetObject("help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string HELPPATH {
            get {
                return ResourceManager.GetString("HELPPATH", resourceCulture);
            }
        }
        
        internal static string HTInstallPath {
            get {
                return ResourceManager.GetString("HTInstallPath", resourceCulture);
            }
        }
        
        internal static string InCorrectCatalog {
            get {
                return ResourceManager.GetString("InCorrectCatalog", resourceCulture);
            }
        }
        
        internal static string InCorrectFile {
            get {
                return ResourceManager.GetString("InCorrectFile", resourceCulture);
            }
        }
        
        internal static string LMWINFolder {
            get {
                return ResourceManager.GetString("LMWINFolder", resourceCulture);
            }
        }
        
        internal static string MissFormat {
            get {
                return ResourceManager.GetString("MissFormat", resourceCulture);
            }
        }
        
        internal static string MissMustInput {
            get {
                return ResourceManager.GetString("MissMustInput", resourceCulture);
            }
        }
        
        internal static string MissWriteCatalog {
            get {
                return ResourceManager.GetString("MissWriteCatalog", resourceCulture);
            }
        }
        
        internal static string MissWriteSpec {
            get {
                return ResourceManager.GetString("MissWriteSpec", resourceCulture);
            }
        }
        
        internal static string MMUEditor {
            get {
                return ResourceManager.GetString("MMUEditor", resourceCulture);
            }
        }
        
        internal static string MustAllInfo {
            get {
                return ResourceManager.GetString("MustAllInfo", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap newfile {
            get {
                object obj = ResourceManager.GetObject("newfile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NoCompleteConfig {
            get {
                return ResourceManager.GetString("NoCompleteConfig", resourceCulture);
            }
        }
        
        internal static string NoFTPAddress {
            get {
                return ResourceManager.GetString("NoFTPAddress", resourceCulture);
            }
        }
        
        internal static string NoHTTPAddress {
            get {
                return ResourceManager.GetString("NoHTTPAddress", resourceCulture);
            }
        }
        
        internal static string NoLMWINAddress {
            get {
                return ResourceManager.GetString("NoLMWINAddress", resourceCulture);
            }
        }
        
        internal static string NoLMWINRootPath {
            get {
                return ResourceManager.GetString("NoLMWINRootPath", resourceCulture);
            }
        }
        
        internal static string NoLogFTPAddress {
            get {
                return ResourceManager.GetString("NoLogFTPAddress", resourceCulture);
            }
        }
        
        internal static string NoLogLMWINAddress {
            get {
                return ResourceManager.GetString("NoLogLMWINAddress", resourceCulture);
            }
        }
        
        internal static string NoLogLMWINRootPath {
            get {
                return ResourceManager.GetString("NoLogLMWINRootPath", resourceCulture);
            }
        }
        
        internal static string NoLogShareAddress {
            get {
                return ResourceManager.GetString("NoLogShareAddress", resourceCulture);
            }
        }
        
        internal static string NoShareAddress {
            get {
                return ResourceManager.GetString("NoShareAddress", resourceCulture);
            }
        }
        
        internal static string NotCAB {
            get {
                return ResourceManager.GetString("NotCAB", resourceCulture);
            }
        }
        
        internal static string NotUse {
            get {
                return ResourceManager.GetString("NotUse", resourceCulture);
            }
        }
        
        internal static string Overwrite {
            get {
                return ResourceManager.GetString("Overwrite", resourceCulture);
            }
        }
        
        internal static string PlzInput {
            get {
                return ResourceManager.GetString("PlzInput", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap rc_html {
            get {
                object obj = ResourceManager.GetObject("rc_html", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RenewConfigFile {
            get {
                return ResourceManager.GetString("RenewConfigFile", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap save {
            get {
                object obj = ResourceManager.GetObject("save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SaveName {
            get {
                return ResourceManager.GetString("SaveName", resourceCulture);
            }
        }
        
        internal static string SelectCatalog {
            get {
                return ResourceManager.GetString("SelectCatalog", resourceCulture);
            }
        }
        
        internal static string SelectCatalogSameFolder {
            get {
                return ResourceManager.GetString("SelectCatalogSameFolder", resourceCulture);
            }
        }
        
        internal static string SelectNewFolder {
            get {
                return ResourceManager.GetString("SelectNewFolder", resourceCulture);
            }
        }
        
        internal static string SpecFile {
            get {
                return ResourceManager.GetString("SpecFile", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap UpMove {
            get {
                object obj = ResourceManager.GetObject("UpMove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Web_XML {
            get {
                object obj = ResourceManager.GetObject("Web_XML", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
#pragma warning restore 1591
