/*
 * Renders a text box with optional up and down spin buttons as an HTML table, leaving the value
 * changes to client-side script. Render first attaches the mouse-wheel handler to the inner text
 * box and copies the control's font, colours and borders onto it; base rendering then reaches
 * RenderChildren, which builds a new table on every render. The table has one row: the first cell
 * holds the text box and, when ShowSpinButtons is true, a second cell holds a nested two-row table
 * with the up button above the down button. Each button's mouse events call functions on the
 * object named by JScriptWrappedClass, defined in NumericEdit.js, which
 * OnRegisterClientScriptBlocks adds to the page once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Syncfusion.Web.UI.HTML;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Represents the common implementation of SpinTextBox controls.
	/// </summary>
	public abstract class BaseSpinTextBox : BaseEditTextBox
    {
        #region consts
        /// <summary>
        /// Script tag for NumericEdit.js, where {0} is the resolved script folder path that is put
        /// in front of the file name.
        /// </summary>
        private const string c_sTemlateNumericEditScript = @"<script language=""javascript"" src=""{0}NumericEdit.js""></script>";
        private const string DEF_NETSCAPE_CLIENT = "Netscape";

        private const string DEF_BORDERSTYLE_FORMAT = "{0}; {1}; {2};";

        /// <summary>
        /// Its first two values are used as indexes into c_arrBorderStyle, so NotSet picks entry 0
        /// and None picks entry 1.
        /// </summary>
        protected enum EBorderStyle
        { 
            NotSet,
            None,
            Max
        }

        /// <summary>
        /// Border for the text box cell, indexed by EBorderStyle: an inset white frame when the
        /// control has no BorderStyle of its own, and no frame when it has one.
        /// </summary>
        private readonly string[] c_arrBorderStyle = {"2px inset white", "0px"};

        private const string c_sTableStyle = "width:{0};";
        private const string c_sTdInputStyle = "width:100%; padding:0px; border:{0};";
        private const string c_sTdImageStyle = "padding:0px; padding-left: 0px;";
        private const string DEF_SPINBUTTONUP_FNAME = "spinbtnup.gif";
        private const string DEF_SPINBUTTONDOWN_FNAME = "spinbtndown.gif";

        private const string DEF_HANDLERNAME2_INCR = "OnMouseDownIncr";
        private const string DEF_HANDLERNAME2_DECR = "OnMouseDownDecr";
        private const string DEF_HANDLERNAME_INCR = "OnMouseUpIncr";
        private const string DEF_HANDLERNAME_DECR = "OnMouseUpDecr";
        private const string DEF_HANDLERNAME_CLICK_INCR = "OnMouseClickIncr";
        private const string DEF_HANDLERNAME_CLICK_DECR = "OnMouseClickDecr";
        private const string c_sDefOnDblClickIncr = "OnDblClickIncr";
        private const string c_sDefOnDblClickDecr = "OnDblClickDecr";
        /// <summary>
        /// Both {0} slots take JScriptWrappedClass; with a value of obj the text box gets "if(
        /// obj.OnMouseWheel != null )return obj.OnMouseWheel( event, this );", so the wheel does
        /// nothing until the script object defines OnMouseWheel.
        /// </summary>
        private const string DEF_EVENT_ON_MOUSE_WHEEL = "if( {0}.OnMouseWheel != null )return {0}.OnMouseWheel( event, this );";
        #endregion consts

        private bool m_bShowSpinButtons = true;

        private Unit m_bttnWidth = Unit.Empty;

        #region Constructor
        /// <summary>
        /// Construct new instance of the BaseSpinTextBox class.
        /// </summary>
        public BaseSpinTextBox()
        {
        }
        #endregion Constructor

        #region Public properties
        /// <summary>
        /// Get or sets whether to display the spin buttons.
        /// </summary>
        [
            Category("Behavior"),
            Description("Get or sets whether to display the spin buttons.")
        ]
        protected bool ShowSpinButtons 
        {
            // Only RenderTableElement reads this, so a change takes effect on the next render.
            get { return m_bShowSpinButtons; }
            set
            {
                if (m_bShowSpinButtons != value)
                {
                    m_bShowSpinButtons = value;
                }
            }
        }

        /// <summary>
        /// The width of the base SpinText textbox box.
        /// </summary>
        [
            Browsable( true ),
            Category( "Appearance" ),
            Description( "The width of the base SpinText textbox box." ),
            DefaultValue( typeof(System.Web.UI.WebControls.Unit), "" )
        ]
        public override Unit Width
        {
            get { return base.Width; }
            set
            {
                if (base.Width != value)
                {
                    base.Width = value;
                }
            }
        }

        /// <summary>
        /// The height of the base SpinText textbox box.
        /// </summary>
        [
            Browsable( false )
        ]
        public override Unit Height
        {
            // Browsable(false) hides Height from the designer's property grid; the value is still
            // passed to the base class.
            get { return base.Height; }
            set
            {
                if (base.Height != value)
                {
                    base.Height = value;
                }
            }
        }

        /// <summary>
        /// The width of the control HTML table. Table is a container for the text box and spin buttons. 
        /// </summary>
        protected virtual Unit TableWidth
        {
            // Width goes into the table's style through Unit.ToString, so Unit.Pixel(120) gives
            // "width:120px;" and an empty Width gives "width:;".
            get { return this.Width; }
        }
        #endregion Public properties

        #region Public methods
        /// <summary>
        /// Render spin textbox control.
        /// </summary>
        /// <param name="output">Html text writer.</param>
        protected override void Render( HtmlTextWriter output )
        {
            // The handler and the styles set by CorrectControlStyle go onto m_textBox before
            // base.Render, so they are already in place when the text box is written out inside
            // the table.
            m_textBox.Attributes["onmousewheel"] =
                string.Format( DEF_EVENT_ON_MOUSE_WHEEL, JScriptWrappedClass );

            
            CorrectControlStyle();
            base.Render( output );
        }
        #endregion Public methods

        #region Render methods
        /// <summary>
        /// Render control children.
        /// </summary>
        /// <param name="writer">Html text writer.</param>
        protected override void RenderChildren( HtmlTextWriter writer )
        {
            // The table is built again on each call and is never added to the control tree; it
            // exists only while it is being rendered.
            HtmlTable mainTable = RenderTableElement();

            mainTable.RenderControl( writer );
        }

        private HtmlTable RenderTableElement()
        {
            HtmlTable mainTable = new HtmlTableEx();
            HtmlTableRow trRow = new HtmlTableRow();
            HtmlTableCell tdInput = new HtmlTableCell();

			string sStyle = String.Format( c_sTableStyle, TableWidth);
            mainTable.Attributes.Add( "style", sStyle );

            // For example, BorderStyle.Solid maps to EBorderStyle.None and gives the cell
            // "border:0px;", because the control's own border frames the table; NotSet keeps the
            // inset white frame around the input.
            EBorderStyle borderStyle = this.BorderStyle != System.Web.UI.WebControls.BorderStyle.NotSet ? 
                EBorderStyle.None 
                : EBorderStyle.NotSet;
            // The cell's border has to stand in for the text box's own border, which
            // CorrectControlStyle sets to 0px.
            string strStyle = String.Format( c_sTdInputStyle, c_arrBorderStyle [(int)borderStyle] );
            tdInput.Attributes.Add( "style", strStyle );
            tdInput.Controls.Add( m_textBox );

            trRow.Cells.Add( tdInput );

            // Without spin buttons the row has only the input cell, which then takes the whole
            // table width.
            if (m_bShowSpinButtons)
            {
                // render table with buttons
                HtmlTableCell tdImage = new HtmlTableCell();
                HtmlTable buttonContainerTable = new HtmlTableEx();
                HtmlTableRow trUpRow = new HtmlTableRow();
                HtmlTableCell tdBttnUp = new HtmlTableCell();

                // The up button's row is added before the down button's row, which puts the
                // increment button on top.
                RenderButton(tdBttnUp, true);
    
                trUpRow.Cells.Add( tdBttnUp );

                HtmlTableRow trDwRow = new HtmlTableRow();
                HtmlTableCell tdBttnDw = new HtmlTableCell();
    
                RenderButton(tdBttnDw, false);
           
                trDwRow.Cells.Add( tdBttnDw );

                buttonContainerTable.Rows.Add( trUpRow );
                buttonContainerTable.Rows.Add( trDwRow );

                tdImage.Controls.Add( buttonContainerTable );
                
                trRow.Cells.Add( tdImage );
            }

            mainTable.Rows.Add( trRow );

            return mainTable;
        }

        private void RenderButton( HtmlControl hcContainer, bool bIsUpDirected )
        {
            HtmlButton bttn = new HtmlButton();

            // A fixed 15x11 px size with no padding lets the two stacked buttons fit beside a
            // single-line text box.
            HtmlGenericControlEx.SetStyle( bttn, CSSManager.CSSStyle.Width, "15px" );
            HtmlGenericControlEx.SetStyle( bttn, CSSManager.CSSStyle.Height, "11px" );
            HtmlGenericControlEx.SetStyle( bttn, CSSManager.CSSStyle.PaddingLeft, "0px" );
            HtmlGenericControlEx.SetStyle( bttn, CSSManager.CSSStyle.PaddingRight, "0px" );
            HtmlGenericControlEx.SetStyle( bttn, CSSManager.CSSStyle.PaddingTop, "0px" );
            HtmlGenericControlEx.SetStyle( bttn, CSSManager.CSSStyle.PaddingBottom, "0px" );

            string sEventName = bIsUpDirected ? 
                        DEF_HANDLERNAME_INCR : 
                        DEF_HANDLERNAME_DECR;

            string sMouseDownHandler = bIsUpDirected ? DEF_HANDLERNAME2_INCR : DEF_HANDLERNAME2_DECR;
           
            string sClickEventName = bIsUpDirected ?
                DEF_HANDLERNAME_CLICK_INCR :
                DEF_HANDLERNAME_CLICK_DECR;

            string sOnDblClickEventName = bIsUpDirected ? c_sDefOnDblClickIncr : c_sDefOnDblClickDecr;

            // For the up button this writes "return <JScriptWrappedClass>.OnMouseClickIncr( event,
            // '<ClientID>' )"; the ClientID tells the shared script which control the click
            // belongs to.
            bttn.Attributes.Add( "onclick", String.Format(  "return {0}.{1}( event, '{2}' )",
                                                            JScriptWrappedClass,
                                                            sClickEventName,
                                                            this.ClientID ) );
            bttn.Attributes.Add( "ondrag", "return false;" );
            // onmouseup and onmouseout call the same handler, so dragging the pointer off a held
            // button ends the spin just as releasing it does.
            bttn.Attributes.Add( "onmouseup", String.Format("return {0}.{1}( event, '{2}' )", 
                                                            JScriptWrappedClass,
                                                            sEventName, 
                                                            this.ClientID ) );
            bttn.Attributes.Add( "onmouseout", String.Format(   "return {0}.{1}( event, '{2}' )", 
                                                                JScriptWrappedClass,
                                                                sEventName, 
                                                                this.ClientID ) );
            // The mouse-down handler has a different name from the mouse-up one; the press and
            // release calls together mark the start and end of a held-down spin.
            bttn.Attributes.Add( "onmousedown", String.Format(  "return {0}.{1}( event, '{2}' )",
                                                                JScriptWrappedClass,
                                                                sMouseDownHandler, 
                                                                this.ClientID ) );
            // Unlike the other handlers, the double-click handler gets no ClientID, only the
            // event.
            bttn.Attributes.Add( "ondblclick",  String.Format(  "return {0}.{1}( event )", 
                                                                JScriptWrappedClass,
                                                                sOnDblClickEventName ) );
            // A tabIndex of -1 keeps the buttons out of keyboard tab order, so tabbing goes
            // straight to the text box, and hideFocus stops the focus outline from being drawn on
            // them.
            bttn.Attributes.Add( "tabIndex", "-1" );
            bttn.Attributes.Add( "hideFocus", "true" );

            HtmlImage img = new HtmlImage();
            RenderButtonImage( img, bIsUpDirected );

            bttn.Controls.Add( img );

            hcContainer.Controls.Add( bttn );
        }

        private void RenderButtonImage( HtmlImage hiImage, bool bIsUpDirected )
        {
            // The image is chosen by direction, so the up button gets the up arrow file and the
            // down button the down arrow file.
            string sImageUrl = bIsUpDirected ? GetSpinButtonUpUrl() : GetSpinButtonDownUrl();
            hiImage.Attributes.Add( "src", sImageUrl );
            // Returning false from ondrag stops the arrow image from being dragged when the user
            // presses and moves the mouse on the button.
            hiImage.Attributes.Add( "ondrag", "return false;" );
        }
		#endregion Render methods

        #region Overriden Members
		/// <summary>
		/// On render client scriot blocks.
		/// </summary>
		protected override void OnRegisterClientScriptBlocks()
		{
			// The base registrations run first, so scripts from the base class come before
			// NumericEdit.js in the page.
			base.OnRegisterClientScriptBlocks();

			// The key is shared by every spin control on the page, so the script tag is written
			// once no matter how many controls there are.
			if ( !this.Page.IsClientScriptBlockRegistered( "BaseNumericEdit" ) )
			{
				this.Page.RegisterClientScriptBlock( 
					"BaseNumericEdit", 
					String.Format( c_sTemlateNumericEditScript, GetResolvedScriptFilesPath() ) );
			}
		}
        #endregion Overriden Members

        #region Type specific implementation
        private string GetSpinButtonUpUrl()
        {
            // Only the file name is given here; GetResolvedImageFilesPath turns it into the URL
            // used in the img src.
            return GetResolvedImageFilesPath( DEF_SPINBUTTONUP_FNAME );
        }

        private string GetSpinButtonDownUrl()
		{
            return GetResolvedImageFilesPath( DEF_SPINBUTTONDOWN_FNAME);
        }
        #endregion Type specific implementation

		#region Other methods
        private void CorrectControlStyle()
        {
            // The outer control's font and fore colour are copied onto the inner text box, so they
            // apply to the text typed in it.
            m_textBox.Font.CopyFrom( base.ControlStyle.Font );
            m_textBox.ForeColor = base.ControlStyle.ForeColor;
            // The text box fills its cell and has no border, leaving the cell border chosen in
            // RenderTableElement as the visible frame.
            m_textBox.Style.Add( "width", "100%" );
            m_textBox.Style.Add( "border", "0px" );
            // The fore colour is also written as a CSS color value through HtmlColorConverter, in
            // addition to the ForeColor property set above.
            m_textBox.Style.Add( "color", HtmlColorConverter.GetColorName( base.ControlStyle.ForeColor ) );
            // With no BackColor set, the text box gets a white background instead of staying
            // transparent.
            m_textBox.BackColor = (BackColor.IsEmpty) ? Color.White : BackColor;
        }
        #endregion Other methods
    }
}
