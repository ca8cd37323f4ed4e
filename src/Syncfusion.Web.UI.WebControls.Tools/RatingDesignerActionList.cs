using System;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.ComponentModel.Design;
using Syncfusion.Web.UI.WebControls.Tools;
using System.IO;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Summary description for RatingDesignerActionList.
	/// </summary>
	internal class RatingDesignerActionList : DesignerActionList
	{
		private const string c_sMenuText_BuildRibbon = "Build Ribbon...";
		private Rating rating;
		private RatingDesigner designer;
		/// <summary>
		/// The designer must already be attached to a Rating component; otherwise designer.Rating
		/// is null and the list has no target.
		/// </summary>
		public RatingDesignerActionList( RatingDesigner designer )
			: base( designer.Rating )
		{
            rating = designer.Rating;
            this.designer = designer;
        }

		/// <summary>
		/// Sets the value through the component's property descriptor rather than directly, so the
		/// designer host sees the change as a property edit.
		/// </summary>
		void SetProperty( string propertyName, object component, object value )
		{
			PropertyDescriptorCollection properties =
				TypeDescriptor.GetProperties( component );
			PropertyDescriptor property = properties[propertyName];
			// Throws a null reference if the component has no property with this name.
			property.SetValue( component, value );
		}

        /// <summary>
        /// Gets or sets AutoFormat
        /// </summary>
        /// <value>The auto format.</value>
        public Skins AutoFormat
        {
            get
            {
                // Throws if the control's AutoFormat is not a Skins member name, and the default
                // "None" is not among the listed themes.
                return (Skins)System.Enum.Parse(typeof(Skins), this.rating.AutoFormat);
            }
            set
            {
                Enum newColorValue = value;
                // Stores the enum member's name, so choosing Skins.Vista writes "Vista", a name
                // that matches the theme list.
                this.SetProperty("AutoFormat", this.rating, newColorValue.ToString());
            }
        }

	}
}

