/*
 * Exposes the assembly's embedded string resources as 369 static read-only string properties, one
 * for each resource key, so forms and controls can ask for a caption by member name instead of by
 * literal key. Every property goes through the lazily created ResourceManager and the shared
 * resourceCulture field, so a single assignment to Culture changes the language of every later
 * read anywhere in the program. Each read does a fresh lookup and nothing is stored here, so text
 * already copied into a control stays as it was when Culture changes later. A key missing from the
 * resources gives null at run time rather than a build error.
 */
namespace DigiPrint3 {
    /// <summary>
    /// DebuggerNonUserCode makes the debugger step over these accessors under Just My Code, so
    /// stepping into a caption read lands back in the caller. The GeneratedCode attribute below
    /// names the StronglyTypedResourceBuilder, which rebuilds this whole class from the matching
    /// .resx file. Key additions and text changes therefore belong in that resource file, with this
    /// class kept in step with it. The class is never instantiated for data; every member is
    /// static.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class UIString {
        
        /// <summary>
        /// Caches the single ResourceManager. It is null until the ResourceManager getter first
        /// runs and then holds the instance that every string property reads through, so the
        /// embedded resources are located once rather than on each lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture passed to every GetString call. It starts as null, and with null the
        /// ResourceManager falls back to the CurrentUICulture of the calling thread, so by default
        /// the text follows the UI culture of whichever thread reads a property. Because the field
        /// is static, setting it through Culture overrides the thread culture for all properties
        /// and all threads at once.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor is internal and empty, and the class has no instance members, so an
        /// instance would give access to nothing. All use goes through the static properties.
        /// SuppressMessage silences code analysis rule CA1811, which flags non-public code that has
        /// no callers.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UIString() {
        }
        
        /// <summary>
        /// EditorBrowsable Advanced hides this member from IntelliSense when advanced members are
        /// filtered out, but it stays callable. Code that needs a key chosen at run time, or
        /// GetObject for a non-string resource, can use this manager directly instead of the named
        /// properties.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Creates the manager on first use. ReferenceEquals is a plain reference test
                // against null that no overloaded equality operator can change. After the first
                // call this test is false every time, so no second manager is built.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name DigiPrint3.UIString makes the manager look for the embedded
                    // resource DigiPrint3.UIString.resources in this class's assembly, and for the
                    // same name in culture-specific satellite assemblies. If the namespace, the
                    // class or the .resx file is renamed without the others, construction still
                    // succeeds. Lookups then throw MissingManifestResourceException on the first
                    // read, because no neutral resources are found.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DigiPrint3.UIString", typeof(UIString).Assembly);
                    // Building the manager in a local first and then assigning it means the static
                    // field only ever holds null or a fully constructed instance.
                    resourceMan = temp;
                }
                // Returns the cached manager. Every string property calls this getter, so the
                // first caption read anywhere in the program is what triggers creation.
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Read and write access to resourceCulture, also hidden from the basic IntelliSense list.
        /// To show captions in a chosen language, assign a CultureInfo here before forms read their
        /// strings; strings already read keep the old language until they are read again. Assigning
        /// null restores the thread-culture fallback. Example: with Culture set to fr-FR, a read of
        /// dlgAbout looks in the fr-FR satellite resources, then in fr, then in the neutral
        /// resources of the main assembly, and returns the first match.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                // No check is made on the value. Any CultureInfo is accepted, including one with
                // no satellite resources, and its lookups simply fall through to the parent
                // culture and then to the neutral text.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Every string property below has the same shape: GetString with the property's own name
        /// as the key and the shared resourceCulture. The property name and the resource key must
        /// therefore stay identical; renaming one without the other gives null at run time, not a
        /// compile error. GetString throws InvalidOperationException if the entry exists but holds
        /// something other than a string. This group has the bare key dlgAbout plus seven keys that
        /// add an underscore and a further name.
        /// </summary>
        internal static string dlgAbout {
            get {
                // Nothing is cached at this level; each read calls GetString again. The
                // ResourceManager keeps its own per-culture cache of loaded resource sets, so
                // repeated reads do not reload the resources.
                return ResourceManager.GetString("dlgAbout", resourceCulture);
            }
        }
        
        /// <summary>
        /// Lookup is an exact match on the whole key string. Unless IgnoreCase is turned on for the
        /// manager, case matters, so dlgAbout_btnclose would not find this entry.
        /// </summary>
        internal static string dlgAbout_btnClose {
            get {
                return ResourceManager.GetString("dlgAbout_btnClose", resourceCulture);
            }
        }
        
        internal static string dlgAbout_lblCopyRtCap {
            get {
                return ResourceManager.GetString("dlgAbout_lblCopyRtCap", resourceCulture);
            }
        }
        
        internal static string dlgAbout_lblEmailCap {
            get {
                return ResourceManager.GetString("dlgAbout_lblEmailCap", resourceCulture);
            }
        }
        
        internal static string dlgAbout_lblOrgCap {
            get {
                return ResourceManager.GetString("dlgAbout_lblOrgCap", resourceCulture);
            }
        }
        
        internal static string dlgAbout_lblTelCap {
            get {
                return ResourceManager.GetString("dlgAbout_lblTelCap", resourceCulture);
            }
        }
        
        internal static string dlgAbout_lblVerCap {
            get {
                return ResourceManager.GetString("dlgAbout_lblVerCap", resourceCulture);
            }
        }
        
        internal static string dlgAbout_lblWwwCap {
            get {
                return ResourceManager.GetString("dlgAbout_lblWwwCap", resourceCulture);
            }
        }
        
        /// <summary>
        /// The dlgEopConnect group has the bare key plus ten keys. Some entries here look like
        /// entries elsewhere, such as dlgEopConnect_btnCancel and dlgExcelCAP_btnCancel. Each is
        /// still its own resource entry, so every key needs its own translation, and editing the
        /// text of one leaves the others unchanged.
        /// </summary>
        internal static string dlgEopConnect {
            get {
                return ResourceManager.GetString("dlgEopConnect", resourceCulture);
            }
        }
        
        internal static string dlgEopConnect_btnCancel {
            get {
                return ResourceManager.GetString("dlgEopConnect_btnCancel", resourceCulture);
            }
        }
        
        internal static string dlgEopConnect_btnOK {
            get {
                return ResourceManager.GetString("dlgEopConnect_btnOK", resourceCulture);
            }
        }
        
        /// <summary>
        /// btnReset appears only under this prefix. The other dialog prefixes with btnCancel and
        /// btnOK keys do not have it.
        /// </summary>
        internal static string dlgEopConnect_btnReset {
            get {
                return ResourceManager.GetString("dlgEopConnect_btnReset", resourceCulture);
            }
        }
        
        internal static string dlgEopConnect_gbExistEopUserCap {
            get {
                return ResourceManager.GetString("dlgEopConnect_gbExistEopUserCap", resourceCulture);
            }
        }
        
        internal static string dlgEopConnect_gbNewToEopCap {
            get {
                return ResourceManager.GetString("dlgEopConnect_gbNewToEopCap", resourceCulture);
            }
        }
        
        internal static string dlgEopConnect_lblTblKeyCap {
            get {
                return ResourceManager.GetString("dlgEopConnect_lblTblKeyCap", resourceCulture);
            }
        }
        
        internal static string dlgEopConnect_lblTblKeyRemCap {
            get {
                return ResourceManager.GetString("dlgEopConnect_lblTblKeyRemCap", resourceCulture);
            }
        }
        
        internal static string dlgEopConnect_lklEnlarge {
            get {
                return ResourceManager.GetString("dlgEopConnect_lklEnlarge", resourceCulture);
            }
        }
        
        internal static string dlgEopConnect_lklGoEop {
            get {
                return ResourceManager.GetString("dlgEopConnect_lklGoEop", resourceCulture);
            }
        }
        
        /// <summary>
        /// The digit in tbNewToEop1Cap is part of the key string and must be typed exactly when the
        /// key is used directly through ResourceManager.
        /// </summary>
        internal static string dlgEopConnect_tbNewToEop1Cap {
            get {
                return ResourceManager.GetString("dlgEopConnect_tbNewToEop1Cap", resourceCulture);
            }
        }
        
        /// <summary>
        /// The dlgExcelCAP group has the bare key plus six keys. Properties are listed in ordinal
        /// order of key, not by screen layout. That is why dlgExcelCAP follows dlgEopConnect ('o'
        /// before 'x'), and why lblDspt2Cap comes before lblDsptCap ('2' sorts before 'C'). Look
        /// for a key by its sorted position.
        /// </summary>
        internal static string dlgExcelCAP {
            get {
                return ResourceManager.GetString("dlgExcelCAP", resourceCulture);
            }
        }
        
        internal static string dlgExcelCAP_btnCancel {
            get {
                return ResourceManager.GetString("dlgExcelCAP_btnCancel", resourceCulture);
            }
        }
        
        internal static string dlgExcelCAP_btnOK {
            get {
                return ResourceManager.GetString("dlgExcelCAP_btnOK", resourceCulture);
            }
        }
        
        /// <summary>
        /// btnPaste exists only under dlgExcelCAP. A property read for a key that is not in the
        /// resources returns null, so a caller that copies this text into a control should expect
        /// null if the entry is ever removed.
        /// </summary>
        internal static string dlgExcelCAP_btnPaste {
            get {
                return ResourceManager.GetString("dlgExcelCAP_btnPaste", resourceCulture);
            }
        }
        
        internal static string dlgExcelCAP_lblDspt2Cap {
            get {
                return ResourceManager.GetString("dlgExcelCAP_lblDspt2Cap", resourceCulture);
            }
        }
        
        internal static string dlgExcelCAP_lblDsptCap {
            get {
                return ResourceManager.GetString("dlgExcelCAP_lblDsptCap", resourceCulture);
            }
        }
        
        internal static string dlgExcelCAP_lklEnlarge {
            get {
                return ResourceManager.GetString("dlgExcelCAP_lklEnlarge", resourceCulture);
            }
        }
        
        /// <summary>
        /// The dlgLabelSizes group has 26 keys and, unlike dlgAbout or dlgExcelCAP, no bare key, so
        /// there is no dlgLabelSizes property to read. Text for such a key would first need a
        /// resource entry and a matching property with the same name.
        /// </summary>
        internal static string dlgLabelSizes_btnAutoCalCol {
            get {
                return ResourceManager.GetString("dlgLabelSizes_btnAutoCalCol", resourceCulture);
            }
        }
        
        internal static string dlgLabelSizes_btnAutoCalRow {
            get {
                return ResourceManager.GetString("dlgLabelSizes_btnAutoCalRow", resourceCulture);
            }
        }
        
        internal static string dlgLabelSizes_btnCancel {
            get {
                return ResourceManager.GetString("dlgLabelSizes_btnCancel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and btnSavePaper sort between btnCancel and btnOK because ordinal comparison
        /// looks at the character after "btn": 'C' is before 'G' and 'S' sorts after 'O'.
        /// </summary>
        internal static string dlgLabelSizes_btnGetPrinterPaper {
            get {
                return ResourceManager.GetString("dlgLabelSizes_btnGetPrinterPaper", resourceCulture);
            }
        }
        
        internal static string dlgLabelSizes_btnOK {
            get {
                return ResourceManager.GetString("dlgLabelSizes_btnOK", resourceCulture);
            }
        }
        
        internal static string dlgLabelSizes_btnSavePaper {
            get {
                return ResourceManager.GetString("dlgLabelSizes_btnSavePaper", resourceCulture);
            }
        }
        
        internal static string dlgLabelSizes_grbLblDist {
            get {
                return ResourceManager.GetString("dlgLabelSizes_grbLblDist", resourceCulture);
            }
        }
        
        internal static string dlgLabelSizes_grbMargins {
            get {
                return ResourceManager.GetString("dlgLabelSizes_grbMargins", resourceCulture);
            }
        }
        
        internal static string dlgLabelSizes_grbPapSize {
            get {
                return ResourceManager.GetString("dlgLabelSizes_grbPapSize", resourceCulture);
            }
        }
        
        internal static string dlgLabelSizes_grbPsPapMargins {
            get {
                return ResourceManager.GetString("dlgLabelSizes_grbPsPapMargins", resourceCulture);
            }
        }
        
        internal static string dlgLabelSizes_lblHintsCap {
            get {
                return ResourceManager.GetString("dlgLabelSizes_lblHintsCap", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblLblDistHorz and lblLblDistVert are separate entries that differ only in their final
        /// word, so each must exist in every translated resource set. If one is missing there, its
        /// text alone falls back to the neutral language.
        /// </summary>
        internal static string dlgLabelSizes_lblLblDistHorz {
            get {
                return ResourceManager.GetString("dlgLabelSizes_lblLblDistHorz", resourceCulture);
            }
        }
        
        internal static string dlgLabelSizes_lblLblDistVert {
            get {
                return ResourceManager.GetString("dlgLabelSizes_lblLblDistVert", resourceCulture);
            }
        }
        
        internal static string dlgLabelSizes_lblLblSzNumColsCap {
            get {
                return ResourceManager.GetString("dlgLabelSizes_lblLblSzNumColsCap", resourceCulture);
            }
        }
        
        internal static string dlgLabelSizes_lblLblSzNumRowsCap {
            get {
                return ResourceManager.GetString("dlgLabelSizes_lblLblSzNumRowsCap", resourceCulture);
            }
        }
        
        internal static string dlgLabelSizes_lblMrgLeftCap {
            get {
                return ResourceManager.GetString("dlgLabelSizes_lblMrgLeftCap", resourceCulture);
            }
        }
        
        internal static string dlgLabelSizes_lblMrgTopCap {
            get {
                return ResourceManager.GetString("dlgLabelSizes_lblMrgTopCap", resourceCulture);
            }
        }
        
        internal static string dlgLabelSizes_lblPreviewCap {
            get {
                return ResourceManager.GetString("dlgLabelSizes_lblPreviewCap", resourceCulture);
            }
        }
        
        /// <summary>
        /// The seven keys starting with lblPsPap sort among themselves by the characters after that
        /// segment: Heg, MrgBt, MrgLt, MrgRt, MrgTp, Name, Wid.
        /// </summary>
        internal static string dlgLabelSizes_lblPsPapHegCap {
            get {
                return ResourceManager.GetString("dlgLabelSizes_lblPsPapHegCap", resourceCulture);
            }
        }
        
        internal static string dlgLabelSizes_lblPsPapMrgBtCap {
            get {
                return ResourceManager.GetString("dlgLabelSizes_lblPsPapMrgBtCap", resourceCulture);
            }
        }
        
        internal static string dlgLabelSizes_lblPsPapMrgLtCap {
            get {
                return ResourceManager.GetString("dlgLabelSizes_lblPsPapMrgLtCap", resourceCulture);
            }
        }
        
        internal static string dlgLabelSizes_lblPsPapMrgRtCap {
            get {
                return ResourceManager.GetString("dlgLabelSizes_lblPsPapMrgRtCap", resourceCulture);
            }
        }
        
        internal static string dlgLabelSizes_lblPsPapMrgTpCap {
            get {
                return ResourceManager.GetString("dlgLabelSizes_lblPsPapMrgTpCap", resourceCulture);
            }
        }
        
        internal static string dlgLabelSizes_lblPsPapNameCap {
            get {
                return ResourceManager.GetString("dlgLabelSizes_lblPsPapNameCap", resourceCulture);
            }
        }
        
        internal static string dlgLabelSizes_lblPsPapWidCap {
            get {
                return ResourceManager.GetString("dlgLabelSizes_lblPsPapWidCap", resourceCulture);
            }
        }
        
        internal static string dlgLabelSizes_lblTmplNameCap {
            get {
                return ResourceManager.GetString("dlgLabelSizes_lblTmplNameCap", resourceCulture);
            }
        }
        
        /// <summary>
        /// The dlgLocalAddrRec group has the bare key plus seven keys, five of them starting with
        /// btn. The final "Rec" in the prefix is part of every key and has to be reproduced exactly
        /// for direct lookups.
        /// </summary>
        internal static string dlgLocalAddrRec {
            get {
                return ResourceManager.GetString("dlgLocalAddrRec", resourceCulture);
            }
        }
        
        internal static string dlgLocalAddrRec_btnAppendCSV {
            get {
                return ResourceManager.GetString("dlgLocalAddrRec_btnAppendCSV", resourceCulture);
            }
        }
        
        internal static string dlgLocalAddrRec_btnCloseDb {
            get {
                return ResourceManager.GetString("dlgLocalAddrRec_btnCloseDb", resourceCulture);
            }
        }
        
        internal static string dlgLocalAddrRec_btnExit {
            get {
                return ResourceManager.GetString("dlgLocalAddrRec_btnExit", resourceCulture);
            }
        }
        
        internal static string dlgLocalAddrRec_btnLoadDb {
            get {
                return ResourceManager.GetString("dlgLocalAddrRec_btnLoadDb", resourceCulture);
            }
        }
        
        internal static string dlgLocalAddrRec_btnNewDb {
            get {
                return ResourceManager.GetString("dlgLocalAddrRec_btnNewDb", resourceCulture);
            }
        }
        
        internal static string dlgLocalAddrRec_grbContents {
            get {
                return ResourceManager.GetString("dlgLocalAddrRec_grbContents", resourceCulture);
            }
        }
        
        internal static string dlgLocalAddrRec_lblDbFileCap {
            get {
                return ResourceManager.GetString("dlgLocalAddrRec_lblDbFileCap", resourceCulture);
            }
        }
        
        /// <summary>
        /// The dlgPrintOptions2 group has the bare key plus fifteen keys. The trailing 2 belongs to
        /// the prefix itself, so every key in the group starts with dlgPrintOptions2_.
        /// </summary>
        internal static string dlgPrintOptions2 {
            get {
                return ResourceManager.GetString("dlgPrintOptions2", resourceCulture);
            }
        }
        
        internal static string dlgPrintOptions2_btnCancel {
            get {
                return ResourceManager.GetString("dlgPrintOptions2_btnCancel", resourceCulture);
            }
        }
        
        internal static string dlgPrintOptions2_btnPrint {
            get {
                return ResourceManager.GetString("dlgPrintOptions2_btnPrint", resourceCulture);
            }
        }
        
        internal static string dlgPrintOptions2_btnPrtSetup {
            get {
                return ResourceManager.GetString("dlgPrintOptions2_btnPrtSetup", resourceCulture);
            }
        }
        
        /// <summary>
        /// cbPrtBoundary and chkPrtBoundary, a few entries below, are two distinct keys with their
        /// own text. Reading one never returns the other's value.
        /// </summary>
        internal static string dlgPrintOptions2_cbPrtBoundary {
            get {
                return ResourceManager.GetString("dlgPrintOptions2_cbPrtBoundary", resourceCulture);
            }
        }
        
        internal static string dlgPrintOptions2_cbSelAllObs {
            get {
                return ResourceManager.GetString("dlgPrintOptions2_cbSelAllObs", resourceCulture);
            }
        }
        
        internal static string dlgPrintOptions2_chkAdvPrtObs {
            get {
                return ResourceManager.GetString("dlgPrintOptions2_chkAdvPrtObs", resourceCulture);
            }
        }
        
        internal static string dlgPrintOptions2_chkPrtBoundary {
            get {
                return ResourceManager.GetString("dlgPrintOptions2_chkPrtBoundary", resourceCulture);
            }
        }
        
        internal static string dlgPrintOptions2_grbMargins {
            get {
                return ResourceManager.GetString("dlgPrintOptions2_grbMargins", resourceCulture);
            }
        }
        
        internal static string dlgPrintOptions2_grbPrtLyPrew {
            get {
                return ResourceManager.GetString("dlgPrintOptions2_grbPrtLyPrew", resourceCulture);
            }
        }
        
        internal static string dlgPrintOptions2_lblMrgLeftCap {
            get {
                return ResourceManager.GetString("dlgPrintOptions2_lblMrgLeftCap", resourceCulture);
            }
        }
        
        internal static string dlgPrintOptions2_lblMrgTopCap {
            get {
                return ResourceManager.GetString("dlgPrintOptions2_lblMrgTopCap", resourceCulture);
            }
        }
        
        internal static string dlgPrintOptions2_lblObjsNumCap {
            get {
                return ResourceManager.GetString("dlgPrintOptions2_lblObjsNumCap", resourceCulture);
            }
        }
        
        internal static string dlgPrintOptions2_lblObjsToPrtCap {
            get {
                return ResourceManager.GetString("dlgPrintOptions2_lblObjsToPrtCap", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblPlpCopiesCap and lblPlpZoomCap share the lblPlp segment and sort after the lblObjs
        /// keys because 'P' follows 'O'.
        /// </summary>
        internal static string dlgPrintOptions2_lblPlpCopiesCap {
            get {
                return ResourceManager.GetString("dlgPrintOptions2_lblPlpCopiesCap", resourceCulture);
            }
        }
        
        internal static string dlgPrintOptions2_lblPlpZoomCap {
            get {
                return ResourceManager.GetString("dlgPrintOptions2_lblPlpZoomCap", resourceCulture);
            }
        }
        
        /// <summary>
        /// The dlgSelDatabaseMode group has the bare key plus seven keys, four of them starting
        /// with rb. It sorts before dlgSelectTemplate because, after the shared "dlgSel", uppercase
        /// 'D' has a lower ordinal value than lowercase 'e'. This shows the order is ordinal, not
        /// alphabetical ignoring case.
        /// </summary>
        internal static string dlgSelDatabaseMode {
            get {
                return ResourceManager.GetString("dlgSelDatabaseMode", resourceCulture);
            }
        }
        
        internal static string dlgSelDatabaseMode_btnCancel {
            get {
                return ResourceManager.GetString("dlgSelDatabaseMode_btnCancel", resourceCulture);
            }
        }
        
        internal static string dlgSelDatabaseMode_btnOK {
            get {
                return ResourceManager.GetString("dlgSelDatabaseMode_btnOK", resourceCulture);
            }
        }
        
        internal static string dlgSelDatabaseMode_grbDbMode {
            get {
                return ResourceManager.GetString("dlgSelDatabaseMode_grbDbMode", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four rb keys sort as rbDisconnectAll, rbExcelCAP, rbLocAddrLbl, rbOnlineEOP,
        /// following the first capital letter after "rb".
        /// </summary>
        internal static string dlgSelDatabaseMode_rbDisconnectAll {
            get {
                return ResourceManager.GetString("dlgSelDatabaseMode_rbDisconnectAll", resourceCulture);
            }
        }
        
        internal static string dlgSelDatabaseMode_rbExcelCAP {
            get {
                return ResourceManager.GetString("dlgSelDatabaseMode_rbExcelCAP", resourceCulture);
            }
        }
        
        internal static string dlgSelDatabaseMode_rbLocAddrLbl {
            get {
                return ResourceManager.GetString("dlgSelDatabaseMode_rbLocAddrLbl", resourceCulture);
            }
        }
        
        internal static string dlgSelDatabaseMode_rbOnlineEOP {
            get {
                return ResourceManager.GetString("dlgSelDatabaseMode_rbOnlineEOP", resourceCulture);
            }
        }
        
        /// <summary>
        /// The dlgSelectTemplate group has the bare key plus ten keys. Its btnOk key ends in a
        /// lowercase k, while other groups use btnOK. Because the key is matched exactly, the
        /// capitalization has to follow this entry's own spelling.
        /// </summary>
        internal static string dlgSelectTemplate {
            get {
                return ResourceManager.GetString("dlgSelectTemplate", resourceCulture);
            }
        }
        
        internal static string dlgSelectTemplate_btnAddTmpl {
            get {
                return ResourceManager.GetString("dlgSelectTemplate_btnAddTmpl", resourceCulture);
            }
        }
        
        internal static string dlgSelectTemplate_btnCancel {
            get {
                return ResourceManager.GetString("dlgSelectTemplate_btnCancel", resourceCulture);
            }
        }
        
        internal static string dlgSelectTemplate_btnEditTmpl {
            get {
                return ResourceManager.GetString("dlgSelectTemplate_btnEditTmpl", resourceCulture);
            }
        }
        
        internal static string dlgSelectTemplate_btnOk {
            get {
                return ResourceManager.GetString("dlgSelectTemplate_btnOk", resourceCulture);
            }
        }
        
        internal static string dlgSelectTemplate_btnRemTmpl {
            get {
                return ResourceManager.GetString("dlgSelectTemplate_btnRemTmpl", resourceCulture);
            }
        }
        
        internal static string dlgSelectTemplate_lblGroupCap {
            get {
                return ResourceManager.GetString("dlgSelectTemplate_lblGroupCap", resourceCulture);
            }
        }
        
        internal static string dlgSelectTemplate_lblPreviewCap {
            get {
                return ResourceManager.GetString("dlgSelectTemplate_lblPreviewCap", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblSelLangCap supplies text through the same resourceCulture as everything else, so
        /// whatever language it is shown in still depends on Culture or the thread's UI culture at
        /// the moment of reading.
        /// </summary>
        internal static string dlgSelectTemplate_lblSelLangCap {
            get {
                return ResourceManager.GetString("dlgSelectTemplate_lblSelLangCap", resourceCulture);
            }
        }
        
        internal static string dlgSelectTemplate_lblTemplateCap {
            get {
                return ResourceManager.GetString("dlgSelectTemplate_lblTemplateCap", resourceCulture);
            }
        }
        
        /// <summary>
        /// lklOpenDp3 ends in a digit that is part of the key string.
        /// </summary>
        internal static string dlgSelectTemplate_lklOpenDp3 {
            get {
                return ResourceManager.GetString("dlgSelectTemplate_lklOpenDp3", resourceCulture);
            }
        }
        
        /// <summary>
        /// The dlgSwRegister group has the bare key plus five keys: two buttons and three lbl keys.
        /// lblOrgCap and lblVerCap also appear under dlgAbout, but with a different prefix they are
        /// different entries.
        /// </summary>
        internal static string dlgSwRegister {
            get {
                return ResourceManager.GetString("dlgSwRegister", resourceCulture);
            }
        }
        
        internal static string dlgSwRegister_btnCancel {
            get {
                return ResourceManager.GetString("dlgSwRegister_btnCancel", resourceCulture);
            }
        }
        
        internal static string dlgSwRegister_btnOK {
            get {
                return ResourceManager.GetString("dlgSwRegister_btnOK", resourceCulture);
            }
        }
        
        internal static string dlgSwRegister_lblOrgCap {
            get {
                return ResourceManager.GetString("dlgSwRegister_lblOrgCap", resourceCulture);
            }
        }
        
        internal static string dlgSwRegister_lblRegKeyHintsCap {
            get {
                return ResourceManager.GetString("dlgSwRegister_lblRegKeyHintsCap", resourceCulture);
            }
        }
        
        internal static string dlgSwRegister_lblVerCap {
            get {
                return ResourceManager.GetString("dlgSwRegister_lblVerCap", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 18 keys in the frmBase group each have three underscore-separated parts: frmBase,
        /// menuStrip1 and a final name ending in ToolStripMenuItem. The whole string is one key.
        /// GetString does not split on underscores, so the parts mean nothing at lookup time and
        /// the full key must match.
        /// </summary>
        internal static string frmBase_menuStrip1_aboutToolStripMenuItem {
            get {
                return ResourceManager.GetString("frmBase_menuStrip1_aboutToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string frmBase_menuStrip1_editCurrentTemplateToolStripMenuItem {
            get {
                return ResourceManager.GetString("frmBase_menuStrip1_editCurrentTemplateToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string frmBase_menuStrip1_exitToolStripMenuItem {
            get {
                return ResourceManager.GetString("frmBase_menuStrip1_exitToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// The longest keys here are still ordinary resource names. Their length has no effect on
        /// lookup beyond the exact string comparison.
        /// </summary>
        internal static string frmBase_menuStrip1_exportEmptyCSVTemplateToolStripMenuItem {
            get {
                return ResourceManager.GetString("frmBase_menuStrip1_exportEmptyCSVTemplateToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string frmBase_menuStrip1_fileToolStripMenuItem {
            get {
                return ResourceManager.GetString("frmBase_menuStrip1_fileToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string frmBase_menuStrip1_helpToolStripMenuItem {
            get {
                return ResourceManager.GetString("frmBase_menuStrip1_helpToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string frmBase_menuStrip1_nameCardListToolStripMenuItem {
            get {
                return ResourceManager.GetString("frmBase_menuStrip1_nameCardListToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string frmBase_menuStrip1_newToolStripMenuItem {
            get {
                return ResourceManager.GetString("frmBase_menuStrip1_newToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string frmBase_menuStrip1_onlineTutorialToolStripMenuItem {
            get {
                return ResourceManager.GetString("frmBase_menuStrip1_onlineTutorialToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string frmBase_menuStrip1_openToolStripMenuItem {
            get {
                return ResourceManager.GetString("frmBase_menuStrip1_openToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string frmBase_menuStrip1_printerSetupToolStripMenuItem {
            get {
                return ResourceManager.GetString("frmBase_menuStrip1_printerSetupToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string frmBase_menuStrip1_printToolStripMenuItem {
            get {
                return ResourceManager.GetString("frmBase_menuStrip1_printToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string frmBase_menuStrip1_registerToolStripMenuItem {
            get {
                return ResourceManager.GetString("frmBase_menuStrip1_registerToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string frmBase_menuStrip1_saveAsTemplateToolStripMenuItem {
            get {
                return ResourceManager.GetString("frmBase_menuStrip1_saveAsTemplateToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// saveAsToolStripMenuItem sorts before saveToolStripMenuItem because, after "save", 'A'
        /// has a lower ordinal value than 'T'. saveAsTemplate comes before saveAs because 'T' in
        /// "Template" sorts before 'T' in "ToolStrip" only after "Te" is compared with "To", and
        /// 'e' precedes 'o'.
        /// </summary>
        internal static string frmBase_menuStrip1_saveAsToolStripMenuItem {
            get {
                return ResourceManager.GetString("frmBase_menuStrip1_saveAsToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string frmBase_menuStrip1_saveToolStripMenuItem {
            get {
                return ResourceManager.GetString("frmBase_menuStrip1_saveToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string frmBase_menuStrip1_selectDatabaseToolStripMenuItem {
            get {
                return ResourceManager.GetString("frmBase_menuStrip1_selectDatabaseToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string frmBase_menuStrip1_toolsToolStripMenuItem {
            get {
                return ResourceManager.GetString("frmBase_menuStrip1_toolsToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// The uctMainFunc_epdGrObjs group has the bare key plus eleven keys. tiBarcode and
        /// tiDoBarcode are two separate entries with their own text. Every other ti key in the
        /// group uses the tiDo form.
        /// </summary>
        internal static string uctMainFunc_epdGrObjs {
            get {
                return ResourceManager.GetString("uctMainFunc_epdGrObjs", resourceCulture);
            }
        }
        
        internal static string uctMainFunc_epdGrObjs_lblDragToWsCap {
            get {
                return ResourceManager.GetString("uctMainFunc_epdGrObjs_lblDragToWsCap", resourceCulture);
            }
        }
        
        /// <summary>
        /// tiBarcode sorts ahead of all the tiDo keys because 'B' has a lower ordinal value than
        /// 'D'.
        /// </summary>
        internal static string uctMainFunc_epdGrObjs_tiBarcode {
            get {
                return ResourceManager.GetString("uctMainFunc_epdGrObjs_tiBarcode", resourceCulture);
            }
        }
        
        internal static string uctMainFunc_epdGrObjs_tiDoArctext {
            get {
                return ResourceManager.GetString("uctMainFunc_epdGrObjs_tiDoArctext", resourceCulture);
            }
        }
        
        internal static string uctMainFunc_epdGrObjs_tiDoBackground {
            get {
                return ResourceManager.GetString("uctMainFunc_epdGrObjs_tiDoBackground", resourceCulture);
            }
        }
        
        internal static string uctMainFunc_epdGrObjs_tiDoBarcode {
            get {
                return ResourceManager.GetString("uctMainFunc_epdGrObjs_tiDoBarcode", resourceCulture);
            }
        }
        
        internal static string uctMainFunc_epdGrObjs_tiDoBox {
            get {
                return ResourceManager.GetString("uctMainFunc_epdGrObjs_tiDoBox", resourceCulture);
            }
        }
        
        internal static string uctMainFunc_epdGrObjs_tiDoEllipse {
            get {
                return ResourceManager.GetString("uctMainFunc_epdGrObjs_tiDoEllipse", resourceCulture);
            }
        }
        
        internal static string uctMainFunc_epdGrObjs_tiDoImage {
            get {
                return ResourceManager.GetString("uctMainFunc_epdGrObjs_tiDoImage", resourceCulture);
            }
        }
        
        internal static string uctMainFunc_epdGrObjs_tiDoLine {
            get {
                return ResourceManager.GetString("uctMainFunc_epdGrObjs_tiDoLine", resourceCulture);
            }
        }
        
        internal static string uctMainFunc_epdGrObjs_tiDoSubreport {
            get {
                return ResourceManager.GetString("uctMainFunc_epdGrObjs_tiDoSubreport", resourceCulture);
            }
        }
        
        internal static string uctMainFunc_epdGrObjs_tiDoText {
            get {
                return ResourceManager.GetString("uctMainFunc_epdGrObjs_tiDoText", resourceCulture);
            }
        }
        
        /// <summary>
        /// uctMainFunc_epdInfo is the smallest group: the bare key plus two lbl keys. It sorts
        /// between epdGrObjs and epdOperations by the letter after "epd".
        /// </summary>
        internal static string uctMainFunc_epdInfo {
            get {
                return ResourceManager.GetString("uctMainFunc_epdInfo", resourceCulture);
            }
        }
        
        internal static string uctMainFunc_epdInfo_lblInfoDbCap {
            get {
                return ResourceManager.GetString("uctMainFunc_epdInfo_lblInfoDbCap", resourceCulture);
            }
        }
        
        internal static string uctMainFunc_epdInfo_lblInfoTempCap {
            get {
                return ResourceManager.GetString("uctMainFunc_epdInfo_lblInfoTempCap", resourceCulture);
            }
        }
        
        /// <summary>
        /// The uctMainFunc_epdOperations group has the bare key plus six keys, all starting with
        /// tiDp. They sort by what follows: About, BkgnColor, OpenFile, Print, RemBkgn, SaveFile.
        /// </summary>
        internal static string uctMainFunc_epdOperations {
            get {
                return ResourceManager.GetString("uctMainFunc_epdOperations", resourceCulture);
            }
        }
        
        internal static string uctMainFunc_epdOperations_tiDpAbout {
            get {
                return ResourceManager.GetString("uctMainFunc_epdOperations_tiDpAbout", resourceCulture);
            }
        }
        
        internal static string uctMainFunc_epdOperations_tiDpBkgnColor {
            get {
                return ResourceManager.GetString("uctMainFunc_epdOperations_tiDpBkgnColor", resourceCulture);
            }
        }
        
        internal static string uctMainFunc_epdOperations_tiDpOpenFile {
            get {
                return ResourceManager.GetString("uctMainFunc_epdOperations_tiDpOpenFile", resourceCulture);
            }
        }
        
        internal static string uctMainFunc_epdOperations_tiDpPrint {
            get {
                return ResourceManager.GetString("uctMainFunc_epdOperations_tiDpPrint", resourceCulture);
            }
        }
        
        internal static string uctMainFunc_epdOperations_tiDpRemBkgn {
            get {
                return ResourceManager.GetString("uctMainFunc_epdOperations_tiDpRemBkgn", resourceCulture);
            }
        }
        
        internal static string uctMainFunc_epdOperations_tiDpSaveFile {
            get {
                return ResourceManager.GetString("uctMainFunc_epdOperations_tiDpSaveFile", resourceCulture);
            }
        }
        
        /// <summary>
        /// The uctPropWndArctext group has 27 keys and no bare key. It shares suffixes such as
        /// btnApply, btnCancel, ckGenLck, ckGenNonprt, grbGenExt, grpGenSize, the four lblGen keys
        /// and lblTitle with the other uctPropWnd groups. Each prefix still owns its own copies, so
        /// changing the text under one prefix does not change the others.
        /// </summary>
        internal static string uctPropWndArctext_btnApply {
            get {
                return ResourceManager.GetString("uctPropWndArctext_btnApply", resourceCulture);
            }
        }
        
        internal static string uctPropWndArctext_btnCancel {
            get {
                return ResourceManager.GetString("uctPropWndArctext_btnCancel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The five ckFntSty keys differ only in their last word and sort as Bold, Italic, Shadow,
        /// Strikout, Udrline. The spellings are matched exactly, so Strikout and Udrline must be
        /// used as written.
        /// </summary>
        internal static string uctPropWndArctext_ckFntStyBold {
            get {
                return ResourceManager.GetString("uctPropWndArctext_ckFntStyBold", resourceCulture);
            }
        }
        
        internal static string uctPropWndArctext_ckFntStyItalic {
            get {
                return ResourceManager.GetString("uctPropWndArctext_ckFntStyItalic", resourceCulture);
            }
        }
        
        internal static string uctPropWndArctext_ckFntStyShadow {
            get {
                return ResourceManager.GetString("uctPropWndArctext_ckFntStyShadow", resourceCulture);
            }
        }
        
        internal static string uctPropWndArctext_ckFntStyStrikout {
            get {
                return ResourceManager.GetString("uctPropWndArctext_ckFntStyStrikout", resourceCulture);
            }
        }
        
        internal static string uctPropWndArctext_ckFntStyUdrline {
            get {
                return ResourceManager.GetString("uctPropWndArctext_ckFntStyUdrline", resourceCulture);
            }
        }
        
        internal static string uctPropWndArctext_ckGenLck {
            get {
                return ResourceManager.GetString("uctPropWndArctext_ckGenLck", resourceCulture);
            }
        }
        
        internal static string uctPropWndArctext_ckGenNonprt {
            get {
                return ResourceManager.GetString("uctPropWndArctext_ckGenNonprt", resourceCulture);
            }
        }
        
        internal static string uctPropWndArctext_grbGenExt {
            get {
                return ResourceManager.GetString("uctPropWndArctext_grbGenExt", resourceCulture);
            }
        }
        
        internal static string uctPropWndArctext_grpCtntTxtCap {
            get {
                return ResourceManager.GetString("uctPropWndArctext_grpCtntTxtCap", resourceCulture);
            }
        }
        
        /// <summary>
        /// This group uses the key grpFntShadow, while uctPropWndText uses grbFntShadow. Code that
        /// builds a key from a prefix plus a shared suffix would not find both, so use the exact
        /// name in each group.
        /// </summary>
        internal static string uctPropWndArctext_grpFntShadow {
            get {
                return ResourceManager.GetString("uctPropWndArctext_grpFntShadow", resourceCulture);
            }
        }
        
        internal static string uctPropWndArctext_grpGenSize {
            get {
                return ResourceManager.GetString("uctPropWndArctext_grpGenSize", resourceCulture);
            }
        }
        
        /// <summary>
        /// Here the colour keys are lblFntColorCap and lblShaColorCap, while uctPropWndText uses
        /// lblFntClrCap and lblFntShaClrCap. The suffixes do not line up across groups.
        /// </summary>
        internal static string uctPropWndArctext_lblFntColorCap {
            get {
                return ResourceManager.GetString("uctPropWndArctext_lblFntColorCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndArctext_lblFntFaceCap {
            get {
                return ResourceManager.GetString("uctPropWndArctext_lblFntFaceCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndArctext_lblFntSizeCap {
            get {
                return ResourceManager.GetString("uctPropWndArctext_lblFntSizeCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndArctext_lblGenHegCap {
            get {
                return ResourceManager.GetString("uctPropWndArctext_lblGenHegCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndArctext_lblGenLeftCap {
            get {
                return ResourceManager.GetString("uctPropWndArctext_lblGenLeftCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndArctext_lblGenTopCap {
            get {
                return ResourceManager.GetString("uctPropWndArctext_lblGenTopCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndArctext_lblGenWidCap {
            get {
                return ResourceManager.GetString("uctPropWndArctext_lblGenWidCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndArctext_lblShaColorCap {
            get {
                return ResourceManager.GetString("uctPropWndArctext_lblShaColorCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndArctext_lblTitle {
            get {
                return ResourceManager.GetString("uctPropWndArctext_lblTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// rbCntStatic is the only rbCnt key under this prefix. The Barcode and Text groups also
        /// have rbCntCount and rbCntDatabrd.
        /// </summary>
        internal static string uctPropWndArctext_rbCntStatic {
            get {
                return ResourceManager.GetString("uctPropWndArctext_rbCntStatic", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four tabControl1 keys in this group are tpContent, tpFont, tpGeneral and tpStyle.
        /// tpGeneral exists under every uctPropWnd prefix; the other tab keys vary by group.
        /// </summary>
        internal static string uctPropWndArctext_tabControl1_tpContent {
            get {
                return ResourceManager.GetString("uctPropWndArctext_tabControl1_tpContent", resourceCulture);
            }
        }
        
        internal static string uctPropWndArctext_tabControl1_tpFont {
            get {
                return ResourceManager.GetString("uctPropWndArctext_tabControl1_tpFont", resourceCulture);
            }
        }
        
        internal static string uctPropWndArctext_tabControl1_tpGeneral {
            get {
                return ResourceManager.GetString("uctPropWndArctext_tabControl1_tpGeneral", resourceCulture);
            }
        }
        
        internal static string uctPropWndArctext_tabControl1_tpStyle {
            get {
                return ResourceManager.GetString("uctPropWndArctext_tabControl1_tpStyle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The uctPropWndBackground group has 24 keys. It shares btnBrowse, ckKeepAspect,
        /// lblImgFilePthCap, grpImgRot and the four rbRot keys with the Image group, but under its
        /// own prefix, so they are separate entries.
        /// </summary>
        internal static string uctPropWndBackground_btnApply {
            get {
                return ResourceManager.GetString("uctPropWndBackground_btnApply", resourceCulture);
            }
        }
        
        internal static string uctPropWndBackground_btnBrowse {
            get {
                return ResourceManager.GetString("uctPropWndBackground_btnBrowse", resourceCulture);
            }
        }
        
        internal static string uctPropWndBackground_btnCancel {
            get {
                return ResourceManager.GetString("uctPropWndBackground_btnCancel", resourceCulture);
            }
        }
        
        internal static string uctPropWndBackground_ckGenLck {
            get {
                return ResourceManager.GetString("uctPropWndBackground_ckGenLck", resourceCulture);
            }
        }
        
        internal static string uctPropWndBackground_ckGenNonprt {
            get {
                return ResourceManager.GetString("uctPropWndBackground_ckGenNonprt", resourceCulture);
            }
        }
        
        internal static string uctPropWndBackground_ckKeepAspect {
            get {
                return ResourceManager.GetString("uctPropWndBackground_ckKeepAspect", resourceCulture);
            }
        }
        
        internal static string uctPropWndBackground_grbGenExt {
            get {
                return ResourceManager.GetString("uctPropWndBackground_grbGenExt", resourceCulture);
            }
        }
        
        internal static string uctPropWndBackground_grbImgProp {
            get {
                return ResourceManager.GetString("uctPropWndBackground_grbImgProp", resourceCulture);
            }
        }
        
        internal static string uctPropWndBackground_grpGenSize {
            get {
                return ResourceManager.GetString("uctPropWndBackground_grpGenSize", resourceCulture);
            }
        }
        
        internal static string uctPropWndBackground_grpImgRot {
            get {
                return ResourceManager.GetString("uctPropWndBackground_grpImgRot", resourceCulture);
            }
        }
        
        internal static string uctPropWndBackground_lblGenHegCap {
            get {
                return ResourceManager.GetString("uctPropWndBackground_lblGenHegCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndBackground_lblGenLeftCap {
            get {
                return ResourceManager.GetString("uctPropWndBackground_lblGenLeftCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndBackground_lblGenTopCap {
            get {
                return ResourceManager.GetString("uctPropWndBackground_lblGenTopCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndBackground_lblGenWidCap {
            get {
                return ResourceManager.GetString("uctPropWndBackground_lblGenWidCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndBackground_lblImgFilePthCap {
            get {
                return ResourceManager.GetString("uctPropWndBackground_lblImgFilePthCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndBackground_lblTitle {
            get {
                return ResourceManager.GetString("uctPropWndBackground_lblTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four rbRot keys differ only in their trailing digits. They are compared as strings,
        /// not numbers, so they sort rbRot0, rbRot180, rbRot270, rbRot90: '0' &lt; '1' &lt; '2'
        /// &lt; '9' on the first digit.
        /// </summary>
        internal static string uctPropWndBackground_rbRot0 {
            get {
                return ResourceManager.GetString("uctPropWndBackground_rbRot0", resourceCulture);
            }
        }
        
        internal static string uctPropWndBackground_rbRot180 {
            get {
                return ResourceManager.GetString("uctPropWndBackground_rbRot180", resourceCulture);
            }
        }
        
        internal static string uctPropWndBackground_rbRot270 {
            get {
                return ResourceManager.GetString("uctPropWndBackground_rbRot270", resourceCulture);
            }
        }
        
        internal static string uctPropWndBackground_rbRot90 {
            get {
                return ResourceManager.GetString("uctPropWndBackground_rbRot90", resourceCulture);
            }
        }
        
        /// <summary>
        /// The tabControl1 keys here (tpContent, tpFont, tpGeneral, tpStyle) match the Arctext set,
        /// yet each is looked up under the uctPropWndBackground prefix.
        /// </summary>
        internal static string uctPropWndBackground_tabControl1_tpContent {
            get {
                return ResourceManager.GetString("uctPropWndBackground_tabControl1_tpContent", resourceCulture);
            }
        }
        
        internal static string uctPropWndBackground_tabControl1_tpFont {
            get {
                return ResourceManager.GetString("uctPropWndBackground_tabControl1_tpFont", resourceCulture);
            }
        }
        
        internal static string uctPropWndBackground_tabControl1_tpGeneral {
            get {
                return ResourceManager.GetString("uctPropWndBackground_tabControl1_tpGeneral", resourceCulture);
            }
        }
        
        internal static string uctPropWndBackground_tabControl1_tpStyle {
            get {
                return ResourceManager.GetString("uctPropWndBackground_tabControl1_tpStyle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The uctPropWndBarcode group has 29 keys, the most of any object group except Text. Its
        /// checkbox keys for display options start with chk, while its lock and non-print keys
        /// start with ck, as in the other groups. Both forms are used exactly as spelled.
        /// </summary>
        internal static string uctPropWndBarcode_btnApply {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_btnApply", resourceCulture);
            }
        }
        
        internal static string uctPropWndBarcode_btnCancel {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_btnCancel", resourceCulture);
            }
        }
        
        internal static string uctPropWndBarcode_chkShowChecksum {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_chkShowChecksum", resourceCulture);
            }
        }
        
        internal static string uctPropWndBarcode_chkShowText {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_chkShowText", resourceCulture);
            }
        }
        
        internal static string uctPropWndBarcode_ckGenLck {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_ckGenLck", resourceCulture);
            }
        }
        
        internal static string uctPropWndBarcode_ckGenNonprt {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_ckGenNonprt", resourceCulture);
            }
        }
        
        internal static string uctPropWndBarcode_grbCtntDispCap {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_grbCtntDispCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndBarcode_grbGenExt {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_grbGenExt", resourceCulture);
            }
        }
        
        internal static string uctPropWndBarcode_grbTypeRot {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_grbTypeRot", resourceCulture);
            }
        }
        
        internal static string uctPropWndBarcode_grpGenSize {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_grpGenSize", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblBcSymbCap and lblBcSymbDsptCap are two separate entries. The second sorts after the
        /// first because a shorter string that is a prefix of a longer one sorts first.
        /// </summary>
        internal static string uctPropWndBarcode_lblBcSymbCap {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_lblBcSymbCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndBarcode_lblBcSymbDsptCap {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_lblBcSymbDsptCap", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three lblCtnt keys here (BndFld, IncBy, Start) also exist under uctPropWndText,
        /// which has a fourth, lblCtntDigCap. Each group's entries are independent.
        /// </summary>
        internal static string uctPropWndBarcode_lblCtntBndFldCap {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_lblCtntBndFldCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndBarcode_lblCtntIncByCap {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_lblCtntIncByCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndBarcode_lblCtntStartCap {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_lblCtntStartCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndBarcode_lblGenHegCap {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_lblGenHegCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndBarcode_lblGenLeftCap {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_lblGenLeftCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndBarcode_lblGenTopCap {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_lblGenTopCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndBarcode_lblGenWidCap {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_lblGenWidCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndBarcode_lblSybSuggs {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_lblSybSuggs", resourceCulture);
            }
        }
        
        internal static string uctPropWndBarcode_lblTitle {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_lblTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// rbCntCount, rbCntDatabrd and rbCntStatic sort by the letter after "rbCnt". The same
        /// three keys appear under uctPropWndText.
        /// </summary>
        internal static string uctPropWndBarcode_rbCntCount {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_rbCntCount", resourceCulture);
            }
        }
        
        internal static string uctPropWndBarcode_rbCntDatabrd {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_rbCntDatabrd", resourceCulture);
            }
        }
        
        internal static string uctPropWndBarcode_rbCntStatic {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_rbCntStatic", resourceCulture);
            }
        }
        
        internal static string uctPropWndBarcode_tabControl1_tpContent {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_tabControl1_tpContent", resourceCulture);
            }
        }
        
        internal static string uctPropWndBarcode_tabControl1_tpFont {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_tabControl1_tpFont", resourceCulture);
            }
        }
        
        internal static string uctPropWndBarcode_tabControl1_tpGeneral {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_tabControl1_tpGeneral", resourceCulture);
            }
        }
        
        internal static string uctPropWndBarcode_tabControl1_tpStyle {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_tabControl1_tpStyle", resourceCulture);
            }
        }
        
        /// <summary>
        /// tpType is the fifth tabControl1 key in this group and appears under no other prefix.
        /// </summary>
        internal static string uctPropWndBarcode_tabControl1_tpType {
            get {
                return ResourceManager.GetString("uctPropWndBarcode_tabControl1_tpType", resourceCulture);
            }
        }
        
        /// <summary>
        /// The uctPropWndBox group has 21 keys. Its only two tab keys are tpBox and tpGeneral, so
        /// it has none of the tpContent, tpFont or tpStyle entries found in most other uctPropWnd
        /// groups.
        /// </summary>
        internal static string uctPropWndBox_btnApply {
            get {
                return ResourceManager.GetString("uctPropWndBox_btnApply", resourceCulture);
            }
        }
        
        internal static string uctPropWndBox_btnCancel {
            get {
                return ResourceManager.GetString("uctPropWndBox_btnCancel", resourceCulture);
            }
        }
        
        internal static string uctPropWndBox_ckGenLck {
            get {
                return ResourceManager.GetString("uctPropWndBox_ckGenLck", resourceCulture);
            }
        }
        
        internal static string uctPropWndBox_ckGenNonprt {
            get {
                return ResourceManager.GetString("uctPropWndBox_ckGenNonprt", resourceCulture);
            }
        }
        
        /// <summary>
        /// ckIsDrawOutline and ckIsUseFillClr are also present under uctPropWndEllipse, with the
        /// same suffix but a different prefix, so each needs its own translation.
        /// </summary>
        internal static string uctPropWndBox_ckIsDrawOutline {
            get {
                return ResourceManager.GetString("uctPropWndBox_ckIsDrawOutline", resourceCulture);
            }
        }
        
        internal static string uctPropWndBox_ckIsUseFillClr {
            get {
                return ResourceManager.GetString("uctPropWndBox_ckIsUseFillClr", resourceCulture);
            }
        }
        
        internal static string uctPropWndBox_grbBoxProp {
            get {
                return ResourceManager.GetString("uctPropWndBox_grbBoxProp", resourceCulture);
            }
        }
        
        internal static string uctPropWndBox_grbGenExt {
            get {
                return ResourceManager.GetString("uctPropWndBox_grbGenExt", resourceCulture);
            }
        }
        
        internal static string uctPropWndBox_grbRotation {
            get {
                return ResourceManager.GetString("uctPropWndBox_grbRotation", resourceCulture);
            }
        }
        
        internal static string uctPropWndBox_grpGenSize {
            get {
                return ResourceManager.GetString("uctPropWndBox_grpGenSize", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three lblBox keys sort as FilClr, LneClr, Weg by the letter after "lblBox". The
        /// Ellipse group repeats these suffixes under its own prefix.
        /// </summary>
        internal static string uctPropWndBox_lblBoxFilClrCap {
            get {
                return ResourceManager.GetString("uctPropWndBox_lblBoxFilClrCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndBox_lblBoxLneClrCap {
            get {
                return ResourceManager.GetString("uctPropWndBox_lblBoxLneClrCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndBox_lblBoxWegCap {
            get {
                return ResourceManager.GetString("uctPropWndBox_lblBoxWegCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndBox_lblGenHegCap {
            get {
                return ResourceManager.GetString("uctPropWndBox_lblGenHegCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndBox_lblGenLeftCap {
            get {
                return ResourceManager.GetString("uctPropWndBox_lblGenLeftCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndBox_lblGenTopCap {
            get {
                return ResourceManager.GetString("uctPropWndBox_lblGenTopCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndBox_lblGenWidCap {
            get {
                return ResourceManager.GetString("uctPropWndBox_lblGenWidCap", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblRotAngle appears under the Box, Ellipse and Image prefixes. uctPropWndText has its
        /// own differently named angle key, lblOriAngCap.
        /// </summary>
        internal static string uctPropWndBox_lblRotAngle {
            get {
                return ResourceManager.GetString("uctPropWndBox_lblRotAngle", resourceCulture);
            }
        }
        
        internal static string uctPropWndBox_lblTitle {
            get {
                return ResourceManager.GetString("uctPropWndBox_lblTitle", resourceCulture);
            }
        }
        
        internal static string uctPropWndBox_tabControl1_tpBox {
            get {
                return ResourceManager.GetString("uctPropWndBox_tabControl1_tpBox", resourceCulture);
            }
        }
        
        internal static string uctPropWndBox_tabControl1_tpGeneral {
            get {
                return ResourceManager.GetString("uctPropWndBox_tabControl1_tpGeneral", resourceCulture);
            }
        }
        
        /// <summary>
        /// The uctPropWndEllipse group has 25 keys. It uses suffixes that contain Box, namely
        /// grbBoxProp, lblBoxFilClrCap, lblBoxLneClrCap and lblBoxWegCap, exactly as they stand.
        /// Its tab keys are tpContent, tpEllipse, tpFont, tpGeneral and tpStyle.
        /// </summary>
        internal static string uctPropWndEllipse_btnApply {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_btnApply", resourceCulture);
            }
        }
        
        internal static string uctPropWndEllipse_btnCancel {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_btnCancel", resourceCulture);
            }
        }
        
        internal static string uctPropWndEllipse_ckGenLck {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_ckGenLck", resourceCulture);
            }
        }
        
        internal static string uctPropWndEllipse_ckGenNonprt {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_ckGenNonprt", resourceCulture);
            }
        }
        
        internal static string uctPropWndEllipse_ckIsDrawOutline {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_ckIsDrawOutline", resourceCulture);
            }
        }
        
        internal static string uctPropWndEllipse_ckIsUseFillClr {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_ckIsUseFillClr", resourceCulture);
            }
        }
        
        /// <summary>
        /// ckKeepAspect sits in this group as well as in the Background and Image groups. Of the
        /// shape groups it appears only here, not under uctPropWndBox.
        /// </summary>
        internal static string uctPropWndEllipse_ckKeepAspect {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_ckKeepAspect", resourceCulture);
            }
        }
        
        internal static string uctPropWndEllipse_grbBoxProp {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_grbBoxProp", resourceCulture);
            }
        }
        
        internal static string uctPropWndEllipse_grbGenExt {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_grbGenExt", resourceCulture);
            }
        }
        
        internal static string uctPropWndEllipse_grbRotation {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_grbRotation", resourceCulture);
            }
        }
        
        internal static string uctPropWndEllipse_grpGenSize {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_grpGenSize", resourceCulture);
            }
        }
        
        internal static string uctPropWndEllipse_lblBoxFilClrCap {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_lblBoxFilClrCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndEllipse_lblBoxLneClrCap {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_lblBoxLneClrCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndEllipse_lblBoxWegCap {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_lblBoxWegCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndEllipse_lblGenHegCap {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_lblGenHegCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndEllipse_lblGenLeftCap {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_lblGenLeftCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndEllipse_lblGenTopCap {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_lblGenTopCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndEllipse_lblGenWidCap {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_lblGenWidCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndEllipse_lblRotAngle {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_lblRotAngle", resourceCulture);
            }
        }
        
        internal static string uctPropWndEllipse_lblTitle {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_lblTitle", resourceCulture);
            }
        }
        
        internal static string uctPropWndEllipse_tabControl1_tpContent {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_tabControl1_tpContent", resourceCulture);
            }
        }
        
        internal static string uctPropWndEllipse_tabControl1_tpEllipse {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_tabControl1_tpEllipse", resourceCulture);
            }
        }
        
        internal static string uctPropWndEllipse_tabControl1_tpFont {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_tabControl1_tpFont", resourceCulture);
            }
        }
        
        internal static string uctPropWndEllipse_tabControl1_tpGeneral {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_tabControl1_tpGeneral", resourceCulture);
            }
        }
        
        internal static string uctPropWndEllipse_tabControl1_tpStyle {
            get {
                return ResourceManager.GetString("uctPropWndEllipse_tabControl1_tpStyle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The uctPropWndImage group has 26 keys. It has both grbRotation with lblRotAngle and
        /// grpImgRot with the four rbRot keys, so it holds two sets of rotation-related entries
        /// side by side.
        /// </summary>
        internal static string uctPropWndImage_btnApply {
            get {
                return ResourceManager.GetString("uctPropWndImage_btnApply", resourceCulture);
            }
        }
        
        internal static string uctPropWndImage_btnBrowse {
            get {
                return ResourceManager.GetString("uctPropWndImage_btnBrowse", resourceCulture);
            }
        }
        
        internal static string uctPropWndImage_btnCancel {
            get {
                return ResourceManager.GetString("uctPropWndImage_btnCancel", resourceCulture);
            }
        }
        
        internal static string uctPropWndImage_ckGenLck {
            get {
                return ResourceManager.GetString("uctPropWndImage_ckGenLck", resourceCulture);
            }
        }
        
        internal static string uctPropWndImage_ckGenNonprt {
            get {
                return ResourceManager.GetString("uctPropWndImage_ckGenNonprt", resourceCulture);
            }
        }
        
        internal static string uctPropWndImage_ckKeepAspect {
            get {
                return ResourceManager.GetString("uctPropWndImage_ckKeepAspect", resourceCulture);
            }
        }
        
        internal static string uctPropWndImage_grbGenExt {
            get {
                return ResourceManager.GetString("uctPropWndImage_grbGenExt", resourceCulture);
            }
        }
        
        internal static string uctPropWndImage_grbRotation {
            get {
                return ResourceManager.GetString("uctPropWndImage_grbRotation", resourceCulture);
            }
        }
        
        internal static string uctPropWndImage_grpGenSize {
            get {
                return ResourceManager.GetString("uctPropWndImage_grpGenSize", resourceCulture);
            }
        }
        
        /// <summary>
        /// grpImgRot uses the grp prefix, and grbRotation above uses grb. The first letters decide
        /// their sorted positions, and the exact spelling decides the lookup.
        /// </summary>
        internal static string uctPropWndImage_grpImgRot {
            get {
                return ResourceManager.GetString("uctPropWndImage_grpImgRot", resourceCulture);
            }
        }
        
        internal static string uctPropWndImage_lblGenHegCap {
            get {
                return ResourceManager.GetString("uctPropWndImage_lblGenHegCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndImage_lblGenLeftCap {
            get {
                return ResourceManager.GetString("uctPropWndImage_lblGenLeftCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndImage_lblGenTopCap {
            get {
                return ResourceManager.GetString("uctPropWndImage_lblGenTopCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndImage_lblGenWidCap {
            get {
                return ResourceManager.GetString("uctPropWndImage_lblGenWidCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndImage_lblImgFilePthCap {
            get {
                return ResourceManager.GetString("uctPropWndImage_lblImgFilePthCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndImage_lblRotAngle {
            get {
                return ResourceManager.GetString("uctPropWndImage_lblRotAngle", resourceCulture);
            }
        }
        
        internal static string uctPropWndImage_lblTitle {
            get {
                return ResourceManager.GetString("uctPropWndImage_lblTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// As in the Background group, the rbRot keys sort as strings: 0, 180, 270, 90.
        /// </summary>
        internal static string uctPropWndImage_rbRot0 {
            get {
                return ResourceManager.GetString("uctPropWndImage_rbRot0", resourceCulture);
            }
        }
        
        internal static string uctPropWndImage_rbRot180 {
            get {
                return ResourceManager.GetString("uctPropWndImage_rbRot180", resourceCulture);
            }
        }
        
        internal static string uctPropWndImage_rbRot270 {
            get {
                return ResourceManager.GetString("uctPropWndImage_rbRot270", resourceCulture);
            }
        }
        
        internal static string uctPropWndImage_rbRot90 {
            get {
                return ResourceManager.GetString("uctPropWndImage_rbRot90", resourceCulture);
            }
        }
        
        internal static string uctPropWndImage_tabControl1_tpContent {
            get {
                return ResourceManager.GetString("uctPropWndImage_tabControl1_tpContent", resourceCulture);
            }
        }
        
        internal static string uctPropWndImage_tabControl1_tpFont {
            get {
                return ResourceManager.GetString("uctPropWndImage_tabControl1_tpFont", resourceCulture);
            }
        }
        
        internal static string uctPropWndImage_tabControl1_tpGeneral {
            get {
                return ResourceManager.GetString("uctPropWndImage_tabControl1_tpGeneral", resourceCulture);
            }
        }
        
        /// <summary>
        /// tpImage sorts between tpGeneral and tpStyle by first letter. It is the one tab key
        /// specific to this prefix.
        /// </summary>
        internal static string uctPropWndImage_tabControl1_tpImage {
            get {
                return ResourceManager.GetString("uctPropWndImage_tabControl1_tpImage", resourceCulture);
            }
        }
        
        internal static string uctPropWndImage_tabControl1_tpStyle {
            get {
                return ResourceManager.GetString("uctPropWndImage_tabControl1_tpStyle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The uctPropWndLine group has 26 keys. Six of them are lblLneAlg keys ending in Bt, Lt,
        /// Od, Ou, Rt and Tp, which sort in that order by their two-letter endings.
        /// </summary>
        internal static string uctPropWndLine_btnApply {
            get {
                return ResourceManager.GetString("uctPropWndLine_btnApply", resourceCulture);
            }
        }
        
        internal static string uctPropWndLine_btnCancel {
            get {
                return ResourceManager.GetString("uctPropWndLine_btnCancel", resourceCulture);
            }
        }
        
        internal static string uctPropWndLine_ckGenLck {
            get {
                return ResourceManager.GetString("uctPropWndLine_ckGenLck", resourceCulture);
            }
        }
        
        internal static string uctPropWndLine_ckGenNonprt {
            get {
                return ResourceManager.GetString("uctPropWndLine_ckGenNonprt", resourceCulture);
            }
        }
        
        internal static string uctPropWndLine_grbGenExt {
            get {
                return ResourceManager.GetString("uctPropWndLine_grbGenExt", resourceCulture);
            }
        }
        
        internal static string uctPropWndLine_grpGenSize {
            get {
                return ResourceManager.GetString("uctPropWndLine_grpGenSize", resourceCulture);
            }
        }
        
        /// <summary>
        /// grpLneAlign and grpLneProp use the grp form, like the grpGenSize keys, not the grb form
        /// used for grbGenExt.
        /// </summary>
        internal static string uctPropWndLine_grpLneAlign {
            get {
                return ResourceManager.GetString("uctPropWndLine_grpLneAlign", resourceCulture);
            }
        }
        
        internal static string uctPropWndLine_grpLneProp {
            get {
                return ResourceManager.GetString("uctPropWndLine_grpLneProp", resourceCulture);
            }
        }
        
        internal static string uctPropWndLine_lblGenHegCap {
            get {
                return ResourceManager.GetString("uctPropWndLine_lblGenHegCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndLine_lblGenLeftCap {
            get {
                return ResourceManager.GetString("uctPropWndLine_lblGenLeftCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndLine_lblGenTopCap {
            get {
                return ResourceManager.GetString("uctPropWndLine_lblGenTopCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndLine_lblGenWidCap {
            get {
                return ResourceManager.GetString("uctPropWndLine_lblGenWidCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndLine_lblLneAlgBtCap {
            get {
                return ResourceManager.GetString("uctPropWndLine_lblLneAlgBtCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndLine_lblLneAlgLtCap {
            get {
                return ResourceManager.GetString("uctPropWndLine_lblLneAlgLtCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndLine_lblLneAlgOdCap {
            get {
                return ResourceManager.GetString("uctPropWndLine_lblLneAlgOdCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndLine_lblLneAlgOuCap {
            get {
                return ResourceManager.GetString("uctPropWndLine_lblLneAlgOuCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndLine_lblLneAlgRtCap {
            get {
                return ResourceManager.GetString("uctPropWndLine_lblLneAlgRtCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndLine_lblLneAlgTpCap {
            get {
                return ResourceManager.GetString("uctPropWndLine_lblLneAlgTpCap", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblLneClrCap and lblLneWegCap sort after all the lblLneAlg keys because 'C' and 'W'
        /// follow 'A'.
        /// </summary>
        internal static string uctPropWndLine_lblLneClrCap {
            get {
                return ResourceManager.GetString("uctPropWndLine_lblLneClrCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndLine_lblLneWegCap {
            get {
                return ResourceManager.GetString("uctPropWndLine_lblLneWegCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndLine_lblTitle {
            get {
                return ResourceManager.GetString("uctPropWndLine_lblTitle", resourceCulture);
            }
        }
        
        internal static string uctPropWndLine_tabControl1_tpContent {
            get {
                return ResourceManager.GetString("uctPropWndLine_tabControl1_tpContent", resourceCulture);
            }
        }
        
        internal static string uctPropWndLine_tabControl1_tpFont {
            get {
                return ResourceManager.GetString("uctPropWndLine_tabControl1_tpFont", resourceCulture);
            }
        }
        
        internal static string uctPropWndLine_tabControl1_tpGeneral {
            get {
                return ResourceManager.GetString("uctPropWndLine_tabControl1_tpGeneral", resourceCulture);
            }
        }
        
        /// <summary>
        /// tpLine is the tab key specific to this group. The group also carries tpContent, tpFont
        /// and tpStyle.
        /// </summary>
        internal static string uctPropWndLine_tabControl1_tpLine {
            get {
                return ResourceManager.GetString("uctPropWndLine_tabControl1_tpLine", resourceCulture);
            }
        }
        
        internal static string uctPropWndLine_tabControl1_tpStyle {
            get {
                return ResourceManager.GetString("uctPropWndLine_tabControl1_tpStyle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The uctPropWndText group has 50 keys, the largest group. Along with the suffixes shared
        /// by all uctPropWnd groups, it adds justification, vertical alignment and orientation
        /// entries. Several of these sit close together in sorted order and differ by only a letter
        /// or two, so a key must be copied exactly.
        /// </summary>
        internal static string uctPropWndText_btnApply {
            get {
                return ResourceManager.GetString("uctPropWndText_btnApply", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_btnCancel {
            get {
                return ResourceManager.GetString("uctPropWndText_btnCancel", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_ckFntStyBold {
            get {
                return ResourceManager.GetString("uctPropWndText_ckFntStyBold", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_ckFntStyItalic {
            get {
                return ResourceManager.GetString("uctPropWndText_ckFntStyItalic", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_ckFntStyShadow {
            get {
                return ResourceManager.GetString("uctPropWndText_ckFntStyShadow", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_ckFntStyStrikout {
            get {
                return ResourceManager.GetString("uctPropWndText_ckFntStyStrikout", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_ckFntStyUdrline {
            get {
                return ResourceManager.GetString("uctPropWndText_ckFntStyUdrline", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_ckGenLck {
            get {
                return ResourceManager.GetString("uctPropWndText_ckGenLck", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_ckGenNonprt {
            get {
                return ResourceManager.GetString("uctPropWndText_ckGenNonprt", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_grbCtntDispCap {
            get {
                return ResourceManager.GetString("uctPropWndText_grbCtntDispCap", resourceCulture);
            }
        }
        
        /// <summary>
        /// grbFntJust, grbFntShadow and grbFntVertAlgn use the grb form here. The comparable
        /// Arctext entry is grpFntShadow, a different key.
        /// </summary>
        internal static string uctPropWndText_grbFntJust {
            get {
                return ResourceManager.GetString("uctPropWndText_grbFntJust", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_grbFntShadow {
            get {
                return ResourceManager.GetString("uctPropWndText_grbFntShadow", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_grbFntVertAlgn {
            get {
                return ResourceManager.GetString("uctPropWndText_grbFntVertAlgn", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_grbGenExt {
            get {
                return ResourceManager.GetString("uctPropWndText_grbGenExt", resourceCulture);
            }
        }
        
        /// <summary>
        /// grbOriRot and grbOrtRot, the next entry, are two distinct keys that differ in a single
        /// letter. Each is looked up on its own and needs its own text in every resource set.
        /// </summary>
        internal static string uctPropWndText_grbOriRot {
            get {
                return ResourceManager.GetString("uctPropWndText_grbOriRot", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_grbOrtRot {
            get {
                return ResourceManager.GetString("uctPropWndText_grbOrtRot", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_grpGenSize {
            get {
                return ResourceManager.GetString("uctPropWndText_grpGenSize", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_lblCtntBndFldCap {
            get {
                return ResourceManager.GetString("uctPropWndText_lblCtntBndFldCap", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblCtntDigCap appears only under this prefix. The other content keys, BndFld, IncBy and
        /// Start, also exist in the Barcode group.
        /// </summary>
        internal static string uctPropWndText_lblCtntDigCap {
            get {
                return ResourceManager.GetString("uctPropWndText_lblCtntDigCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_lblCtntIncByCap {
            get {
                return ResourceManager.GetString("uctPropWndText_lblCtntIncByCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_lblCtntStartCap {
            get {
                return ResourceManager.GetString("uctPropWndText_lblCtntStartCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_lblFntClrCap {
            get {
                return ResourceManager.GetString("uctPropWndText_lblFntClrCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_lblFntFaceCap {
            get {
                return ResourceManager.GetString("uctPropWndText_lblFntFaceCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_lblFntShaClrCap {
            get {
                return ResourceManager.GetString("uctPropWndText_lblFntShaClrCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_lblFntSizeCap {
            get {
                return ResourceManager.GetString("uctPropWndText_lblFntSizeCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_lblGenHegCap {
            get {
                return ResourceManager.GetString("uctPropWndText_lblGenHegCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_lblGenLeftCap {
            get {
                return ResourceManager.GetString("uctPropWndText_lblGenLeftCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_lblGenTopCap {
            get {
                return ResourceManager.GetString("uctPropWndText_lblGenTopCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_lblGenWidCap {
            get {
                return ResourceManager.GetString("uctPropWndText_lblGenWidCap", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblOriAngCap, lblOrtHorzCap and lblOrtVertCap use the same Ori and Ort segments as
        /// grbOriRot and grbOrtRot, and sort by the third letter of that segment: 'i' before 't'.
        /// </summary>
        internal static string uctPropWndText_lblOriAngCap {
            get {
                return ResourceManager.GetString("uctPropWndText_lblOriAngCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_lblOrtHorzCap {
            get {
                return ResourceManager.GetString("uctPropWndText_lblOrtHorzCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_lblOrtVertCap {
            get {
                return ResourceManager.GetString("uctPropWndText_lblOrtVertCap", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_lblTitle {
            get {
                return ResourceManager.GetString("uctPropWndText_lblTitle", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_rbCntCount {
            get {
                return ResourceManager.GetString("uctPropWndText_rbCntCount", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_rbCntDatabrd {
            get {
                return ResourceManager.GetString("uctPropWndText_rbCntDatabrd", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_rbCntStatic {
            get {
                return ResourceManager.GetString("uctPropWndText_rbCntStatic", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three rbFntJust keys end in Ctr, Left and Right. The three rbOriJust keys that
        /// follow use the same endings under a different segment, so the two sets are separate
        /// entries.
        /// </summary>
        internal static string uctPropWndText_rbFntJustCtr {
            get {
                return ResourceManager.GetString("uctPropWndText_rbFntJustCtr", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_rbFntJustLeft {
            get {
                return ResourceManager.GetString("uctPropWndText_rbFntJustLeft", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_rbFntJustRight {
            get {
                return ResourceManager.GetString("uctPropWndText_rbFntJustRight", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_rbOriJustCtr {
            get {
                return ResourceManager.GetString("uctPropWndText_rbOriJustCtr", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_rbOriJustLeft {
            get {
                return ResourceManager.GetString("uctPropWndText_rbOriJustLeft", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_rbOriJustRight {
            get {
                return ResourceManager.GetString("uctPropWndText_rbOriJustRight", resourceCulture);
            }
        }
        
        /// <summary>
        /// The rbOriVA keys end in Bot, Mid and Top and sort in that order by first letter.
        /// </summary>
        internal static string uctPropWndText_rbOriVABot {
            get {
                return ResourceManager.GetString("uctPropWndText_rbOriVABot", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_rbOriVAMid {
            get {
                return ResourceManager.GetString("uctPropWndText_rbOriVAMid", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_rbOriVATop {
            get {
                return ResourceManager.GetString("uctPropWndText_rbOriVATop", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_tabControl1_tpContent {
            get {
                return ResourceManager.GetString("uctPropWndText_tabControl1_tpContent", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_tabControl1_tpFont {
            get {
                return ResourceManager.GetString("uctPropWndText_tabControl1_tpFont", resourceCulture);
            }
        }
        
        internal static string uctPropWndText_tabControl1_tpGeneral {
            get {
                return ResourceManager.GetString("uctPropWndText_tabControl1_tpGeneral", resourceCulture);
            }
        }
        
        /// <summary>
        /// tpOrient is the tab key unique to this group. The other four tab keys here match the
        /// Arctext and Background sets.
        /// </summary>
        internal static string uctPropWndText_tabControl1_tpOrient {
            get {
                return ResourceManager.GetString("uctPropWndText_tabControl1_tpOrient", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last property in sorted order. Any new key that sorts after
        /// uctPropWndText_tabControl1_tpStyle would be placed after it.
        /// </summary>
        internal static string uctPropWndText_tabControl1_tpStyle {
            get {
                return ResourceManager.GetString("uctPropWndText_tabControl1_tpStyle", resourceCulture);
            }
        }
    }
}
