using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Globalization;

namespace Syncfusion.UI.Xaml.Spreadsheet.Resources
{
    /// <summary>
    /// Gets localized texts related to WeltaTro.
    /// </summary>
    /// <remarks>
    /// You can use this class to get specific text localized in current(UI) culture.
    /// </remarks> 
    public class GridResourceWrapper
    {
        #region Clipboard

        /// <summary>
        /// Gets Editing (0,10)
        /// </summary>
        public static string Editing
        {
            // The key passed to SR.GetString has to match the resource name exactly; renaming the
            // property does not rename the key, and every getter here follows this pattern.
            get
            {
                // Each getter reads CultureInfo.CurrentUICulture at the moment it is called and
                // keeps nothing, so a change of UI culture shows up on the next read without
                // rebuilding anything.
                return SR.GetString(CultureInfo.CurrentUICulture, "Editing");
            }
        }
        #endregion
        #region Find and Replace

        /// <summary>
        /// Gets Unable to find the specified data in the Spreadsheet. (0,256)
        /// </summary>
        public static string FindError
        {
            get
            {
                // The current UI culture is passed explicitly rather than left to SR, so the
                // lookup always follows the thread's UI culture and not its formatting culture.
                return SR.GetString(CultureInfo.CurrentUICulture, "FindError");
            }
        }

