/*
 * Collects a Snap control's settings on the server and turns them into browser script that creates
 * and configures one SF_Snap client object. Callers create the manager with the control's IDs,
 * then feed it values through SetupRenderingData, the cookie and ID Setup methods or
 * SetConstructionParam, and finally read ControlConstructionCode. Scalar settings live in one
 * hashtable keyed by the EParam number, and each key is looked up in c_asParamTemplates only when
 * the script is built. Docking containers, expand/collapse elements and minimize elements each
 * have their own list-like hashtable. Nothing is written until the code is read, so settings can
 * be added in any order before that.
 */
using System.Collections;

namespace Syncfusion.Web.UI.WebControls.Tools.Snap
{
    /// <summary>
    /// Builds the browser script that creates the SF_Snap object and configures it. Settings are
    /// stored as strings and turned into script calls only when ControlConstructionCode is read.
    /// </summary>
    public class SnapClientScriptManager
    {
        #region Constants
        /// <summary>
        /// The bool overload of SetConstructionParam stores these words, and the unquoted templates
        /// insert them as-is, so they reach the script as script booleans.
        /// </summary>
        public const string JScriptTrue                             = "true";
        public const string JScriptFalse                            = "false";

        /// <summary>
        /// Each value is used as an index into c_asParamTemplates. The array order must match these
        /// numbers exactly, or a setting is written out with the wrong setter call.
        /// </summary>
        public enum EParam
        {
            ExpandDuration                                          = 0x0,
            CollapseDuration                                        = 0x1,
            ExpandType                                              = 0x2,
            CollapseType                                            = 0x3,
            ExpandTransitionEnabled                                 = 0x4,
            CollapseTransitionEnabled                               = 0x5,
            DraggingType                                            = 0x6,
            DraggingStyle                                           = 0x7,
            DockingStyle                                            = 0x8,
            /// <summary>
            /// DockingContainers and ExpandCollapseelementsIDs select the quoted Register templates
            /// when set through SetConstructionParam. The SetupDockingContainers and
            /// SetupExpandCollapseElementIDs methods do not use these entries; they fill separate
            /// tables instead.
            /// </summary>
            DockingContainers                                       = 0x9,
            ExpandCollapseelementsIDs                               = 0xA,
            MustBeDocked                                            = 0xB,
            MinimizeDirectionElementID                              = 0xC,
            MinimizeDuration                                        = 0xD,
            MinimizeSlide                                           = 0xE,
            IsMinimized                                             = 0xF,

            AutoPostBackOnExpand                                    = 0x10,
            AutoPostBackOnCollapse                                  = 0x11,
            AutoPostBackOnDock                                      = 0x12,
            AutoPostBackOnMinimize                                  = 0x13,
            AutoPostBackOnUnMinimize                                = 0x14,
            ClientSideCookieEnabled                                 = 0x15,
            ClientSideCookieName                                    = 0x16,
            ClientSideCookieDomain                                  = 0x17,
            Alignment                                               = 0x18,

            MinLeft                                                 = 0x19,
            MinTop                                                  = 0x1A,
            OffsetX                                                 = 0x1B,
            OffsetY                                                 = 0x1C,

            /// <summary>
            /// MAX equals the number of parameters above it.
            /// </summary>
            MAX                                                     = 0x1D,
        }

        /// <summary>
        /// For example, control ID "Snap1" gives the script variable "_sf" followed by "Snap1",
        /// that is "_sfSnap1".
        /// </summary>
        private const string c_sScriptObjectNameTemplate            = "_sf{0}";

        /// <summary>
        /// {0} is the script variable name and {1} is the client ID of the Snap element. With
        /// "_sfSnap1" and "ctl00_Snap1", this gives: var _sfSnap1 = new SF_Snap("ctl00_Snap1");
        /// </summary>
        private const string c_sControlConstructTemplate            = "var {0} = new SF_Snap(\"{1}\");\n";

