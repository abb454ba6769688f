namespace Id.TRIZ.Shell.Properties {
    /// <summary>
    ///   Класс ресурсов со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените наш файл ресурсов и снова запустите ResGen
    // с параметром /str, или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal Resources() {
        }
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Id.TRIZ.Shell.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурсов со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static System.Drawing.Bitmap _112_RefreshArrow_Green_24x24_72 {
            get {
                object obj = ResourceManager.GetObject("112_RefreshArrow_Green_24x24_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap abc_list32 {
            get {
                object obj = ResourceManager.GetObject("abc_list32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ABC1_list32 {
            get {
                object obj = ResourceManager.GetObject("ABC1_list32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string afdMainFanctionIFA {
            get {
                return ResourceManager.GetString("afdMainFanctionIFA", resourceCulture);
            }
        }
        
        internal static string afdMainFanctionIFP {
            get {
                return ResourceManager.GetString("afdMainFanctionIFP", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap arrow_redo {
            get {
                object obj = ResourceManager.GetObject("arrow_redo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_undo {
            get {
                object obj = ResourceManager.GetObject("arrow_undo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrowdown {
            get {
                object obj = ResourceManager.GetObject("arrowdown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrowup {
            get {
                object obj = ResourceManager.GetObject("arrowup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap background_blue {
            get {
                object obj = ResourceManager.GetObject("background-blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bold16 {
            get {
                object obj = ResourceManager.GetObject("bold16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bold24 {
            get {
                object obj = ResourceManager.GetObject("bold24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cellalignbottomcentered {
            get {
                object obj = ResourceManager.GetObject("cellalignbottomcentered", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cellalignbottomjustified {
            get {
                object obj = ResourceManager.GetObject("cellalignbottomjustified", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cellalignbottomleft {
            get {
                object obj = ResourceManager.GetObject("cellalignbottomleft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cellalignbottomright {
            get {
                object obj = ResourceManager.GetObject("cellalignbottomright", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cellalignmiddlecentered {
            get {
                object obj = ResourceManager.GetObject("cellalignmiddlecentered", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cellalignmiddlejustified {
            get {
                object obj = ResourceManager.GetObject("cellalignmiddlejustified", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cellalignmiddleleft {
            get {
                object obj = ResourceManager.GetObject("cellalignmiddleleft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cellalignmiddleleft1 {
            get {
                object obj = ResourceManager.GetObject("cellalignmiddleleft1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cellalignmiddleright {
            get {
                object obj = ResourceManager.GetObject("cellalignmiddleright", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cellaligntopcentered {
            get {
                object obj = ResourceManager.GetObject("cellaligntopcentered", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cellaligntopjustified {
            get {
                object obj = ResourceManager.GetObject("cellaligntopjustified", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cellaligntopleft {
            get {
                object obj = ResourceManager.GetObject("cellaligntopleft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cellaligntopright {
            get {
                object obj = ResourceManager.GetObject("cellaligntopright", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap chatgpt32 {
            get {
                object obj = ResourceManager.GetObject("chatgpt32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap check {
            get {
                object obj = ResourceManager.GetObject("check", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ClosePreviewHS {
            get {
                object obj = ResourceManager.GetObject("ClosePreviewHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap closewin {
            get {
                object obj = ResourceManager.GetObject("closewin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap colinsertleft {
            get {
                object obj = ResourceManager.GetObject("colinsertleft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap colinsertright {
            get {
                object obj = ResourceManager.GetObject("colinsertright", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap color_font {
            get {
                object obj = ResourceManager.GetObject("color_font", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Color_linecolor {
            get {
                object obj = ResourceManager.GetObject("Color_linecolor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Control_Splitter {
            get {
                object obj = ResourceManager.GetObject("Control_Splitter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap copy {
            get {
                object obj = ResourceManager.GetObject("copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap copy16 {
            get {
                object obj = ResourceManager.GetObject("copy16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cursor32 {
            get {
                object obj = ResourceManager.GetObject("cursor32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cut {
            get {
                object obj = ResourceManager.GetObject("cut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cut1 {
            get {
                object obj = ResourceManager.GetObject("cut1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap delete {
            get {
                object obj = ResourceManager.GetObject("delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap deletesmall {
            get {
                object obj = ResourceManager.GetObject("deletesmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap deletetable {
            get {
                object obj = ResourceManager.GetObject("deletetable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap deletetable32 {
            get {
                object obj = ResourceManager.GetObject("deletetable32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap deletetablecell {
            get {
                object obj = ResourceManager.GetObject("deletetablecell", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap deletetablecol {
            get {
                object obj = ResourceManager.GetObject("deletetablecol", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap deletetablerow {
            get {
                object obj = ResourceManager.GetObject("deletetablerow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string dgrEditFormTitle {
            get {
                return ResourceManager.GetString("dgrEditFormTitle", resourceCulture);
            }
        }
        
        internal static string dgrFormDefaultName {
            get {
                return ResourceManager.GetString("dgrFormDefaultName", resourceCulture);
            }
        }
        
        internal static string dgrNewFormTitle {
            get {
                return ResourceManager.GetString("dgrNewFormTitle", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap diagram16 {
            get {
                object obj = ResourceManager.GetObject("diagram16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap diagram32 {
            get {
                object obj = ResourceManager.GetObject("diagram32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string directionRefineAvailable {
            get {
                return ResourceManager.GetString("directionRefineAvailable", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap disk {
            get {
                object obj = ResourceManager.GetObject("disk", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string dlgPfCaption {
            get {
                return ResourceManager.GetString("dlgPfCaption", resourceCulture);
            }
        }
        
        internal static string dlgPfFilter {
            get {
                return ResourceManager.GetString("dlgPfFilter", resourceCulture);
            }
        }
        
        internal static string dlgSelectProject {
            get {
                return ResourceManager.GetString("dlgSelectProject", resourceCulture);
            }
        }
        
        internal static string dlgSubmitItems {
            get {
                return ResourceManager.GetString("dlgSubmitItems", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap document32 {
            get {
                object obj = ResourceManager.GetObject("document32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap download_FTP_00 {
            get {
                object obj = ResourceManager.GetObject("download_FTP_00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap edit32 {
            get {
                object obj = ResourceManager.GetObject("edit32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string errBrowser {
            get {
                return ResourceManager.GetString("errBrowser", resourceCulture);
            }
        }
        
        internal static string errSaveReportCaption {
            get {
                return ResourceManager.GetString("errSaveReportCaption", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap exit32 {
            get {
                object obj = ResourceManager.GetObject("exit32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string exportCompletedHTML {
            get {
                return ResourceManager.GetString("exportCompletedHTML", resourceCulture);
            }
        }
        
        internal static string exportCompletedRTF {
            get {
                return ResourceManager.GetString("exportCompletedRTF", resourceCulture);
            }
        }
        
        internal static string exportConverHTML {
            get {
                return ResourceManager.GetString("exportConverHTML", resourceCulture);
            }
        }
        
        internal static string exportConvertRTF {
            get {
                return ResourceManager.GetString("exportConvertRTF", resourceCulture);
            }
        }
        
        internal static string exportStartHTML {
            get {
                return ResourceManager.GetString("exportStartHTML", resourceCulture);
            }
        }
        
        internal static string exportStartRTF {
            get {
                return ResourceManager.GetString("exportStartRTF", resourceCulture);
            }
        }
        
        internal static string exportValidateHTML {
            get {
                return ResourceManager.GetString("exportValidateHTML", resourceCulture);
            }
        }
        
        internal static string exportValidateRTF {
            get {
                return ResourceManager.GetString("exportValidateRTF", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap filldown16 {
            get {
                object obj = ResourceManager.GetObject("filldown16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap fillup16 {
            get {
                object obj = ResourceManager.GetObject("fillup16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap find {
            get {
                object obj = ResourceManager.GetObject("find", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap find32 {
            get {
                object obj = ResourceManager.GetObject("find32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap folder_page_white {
            get {
                object obj = ResourceManager.GetObject("folder_page_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap folder20 {
            get {
                object obj = ResourceManager.GetObject("folder20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap fontcolor16 {
            get {
                object obj = ResourceManager.GetObject("fontcolor16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap fontcolor161 {
            get {
                object obj = ResourceManager.GetObject("fontcolor161", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap fontsizedecrease16 {
            get {
                object obj = ResourceManager.GetObject("fontsizedecrease16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap fontsizeincrease16 {
            get {
                object obj = ResourceManager.GetObject("fontsizeincrease16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string frmHyperLinkBtnModeOK {
            get {
                return ResourceManager.GetString("frmHyperLinkBtnModeOK", resourceCulture);
            }
        }
        
        internal static string frmHyperLinkBtnModeUpdate {
            get {
                return ResourceManager.GetString("frmHyperLinkBtnModeUpdate", resourceCulture);
            }
        }
        
        internal static string frmStartMore {
            get {
                return ResourceManager.GetString("frmStartMore", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap gear {
            get {
                object obj = ResourceManager.GetObject("gear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap graph {
            get {
                object obj = ResourceManager.GetObject("graph", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap gridlines32 {
            get {
                object obj = ResourceManager.GetObject("gridlines32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap help {
            get {
                object obj = ResourceManager.GetObject("help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Help_48x48_72 {
            get {
                object obj = ResourceManager.GetObject("Help_48x48_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap help1 {
            get {
                object obj = ResourceManager.GetObject("help1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap hilight16 {
            get {
                object obj = ResourceManager.GetObject("hilight16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hyperlink {
            get {
                object obj = ResourceManager.GetObject("Hyperlink", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap hyperlink32 {
            get {
                object obj = ResourceManager.GetObject("hyperlink32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ibsisq {
            get {
                object obj = ResourceManager.GetObject("ibsisq", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ibsisq1 {
            get {
                object obj = ResourceManager.GetObject("ibsisq1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap idea_16x16 {
            get {
                object obj = ResourceManager.GetObject("idea_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap image_add {
            get {
                object obj = ResourceManager.GetObject("image_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap image_add_char {
            get {
                object obj = ResourceManager.GetObject("image_add_char", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap image32 {
            get {
                object obj = ResourceManager.GetObject("image32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images32 {
            get {
                object obj = ResourceManager.GetObject("images32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Indent {
            get {
                object obj = ResourceManager.GetObject("Indent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap indentdecrease161 {
            get {
                object obj = ResourceManager.GetObject("indentdecrease161", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap indentincrease16 {
            get {
                object obj = ResourceManager.GetObject("indentincrease16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon index {
            get {
                object obj = ResourceManager.GetObject("index", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string infLicenseStatus {
            get {
                return ResourceManager.GetString("infLicenseStatus", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap info {
            get {
                object obj = ResourceManager.GetObject("info", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Info32 {
            get {
                object obj = ResourceManager.GetObject("Info32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string InnGuide {
            get {
                return ResourceManager.GetString("InnGuide", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap invisiblechars16 {
            get {
                object obj = ResourceManager.GetObject("invisiblechars16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap isq {
            get {
                object obj = ResourceManager.GetObject("isq", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap isqbold {
            get {
                object obj = ResourceManager.GetObject("isqbold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap isqbulletedlist32 {
            get {
                object obj = ResourceManager.GetObject("isqbulletedlist32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap isqcenter32 {
            get {
                object obj = ResourceManager.GetObject("isqcenter32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap isqindent32 {
            get {
                object obj = ResourceManager.GetObject("isqindent32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap isqitalic {
            get {
                object obj = ResourceManager.GetObject("isqitalic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap isqredo32 {
            get {
                object obj = ResourceManager.GetObject("isqredo32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap isqundo32 {
            get {
                object obj = ResourceManager.GetObject("isqundo32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap italic16 {
            get {
                object obj = ResourceManager.GetObject("italic16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap italic20 {
            get {
                object obj = ResourceManager.GetObject("italic20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ITRIZ {
            get {
                return ResourceManager.GetString("ITRIZ", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap iwb4 {
            get {
                object obj = ResourceManager.GetObject("iwb4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap landscape16 {
            get {
                object obj = ResourceManager.GetObject("landscape16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap lightbulb {
            get {
                object obj = ResourceManager.GetObject("lightbulb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap line {
            get {
                object obj = ResourceManager.GetObject("line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap listarrow32 {
            get {
                object obj = ResourceManager.GetObject("listarrow32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap listasterisk32 {
            get {
                object obj = ResourceManager.GetObject("listasterisk32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap listdash32 {
            get {
                object obj = ResourceManager.GetObject("listdash32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap listdiamond32 {
            get {
                object obj = ResourceManager.GetObject("listdiamond32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap listdisc32 {
            get {
                object obj = ResourceManager.GetObject("listdisc32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap matrix32 {
            get {
                object obj = ResourceManager.GetObject("matrix32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mergecells32 {
            get {
                object obj = ResourceManager.GetObject("mergecells32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Minus {
            get {
                object obj = ResourceManager.GetObject("Minus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MoveFirst {
            get {
                object obj = ResourceManager.GetObject("MoveFirst", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MoveLast {
            get {
                object obj = ResourceManager.GetObject("MoveLast", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MoveNext {
            get {
                object obj = ResourceManager.GetObject("MoveNext", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MovePrevious {
            get {
                object obj = ResourceManager.GetObject("MovePrevious", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string msgCheckLicense {
            get {
                return ResourceManager.GetString("msgCheckLicense", resourceCulture);
            }
        }
        
        internal static string msgClipboardEmpty {
            get {
                return ResourceManager.GetString("msgClipboardEmpty", resourceCulture);
            }
        }
        
        internal static string msgClipboardImgFormat {
            get {
                return ResourceManager.GetString("msgClipboardImgFormat", resourceCulture);
            }
        }
        
        internal static string msgErrBigFile {
            get {
                return ResourceManager.GetString("msgErrBigFile", resourceCulture);
            }
        }
        
        internal static string msgErrDgrLoadCaption {
            get {
                return ResourceManager.GetString("msgErrDgrLoadCaption", resourceCulture);
            }
        }
        
        internal static string msgErrIndex1 {
            get {
                return ResourceManager.GetString("msgErrIndex1", resourceCulture);
            }
        }
        
        internal static string msgErrIndex2 {
            get {
                return ResourceManager.GetString("msgErrIndex2", resourceCulture);
            }
        }
        
        internal static string msgErrInsrtImg {
            get {
                return ResourceManager.GetString("msgErrInsrtImg", resourceCulture);
            }
        }
        
        internal static string msgErrInsTableCaption {
            get {
                return ResourceManager.GetString("msgErrInsTableCaption", resourceCulture);
            }
        }
        
        internal static string msgErrLoad {
            get {
                return ResourceManager.GetString("msgErrLoad", resourceCulture);
            }
        }
        
        internal static string msgErrOpenHyperlinkCaption {
            get {
                return ResourceManager.GetString("msgErrOpenHyperlinkCaption", resourceCulture);
            }
        }
        
        internal static string msgErrSave {
            get {
                return ResourceManager.GetString("msgErrSave", resourceCulture);
            }
        }
        
        internal static string msgImgVerification {
            get {
                return ResourceManager.GetString("msgImgVerification", resourceCulture);
            }
        }
        
        internal static string msgNavCaption {
            get {
                return ResourceManager.GetString("msgNavCaption", resourceCulture);
            }
        }
        
        internal static string msgNavNotFound {
            get {
                return ResourceManager.GetString("msgNavNotFound", resourceCulture);
            }
        }
        
        internal static string msgPaste {
            get {
                return ResourceManager.GetString("msgPaste", resourceCulture);
            }
        }
        
        internal static string msgPasteCaption {
            get {
                return ResourceManager.GetString("msgPasteCaption", resourceCulture);
            }
        }
        
        internal static string msgProcImg {
            get {
                return ResourceManager.GetString("msgProcImg", resourceCulture);
            }
        }
        
        internal static string msgProcImgLoaded {
            get {
                return ResourceManager.GetString("msgProcImgLoaded", resourceCulture);
            }
        }
        
        internal static string msgSaveChange {
            get {
                return ResourceManager.GetString("msgSaveChange", resourceCulture);
            }
        }
        
        internal static string msgSaveDlg1 {
            get {
                return ResourceManager.GetString("msgSaveDlg1", resourceCulture);
            }
        }
        
        internal static string msgSaveDlg2 {
            get {
                return ResourceManager.GetString("msgSaveDlg2", resourceCulture);
            }
        }
        
        internal static string msgSearch {
            get {
                return ResourceManager.GetString("msgSearch", resourceCulture);
            }
        }
        
        internal static string msgSelectCTRLQDgr1 {
            get {
                return ResourceManager.GetString("msgSelectCTRLQDgr1", resourceCulture);
            }
        }
        
        internal static string msgSelectCTRLQDgr2 {
            get {
                return ResourceManager.GetString("msgSelectCTRLQDgr2", resourceCulture);
            }
        }
        
        internal static string msgSubmitDlg1 {
            get {
                return ResourceManager.GetString("msgSubmitDlg1", resourceCulture);
            }
        }
        
        internal static string msgSubmitDlg2 {
            get {
                return ResourceManager.GetString("msgSubmitDlg2", resourceCulture);
            }
        }
        
        internal static string msgSubmitDlgCaption {
            get {
                return ResourceManager.GetString("msgSubmitDlgCaption", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap newdocument32 {
            get {
                object obj = ResourceManager.GetObject("newdocument32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap none32 {
            get {
                object obj = ResourceManager.GetObject("none32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap numbered_list32 {
            get {
                object obj = ResourceManager.GetObject("numbered_list32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap open16 {
            get {
                object obj = ResourceManager.GetObject("open16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap open32 {
            get {
                object obj = ResourceManager.GetObject("open32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Options {
            get {
                object obj = ResourceManager.GetObject("Options", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap options16_1 {
            get {
                object obj = ResourceManager.GetObject("options16-1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap orderedlist16 {
            get {
                object obj = ResourceManager.GetObject("orderedlist16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap orientation32 {
            get {
                object obj = ResourceManager.GetObject("orientation32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Outdent {
            get {
                object obj = ResourceManager.GetObject("Outdent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap page_break {
            get {
                object obj = ResourceManager.GetObject("page_break", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap page_white {
            get {
                object obj = ResourceManager.GetObject("page_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap page_white_copy {
            get {
                object obj = ResourceManager.GetObject("page_white_copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap page_white_magnify {
            get {
                object obj = ResourceManager.GetObject("page_white_magnify", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap page32 {
            get {
                object obj = ResourceManager.GetObject("page32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pageorientation32 {
            get {
                object obj = ResourceManager.GetObject("pageorientation32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap paint {
            get {
                object obj = ResourceManager.GetObject("paint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static byte[] painter {
            get {
                object obj = ResourceManager.GetObject("painter", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static System.Drawing.Bitmap paste {
            get {
                object obj = ResourceManager.GetObject("paste", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap paste_plain {
            get {
                object obj = ResourceManager.GetObject("paste_plain", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap paste1 {
            get {
                object obj = ResourceManager.GetObject("paste1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap paste32 {
            get {
                object obj = ResourceManager.GetObject("paste32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pf {
            get {
                object obj = ResourceManager.GetObject("pf", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string pfCut {
            get {
                return ResourceManager.GetString("pfCut", resourceCulture);
            }
        }
        
        internal static string pfDelete {
            get {
                return ResourceManager.GetString("pfDelete", resourceCulture);
            }
        }
        
        internal static string pfDelQustion1 {
            get {
                return ResourceManager.GetString("pfDelQustion1", resourceCulture);
            }
        }
        
        internal static string pfDelQustion2 {
            get {
                return ResourceManager.GetString("pfDelQustion2", resourceCulture);
            }
        }
        
        internal static string pfSubmitBefore {
            get {
                return ResourceManager.GetString("pfSubmitBefore", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap PictureBox {
            get {
                object obj = ResourceManager.GetObject("PictureBox", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Plus {
            get {
                object obj = ResourceManager.GetObject("Plus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PortraitHS {
            get {
                object obj = ResourceManager.GetObject("PortraitHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PortraitToLandscapeView {
            get {
                object obj = ResourceManager.GetObject("PortraitToLandscapeView", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap prepare32 {
            get {
                object obj = ResourceManager.GetObject("prepare32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap print32 {
            get {
                object obj = ResourceManager.GetObject("print32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap printer {
            get {
                object obj = ResourceManager.GetObject("printer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap printlayout32 {
            get {
                object obj = ResourceManager.GetObject("printlayout32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap protect {
            get {
                object obj = ResourceManager.GetObject("protect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap protect_16 {
            get {
                object obj = ResourceManager.GetObject("protect_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap redo1 {
            get {
                object obj = ResourceManager.GetObject("redo1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap refresh32 {
            get {
                object obj = ResourceManager.GetObject("refresh32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RefreshDocView {
            get {
                object obj = ResourceManager.GetObject("RefreshDocView", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rename16 {
            get {
                object obj = ResourceManager.GetObject("rename16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap replace16 {
            get {
                object obj = ResourceManager.GetObject("replace16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap report {
            get {
                object obj = ResourceManager.GetObject("report", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string reportIdeaName {
            get {
                return ResourceManager.GetString("reportIdeaName", resourceCulture);
            }
        }
        
        internal static string reportName {
            get {
                return ResourceManager.GetString("reportName", resourceCulture);
            }
        }
        
        internal static string ribDescExportHtml {
            get {
                return ResourceManager.GetString("ribDescExportHtml", resourceCulture);
            }
        }
        
        internal static string ribDescExportRtf {
            get {
                return ResourceManager.GetString("ribDescExportRtf", resourceCulture);
            }
        }
        
        internal static string ribDescPrint {
            get {
                return ResourceManager.GetString("ribDescPrint", resourceCulture);
            }
        }
        
        internal static string ribDescPrintPageSetup {
            get {
                return ResourceManager.GetString("ribDescPrintPageSetup", resourceCulture);
            }
        }
        
        internal static string ribDescPrintPreview {
            get {
                return ResourceManager.GetString("ribDescPrintPreview", resourceCulture);
            }
        }
        
        internal static string ribOrbButton {
            get {
                return ResourceManager.GetString("ribOrbButton", resourceCulture);
            }
        }
        
        internal static string ribOrbNewItem {
            get {
                return ResourceManager.GetString("ribOrbNewItem", resourceCulture);
            }
        }
        
        internal static string ribTabHomeToolTipTextPainter {
            get {
                return ResourceManager.GetString("ribTabHomeToolTipTextPainter", resourceCulture);
            }
        }
        
        internal static string ribTabHomeToolTipTextPaste {
            get {
                return ResourceManager.GetString("ribTabHomeToolTipTextPaste", resourceCulture);
            }
        }
        
        internal static string ribTabHomeTooltipTitleBold {
            get {
                return ResourceManager.GetString("ribTabHomeTooltipTitleBold", resourceCulture);
            }
        }
        
        internal static string ribTabHomeToolTipTitleBullet {
            get {
                return ResourceManager.GetString("ribTabHomeToolTipTitleBullet", resourceCulture);
            }
        }
        
        internal static string ribTabHomeToolTipTitleCenter {
            get {
                return ResourceManager.GetString("ribTabHomeToolTipTitleCenter", resourceCulture);
            }
        }
        
        internal static string ribTabHomeToolTipTitleCopy {
            get {
                return ResourceManager.GetString("ribTabHomeToolTipTitleCopy", resourceCulture);
            }
        }
        
        internal static string ribTabHomeToolTipTitleCut {
            get {
                return ResourceManager.GetString("ribTabHomeToolTipTitleCut", resourceCulture);
            }
        }
        
        internal static string ribTabHomeToolTipTitleIndent {
            get {
                return ResourceManager.GetString("ribTabHomeToolTipTitleIndent", resourceCulture);
            }
        }
        
        internal static string ribTabHomeTooltipTitleItalic {
            get {
                return ResourceManager.GetString("ribTabHomeTooltipTitleItalic", resourceCulture);
            }
        }
        
        internal static string ribTabHomeToolTipTitleNumber {
            get {
                return ResourceManager.GetString("ribTabHomeToolTipTitleNumber", resourceCulture);
            }
        }
        
        internal static string ribTabHomeToolTipTitlePaste {
            get {
                return ResourceManager.GetString("ribTabHomeToolTipTitlePaste", resourceCulture);
            }
        }
        
        internal static string ribTabHomeTooltipTitleStrike {
            get {
                return ResourceManager.GetString("ribTabHomeTooltipTitleStrike", resourceCulture);
            }
        }
        
        internal static string ribTabHomeTooltipTitleSubscript {
            get {
                return ResourceManager.GetString("ribTabHomeTooltipTitleSubscript", resourceCulture);
            }
        }
        
        internal static string ribTabHomeTooltipTitleSuperscript {
            get {
                return ResourceManager.GetString("ribTabHomeTooltipTitleSuperscript", resourceCulture);
            }
        }
        
        internal static string ribTabHomeTooltipTitleUnderline {
            get {
                return ResourceManager.GetString("ribTabHomeTooltipTitleUnderline", resourceCulture);
            }
        }
        
        internal static string ribTabIWBGroupName {
            get {
                return ResourceManager.GetString("ribTabIWBGroupName", resourceCulture);
            }
        }
        
        internal static string ribTabObjects {
            get {
                return ResourceManager.GetString("ribTabObjects", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap rowinsertabove32 {
            get {
                object obj = ResourceManager.GetObject("rowinsertabove32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rowinsertbelow {
            get {
                object obj = ResourceManager.GetObject("rowinsertbelow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ruler {
            get {
                object obj = ResourceManager.GetObject("ruler", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap save16 {
            get {
                object obj = ResourceManager.GetObject("save16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap save32 {
            get {
                object obj = ResourceManager.GetObject("save32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap saveas32 {
            get {
                object obj = ResourceManager.GetObject("saveas32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap savetext32 {
            get {
                object obj = ResourceManager.GetObject("savetext32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string searchIndexReady {
            get {
                return ResourceManager.GetString("searchIndexReady", resourceCulture);
            }
        }
        
        internal static string searchIndexRebuild {
            get {
                return ResourceManager.GetString("searchIndexRebuild", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap select16 {
            get {
                object obj = ResourceManager.GetObject("select16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selectcell16 {
            get {
                object obj = ResourceManager.GetObject("selectcell16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selectcell32 {
            get {
                object obj = ResourceManager.GetObject("selectcell32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selecttable {
            get {
                object obj = ResourceManager.GetObject("selecttable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selecttablecol {
            get {
                object obj = ResourceManager.GetObject("selecttablecol", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selecttablerow {
            get {
                object obj = ResourceManager.GetObject("selecttablerow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings {
            get {
                object obj = ResourceManager.GetObject("settings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sortdown24 {
            get {
                object obj = ResourceManager.GetObject("sortdown24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap splitcells32 {
            get {
                object obj = ResourceManager.GetObject("splitcells32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap splittable32 {
            get {
                object obj = ResourceManager.GetObject("splittable32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap splittableabove {
            get {
                object obj = ResourceManager.GetObject("splittableabove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap splittablebelow {
            get {
                object obj = ResourceManager.GetObject("splittablebelow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap status_anim {
            get {
                object obj = ResourceManager.GetObject("status_anim", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string statusHyperlink {
            get {
                return ResourceManager.GetString("statusHyperlink", resourceCulture);
            }
        }
        
        internal static string statusLicenseDays {
            get {
                return ResourceManager.GetString("statusLicenseDays", resourceCulture);
            }
        }
        
        internal static string statusTypeDiagram {
            get {
                return ResourceManager.GetString("statusTypeDiagram", resourceCulture);
            }
        }
        
        internal static string statusTypeDirection {
            get {
                return ResourceManager.GetString("statusTypeDirection", resourceCulture);
            }
        }
        
        internal static string statusTypeDirectionRefine {
            get {
                return ResourceManager.GetString("statusTypeDirectionRefine", resourceCulture);
            }
        }
        
        internal static string statusTypeIdea {
            get {
                return ResourceManager.GetString("statusTypeIdea", resourceCulture);
            }
        }
        
        internal static string statusTypeTopic {
            get {
                return ResourceManager.GetString("statusTypeTopic", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap strikethru16 {
            get {
                object obj = ResourceManager.GetObject("strikethru16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap structdoc32 {
            get {
                object obj = ResourceManager.GetObject("structdoc32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap stylechange32 {
            get {
                object obj = ResourceManager.GetObject("stylechange32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap subindex16 {
            get {
                object obj = ResourceManager.GetObject("subindex16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string submitAny {
            get {
                return ResourceManager.GetString("submitAny", resourceCulture);
            }
        }
        
        internal static string SubTasks {
            get {
                return ResourceManager.GetString("SubTasks", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap superindex16 {
            get {
                object obj = ResourceManager.GetObject("superindex16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap table {
            get {
                object obj = ResourceManager.GetObject("table", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap table32 {
            get {
                object obj = ResourceManager.GetObject("table32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tableproperties32 {
            get {
                object obj = ResourceManager.GetObject("tableproperties32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap test {
            get {
                object obj = ResourceManager.GetObject("test", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap textaligncenter16 {
            get {
                object obj = ResourceManager.GetObject("textaligncenter16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap textalignjustify16 {
            get {
                object obj = ResourceManager.GetObject("textalignjustify16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap textalignleft16 {
            get {
                object obj = ResourceManager.GetObject("textalignleft16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap textalignright16 {
            get {
                object obj = ResourceManager.GetObject("textalignright16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThumbnailView {
            get {
                object obj = ResourceManager.GetObject("ThumbnailView", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tick {
            get {
                object obj = ResourceManager.GetObject("tick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Tools {
            get {
                return ResourceManager.GetString("Tools", resourceCulture);
            }
        }
        
        internal static string toolTipCheckUpdate {
            get {
                return ResourceManager.GetString("toolTipCheckUpdate", resourceCulture);
            }
        }
        
        internal static string toolTipExpRibbon {
            get {
                return ResourceManager.GetString("toolTipExpRibbon", resourceCulture);
            }
        }
        
        internal static string toolTipHelpRibbon {
            get {
                return ResourceManager.GetString("toolTipHelpRibbon", resourceCulture);
            }
        }
        
        internal static string toolTipMinRibbon {
            get {
                return ResourceManager.GetString("toolTipMinRibbon", resourceCulture);
            }
        }
        
        internal static string topicFormMsgCreate {
            get {
                return ResourceManager.GetString("topicFormMsgCreate", resourceCulture);
            }
        }
        
        internal static string topicFormMsgRemove {
            get {
                return ResourceManager.GetString("topicFormMsgRemove", resourceCulture);
            }
        }
        
        internal static string topicFormMsgTitleUpdate {
            get {
                return ResourceManager.GetString("topicFormMsgTitleUpdate", resourceCulture);
            }
        }
        
        internal static string topicFormMsgTltleCreate {
            get {
                return ResourceManager.GetString("topicFormMsgTltleCreate", resourceCulture);
            }
        }
        
        internal static string topicFormMsgUpdate {
            get {
                return ResourceManager.GetString("topicFormMsgUpdate", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap tree {
            get {
                object obj = ResourceManager.GetObject("tree", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tree1 {
            get {
                object obj = ResourceManager.GetObject("tree1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string txtContentMenuCopyTextToDiagamTemplate {
            get {
                return ResourceManager.GetString("txtContentMenuCopyTextToDiagamTemplate", resourceCulture);
            }
        }
        
        internal static string txtContextMenuCopyTextToDiagam {
            get {
                return ResourceManager.GetString("txtContextMenuCopyTextToDiagam", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap uncheck {
            get {
                object obj = ResourceManager.GetObject("uncheck", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap underline16 {
            get {
                object obj = ResourceManager.GetObject("underline16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap underline24 {
            get {
                object obj = ResourceManager.GetObject("underline24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap undo1 {
            get {
                object obj = ResourceManager.GetObject("undo1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap undo16 {
            get {
                object obj = ResourceManager.GetObject("undo16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap unorderedlist16 {
            get {
                object obj = ResourceManager.GetObject("unorderedlist16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string validateDeactivation {
            get {
                return ResourceManager.GetString("validateDeactivation", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap warning32 {
            get {
                object obj = ResourceManager.GetObject("warning32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon Web_HTML {
            get {
                object obj = ResourceManager.GetObject("Web_HTML", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string wzMsgPfListNoDiagrams {
            get {
                return ResourceManager.GetString("wzMsgPfListNoDiagrams", resourceCulture);
            }
        }
        
        internal static string wzMsgReviewListHeaderEmpty {
            get {
                return ResourceManager.GetString("wzMsgReviewListHeaderEmpty", resourceCulture);
            }
        }
        
        internal static string wzMsgReviewListHeaderNoEmpty {
            get {
                return ResourceManager.GetString("wzMsgReviewListHeaderNoEmpty", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap zoom32 {
            get {
                object obj = ResourceManager.GetObject("zoom32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap zoomin {
            get {
                object obj = ResourceManager.GetObject("zoomin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap zoomout {
            get {
                object obj = ResourceManager.GetObject("zoomout", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
