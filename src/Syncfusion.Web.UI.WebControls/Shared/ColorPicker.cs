/*
 * Renders a server-side colour picker as a div that holds an optional picker button, a popup table
 * with a header, a palette grid and a preview footer, and a hidden input carrying the selected
 * colour. Every public setting is kept in ViewState through the keyed
 * GetViewStateValue/SetViewStateValue helpers, which fall back to a defaults table indexed by the
 * same enum. During PreRender the control registers with the page's ScriptManager and builds its
 * script resources. Render then registers the client descriptor, builds the child controls and
 * adds either style links or inline styles. On postback, LoadPostData and RaisePostBackEvent split
 * a "selected^previous" string, update the colour properties and raise ColorChanged or ColorClick.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Web.UI.Design;
using System.Security.Permissions;

using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;

using Syncfusion.Web.UI.WebControls.Shared.ColorPickerControl;
using Syncfusion.Web.UI.HTML;


namespace Syncfusion.Web.UI.WebControls.Shared
{
    /// <summary>
    /// Customisable Color picker Control
    /// </summary>
    [ToolboxData("<{0}:ColorPicker id=ColorPicker runat=\"server\"></{0}:ColorPicker>")]
    [System.ComponentModel.Designer(typeof(ColorPickerDesigner))]
    [DefaultEvent("ColorClick")]
    [ToolboxBitmap(typeof(Utilities), "ToolboxIcons.ColorPicker.bmp")]
    [System.ComponentModel.DefaultProperty("SelectedColor")]
    public class ColorPicker : WebControl, IScriptControl, IScriptProviderService, IPostBackEventHandler, IPostBackDataHandler, IAutoFormat, INamingContainer
        {
            #region Delegate declarations

            /// <summary>
            /// Signature for ColorClick handlers; the event args carry the selected and previous
            /// colours split out of the postback argument.
            /// </summary>
            public delegate void ColorClickEventHandler(object sender, ColorClickEventArgs e);

            #endregion

            #region Public Properties

            /// <summary>
            /// Holds the preset colour arrays for this instance; RenderPalette picks one array by
            /// PresetPalette and fills the grid cells in that array's order, left to right and row
            /// by row.
            /// </summary>
            private ColorCollection ColorCollObj = new ColorCollection();

            /// <summary>
            /// Get/set value, which indicate to show this Popup after page loaded.
            /// </summary>
            [Browsable(true)]
            [DefaultValue(false)]
            [Bindable(true)]
            [Description("Get/set value, which indicate to show this Popup after page loaded. This value doesn't save in ViewState.")]
            [CategoryEx(CategoryExAttribute.ECategory.Popup)]
            public bool InitiallyShown
            {
                // Read through the keyed helper, so an unset value yields false from the defaults
                // table; GetScriptDescriptors sends it to the client only when it is true and the
                // display mode is not StaticDisplay.
                get { return (bool)this.GetViewStateValue(EViewStateKeys.InitiallyShown); }
                set { SetViewStateValue(EViewStateKeys.InitiallyShown, value); }
            }

            /// <summary>
            /// Gets/Sets the display mode of the color picker. 
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.Appearance)]
            [Browsable(true), DefaultValue(PickerDisplayMode.PopupWithPickerButton), Bindable(true)]
            [Description("Gets/Sets the display mode of the color picker.")]
            public PickerDisplayMode DisplayMode
            {
                // Decides the rendered shape: PopupWithPickerButton adds the button panel,
                // StaticDisplay leaves the popup visible with no z-index or close button, and
                // PopupWithoutPickerButton is the only mode that sends ParentControlID to the
                // client.
                get { return (PickerDisplayMode)this.GetViewStateValue(EViewStateKeys.DisplayMode); }
                set { this.SetViewStateValue(EViewStateKeys.DisplayMode, value); }
            }

            /// <summary>
            /// Gets/Sets the type of preset palette used for the color picker. 
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.Appearance)]
            [Browsable(true)]
            [Bindable(true)]
            [Description("Gets/Sets the type of preset palette used for the color picker.")]
            [DefaultValue(PresetPalette.WebSafe)]
            public PresetPalette PresetPalette
            {
                // Any value other than WebSafe makes RenderPalette call presetSizes, which
                // replaces PickerRows, PickerColumns, ColorBoxSize and HeaderText with the
                // preset's own values, but only those still at their WebSafe defaults.
                get { return (PresetPalette)this.GetViewStateValue(EViewStateKeys.PresetPalette); }
                set { this.SetViewStateValue(EViewStateKeys.PresetPalette, value); }
            }

            /// <summary>
            /// Class name of the css definitions to use for the control's root HTML element. 
            /// </summary>
            [Browsable(true)]
            [CategoryEx(CategoryExAttribute.ECategory.CSSSettings)]
            [Bindable(true)]
            [Description("Class name of the css definitions to use for the control's root HTML element.")]
            [DefaultValue("ColpkrDefault")]
            public string ControlRootCSSClass
            {
                // CssClass is redirected here, so both names share one view state entry; while
                // UseAutoFormat is true, Render takes the AutoFormat's root class instead of this
                // value.
                get { return (string)this.GetViewStateValue(EViewStateKeys.ControlRootCSSClass); }
                set { this.SetViewStateValue(EViewStateKeys.ControlRootCSSClass, value); }
            }

            /// <summary>
            /// CSS class name to be applied to the base of the color picker. 
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.CSSSettings)]
            [Bindable(true)]
            [Description("CSS class name to be applied to the base of the color picker.")]
            [Browsable(true), DefaultValue("PkrBase")]
            public string CssBase
            {
                // Applied to the popup panel in Render unless an AutoFormat supplies its base
                // class; an empty value leaves the panel without a class.
                get { return (string)this.GetViewStateValue(EViewStateKeys.CssBase); }
                set { this.SetViewStateValue(EViewStateKeys.CssBase, value); }
            }

            /// <summary>
            /// CSS class name to be applied to the header of the color picker. 
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.CSSSettings)]
            [Browsable(true), DefaultValue("PkrHeader")]
            [Bindable(true)]
            [Description("CSS class name to be applied to the header of the color picker.")]
            public string CssHeader
            {
                // Applied to the header panel inside the popup table, only when ShowHeader is true
                // and no AutoFormat overrides it.
                get { return (string)this.GetViewStateValue(EViewStateKeys.CssHeader); }
                set { this.SetViewStateValue(EViewStateKeys.CssHeader, value); }
            }

            /// <summary>
            /// CSS class name to be applied to the header text of the color picker. 
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.CSSSettings)]
            [Browsable(true), DefaultValue("PkrHeaderText")]
            [Bindable(true)]
            [Description("CSS class name to be applied to the header text of the color picker.")]
            public string CssHeaderText
            {
                get { return (string)this.GetViewStateValue(EViewStateKeys.CssHeaderText); }
                set { this.SetViewStateValue(EViewStateKeys.CssHeaderText, value); }
            }

            /// <summary>
            /// CSS class name to be applied to the Body of the color picker. 
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.CSSSettings)]
            [Browsable(true), DefaultValue("PkrBody")]
            [Bindable(true)]
            [Description("CSS class name to be applied to the Body of the color picker.")]
            public string CssBody
            {
                // Applied to the PaletteBase panel that wraps the colour grid; an AutoFormat's
                // body class takes its place when one is active.
                get { return (string)this.GetViewStateValue(EViewStateKeys.CssBody); }
                set { this.SetViewStateValue(EViewStateKeys.CssBody, value); }
            }

            /// <summary>
            /// CSS class name to be applied to the Colorbox of the color picker. 
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.CSSSettings)]
            [Browsable(true), DefaultValue("PkrColorBox")]
            [Bindable(true)]
            [Description("CSS class name to be applied to the Colorbox of the color picker.")]
            public string CssColorBox
            {
                // Applied to each palette cell; the class is resolved again for every cell inside
                // the grid loop.
                get { return (string)this.GetViewStateValue(EViewStateKeys.CssColorBox); }
                set { this.SetViewStateValue(EViewStateKeys.CssColorBox, value); }
            }

            /// <summary>
            /// CSS class name to be applied to the Footer of the color picker. 
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.CSSSettings)]
            [Browsable(true), DefaultValue("PkrFooter")]
            [Bindable(true)]
            [Description("CSS class name to be applied to the Footer of the color picker.")]
            public string CssFooter
            {
                // Applied to the preview panel in the footer, which is built only when ShowFooter
                // is true.
                get { return (string)this.GetViewStateValue(EViewStateKeys.CssFooter); }
                set { this.SetViewStateValue(EViewStateKeys.CssFooter, value); }
            }

            /// <summary>
            /// CSS class name to be applied to the Footer text of the color picker. 
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.CSSSettings)]
            [Browsable(true)]
            [Bindable(true)]
            [Description("CSS class name to be applied to the Footer text of the color picker.")]
            [DefaultValue("PkrFooterText")]
            public string CssFooterText
            {
                // Applied to both hex labels in the footer when it resolves to a non-empty class.
                get { return (string)this.GetViewStateValue(EViewStateKeys.CssFooterText); }
                set { this.SetViewStateValue(EViewStateKeys.CssFooterText, value); }
            }

            /// <summary>
            /// Custom CSS files delimited by semicolon applied to control.
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.Resources)]
            [System.Web.UI.UrlProperty("css")]
            [DefaultValue("")]
            [Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [Browsable(true), Bindable(true)]
            [Description("Custom CSS files delimited by semicolon applied to control.")]
            public virtual string CustomCSS
            {
                // Only consulted when AutoFormat is "None": a non-empty value replaces the
                // built-in Colpkr_Default.css, and each non-empty entry returned by
                // SplitCustomCSSString is resolved with ResolveClientUrl and linked on its own.
                get { return (string)this.GetViewStateValue(EViewStateKeys.CustomCSS); }
                set { this.SetViewStateValue(EViewStateKeys.CustomCSS, value); }
            }

            /// <summary>
            /// Show the header when true. 
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.Appearance)]
            [DefaultValue(true)]
            [Browsable(true), Bindable(true), Description("Show the header when true.")]
            public bool ShowHeader
            {
                // When false, no header row is built and the client descriptor gets ShowHeader
                // false; the default true is not sent at all.
                get { return (bool)this.GetViewStateValue(EViewStateKeys.ShowHeader); }
                set { this.SetViewStateValue(EViewStateKeys.ShowHeader, value); }
            }

            /// <summary>
            /// Show the preview footer when true. 
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.Appearance)]
            [DefaultValue(true)]
            [Browsable(true), Bindable(true), Description("Show the preview footer when true.")]

            public bool ShowFooter
            {
                // When false, no footer row or preview panel is built and ShowFooter false is sent
                // to the client; the default true is not sent.
                get { return (bool)this.GetViewStateValue(EViewStateKeys.ShowFooter); }
                set { this.SetViewStateValue(EViewStateKeys.ShowFooter, value); }
            }

            /// <summary>
            /// Gets/Sets the header text. 
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.Appearance)]
            [Browsable(true), DefaultValue("Web Safe Palette"), Bindable(true)]
            [Description("Gets/Sets the header text.")]
            public string HeaderText
            {
                // The default "Web Safe Palette" also works as a marker: presetSizes replaces
                // HeaderText with the preset's title only while it still equals that string, so a
                // custom title survives any preset.
                get { return (string)this.GetViewStateValue(EViewStateKeys.HeaderText); }
                set { this.SetViewStateValue(EViewStateKeys.HeaderText, value); }
            }

            /// <summary>
            /// Gets/Sets the size of the colorbox. 
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.Appearance)]
            [Browsable(true), DefaultValue((short)10), Bindable(true)]
            [Description("Gets/Sets the size of the colorbox.")]
            public short ColorBoxSize
            {
                // Written as a plain number into each palette cell's height and width attributes
                // and sent to the client as ColorboxSize; presetSizes changes it to 15 for
                // non-WebSafe presets only while it is still 10.
                get { return (short)this.GetViewStateValue(EViewStateKeys.ColorBoxSize); }
                set { this.SetViewStateValue(EViewStateKeys.ColorBoxSize, value); }
            }

            /// <summary>
            /// Gets/Sets the number of rows in the palette 
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.Appearance)]
            [Browsable(true), DefaultValue((short)12), Bindable(true)]
            [Description("Gets/Sets the number of rows in the palette")]
            public short PickerRows
            {
                // Upper bound on palette rows. The grid loop stops once the colour array runs out,
                // so a larger value adds no empty rows; 12 is the value presetSizes treats as
                // untouched.
                get { return (short)this.GetViewStateValue(EViewStateKeys.PickerRows); }
                set { this.SetViewStateValue(EViewStateKeys.PickerRows, value); }
            }

            /// <summary>
            /// Gets/Sets the number of Columns in the palette 
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.Appearance)]
            [Browsable(true), DefaultValue((short)18), Bindable(true)]
            [Description("Gets/Sets the number of Columns in the palette")]
            public short PickerColumns
            {
                // Cells per row. If rows times columns is smaller than the colour count, the
                // trailing colours are not drawn; for example, 16 colours in 2 rows of 10 give a
                // full first row and a second row of 6.
                get { return (short)this.GetViewStateValue(EViewStateKeys.PickerColumns); }
                set { this.SetViewStateValue(EViewStateKeys.PickerColumns, value); }
            }

            /// <summary>
            /// Gets/Sets whether selecting a color posts back to the server.
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
            [Browsable(true), DefaultValue(false), Bindable(true)]
            [Description("Gets/Sets the number of Columns in the palette")]
            public bool Autopostback
            {
                // Sent to the client only when true, because false is both the default and what is
                // left out of the descriptor.
                get { return (bool)this.GetViewStateValue(EViewStateKeys.Autopostback); }
                set { this.SetViewStateValue(EViewStateKeys.Autopostback, value); }
            }

            /// <summary>
            /// Gets/Sets the Enable
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
            [Browsable(true), DefaultValue(true), Bindable(true)]
            [Description("Gets/Sets the Enable")]
            public override bool Enabled
            {
                // Overrides WebControl.Enabled with its own view state key, so the inherited
                // storage is not read; false dims the picker button to half opacity and is always
                // passed to the client.
                get { return (bool)this.GetViewStateValue(EViewStateKeys.Enabled); }
                set { this.SetViewStateValue(EViewStateKeys.Enabled, value); }
            }

            /// <summary>
            /// Gets/Sets the Selected Color. 
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
            [Browsable(true), DefaultValue("#FFFFFF"), Bindable(true)]
            [Description("Gets/Sets the Selected Color.")]
            public string SelectedColor
            {
                // Used as the hidden input's value, the button and preview background, and the
                // footer hex text; both postback paths overwrite it with the first '^'-separated
                // part of the posted string.
                get { return (string)this.GetViewStateValue(EViewStateKeys.SelectedColor); }
                set { this.SetViewStateValue(EViewStateKeys.SelectedColor, value); }
            }

            /// <summary>
            /// Gets/Sets the Previously Selected Color.
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
            [Browsable(true), DefaultValue("#FFFFFF"), Bindable(true)]
            [Description("Gets/Sets the Previously Selected Color.")]
            public string PreviousColor
            {
                // Changed only by postback handling, which takes the second '^'-separated part;
                // the client receives it as PreviousColor.
                get { return (string)this.GetViewStateValue(EViewStateKeys.PreviousColor); }
                set { this.SetViewStateValue(EViewStateKeys.PreviousColor, value); }
            }

            /// <summary>
            /// Gets/Sets the Color in the color picker. 
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
            [Browsable(true), DefaultValue("#FFFFFF"), Bindable(true)]
            [Description("Gets/Sets the Color in the color picker.")]
            public string SetColor
            {
                // LoadPostData copies the newly posted SelectedColor into this property, while
                // RaisePostBackEvent leaves it unchanged.
                get { return (string)this.GetViewStateValue(EViewStateKeys.SetColor); }
                set { this.SetViewStateValue(EViewStateKeys.SetColor, value); }
            }

            /// <summary>
            /// Gets/Sets the parent control id for the popup.
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.Appearance)]
            [Browsable(true), DefaultValue(""), Bindable(true)]
            [Description("Gets/Sets the parent control id for the popup.")]
            public string ParentControlID
            {
                // Sent to the client only in PopupWithoutPickerButton mode; other modes ignore it.
                get { return (string)this.GetViewStateValue(EViewStateKeys.ParentControlID); }
                set { this.SetViewStateValue(EViewStateKeys.ParentControlID, value); }
            }

            /// <summary>
            /// Client Side Event For The Color Select
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
            [Browsable(true), DefaultValue(""), Bindable(true)]
            [Description("Client Side Event For The Color Select")]
            public string ClientSideOnColorClick
            {
                // An empty string registers no client handler; any other value is passed to the
                // descriptor as the OnColorClick event.
                get { return (string)this.GetViewStateValue(EViewStateKeys.ClientSideOnColorClick); }
                set { this.SetViewStateValue(EViewStateKeys.ClientSideOnColorClick, value); }
            }

            /// <summary>
            /// Client side event when the Color is hovered in the palette.
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
            [Browsable(true), DefaultValue(""), Bindable(true)]
            [Description("Client side event when the Color is hovered in the palette.")]
            public string ClientSideOnColorHover
            {
                // A non-empty value is registered on the client as OnColorHover in every display
                // mode.
                get { return (string)this.GetViewStateValue(EViewStateKeys.ClientSideOnColorHover); }
                set { this.SetViewStateValue(EViewStateKeys.ClientSideOnColorHover, value); }
            }

            /// <summary>
            /// Client side event when the Color is hovered out of the color box palette.
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
            [Browsable(true), DefaultValue(""), Bindable(true)]
            [Description("Client side event when the Color is hovered out of the color box palette.")]
            public string ClientSideOnColorOut
            {
                get { return (string)this.GetViewStateValue(EViewStateKeys.ClientSideOnColorOut); }
                set { this.SetViewStateValue(EViewStateKeys.ClientSideOnColorOut, value); }
            }

            /// <summary>
            /// Client side event will trigger before the popup shown.
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
            [Browsable(true), DefaultValue(""), Bindable(true)]
            [Description("Client side event will trigger before the popup shown.")]
            public string ClientSideOnBeforePopup
            {
                // This and the other three popup and closeup events are registered only outside
                // StaticDisplay, because a static picker never opens or closes.
                get { return (string)this.GetViewStateValue(EViewStateKeys.ClientSideOnBeforePopup); }
                set { this.SetViewStateValue(EViewStateKeys.ClientSideOnBeforePopup, value); }
            }

            /// <summary>
            /// Client side event will trigger after the popup shown.
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
            [Browsable(true), DefaultValue(""), Bindable(true)]
            [Description("Client side event will trigger after the popup shown.")]
            public string ClientSideOnAfterPopup
            {
                get { return (string)this.GetViewStateValue(EViewStateKeys.ClientSideOnAfterPopup); }
                set { this.SetViewStateValue(EViewStateKeys.ClientSideOnAfterPopup, value); }
            }

            /// <summary>
            /// Client side event will trigger before the popup hidden.
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
            [Browsable(true), DefaultValue(""), Bindable(true)]
            [Description("Client side event will trigger before the popup hidden.")]
            public string ClientSideOnBeforeCloseup
            {
                get { return (string)this.GetViewStateValue(EViewStateKeys.ClientSideOnBeforeCloseup); }
                set { this.SetViewStateValue(EViewStateKeys.ClientSideOnBeforeCloseup, value); }
            }

            /// <summary>
            /// Client side event will trigger after the popup is hidden.
            /// </summary>
            [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
            [Browsable(true), DefaultValue(""), Bindable(true)]
            [Description("Client side event will trigger after the popup is hidden.")]
            public string ClientSideOnAfterCloseup
            {
                get { return (string)this.GetViewStateValue(EViewStateKeys.ClientSideOnAfterCloseup); }
                set { this.SetViewStateValue(EViewStateKeys.ClientSideOnAfterCloseup, value); }
            }


            #endregion


            #region Protected Properties

            /// <summary>
            /// gets the WebResourceManager
            /// </summary>
            [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
            [Browsable(false)]
            protected ColorPickerWebResourceManager WebResourceManager
            {
                // Created lazily through the virtual CreateWebResourceManager, so PreRender
                // registration and the style rendering in Render share a single manager instance.
                get
                {
                    if (m_colpkrWebResourceManager == null)
                    {
                        m_colpkrWebResourceManager = CreateWebResourceManager();
                    }
                    return m_colpkrWebResourceManager;
                }

            }

            #endregion


            #region Virtual Protected Members

            #region Event Invokers

            /// <summary>
			/// Server-side event that is fired with the client side args, after a color is selected.
			/// </summary>
			[Bindable(true),Description("Server-side event that is fired with the client side args, after a color is selected.")]
			protected virtual void OnColorClick(ColorClickEventArgs e)
			{				
				// Raised by RaisePostBackEvent after SelectedColor and PreviousColor have been
				// updated, so handlers see the new values both on the control and in the args.
				ColorClickEventHandler handler = eolrclk;
				if (handler != null)
				{
					eolrclk(this, e);					
				}					
			}

			/// <summary>
			/// Raises the ColorChanged event.
			/// </summary>
			protected virtual void OnChange(EventArgs e)
			{
				// Called from RaisePostDataChangedEvent, which the page runs only for controls
				// whose LoadPostData returned true.
				if (eChangeHandler != null)
				{
					eChangeHandler(this, e);
				}
			}

			#endregion

			#endregion


			#region Public Events

		/// <summary>
		/// Occurs When A Color Is Selected.
		/// </summary>
		[Description("Occurs When A Color Is Selected.")]
		public event ColorClickEventHandler ColorClick
		{
				// Handlers are stored in the eolrclk field by explicit Delegate.Combine and
				// Delegate.Remove; OnColorClick reads the same field.
				add	{ eolrclk = (ColorClickEventHandler)System.Delegate.Combine(eolrclk,value); }
				remove { eolrclk = (ColorClickEventHandler)Delegate.Remove(eolrclk, value); }
		}

        /// <summary>
        /// Occurs when the selected color has changed on postback.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public event System.EventHandler ColorChanged
		{
			// ColorChanged handlers are stored in eChangeHandler, which OnChange invokes.
			add	{ eChangeHandler = (System.EventHandler)System.Delegate.Combine(eChangeHandler,value); }
			remove { eChangeHandler = (System.EventHandler)Delegate.Remove(eChangeHandler, value); }
		}

			#endregion


			#region Protected Properties
			/// <summary>
			/// Gets/sets the CSS class applied to the color picker control Element.
			/// </summary>
            [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
            [Browsable(false)]
			public override string CssClass
			{
				// Both accessors forward to ControlRootCSSClass, so setting CssClass in markup
				// changes the root class that Render applies.
				get { return this.ControlRootCSSClass; }
				set { this.ControlRootCSSClass = value; }
			}
			/// <summary>
			/// Tets the tag which is used to generate the output for this control
			/// </summary>
			protected override HtmlTextWriterTag TagKey
			{
				// The root element is a div; the child controls that Render builds are written
				// inside it by base.Render.
				get { return HtmlTextWriterTag.Div; }
			}
			#endregion


			#region Event Handlers
			/// <summary>
			/// Handles the PreRender event of this node
			/// </summary>
			/// <param name="e"></param>
			protected override void OnPreRender(EventArgs e)
			{
                // Outside design mode the control registers itself with the ScriptManager here;
                // ScriptManager requires this before RegisterScriptDescriptors is called in
                // Render.
                if (!this.DesignMode)
                {
                    // Registration is skipped during callbacks. As in Render, only a missing
                    // ScriptManager throws here.
                    if (IsScriptManagerPresent && !this.Page.IsCallback)
                    {
                        ScriptManager.GetCurrent(this.Page).RegisterScriptControl(this);
                    }
                    else if (!IsScriptManagerPresent)
                    {
                        throw new InvalidOperationException("No ScriptManager found in page");
                    }
                }

		        // RegisterResources builds the script elements and then flushes the manager's
		        // registration data; it runs before base.OnPreRender, so this happens before the
		        // PreRender event's handlers run.
		        ColorPickerWebResourceManager resourceManager = this.WebResourceManager;
				this.RegisterResources();

				base.OnPreRender (e);
			}

			/// <summary>
			/// Method to render the control.
			/// </summary>
			/// <param name="writer"></param>
			protected override void Render(HtmlTextWriter writer)
			{
                // Descriptors are registered at render time, so they carry the property values as
                // they stand now. The missing-ScriptManager check is the same as in OnPreRender.
                if (!this.DesignMode)
                {
                    if (IsScriptManagerPresent && !this.Page.IsCallback)
                    {
                        ScriptManager.GetCurrent(this.Page).RegisterScriptDescriptors(this);
                    }
                    else if (!IsScriptManagerPresent)
                    {
                        throw new InvalidOperationException("No ScriptManager found in page");
                    }
                }

                // In the designer the children from an earlier render are cleared, so repeated
                // designer renders do not stack a second set of child controls.
                if (Utilities.IsDesignTime())
                {
                    this.Controls.Clear();
                }

				// The button panel is added before the popup panel, so it comes first in the
				// output.
				if (DisplayMode == PickerDisplayMode.PopupWithPickerButton)
				{
                    RenderColorPickerButton(writer);
				}

				// Kept in a field because RenderColorPicker adds the picker table to it, so the
				// panel must exist before RenderColorPicker runs.
				PopupControlDiv = new Panel();
				PopupControlDiv.ID = "PickerPopup";

				if(DisplayMode != PickerDisplayMode.StaticDisplay) 
				{
					// Both popup modes float the panel above the page; static mode keeps normal
					// stacking.
					PopupControlDiv.Style.Add("z-index","1499");
				}

				// At run time popups start hidden with both visibility and display; the designer
				// shows them so the layout can be seen.
				if(!Utilities.IsDesignTime() && DisplayMode != PickerDisplayMode.StaticDisplay) 
				{
					PopupControlDiv.Style.Add("visibility","hidden");
					PopupControlDiv.Style.Add("display","none");
				}

				PopupControlDiv.Style.Add("float","left");

				string ssbaseclass = this.CssBase;

				// When an AutoFormat is active, its base class replaces CssBase. The header, body,
				// colour box, footer and root classes follow the same override rule.
				if(this.UseAutoFormat)
				{
					ColorPickerAutoFormatSettingBase _prtaf = this.OwnAutoFormatImpl.GetCurrentAutoFormat();
					ssbaseclass = _prtaf.CssBaseClass;
				}

				if(!Utilities.IsStringEmpty(ssbaseclass))
				{
					HtmlGenericControlEx.SetClassName(PopupControlDiv,ssbaseclass);
				}

				// The popup is added as an empty child here and filled later by RenderColorPicker;
				// base.Render writes it along with the other children at the end.
				this.Controls.Add(PopupControlDiv);
                // SetRootControl returns the control itself, so the root class lands on the outer
                // div.
                Control rootControl = this.SetRootControl();

				string ssControlRootCSSClass = this.ControlRootCSSClass;

				if(UseAutoFormat)
				{
					ColorPickerAutoFormatSettingBase _prtaf = OwnAutoFormatImpl.GetCurrentAutoFormat();
					ssControlRootCSSClass = _prtaf.ControlRootCssClass;
				}

				if(!Utilities.IsStringEmpty(ssControlRootCSSClass))
				{
					HtmlGenericControlEx.SetClassName(rootControl,ssControlRootCSSClass);
				}
				
    			// Builds the table inside PopupControlDiv; this must follow the panel's creation.
    			this.RenderColorPicker(writer);
                // Adds either link elements or a style child control, which base.Render writes
                // together with the other children.
                this.RenderControlStyles();

				// The hidden input is named with UniqueID, so the browser posts it under the key
				// that LoadPostData receives as postDataKey. Every value is attribute-encoded. It
				// is written straight to the writer, so it appears before the div that base.Render
				// emits.
				writer.Write("<input type=\"hidden\" name=\"" + HttpUtility.HtmlAttributeEncode(this.UniqueID) + "\" id=\"" + HttpUtility.HtmlAttributeEncode(this.ClientID) + "\" value=\"" + HttpUtility.HtmlAttributeEncode(this.SelectedColor) + "\" >");

				base.Render(writer);
            }

            /// <summary>
            /// This function is used to register the ScriptDescriptors for client side control instance initialization
            /// </summary>
            IEnumerable<ScriptDescriptor> IScriptControl.GetScriptDescriptors()
            {
                // Binds the client class to this control's ClientID. It is built as a
                // ColorPickerDescriptor so GetCallbackResultScript can cast it and read its
                // generated script.
                ScriptControlDescriptor descriptor = new ColorPickerDescriptor("Syncfusion.Web.UI.WebControls.Shared.SFColorPicker", this.ClientID);

                // Identity and colour values are sent every time, whatever the mode.
                descriptor.AddProperty("PickerId", this.ClientID);
                descriptor.AddProperty("PickerUniqId", this.UniqueID);
                descriptor.AddProperty("SelectedColor", this.SelectedColor);
                descriptor.AddProperty("PreviousColor", this.PreviousColor);
                descriptor.AddProperty("SetColor", this.SetColor);

                //To validate show header
                if (!this.ShowHeader)
                {
                    // ShowHeader is sent only when false; together with ShowFooter false and
                    // Autopostback true, only values that differ from the server defaults reach
                    // the descriptor.
                    descriptor.AddProperty("ShowHeader", this.ShowHeader);
                }

                //To validate show footer
                if (!this.ShowFooter)
                {
                    descriptor.AddProperty("ShowFooter", this.ShowFooter);
                }

                //To validate AutoPostBack
                if (this.Autopostback)
                {
                    descriptor.AddProperty("Autopostback", this.Autopostback);
                }

                // Enabled is sent in both states, so the client always receives it.
                descriptor.AddProperty("Enabled", this.Enabled);

                //To validate initially shown
                if (this.InitiallyShown && this.DisplayMode != PickerDisplayMode.StaticDisplay)
                {
                    // Static mode never sends InitiallyShown, since Render leaves the static popup
                    // visible anyway.
                    descriptor.AddProperty("InitiallyShown", this.InitiallyShown);
                }

                //To validate static display
                if (this.DisplayMode == PickerDisplayMode.StaticDisplay)
                {
                    // IsStatic is added only for StaticDisplay and is always true when present.
                    descriptor.AddProperty("IsStatic", true);
                }

                //To validate button display
                if (this.DisplayMode != PickerDisplayMode.PopupWithPickerButton)
                {
                    // Both PopupWithoutPickerButton and StaticDisplay report ShowPkrbtn false,
                    // matching Render, which builds the button panel only for
                    // PopupWithPickerButton.
                    descriptor.AddProperty("ShowPkrbtn", false);
                }

                if ((this.DisplayMode == PickerDisplayMode.PopupWithoutPickerButton))
                {
                    // ParentControlID is sent only in PopupWithoutPickerButton mode.
                    descriptor.AddProperty("ParentControlID", this.ParentControlID);
                }

                //To validate Selected color value
                if (this.SelectedColor != string.Empty)
                {
                    // HiddenValue repeats SelectedColor and is skipped when SelectedColor is
                    // empty.
                    descriptor.AddProperty("HiddenValue", (this.SelectedColor));
                }

                // ColorboxSize is sent whatever the display mode.
                descriptor.AddProperty("ColorboxSize", this.ColorBoxSize);

                //To add the client sided colorclick event
                if (this.ClientSideOnColorClick != string.Empty)
                {
                    // Client handlers are registered by the script text held in the property, and
                    // only when that property is non-empty.
                    descriptor.AddEvent("OnColorClick", this.ClientSideOnColorClick);
                }

                //To add the client sided colorhover event
                if (this.ClientSideOnColorHover != string.Empty)
                {
                    descriptor.AddEvent("OnColorHover", this.ClientSideOnColorHover);
                }

                //To add the client sided colorout event
                if (this.ClientSideOnColorOut != string.Empty)
                {
                    descriptor.AddEvent("OnColorOut", this.ClientSideOnColorOut);
                }

                // The four popup and closeup events are considered only for popup modes, so none
                // of them reaches a static picker.
                if (this.DisplayMode != PickerDisplayMode.StaticDisplay)
                {
                    //To add the client sided beforepopup event
                    if ((this.ClientSideOnBeforePopup != string.Empty) && this.DisplayMode != PickerDisplayMode.StaticDisplay)
                    {
                        descriptor.AddEvent("OnBeforePopup", this.ClientSideOnBeforePopup);
                    }

                    //To add the client sided afterpopup event
                    if ((this.ClientSideOnAfterPopup != string.Empty) && this.DisplayMode != PickerDisplayMode.StaticDisplay)
                    {
                        descriptor.AddEvent("OnAfterPopup", this.ClientSideOnAfterPopup);
                    }

                    //To add the client sided beforecloseup event
                    if ((this.ClientSideOnBeforeCloseup != string.Empty) && this.DisplayMode != PickerDisplayMode.StaticDisplay)
                    {
                        descriptor.AddEvent("OnBeforeCloseup", this.ClientSideOnBeforeCloseup);
                    }

                    //To add the client sided aftercloseup event
                    if ((this.ClientSideOnAfterCloseup != string.Empty) && this.DisplayMode != PickerDisplayMode.StaticDisplay)
                    {
                        descriptor.AddEvent("OnAfterCloseup", this.ClientSideOnAfterCloseup);
                    }
                }

                // A single descriptor describes the whole control.
                return new ScriptDescriptor[] { descriptor };
            }

            /// <summary>
            /// This function is used to register the ScriptReferences
            /// </summary>
            IEnumerable<ScriptReference> IScriptControl.GetScriptReferences()
            {
                // The embedded base script is the only script reference, addressed through the
                // page's web resource URL for this assembly; the iterator resolves the URL only
                // when the ScriptManager enumerates it.
                ScriptReference reference1 = new ScriptReference(this.Page.ClientScript.GetWebResourceUrl(typeof(ColorPicker), "Syncfusion.Web.UI.WebControls.Shared.ColorPicker.Scripts.ColorPickerScript_Base.js"));
                yield return reference1;
            }

            bool IScriptProviderService.RefreshNeedsScript
            {
                // Always true; GetCallbackResultScript supplies the script for a refresh.
                get { return true; }
            }

            string IScriptProviderService.GetCallbackResultScript()
            {
                string result = string.Empty;

                // Rebuilds the descriptors from the current property values and concatenates each
                // one's generated script. The cast holds because GetScriptDescriptors only returns
                // ColorPickerDescriptor instances; with no descriptors the result stays an empty
                // string.
                IEnumerable<ScriptDescriptor> descriptorResources = ((IScriptControl)this).GetScriptDescriptors();
                if (descriptorResources != null)
                {
                    foreach (ColorPickerDescriptor descriptorResource in descriptorResources)
                    {
                        result += descriptorResource.GetRegisteredScripts();
                    }
                }

                return result;
            }

            void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
            {
                // The explicit interface member forwards to the public method, so the page's
                // postback dispatch and direct callers share one path.
                this.RaisePostBackEvent(eventArgument);
            }

			/// <summary>
			/// handles post back event
			/// </summary>
			public void RaisePostBackEvent(string eventArgument)
			{
				// An empty argument is ignored. Otherwise it is split on '^': for example
				// "#FF0000^#FFFFFF" sets SelectedColor to "#FF0000" and PreviousColor to
				// "#FFFFFF", then raises ColorClick with that same pair. Parts after the second
				// are ignored.
				if(!Utilities.IsStringEmpty(eventArgument))
				{
					string[] args = eventArgument.Split('^');
					string prSelectedColor = args[0]; 
					string prPreviousColor = args[1]; 

					this.SelectedColor = prSelectedColor;
					this.PreviousColor = prPreviousColor;

					ColorClickEventArgs cea = new ColorClickEventArgs(prSelectedColor,prPreviousColor);
					this.OnColorClick(cea); 
				}
			}

			/// <summary>
			/// The page calls this with the hidden input's posted value, which is found under
			/// UniqueID. A change is detected by comparing the whole posted string with the stored
			/// SelectedColor before any split.
			/// </summary>
			public virtual bool LoadPostData(String postDataKey,NameValueCollection values)
			{
				string ssColpkrBoxColor = this.SelectedColor;
				string ssSelectedColor = values[postDataKey];

				// A posted value equal to the stored colour, such as the bare colour the hidden
				// input is first rendered with, returns false. For example, with "#FFFFFF" stored,
				// "#00FF00^#FFFFFF" differs, so SelectedColor becomes "#00FF00", PreviousColor
				// "#FFFFFF", and SetColor "#00FF00".
				if(ssColpkrBoxColor == null || !ssColpkrBoxColor.Equals(ssSelectedColor))
				{					
					string[] ssCurtxtvlu = ssSelectedColor.Split('^');
					this.SelectedColor = ssCurtxtvlu[0];
					this.PreviousColor = ssCurtxtvlu[1];
					// SetColor is kept in step with the new selection only on this path.
					this.SetColor = this.SelectedColor; 
					// Returning true makes the page call RaisePostDataChangedEvent later, which
					// raises ColorChanged.
					return true;
				}

				return false;
			}

			public virtual void RaisePostDataChangedEvent()
			{
				// Raises ColorChanged with empty args; the new colours are read from the control's
				// properties.
				this.OnChange(EventArgs.Empty);
			}

            [Browsable(true), Bindable(true), Description("Predefined set of colors, border styles, and other settings.")]
            [DefaultValue("None")]
			[TypeConverter(typeof(Syncfusion.Web.UI.WebControls.Shared.Common.Designers.AutoFormatAsStringConverter))]
			[CategoryEx(CategoryExAttribute.ECategory.Appearance)]
			public string AutoFormat
			{
				// Defaults to "None", which keeps UseAutoFormat false.
				get {return  (string)this.GetViewStateValue(EViewStateKeys.Autoformat); }
				set
				{
					// Names missing from the AutoFormats list are dropped without error, and the
					// previous value stays. "None" is always accepted and, being the default,
					// clears the view state entry.
					if(-1 != Array.IndexOf(((IAutoFormat)this).AutoFormats,value) || value == "None")
						this.SetViewStateValue(EViewStateKeys.Autoformat, value);
				}
			}
			#endregion


			#region protected methods

			/// <summary>
			/// With an AutoFormat, links or inlines that format's CSS; without one, links the
			/// CustomCSS files or falls back to the built-in Colpkr_Default.css.
			/// </summary>
			protected void RenderControlStyles()
			{
				// Link elements are used only outside the designer and outside async postbacks; in
				// those two cases the resource's CSS text is placed in an inline style element
				// instead.
				bool btoRenderResourceLinks =
					!Utilities.IsDesignTime() && !Common.Utilities.IsAsyncPostBack(this.Page);

                string ssStyleBodyString = string.Empty;

                if (UseAutoFormat)
				{
					IAutoFormat autoformat  = this;
					string ssAutoFormatCssLink = autoformat.GetAutoFormatCSSLink(autoformat.AutoFormat);

					if(btoRenderResourceLinks)
					{
						string sUrl = WebResourceManager.GetWebResourceUrl(EResourceFileType.Min,EResourceScope.Min,ssAutoFormatCssLink);
						Syncfusion.Web.UI.WebControls.Shared.Common.CommonRendererBase.RenderStyleLinkElement(this, sUrl);
					}
					else
					{
						ssStyleBodyString = WebResourceManager.GetResourceBodyString(EResourceFileType.Min,EResourceScope.Min, ssAutoFormatCssLink);
					}
				}
				else
				{

					// CustomCSS files are always linked, even in the designer or during an async
					// postback, and empty entries are skipped.
					if(!Utilities.IsStringEmpty(CustomCSS))
					{
						string[] ssapCustCssFiles = Common.Utilities.SplitCustomCSSString(CustomCSS);
						foreach(string cssfl in ssapCustCssFiles)
						{
							if(!Utilities.IsStringEmpty(cssfl))
							{                                
								string sConvertedPath = this.ResolveClientUrl(cssfl);
								Syncfusion.Web.UI.WebControls.Shared.Common.CommonRendererBase.RenderStyleLinkElement(this, sConvertedPath);
							}
						}
					}

					//if no CustomCSS property is set, Default css will be applied.
					else
					{
						if(btoRenderResourceLinks)
						{
                            string sUrl = WebResourceManager.GetWebResourceUrl(EResourceFileType.Min, EResourceScope.Min, "Colpkr_Default.css");
							Syncfusion.Web.UI.WebControls.Shared.Common.CommonRendererBase.RenderStyleLinkElement(this, sUrl);
						}
						else
							ssStyleBodyString = WebResourceManager.GetResourceBodyString(EResourceFileType.Min, EResourceScope.Min, "Colpkr_Default.css");
					}
				}

				// Only the inline branches fill this string, so a style element is added only when
				// CSS text was read from a resource.
				if(!Utilities.IsStringEmpty(ssStyleBodyString)) 
				{
					HtmlStyleElement csselement = new HtmlStyleElement();
					csselement.InnerHtml = ssStyleBodyString;
					this.Controls.Add(csselement);
				}
			}
            #endregion


            #region Private Properties


            /// <summary>
            /// Returns true if script manager is registered in page
            /// </summary>
            private bool IsScriptManagerPresent
            {
                // ScriptManager.GetCurrent returns null when the page has no ScriptManager, which
                // makes this false and leads OnPreRender and Render to throw outside design mode.
                get { return ScriptManager.GetCurrent(this.Page) != null; }
            }


            #endregion


            #region private instance methods

            /// <summary>
            /// Build the script elements registered by the .NET controls
            /// </summary>
            protected virtual void BuildScriptElements()
            {
                // A virtual hook called by RegisterResources; overrides can change which script
                // elements the manager builds.
                this.WebResourceManager.BuildScriptElements();
            }

            /// <summary>
            /// creates an instance of <see cref="ColorPickerWebResourceManager"/>
            /// </summary>
            /// <returns></returns>
            protected virtual ColorPickerWebResourceManager CreateWebResourceManager()
            {
                // Virtual factory used by the lazy WebResourceManager getter; a derived control
                // can return its own manager here.
                ColorPickerWebResourceManager manager = new ColorPickerWebResourceManager(this);
                return manager;
            }

            /// <summary>
            /// Registers the resources registered by the control during the entire control lifecyle
            /// </summary>
            private void RegisterResources()
            {
                // The script elements are built first so that the flush that follows includes
                // them.
                this.BuildScriptElements();
                WebResourceManager.FlushRegistrationData();
            }


            /// <summary>
            /// Returns the control that acts as the root element.
            /// </summary>
            private Control SetRootControl()
            {
                // Always returns the control itself; Render applies the root CSS class to whatever
                // this method returns.
                Control control = null;
                control = this;
                return control;
            }

			private void RenderColorPickerButton(HtmlTextWriter writer)
			{
				// The button is a div with ID "PickerButton" and class "PickerButton", filled with
				// the current SelectedColor.
				Panel rootElement = new Panel();

				rootElement.ID = "PickerButton";
				rootElement.Attributes.Add("class", "PickerButton");
                    // A disabled picker keeps its button but dims it to half opacity.
                    if (this.Enabled == false)
                        rootElement.Style.Add("opacity", "0.5"); 
            
				rootElement.Style.Add(HtmlTextWriterStyle.BackgroundColor, SelectedColor);				
				rootElement.ToolTip = "Click For Color Palette.";																						
				this.Controls.Add(rootElement);
			}

			private void RenderColorPicker(HtmlTextWriter writer)
			{
				// The popup body is a table without spacing or padding: an optional header row,
				// the palette row, and an optional footer row, in that order.
				Table Base = new Table();
				Panel HeaderControl = new Panel();
				
				Base.ID = "PickerBase";
				Base.CellSpacing = 0;
				Base.CellPadding = 0;

				PopupControlDiv.Controls.Add(Base);

				if(this.ShowHeader)
				{
					// The header row is added before the palette row so it sits on top, but its
					// text is filled in only after RenderPalette.
					TableRow HeaderRow = new TableRow();
					Base.Rows.Add(HeaderRow);

					TableCell HeaderCell = new TableCell();

					string ssCssHeader = this.CssHeader;

					if(UseAutoFormat)
					{
						ColorPickerAutoFormatSettingBase _prtaf = this.OwnAutoFormatImpl.GetCurrentAutoFormat();
						ssCssHeader = _prtaf.CssHeaderClass;
					}

					if(!Utilities.IsStringEmpty(ssCssHeader)) 
					{
						HtmlGenericControlEx.SetClassName(HeaderControl,ssCssHeader);
					}
				
					HeaderCell.Controls.Add(HeaderControl);
					HeaderRow.Cells.Add(HeaderCell);
				}

				TableRow PaletteRow  = new TableRow();

				Base.Controls.Add(PaletteRow);
				TableCell PaletteCell = new TableCell();

				// RenderPalette runs before RenderHeader because presetSizes, called inside it,
				// can replace HeaderText with the preset's title.
				this.RenderPalette(PaletteCell, writer);
				PaletteRow.Cells.Add(PaletteCell);

				if (ShowHeader)
				{
					// HeaderControl was created even when ShowHeader is false, but it is only
					// filled and placed in the table here when the header is shown.
					this.RenderHeader(HeaderControl, writer);
				}

				if (ShowFooter)
				{
					TableRow FooterRow = new TableRow();
					Base.Rows.Add(FooterRow);

					TableCell FooterCell = new TableCell();
					// The footer is built last, after the palette, so it sits below the grid.
					this.RenderFooter(FooterCell, writer);
					FooterRow.Cells.Add(FooterCell);
				}
			}

			private void RenderHeader(WebControl CtrlBase, HtmlTextWriter Writer)
			{
				Label HeaderTextLabel = new Label();

				// Reads HeaderText after presetSizes, so an untouched default shows the active
				// preset's title, such as "Standard Palette".
				HeaderTextLabel.Text = this.HeaderText;
				HeaderTextLabel.Attributes.Add("align", "Left");

				string ssCssHeaderText = this.CssHeaderText;

				if(UseAutoFormat)
				{
					ColorPickerAutoFormatSettingBase _prtaf = this.OwnAutoFormatImpl.GetCurrentAutoFormat();
					ssCssHeaderText = _prtaf.CssHeaderTextClass;
				}

				if(!Utilities.IsStringEmpty(ssCssHeaderText)) 
				{
					HtmlGenericControlEx.SetClassName(HeaderTextLabel,ssCssHeaderText);
				}

				HeaderTextLabel.Style.Add("float" , "left");

				CtrlBase.Controls.Add(HeaderTextLabel);

				// The close button, with ID "HeaderClose" and class "CloseButton", exists only in
				// popup modes, because a static picker cannot be closed.
				if (DisplayMode != PickerDisplayMode.StaticDisplay)
				{
					Panel HeaderCloseButton = new Panel();

					HeaderCloseButton.ToolTip = "Close";
					HeaderCloseButton.ID = "HeaderClose";
					HeaderCloseButton.Attributes.Add("align","right");
					HeaderCloseButton.Attributes.Add("class","CloseButton");

                    CtrlBase.Controls.Add(HeaderCloseButton);
				}
			}

			/// <summary>
			/// Builds the PaletteBase panel and the colour grid table inside the given cell.
			/// </summary>
			private void RenderPalette(WebControl CtrlBase, HtmlTextWriter Writer)
			{				
				Panel PaletteBase = new Panel();
				PaletteBase.ID = "PaletteBase";

				string ssCssBody = this.CssBody;

				if(UseAutoFormat)
				{
					ColorPickerAutoFormatSettingBase _prtaf = this.OwnAutoFormatImpl.GetCurrentAutoFormat();
					ssCssBody = _prtaf.CssBodyClass;
				}

				if(!Utilities.IsStringEmpty(ssCssBody)) 
				{
					HtmlGenericControlEx.SetClassName(PaletteBase,ssCssBody);
				}

				CtrlBase.Controls.Add(PaletteBase);

				HtmlTableEx PaletteTable = new HtmlTableEx();
				PaletteTable.CellSpacing = 1;
				PaletteTable.CellPadding = 0;
				// The table ID is "WebSafePalette" for every preset, not only WebSafe.
				PaletteTable.ID = "WebSafePalette";

				PaletteBase.Controls.Add(PaletteTable);

				string[] ColorCollr = null;

				// WebSafe uses the size properties as they are, 12 by 18 or 216 cells by default.
				// Each other preset first adjusts the still-default sizes through presetSizes and
				// then picks its colour array.
				if (this.PresetPalette == PresetPalette.WebSafe)
				{
					ColorCollr = ColorCollObj.WebSafeColors;
				}
				else if (this.PresetPalette == PresetPalette.Standard)
				{
					this.presetSizes(1, 16, 15, "Standard Palette");
					ColorCollr = ColorCollObj.BasicColors;
				}
				else if (this.PresetPalette == PresetPalette.System)
				{
					this.presetSizes(10, 14, 15, "System Palette");
					ColorCollr = ColorCollObj.SystemColors;
				}
				else if (this.PresetPalette == PresetPalette.GrayScale)
				{
					this.presetSizes(1, 17, 15, "Grayscale Palette");
					ColorCollr = ColorCollObj.GrayScaleColors;
				}
				else if (this.PresetPalette == PresetPalette.Office2007)
				{
					this.presetSizes(6, 10, 15, "Office2007 Palette");
					ColorCollr = ColorCollObj.Office2007Colors;
				}

				// The index runs across all rows, so each colour is used once and in array order.
				int i = 0;
				for(Int16 rw = 0; rw < PickerRows; rw++)
				{
					HtmlTableRow ClrRow = new HtmlTableRow();
					PaletteTable.Rows.Add(ClrRow);
					for(Int16 cl = 0; cl < PickerColumns; cl++)
					{
						HtmlTableCell ColorCell = new HtmlTableCell();
						
						// The cell's height and width attributes hold the bare ColorBoxSize
						// number, for example 10 or, after a preset adjustment, 15.
						ColorCell.Attributes.Add("height", ColorBoxSize.ToString());
						ColorCell.Attributes.Add("width", ColorBoxSize.ToString());

						string ssCssColorBox = this.CssColorBox;

						if(UseAutoFormat)
						{
							ColorPickerAutoFormatSettingBase _prtaf = this.OwnAutoFormatImpl.GetCurrentAutoFormat();
							ssCssColorBox = _prtaf.CssColorBoxClass;
						}

						if(!Utilities.IsStringEmpty(ssCssColorBox)) 
						{
							HtmlGenericControlEx.SetClassName(ColorCell,ssCssColorBox);
						}                    

						// Checked before the cell is added, so once the colours run out the cell
						// just built is dropped and the row ends short.
						if(i == ColorCollr.Length)
						{
							break;
						}

						ColorCell.Style.Add(HtmlTextWriterStyle.BackgroundColor, ColorCollr[i]);
						
						ClrRow.Cells.Add(ColorCell);
						i++;
					}

					// Ends the whole grid after the last colour, so no empty rows follow a partial
					// row. For example, Standard's defaults of 1 row and 16 columns give one full
					// row.
					if (i == ColorCollr.Length)
					{
						break;
					}
				}
			}

			/// <summary>
			/// Overwrites each size only while it still holds its WebSafe default (12 rows, 18
			/// columns, box size 10, "Web Safe Palette"). For example, PresetPalette.System with
			/// PickerRows set to 5 keeps 5 rows but switches to 14 columns, box size 15 and "System
			/// Palette".
			/// </summary>
			private void presetSizes(Int16 rows, Int16 cols, Int16 size, string htxt)
			{
				if (PickerRows == 12)
				{
					PickerRows = rows;
				}
				if (PickerColumns == 18)
				{
					PickerColumns = cols;
				}
				if (ColorBoxSize == 10)
				{
					ColorBoxSize = size;
				}
				if (HeaderText == "Web Safe Palette")
				{
					HeaderText = htxt;
				}
			}

			/// <summary>
			/// Builds the preview panel, filled with SelectedColor, and puts two labels inside it
			/// that both show the colour's hex text.
			/// </summary>
			private void RenderFooter(WebControl CtrlBase , HtmlTextWriter Writer)
			{
				Panel PreviewControl = new Panel();

				PreviewControl.Attributes.Add("align","Center");
				PreviewControl.Style.Add(HtmlTextWriterStyle.BackgroundColor , SelectedColor);

				string ssCssFooter = this.CssFooter;

				if(UseAutoFormat)
				{
					ColorPickerAutoFormatSettingBase _prtaf = this.OwnAutoFormatImpl.GetCurrentAutoFormat();
					ssCssFooter = _prtaf.CssFooterClass;
				}

				if(!Utilities.IsStringEmpty(ssCssFooter)) 
				{
					HtmlGenericControlEx.SetClassName(PreviewControl,ssCssFooter);
				}

				PreviewControl.ID = "Preview";
				CtrlBase.Controls.Add(PreviewControl);

				Label WhiteText = new Label();

				// The two labels carry the same text, one in white and one in black, so the hex
				// value appears in both a light and a dark copy over the preview colour.
				WhiteText.ForeColor = Color.White;
				WhiteText.ID = "WhiteHex";
				WhiteText.Attributes.Add("class" , "PkrFooterText");
				WhiteText.Attributes.Add("align","Center");
				// Label writes its Text without encoding, so the colour is HTML-encoded here
				// before it reaches the page.
				WhiteText.Text = HttpUtility.HtmlEncode(SelectedColor);
				
				PreviewControl.Controls.Add(WhiteText);
				
				Label BlackText = new Label();

				BlackText.ForeColor = Color.Black;
				BlackText.ID = "BlackHex";
				BlackText.Attributes.Add("class","PkrFooterText");
				BlackText.Attributes.Add("align","Center");
				BlackText.Text = HttpUtility.HtmlEncode(SelectedColor);
                				

				PreviewControl.Controls.Add(BlackText);

				string ssCssFooterText = this.CssFooterText;

				if(UseAutoFormat)
				{
					ColorPickerAutoFormatSettingBase _prtaf = this.OwnAutoFormatImpl.GetCurrentAutoFormat();
					ssCssFooterText = _prtaf.CssFooterTextClass;
				}

				// The resolved footer text class is applied to both labels in place of their
				// built-in "PkrFooterText" class.
				if(!Utilities.IsStringEmpty(ssCssFooterText)) 
				{
					HtmlGenericControlEx.SetClassName(WhiteText,ssCssFooterText);
					HtmlGenericControlEx.SetClassName(BlackText,ssCssFooterText);
				}
			}

			#endregion


			#region private members

            ///<summary>
            ///Default values for the view state keys
            ///</summary>
            private static readonly object[] c_aoDefautValues = new object[]
				{
					"Colpkr_Default.css",
					"Syncfusion.Web.UI.WebControls.Shared.ColorPicker.Images",   //ImageFilesPath
					"Syncfusion.Web.UI.WebControls.Shared.ColorPicker.Scripts",  //ScriptFilesPath
					false                       , //InitiallyShown
					PickerDisplayMode.PopupWithPickerButton           , //DisplayMode
					PresetPalette.WebSafe           , //PresetPalette
					true                        , //ShowHeader
					true                        ,  //ShowFooter
					@"Web Safe Palette"		 ,  //HeaderText
					(Int16) 10                  ,  //ColorBoxSize
					(Int16) 12                  ,  //PickerRows
					(Int16) 18                  ,  //PickerColumns
					false                        ,  //Autopostback
					true                      ,  //Enabled 
					@"#FFFFFF"    ,  //SelectedColor
					@"#FFFFFF"    ,  //PreviousColor
					@"#FFFFFF"    ,  //SetColor
					""    ,  //ParentControlID
					""    ,  //ClientSideOnColorClick
					""    ,  //ClientSideOnColorHover
					""    ,  //ClientSideOnColorOut
					""    ,  //ClientSideOnBeforePopup
					""    ,  //ClientSideOnAfterPopup
					""    ,  //ClientSideOnBeforeCloseup
					""    ,  //ClientSideOnAfterCloseup
					"None", //Autoformat
					"ColpkrDefault", //ControlRootCSSClass
					"", //CustomCSS
					"PkrBase", //CssBase
					"PkrHeader", //CssHeader
					"PkrHeaderText", //CssHeaderText
					"PkrBody", //CssBody
					"PkrColorBox", //CssColorBox
					"PkrFooter", //CssFooter
					"PkrFooterText", //CssFooterText
					
				};

			#endregion


			#region Descriptor

			/// <summary>
			/// Exists to reach ScriptDescriptor's protected internal GetScript, so callback
			/// handling can read the generated script as a string.
			/// </summary>
			private class ColorPickerDescriptor : ScriptControlDescriptor
			{
				public ColorPickerDescriptor(string type, string elementID) : base(type, elementID) { }

				public string GetRegisteredScripts()
				{
					// Returns the script that the descriptor produces from the properties and
					// events added to it.
					string resultScript = GetScript();
					return resultScript;
				}

			}
			#endregion

			#region Colorpicker view state keys

			/// <summary>
			/// Each key's ordinal is its index into c_aoDefautValues; for example, PickerRows is 10
			/// and its default sits at position 10 as (Int16)12. Min at 0 lines up with the leading
			/// "Colpkr_Default.css" entry, and a new key must have its default inserted at the same
			/// position.
			/// </summary>
			internal enum EViewStateKeys : int
			{
				Min = 0,
				ImageFilesPath,
				ScriptFilesPath,
				InitiallyShown,
				DisplayMode,
				PresetPalette,
				ShowHeader,
				ShowFooter,
				HeaderText,
				ColorBoxSize,
				PickerRows, 
				PickerColumns,
				Autopostback,
				Enabled,
				SelectedColor,
				PreviousColor,
				SetColor,
				ParentControlID,
				ClientSideOnColorClick,
				ClientSideOnColorHover,
				ClientSideOnColorOut,
				ClientSideOnBeforePopup,
				ClientSideOnAfterPopup,
				ClientSideOnBeforeCloseup,
				ClientSideOnAfterCloseup,			
				Autoformat,
				ControlRootCSSClass,
				CustomCSS,
				CssBase,
				CssHeader,
				CssHeaderText,
				CssBody,
				CssColorBox,
				CssFooter,
				CssFooterText,
				Max

			}

			internal object GetViewStateValue(EViewStateKeys eKey)
			{
				// The enum name is the ViewState key. For example, PickerRows reads
				// ViewState["PickerRows"] and falls back to (Int16)12.
				object oValue = this.GetViewStateValue(eKey.ToString(), c_aoDefautValues[(int)eKey]);
				return oValue;
			}
			internal void SetViewStateValue(EViewStateKeys eKey, object oValue)
			{
				this.SetViewStateValue(eKey.ToString(), oValue, c_aoDefautValues[(int)eKey]);
			}
			protected object GetViewStateValue(string sKey, object oDefValue)
			{
				
				// A missing entry, or one cleared to null by SetViewStateValue, returns the
				// supplied default.
				object oValue = this.ViewState[sKey];
				if(oValue == null)
					oValue = oDefValue;
				return oValue;
			}
			protected void SetViewStateValue(string sKey, object oValue, object oDefValue)
			{
				// A value equal to its default, or null, clears the entry instead of storing it.
				// For example, setting SelectedColor to "#FFFFFF" removes the key, and the getter
				// still returns "#FFFFFF". Equals compares boxed types, so the short properties
				// must pass short values to match.
				bool bDefValue = oValue != null && oValue.Equals(oDefValue);
				if(oValue != null && !bDefValue)
					this.ViewState[sKey] = oValue;
				else
					this.ViewState[sKey] = null;
		}
		#endregion

		#region IAutoFormat Members

		/// <summary>
		/// Created on first use and shared by every CSS override, the AutoFormat list and the CSS
		/// link lookup.
		/// </summary>
		internal ColorPickerAutoFormatImpl OwnAutoFormatImpl
		{
			get
			{
				if (m_mafAutoFormatImpl == null)
					m_mafAutoFormatImpl = new ColorPickerAutoFormatImpl(this);
				return m_mafAutoFormatImpl;
			}
		}
		string[] IAutoFormat.AutoFormats
		{
			// The AutoFormat setter checks new values against this list.
			get{ return this.OwnAutoFormatImpl.AutoFormats; }
		}

		string IAutoFormat.GetAutoFormatCSSLink(string sAutoFormat)
		{
			// RenderControlStyles asks for the stylesheet name of the current format through this
			// member.
			return this.OwnAutoFormatImpl.GetAutoFormatCSSLink(sAutoFormat);
		}
        bool IAutoFormat.HasItems
        {
            get
            {
                // Always reports that items exist.
                return true;
            }
        }

		Common.CommonAutoFormatBase IAutoFormat.GetCurrentAutoFormat()
		{
			// Gives callers through the interface the same current format object that the
			// rendering methods read their CSS class names from.
			return this.OwnAutoFormatImpl.GetCurrentAutoFormat();
		}

		internal bool UseAutoFormat
		{
			get 
			{
				// Any value other than "None" makes every CSS class come from the current
				// AutoFormat instead of the Css* properties.
				return this.AutoFormat != "None";
			}
		}
		#endregion

		#region private fields

		/// <summary>
		/// Recreated in each Render call and read by RenderColorPicker in that same call.
		/// </summary>
		private Panel PopupControlDiv;

		/// <summary>
		/// Backing field for the lazily created WebResourceManager.
		/// </summary>
		ColorPickerWebResourceManager m_colpkrWebResourceManager = null;

		/// <summary>
		/// Backing field for OwnAutoFormatImpl, filled on first access.
		/// </summary>
		ColorPickerAutoFormatImpl m_mafAutoFormatImpl = null;
		
		#endregion
		
		#region Event declarations
		
		/// <summary>
		/// Handlers of the ColorClick event
		/// </summary>
		ColorClickEventHandler eolrclk;
		
		/// <summary>
		/// Handlers for ColorChanged, combined and removed by the event's accessors and invoked by
		/// OnChange.
		/// </summary>
		private EventHandler eChangeHandler;
		
		#endregion
	}

}