        /// <summary>
        /// Every setter template takes the script variable as {0} and the stored string as {1}, and
        /// ends in a newline, so the lines can be joined one call per line. For example,
        /// ExpandDuration stored as "300" on _sfSnap1 becomes _sfSnap1.SetExpandDuration(300);
        /// </summary>
        private const string c_sParamTemplate_ExpandDuration        = "{0}.SetExpandDuration({1});\n";
        private const string c_sParamTemplate_CollapseDuration      = "{0}.SetCollapseDuration({1});\n";
        
        private const string c_sParamTemplate_ExpandType            = "{0}.SetExpandType({1});\n";
        private const string c_sParamTemplate_CollapseType          = "{0}.SetCollapseType({1});\n";
        
        /// <summary>
        /// SetupRenderingData fills these two with the true/false flag, not with the transition
        /// value itself.
        /// </summary>
        private const string c_sParamTemplate_ExpandTransition      = "{0}.SetExpandTrans({1});\n";
        private const string c_sParamTemplate_CollapseTransition    = "{0}.SetCollapseTrans({1});\n";
        
        /// <summary>
        /// Although it is named DraggingMode, this template sits at index 6, which is
        /// EParam.DraggingType. The position in the array decides which setter is used, not the
        /// name.
        /// </summary>
        private const string c_sParamTemplate_DraggingMode          = "{0}.SetDraggingType({1});\n";
        private const string c_sParamTemplate_DraggingStyle         = "{0}.SetDraggingStyle({1});\n";

        private const string c_sParamTemplate_DockingStyle          = "{0}.SetDockingStyle({1});\n";

        /// <summary>
        /// The quoted templates wrap the value in double quotes, and the value is not escaped. An
        /// ID that contains a quote would break the script.
        /// </summary>
        private const string c_sParamTemplate_DockingContainers     = "{0}.RegisterDockingContainer(\"{1}\");\n";
        private const string c_sParamTemplate_ExpandCollapseEls     = "{0}.RegisterExpandCollapseEl(\"{1}\");\n";
        
        private const string c_sParamTemplate_MustBeDocked          = "{0}.SetMustBeDocked({1});\n";

        private const string c_sParamTemplate_MinimizeDirectionElement = "{0}.RegisterMinimizeDirectionEl(\"{1}\");\n";
        /// <summary>
        /// This template is not in c_asParamTemplates. Only
        /// BuildControlConstructionMinimizeElements uses it, once for each entry in
        /// MinimizeElementsIDs.
        /// </summary>
        private const string c_sParamTemplate_MinimizeElements      = "{0}.RegisterMinimizeEl(\"{1}\");\n";

        private const string c_sParamTemplate_MinimizeDuration      = "{0}.SetMinimizeDuration({1});\n";
        private const string c_sParamTemplate_MinimizeSlide         = "{0}.SetMinimizeSlide({1});\n";
        private const string c_sParamTemplate_IsMinimized           = "{0}.SetIsMinimized({1});\n";
        
        private const string c_sParamTemplate_PostBackOnExpand      = "{0}.SetAutoPostBackOnExpand({1});\n";
        private const string c_sParamTemplate_PostBackOnCollapse    = "{0}.SetAutoPostBackOnCollapse({1});\n";
        private const string c_sParamTemplate_PostBackOnDock        = "{0}.SetAutoPostBackOnDock({1});\n";
        private const string c_sParamTemplate_PostBackOnMinimize    = "{0}.SetAutoPostBackOnMinimize({1});\n";
        private const string c_sParamTemplate_PostBackOnUnMinimize  = "{0}.SetAutoPostBackOnUnMinimize({1});\n";

        private const string c_sParamTemplate_CookieEnabled         = "{0}.SetCookieEnabled({1});\n";
        /// <summary>
        /// The cookie name and domain go inside quotes. They are normally set through
        /// SetupClientSideCookieName and SetupClientSideCookieDomain.
        /// </summary>
        private const string c_sParamTemplate_CookieName            = "{0}.SetCookieName(\"{1}\");\n";
        private const string c_sParamTemplate_CookieDomain          = "{0}.SetCookieDomain(\"{1}\");\n";

        private const string c_sParamTemplate_Alignment             = "{0}.SetAlignment({1});\n";

