using System;
using System.ComponentModel;
using System.Web.UI.Design;

using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.CalendarControl;
using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Utilities = Syncfusion.Web.UI.WebControls.Shared.Utilities;
using Syncfusion.Web.UI.WebControls.Shared.jQueryUIDialogControl;
using Common = Syncfusion.Web.UI.WebControls.Shared.Common;
using System.ComponentModel.Design;
using System.Web.UI.Design.WebControls;
using System.Drawing.Design;
using System.Collections;
using System.Runtime.Serialization;


namespace Syncfusion.Web.UI.WebControls.Shared
{
    /// <summary>
    ///  The jQueryUIDialog is used to display the content in modal dialog using jQuery.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The jQuery Dialog provides rich features for customization like close on escape, draggable, resizable similar to windows dialog.
    /// </para>
    /// <h4 class=""heading"">Design-Time</h4>
    /// <para>
    /// Content to be displayed in the jQuery Dialog could be accessed from DialogContent property.
    /// </para>
    /// </remarks>
    /// <example>
    /// This example demonstrates the simple usage of jQuery UI Dialog.
    /// <code>
    /// <![CDATA[<%@ Register assembly="Syncfusion.Shared.Web" namespace="Syncfusion.Web.UI.WebControls.Shared" tagPrefix="sf" %>
    /// <script  type=""text/javascript"">
    /// function saveBtnClick()
    /// {
    ///     alert ίἴaving…ng…g");
    ///     $find('<%=jQueryUIDialog1.ClientID %>').close();
    /// }</script>
    /// <sf:jQueryUIDialog ID=""jQueryUIDialog1"" runat=""server"">
    /// <DialogContent>
    ///     <p>Hello World</p>
    ///      <p>How could I help you..?</p>
    ///      <asp:Button runat="server" OnClientClick="javascript:return saveBtnClick();" ID="SaveBtn" Text="Save" />
    /// </DialogContent>
    /// </sf:jQueryUIDialog>
    /// ]]>
    /// </code>
    /// </example>
    [ToolboxData("<{0}:jQueryUIDialog id=jQueryUIDialog runat=\"server\"></{0}:jQueryUIDialog>")]
    [Designer(typeof(jQueryUIDialogControl.jQueryUIDialogDesigner)), Serializable()]
    [System.Drawing.ToolboxBitmap(typeof(Utilities), "ToolboxIcons.jQueryUIDialog.bmp")]
    public class jQueryUIDialog : ScriptControl, ISerializable, INamingContainer
    {
        /// <summary>
        /// Holds the instance of htmlgenerciccontrol.
        /// </summary>
        HtmlGenericControl _DialogContent;
        /// <summary>
        /// Holds the dialog position of string type.
        /// </summary>
        private String[] DialogPositions = new String[] { "right", "bottom" };

