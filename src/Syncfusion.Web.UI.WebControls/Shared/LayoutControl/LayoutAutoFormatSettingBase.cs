/*
 * Builds the CSS class names and image file names that layout panels, tables, rows and cells use
 * under the selected auto format. A type-specific class name gets an underscore suffix taken from
 * the host control's auto format. GetPanelHeaderContainerCssClass adds classes for the header
 * orientation. GetControlBaseCssClass is static and gives a class that does not depend on the
 * format. Each per-format subclass changes only the number of image resource files and inherits
 * all the naming.
 */
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Shared.LayoutControl
{
    /// <summary>
    /// Hands the host to CommonAutoFormatBase, so every suffix and header lookup here reads that
    /// same host.
    /// </summary>
    internal class LayoutAutoFormatSettingBase : CommonAutoFormatBase
    {               
        #region ---------- private member value -----------------------
        private const string c_sLayoutPanelCSSClassName = "LayoutPanel";
        private const string c_sLayoutTableCSSClassName = "LayoutTable";
        private const string c_sLayoutTableCellCSSClassName = "LayoutTableCell";
        #endregion

        #region -------- construction function --------------------------
        public LayoutAutoFormatSettingBase(LayoutControlBase iHost)
            : base(iHost)            
        {
        }
        #endregion

        #region -------- property function --------------------------
        /// <summary>
        /// Narrows the base host with an as-cast, so it yields null instead of throwing when the
        /// host is not a LayoutControlBase.
        /// </summary>
        public LayoutControlBase AutoFormatControl
        {
            get
            {
                return base.AutoFormatControl as LayoutControlBase;
            }
        }


        public override string ControlRootCssClass
        {
            get { return ""; }
        }

        /// <summary>
        /// These are bare file names, not paths, and the _Vertical variants give the names for the
        /// vertical orientation.
        /// </summary>
        internal virtual string ExpandImageUrl
        {
            get
            {
                return "expand.gif";
            }
        }

        internal virtual string CollapseImageUrl
        {
            get
            {
                return "collapse.gif";
            }
        }

        internal virtual string ExpandImageUrl_Vertical
        {
            get
            {
                return "expand_vert.gif";
            }
        }

        internal virtual string CollapseImageUrl_Vertical
        {
            get
            {
                return "collapse_vert.gif";
            }
        }

        #endregion

        #region -------- normal function ------------------------
        #region --------- get sub control css class -------------------
        
        /// <summary>
        /// Casts the host straight to LayoutPanel, so calling this with a table, row or cell host
        /// throws InvalidCastException.
        /// </summary>
        internal virtual string GetPanelHeaderContainerCssClass()
        {
            // Left headers use "HeaderVert" and all other positions "HeaderHor"; for example, this
            // gives "Header_Vista HeaderVert_Vista HeaderVert".
            string header = (((LayoutPanel)this.AutoFormatControl).HeaderPosition == LayoutHeaderPosition.Left) ? "HeaderVert" : "HeaderHor";
            string cssClass = string.Format("{0} {1} {2}", AppendAutoFormatCssSuffix("Header"), this.AppendAutoFormatCssSuffix(header), header);
            return cssClass;
        }

        /// <summary>
        /// The layout argument only chooses the class name; the suffix always comes from this
        /// setting's own host, even if layout is a different control.
        /// </summary>
        public virtual string GetControlCssClass(LayoutControlBase layout)
        {
            string cssClass = "";
            // A LayoutTableRow matches none of these, so it gets only the format suffix, as in
            // "_Vista".
            if (layout is LayoutPanel)
            {
                cssClass = c_sLayoutPanelCSSClassName;
            }
            else if(layout is LayoutTable)
            {
                cssClass = c_sLayoutTableCSSClassName;
            }
            else if(layout is LayoutTableCell)
            {
                cssClass = c_sLayoutTableCellCSSClassName;
            }
            cssClass = AppendAutoFormatCssSuffix(cssClass);

            return cssClass;
        }
        #endregion

        /// <summary>
        /// Name is checked before the host is touched, so the "None" format needs no host. Any
        /// other name dereferences AutoFormatControl and needs a LayoutControlBase host.
        /// </summary>
        protected string AppendAutoFormatCssSuffix(string sClassName)
        {
            // "None" maps to the "Default" suffix; otherwise the enum name is used, giving
            // "LayoutPanel_Office2007Blue".
            string sAdditional = (this.Name == "None")? "Default": this.AutoFormatControl.OwnAutoFormatImpl.AutoFormat.ToString();
            string sFormatClass = string.Format("{0}_{1}", sClassName, sAdditional);
            return sFormatClass;
        }

        /// <summary>
        /// Unlike GetControlCssClass, this also knows LayoutTableRow, giving "LayoutTableRowBase".
        /// Any other type gets an empty string, and no suffix is ever added.
        /// </summary>
        public static string GetControlBaseCssClass(LayoutControlBase layout)
        {
            string strBaseCss = "";
            if (layout is LayoutPanel)
            {
                strBaseCss = "LayoutPanelBase";
            }else if(layout is LayoutTable)
            {
                strBaseCss = "LayoutTableBase";

            }else if (layout is LayoutTableRow)
            {
                strBaseCss = "LayoutTableRowBase";

            }else if (layout is LayoutTableCell)
            {
                strBaseCss = "LayoutTableCellBase";
            }

            return strBaseCss;
        }

		#region --------------- resource manment function ------------------------------
		
		/// <summary>
		/// Each format overrides this count; the base value is 2.
		/// </summary>
		public virtual int GetImagesResourceFiles()
		{
			return 2;
		}	
		#endregion
        #endregion
    }
    /// <summary>
    /// Only the image resource count differs from the base; all class and image names are
    /// inherited.
    /// </summary>
    internal class LayoutAutoFormatSetting_Office2007Blue : LayoutAutoFormatSettingBase
    {               
        public LayoutAutoFormatSetting_Office2007Blue(LayoutControlBase iHost)
            : base(iHost)            
        {
        }

        public override int GetImagesResourceFiles()
        {
            return 5;
        }
    }
    internal class LayoutAutoFormatSetting_Office2007Silver : LayoutAutoFormatSettingBase
    {               
        public LayoutAutoFormatSetting_Office2007Silver(LayoutControlBase iHost)
            : base(iHost)            
        {
        }

        public override int GetImagesResourceFiles()
        {
            return 7;
        }
    }
    internal class LayoutAutoFormatSetting_Office2007Black : LayoutAutoFormatSettingBase
    {               
        public LayoutAutoFormatSetting_Office2007Black(LayoutControlBase iHost)
            : base(iHost)            
        {
        }

        public override int GetImagesResourceFiles()
        {
            return 6;
        }
    }
    internal class LayoutAutoFormatSetting_Black : LayoutAutoFormatSettingBase
    {               
        public LayoutAutoFormatSetting_Black(LayoutControlBase iHost)
            : base(iHost)            
        {
        }

        public override int GetImagesResourceFiles()
        {
            return 4;
        }
    }
    /// <summary>
    /// The Vista format reports 8 image resource files, against 2 for the base and 4 to 7 for the
    /// other formats.
    /// </summary>
    internal class LayoutAutoFormatSetting_Vista : LayoutAutoFormatSettingBase
    {               
        public LayoutAutoFormatSetting_Vista(LayoutControlBase iHost)
            : base(iHost)            
        {
        }

        public override int GetImagesResourceFiles()
        {
            return 8;
        }
    }
}