        /// <summary>
        /// These four receive the values SetupRenderingData reads from MinLeft, MinTop, OffsetX and
        /// OffsetY.
        /// </summary>
        private const string c_sParamTemplate_MinLeft               = "{0}.SetMinLeft({1});\n";
        private const string c_sParamTemplate_MinTop                = "{0}.SetMinTop({1});\n";
        private const string c_sParamTemplate_OffsetX               = "{0}.SetOffsetX({1});\n";
        private const string c_sParamTemplate_OffsetY               = "{0}.SetOffsetY({1});\n";
        #endregion

        #region Variables
        /// <summary>
        /// All four hashtables are created the first time they are read, through the properties
        /// below.
        /// </summary>
        string                          m_sScriptObj;

        string                          m_sSnapRootID;
        /// <summary>
        /// This client ID becomes the argument of the SF_Snap constructor in the generated script.
        /// </summary>
        string                          m_sSnapClientID;
        
        /// <summary>
        /// Keyed by (int)EParam, with the value already turned into script text. Each parameter has
        /// at most one entry, and the last value set wins.
        /// </summary>
        Hashtable                       m_htParams;
        /// <summary>
        /// These three tables work as append-only lists. The Setup methods key their entries 0, 1,
        /// 2 and so on in the order they are added.
        /// </summary>
        Hashtable                       m_htDockingContainers;
        Hashtable                       m_htExpandCollapseElIDs;
        Hashtable                       m_htMinimizeElIDs;
        #endregion

        #region CTORS
        /// <summary>
        /// Derives the script variable name from sSnapID through BuildScriptObjectName, then passes
        /// it to the other constructor.
        /// </summary>
        public SnapClientScriptManager(
            string  sSnapID,
            string  sSnapRootElID,
            string  sSnapElClientID) : 
            this(sSnapID, sSnapRootElID, sSnapElClientID, BuildScriptObjectName(sSnapID))
        {
        }

