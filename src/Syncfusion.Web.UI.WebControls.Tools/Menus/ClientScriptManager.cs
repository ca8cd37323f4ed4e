/*
 * Collects a menu's settings, shortcuts, mnemonics and image URLs in lazily created Hashtables,
 * then turns them into client-side script that defines and builds an SF_Menu object. Callers first
 * fill the tables through the SetConstructionParam overloads and the Setup methods, then read
 * ControlConstructionCode. The script first declares a definition object literal named after the
 * script object and constructs the menu from it. It then adds one setter call per stored
 * parameter, one RegisterShortcut call per shortcut and one RegisterMnemonics call per panel.
 * Stored values go into the script text exactly as given.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
    using System;
    using System.Collections;

    internal class ClientScriptManager
    {
        // -- public members --

        // public constants
        public const string JScriptTrue = "true";
        /// <summary>
        /// Bool parameters are written with these lowercase literals because bool.ToString would
        /// give "True" or "False".
        /// </summary>
        public const string JScriptFalse = "false";

        // construction/destruction
        public ClientScriptManager(string sRootElID, string sMenuID) :
            this(sRootElID, sMenuID, BuildScriptObjectName(sMenuID))
        {
        }
        /// <summary>
        /// sRootElID becomes the ID entry of the client definition, and sScriptObj names both the
        /// menu variable and its definition variable.
        /// </summary>
        public ClientScriptManager(string sRootElID, string sMenuID, string sScriptObj)
        {
            m_sMenuID = sMenuID;
            m_sRootElID = sRootElID;
            m_sScriptObj = sScriptObj;
        }

        // public properties
        public string ScriptObjectName
        {
            get
            {
                return m_sScriptObj;
            }
        }
        /// <summary>
        /// The script is rebuilt from the current tables on every read, so anything registered
        /// after a read shows up only in later reads.
        /// </summary>
        public string ControlConstructionCode
        {
            get
            {
                return BuildControlConstructionCode();
            }
        }

        /// <summary>
        /// When true, the definition gets a ClientOnly entry set to true; when false, that entry is
        /// left out rather than written as false.
        /// </summary>
        public bool IsClientOnly
        {
            get
            {
                return m_bIsClientOnly;
            }
            set
            {
                m_bIsClientOnly = value;
            }
        }

        // public methods
        public void SetConstructionParam(EParam eParam, int nVal)
        {
            // The number is stored as its string form and later written unquoted into the setter
            // call.
            SetConstructionParamInternal(eParam, nVal.ToString());
        }
        public void SetConstructionParam(EParam eParam, bool bVal)
        {
            SetConstructionParamInternal(eParam, bVal ? JScriptTrue : JScriptFalse);
        }
        /// <summary>
        /// The string is written into the template as is. Only the ContextControlID template wraps
        /// its value in quotes, so for any other parameter the text must already be valid script.
        /// </summary>
        public void SetConstructionParam(EParam eParam, string sVal)
        {
            SetConstructionParamInternal(eParam, sVal);
        }
        /// <summary>
        /// Enum-valued settings are cast to int, so the client receives numeric codes rather than
        /// names. Each call overwrites any earlier value stored for the same EParam.
        /// </summary>
        internal void SetupRenderingData(IMenuRenderingData iRenderingData)
        {
            SetConstructionParam(EParam.ContextMenu, (int)iRenderingData.GetContextMenu());
            SetConstructionParam(EParam.ExpandType, (int)iRenderingData.GetExpandType());
            SetConstructionParam(EParam.ExpandDelay, iRenderingData.GetExpandDelay());
            SetConstructionParam(EParam.ExpandDuration, iRenderingData.GetExpandDuration());
            SetConstructionParam(EParam.ExpandTransition, (int)iRenderingData.GetExpandTransition());
            SetConstructionParam(EParam.ExpandOnClick, iRenderingData.GetExpandOnClick());
            SetConstructionParam(EParam.CollapseType, (int)iRenderingData.GetCollapseType());
            SetConstructionParam(EParam.CollapseDelay, iRenderingData.GetCollapseDelay());
            SetConstructionParam(EParam.CollapseDuration, iRenderingData.GetCollapseDuration());
            SetConstructionParam(EParam.CollapseTransition, (int)iRenderingData.GetCollapseTransition());
            SetConstructionParam(EParam.CollapseCascaded, iRenderingData.GetCollapseCascaded());
            SetConstructionParam(EParam.ScrollingEnabled, iRenderingData.GetScrollingEnabled());
        }
        /// <summary>
        /// The value is stored under ContextControlID, whose template quotes it, so the emitted
        /// call is SetContextControlID("id").
        /// </summary>
        internal void SetupContextControlClientID(string sContextControlClientID)
        {
            SetConstructionParam(EParam.ContextControlID, sContextControlClientID);
        }
        /// <summary>
        /// An empty shortcut registers nothing. Registering the same shortcut again replaces its
        /// item id, so the last item registered wins.
        /// </summary>
        internal void SetupItemShortcutRegistration(string sItemShortcut, string sItemId)
        {
            if (!Utilities.IsStringEmpty(sItemShortcut))
            {
                Hashtable htShortcutsStorage = ShortcutsStorage;

                htShortcutsStorage[sItemShortcut] = sItemId;
            }
        }
        /// <summary>
        /// Builds one string per panel with one character per call, in call order. Letters and
        /// digits are uppercased and any other character becomes "&amp;". For example, calls with
        /// 'f', '2' and '-' for the same panel leave "F2&amp;".
        /// </summary>
        internal void SetupItemMnemonicRegistration(char cItemMnemonic, string sPanelId)
        {
            Hashtable htMnemonicsStorage = MnemonicsStorage;

            if (htMnemonicsStorage[sPanelId] == null)
            {
                htMnemonicsStorage[sPanelId] = "";
            }

            string sPanelMnemonics = htMnemonicsStorage[sPanelId] as string;

            htMnemonicsStorage[sPanelId] =  sPanelMnemonics + (char.IsLetterOrDigit(cItemMnemonic) ? char.ToUpper(cItemMnemonic).ToString() : "&");
        }
        /// <summary>
        /// Only the keys are used, so the table acts as a set. Each distinct non-empty URL appears
        /// once in the Images array, however many times it is registered.
        /// </summary>
        internal void SetupImageRegistration(string sImageURL)
        {
            if (!Utilities.IsStringEmpty(sImageURL))
            {
                Hashtable htImagesStorage = ImagesStorage;

                htImagesStorage[sImageURL] = null;
            }
        }

        // -- protected members --

        // constants
        public enum EParam
        {
            /// <summary>
            /// Each value is both the key in the parameter table and the index of its template in
            /// c_asParamTemplates, so this order must match that array.
            /// </summary>
            ContextMenu = 0,
            ContextControlID = 1,

            ExpandDelay = 2,
            CollapseDelay = 3,

            ExpandDuration = 4,
            CollapseDuration = 5,

            ExpandType = 6,
            CollapseType = 7,

            ExpandTransition = 8,
            CollapseTransition = 9,

            ExpandOnClick = 10,
            CollapseCascaded = 11,

            ScrollingEnabled = 12,

            /// <summary>
            /// MAX equals the template count and is not a parameter itself; a value stored under it
            /// would index past the end of c_asParamTemplates.
            /// </summary>
            MAX = 13
        }

        // construction code templates
        static readonly private string[] c_asParamTemplates = new string[13]
        { 
            "{0}.SetContextMenu({1});\n",
            "{0}.SetContextControlID(\"{1}\");\n",

            "{0}.SetExpandDelay({1});\n",
            "{0}.SetCollapseDelay({1});\n",

            "{0}.SetExpandDuration({1});\n",
            "{0}.SetCollapseDuration({1});\n",

            "{0}.SetExpandType({1});\n",
            "{0}.SetCollapseType({1});\n",

            "{0}.SetExpandTransition({1});\n",
            "{0}.SetCollapseTransition({1});\n",

            "{0}.SetExpandOnClick({1});\n",
            "{0}.SetCollapseCascaded({1});\n",

            "{0}.SetScrollingEnabled({1});\n"
        };

        // protected properties
        protected Hashtable ParamsStorage
        {
            get
            {
                // Tables are created on first access, so reading a storage property creates an
                // empty table even when nothing was registered.
                if (m_htParams == null)
                {
                    m_htParams = new Hashtable(c_nInitialParamsStoreSize);
                }
                return m_htParams;
            }
        }
        protected Hashtable ImagesStorage
        {
            get
            {
                if (m_htImages == null)
                {
                    m_htImages = new Hashtable(c_nInitialImagesStoreSize);
                }
                return m_htImages;
            }
        }
        protected Hashtable ShortcutsStorage
        {
            get
            {
                if (m_htShortcuts == null)
                {
                    m_htShortcuts = new Hashtable(c_nInitialShortcutsStoreSize);
                }
                return m_htShortcuts;
            }
        }
        protected Hashtable MnemonicsStorage
        {
            get
            {
                if (m_htMnemonics == null)
                {
                    m_htMnemonics = new Hashtable(c_nInitialMnemonicsStoreSize);
                }
                return m_htMnemonics;
            }
        }

		// -- private members --

        // private constants
        private const int c_nInitialParamsStoreSize = 16;
        private const int c_nInitialImagesStoreSize = 64;
        private const int c_nInitialShortcutsStoreSize = 16;
        private const int c_nInitialMnemonicsStoreSize = 16;

        /// <summary>
        /// Used for derived script names; for example, menu ID "Menu1" gives "_sfMenu1".
        /// </summary>
        private const string c_sScriptObjectNameTemplate = "_sf{0}";
        /// <summary>
        /// The braces are doubled because this template and c_sControlDefinitionEnd pass through
        /// String.Format, which turns "{{" and "}}" into single braces.
        /// </summary>
        private const string c_sControlDefinitionStartTemplate =
            "var {0}_Definition = \n" +
            "{{\n";
        private const string c_sControlDefinitionEnd =
            "}}\n";

        // control definition templates
        private const string c_sControlDefinition_ClientCtrlID = "\tID\t: \"{0}\",\n";
        private const string c_sControlDefinition_ClientOnly = "\tClientOnly\t: {0},\n";
        /// <summary>
        /// Images is the last property of the literal, so unlike ID and ClientOnly it has no comma
        /// after it.
        /// </summary>
        private const string c_sControlDefinition_ImagesArray = "\tImages\t: [{0}]\n";

        /// <summary>
        /// Both placeholders get the same script object name: one names the new variable, the other
        /// is the prefix of its definition variable.
        /// </summary>
        private const string c_sControlConstructTemplate = "var {0} = new SF_Menu({1}_Definition);\n";

        // control dependend construction code templates
        private const string c_sParamTemplate_ContextMenu = "{0}.SetContextMenu({1});\n";
        private const string c_sParamTemplate_ContextControlID = "{0}.SetContextControlID(\"{1}\");\n";

        private const string c_sParamTemplate_ExpandDelay = "{0}.SetExpandDelay({1});\n";
        private const string c_sParamTemplate_CollapseDelay = "{0}.SetCollapseDelay({1});\n";

        private const string c_sParamTemplate_ExpandDuration = "{0}.SetExpandDuration({1});\n";
        private const string c_sParamTemplate_CollapseDuration = "{0}.SetCollapseDuration({1});\n";

        private const string c_sParamTemplate_ExpandType = "{0}.SetExpandType({1});\n";
        private const string c_sParamTemplate_CollapseType = "{0}.SetCollapseType({1});\n";

        private const string c_sParamTemplate_ExpandTransition = "{0}.SetExpandTransition({1});\n";
        private const string c_sParamTemplate_CollapseTransition = "{0}.SetCollapseTransition({1});\n";

        private const string c_sParamTemplate_ExpandOnClick = "{0}.SetExpandOnClick({1});\n";
        private const string c_sParamTemplate_CollapseCascaded = "{0}.SetCollapseCascaded({1});\n";
        private const string c_sParamTemplate_ScrollingEnabled = "{0}.SetScrollingEnabled({1});\n";

        private const string c_sParamTemplate_RegisterItemShortcut = "{0}.RegisterShortcut(\"{1}\",\"{2}\");\n";
        private const string c_sParamTemplate_RegisterMnemonic = "{0}.RegisterMnemonics(\"{1}\",\"{2}\");\n";

        // internal data
        private Hashtable m_htParams;
        /// <summary>
        /// Image URLs are stored as keys with null values.
        /// </summary>
        private Hashtable m_htImages;
        /// <summary>
        /// Maps shortcut text to item id.
        /// </summary>
        private Hashtable m_htShortcuts;
        /// <summary>
        /// Maps a panel id to its accumulated mnemonic string.
        /// </summary>
        private Hashtable m_htMnemonics;
        private string m_sScriptObj;
        private string m_sRootElID;
        private string m_sMenuID;

        // properties
        private bool m_bIsClientOnly;

        // methods
        private void SetConstructionParamInternal(EParam eParam, string sVal)
        {
            Hashtable htParams = ParamsStorage;

            // The key is the enum's int value, so BuildControlConstructionParamsCode can use it
            // directly as a template index. Storing the same parameter again overwrites its
            // earlier value.
            htParams[(int)eParam] = sVal;
        }

        private string BuildControlConstructionCode()
        {
            string sCode = String.Empty;

            // The definition and constructor must come first, so that the setter, RegisterShortcut
            // and RegisterMnemonics calls that follow act on a variable that already exists.
            sCode += BuildControlConstructionBaseCode();
            sCode += BuildControlConstructionParamsCode();
            sCode += BuildControlConstructionShortcutsCode();
            sCode += BuildControlConstructionMnemonicsCode();

            return sCode;
        }
        private string BuildControlConstructionBaseCode()
        {
            string sCode = String.Empty;

            // For script object "_sfMenu1", root "m1" and one image "a.gif", this method produces
            // var _sfMenu1_Definition = { ID : "m1", Images : ["a.gif",] } and then var _sfMenu1 =
            // new SF_Menu(_sfMenu1_Definition);, with tabs and newlines in between.
            sCode += String.Format(c_sControlDefinitionStartTemplate, m_sScriptObj);

            sCode += String.Format(c_sControlDefinition_ClientCtrlID, m_sRootElID);

            if (IsClientOnly)
            {
                sCode += String.Format(c_sControlDefinition_ClientOnly, JScriptTrue);
            }

            string sImagesArray = BuildImagesArrayString();
            sCode += String.Format(c_sControlDefinition_ImagesArray, sImagesArray);

            sCode += String.Format(c_sControlDefinitionEnd);
            sCode += String.Format(c_sControlConstructTemplate, m_sScriptObj, m_sScriptObj);

            return sCode;
        }
        private string BuildControlConstructionParamsCode()
        {
            string sCode = String.Empty;

            // Hashtable enumeration order is unspecified, so the setter calls may not follow
            // EParam order.
            foreach(DictionaryEntry eParam in ParamsStorage)
            {
                sCode += String.Format(c_asParamTemplates[(int)eParam.Key], m_sScriptObj, (string)eParam.Value);
            }

            return sCode;
        }
        private string BuildImagesArrayString()
        {
            string sCode = String.Empty;

            // Each URL is wrapped in double quotes and followed by a comma, including the last
            // one; an empty table gives an empty array.
            foreach (string sImageSrc in ImagesStorage.Keys)
            {
                sCode += "\"";
                sCode += sImageSrc;
                sCode += "\",";
            }

            return sCode;
        }
        private string BuildControlConstructionShortcutsCode()
        {
            string sCode = String.Empty;
            string sItemShortcut;
            string sItemId;

            foreach (DictionaryEntry eShortcut in ShortcutsStorage)
            {
                sItemShortcut = (string)eShortcut.Key;
                sItemId = (string)eShortcut.Value;

                sCode += String.Format(c_sParamTemplate_RegisterItemShortcut, m_sScriptObj, sItemShortcut, sItemId);
            }

            return sCode;
        }
        private string BuildControlConstructionMnemonicsCode()
        {
            string sCode = String.Empty;
            string sItemMnemonics;
            string sPanelId;

            foreach (DictionaryEntry eMnemonics in MnemonicsStorage)
            {
                // As stored by SetupItemMnemonicRegistration, each key is a panel id and each
                // value is that panel's mnemonic string. The emitted call therefore gets the
                // mnemonic string as its first argument and the panel id as its second.
                sItemMnemonics = (string)eMnemonics.Key;
                sPanelId = (string)eMnemonics.Value;

                sCode += String.Format(c_sParamTemplate_RegisterMnemonic, m_sScriptObj, sPanelId, sItemMnemonics);
            }

            return sCode;
        }

        // static methods
        private static string BuildScriptObjectName(string sControlID)
        {
            string sName = String.Format(c_sScriptObjectNameTemplate, sControlID);
            
            return sName;
        }
    }
}
