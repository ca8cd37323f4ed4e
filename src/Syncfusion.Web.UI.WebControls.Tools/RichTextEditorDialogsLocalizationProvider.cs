/*
 * Supplies localized text for the rich text editor's dialogs. The constants hold the resource keys
 * that callers pass to GetStringResource. That method sends each key to one shared provider
 * instance, which the Current property creates on first use and then reuses. The instance is built
 * by handing the RichTextEditor type, the name "RichTextEditorDialogs" and null to the base
 * LocalizationProvider, and the base GetString does the actual lookup.
 */
using System.Text;
using System.Resources;
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Shared.Localization;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
    /// ResourceProvider class for Richtexteditor dialogs resources. This will be used to provide strings 
    /// for different cultures.
    /// </summary>
    /// 
    internal class RichTextEditorDialogsLocalizationProvider : LocalizationProvider
    {
        /// <summary>
        /// Each constant's value, not its field name, is the key sent to GetString, so the value
        /// must match an entry in the dialogs resources.
        /// </summary>
        internal const string Common_Cancel = "Common_Cancel";
        internal const string Common_Close = "Common_Close";
        internal const string Common_Insert = "Common_Insert";
        internal const string Common_OK = "Common_OK";
        internal const string About_Title = "About_Title"; 
        internal const string FillTable_Title = "FillTable_Title";
        internal const string About_AllRightsReserved = "About_AllRightsReserved"; 
        internal const string About_Copyright = "About_Copyright"; 
 
        internal const string Help_Title = "Help_Title";
        internal const string Help_Buttons = "Help_Buttons"; 
 
        internal const string InsertSmiley_Title = "InsertSmiley_Title"; 
        internal const string InsertSmiley_Preview = "InsertSmiley_Preview"; 

        internal const string InsertSymbol_Title = "InsertSymbol_Title";
        internal const string InsertSymbol_Preview = "InsertSymbol_Preview"; 
 
        internal const string OpenFile_Title = "OpenFile_Title";
        internal const string OpenFile_FileName = "OpenFile_FileName";
        internal const string OpenFile_FilesOfType = "OpenFile_FilesOfType";

        internal const string OpenImage_Title = "OpenImage_Title";

        internal const string Upload_Title = "Upload_Title";

        internal const string PasteWord_Title = "PasteWord_Title"; 

        /// <summary>
        /// The field name uses a lowercase "and", but the key looked up is the value
        /// "FindAndReplace_Title".
        /// </summary>
        internal const string FindandReplace_Title = "FindAndReplace_Title"; 
        internal const string FindAndReplace_Close = "FindAndReplace_Close"; 
        internal const string FindAndReplace_Find = "FindAndReplace_Find"; 
        internal const string FindAndReplace_MatchCase = "FindAndReplace_MatchCase"; 
        internal const string FindAndReplace_MatchWholeWord = "FindAndReplace_MatchWholeWord"; 
        internal const string FindAndReplace_Replace = "FindAndReplace_Replace"; 
        internal const string FindAndReplace_ReplaceAll = "FindAndReplace_ReplaceAll"; 
        internal const string FindAndReplace_ReplaceWith = "FindAndReplace_ReplaceWith"; 
        internal const string FindAndReplace_SearchFor = "FindAndReplace_SearchFor"; 
 
        internal const string InsertTable_Title = "InsertTable_Title"; 
        internal const string InsertTable_Alignment = "InsertTable_Alignment"; 
        internal const string InsertTable_AutoFormat = "InsertTable_AutoFormat"; 
        internal const string InsertTable_Columns = "InsertTable_Columns"; 
        internal const string InsertTable_Name = "InsertTable_Name"; 
        internal const string InsertTable_Rows = "InsertTable_Rows"; 
        internal const string InsertTable_Size = "InsertTable_Size"; 
        internal const string InsertTable_Width = "InsertTable_Width"; 

        internal const string InsertTable_AutoFormat_Title = "InsertTable_AutoFormat_Title"; 
        internal const string InsertTable_AutoFormat_StatusBarText = "InsertTable_AutoFormat_StatusBarText"; 
        
        
        /// <summary>
        /// Stays null until Current is first read, then holds the one provider that every later
        /// lookup uses; it is read and written only under the lock in Current.
        /// </summary>
        private static RichTextEditorDialogsLocalizationProvider m_localizationCurrent;

        /// <summary>
        /// Called only from Current on first access, so all lookups share the resources this base
        /// call sets up.
        /// </summary>
        public RichTextEditorDialogsLocalizationProvider()
            : base(typeof(RichTextEditor), "RichTextEditorDialogs", null)
        {
        }

        /// <summary>
        /// Gets a localized string for the current culture
        /// </summary>
        /// <param name="sResourceKey">The resource key to lookup</param>
        public static string GetStringResource(string sResourceKey)
        {
            // Going through Current means the first call of any kind creates the provider, and the
            // base GetString decides which culture the text comes from.
            return Current.GetString(sResourceKey);
        }

        /// <summary>
        /// Gets the Culture-Specific localization object
        /// </summary>
        public static RichTextEditorDialogsLocalizationProvider Current
        {
            get
            {
                // Every read takes the lock, not just the first, so two threads reading Current at
                // the same moment cannot each create their own instance.
                lock (typeof(RichTextEditorDialogsLocalizationProvider))
                {
                    // Only the first read sees null and creates the provider; every later read
                    // returns that same object.
                    if (m_localizationCurrent == null)
                        m_localizationCurrent = new RichTextEditorDialogsLocalizationProvider();

                    return m_localizationCurrent;
                }
            }
        }
    }
}