        /// <summary>
        /// Uses sScriptObj exactly as given. Every generated line declares it after "var" or calls
        /// methods on it, so it has to be a valid script identifier.
        /// </summary>
        public SnapClientScriptManager(
            string  sSnapID,
            string  sSnapRootElID,
            string  sSnapElClientID,
            string  sScriptObj)
        {
            this.m_sScriptObj       = sScriptObj;

            this.m_sSnapRootID      = sSnapRootElID;
            this.m_sSnapClientID    = sSnapElClientID;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Returns the same variable name that ControlConstructionCode declares, so other script
        /// can reach the client object through it.
        /// </summary>
        public string ScriptObjectName 
        {
            get
            {
                return m_sScriptObj;
            }
        }

        /// <summary>
        /// The code is rebuilt every time this is read, so changes made after an earlier read still
        /// show up.
        /// </summary>
        public string ControlConstructionCode 
        { 
            get
            {
                // Reading this only creates the empty hashtables the first time. It never changes
                // any stored setting, so it can be read as often as needed.
                return BuildControlConstructionCode();
            }
        }

        /// <summary>
        /// 16 is only the starting capacity. The table grows as needed, so all 29 parameters fit.
        /// </summary>
        protected Hashtable ParamsStorage
        {
            get
            {
                if (null == m_htParams)
                    m_htParams          = new Hashtable(16);

                return m_htParams;
            }
        }

        protected Hashtable DockingContainers
        {
            get
            {
                if (null == m_htDockingContainers)
                    m_htDockingContainers = new Hashtable(16);

                return m_htDockingContainers;
            }
        }

        protected Hashtable ExpandCollapseElementsIDs
        {
            get
            {
                if (null == m_htExpandCollapseElIDs)
                    m_htExpandCollapseElIDs = new Hashtable(16);

                return m_htExpandCollapseElIDs;
            }
        }

        protected Hashtable MinimizeElementsIDs
        {
            get
            {
                if (null == m_htMinimizeElIDs)
                    m_htMinimizeElIDs = new Hashtable(16);

                return m_htMinimizeElIDs;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// All three overloads store the value under the parameter's number. Setting the same
        /// parameter again replaces the earlier value.
        /// </summary>
        public void SetConstructionParam(EParam eParam, int nVal)
        {
            // The number is stored as text; for example, 300 is stored as "300".
            SetConstructionParamInternal(eParam, nVal.ToString());
        }

        public void SetConstructionParam(EParam eParam, bool bVal)
        {
            // Booleans become the literal words true and false in the script.
            SetConstructionParamInternal(eParam, (true == bVal) ? JScriptTrue : JScriptFalse);
        }

        /// <summary>
        /// The string is stored unchanged. Whether it ends up in quotes depends on the parameter's
        /// template: MinimizeDirectionElementID and ClientSideCookieName are quoted, while the
        /// duration setters are not.
        /// </summary>
        public void SetConstructionParam(EParam eParam, string sVal)
        {
            SetConstructionParamInternal(eParam, sVal);
        }
        #endregion
        
        #region Internal Methods
        /// <summary>
        /// Copies every scalar setting from one ISnapRenderingData into ParamsStorage. Values cast
        /// to int are sent as their numbers, so the client script has to use the same numbering.
        /// This method does not set the cookie name, the cookie domain or any ID list; those come
        /// through the separate Setup methods. Calling it again overwrites each of these
        /// parameters.
        /// </summary>
        internal void SetupRenderingData(ISnapRenderingData iRenderingData)
        {
            SetConstructionParam(EParam.ExpandType,                     (int)iRenderingData.ExpandType);
            SetConstructionParam(EParam.ExpandDuration,                 iRenderingData.ExpandDuration);
            
            // A transition whose numeric value is -1 turns the transition off. Any other value
            // turns it on. Only the on/off flag is sent, not the filter itself.
            SetConstructionParam(EParam.ExpandTransitionEnabled,        !(-1 == (int)iRenderingData.ExpandTransition));

            SetConstructionParam(EParam.CollapseType,                   (int)iRenderingData.CollapseType);
            SetConstructionParam(EParam.CollapseDuration,               iRenderingData.CollapseDuration);

            SetConstructionParam(EParam.CollapseTransitionEnabled,      !(-1 == (int)iRenderingData.CollapseTransition));

            SetConstructionParam(EParam.DraggingType,                   (int)iRenderingData.DraggingMode);
            SetConstructionParam(EParam.DraggingStyle,                  (int)iRenderingData.DraggingStyle);
            
            SetConstructionParam(EParam.DockingStyle,                   (int)iRenderingData.DockingStyle);
            
            // Booleans such as this one go through the bool overload, so they appear in the script
            // as true or false.
            SetConstructionParam(EParam.MustBeDocked,                   iRenderingData.MustBeDocked);

            SetConstructionParam(EParam.MinimizeDirectionElementID,     iRenderingData.MinimizeDirectionElementID);
            SetConstructionParam(EParam.MinimizeDuration,               iRenderingData.MinimizeDuration);
            SetConstructionParam(EParam.MinimizeSlide,                  (int)iRenderingData.MinimizeSlide);

            SetConstructionParam(EParam.IsMinimized,                    iRenderingData.IsMinimized);
                        
            SetConstructionParam(EParam.AutoPostBackOnExpand,           iRenderingData.AutoPostBackOnExpand);
            SetConstructionParam(EParam.AutoPostBackOnCollapse,         iRenderingData.AutoPostBackOnCollapse);
            SetConstructionParam(EParam.AutoPostBackOnDock,             iRenderingData.AutoPostBackOnDock);
            SetConstructionParam(EParam.AutoPostBackOnMinimize,         iRenderingData.AutoPostBackOnMinimize);
            SetConstructionParam(EParam.AutoPostBackOnUnMinimize,       iRenderingData.AutoPostBackOnUnMinimize);
            
            SetConstructionParam(EParam.ClientSideCookieEnabled,        iRenderingData.ClientSideCookieEnabled);
            
            SetConstructionParam(EParam.Alignment,                      (int)iRenderingData.Alignment);
            
            SetConstructionParam(EParam.MinLeft,                        iRenderingData.MinLeft);
            SetConstructionParam(EParam.MinTop,                         iRenderingData.MinTop);
            SetConstructionParam(EParam.OffsetX,                        iRenderingData.OffsetX);
            SetConstructionParam(EParam.OffsetY,                        iRenderingData.OffsetY);
        }
        
        /// <summary>
        /// If this is never called, no SetCookieName line is written, because only stored
        /// parameters are emitted.
        /// </summary>
        internal void SetupClientSideCookieName(string sCookieName)
        {
            SetConstructionParam(EParam.ClientSideCookieName,           sCookieName);
        }

        /// <summary>
        /// If this is never called, no SetCookieDomain line is written.
        /// </summary>
        internal void SetupClientSideCookieDomain(string sCookieDomain)
        {
            SetConstructionParam(EParam.ClientSideCookieDomain,           sCookieDomain);
        }
        
        internal void SetupDockingContainers(string sDockingContainer)
        {
            // Empty strings are skipped. Entries are keyed by the current count, so keys run 0, 1,
            // 2 in the order they were added, and duplicates are kept.
            if (false == Utilities.IsStringEmpty(sDockingContainer))
                DockingContainers[DockingContainers.Count] = sDockingContainer;
        }
        
        /// <summary>
        /// Follows the same rules as SetupDockingContainers: empty IDs are skipped, and each ID is
        /// appended under the key equal to the current Count.
        /// </summary>
        internal void SetupExpandCollapseElementIDs(string sElementID)
        {
            if (false == Utilities.IsStringEmpty(sElementID))
                ExpandCollapseElementsIDs[ExpandCollapseElementsIDs.Count] = sElementID;
        }
        
        /// <summary>
        /// Follows the same rules again. These IDs are written later with RegisterMinimizeEl.
        /// </summary>
        internal void SetupMinimizedElementIDs(string sElementID)
        {
            if (false == Utilities.IsStringEmpty(sElementID))
                MinimizeElementsIDs[MinimizeElementsIDs.Count] = sElementID;
        }
        #endregion
        
        #region Helper Methods
        private void SetConstructionParamInternal(EParam eParam, string sVal)
        {
            // Assigning through the indexer adds a new entry or replaces an old one. The key is
            // the enum's int value, which later indexes c_asParamTemplates.
            ParamsStorage[(int)eParam] = sVal;
        }
        
        /// <summary>
        /// Produces only the line that declares and constructs the client object, using the stored
        /// variable name and client ID.
        /// </summary>
        private string BuildControlConstructionBaseCode()
        {
            string      instancingCode  = string.Empty;

            instancingCode              += string.Format(c_sControlConstructTemplate, m_sScriptObj, m_sSnapClientID);

            return instancingCode;
        }
        
        /// <summary>
        /// This is static because the first constructor calls it in its this(...) initializer,
        /// before the instance exists, where instance methods cannot be called.
        /// </summary>
        static private string BuildScriptObjectName(string sControlID)
        {
            return string.Format(c_sScriptObjectNameTemplate, sControlID);
        }
        
        private string BuildControlConstructionCode()
        {
            string      instancingCode  = string.Empty;

            // The constructor line has to come first, because every later line calls methods on
            // the variable it declares.
            instancingCode              += BuildControlConstructionBaseCode();
            // After the constructor line come the scalar setters, then the minimize elements, then
            // the docking containers, then the expand/collapse elements. With nothing stored, the
            // result is only the var line.
            instancingCode              += BuildControlConstructionParamsCode();
            instancingCode              += BuildControlConstructionMinimizeElements();
            instancingCode              += BuildControlConstructionDockingContainers();
            instancingCode              += BuildControlConstructionExpandCollapseElements();

            return instancingCode;
        }
        
        /// <summary>
        /// Each stored parameter becomes one setter line, with its value inserted exactly as it was
        /// stored.
        /// </summary>
        private string BuildControlConstructionParamsCode()
        {
            string      sParamsConstructionCode  = string.Empty;

            // Hashtable enumeration order is not guaranteed, so the setter calls may come out in
            // any order. The client setters must not depend on each other's order.
            foreach(DictionaryEntry dictEntry in ParamsStorage)
            {
                // The key is the EParam number, which is why c_asParamTemplates has to stay
                // aligned with the enum.
                sParamsConstructionCode         += string.Format(c_asParamTemplates[(int)dictEntry.Key], m_sScriptObj, (string)dictEntry.Value);
            }

            return sParamsConstructionCode;
        }
        
        /// <summary>
        /// Only the values are used; the numeric keys just keep the entries apart. An empty table
        /// gives an empty string.
        /// </summary>
        private string BuildControlConstructionDockingContainers()
        {
            string      sParamsConstructionCode  = string.Empty;
            string      sDockingContainerID;

            // The same unordered enumeration applies here, so the order in which containers are
            // registered on the client is not guaranteed to match the order they were added.
            foreach(DictionaryEntry dictEntry in DockingContainers)
            {
                sDockingContainerID              = (string)dictEntry.Value;
                sParamsConstructionCode         += string.Format(c_sParamTemplate_DockingContainers, m_sScriptObj, sDockingContainerID);
            }

            return sParamsConstructionCode;
        }
        
        /// <summary>
        /// Builds one RegisterExpandCollapseEl line for each stored ID, in hashtable enumeration
        /// order.
        /// </summary>
        private string BuildControlConstructionExpandCollapseElements()
        {
            string      sParamsConstructionCode  = string.Empty;
            string      sElementID;

            foreach(DictionaryEntry dictEntry in ExpandCollapseElementsIDs)
            {
                sElementID                       = (string)dictEntry.Value;
                sParamsConstructionCode         += string.Format(c_sParamTemplate_ExpandCollapseEls, m_sScriptObj, sElementID);
            }

            return sParamsConstructionCode;
        }
        
        /// <summary>
        /// Builds one RegisterMinimizeEl line for each stored ID. In the finished script these
        /// lines come right after the scalar setters.
        /// </summary>
        private string BuildControlConstructionMinimizeElements()
        {
            string      sParamsConstructionCode  = string.Empty;
            string      sElementID;

            foreach(DictionaryEntry dictEntry in MinimizeElementsIDs)
            {
                sElementID                       = (string)dictEntry.Value;
                sParamsConstructionCode         += string.Format(c_sParamTemplate_MinimizeElements, m_sScriptObj, sElementID);
            }

            return sParamsConstructionCode;
        }
        #endregion

        #region Constants
        /// <summary>
        /// This array is indexed by EParam. It has 29 entries, one for each value from 0x0 to 0x1C.
        /// MAX (0x1D) is past the end.
        /// </summary>
        static private readonly string[] c_asParamTemplates =
        {
            c_sParamTemplate_ExpandDuration,
            c_sParamTemplate_CollapseDuration,
            c_sParamTemplate_ExpandType,
            c_sParamTemplate_CollapseType,
            c_sParamTemplate_ExpandTransition,
            c_sParamTemplate_CollapseTransition,
            c_sParamTemplate_DraggingMode,
            c_sParamTemplate_DraggingStyle,
            c_sParamTemplate_DockingStyle,

            c_sParamTemplate_DockingContainers,
            c_sParamTemplate_ExpandCollapseEls,

            c_sParamTemplate_MustBeDocked,

            c_sParamTemplate_MinimizeDirectionElement,
            c_sParamTemplate_MinimizeDuration,
            c_sParamTemplate_MinimizeSlide,
            c_sParamTemplate_IsMinimized,
            
            c_sParamTemplate_PostBackOnExpand,
            c_sParamTemplate_PostBackOnCollapse,
            c_sParamTemplate_PostBackOnDock,
            c_sParamTemplate_PostBackOnMinimize,
            c_sParamTemplate_PostBackOnUnMinimize,

            c_sParamTemplate_CookieEnabled,
            c_sParamTemplate_CookieName,
            c_sParamTemplate_CookieDomain,

            c_sParamTemplate_Alignment,

            c_sParamTemplate_MinLeft,
            c_sParamTemplate_MinTop,
            c_sParamTemplate_OffsetX,
            c_sParamTemplate_OffsetY,
        };
        #endregion
    }
}