namespace Syncfusion.Web.UI.WebControls.Tools.Resources
{
    /// <summary>
    /// Strongly-typed and parameterized string resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class RichTextEditorDialogs
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RichTextEditorDialogs() { }

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is created on first use and kept for later lookups.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Syncfusion.Web.UI.WebControls.Tools.Resources.RichTextEditorDialogs", typeof(RichTextEditorDialogs).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                // When null, lookups use the current thread's UI culture.
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Looks up a localized string similar to All rights reserved..
        /// </summary>
        internal static string About_AllRightsReserved
        {
            get
            {
                // Gives null if the key is missing for every culture.
                return ResourceManager.GetString("About_AllRightsReserved", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up the localized copyright string.
        /// </summary>
        internal static string About_Copyright
        {
            get
            {
                return ResourceManager.GetString("About_Copyright", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to About.
        /// </summary>
        internal static string About_Title
        {
            get
            {
                return ResourceManager.GetString("About_Title", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Cancel.
        /// </summary>
        internal static string Common_Cancel
        {
            get
            {
                return ResourceManager.GetString("Common_Cancel", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Close.
        /// </summary>
        internal static string Common_Close
        {
            get
            {
                return ResourceManager.GetString("Common_Close", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Insert.
        /// </summary>
        internal static string Common_Insert
        {
            get
            {
                return ResourceManager.GetString("Common_Insert", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to OK.
        /// </summary>
        internal static string Common_OK
        {
            get
            {
                return ResourceManager.GetString("Common_OK", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Close.
        /// </summary>
        internal static string FindAndReplace_Close
        {
            get
            {
                return ResourceManager.GetString("FindAndReplace_Close", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to &amp;Find.
        /// </summary>
        internal static string FindAndReplace_Find
        {
            get
            {
                return ResourceManager.GetString("FindAndReplace_Find", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Match case.
        /// </summary>
        internal static string FindAndReplace_MatchCase
        {
            get
            {
                return ResourceManager.GetString("FindAndReplace_MatchCase", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Match whole word.
        /// </summary>
        internal static string FindAndReplace_MatchWholeWord
        {
            get
            {
                return ResourceManager.GetString("FindAndReplace_MatchWholeWord", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to &amp;Replace.
        /// </summary>
        internal static string FindAndReplace_Replace
        {
            get
            {
                return ResourceManager.GetString("FindAndReplace_Replace", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Replace &amp;All.
        /// </summary>
        internal static string FindAndReplace_ReplaceAll
        {
            get
            {
                return ResourceManager.GetString("FindAndReplace_ReplaceAll", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Replace with:.
        /// </summary>
        internal static string FindAndReplace_ReplaceWith
        {
            get
            {
                return ResourceManager.GetString("FindAndReplace_ReplaceWith", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Find what:.
        /// </summary>
        internal static string FindAndReplace_SearchFor
        {
            get
            {
                return ResourceManager.GetString("FindAndReplace_SearchFor", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Find and Replace.
        /// </summary>
        internal static string FindAndReplace_Title
        {
            get
            {
                return ResourceManager.GetString("FindAndReplace_Title", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to There are no stored topics in this help file..
        /// </summary>
        internal static string Help_Buttons
        {
            get
            {
                return ResourceManager.GetString("Help_Buttons", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Help is Unavailable.
        /// </summary>
        internal static string Help_Title
        {
            get
            {
                return ResourceManager.GetString("Help_Title", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Preview.
        /// </summary>
        internal static string InsertSmiley_Preview
        {
            get
            {
                return ResourceManager.GetString("InsertSmiley_Preview", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Insert Smiley.
        /// </summary>
        internal static string InsertSmiley_Title
        {
            get
            {
                return ResourceManager.GetString("InsertSmiley_Title", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Preview.
        /// </summary>
        internal static string InsertSymbol_Preview
        {
            get
            {
                return ResourceManager.GetString("InsertSymbol_Preview", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Insert Symbol.
        /// </summary>
        internal static string InsertSymbol_Title
        {
            get
            {
                return ResourceManager.GetString("InsertSymbol_Title", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Alignment.
        /// </summary>
        internal static string InsertTable_Alignment
        {
            get
            {
                return ResourceManager.GetString("InsertTable_Alignment", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Auto Format.
        /// </summary>
        internal static string InsertTable_AutoFormat
        {
            get
            {
                return ResourceManager.GetString("InsertTable_AutoFormat", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Select a table style..
        /// </summary>
        internal static string InsertTable_AutoFormat_StatusBarText
        {
            get
            {
                return ResourceManager.GetString("InsertTable_AutoFormat_StatusBarText", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Auto Format.
        /// </summary>
        internal static string InsertTable_AutoFormat_Title
        {
            get
            {
                return ResourceManager.GetString("InsertTable_AutoFormat_Title", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Columns.
        /// </summary>
        internal static string InsertTable_Columns
        {
            get
            {
                return ResourceManager.GetString("InsertTable_Columns", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to ID.
        /// </summary>
        internal static string InsertTable_Name
        {
            get
            {
                return ResourceManager.GetString("InsertTable_Name", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Rows.
        /// </summary>
        internal static string InsertTable_Rows
        {
            get
            {
                return ResourceManager.GetString("InsertTable_Rows", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Size.
        /// </summary>
        internal static string InsertTable_Size
        {
            get
            {
                return ResourceManager.GetString("InsertTable_Size", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Insert Table.
        /// </summary>
        internal static string InsertTable_Title
        {
            get
            {
                return ResourceManager.GetString("InsertTable_Title", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Width.
        /// </summary>
        internal static string InsertTable_Width
        {
            get
            {
                return ResourceManager.GetString("InsertTable_Width", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to File name:.
        /// </summary>
        internal static string OpenFile_FileName
        {
            get
            {
                return ResourceManager.GetString("OpenFile_FileName", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Files of type:.
        /// </summary>
        internal static string OpenFile_FilesOfType
        {
            get
            {
                return ResourceManager.GetString("OpenFile_FilesOfType", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Open.
        /// </summary>
        internal static string OpenFile_Title
        {
            get
            {
                return ResourceManager.GetString("OpenFile_Title", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Insert Image.
        /// </summary>
        internal static string OpenImage_Title
        {
            get
            {
                return ResourceManager.GetString("OpenImage_Title", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Paste Special.
        /// </summary>
        internal static string PasteWord_Title
        {
            get
            {
                return ResourceManager.GetString("PasteWord_Title", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Upload.
        /// </summary>
        internal static string Upload_Title
        {
            get
            {
                return ResourceManager.GetString("Upload_Title", resourceCulture);
            }
        }
    }
}