        /// <summary>
        /// Gets Find and replace operation is disabled. (0,257)
        /// </summary>
        public static string Find_RibbonItemsWarning
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_RibbonItemsWarning");
            }
        }

        /// <summary>
        /// Gets Filter operation is not supported in Spreadsheet. (0,258)
        /// </summary>
        public static string FilterErrorMessage
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FilterErrorMessage");
            }
        }

        /// <summary>
        /// Gets Blanks (0,259)
        /// </summary>
        public static string Blanks
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Blanks");
            }
        }

        /// <summary>
       /// Gets Select All (0,260)
       /// </summary>
        public static string SelectAll
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "SelectAll");
            }
        }

        /// <summary>
        /// Gets No reference found in the table. (0,261)
        /// </summary>
        public static string ReplaceError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ReplaceError");
            }
        }

        /// <summary>
        /// Gets Values (0,262)
        /// </summary>
        public static string Find_Values
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_Values");
            }
        }

        /// <summary>
        /// Gets Options >> (0,263)
        /// </summary>
        public static string Find_OptionsExpand
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_OptionsExpand");
            }
        }

        /// <summary>
        /// Gets Options << (0,264)
        /// </summary>
        public static string Find_OptionsCollapse
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_OptionsCollapse");
            }
        }

        /// <summary>
        /// Gets cell(s) found (0,265)
        /// </summary>
        public static string Find_CellsFoundDetail
        {
            get
            {
                // This text is a fragment with no count of its own, so the caller has to put the
                // number of found cells next to it.
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_CellsFoundDetail");
            }
        }

        /// <summary>
        /// Gets Find and Replace (0,266)
        /// </summary>
        public static string Find_FindAndReplace
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_FindAndReplace");
            }
        }

        /// <summary>
        /// Gets GoTo Worksheet (0,267)
        /// </summary>
        public static string Find_GoTo
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_GoTo");
            }
        }

        /// <summary>
        /// Gets Please specify a valid cell reference. (0,268)
        /// </summary>
        public static string Find_GoToCellReferenceWarning
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_GoToCellReferenceWarning");
            }
        }

        /// <summary>
        /// Gets Navigation failed for this sheet.Please select another sheet and try again. (0,269)
        /// </summary>
        public static string Find_GoToSheetReferenceWarning
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_GoToSheetReferenceWarning");
            }
        }

        /// <summary>
        /// Gets Worksheet Navigation (0,270)
        /// </summary>
        public static string Find_GoToTitle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_GoToTitle");
            }
        }

        /// <summary>
        /// Gets Reference: (0,271)
        /// </summary>
        public static string Find_Reference
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_Reference");
            }
        }

        /// <summary>
        /// Gets By Rows (0,272)
        /// </summary>
        public static string Find_ByRows
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_ByRows");
            }
        }

        /// <summary>
        /// Gets By Columns (0,273)
        /// </summary>
        public static string Find_ByColumns
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_ByColumns");
            }
        }

        /// <summary>
        /// Gets Workbook (0,274)
        /// </summary>
        public static string Find_Workbook
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_Workbook");
            }
        }

        /// <summary>
        /// Gets Find (0,275)
        /// </summary>
        public static string Find_RibbonFind
        {
            get
            {
                // Find_RibbonFind and Find_Find have the same English text but separate keys, so
                // the ribbon label and the dialog label can be translated differently.
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_RibbonFind");
            }
        }

        /// <summary>
        /// Gets Find (0,276)
        /// </summary>
        public static string Find_Find
        {
            get
            {
                // This key is separate from Find_RibbonFind; keep both entries in every resource
                // file.
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_Find");
            }
        }

        /// <summary>
        /// Gets Replace (0,277)
        /// </summary>
        public static string Find_RibbonReplace
        {
            get
            {
                // Find_RibbonReplace and Find_Replace also use separate keys for the ribbon and
                // the dialog.
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_RibbonReplace");
            }
        }

        /// <summary>
        /// Gets Replace (0,278)
        /// </summary>
        public static string Find_Replace
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_Replace");
            }
        }

        /// <summary>
        /// Gets Find what: (0,279)
        /// </summary>
        public static string Find_FindWhat
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_FindWhat");
            }
        }

        /// <summary>
        /// Gets Go To (0,280)
        /// </summary>
        public static string Find_RibbonGoTo
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_RibbonGoTo");
            }
        }

        /// <summary>
        /// Gets Formulas (0,281)
        /// </summary>
        public static string Find_RibbonFormulas
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_RibbonFormulas");
            }
        }

        /// <summary>
        /// Gets Comments (0,282)
        /// </summary>
        public static string Find_RibbonComments
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_RibbonComments");
            }
        }

        /// <summary>
        /// Gets Constants (0,283)
        /// </summary>
        public static string Find_RibbonConstants
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_RibbonConstants");
            }
        }

        /// <summary>
        /// Gets Replace with: (0,284)
        /// </summary>
        public static string Find_ReplaceWith
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_ReplaceWith");
            }
        }

        /// <summary>
        /// Gets Within: (0,285)
        /// </summary>
        public static string Find_Within
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_Within");
            }
        }

        /// <summary>
        /// Gets Search: (0,286)
        /// </summary>
        public static string Find_Search
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_Search");
            }
        }

        /// <summary>
        /// Gets Look In: (0,287)
        /// </summary>
        public static string Find_Lookin
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_Lookin");
            }
        }

        /// <summary>
        /// Gets Replace All (0,288)
        /// </summary>
        public static string Find_ReplaceAll
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_ReplaceAll");
            }
        }

        /// <summary>
        /// Gets Find All (0,289)
        /// </summary>
        public static string Find_FindAll
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_FindAll");
            }
        }

        /// <summary>
        /// Gets Find Next (0,290)
        /// </summary>
        public static string Find_FindNext
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_FindNext");
            }
        }

        /// <summary>
        /// Gets Find & Select (0,291)
        /// </summary>
        public static string Find_RibbonFindAndSelect
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_RibbonFindAndSelect");
            }
        }

        /// <summary>
        /// Gets Value (0,292)
        /// </summary>
        public static string Find_Value
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_Value");
            }
        }

        /// <summary>
        /// Gets Cell (0,293)
        /// </summary>
        public static string Find_Cell
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_Cell");
            }
        }

        /// <summary>
        /// Gets Name (0,294)
        /// </summary>
        public static string Find_Name
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_Name");
            }
        }

        /// <summary>
        /// Gets Book (0,295)
        /// </summary>
        public static string Find_Book
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_Book");
            }
        }

        /// <summary>
        /// Gets Match case (0,296)
        /// </summary>
        public static string Find_MatchCase
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_MatchCase");
            }
        }

        /// <summary>
        /// Gets Match entire cell contents (0,297)
        /// </summary>
        public static string Find_MatchEntireCellContents
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Find_MatchEntireCellContents");
            }
        }

        /// <summary>
        /// Gets This action will replace all the data from its original values. Are you sure you want to proceed with the replacement? (New)
        /// </summary>
        public static string ReplaceAllWarning
        {
            get
            {
                // This text is a yes/no question. Whatever shows it has to offer a choice, not
                // just an OK button.
                return SR.GetString(CultureInfo.CurrentUICulture, "ReplaceAllWarning");
            }
        }
        
        /// <summary>
        /// Gets Replacing in progress. Canceling it will revert the changes made so far. Would you still like to cancel? (New)
        /// </summary>
        public static string ReplaceAllStartMessage
        {
            get
            {
                // This text asks whether to cancel, and says that cancelling reverts the
                // replacements made so far.
                return SR.GetString(CultureInfo.CurrentUICulture, "ReplaceAllStartMessage");
            }
        }

        /// <summary>
        /// Gets Find and replace operation failed when protecting worksheet. (New)
        /// </summary>
        public static string ReplaceProtectedSheetWarning
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ReplaceProtectedSheetWarning");
            }
        }
        
        /// <summary>
        /// Gets Data replacement failed since you've changed the data or chosen a new reference while replacing the data. Please try again with the reference used to replace all data. (New)
        /// </summary>
        public static string ReplaceAllEndMessage
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ReplaceAllEndMessage");
            }
        }
        
        /// <summary>
        /// Gets Changing the Merge & Center option requires applying a set of cell styles in the selected range. Please note that you'll have to do some additional work if this worksheet contains data outside of your selected range. Do you want to continue? (New)
        /// </summary>
        public static string ValidationMessage_MergeAndCenter
        {
            get
            {
                // This prompt asks whether to continue, so whatever shows it needs a yes/no
                // choice.
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_MergeAndCenter");
            }
        }

        #endregion
        /// <summary>
        /// Gets Insert (0,298)
        /// </summary>
        public static string Insert
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Insert");
            }
        }

        /// <summary>
        /// Gets Delete (0,299)
        /// </summary>
        public static string Delete
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Delete");
            }
        }

        /// <summary>
        /// Gets Hide (0,300)
        /// </summary>
        public static string Hide
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Hide");
            }
        }

        /// <summary>
        /// Gets Incorrect (0,301)
        /// </summary>
        public static string Incorrect
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Incorrect");
            }
        }

        /// <summary>
        /// Gets Protect (0,302)
        /// </summary>
        public static string Protect
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Protect");
            }
        }

        /// <summary>
        /// Gets UnProtect (0,303)
        /// </summary>
        public static string UnProtect
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "UnProtect");
            }
        }

        /// <summary>
        /// Gets This action will protect the sheet from changes. Do you still want to continue with the operation? (0,304)
        /// </summary>
        public static string SheetProtected
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "SheetProtected");
            }
        }

        /// <summary>
        /// Gets Sheet Protection (0,305)
        /// </summary>
        public static string Caption
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Caption");
            }
        }

        /// <summary>
        /// Gets A sheet with this name already exists.(0,306)
        /// </summary>
        public static string ExistingName
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ExistingName");
            }
        }

        /// <summary>
        /// Gets The password you supplied is not correct.(0,307)
        /// </summary>
        public static string WrongPassword
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "WrongPassword");
            }
        }

        /// <summary>
        /// Gets Protects worksheet and contents of locked cells.(0,308)
        /// </summary>
        public static string ProtectSheetDesc
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectSheetDesc");
            }
        }

        /// <summary>
        /// Gets Unprotects worksheet and contents of locked cells.(0,309)
        /// </summary>
        public static string UnProtectSheetDesc
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "UnProtectSheetDesc");
            }
        }

        /// <summary>
        /// Gets Prevents other users from viewing sheets that are hidden in workbook.(0,310)
        /// </summary>
        public static string ProtectSheetDescription
        {
            get
            {
                // This key differs by one letter from the one read by UnHideDescription; each
                // resource file needs both entries.
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectSheetDescription");
            }
        }

        /// <summary>
        /// Gets Prevents workbook from being changed or protects windows.(0,311)
        /// </summary>
        public static string UnHideDescription
        {
            get
            {
                // The key read here is "ProtectSheetDescrption", which is not the same as the name
                // of this property and not the same as the key read by ProtectSheetDescription.
                // Any rename has to keep the resource entry and this string in step.
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectSheetDescrption");
            }
        }

        #region NumberFormatting

        /// <summary>
        /// Gets General (0,312)
        /// </summary>
        public static string General
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "General");
            }
        }

        /// <summary>
        /// Gets Number (0,313)
        /// </summary>
        public static string Number
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Number");
            }
        }

        /// <summary>
        /// Gets Currency (0,314)
        /// </summary>
        public static string Currency
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Currency");
            }
        }

        /// <summary>
        /// Gets ShortDate (0,315)
        /// </summary>
        public static string ShortDate
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ShortDate");
            }
        }

        /// <summary>
        /// Gets LongDate (0,316)
        /// </summary>
        public static string LongDate
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "LongDate");
            }
        }

        /// <summary>
        /// Gets Accounting (0,317)
        /// </summary>
        public static string Accounting
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Accounting");
            }
        }

        /// <summary>
        /// Gets Time (0,318)
        /// </summary>
        public static string Time
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Time");
            }
        }

        /// <summary>
        /// Gets Percentage (0,319)
        /// </summary>
        public static string Percentage
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Percentage");
            }
        }
        /// <summary>
        /// Gets Home (0,320)
        /// </summary>
        public static string Home
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Home");
            }
        }
        /// <summary>
        /// Gets Clipboard (0,321)
        /// </summary>
        public static string Clipboard
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Clipboard");
            }
        }
        /// <summary>
        /// Gets Cut (0,322)
        /// </summary>
        public static string Cut
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Cut");
            }
        }
        /// <summary>
        /// Gets Copy (0,323)
        /// </summary>
        public static string Copy
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Copy");
            }
        }
        /// <summary>
        /// Gets Paste (0,324)
        /// </summary>
        public static string Paste
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Paste");
            }
        }
        /// <summary>
        /// Gets Font (0,325)
        /// </summary>
        public static string Font
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Font");
            }
        }
        #endregion
        #region Border
        /// <summary>
        /// Gets Border (0,326)
        /// </summary>
        public static string Border
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Border");
            }
        }
        /// <summary>
        /// Gets Bottom Border (0,327)
        /// </summary>
        public static string BottomBorder
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "BottomBorder");
            }
        }
        /// <summary>
        /// Gets Top Border (0,328)
        /// </summary>
        public static string TopBorder
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "TopBorder");
            }
        }
        /// <summary>
        /// Gets Left Border (0,329)
        /// </summary>
        public static string LeftBorder
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "LeftBorder");
            }
        }
        /// <summary>
        /// Gets Right Border (0,330)
        /// </summary>
        public static string RightBorder
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "RightBorder");
            }
        }
        
        /// <summary>
        /// Gets Thick Box Border (0,331)
        /// </summary>
        public static string ThickBoxBorder
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ThickBoxBorder");
            }
        }
        /// <summary>
        /// Gets No Border (0,332)
        /// </summary>
        public static string NoBorder
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NoBorder");
            }
        }
        /// <summary>
        /// Gets All Border (0,333)
        /// </summary>
        public static string AllBorder
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "AllBorder");
            }
        }
        
        /// <summary>
        /// Gets Outside Border (0,334)
        /// </summary>
        public static string OutSideBorder
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "OutSideBorder");
            }
        }
        /// <summary>
        /// Gets Thick Bottom Border (0,335)
        /// </summary>
        public static string ThickBottomBorder
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ThickBottomBorder");
            }
        }
        /// <summary>
        /// Gets Top And Bottom Border (0,336)
        /// </summary>
        public static string TopAndBottomBorder
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "TopAndBottomBorder");
            }
        }
        /// <summary>
        /// Gets Top And Thick Bottom Border (0,337)
        /// </summary>
        public static string TopandThickBottomBorder
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "TopandThickBottomBorder");
            }
        }
        #endregion
        /// <summary>
        /// Gets Alignment (0,338)
        /// </summary>
        public static string Alignment
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Alignment");
            }
        }
        /// <summary>
        /// Gets Wrap Text (0,339)
        /// </summary>
        public static string WrapText
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "WrapText");
            }
        }
        /// <summary>
        /// Gets Merge and Center (0,340)
        /// </summary>
        public static string MergeAndCenter
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "MergeAndCenter");
            }
        }
        /// <summary>
        /// Gets Merge Across (0,341)
        /// </summary>
        public static string MergeAcross
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "MergeAcross");
            }
        }
        /// <summary>
        /// Gets Merge Cells (0,342)
        /// </summary>
        public static string MergeCells
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "MergeCells");
            }
        }
        /// <summary>
        /// Gets Unmerge Cells (0,343)
        /// </summary>
        public static string UnMergeCells
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "UnMergeCells");
            }
        }
        /// <summary>
        /// Gets Styles (0,344)
        /// </summary>
        public static string Styles
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Styles");
            }
        }
        /// <summary>
        /// Gets Conditional Formatting (0,345)
        /// </summary>
        public static string ConditionalFormatting
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ConditionalFormatting");
            }
        }
        /// <summary>
        /// Gets Save (0,346)
        /// </summary>
        public static string Save
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Save");
            }
        }
        /// <summary>
        /// Gets Save As (0,347)
        /// </summary>
        public static string SaveAs
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "SaveAs");
            }
        }
        /// <summary>
        /// Gets Open (0,348)
        /// </summary>
        public static string Open
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Open");
            }
        }

        /// <summary>
        /// Gets Information (349)
        /// </summary>
        public static string Info
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Info");
            }
        }

        /// <summary>
        /// Gets Information (0,350)
        /// </summary>
        public static string Information
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Information");
            }
        }

        /// <summary>
        /// Gets Permissions (0,351)
        /// </summary>
        public static string Permissions
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Permissions");
            }
        }

        /// <summary>
        /// Gets Encrypt with Password (0,352)
        /// </summary>
        public static string EncryptWithPassword
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EncryptWithPassword");
            }
        }

        /// <summary>
        /// Gets Protect Current Sheet (0,353)
        /// </summary>
        public static string ProtectCurrentSheet
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectCurrentSheet");
            }
        }

        /// <summary>
        /// Gets Control what types of changes people can make to this sheet (354)
        /// </summary>
        public static string PermissionsDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "PermissionsDescription");
            }
        }
        /// <summary>
        /// Gets Top Align (0,355)
        /// </summary>
        public static string TopAlign
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "TopAlign");
            }
        }
        /// <summary>
        /// Gets Bottom Align (0,356)
        /// </summary>
        public static string BottomAlign
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "BottomAlign");
            }
        }
        /// <summary>
        /// Gets Middle Align (0,357)
        /// </summary>
        public static string MiddleAlign
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "MiddleAlign");
            }
        }
        /// <summary>
        /// Gets Increase Indent (0,358)
        /// </summary>
        public static string IncreaseIndent
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "IncreaseIndent");
            }
        }
        /// <summary>
        /// Gets Decrease Indent (0,359)
        /// </summary>
        public static string DecreaseIndent
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DecreaseIndent");
            }
        }
        /// <summary>
        /// Gets Left Align (0,360)
        /// </summary>
        public static string LeftAlign
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "LeftAlign");
            }
        }
        /// <summary>
        /// Gets Right Align (0,361)
        /// </summary>
        public static string RightAlign
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "RightAlign");
            }
        }
        /// <summary>
        /// Gets Center Align (0,362)
        /// </summary>
        public static string CenterAlign
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "CenterAlign");
            }
        }
        /// <summary>
        /// Gets CommaStyle (0,363)
        /// </summary>
        public static string CommaStyle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "CommaStyle");
            }
        }
        /// <summary>
        /// Gets Highlight Cell Rules (0,364)
        /// </summary>
        public static string HighlightCellRules
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HighlightCellRules");
            }
        }
        /// <summary>
        /// Gets Greater Than (0,365)
        /// </summary>
        public static string GreaterThan
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "GreaterThan");
            }
        }
        /// <summary>
        /// Gets Less Than (0,366)
        /// </summary>
        public static string LessThan
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "LessThan");
            }
        }
        /// <summary>
        /// Gets Between (0,367)
        /// </summary>
        public static string Between
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Between");
            }
        }
        /// <summary>
        /// Gets Equal To (0,368)
        /// </summary>
        public static string EqualTo
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EqualTo");
            }
        }
        /// <summary>
        /// Gets Clear Rules (0,369)
        /// </summary>
        public static string ClearRules
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ClearRules");
            }
        }
        /// <summary>
        /// Gets Clear Rules From Selected Cells (0,370)
        /// </summary>
        public static string ClearRules_FromSelectedCells
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ClearRules_FromSelectedCells");
            }
        }
        /// <summary>
        /// Gets Clear Rules From Entire Sheet (0,371)
        /// </summary>
        public static string ClearRules_FromEntireSheet
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ClearRules_FromEntireSheet");
            }
        }
        /// <summary>
        /// Gets Insert Row (0,372)
        /// </summary>
        public static string InsertRow
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "InsertRow");
            }
        }
        /// <summary>
        /// Gets Insert Column (0,373)
        /// </summary>
        public static string InsertColumn
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "InsertColumn");
            }
        }
        /// <summary>
        /// Gets Insert Sheet (0,374)
        /// </summary>
        public static string InsertSheet
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "InsertSheet");
            }
        }
        /// <summary>
        /// Gets Delete Row (0,375)
        /// </summary>
        public static string DeleteRow
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DeleteRow");
            }
        }
        /// <summary>
        /// Gets Delete Column (0,376)
        /// </summary>
        public static string DeleteColumn
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DeleteColumn");
            }
        }
        /// <summary>
        /// Gets Delete Sheet (0,377)
        /// </summary>
        public static string DeleteSheet
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DeleteSheet");
            }
        }
        /// <summary>
        /// Gets Format (0,378)
        /// </summary>
        public static string Format
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Format");
            }
        }
        /// <summary>
        /// Gets Format 2
        /// </summary>
        public static string RibbonMenu_Format
        {
            get
            {
                // RibbonMenu_Format has its own key, separate from Format, so the ribbon menu
                // caption can differ from the general label.
                return SR.GetString(CultureInfo.CurrentUICulture, "RibbonMenu_Format");
            }
        }
        /// <summary>
        /// Gets Row Height (0,379)
        /// </summary>
        public static string RowHeight
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "RowHeight");
            }
        }
        /// <summary>
        /// Gets Column Width (0,380)
        /// </summary>
        public static string ColumnWidth
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ColumnWidth");
            }
        }
        /// <summary>
        /// Gets Hide And Unhide (0,381)
        /// </summary>
        public static string HideAndUnhide
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HideAndUnhide");
            }
        }
        /// <summary>
        /// Gets Hide Rows (0,382)
        /// </summary>
        public static string HideRows
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HideRows");
            }
        }
        /// <summary>
        /// Gets Hide Sheet (0,383)
        /// </summary>
        public static string HideSheet
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HideSheet");
            }
        }
        /// <summary>
        /// Gets Unhide Sheet (0,384)
        /// </summary>
        public static string UnHideSheet
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "UnHideSheet");
            }
        }
        /// <summary>
        /// Gets Unhide Rows (0,385)
        /// </summary>
        public static string UnHideRows
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "UnHideRows");
            }
        }
        /// <summary>
        /// Gets Hide Columns (0,386)
        /// </summary>
        public static string HideColumns
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HideColumns");
            }
        }
        /// <summary>
        /// Gets Unhide Columns (0,387)
        /// </summary>
        public static string UnHideColumns
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "UnHideColumns");
            }
        }
        /// <summary>
        /// Gets Cells (0,388)
        /// </summary>
        public static string Cells
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Cells");
            }
        }
        /// <summary>
        /// Gets Format As Table (0,389)
        /// </summary>
        public static string FormatAsTable
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FormatAsTable");
            }
        }
        /// <summary>
        /// Gets Text That Contains (0,390)
        /// </summary>
        public static string TextContains
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "TextContains");
            }
        }
        /// <summary>
        /// Gets A Date Occurring (0,391)
        /// </summary>
        public static string DateOccuring
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DateOccuring");
            }
        }
        /// <summary>
        /// Gets Cell Styles (0,392)
        /// </summary>
        public static string CellStyles
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles");
            }
        }
        /// <summary>
        /// Gets Cell style not available in excel 97 to 2003 version (0,393)
        /// </summary>
        public static string CellStyles_97to2003Warning
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_97to2003Warning");
            }
        }
        /// <summary>
        /// Gets Document Properties (0,394)
        /// </summary>
        public static string DocumentProperties
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentProperties");
            }
        }
        /// <summary>
        /// Gets Title (0,395)
        /// </summary>
        public static string DocumentProperty_Title
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentProperty_Title");
            }
        }

        /// <summary>
        /// Gets Tags (0,396)
        /// </summary>
        public static string DocumentProperty_Tag
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentProperty_Tag");
            }
        }

        /// <summary>
        /// Gets Comments (0,397)
        /// </summary>
        public static string DocumentProperty_Comments
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentProperty_Comments");
            }
        }

        /// <summary>
        /// Gets Subject (0,398)
        /// </summary>
        public static string DocumentProperty_Subject
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentProperty_Subject");
            }
        }

        /// <summary>
        /// Gets Company (0,399)
        /// </summary>
        public static string DocumentProperty_Company
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentProperty_Company");
            }
        }

        /// <summary>
        /// Gets Application name (0,400)
        /// </summary>
        public static string DocumentProperty_AppName
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentProperty_AppName");
            }
        }

        /// <summary>
        /// Gets Related People (0,401)
        /// </summary>
        public static string DocumentProperty_RelatedPeople
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentProperty_RelatedPeople");
            }
        }

        /// <summary>
        /// Gets Manager (0,402)
        /// </summary>
        public static string DocumentProperty_Manager
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentProperty_Manager");
            }
        }

        /// <summary>
        /// Gets Author (0,403)
        /// </summary>
        public static string DocumentProperty_Author
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentProperty_Author");
            }
        }

        /// <summary>
        /// Gets Show All Properties (0,404)
        /// </summary>
        public static string ShowAllProperties
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ShowAllProperties");
            }
        }
        
        /// <summary>
        /// Gets New (0,405)
        /// </summary>
        public static string New
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "New");
            }
        }

        /// <summary>
        /// Gets Available Template (0,406)
        /// </summary>
        public static string AvailableTemplate
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "AvailableTemplate");
            }
        }

        /// <summary>
        /// Gets Blank Workbook (0,407)
        /// </summary>
        public static string BlankWorkbook
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "BlankWorkbook");
            }
        }

        /// <summary>
        /// Gets Create a new Document (0,408)
        /// </summary>
        public static string BlankWorkbookDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "BlankWorkbookDescription");
            }
        }

        /// <summary>
        /// Gets Exit(0, 409)
        /// </summary>
        public static string Exit
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Exit");
            }
        }
        /// <summary>
        /// Gets Others(0, 410)
        /// </summary>
        public static string Others
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Others");
            }
        }
        /// <summary>
        /// Gets Illustrations (0,411)
        /// </summary>
        public static string Illustrations
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Illustrations");
            }
        }
        /// <summary>
        /// Gets Picture (0,412)
        /// </summary>
        public static string Picture
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Picture");
            }
        }

        /// <summary>
        /// Gets Hyperlink (0,413)
        /// </summary>
        public static string Hyperlink
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Hyperlink");
            }
        }

        /// <summary>
        /// Gets Data Validation (0,414)
        /// </summary>
        public static string DataValidation
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DataValidation");
            }
        }

        /// <summary>
        /// Gets Freeze (0,415)
        /// </summary>
        public static string Freeze
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Freeze");
            }
        }

        /// <summary>
        /// Gets Freeze Panes (0,416)
        /// </summary>
        public static string FreezePanes
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FreezePanes");
            }
        }

        /// <summary>
        /// Gets Freeze Panes (0,417)
        /// </summary>
        public static string FreezePanes1
        {
            get
            {
                // FreezePanes and FreezePanes1 have the same English text under two keys; both
                // must exist in each resource file.
                return SR.GetString(CultureInfo.CurrentUICulture, "FreezePanes1");
            }
        }

        /// <summary>
        /// Gets Freeze Top Row (0,418)
        /// </summary>
        public static string FreezeTopRow
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FreezeTopRow");
            }
        }

        /// <summary>
        /// Gets Freeze First Column (0,419)
        /// </summary>
        public static string FreezeFirstColumn
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FreezeFirstColumn");
            }
        }

        /// <summary>
        /// Gets AutoFit Row Height (0,420)
        /// </summary>
        public static string AutoFitRowHeight
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "AutoFitRowHeight");
            }
        }

        /// <summary>
        /// Gets AutoFit Column Width (0,421)
        /// </summary>
        public static string AutoFitColumnWidth
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "AutoFitColumnWidth");
            }
        }

        /// <summary>
        /// Gets The name can have a maximum of 255 characters. (0,422)
        /// </summary>
        public static string ValidNameRange
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidNameRange");
            }
        }

        /// <summary>
        /// Gets Reference (0,423)
        /// </summary>
        public static string HLink_Reference
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_Reference");
            }
        }

        /// <summary>
        /// Gets Document (0,424)
        /// </summary>
        public static string HLink_Document
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_Document");
            }
        }

        /// <summary>
        /// Gets Mail (0,425)
        /// </summary>
        public static string HLink_Mail
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_Mail");
            }
        }
        /// <summary>
        /// Gets And(0,426)
        /// </summary>
        public static string And
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "And");
            }
        }
        /// <summary>
        /// Gets With(0,427)
        /// </summary>
        public static string With
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "With");
            }
        }

        /// <summary>
        /// Gets OK (0,428)
        /// </summary>
        public static string Ok
        {
            get
            {
                // Ok and OK are separate properties that read separate keys, "Ok" and "OK". Both
                // entries must be present.
                return SR.GetString(CultureInfo.CurrentUICulture, "Ok");
            }
        }

        /// <summary>
        /// Gets Link to (0,429)
        /// </summary>
        public static string HLink_LinkTo
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_LinkTo");
            }
        }

        /// <summary>
        /// Gets Cancel (0,430)
        /// </summary>
        public static string Cancel
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Cancel");
            }
        }

        /// <summary>
        /// Gets Remove Link (0,431)
        /// </summary>
        public static string HLink_RemoveLink
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_RemoveLink");
            }
        }

        /// <summary>
        /// Gets Text to display (0,432)
        /// </summary>
        public static string HLink_TexttoDisplay
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_TexttoDisplay");
            }
        }

        /// <summary>
        /// Gets Screen Tip (0,433)
        /// </summary>
        public static string HLink_ScreenTip
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_ScreenTip");
            }
        }

        /// <summary>
        /// Gets Hyperlink Address (0,434)
        /// </summary>
        public static string HLink_HyperlinkAddress
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_HyperlinkAddress");
            }
        }

        /// <summary>
        /// Gets Type the cell reference (0,435)
        /// </summary>
        public static string HLink_Typethecellreference
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_Typethecellreference");
            }
        }

        /// <summary>
        /// Gets E-mail Address (0,436)
        /// </summary>
        public static string HLink_EmailAddress
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_EmailAddress");
            }
        }

        /// <summary>
        /// Gets Subject (0,437)
        /// </summary>
        public static string HLink_Subject
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_Subject");
            }
        }

        /// <summary>
        /// Gets Name of new document (0,438)
        /// </summary>
        public static string HLink_Nameofnewdocument
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_Nameofnewdocument");
            }
        }

        /// <summary>
        /// Gets Full path (0,439)
        /// </summary>
        public static string HLink_FullPath
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_FullPath");
            }
        }

        /// <summary>
        /// Gets Change (0,440)
        /// </summary>
        public static string HLink_Change
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_Change");
            }
        }

        /// <summary>
        /// Gets When to edit (0,441)
        /// </summary>
        public static string HLink_Whentoedit
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_Whentoedit");
            }
        }

        /// <summary>
        /// Gets Edit later (0,442)
        /// </summary>
        public static string HLink_EditLater
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_EditLater");
            }
        }

        /// <summary>
        /// Gets Edit now (0,443)
        /// </summary>
        public static string HLink_EditNow
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_EditNow");
            }
        }

        /// <summary>
        /// Gets File may not exists. Do you want to create the new empty file to the specified path. (0,444)
        /// </summary>
        public static string ValidationMessage_CreateFiles
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_CreateFiles");
            }
        }
        /// <summary>
        /// Gets File or Directory is not exist or Invalid URL. (0,445)
        /// </summary>
        public static string ValidationMessage_InavalidFile
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_InavalidFile");
            }
        }
        /// <summary>
        /// Gets A worksheet with the name of (0,446)
        /// </summary>
        public static string ValidationMessage_FileExist1
        {
            get
            {
                // The text for this key is the start of a sentence, and
                // ValidationMessage_FileExist2 holds the end. The two are joined around a name, so
                // translations must keep that word order workable.
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_FileExist1");
            }
        }
        /// <summary>
        /// Gets already exists (0,447)
        /// </summary>
        public static string ValidationMessage_FileExist2
        {
            get
            {
                // This is the closing part of the sentence opened by ValidationMessage_FileExist1.
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_FileExist2");
            }
        }
        /// <summary>
        /// Gets The reference is not valid. Please type a cell reference. (0,448)
        /// </summary>
        public static string ValidationMessage_InvalidRerence
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_InvalidRerence");
            }
        }

        /// <summary>
        /// Gets A workbook with this name already exist. Please close the file and try again. (0,449)
        /// </summary>
        public static string ValidationMessage_FileOpen
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_FileOpen");
            }
        }

        /// <summary>
        /// Gets OK (0,450)
        /// </summary>
        public static string OK
        {
            get
            {
                // This key is "OK", the upper-case twin of "Ok" read by Ok.
                return SR.GetString(CultureInfo.CurrentUICulture, "OK");
            }
        }

        /// <summary>
        /// Gets Yes (0,451)
        /// </summary>
        public static string Yes
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Yes");
            }
        }

        /// <summary>
        /// Gets No (0,452)
        /// </summary>
        public static string No
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "No");
            }
        }

        /// <summary>
        /// Gets Edit Hyperlink (0,453)
        /// </summary>
        public static string HLink_EditWindowName
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_EditWindowName");
            }
        }

        /// <summary>
        /// Gets Insert Hyperlink (0,454)
        /// </summary>
        public static string HLink_InsertWindowName
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_InsertWindowName");
            }
        }

        /// <summary>
        /// Gets Select a place in this document (0,455)
        /// </summary>
        public static string HLink_SelectInDocument
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_SelectInDocument");
            }
        }

        /// <summary>
        /// Gets A1 (0,456)
        /// </summary>
        public static string HLink_DefaultCell
        {
            get
            {
                // This default cell reference comes from the resource file, so a translation can
                // change which cell is used as the default text.
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_DefaultCell");
            }
        }

        /// <summary>
        /// Gets Mail To (0,457)
        /// </summary>
        public static string HLink_MailTo
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_MailTo");
            }
        }
        /// <summary>
        /// Gets Hyperlink Tool Tip
        /// </summary>
        public static string HLink_ToolTip
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_ToolTip");
            }
        }
        /// <summary>
        /// Gets Light Red Fill with Dark Red Text (0,458)
        /// </summary>
        public static string LightRedFillWithDarkRedText
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "LightRedFillWithDarkRedText");
            }
        }

        /// <summary>
        /// Gets Yellow Fill with Dark Yellow Text (0,459)
        /// </summary>
        public static string YellowFillWithDarkYellowText
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "YellowFillWithDarkYellowText");
            }
        }

        /// <summary>
        /// Gets Green Fill with Dark Green Text (0,460)
        /// </summary>
        public static string GreenFillWithDarkGreenText
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "GreenFillWithDarkGreenText");
            }
        }

        /// <summary>
        /// Gets Light Red Fill (0,461)
        /// </summary>
        public static string LightRedFill
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "LightRedFill");
            }
        }

        /// <summary>
        /// Gets Red Text (0,462)
        /// </summary>
        public static string RedText
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "RedText");
            }
        }

        /// <summary>
        /// Gets Red Border (0,463)
        /// </summary>
        public static string RedBorder
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "RedBorder");
            }
        }

        /// <summary>
        /// Gets Format cells that are GREATER THAN (0,464)
        /// </summary>
        public static string GreaterThanWindowDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "GreaterThanWindowDescription");
            }
        }

        /// <summary>
        /// Gets Greater Than (0,465)
        /// </summary>
        public static string GreaterThanWindowTitle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "GreaterThanWindowTitle");
            }
        }

        /// <summary>
        /// Gets Format cells that are LESS THAN (0,466)
        /// </summary>
        public static string LessThanWindowDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "LessThanWindowDescription");
            }
        }

        /// <summary>
        /// Gets Less Than (0,467)
        /// </summary>
        public static string LessThanWindowTitle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "LessThanWindowTitle");
            }
        }

        /// <summary>
        /// Gets Format cells that are BETWEEN (0,468)
        /// </summary>
        public static string BetweenWindowDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "BetweenWindowDescription");
            }
        }

        /// <summary>
        /// Gets Between (0,469)
        /// </summary>
        public static string BetweenWindowTitle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "BetweenWindowTitle");
            }
        }

        /// <summary>
        /// Gets Format cells that are NOT BETWEEN (0,470)
        /// </summary>
        public static string NotBetweenWindowDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NotBetweenWindowDescription");
            }
        }

        /// <summary>
        /// Gets Not Between (0,471)
        /// </summary>
        public static string NotBetweenWindowTitle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NotBetweenWindowTitle");
            }
        }

        /// <summary>
        /// Gets Format cells that are EQUAL TO (0,472)
        /// </summary>
        public static string EqualToWindowDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EqualToWindowDescription");
            }
        }

        /// <summary>
        /// Gets Equal To (0,473)
        /// </summary>
        public static string EqualToWindowTitle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EqualToWindowTitle");
            }
        }

        /// <summary>
        /// Gets Invalid data (0,474)
        /// </summary>
        public static string ValidationMessage_EnteredInvalidData
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_EnteredInvalidData");
            }
        }

        /// <summary>
        /// Gets Format cells that contain the text (0,475)
        /// </summary>
        public static string ContainsTextDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ContainsTextDescription");
            }
        }

        /// <summary>
        /// Gets Text That Contains (0,476)
        /// </summary>
        public static string ContainsTextTitle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ContainsTextTitle");
            }
        }
        /// <summary>
        /// Gets Yesterday (0,477)
        /// </summary>
        public static string Yesterday
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Yesterday");
            }
        }
        /// <summary>
        /// Gets Today (0,478)
        /// </summary>
        public static string Today
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Today");
            }
        }
        /// <summary>
        /// Gets Tomorrow (0,479)
        /// </summary>
        public static string Tomorrow
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Tomorrow");
            }
        }
        /// <summary>
        /// Gets In the last 7 days (0,480)
        /// </summary>
        public static string Inthelast7days
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Inthelast7days");
            }
        }
        /// <summary>
        /// Gets Last week (0,481)
        /// </summary>
        public static string LastWeek
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "LastWeek");
            }
        }
        /// <summary>
        /// Gets This week (0,482)
        /// </summary>
        public static string ThisWeek
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ThisWeek");
            }
        }
        /// <summary>
        /// Gets Next week (0,483)
        /// </summary>
        public static string NextWeek
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NextWeek");
            }
        }
        /// <summary>
        /// Gets Last month (0,484)
        /// </summary>
        public static string LastMonth
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "LastMonth");
            }
        }
        /// <summary>
        /// Gets This month (0,485)
        /// </summary>
        public static string ThisMonth
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ThisMonth");
            }
        }
        /// <summary>
        /// Gets Next month (0,486)
        /// </summary>
        public static string NextMonth
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NextMonth");
            }
        }

        /// <summary>
        /// Gets Format cells that contain a date occurring (0,487)
        /// </summary>
        public static string DateOccuringDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DateOccuringDescription");
            }
        }

        /// <summary>
        /// Gets A Date Occurring (0,488)
        /// </summary>
        public static string DateOccuringTitle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DateOccuringTitle");
            }
        }

        /// <summary>
        /// Gets Deleting Worksheet is a permanent action(0,489)
        /// </summary>
        public static string ValidationMessage_DeleteSheet
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_DeleteSheet");
            }
        }

        /// <summary>
        /// Gets Warning (0,490)
        /// </summary>
        public static string Warning
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Warning");
            }
        }
        /// <summary>
        /// Gets Workbook must keep minimum one worksheet(0,491)
        /// </summary>
        public static string ErrorMessage_DeleteSheet
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ErrorMessage_DeleteSheet");
            }
        }

        /// <summary>
        /// Gets Row Height (0,495)
        /// </summary>
        public static string RowHeightDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "RowHeightDescription");
            }
        }

        /// <summary>
        /// Gets Column Width (0,496)
        /// </summary>
        public static string ColumnWidthDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ColumnWidthDescription");
            }
        }

        /// <summary>
        /// Gets The value you are entering exceeds the maximum allowed for this row. (497)
        /// </summary>
        public static string ExceedRowHeightWarning
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ExceedRowHeightWarning");
            }
        }

        /// <summary>
        /// Gets The value you are entering exceeds the maximum allowed for the column. (498) 
        /// </summary>
        public static string ExceedColumnWidthWarning
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ExceedColumnWidthWarning");
            }
        }

        /// <summary>
        /// Gets Input Error (0,499)
        /// </summary>
        public static string ValidationMessage_EnterValidRange
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_EnterValidRange");
            }
        }
        
        /// <summary>
        /// Gets Format As Table Description (0,500)
        /// </summary>
        public static string FormatAsTableDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FormatAsTableDescription");
            }
        }

        /// <summary>
        /// Gets Format as Table dialog box title (0,501)
        /// </summary>
        public static string FormatAsTableWindowTitle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FormatAsTableWindowTitle");
            }
        }

        /// <summary>
        /// Gets CellSize (0,502)
        /// </summary>
        public static string CellSize
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "CellSize");
            }
        }

        /// <summary>
        /// Gets Visibility (0,503)
        /// </summary>
        public static string Visibility
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Visibility");
            }
        }

        /// <summary>
        /// Gets Organize Worksheets (0,504)
        /// </summary>
        public static string OrganizeSheets
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "OrganizeSheets");
            }
        }

        /// <summary>
        /// Gets Protect Worksheet (0,505)
        /// </summary>
        public static string ProtectSheet
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectSheet");
            }
        }

        /// <summary>
        /// Gets Rename Worksheet (0,506)
        /// </summary>
        public static string RenameSheet
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "RenameSheet");
            }
        }

        /// <summary>
        /// Gets Custom (0,507)
        /// </summary>
        public static string Custom
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Custom");
            }
        }

        /// <summary>
        /// Gets Caution (0,508)
        /// </summary>
        public static string Caution
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Caution");
            }
        }

        /// <summary>
        /// Gets Password (0,509)
        /// </summary>
        public static string Password
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Password");
            }
        }

        /// <summary>
        /// Gets Hyperlinks (510)
        /// </summary>
        public static string Hyperlinks
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Hyperlinks");
            }
        }

        /// <summary>
        /// Gets Links (511)
        /// </summary>
        public static string Links
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Links");
            }
        }

        /// <summary>
        /// Gets Data (512)
        /// </summary>
        public static string Data
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Data");
            }
        }

        /// <summary>
        /// Gets Outline (0,513)
        /// </summary>
        public static string Outline
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Outline");
            }
        }

        /// <summary>
        /// Gets Group (0,514)
        /// </summary>
        public static string Group
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Group");
            }
        }

        /// <summary>
        /// Gets Ungroup (0,515)
        /// </summary>
        public static string Ungroup
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Ungroup");
            }
        }

        /// <summary>
        /// Gets Datatools (0,516)
        /// </summary>
        public static string Datatools
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Datatools");
            }
        }

        /// <summary>
        /// Gets Comments (0,517)
        /// </summary>
        public static string Comments
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Comments");
            }
        }

        /// <summary>
        /// Gets Show (0,518)
        /// </summary>
        public static string Show
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Show");
            }
        }

        /// <summary>
        /// Gets Gridlines (0,519)
        /// </summary>
        public static string Gridlines
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Gridlines");
            }
        }

        /// <summary>
        /// Gets Headings (0,520)
        /// </summary>
        public static string Headings
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Headings");
            }
        }

        /// <summary>
        /// Gets There's not enough space to the below or right of the current selection to complete this paste. (0,521)
        /// </summary>
        public static string ValidationMessage_NotEnoughSpaceToPaste
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_NotEnoughSpaceToPaste");
            }
        }

        /// <summary>
        /// Gets Paste operation not allowed for multiple selection. (0 ,522)
        /// </summary>
        public static string ValidationMessage_MultipleSelections
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_MultipleSelections");
            }
        }

        /// <summary>
        /// Gets The selection contains merged cells. (0,523)
        /// </summary>
        public static string ValidationMessage_MergeCells
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_MergeCells");
            }
        }

        /// <summary>
        /// Gets Protected cells can not be changed. (0,524)
        /// </summary>
        public static string ValidationMessage_ReadOnlyCells
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_ReadOnlyCells");
            }
        }

        /// <summary>
        /// Gets Not able to access clipboard. (0,525)
        /// </summary>
        public static string ValidationMessage_ClipboardPaste
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_ClipboardPaste");
            }
        }

        /// <summary>
        /// Gets This operation cannot be performed on cells that intersect with the cells you have cut or copied. (0,526)
        /// </summary>
        public static string ValidationMessage_MergeCutCells
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_MergeCutCells");
            }
        }

        /// <summary>
        /// Gets Formula Bar (0,527)
        /// </summary>
        public static string FormulaBar
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FormulaBar");
            }
        }

        /// <summary>
        /// Gets View (0,528)
        /// </summary>
        public static string View
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "View");
            }
        }

        /// <summary>
        /// Gets New comment (0,529)
        /// </summary>
        public static string NewComment
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NewComment");
            }
        }
        /// <summary>
        /// Gets Edit comment (0,530)
        /// </summary>
        public static string EditComment
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EditComment");
            }
        }
        /// <summary>
        /// Gets Delete comment (0,531)
        /// </summary>
        public static string DeleteComment
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DeleteComment");
            }
        }
        /// <summary>
        /// Gets Settings (0,532)
        /// </summary>
        public static string Settings
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Settings");
            }
        }
        /// <summary>
        /// Gets Validation Criteria (0,533)
        /// </summary>
        public static string ValidationCriteria
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationCriteria");
            }
        }
        /// <summary>
        /// Gets Allow (0,534)
        /// </summary>
        public static string Allow
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Allow");
            }
        }
        /// <summary>
        /// Gets Input Message (0,535)
        /// </summary>
        public static string InputMessage
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "InputMessage");
            }
        }
        /// <summary>
        /// Gets When cell is selected, show this input message (0,536)
        /// </summary>
        public static string InputmessageDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "InputmessageDescription");
            }
        }
        /// <summary>
        /// Gets Clear All (0,537)
        /// </summary>
        public static string ClearAll
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ClearAll");
            }
        }
        /// <summary>
        /// Gets Error Message (0,538)
        /// </summary>
        public static string ErrorMessage
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ErrorMessage");
            }
        }
        /// <summary>
        /// Gets Title (0,539)
        /// </summary>
        public static string Title
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Title");
            }
        }
        /// <summary>
        /// Gets Invalid item is entered after selecting a cell (0,540)
        /// </summary>
        public static string ErrorAlertDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ErrorAlertDescription");
            }
        }
        /// <summary>
        /// Gets Error Alert (0,541)
        /// </summary>
        public static string ErrorAlert
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ErrorAlert");
            }
        }
        /// <summary>
        /// Gets Input Message Description (0,542)
        /// </summary>
        public static string Inputmessagedesc
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Inputmessagedesc");
            }
        }
        /// <summary>
        /// Gets Data Title (0,543)
        /// </summary>
        public static string Datatitle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Datatitle");
            }
        }
        /// <summary>
        /// Gets Any Value (0,544)
        /// </summary>
        public static string AnyValue
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "AnyValue");
            }
        }

        /// <summary>
        /// Gets List (0,545)
        /// </summary>
        public static string List
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "List");
            }
        }

        /// <summary>
        /// Gets Not Between (0,546)
        /// </summary>
        public static string NotBetween
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NotBetween");
            }
        }

        /// <summary>
        /// Gets Whole Number (0,547)
        /// </summary>
        public static string WholeNumber
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "WholeNumber");
            }
        }

        /// <summary>
        /// Gets Decimal (0,548)
        /// </summary>
        public static string Decimal
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Decimal");
            }
        }

        /// <summary>
        /// Gets Date And Time (0,549)
        /// </summary>
        public static string DateAndTime
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DateAndTime");
            }
        }

        /// <summary>
        /// Gets Text Length (0,550)
        /// </summary>
        public static string TextLength
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "TextLength");
            }
        }

        /// <summary>
        /// Gets >= (0,551)
        /// </summary>
        public static string Between_Lower
        {
            get
            {
                // This value is a comparison operator, not a word; translations should keep the
                // symbol unchanged.
                return SR.GetString(CultureInfo.CurrentUICulture, "Between_Lower");
            }
        }

        /// <summary>
        /// Gets &gt; (0,552)
        /// </summary>
        public static string Notbetween_Lower
        {
            get
            {
                // This one is a comparison symbol too, and the doc comment shows it XML-escaped.
                return SR.GetString(CultureInfo.CurrentUICulture, "Notbetween_Lower");
            }
        }

        /// <summary>
        /// Gets > (0,553)
        /// </summary>
        public static string GreaterThan_Lower
        {
            get
            {
                // Comparison symbol; keep it unchanged across cultures.
                return SR.GetString(CultureInfo.CurrentUICulture, "GreaterThan_Lower");
            }
        }

        /// <summary>
        /// Gets >= (0,554)
        /// </summary>
        public static string GreaterThanOrEqualTo_Lower
        {
            get
            {
                // Comparison symbol; keep it unchanged across cultures.
                return SR.GetString(CultureInfo.CurrentUICulture, "GreaterThanOrEqualTo_Lower");
            }
        }

        /// <summary>
        /// Gets &lt; (0,555)
        /// </summary>
        public static string Lessthan_Lower
        {
            get
            {
                // Comparison symbol; keep it unchanged across cultures.
                return SR.GetString(CultureInfo.CurrentUICulture, "Lessthan_Lower");
            }
        }

        /// <summary>
        /// Gets &lt;= (0,556)
        /// </summary>
        public static string LessThanOrEqualTo_Lower
        {
            get
            {
                // Comparison symbol; keep it unchanged across cultures.
                return SR.GetString(CultureInfo.CurrentUICulture, "LessThanOrEqualTo_Lower");
            }
        }

        /// <summary>
        /// Gets = (0,557)
        /// </summary>
        public static string Equalto_Lower
        {
            get
            {
                // Comparison symbol; keep it unchanged across cultures.
                return SR.GetString(CultureInfo.CurrentUICulture, "Equalto_Lower");
            }
        }

        /// <summary>
        /// Gets &lt;&gt; (0,558)
        /// </summary>
        public static string NotEqualTo_Lower
        {
            get
            {
                // Comparison symbol; keep it unchanged across cultures.
                return SR.GetString(CultureInfo.CurrentUICulture, "NotEqualTo_Lower");
            }
        }

        /// <summary>
        /// Gets Sheet (0,559)
        /// </summary>
        public static string Sheet
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Sheet");
            }
        }


        /// <summary>
        /// Gets Never (0,532)
        /// </summary>
        public static string File_InfoNever
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "File_InfoNever");
            }
        }

        /// <summary>
        /// Gets Formula Formatting (0,560)
        /// </summary>
        public static string Context_FormulaFormatting
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Context_FormulaFormatting");
            }
        }

        /// <summary>
        /// Gets Value Formatting (0,561)
        /// </summary>
        public static string Context_ValueFormatting
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Context_ValueFormatting");
            }
        }

        /// <summary>
        /// Gets This action will protect the sheet from changes. Do you prefer to protect the sheet? (0,562)
        /// </summary>
        public static string ProtectSheetLarge
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectSheetLarge");
            }
        }
        /// <summary>
        /// Gets Protect Workbook (563)
        /// </summary>
        public static string ProtectWorkbook
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectWorkbook");
            }
        }
        /// <summary>
        /// Gets Create passwords that prevent unauthorized users from opening or modifying your worksheet?
        /// </summary>
        public static string ProtectWorkbook1
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectWorkbook1");
            }
        }
        /// <summary>
        /// Gets Source
        /// </summary>
        public static string Source
        {
            // The single-line getters call SR.GetString in the same way as the expanded ones do.
            get { return SR.GetString(CultureInfo.CurrentUICulture, "Source"); }
        }
        /// <summary>
        /// Gets Sort & Filter Action
        /// </summary>
        public static string SortAndFilter
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "SortAndFilter"); }
        }
        /// <summary>
        /// Gets Sort Ascending...
        /// </summary>
        public static string SortAscending
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "SortAscending"); }
        }
        /// <summary>
        /// Gets Sort Descending...
        /// </summary>
        public static string SortDescending
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "SortDescending"); }
        }
        /// <summary>
        /// Gets Date...
        /// </summary>
        public static string Date
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "Date"); }
        }
        /// <summary>
        /// Gets Start Date: enter start
        /// </summary>
        public static string StartDate
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "StartDate"); }
        }
        /// <summary>
        /// Gets End Date: enter end
        /// </summary>
        public static string EndDate
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "EndDate"); }
        }
        /// <summary>
        /// Gets Minimum....
        /// </summary>
        public static string Minimum
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "Minimum"); }
        }
        /// <summary>
        /// Gets Maximum...
        /// </summary>
        public static string Maximum
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "Maximum"); }
        }
        /// <summary>
        /// Gets Value....
        /// </summary>
        public static string Value
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "Value"); }
        }
        /// <summary>
        /// Gets  Structure ....
        /// </summary>
        public static string Structure
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "Structure"); }
        }
        /// <summary>
        /// Gets   Windows...
        /// </summary>
        public static string Windows
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "Windows"); }
        }
        /// <summary>
        /// Gets Control what types of changes people can make to this sheet (565)
        /// </summary>
        public static string ProtectWorkbookDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectWorkbookDescription");
            }
        }
        /// <summary>
        /// Gets Protects the workbook structure and prevent changes in the windows of the workbook (599)
        /// </summary>
        public static string ProtectWorkbookDescriptionText
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectWorkbookDescriptionText");
            }
        }
        /// <summary>
        /// Gets Protect Workbook (0,564)
        /// </summary>
        public static string ProtectWorkbookTitle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectWorkbookTitle");
            }
        }
        /// <summary>
        /// Gets Unprotect Workbook (0,596)
        /// </summary>
        public static string UnprotectWorkbookTitle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "UnprotectWorkbookTitle");
            }
        }
        /// <summary>
        /// Gets The password you supplied is not correct. (0,353)
        /// </summary>
        public static string ValidationMessage_InCorrectPassword
        {
            get
            {
                // This text matches WrongPassword but is read under its own key, so the two can
                // differ per culture.
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_InCorrectPassword");
            }
        }
        /// <summary>
        /// Gets Rows (0,567)
        /// </summary>
        public static string Rows
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Rows");
            }
        }
        /// <summary>
        /// Gets Columns (0,568)
        /// </summary>
        public static string Columns
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Columns");
            }
        }
        /// <summary>
        /// Gets Unfreeze Panes (0,569)
        /// </summary>
        public static string UnfreezePanes
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "UnfreezePanes");
            }
        }
        /// <summary>
        /// Gets Show input message when cell is selected (0,570)
        /// </summary>
        public static string ShowInputMessage
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ShowInputMessage");
            }
        }
        /// <summary>
        /// Gets Show error alert after invalid data is entered (0,571)
        /// </summary>
        public static string ShowErrorMessage
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ShowErrorMessage");
            }
        }
        /// <summary>
        /// Gets Style (0,572)
        /// </summary>
        public static string Style
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Style");
            }
        }
        /// <summary>
        /// Gets Stop (0,573)
        /// </summary>
        public static string Stop
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Stop");
            }
        }
        /// <summary>
        /// Gets Ignore Blank (0,574)
        /// </summary>
        public static string IgnoreBlank
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "IgnoreBlank");
            }
        }
        /// <summary>
        /// Gets Comment (0,575)
        /// </summary>
        public static string Comment
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Comment");
            }
        }
        /// <summary>
        /// Gets Title (0,576)
        /// </summary>
        public static string DocumentMask_Title
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentMask_Title");
            }
        }
        /// <summary>
        /// Gets Category (0,577)
        /// </summary>
        public static string DocumentMask_Category
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentMask_Category");
            }
        }
        /// <summary>
        /// Gets Subject (0,578)
        /// </summary>
        public static string DocumentMask_Subject
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentMask_Subject");
            }
        }
        /// <summary>
        /// Gets Company (0,579)
        /// </summary>
        public static string DocumentMask_Company
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentMask_Company");
            }
        }
        /// <summary>
        /// Gets Application Name (0,580)
        /// </summary>
        public static string DocumentMask_AppName
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentMask_AppName");
            }
        }
        /// <summary>
        /// Gets Author (0,581)
        /// </summary>
        public static string DocumentMask_Author
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentMask_Author");
            }
        }
        /// <summary>
        /// Gets Manager (0,582)
        /// </summary>
        public static string DocumentMask_Manager
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentMask_Manager");
            }
        }
        /// <summary>
        /// Gets Tag (0,583)
        /// </summary>
        public static string DocumentMask_Tag
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentMask_Tag");
            }
        }
        /// <summary>
        /// Gets Comments (584)
        /// </summary>
        public static string DocumentMask_Comments
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentMask_Comments");
            }
        }
        /// <summary>
        /// Gets Category (585)
        /// </summary>
        public static string DocumentProperty_Category
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentProperty_Category");
            }
        }
        /// <summary>
        /// Gets NameRanges (586)
        /// </summary>
        public static string NameManager
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NameManager");
            }
        }
        /// <summary>
        /// Gets Name (587)
        /// </summary>
        public static string Name
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Name");
            }
        }
        /// <summary>
        /// Gets Scope (588)
        /// </summary>
        public static string Scope
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Scope");
            }
        }
        /// <summary>
        /// Gets Refers To (589)
        /// </summary>
        public static string Refers_To
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Refers_To");
            }
        }
        /// <summary>
        /// Gets New Name (590)
        /// </summary>
        public static string NewNameRange
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NewNameRange");
            }
        }
        /// <summary>
        /// Gets The Range you selected has the same name.Please select another name. (591)
        /// </summary>
        public static string NameAlreadyExist
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NameAlreadyExist");
            }
        }
        /// <summary>
        /// Gets 0,592
        /// </summary>
        public static string Validation_Edit_NameRanges_Refers_To
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Validation_Edit_NameRanges_Refers_To");
            }
        }
        /// <summary>
        /// Gets The Range you selected has the same name.Please select another name. (593)
        /// </summary>
        public static string Validation_Edit_NameRanges
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Validation_Edit_NameRanges");
            }
        }
        /// <summary>
        /// Gets Range (0,594)
        /// </summary>
        public static string DeleteNameRange
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DeleteNameRange");
            }
        }

        /// <summary>
        /// Gets Build a filter to remove unwanted data (0,865)
        /// </summary>
        public static string Filter
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "Filter"); }
        }
        /// <summary>
        /// Gets Clears filter to reveal items hidden by the filter (0,866)
        /// </summary>
        public static string ClearFilter
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ClearFilter"); }
        }
        /// <summary>
        /// Gets Search (0,867)
        /// </summary>
        public static string Filter_Search
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "Filter_Search"); }
        }
        /// <summary>
        /// Gets No Matches (0,868)
        /// </summary>
        public static string Filter_NoMatches
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "Filter_NoMatches"); }
        }

        /// <summary>
        /// Gets Names scoped to Worksheet (0,871)
        /// </summary>
        public static string NamesScopedtoWorksheet
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "NamesScopedtoWorksheet"); }
        }
        /// <summary>
        /// Gets Names scoped to workbook (0,872)
        /// </summary>
        public static string NamesScopedtoWorkbook
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "NamesScopedtoWorkbook"); }
        }
        /// <summary>
        /// Gets Names with errors (0,873)
        /// </summary>
        public static string NameswithErrors
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "NameswithErrors"); }
        }
        /// <summary>
        /// Gets Names without errors (0,874)
        /// </summary>
        public static string NameswithoutErrors
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "NameswithoutErrors"); }
        }
        /// <summary>
        /// Gets Defined Names (0,875)
        /// </summary>
        public static string DefinedNames
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "DefinedNames"); }
        }
        /// <summary>
        /// Gets Table Names (0,876)
        /// </summary>
        public static string TableNames
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "TableNames"); }
        }
        /// <summary>
        /// Gets Edit Name (0,877)
        /// </summary>
        public static string EditName
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "EditName"); }
        }
        /// <summary>
        /// Gets Web(0,595)
        /// </summary>
        public static string Web
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Web");
            }
        }
        /// <summary>
        /// Gets Reference(0,596)
        /// </summary>
        public static string Reference
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Reference");
            }
        }
        /// <summary>
        /// Gets Document(0,597)
        /// </summary>
        public static string Document
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Document");
            }
        }
        /// <summary>
        /// Gets Mail(0,598)
        /// </summary>
        public static string Mail
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Mail");
            }
        }
        /// <summary>
        /// Gets Link to(0,599)
        /// </summary>
        public static string LinkTo
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "LinkTo");
            }
        }
        /// <summary>
        /// Gets OK(0,600)
        /// </summary>
        public static string HyperlinkOk
        {
            get
            {
                // HyperlinkOk and HyperlinkCancel are separate from Ok and Cancel, so the
                // hyperlink dialog can use its own button wording.
                return SR.GetString(CultureInfo.CurrentUICulture, "HyperlinkOk");
            }
        }
        /// <summary>
        /// Gets Cancel(0,601)
        /// </summary>
        public static string HyperlinkCancel
        {
            get
            {
                // This key is separate from "Cancel".
                return SR.GetString(CultureInfo.CurrentUICulture, "HyperlinkCancel");
            }
        }
        /// <summary>
        /// Gets Remove Link(0,602)
        /// </summary>
        public static string RemoveLink
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "RemoveLink");
            }
        }
        /// <summary>
        /// Gets Text to Display(0,603)
        /// </summary>
        public static string TexttoDisplay
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "TexttoDisplay");
            }
        }
        /// <summary>
        /// Gets Screen Tip(0,604)
        /// </summary>
        public static string ScreenTip
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ScreenTip");
            }
        }
        /// <summary>
        /// Gets Hyperlink Address(0,605)
        /// </summary>
        public static string HyperlinkAddress
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HyperlinkAddress");
            }
        }
        /// <summary>
        /// Gets Type the cell reference
        /// </summary>
        public static string Typethecellreference
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Typethecellreference");
            }
        }
        /// <summary>
        /// Gets 0,607
        /// </summary>
        public static string EmailAddress
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EmailAddress");
            }
        }
        /// <summary>
        /// Gets Name of new document(0,608)
        /// </summary>
        public static string Nameofnewdocument
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Nameofnewdocument");
            }
        }
        /// <summary>
        /// Gets Full path(0,609)
        /// </summary>
        public static string FullPath
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FullPath");
            }
        }
        /// <summary>
        /// Gets Change(0,610)
        /// </summary>
        public static string Change
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Change");
            }
        }
        /// <summary>
        /// Gets When to edit(0,611)
        /// </summary>
        public static string Whentoedit
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Whentoedit");
            }
        }
        /// <summary>
        /// Gets Edit later(0,612)
        /// </summary>
        public static string EditLater
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EditLater");
            }
        }
        /// <summary>
        /// Gets Edit Now(0,613)
        /// </summary>
        public static string EditNow
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EditNow");
            }
        }
        /// <summary>
        /// Gets Maximum value must be greater than Minimum value.(615)
        /// </summary>
        public static string MinimumMaximumErrorText
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "MinimumMaximumErrorText");
            }
        }
        /// <summary>
        /// Gets Formula
        /// </summary>
        public static string Formula
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Formula");
            }
        }
        /// <summary>
        /// Gets 0,616
        /// </summary>
        public static string SourceErrorText
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "SourceErrorText");
            }
        }
        /// <summary>
        /// Gets End date cannot be early than start date (617)
        /// </summary>
        public static string EndDateErrorText
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EndDateErrorText");
            }
        }
        /// <summary>
        /// Gets Start date cannot be early than start date (618)
        /// </summary>
        public static string StartDateErrorText
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "StartDateErrorText");
            }
        }
        /// <summary>
        /// Gets Value cannot be less than the Minimum value entered (0,619)
        /// </summary>
        public static string ValueErrorText
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValueErrorText");
            }
        }
        /// <summary>
        /// Gets Value cannot be greater than the Maximum value entered (0,620)
        /// </summary>
        public static string MaximumErrorText
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "MaximumErrorText");
            }
        }
        /// <summary>
        /// Gets Value cannot be less than the Minimum value entered (621)
        /// </summary>
        public static string MinimumErrorText
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "MinimumErrorText");
            }
        }
        /// <summary>
        /// Gets EndDate cannot be less than the StartDate (622)
        /// </summary>
        public static string EndDateStartDateErrorText
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EndDateStartDateErrorText");
            }
        }

        /// <summary>
        /// Gets Save (623)
       /// </summary>
        public static string SaveChanges
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "SaveChanges");
            }
        }

        /// <summary>
        /// Gets Please enter both minimum and maximum values(624)
        /// </summary>
        public static string EnterMinMaxValue
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EnterMinMaxValue");
            }
        }

        /// <summary>
        /// Gets Enter value
        /// </summary>
        public static string EnterValue
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EnterValue");
            }
        }

        /// <summary>
        /// Gets File
       /// </summary>
        public static string File
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "File");
            }
        }

        /// <summary>
        /// Gets StartTime
       /// </summary>
        public static string StartTime
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "StartTime");
            }
        }

        /// <summary>
        /// Gets EndTime*
       /// </summary>
        public static string EndTime
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EndTime");
            }
        }

        /// <summary>
        /// Gets Please enter both start and end times(625)
        /// </summary>
        public static string EnterStartEndTime
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EnterStartEndTime");
            }
        }

        /// <summary>
        /// Gets Please enter both start and end dates(626)
        /// </summary>
        public static string EnterStartEndDate
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EnterStartEndDate");
            }
        }

        /// <summary>
        /// Gets Enter a date
        /// </summary>
        public static string EnterDate
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EnterDate");
            }
        }

        /// <summary>
        /// Gets Enter a time
        /// </summary>
        public static string EnterTime
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EnterTime");
            }
        }


        /// <summary>
        /// Gets In-cell Drop Down
        /// </summary>
        public static string InCellDropDown
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "InCellDropDown");
            }
        }


        /// <summary>
        /// Gets Password(627)
        /// </summary>
        public static string PasswordtoUnProtect
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "PasswordtoUnProtect"); }
        }
        /// <summary>
        /// Gets Insert Cells (628)
        /// </summary>
        public static string InsertCells
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "InsertCells"); }
        }
        /// <summary>
        /// Gets Delete Cells (629)
        /// </summary>
        public static string DeleteCells
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "DeleteCells"); }
        }
        /// <summary>
        /// Gets Entire Row (630)
        /// </summary>
        public static string EntireRow
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "EntireRow"); }
        }
        /// <summary>
        /// Gets Entire Column (631)
        /// </summary>
        public static string EntireColumn
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "EntireColumn"); }
        }
        /// <summary>
        /// Gets Minimum and maximum values are numeric.(632)
        /// </summary>
        public static string MinMaxError
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "MinMaxError"); }
        }
        /// <summary>
        /// Gets Minimum and Maximum values are dates.(633)
        /// </summary>
        public static string MinMaxDateError
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "MinMaxDateError"); }
        }
        /// <summary>
        /// Gets Minimum and Maximum values are time.(634)
        /// </summary>
        public static string MinMaxTimeError
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "MinMaxTimeError"); }
        }
        /// <summary>
        /// Gets Start time is not valid(635)
        /// </summary>
        public static string StartTimeError
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "StartTimeError"); }
        }
        /// <summary>
        /// Gets End time is not valid(636)
        /// </summary>
        public static string EndTimeError
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "EndTimeError"); }
        }
        /// <summary>
        /// Gets Start date is not valid(637)
        /// </summary>
        public static string StartDateError
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "StartDateError"); }
        }
        /// <summary>
        /// Gets End date is not valid(638)
        /// </summary>
        public static string EndDateError
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "EndDateError"); }
        }
        /// <summary>
        /// Gets Values must be numeric.(639)
        /// </summary>
        public static string NumericValueError
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "NumericValueError"); }
        }
        /// <summary>
        /// Gets The source is currently evaluated to an error.(640)
        /// </summary>
        public static string NameRangeError
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "NameRangeError"); }
        }
        /// <summary>
        /// Gets Values must be whole numbers.(641)
        /// </summary>
        public static string WholeNumberError
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "WholeNumberError"); }
        }
        /// <summary>
        /// Gets Values must be dates.(642)
        /// </summary>
        public static string DateError
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "DateError"); }
        }
        /// <summary>
        /// Gets Values must be times.(643)
        /// </summary>
        public static string TimeError
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "TimeError"); }
        }
        /// <summary>
        /// Gets The source currently evaluates to an error(644)
        /// </summary>
        public static string ReferenceError
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ReferenceError"); }
        }
        /// <summary>
        /// Gets The formula you entered contains an error.(645)
        /// </summary>
        public static string FormulaError
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormulaError"); }
        }
        /// <summary>
        /// Gets Minimum value must be number, number expression, cell reference or a formula that returns a numeric value. (646)
        /// </summary>
        public static string MinNumericValueError
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "MinNumericValueError"); }
        }
        /// <summary>
        /// Gets Maximum value must be number, number expression or a formula that returns a numeric value. (647)
        /// </summary>
        public static string MaxNumericValueError
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "MaxNumericValueError"); }
        }

        /// <summary>
        /// Gets To unprotect the sheet, enter the password that was used to protect the sheet(648)
        /// </summary>
        public static string UnProtectSheet
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "UnProtectSheet"); }
        }

        /// <summary>
        /// Gets Please enter source values(649)
        /// </summary>
        public static string EnterSource
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "EnterSource"); }
        }

        /// <summary>
        /// Gets Type a valid formula(650)
        /// </summary>
        public static string EnterFormula
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "EnterFormula"); }
        }
        /// <summary>
        /// Gets Close(651)
        /// </summary>
        public static string Close
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "Close"); }
        }
        /// <summary>
        /// Gets Protect Workbook is a combination of protecting the worksheet structure and window of the current workbook or sharing the workbook with reviews, which ensures that no one can make any changes,
        /// even open it. (652)
        /// </summary>
        public static string ProtectWorkbookText
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ProtectWorkbookText"); }
        }
        /// <summary>
        /// Gets Insert or Delete cells is disabled.(653)
        /// </summary>
        public static string InsertDeleteCellsError
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "InsertDeleteCellsError"); }
        }
        
        #region Styles

        /// <summary>
        /// Gets All(654)
        /// </summary>
        public static string All
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "All"); }
        }


        /// <summary>
        /// Gets Titles and Headings(655)
        /// </summary>
        public static string CellStyles_TitlesAndHeadings
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_TitlesAndHeadings"); }
        }

        /// <summary>
        /// Gets Good, Bad and Neutral(656)
        /// </summary>
        public static string CellStyles_GoodBadNeutral
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_GoodBadNeutral"); }
        }

        /// <summary>
        /// Gets Normal(657)
        /// </summary>
        public static string CellStyles_Normal
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Normal"); }
        }

        /// <summary>
        /// Gets Good(658)
        /// </summary>
        public static string CellStyles_Good
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Good"); }
        }

        /// <summary>
        /// Gets Bad(659)
        /// </summary>
        public static string CellStyles_Bad
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Bad"); }
        }

        /// <summary>
        /// Gets Comma[0](660)
        /// </summary>
        public static string CellStyles_CommaZero
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_CommaZero"); }
        }

        /// <summary>
        /// Gets Currency[0](661)
        /// </summary>
        public static string CellStyles_CurrencyZero
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_CurrencyZero"); }
        }

        /// <summary>
        /// Gets Currency(662)
        /// </summary>
        public static string CellStyles_Currency
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Currency"); }
        }

        /// <summary>
        /// Gets Neutral(663)
        /// </summary>
        public static string CellStyles_Neutral
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Neutral"); }
        }

        /// <summary>
        /// Gets Accent(664)
        /// </summary>
        public static string CellStyles_Accent
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent"); }
        }

        /// <summary>
        /// Gets Comma(665)
        /// </summary>
        public static string CellStyles_Comma
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Comma"); }
        }

        /// <summary>
        /// Gets Percent(666)
        /// </summary>
        public static string CellStyles_Percent
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Percent"); }
        }

        /// <summary>
        /// Gets Heading 1(667)
        /// </summary>
        public static string CellStyles_Heading1
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Heading1"); }
        }

        /// <summary>
        /// Gets Heading 2(668)
        /// </summary>
        public static string CellStyles_Heading2
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Heading2"); }
        }

        /// <summary>
        /// Gets Heading 3(669)
        /// </summary>
        public static string CellStyles_Heading3
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Heading3"); }
        }

        /// <summary>
        /// Gets Heading 4(670)
        /// </summary>
        public static string CellStyles_Heading4
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Heading4"); }
        }

        /// <summary>
        /// Gets Total(671)
        /// </summary>
        public static string CellStyles_Total
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Total"); }
        }

        /// <summary>
        /// Gets Title(672)
        /// </summary>
        public static string CellStyles_Title
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Title"); }
        }

        /// <summary>
        /// Gets Accent1(673)
        /// </summary>
        public static string CellStyles_Accent1
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent1"); }
        }

        /// <summary>
        /// Gets Accent2(674)
        /// </summary>
        public static string CellStyles_Accent2
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent2"); }
        }

        /// <summary>
        /// Gets Accent3(675)
        /// </summary>
        public static string CellStyles_Accent3
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent3"); }
        }

        /// <summary>
        /// Gets Accent4(676)
        /// </summary>
        public static string CellStyles_Accent4
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent4"); }
        }

        /// <summary>
        /// Gets Accent5(677)
        /// </summary>
        public static string CellStyles_Accent5
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent5"); }
        }

        /// <summary>
        /// Gets Accent6(678)
        /// </summary>
        public static string CellStyles_Accent6
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent6"); }
        }

        /// <summary>
        /// Gets Accent1_20%(679)
        /// </summary>
        public static string CellStyles_Accent1_20
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent1_20"); }
        }

        /// <summary>
        /// Gets Accent1_40%(680)
        /// </summary>
        public static string CellStyles_Accent1_40
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent1_40"); }
        }

        /// <summary>
        /// Gets Accent1_60%(681)
        /// </summary>
        public static string CellStyles_Accent1_60
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent1_60"); }
        }

        /// <summary>
        /// Gets Accent2_20%(682)
        /// </summary>
        public static string CellStyles_Accent2_20
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent2_20"); }
        }

        /// <summary>
        /// Gets Accent2_40%(683)
        /// </summary>
        public static string CellStyles_Accent2_40
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent2_40"); }
        }

        /// <summary>
        /// Gets Accent2_60%(684)
        /// </summary>
        public static string CellStyles_Accent2_60
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent2_60"); }
        }

        /// <summary>
        /// Gets Accent3_20%(685)
        /// </summary>
        public static string CellStyles_Accent3_20
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent3_20"); }
        }

        /// <summary>
        /// Gets Accent3_40%(686)
        /// </summary>
        public static string CellStyles_Accent3_40
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent3_40"); }
        }

        /// <summary>
        /// Gets Accent3_60%(687)
        /// </summary>
        public static string CellStyles_Accent3_60
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent3_60"); }
        }

        /// <summary>
        /// Gets Accent4_20%(688)
        /// </summary>
        public static string CellStyles_Accent4_20
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent4_20"); }
        }

        /// <summary>
        /// Gets Accent4_40%(689)
        /// </summary>
        public static string CellStyles_Accent4_40
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent4_40"); }
        }

        /// <summary>
        /// Gets Accent4_60%(690)
        /// </summary>
        public static string CellStyles_Accent4_60
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent4_60"); }
        }

        /// <summary>
        /// Gets Accent5_20%(691)
        /// </summary>
        public static string CellStyles_Accent5_20
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent5_20"); }
        }

        /// <summary>
        /// Gets Accent5_40%(692)
        /// </summary>
        public static string CellStyles_Accent5_40
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent5_40"); }
        }

        /// <summary>
        /// Gets Accent5_60%(693)
        /// </summary>
        public static string CellStyles_Accent5_60
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent5_60"); }
        }

        /// <summary>
        /// Gets Accent6_20%(694)
        /// </summary>
        public static string CellStyles_Accent6_20
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent6_20"); }
        }

        /// <summary>
        /// Gets Accent6_40%(695)
        /// </summary>
        public static string CellStyles_Accent6_40
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent6_40"); }
        }

        /// <summary>
        /// Gets Accent6_60%(696)
        /// </summary>
        public static string CellStyles_Accent6_60
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_Accent6_60"); }
        }

        /// <summary>
        /// Gets Themed Cell Styles(697)
        /// </summary>
        public static string CellStyles_ThemedCellStyles
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_ThemedCellStyles"); }
        }

        /// <summary>
        /// Gets Data and Model(698)
        /// </summary>
        public static string DataAndModel
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "DataAndModel"); }
        }

        /// <summary>
        /// Gets Number Format(699)
        /// </summary>
        public static string NumberFormat
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "NumberFormat"); }
        }

        /// <summary>
        /// Gets Number Format(700)
        /// </summary>
        public static string CellStyles_NumberFormat
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_NumberFormat"); }
        }

        #endregion
        /// <summary>
        /// Gets EncryptDescription(701)
        /// </summary>
        public static string EncryptDescription
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "EncryptDescription"); }
        }
        /// <summary>
        /// Gets Encrypt Document(702)
        /// </summary>
        public static string EncryptDocument
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "EncryptDocument"); }
        }
        /// <summary>
        /// Gets Protection(703)
        /// </summary>
        public static string Protection
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "Protection"); }
        }
        /// <summary>
        /// Gets values must be number.(704)
        /// </summary>
        public static string DoubleValueError
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "DoubleValueError"); }
        }
        /// <summary>
        /// Gets Protect the workbook to change the structure? (705)
        /// </summary>
        public static string ProtectWorkbookStructure
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectWorkbookStructure");
            }
        }
        /// <summary>
        /// Gets Protect the worksheet to encrypt with a password.(706)
        /// </summary>
        public static string EncryptWithPasswordDesc
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EncryptWithPasswordDesc");
            }
        }
        /// <summary>
        /// Gets Protect the worksheet to prevent the current sheet from being changed(707)
        /// </summary>
        public static string ProtectCurrentSheetDesc
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectCurrentSheetDesc");
            }
        }
        /// <summary>
        /// Gets Protect the workbook to prevent the workbook structure and window from being changed(708)
        /// </summary>
        public static string ProtectWorkbookStructureDesc
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectWorkbookStructureDesc");
            }
        }

        /// <summary>
        /// Gets Related Dates
       /// </summary>
        public static string DocumentProperty_RelatedDates
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentProperty_RelatedDates");
            }
        }
        /// <summary>
        /// Gets Last Modified
       /// </summary>
        public static string DocumentProperty_LastModified
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentProperty_LastModified");
            }
        }
        /// <summary>
        /// Gets Created
       /// </summary>
        public static string DocumentProperty_Created
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentProperty_Created");
            }
        }
        /// <summary>
        /// Gets Last Printed
       /// </summary>
        public static string DocumentProperty_LastPrinted
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentProperty_LastPrinted");
            }
        }
        /// <summary>
        /// Gets Last Modified By
       /// </summary>
        public static string DocumentProperty_LastModifiedBy
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentProperty_LastModifiedBy");
            }
        }
        /// <summary>
        /// Gets  Not Saved Yet
        /// </summary>
        public static string NotSavedYet
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NotSavedYet");
            }
        }
        /// <summary>
        /// Gets  The values you are have entered result in error. Do you still want to apply the action?
        /// </summary>
        public static string ConditionValueError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ConditionValueError");
            }
        }
        /// <summary>
        /// Gets Open File Location
        /// </summary>
        public static string OpenFileLocation
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "OpenFileLocation"); }
        }
        /// <summary>
        /// Gets Refers To Option
        /// </summary>
        public static string NameRange_RefersTo
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "NameRange_RefersTo"); }
        }
        /// <summary>
        /// Gets Scope Option
        /// </summary>
        public static string NameRange_Scope
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "NameRange_Scope"); }
        }
        /// <summary>
        /// Gets Related Documents
       /// </summary>
        public static string DocumentProperty_RelatedDocuments
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DocumentProperty_RelatedDocuments");
            }
        }
        /// <summary>
        /// Gets Information about
       /// </summary>
        public static string InformationAbout
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "InformationAbout");
            }
        }
        /// <summary>
        /// Gets Prevents sheet from being hidden by others and also protects the sheet windows..
       /// </summary>
        public static string UnHideSheetDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "UnHideSheetDescription");
            }
        }
        /// <summary>
        /// Gets Row Height
        /// </summary>
        public static string RowHeightTitle { get { return SR.GetString(CultureInfo.CurrentUICulture, "RowHeightTitle"); } }
        /// <summary>
        /// Gets Column Width
        /// </summary>
        public static string ColumnWidthTitle { get { return SR.GetString(CultureInfo.CurrentUICulture, "ColumnWidthTitle"); } }
        /// <summary>
        /// Gets You must save the workbook before making any new changes.
        /// </summary>
        public static string ValidationMessage_SaveChanges
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_SaveChanges");
            }
        }
        /// <summary>
        /// Gets Font size can not be set to zero
        /// </summary>
        public static string FontSizeError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FontSizeError");
            }
        }
        /// <summary>
        /// Gets Default Width
        /// </summary>
        public static string DefaultWidth
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DefaultWidth");
            }
        }
        /// <summary>
        /// Gets Standard Width
        /// </summary>
        public static string StandardWidth
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "StandardWidth");
            }
        }
        /// <summary>
        /// Gets Enter the new standard width
        /// </summary>
        public static string StandardWidthText
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "StandardWidthText");
            }
        }
        /// <summary>
        /// Gets Values must be positive.
        /// </summary>
        public static string StandardWidthError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "StandardWidthError");
            }
        }
        /// <summary>
        /// Gets Essential_XlsIO
        /// </summary>
        public static string EssentialXlsio
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EssentialXlsio");
            }
        }
        /// <summary>
        /// Gets New Name
        /// </summary>
        public static string NewName
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NewName");
            }
        }
        /// <summary>
        /// Gets Length
        /// </summary>
        public static string Length
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "Length"); }
        }

        /// <summary>
        /// Gets Enter length
        /// </summary>
        public static string EnterLength
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "EnterLength"); }
        }
        /// <summary>
        /// Gets Enter Start Date
        /// </summary>
        public static string EnterStartDate
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "EnterStartDate"); }
        }
        /// <summary>
        /// Gets Enter Start Time
        /// </summary>
        public static string EnterStartTime
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "EnterStartTime"); }
        }

        /// <summary>
        /// Gets Enter Minimum
        /// </summary>
        public static string EnterMinimum
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "EnterMinimum"); }
        }

        /// <summary>
        /// Gets Enter Maximum
        /// </summary>
        public static string EnterMaximum
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "EnterMaximum"); }
        }
        /// <summary>
        /// Gets Enter End Date
        /// </summary>
        public static string EnterEndDate
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "EnterEndDate"); }
        }

        /// <summary>
        /// Gets Enter End Time
        /// </summary>
        public static string EnterEndTime
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "EnterEndTime"); }
        }
        /// <summary>
        /// Gets Description for Freeze Panes
        /// </summary>
        public static string FreezePanesDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FreezePanesDescription");
            }
        }
        /// <summary>
        /// Gets Description for Freeze Top Row
        /// </summary>
        public static string FreezeTopRowDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FreezeTopRowDescription");
            }
        }
        /// <summary>
        /// Gets Description for Freeze First Column
        /// </summary>
        public static string FreezeFirstColumnDescription
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FreezeFirstColumnDescription"); }
        }
        /// <summary>
        /// Gets DefaultValidationError
        /// </summary>
        public static string DefaultValidationError
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "DefaultValidationError"); }
        }
        /// <summary>
        /// Gets Name
        /// </summary>
        public static string NameHeader
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "NameHeader"); }
        }
        /// <summary>
        /// Gets Refers To(Name Manager)
        /// </summary>
        public static string RefersToHeader
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "RefersToHeader"); }
        }
        /// <summary>
        /// Gets Scope(Name Manager)
        /// </summary>
        public static string ScopeHeader
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ScopeHeader"); }
        }
        /// <summary>
        /// Gets Edit 
        /// </summary>
        public static string Edit
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "Edit"); }
        }
        /// <summary>
        /// Gets Show Fewer Properties
        /// </summary>
        public static string ShowFewerProperties
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ShowFewerProperties"); }
        }
        /// <summary>
        /// Gets Light
        /// </summary>
        public static string TableFormatLight
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "TableFormatLight"); }
        }
        /// <summary>
        /// Gets  Sheet Protection
        /// </summary>
        public static string PasswordTitle
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "PasswordTitle"); }
        }
        /// <summary>
        /// Gets Summary Rows Below Detail
        /// </summary>
        public static string IsSummaryRowBelow
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "IsSummaryRowBelow"); }
        }
        /// <summary>
        /// Gets Summary Column Right of Detail
        /// </summary>
        public static string IsSummaryColumnAtRight
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "IsSummaryColumnAtRight"); }
        }
        /// <summary>
        /// Gets Direction
        /// </summary>
        public static string Direction
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "Direction"); }
        }
        /// <summary>
        /// Gets Ungroup error
        /// </summary>
        public static string UngroupError
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "UngroupError"); }
        }
        /// <summary>
        /// Gets Multiple Selections
        /// </summary>
        public static string MultipleSelectionsError
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "MultipleSelectionsError"); }
        }
        /// <summary>
        /// Gets Grouping whole table warning
        /// </summary>
        public static string Warning_GroupingWholeTable
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "Warning_GroupingWholeTable"); }
        }
        /// <summary>
        /// Gets Medium
        /// </summary>
        public static string TableFormatMedium
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "TableFormatMedium"); }
        }
        /// <summary>
        /// Gets Dark
        /// </summary>
        public static string TableFormatDark
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "TableFormatDark"); }
        }
        /// <summary>
        /// Gets TableFormatTextBlockText
        /// </summary>
        public static string TableFormatTextBlockText
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "TableFormatTextBlockText"); }
        }
        /// <summary>
        /// Gets Invalid range
        /// </summary>
        public static string ValidationMessage_TableFormatInvalidRange
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_TableFormatInvalidRange"); }
        }
        /// <summary>
        /// Gets Specified table formula is not a valid refrence
        /// </summary>
        public static string ValidationMessage_TableFormatInvalidFormula
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_TableFormatInvalidFormula"); }
        }
        /// <summary>
        /// Gets Since one or more of the cells intersect with a cell you have already formatted as a table you won't be able to format this table. Unmerge cell and try again.
        /// </summary>
        public static string ValidationMessage_MergedTableFormat
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_MergedTableFormat"); }
        }
        /// <summary>
        /// Gets The "Window"worksheet is already present in the template file.
        /// </summary>
        public static string Window
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "Window"); }
        }
        /// <summary>
        /// Gets My table has headers
        /// </summary>
        public static string TableFormat_CheckBoxContent
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "TableFormat_CheckBoxContent"); }
        }
	
        /// <summary>
        /// Gets Clear Outline
        /// </summary>
        public static string ClearOutline
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ClearOutline"); }
        }

        /// <summary>
        /// Gets Outline Settings
        /// </summary>
        public static string OutlineSettings
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "OutlineSettings"); }
        }
        /// <summary>
        /// Gets cannot be modified. You're attempting to shift cells in a table on your worksheet.
        /// The result would be your table won't extend to include any new data. Try cutting from another.
        /// </summary>
        public static string ValidationMessage_CutTablePartially
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_CutTablePartially"); }
        }
        /// <summary>
       /// Gets No freeze panes to unfreeze
       /// </summary>
        public static string UnfreezePanesDescription
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "UnfreezePanesDescription"); }
        }

        /// <summary>
        /// Gets A hyperlink with this name already exist.
        /// </summary>
        public static string HLink_Exist
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "HLink_Exist"); }
        }
        /// <summary>
        /// Gets Invalid file version
        /// </summary>
        public static string ValidationMessage_InvalidFileVersion
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_InvalidFileVersion"); }
        }

        /// <summary>
        /// Gets A1:A10 (728)
        /// </summary>
        public static string ValidationMessage_ContainsMutidatavalidation1
        {
            // The text for this key is an example range reference, so translations should keep it
            // a valid reference form.
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_ContainsMutidatavalidation1"); }
        }

        /// <summary>
        /// Gets Cell1:Cell2 (729)
        /// </summary>
        public static string ValidationMessage_ContainsMutidatavalidation2
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_ContainsMutidatavalidation2"); }
        }

        /// <summary>
        /// Gets Selection contains data validation with single cell (730)
        /// </summary>
        public static string ValidationMessage_ContainsValidationWithNormalCell
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_ContainsValidationWithNormalCell"); }
        }

        /// <summary>
        /// Gets Unhide Sheet
        /// </summary>
        public static string UnhideSheet_Title
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "UnhideSheet_Title"); }
        }

        /// <summary>
        /// Gets DefaultValidationMessage
        /// </summary>
        public static string DefaultValidationMessage
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "DefaultValidationMessage"); }
        }

        /// <summary>
        /// Gets Retry
        /// </summary>
        public static string Retry { get { return SR.GetString(CultureInfo.CurrentUICulture, "Retry"); } } 

        /// <summary>
        /// Gets Paste Options
        /// </summary>
        public static string Context_PasteOptions
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Context_PasteOptions");
            }
        }

        /// <summary>
        /// Gets Insert
        /// </summary>
        public static string Context_Insert
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Context_Insert");
            }
        }

        /// <summary>
        /// Gets Delete
        /// </summary>
        public static string Context_Delete
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Context_Delete");
            }
        }

        /// <summary>
        /// Gets Clear Contents
        /// </summary>
        public static string Context_ClearContents
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Context_ClearContents");
            }
        }

        /// <summary>
        /// Gets Insert Comment
        /// </summary>
        public static string Context_InsertComment
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Context_InsertComment");
            }
        }

        /// <summary>
        /// Gets Delete Comment
        /// </summary>
        public static string Context_DeleteComment
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Context_DeleteComment");
            }
        }

        /// <summary>
        /// Gets Define Name?
        /// </summary>
        public static string Context_DefineName
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Context_DefineName");
            }
        }

        /// <summary>
        /// Gets Hyperlink
        /// </summary>
        public static string Context_Hyperlink
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Context_Hyperlink");
            }
        }

        /// <summary>
        /// Gets Remove Hyperlink
        /// </summary>
        public static string Context_RemoveHyperlink
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Context_RemoveHyperlink");
            }
        }

        /// <summary>
        /// Gets Open Hyperlink
        /// </summary>
        public static string Context_OpenHyperlink
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Context_OpenHyperlink");
            }
        }

        /// <summary>
        /// Gets Edit Hyperlink
        /// </summary>
        public static string Context_EditHyperlink
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Context_EditHyperlink");
            }
        }

        /// <summary>
        /// Gets Keep Text Only
        /// </summary>
        public static string Context_KeepTextOnly
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Context_KeepTextOnly");
            }
        }

        /// <summary>
        /// Gets Data Bars
        /// </summary>
        public static string DataBars
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "DataBars"); }
        }

        /// <summary>
        /// Gets Color Scales
        /// </summary>
        public static string ColorScales
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ColorScales"); }
        }

        /// <summary>
        /// Gets Icon Sets
        /// </summary>
        public static string IconSets
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "IconSets"); }
        }

        /// <summary>
        /// Gets Gradient Fill
        /// </summary>
        public static string GradientFill
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "GradientFill"); }
        }

        /// <summary>
        /// Gets Solid Fill
        /// </summary>
        public static string SolidFill
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "SolidFill"); }
        }

        /// <summary>
        /// Gets Directional
        /// </summary>
        public static string CF_IconSets_Directional
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CF_IconSets_Directional"); }
        }

        /// <summary>
        /// Gets Shapes
        /// </summary>
        public static string CF_IconSets_Shapes
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CF_IconSets_Shapes"); }
        }

        /// <summary>
        /// Gets Indicators
        /// </summary>
        public static string CF_IconSets_Indicators
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CF_IconSets_Indicators"); }
        }

        /// <summary>
        /// Gets Ratings
        /// </summary>
        public static string CF_IconSets_Ratings
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "CF_IconSets_Ratings"); }
        }

        /// <summary>
        /// Gets Protect worksheet and contents of locked cells
        /// </summary>
        public static string ProtectSheetLabel
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ProtectSheetLabel"); }
        }

        /// <summary>
        /// Gets Select Locked Cells
        /// </summary>
        public static string ProtectOptions_Locked
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ProtectOptions_Locked"); }
        }

        /// <summary>
        /// Gets Select Unlocked Cells
        /// </summary>
        public static string ProtectOptions_Unlocked
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ProtectOptions_Unlocked"); }
        }

        /// <summary>
        /// Gets Format cells
        /// </summary>
        public static string ProtectOptions_Formatcells
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ProtectOptions_Formatcells"); }
        }

        /// <summary>
        /// Gets Format columns
        /// </summary>
        public static string ProtectOptions_Formatcolumns
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ProtectOptions_Formatcolumns"); }
        }

        /// <summary>
        /// Gets Format rows
        /// </summary>
        public static string ProtectOptions_Formatrows
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ProtectOptions_Formatrows"); }
        }

        /// <summary>
        /// Gets Insert columns
        /// </summary>
        public static string ProtectOptions_Insertcolumns
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ProtectOptions_Insertcolumns"); }
        }

        /// <summary>
        /// Gets Insert rows
        /// </summary>
        public static string ProtectOptions_Insertrows
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ProtectOptions_Insertrows"); }
        }

        /// <summary>
        /// Gets Insert hyperlinks
        /// </summary>
        public static string ProtectOptions_InsertHyperlink
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ProtectOptions_InsertHyperlink"); }
        }

        /// <summary>
        /// Gets Delete columns
        /// </summary>
        public static string ProtectOptions_Deletecolumns
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ProtectOptions_Deletecolumns"); }
        }

        /// <summary>
        /// Gets Delete rows
        /// </summary>
        public static string ProtectOptions_Deleterows
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ProtectOptions_Deleterows"); }
        }

        /// <summary>
        /// Gets Edit objects
        /// </summary>
        public static string ProtectOptions_EditObjects
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ProtectOptions_EditObjects"); }
        }

        /// <summary>
        /// Gets Lock
        /// </summary>
        public static string LockCell
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "LockCell"); }
        }

        /// <summary>
        /// Gets Formula
        /// </summary>
        public static string Formulas
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "Formulas"); }
        }

        /// <summary>
        /// Gets Cannot fill down or right on merged cells
        /// </summary>
        public static string ValidationMessage_Fill_MergeError
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_Fill_MergeError"); }
        }
        
        /// <summary>
        /// Gets Format Cell
        /// </summary>
        public static string Context_FormatCells
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Context_FormatCells");
            }
        }

        /// <summary>
        /// Gets Fraction
        /// </summary>
        public static string Fraction
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "Fraction"); }
        }

        /// <summary>
        /// Gets Scientific
        /// </summary>
        public static string Scientific
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "Scientific"); }
        }

        /// <summary>
        /// Gets Special
        /// </summary>
        public static string Special
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "Special"); }
        }

        /// <summary>
        /// Gets This will display the raw cell value.
        /// </summary>
        public static string FormatCells_General_Instruction
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_General_Instruction"); }
        }

        /// <summary>
        /// Gets Numbers are used for Values(values are decimal places, commas and negative numbers).
        /// </summary>
        public static string FormatCells_Number_Instruction
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Number_Instruction"); }
        }

        /// <summary>
        /// Gets Currency is used for general monetary values.
        /// </summary>
        public static string FormatCells_Currency_Instruction
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Currency_Instruction"); }
        }

        /// <summary>
        /// Gets Accounting aligns the currency symbols and decimals in a column.
        /// </summary>
        public static string FormatCells_Accounting_Instruction
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Accounting_Instruction"); }
        }

        /// <summary>
        /// Gets Date displays date and time values as date values.
        /// </summary>
        public static string FormatCells_Date_Instruction
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Date_Instruction"); }
        }

        /// <summary>
        /// Gets Time displays date and time values as time values.
        /// </summary>
        public static string FormatCells_Time_Instruction
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Time_Instruction"); }
        }

        /// <summary>
        /// Gets (*$1.00);($1.00)
        /// </summary>
        public static string FormatCells_SeparatorText
        {
            // The text for this key is a number-format sample, not a sentence; translations should
            // keep its symbols.
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_SeparatorText"); }
        }

        /// <summary>
        /// Gets Percentage displays the cell value multiplied by 100 with a percent symbol.
        /// </summary>
        public static string FormatCells_Percentage_Instruction
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Percentage_Instruction"); }
        }

        /// <summary>
        /// Gets Special is used to format a cell as a Zip Code, Phone Number or Social Security Number.
        /// </summary>
        public static string FormatCells_Special_Instruction
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Special_Instruction"); }
        }

        /// <summary>
        /// Gets Custom allows you to modify an existing number format code
        /// </summary>
        public static string FormatCells_Custom_Instruction
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Custom_Instruction"); }
        }

        /// <summary>
        /// Gets Regular
        /// </summary>
        public static string FormatCells_Regular
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Regular"); }
        }

        /// <summary>
        /// Gets Bold
        /// </summary>
        public static string FormatCells_Bold
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Bold"); }
        }

        /// <summary>
        /// Gets Italic
        /// </summary>
        public static string FormatCells_Italic
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Italic"); }
        }

        /// <summary>
        /// Gets BoldItalic
        /// </summary>
        public static string FormatCells_BoldItalic
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_BoldItalic"); }
        }

        /// <summary>
        /// Gets Single
        /// </summary>
        public static string FormatCells_Single
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Single"); }
        }

        /// <summary>
        /// Gets Single Accounting
        /// </summary>
        public static string FormatCells_SingleAccounting
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_SingleAccounting"); }
        }

        /// <summary>
        /// Gets Left(Indent)
        /// </summary>
        public static string FormatCells_LeftIndent
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_LeftIndent"); }
        }

        /// <summary>
        /// Gets Right(Indent)
        /// </summary>
        public static string FormatCells_RightIndent
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_RightIndent"); }
        }

        /// <summary>
        /// Gets Center
        /// </summary>
        public static string FormatCells_Center
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Center"); }
        }

        /// <summary>
        /// Gets Top
        /// </summary>
        public static string FormatCells_Top
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Top"); }
        }

        /// <summary>
        /// Gets Bottom
        /// </summary>
        public static string FormatCells_Bottom
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Bottom"); }
        }

        /// <summary>
        /// Gets Left
        /// </summary>
        public static string FormatCells_Left
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Left"); }
        }

        /// <summary>
        /// Gets Right
        /// </summary>
        public static string FormatCells_Right
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Right"); }
        }

        /// <summary>
        /// Gets None
        /// </summary>
        public static string FormatCells_None
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_None"); }
        }

        /// <summary>
        /// Gets Zip Code
        /// </summary>
        public static string FormatCells_Special1
        {
            // FormatCells_Special1 to FormatCells_Special4 are ordered labels; their position in
            // the list matters, not their names.
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Special1"); }
        }

        /// <summary>
        /// Gets Zip Code + 4
        /// </summary>
        public static string FormatCells_Special2
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Special2"); }
        }

        /// <summary>
        /// Gets Phone Number
        /// </summary>
        public static string FormatCells_Special3
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Special3"); }
        }

        /// <summary>
        /// Gets Social Security Number
        /// </summary>
        public static string FormatCells_Special4
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Special4"); }
        }

        /// <summary>
        /// Gets 8/ 7/ 2013
        /// </summary>
        public static string FormatCells_Datelist1
        {
            // FormatCells_Datelist1 to FormatCells_Datelist7 hold fixed sample date strings taken
            // from the resource file; they are not formatted from a date in the current culture.
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Datelist1"); }
        }

        /// <summary>
        /// Gets Thursday, August 7, 2013
        /// </summary>
        public static string FormatCells_Datelist2
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Datelist2"); }
        }

        /// <summary>
        /// Gets August 7, 2013
        /// </summary>
        public static string FormatCells_Datelist3
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Datelist3"); }
        }

        /// <summary>
        /// Gets Aug 7
        /// </summary>
        public static string FormatCells_Datelist4
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Datelist4"); }
        }

        /// <summary>
        /// Gets 08/7/2013 0:00 AM
        /// </summary>
        public static string FormatCells_Datelist5
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Datelist5"); }
        }

        /// <summary>
        /// Gets Thursday, August 7, 2013 0:00:00 AM
        /// </summary>
        public static string FormatCells_Datelist6
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Datelist6"); }
        }

        /// <summary>
        /// Gets 2013-08-07T00:00:00
        /// </summary>
        public static string FormatCells_Datelist7
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Datelist7"); }
        }

        /// <summary>
        /// Gets General
        /// </summary>
        public static string FormatCells_Title
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Title"); }
        }

        /// <summary>
        /// Gets Up to one digit (1/3)
        /// </summary>
        public static string FormatCells_FractionType1
        {
            // The digits in parentheses in the fraction type texts are examples shown to the user,
            // and each translation carries its own copy of them.
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_FractionType1"); }
        }

        /// <summary>
        /// Gets Up to two digits (21/35)
        /// </summary>
        public static string FormatCells_FractionType2
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_FractionType2"); }
        }

        /// <summary>
        /// Gets Up to three digits (312/943)
        /// </summary>
        public static string FormatCells_FractionType3
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_FractionType3"); }
        }

        /// <summary>
        /// Gets As halves (1/2)
        /// </summary>
        public static string FormatCells_FractionType4
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_FractionType4"); }
        }

        /// <summary>
        /// Gets As quarters (2/4)
        /// </summary>
        public static string FormatCells_FractionType5
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_FractionType5"); }
        }

        /// <summary>
        /// Gets As eighths (4/8)
        /// </summary>
        public static string FormatCells_FractionType6
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_FractionType6"); }
        }

        /// <summary>
        /// Gets As sixteenths (8/16)
        /// </summary>
        public static string FormatCells_FractionType7
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_FractionType7"); }
        }

        /// <summary>
        /// Gets As tenths (3/10)
        /// </summary>
        public static string FormatCells_FractionType8
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_FractionType8"); }
        }

        /// <summary>
        /// Gets As hundredths (30/100)
        /// </summary>
        public static string FormatCells_FractionType9
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_FractionType9"); }
        }

        /// <summary>
        /// Gets Date(
        /// </summary>
        public static string FormatCells_Date
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Date"); }
        }

        /// <summary>
        /// Gets Sample:
        /// </summary>
        public static string FormatCells_Sample
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Sample"); }
        }

        /// <summary>
        /// Gets Category:
        /// </summary>
        public static string FormatCells_Category
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Category"); }
        }

        /// <summary>
        /// Gets Decimal places:
        /// </summary>
        public static string FormatCells_DecimalPlaces
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_DecimalPlaces"); }
        }

        /// <summary>
        /// Gets Symbol:
        /// </summary>
        public static string FormatCells_Symbol
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Symbol"); }
        }

        /// <summary>
        /// Gets Negative numbers:
        /// </summary>
        public static string FormatCells_NegativeNumber
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_NegativeNumber"); }
        }

        /// <summary>
        /// Gets Type:
        /// </summary>
        public static string FormatCells_Type
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Type"); }
        }

        /// <summary>
        /// Gets Indent:
        /// </summary>
        public static string FormatCells_Indent
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Indent"); }
        }

        /// <summary>
        /// Gets Vertical:
        /// </summary>
        public static string FormatCells_Vertical
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Vertical"); }
        }

        /// <summary>
        /// Gets Degrees:
        /// </summary>
        public static string FormatCells_Degrees
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Degrees"); }
        }

        /// <summary>
        /// Gets Text control
        /// </summary>
        public static string FormatCells_TextControl
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_TextControl"); }
        }

        /// <summary>
        /// Gets Font:
        /// </summary>
        public static string FormatCells_Font
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Font"); }
        }

        /// <summary>
        /// Gets Font style:
        /// </summary>
        public static string FormatCells_FontStyle
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_FontStyle"); }
        }

        /// <summary>
        /// Gets Size:
        /// </summary>
        public static string FormatCells_FontSize
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_FontSize"); }
        }

        /// <summary>
        /// Gets Underline:
        /// </summary>
        public static string FormatCells_Underline
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Underline"); }
        }

        /// <summary>
        /// Gets Color:
        /// </summary>
        public static string FormatCells_Color
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Color"); }
        }

        /// <summary>
        /// Gets Normal font
        /// </summary>
        public static string FormatCells_NormalFont
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_NormalFont"); }
        }

        /// <summary>
        /// Gets Preview:
        /// </summary>
        public static string FormatCells_Preview
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Preview"); }
        }

        /// <summary>
        /// Gets Header font
        /// </summary>
        public static string FormatCells_HeaderFont
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_HeaderFont"); }
        }

        /// <summary>
        /// Gets Footer text:
        /// </summary>
        public static string FormatCells_Font_FooterText
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Font_FooterText"); }
        }

        /// <summary>
        /// Gets Line
        /// </summary>
        public static string FormatCells_Line
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Line"); }
        }

        /// <summary>
        /// Gets Style:
        /// </summary>
        public static string FormatCells_Style
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Style"); }
        }

        /// <summary>
        /// Gets Presets
        /// </summary>
        public static string FormatCells_Presets
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Presets"); }
        }

        /// <summary>
        /// Gets Outline
        /// </summary>
        public static string FormatCells_Outline
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Outline"); }
        }

        /// <summary>
        /// Gets Inside
        /// </summary>
        public static string FormatCells_Inside
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Inside"); }
        }

        /// <summary>
        /// Gets Border:
        /// </summary>
        public static string FormatCells_Border_FooterText
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Border_FooterText"); }
        }

        /// <summary>
        /// Gets Fill
        /// </summary>
        public static string FormatCells_Fill
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Fill"); }
        }

        /// <summary>
        /// Gets Background Color:
        /// </summary>
        public static string FormatCells_BackgroundColor
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_BackgroundColor"); }
        }

        /// <summary>
        /// Gets No Color
        /// </summary>
        public static string FormatCells_NoColor
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_NoColor"); }
        }

        /// <summary>
        /// Gets Protection
        /// </summary>
        public static string FormatCells_Protection
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Protection"); }
        }

        /// <summary>
        /// Gets Locked
        /// </summary>
        public static string FormatCells_Locked
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Locked"); }
        }

        /// <summary>
        /// Gets Hidden
        /// </summary>
        public static string FormatCells_Hidden
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Hidden"); }
        }

        /// <summary>
        /// Gets Select Locked Cells
        /// </summary>
        public static string FormatCells_Protection_FooterText
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Protection_FooterText"); }
        }

        /// <summary>
        /// Gets Text Alignment
        /// </summary>
        public static string FormatCells_TextAlignment
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_TextAlignment"); }
        }

        /// <summary>
        /// Gets Effects
        /// </summary>
        public static string FormatCells_Effects
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Effects"); }
        }
        
        /// <summary>
        /// Gets Strikethrough
        /// </summary>
        public static string FormatCells_Strikethrough
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Strikethrough"); }
        }
        
        /// <summary>
        /// Gets Double Underline
        /// </summary>
        public static string FormatCells_DoubleUnderline
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_DoubleUnderline"); }
        }

        /// <summary>
        /// Gets Horizontal:
        /// </summary>
        public static string FormatCells_Horizontal
        {
            get { return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Horizontal"); }
        }
        
        /// <summary>
        /// Gets More Border... (747)
        /// </summary>
        public static string MoreBorders
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "MoreBorders");
            }
        }

        /// <summary>
        /// Gets Edit Comment(748)
        /// </summary>
        public static string Context_EditComment
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Context_EditComment");
            }
        }

        /// <summary>
        /// Gets Formula & Format Option
        /// </summary>
        public static string PasteOption_FormulaFormat
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "PasteOption_FormulaFormat");
            }
        }

        /// <summary>
        /// Gets Value & Format Option
        /// </summary>
        public static string PasteOption_ValueFormat
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "PasteOption_ValueFormat");
            }
        }

        /// <summary>
        /// Gets Copy Cells Option
        /// </summary>
        public static string FillOption_CopyCells
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FillOption_CopyCells");
            }
        }

        /// <summary>
        /// Gets Fill Series Option
        /// </summary>
        public static string FillOption_FillSeries
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FillOption_FillSeries");
            }
        }

        /// <summary>
        /// Gets Fill Format Only
        /// </summary>
        public static string FillOption_FormatOnly
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FillOption_FormatOnly");
            }
        }

        /// <summary>
        /// Gets Fill without Format
        /// </summary>
        public static string FillOption_WithoutFormat
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FillOption_WithoutFormat");
            }
        }

        /// <summary>
        /// Gets Fill Days Option
        /// </summary>
        public static string FillOption_FillDays
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FillOption_FillDays");
            }
        }

        /// <summary>
        /// Gets Fill WeekDays Option
        /// </summary>
        public static string FillOption_FillWeekDays
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FillOption_FillWeekDays");
            }
        }

        /// <summary>
        /// Gets Fill Months Option
        /// </summary>
        public static string FillOption_FillMonths
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FillOption_FillMonths");
            }
        }

        /// <summary>
        /// Gets Fill Years Option
        /// </summary>
        public static string FillOption_FillYears
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FillOption_FillYears");
            }
        }

        /// <summary>
        /// Gets Angle Counterclockwise
        /// </summary>
        public static string AngleCounterclockwise
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "AngleCounterclockwise");
            }
        }

        /// <summary>
        /// Gets Angle Clockwise
        /// </summary>
        public static string AngleClockwise
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "AngleClockwise");
            }
        }

        /// <summary>
        /// Gets Rotate Text Up
        /// </summary>
        public static string RotateTextUp
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "RotateTextUp");
            }
        }

        /// <summary>
        /// Gets Rotate Text Down
        /// </summary>
        public static string RotateTextDown
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "RotateTextDown");
            }
        }

        /// <summary>
        /// Gets Format Cell Alignment
        /// </summary>
        public static string FormatCellAlignment
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FormatCellAlignment");
            }
        }

        /// <summary>
        /// Gets Borders
        /// </summary>
        public static string Borders
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Borders");
            }
        }

        /// <summary>
        /// Gets Insert And Delete
        /// </summary>
        public static string InsertAndDelete
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "InsertAndDelete");
            }
        }

        /// <summary>
        /// Gets Link
        /// </summary>
        public static string Link
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Link");
            }
        }

        /// <summary>
        /// Gets Insert Comment
        /// </summary>
        public static string InsertComment
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "InsertComment");
            }
        }

        /// <summary>
        /// Gets Review
        /// </summary>
        public static string Review
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Review");
            }
        }

        /// <summary>
        /// Gets Show Comment
        /// </summary>
        public static string ShowComment
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ShowComment");
            }
        }

        /// <summary>
        /// Gets Sheet Tabs
        /// </summary>
        public static string SheetTabs
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "SheetTabs");
            }
        }

        /// <summary>
        /// Gets Font Color
        /// </summary>
        public static string FontColor
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FontColor");
            }
        }

        /// <summary>
        /// Gets Fill Color
        /// </summary>
        public static string FillColor
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FillColor");
            }
        }
        
        /// <summary>
        /// Gets Home
        /// </summary>
        public static string Device_Home
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Device_Home");
            }
        }

        /// <summary>
        /// Gets View
        /// </summary>
        public static string Device_View
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Device_View");
            }
        }

        /// <summary>
        /// Gets Clear
        /// </summary>
        public static string ContextMenu_Clear
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ContextMenu_Clear");
            }
        }

        /// <summary>
        /// Gets Unhide
        /// </summary>
        public static string ContextMenu_Unhide
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ContextMenu_Unhide");
            }
        }

        /// <summary>
        /// Gets Hidden rows and columns exist in the selection. Do you want to insert rows and columns only in the visible area?
        /// </summary>
        public static string ValidationMessage_InsertRowsColumns
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_InsertRowsColumns");
            }
        }

        /// <summary>
        /// Gets This operation cannot be performed on cells that intersect with the cells you have copied.
        /// </summary>
        public static string ValidationMessage_IntersectCells
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_IntersectCells");
            }
        }

        /// <summary>
        /// Gets Array formulas are not supported in Spreadsheet.
        /// </summary>
        public static string ArrayFormula_Error
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ArrayFormula_Error");
            }
        }

        /// <summary>
        /// Gets Text
        /// </summary>
        public static string Text
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Text");
            }
        }

        /// <summary>
        /// Gets Text format cells as text even when numbers are entered in the cells.
        /// </summary>
        public static string FormatCells_Text_Instruction
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FormatCells_Text_Instruction");
            }
        }
    }
}