        /// <summary>
        /// Initilize all the properties.
        /// </summary>
        public jQueryUIDialog()
        {
            InitProps();
        }
        public jQueryUIDialog(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// Used to set the default values of properties.
        /// </summary>
        private void InitProps()
        {
            // Each value here equals the default passed to its setter, so SetViewState stores
            // nothing and the getters fall back to their own defaults.
            HeaderText = "Dialog";
            AutoOpen = true;
            CloseOnEsc = true;
            Draggable = true;
            Height = 300;
            MaxHeight = 400;
            MaxWidth = 400;
            MinHeight = 150;
            MinWidth = 150;
            Modal = false;
            Resizable = true;
            Width = 300;
            ZIndex = 1000;
            Show = DialogEffects.NoEffect;
            Hide = DialogEffects.NoEffect;
            EnablePostback = false;
            OnClientBeforeClose = null;
            OnClientDrag = null;
            OnClientDragStart = null;
            OnClientDragStop = null;
            OnClientFocus = null;
            OnClientOpen = null;
            OnClientResize = null;
            OnClientResizeStart = null;
            OnClientResizeStop = null;
        }


        /// <summary>
        /// Gets/sets the content displayed inside the dialog.
        /// </summary>
        [DefaultValue("Dialog")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Get/set text for the dialog header.")]
        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        [CategoryEx(CategoryExAttribute.ECategory.Appearance)]
        public HtmlGenericControl DialogContent
        {
            // Created lazily, so the content holder exists even when the markup gives no
            // DialogContent.
            get
            {
                if (_DialogContent == null)
                {
                    _DialogContent = new HtmlGenericControl();
                    _DialogContent.TagName = "div";
                }

                return _DialogContent;
            }
            set
            {
                _DialogContent = value;
                // Every assigned content control is rendered as a div, whatever tag it had before.
                _DialogContent.TagName = "div";
            }
        }
        /// <summary>
        /// Get/set text for the dialog header.
        /// </summary>
        [DefaultValue("Dialog")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Get/set text for the dialog header.")]
        [CategoryEx(CategoryExAttribute.ECategory.Appearance)]
        public string HeaderText
        {
            get { return (string)GetViewState("HeaderText", "Dialog"); }

            set { SetViewState("HeaderText", value, "Dialog"); }
        }

        /// <summary>
        /// Gets/Sets the dialog control to be opened automatically after the page load.
        /// </summary>
        [DefaultValue(true)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the dialog control to be opened automatically after the page load.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public bool AutoOpen
        {
            get { return (bool)GetViewState("AutoOpen", true); }

            set { SetViewState("AutoOpen", value, true); }
        }
        /// <summary>
        /// Gets/Sets whether the dialog control gets closed when the Escape key is pressed.
        /// </summary>
        [DefaultValue(true)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the dialog control to be opened automatically after the page load.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public bool CloseOnEsc
        {
            get { return (bool)GetViewState("CloseOnEsc", true); }

            set { SetViewState("CloseOnEsc", value, true); }
        }

        /// <summary>
        /// Gets/Sets the dialog control to be draggable.
        /// </summary>
        [DefaultValue(true)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the dialog control to be draggable.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public bool Draggable
        {
            get { return (bool)GetViewState("Draggable", true); }

            set { SetViewState("Draggable", value, true); }
        }

        /// <summary>
        /// Gets/Sets the dialog control as a modal dialog.(i.e)The underlying components of dialog are accessable or not.
        /// </summary>
        [DefaultValue(false)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the dialog control as a modal dialog.(i.e)The underlying components of dialog are accessable or not.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public bool Modal
        {
            get { return (bool)GetViewState("Modal", false); }

            set { SetViewState("Modal", value, false); }
        }

        /// <summary>
        /// Gets/Sets the dialog control to be resizable.
        /// </summary>
        [DefaultValue(true)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the dialog control to be resizable.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public bool Resizable
        {
            get { return (bool)GetViewState("Resizable", true); }

            set { SetViewState("Resizable", value, true); }
        }

        /// <summary>
        /// Gets/Sets the dialog control to be stacked over other dialog when set to true.
        /// </summary>
        [DefaultValue(true)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the dialog control to be stacked over other dialog when set to true.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public bool Stack
        {
            get { return (bool)GetViewState("Stack", true); }

            set { SetViewState("Stack", value, true); }
        }

        /// <summary>
        /// Gets/Sets the z-Index for the dialog control.
        /// </summary>
        [DefaultValue(1000)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the z-Index for the dialog control.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public int ZIndex
        {
            get { return (int)GetViewState("ZIndex", 1000); }

            set { SetViewState("ZIndex", value, 1000); }
        }

        /// <summary>
        /// Gets/Sets the width of the dialog control.
        /// </summary>
        [DefaultValue(300)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the width of the dialog control.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public override Unit Width
        {
            get
            {
                return base.Width;
            }
            set
            {
                base.Width = value;
            }
        }


        /// <summary>
        /// Gets/Sets the height of the dialog control.
        /// </summary>
        [DefaultValue(300)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the height of the dialog control.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public override Unit Height
        {
            get
            {
                return base.Height;
            }
            set
            {
                base.Height = value;
            }
        }
       
        /// <summary>
        /// Gets/Sets the minimum width of the dialog control.
        /// </summary>
        [DefaultValue(150)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the minimum width of the dialog control.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public Unit MinWidth
        {
            get { return (Unit)GetViewState("MinWidth",150); }

            set { SetViewState("MinWidth", value,150); }
        }


        /// <summary>
        /// Gets/Sets the minimum  height of the dialog control.
        /// </summary>
        [DefaultValue(150)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the minimum  height of the dialog control.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public Unit MinHeight
        {
            get { return (Unit)GetViewState("MinHeight",150); }

            set { SetViewState("MinHeight", value,150); }
        }

        /// <summary>
        /// Gets/Sets the maximum width of the dialog control.
        /// </summary>
        [DefaultValue(400)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the maximum width of the dialog control.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public Unit MaxWidth
        {
            get { return (Unit)GetViewState("MaxWidth",400); }

            set { SetViewState("MaxWidth", value,400); }
        }

        /// <summary>
        /// Gets/Sets the maximum height of the dialog control.
        /// </summary>
        [DefaultValue(400)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the maximum height of the dialog control.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public Unit MaxHeight
        {
            get { return (Unit)GetViewState("MaxHeight",400); }

            set { SetViewState("MaxHeight", value,400); }
        }

        /// <summary>
        /// Gets/Sets the effects to displayed when dialog control is shown.
        /// </summary>
        [DefaultValue(DialogEffects.NoEffect)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the effects to displayed when dialog control is shown.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public DialogEffects Show
        {
            get { return (DialogEffects)GetViewState("Show",DialogEffects.NoEffect); }

            set { SetViewState("Show", value,DialogEffects.NoEffect); }
        }

        /// <summary>
        /// Gets/Sets the effects to displayed when dialog control is hidden.
        /// </summary>
        [DefaultValue(DialogEffects.NoEffect)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the effects to displayed when dialog control is shown.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public DialogEffects Hide
        {
            get { return (DialogEffects)GetViewState("Hide",DialogEffects.NoEffect); }

            set { SetViewState("Hide", value, DialogEffects.NoEffect); }
        }

        /// <summary>
        /// Gets/Sets the position of dialog control .
        /// </summary>
        [DefaultValue(DialogPosition.Center)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the position of dialog control.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public DialogPosition DialogPosition
        {
            get { return (DialogPosition)GetViewState("DialogPosition",DialogPosition.Center); }

            set { SetViewState("DialogPosition", value,DialogPosition.Center); }
        }

        /// <summary>
        /// Gets/Sets the position of dialog control in pixels from top left.
        /// </summary>
        /// 
        public int[] PixelPosition
        {
            get
            {
                // The array is handed out directly, so a caller changing its elements changes the
                // position that gets sent to the client.
                return Pos;
            }
            set
            {
                Pos = value;
            }
        }
        [DefaultValue(DialogPosition.Center)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the position of dialog control in pixels from top left.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        private int[] Pos = new int[2];

        /// <summary>
        /// Gets/Sets the callback function to be triggered before the dialog get closed.
        /// </summary>
        [DefaultValue(null)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the callback function to be triggered before the dialog get closed.")]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        public String OnClientBeforeClose
        {
            get { return (String)GetViewState("OnClientBeforeClose", null); }

            set { SetViewState("OnClientBeforeClose", value, null); }
        }

        /// <summary>
        /// Gets/Sets the callback function to be triggered when the dialog gets opened.
        /// </summary>
        [DefaultValue(null)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the callback function to be triggered when the dialog gets opened.")]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        public String OnClientOpen
        {
            get { return (String)GetViewState("OnClientOpen", null); }

            set { SetViewState("OnClientOpen", value, null); }
        }

        /// <summary>
        /// Gets/Sets the callback function to be triggered when the dialog gains focus.
        /// </summary>
        [DefaultValue(null)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the callback function to be triggered when the dialog gains focus.")]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        public String OnClientFocus
        {
            get { return (String)GetViewState("OnClientFocus", null); }

            set { SetViewState("OnClientFocus", value, null); }
        }


        /// <summary>
        /// Gets/Sets the callback function to be triggered when the dialog starts dragging.
        /// </summary>
        [DefaultValue(null)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the callback function to be triggered when the dialog starts dragging.")]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        public String OnClientDragStart
        {
            get { return (String)GetViewState("OnClientDragStart", null); }

            set { SetViewState("OnClientDragStart", value, null); }
        }

        /// <summary>
        /// Gets/Sets the callback function to be triggered when the dialog gets dragged.
        /// </summary>
        [DefaultValue(null)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the callback function to be triggered when the dialog gets dragged.")]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        public String OnClientDrag
        {
            get { return (String)GetViewState("OnClientDrag", null); }

            set { SetViewState("OnClientDrag", value, null); }
        }


        /// <summary>
        /// Gets/Sets the callback function to be triggered when the dialog stops dragging..
        /// </summary>
        [DefaultValue(null)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the callback function to be triggered when the dialog stops dragging..")]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        public String OnClientDragStop
        {
            get { return (String)GetViewState("OnClientDragStop", null); }

            set { SetViewState("OnClientDragStop", value, null); }
        }

        /// <summary>
        /// Gets/Sets the callback function to be triggered when the dialog starts resizing.
        /// </summary>
        [DefaultValue(null)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the callback function to be triggered when the dialog gets resized.")]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        public String OnClientResizeStart
        {
            get { return (String)GetViewState("OnClientResizeStart", null); }

            set { SetViewState("OnClientResizeStart", value, null); }
        }


        /// <summary>
        /// Gets/Sets the callback function to be triggered when the dialog dialog is resizing.
        /// </summary>
        [DefaultValue(null)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the callback function to be triggered when the dialog dialog is resizing.")]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        public String OnClientResize
        {
            get { return (String)GetViewState("OnClientResize", null); }

            set { SetViewState("OnClientResize", value, null); }
        }

        /// <summary>
        /// Gets/Sets the callback function to be triggered when the dialog stops resizing.
        /// </summary>
        [DefaultValue(null)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the callback function to be triggered when the dialog stops resizing.")]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        public String OnClientResizeStop
        {
            get { return (String)GetViewState("OnClientResizeStop", null); }

            set { SetViewState("OnClientResizeStop", value, null); }
        }

        /// <summary>
        /// Gets/Sets the callback function to be triggered when the dialog gets closed.
        /// </summary>
        [DefaultValue(null)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the callback function to be triggered when the dialog gets closed.")]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        public String OnClientClose
        {
            get { return (String)GetViewState("OnClientClose", null); }

            set { SetViewState("OnClientClose", value, null); }
        }

        /// <summary>
        /// Gets/Sets the value to enable/disable the postbacks for the controls inside the jQuery Dialog
        /// </summary>
        [DefaultValue(false)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the value to enable/disable the postbacks for the controls inside the jQuery Dialog")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public bool EnablePostback
        {
            get { return (bool)GetViewState("EnablePostback", false); }

            set { SetViewState("EnablePostback", value, false); }
        }


        /// <summary>
        /// Gets the view state object.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="defValue"></param>
        /// <returns></returns>
        protected object GetViewState(string name, object defValue)
        {
            // A missing entry and one holding null both read as the default, which pairs with
            // SetViewState storing null for default values.
            object oView = ViewState[name];
            if (oView == null)
                return defValue;
            return oView;
        }


        /// <summary>
        /// Sets the view state.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="oValue"></param>
        /// <param name="defValue"></param>
        protected void SetViewState(string name, object oValue, object defValue)
        {
            // A null value leaves any stored entry as it is, so these setters cannot reset a
            // property to null.
            if (oValue != null)
            {
                // A value equal to the default is stored as null rather than written, which keeps
                // default settings out of the persisted view state. Equals is used rather than ==,
                // so a boxed 150 compared with a boxed 150 counts as equal.
                bool bValue = oValue.Equals(defValue);
                ViewState[name] = (bValue == true) ? null : oValue;
            }
        }

        /// <summary>
        /// Gets html text writer tag.
        /// </summary>
        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }


        /// <summary>
        /// Adds the dialog content as the child control.
        /// </summary>
        protected override void CreateChildControls()
        {
            // Clearing first keeps the content from being added twice if child controls are
            // created again.
            this.Controls.Clear();
            if (DialogContent != null)
            {
                this.Controls.Add(DialogContent);
            }
        }

        /// <summary>
        /// OnPreRender event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreRender(EventArgs e)
        {
            // jQuery is registered before jQuery UI, and both are registered before the base
            // pre-render runs.
            Syncfusion.Web.UI.WebControls.Shared.Common.WebResourceManager jqmanager = new Common.WebResourceManager(this.Page);
            jqmanager.RegisterJQueryScriptSet();
            jqmanager.RegisterJQueryUIScriptSet();
            base.OnPreRender(e);
        }

        /// <summary>
        /// Saves the view state.
        /// </summary>
        /// <returns></returns>
        protected override object SaveViewState()
        {
            // With view state on, the saved state is a two-element array: the base state, then a
            // serialized string of this control. LoadViewState depends on that exact shape.
            if (EnableViewState)
            {
                return new object[] { 
                    base.SaveViewState(), 
                    ViewStateCompressor.SerializeObject<jQueryUIDialog>(this) };
            }
            return base.SaveViewState();
        }

        /// <summary>
        /// Loads the view state.
        /// </summary>
        /// <param name="savedState"></param>
        protected override void LoadViewState(object savedState)
        {
            if (EnableViewState)
            {
                // Anything other than an object array is ignored here, so with view state on,
                // nothing is loaded from such a state.
                if (savedState != null && savedState is object[])
                {
                    object[] arr = (object[])savedState;
                    base.LoadViewState(arr[0]);
                    // The second slot is read back as a string, matching what SaveViewState stored
                    // there.
                    ViewStateCompressor.DeserializeObject<jQueryUIDialog>(arr[1].ToString());
                }
            }
            else
            {
                base.LoadViewState(savedState);
            }
        }

        #region core implementation
        /// <summary>
        /// Implements ISerializable; no data is written.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
        {
          
        }

        /// <summary>
        /// Gets the script descriptors for all the script control properties which has to be passed to the client.
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<ScriptDescriptor> GetScriptDescriptors()
        {
            // Describes the control to the client as a jQuery UI "dialog" attached to the element
            // with this control's ClientID.
            Syncfusion.jQuery.jQueryComponentDescriptor desc = new Syncfusion.jQuery.jQueryComponentDescriptor("dialog", this.ClientID);

            // An empty CssClass adds no class. A null one is not equal to "" and still reaches
            // AddClass.
            if (this.CssClass != "")
                desc.AddClass(this.CssClass);
            // The title is always sent. Every option below is sent only when it differs from its
            // server default, so the client's own defaults must match those server values.
            desc.AddProperty("title", this.HeaderText);
            if (!this.AutoOpen) desc.AddProperty("autoOpen", this.AutoOpen);
            if (!this.CloseOnEsc) desc.AddProperty("closeOnEscape", this.CloseOnEsc);
            if (!this.Draggable) desc.AddProperty("draggable", this.Draggable);
            // The int converts to a pixel Unit, so 300px is skipped while any other size, such as
            // 300%, is sent.
            if (this.Height != 300) desc.AddProperty("height", this.Height);
            if (this.MaxHeight != 400) desc.AddProperty("maxHeight", this.MaxHeight);
            if (this.MaxWidth != 400) desc.AddProperty("maxWidth", this.MaxWidth);
            if (this.MinHeight != 150) desc.AddProperty("minHeight", this.MinHeight);
            if (this.MinWidth != 150) desc.AddProperty("minWidth", this.MinWidth);
            if (this.Modal) desc.AddProperty("modal", this.Modal);
            if (!this.Resizable) desc.AddProperty("resizable", this.Resizable);
            if (!this.Stack) desc.AddProperty("stack", this.Stack);
            if (this.Width != 300) desc.AddProperty("width", this.Width);
            if (this.ZIndex != 1000) desc.AddProperty("zIndex", this.ZIndex);
            // The option is skipped when the effect's numeric value is zero. Otherwise the member
            // name is sent in lower case, so that name must match the effect name the client
            // expects.
            if (this.Show != 0) desc.AddProperty("show", this.Show.ToString().ToLower());
            if (this.Hide != 0) desc.AddProperty("hide", this.Hide.ToString().ToLower());
            if (this.EnablePostback) desc.AddProperty("enablepostback", this.EnablePostback);
            // The member with numeric value zero sends no position, leaving the position to the
            // client.
            if (this.DialogPosition != 0)
            {
                if (this.DialogPosition == DialogPosition.PixelPosition)
                {
                    // Sends the two-element pixel array as the position, left offset first and top
                    // offset second.
                    desc.AddProperty("position", this.PixelPosition);
                }
                else
                {
                    // These single-word positions go to the client as their lower-cased member
                    // names, for example Center becomes "center".
                    if (this.DialogPosition == DialogPosition.Bottom ||
                        this.DialogPosition == DialogPosition.Top ||
                        this.DialogPosition == DialogPosition.Left ||
                        this.DialogPosition == DialogPosition.Right ||
                        this.DialogPosition == DialogPosition.Center)
                        desc.AddProperty("position", this.DialogPosition.ToString().ToLower());
                    else if (this.DialogPosition == DialogPosition.BotomRight)
                    {
                        // Compound positions are sent as a two-element array, horizontal first and
                        // vertical second. The field array is shared between calls, but both slots
                        // are always overwritten before it is sent.
                        DialogPositions[0] = "right";
                        DialogPositions[1] = "bottom";
                        desc.AddProperty("position", this.DialogPositions);
                    }
                    else if (this.DialogPosition == DialogPosition.BottomCenter)
                    {
                        DialogPositions[0] = "center";
                        DialogPositions[1] = "bottom";
                        desc.AddProperty("position", this.DialogPositions);
                    }
                    else if (this.DialogPosition == DialogPosition.BottomLeft)
                    {
                        DialogPositions[0] = "left";
                        DialogPositions[1] = "bottom";
                        desc.AddProperty("position", this.DialogPositions);
                    }
                    else if (this.DialogPosition == DialogPosition.TopCenter)
                    {
                        DialogPositions[0] = "center";
                        DialogPositions[1] = "top";
                        desc.AddProperty("position", this.DialogPositions);
                    }
                    else if (this.DialogPosition == DialogPosition.TopLeft)
                    {
                        DialogPositions[0] = "left";
                        DialogPositions[1] = "top";
                        desc.AddProperty("position", this.DialogPositions);
                    }
                    else if (this.DialogPosition == DialogPosition.TopRight)
                    {
                        DialogPositions[0] = "right";
                        DialogPositions[1] = "top";
                        desc.AddProperty("position", this.DialogPositions);
                    }
                    else if (this.DialogPosition == DialogPosition.MiddleCenter)
                    {
                        DialogPositions[0] = "center";
                        DialogPositions[1] = "center";
                        desc.AddProperty("position", this.DialogPositions);
                    }
                    else if (this.DialogPosition == DialogPosition.MiddleLeft)
                    {
                        DialogPositions[0] = "left";
                        DialogPositions[1] = "center";
                        desc.AddProperty("position", this.DialogPositions);
                    }
                    else if (this.DialogPosition == DialogPosition.MiddleRight)
                    {
                        DialogPositions[0] = "right";
                        DialogPositions[1] = "center";
                        desc.AddProperty("position", this.DialogPositions);
                    }
                }
            }
            // Only null skips a handler. An empty string is still added as an event.
            if (this.OnClientBeforeClose != null)
                desc.AddEvent("beforeclose", this.OnClientBeforeClose);
            if (this.OnClientClose != null)
                desc.AddEvent("close", this.OnClientClose);
            if (this.OnClientDrag != null)
                desc.AddEvent("drag", this.OnClientDrag);
            if (this.OnClientDragStart != null)
                desc.AddEvent("dragStart", this.OnClientDragStart);
            if (this.OnClientDragStop != null)
                desc.AddEvent("dragStop", this.OnClientDragStop);
            if (this.OnClientFocus != null)
                desc.AddEvent("focus", this.OnClientFocus);
            if (this.OnClientOpen != null)
                desc.AddEvent("open", this.OnClientOpen);
            if (this.OnClientResize != null)
                desc.AddEvent("resize", this.OnClientResize);
            if (this.OnClientResizeStart != null)
                desc.AddEvent("resizeStart", this.OnClientResizeStart);
            if (this.OnClientResizeStop != null)
                desc.AddEvent("resizeStop", this.OnClientResizeStop);
            yield return desc;
        }
        /// <summary>
        /// Gets the script reference for the other script files of control which are to be emitted in the page.
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<ScriptReference> GetScriptReferences()
        {
            // No script file is referenced from here (none at all: the page's script manager takes no
            // empty reference); OnPreRender registers jQuery and jQuery UI instead.
            yield break;
        }
        #endregion

    }
}
