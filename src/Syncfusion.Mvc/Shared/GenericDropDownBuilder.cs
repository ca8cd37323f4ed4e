using Syncfusion.Mvc.Tools;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.ObjectModel;


namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Builder class for GenericDropDown
    /// </summary>
    public class GenericDropDownBuilder : IGenericDropDownBuilder
    {
        #region Properties

        /// <summary>
        /// Gets or sets the instance of the GenericDropDown
        /// </summary>
        /// <value>The instance of the GenericDropDown class with the properties set.</value>
        public GenericDropDownModel Model { get; set; }

        /// <summary>
        /// Gets the Html helper
        /// </summary>
        private HtmlHelper htmlHelper { get; set; }
        /// <summary>
        /// Gets the Html attributes
        /// </summary>
        private IDictionary<String, object> htmlAttributes { get; set; }
        /// <summary>
        /// Gets the Name of the control
        /// </summary>
        private string Name { get; set; }
        /// <summary>
        /// Gets content id
        /// </summary>
        private string contentId { get; set; }
         #endregion

        #region Constructor

        /// <summary>
        /// GenericDropDownBuilder class Constructor
        /// </summary>
        /// <param name="name">GenericDropDown's Id.</param>
        /// <param name="htmlAttributes">The Html attributes</param>
        /// <param name="htmlHelper">An object of HtmlHelper.</param>
        public GenericDropDownBuilder(string name, IDictionary<String, object> htmlAttributes, HtmlHelper htmlHelper)
        {
            // The name is kept both as the element id for rendering and as the key used to look up
            // an existing model in view data.
            this.Name = name;
            this.htmlHelper = htmlHelper;
            this.htmlAttributes = htmlAttributes;
            // ViewData.Eval searches view data and the view model by this name, so a controller
            // can preset the control by storing a GenericDropDownModel under the same key.
            var value = htmlHelper.ViewData.Eval(name);

            // Use the view data value as the model when it is a GenericDropDownModel; otherwise start with a new model.
            if (value != null && value is GenericDropDownModel)
                this.Model = value as GenericDropDownModel;
            else
                this.Model = new GenericDropDownModel();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Set the GenericDropDown TargetContentId property
        /// </summary>
        /// <param name="contentId">TargetContent id of the popup</param>
        /// <returns>Returns the IGenericDropDownBuilder interface</returns>
        public IGenericDropDownBuilder TargetContentId(string contentId)
        {
            // The popup can show the element with this id; the direct-model extension requires
            // this id, a data source or items before it renders.
            Model.TargetContentId = contentId;
            return this;
        }
        /// <summary>
        /// Set the GenericDropDown Width.
        /// </summary>
        /// <param name="width">Width of the GenericDropDown</param>
        /// <returns>Returns the IGenericDropDownBuilder interface.</returns>
        public IGenericDropDownBuilder Width(Unit width)
        {
            Model.Width = width;
            return this;
        }
        /// <summary>
        /// Set the GenericDropDown PopupPanelWidth.
        /// </summary>
        /// <param name="popupPanelWidth">PopupPanelWidth of the GenericDropDown</param>
        /// <returns>Returns the IGenericDropDownBuilder interface.</returns>
        public IGenericDropDownBuilder PopupPanelWidth(Unit popupPanelWidth)
        {
            Model.PopupPanelWidth = popupPanelWidth;
            return this;
        }

        /// <summary>
        /// Set the GenericDropDown PopupPanelHeight.
        /// </summary>
        /// <param name="popupPanelHeight">PopupPanelHeight of the GenericDropDown</param>
        /// <returns>Returns the IGenericDropDownBuilder interface.</returns>
        public IGenericDropDownBuilder PopupPanelHeight(Unit popupPanelHeight)
        {
            Model.PopupPanelHeight = popupPanelHeight;
            return this;
        }
        /// <summary>
        /// Set the GenericDropDown TextControl Text.
        /// </summary>
        /// <param name="text">TextControl Text of the GenericDropDown</param>
        /// <returns>Returns the IGenericDropDownBuilder interface.</returns>
        public IGenericDropDownBuilder Text(string text)
        {
            Model.Text = text;
            return this;
        }
        /// <summary>
        /// Set the GenericDropDown  InitiallyPopupShown.
        /// </summary>
        /// <param name="autoPopupShown">InitiallyPopupShown of the GenericDropDown</param>
        /// <returns>Returns the IGenericDropDownBuilder interface.</returns>
        public IGenericDropDownBuilder InitiallyPopupShown(bool autoPopupShown)
        {
            Model.InitiallyPopupShown = autoPopupShown;
            return this;
        }

        /// <summary>
        /// Set the GenericDropDown  AllowTextEdit.
        /// </summary>
        /// <param name="allowEdit">AllowTextEdit of the GenericDropDown</param>
        /// <returns>Returns the IGenericDropDownBuilder interface.</returns>
        public IGenericDropDownBuilder AllowTextEdit(bool allowEdit)
        {
            Model.AllowTextEdit = allowEdit;
            return this;
        }

        /// <summary>
        /// Set the GenericDropDown  AllowMultipleSelection.
        /// </summary>
        /// <param name="allowMultipleSelection">AllowMultipleSelection of the GenericDropDown</param>
        /// <returns>Returns the IGenericDropDownBuilder interface.</returns>
        public IGenericDropDownBuilder AllowMultipleSelection(bool allowMultipleSelection)
        {
            Model.AllowMultipleSelection = allowMultipleSelection;
            return this;
        }

        /// <summary>
        /// Set the GenericDropDown CustomCSS.
        /// </summary>
        /// <param name="cssClass">CustomCSS of the GenericDropDown</param>
        /// <returns>Returns the IGenericDropDownBuilder interface.</returns>
        public IGenericDropDownBuilder CustomCSS(string cssClass)
        {
            Model.CustomCSS = cssClass;
            return this;
        }
        /// <summary>
        /// Set the GenericDropDown AutoFormat.
        /// </summary>
        /// <param name="skin">AutoFormat of the GenericDropDown</param>
        /// <returns>Returns the IGenericDropDownBuilder interface.</returns>
        public IGenericDropDownBuilder AutoFormat(Skins skin)
        {
            Model.AutoFormat = skin;
            return this;
        }
        /// <summary>
        /// Set the GenericDropDown PopupDirection.
        /// </summary>
        /// <param name="popupDirection">PopupDirection of the GenericDropDown</param>
        /// <returns>Returns the IGenericDropDownBuilder interface.</returns>
        public IGenericDropDownBuilder PopupDirection(GenericDropDownPopupDirection popupDirection)
        {
            Model.PopupDirection = popupDirection;
            return this;
        }

        /// <summary>
        /// Set the GenericDropDown PopupHorizontalDistance.
        /// </summary>
        /// <param name="popupHorizontalDistance">PopupHorizontalDistance of the GenericDropDown</param>
        /// <returns>Returns the IGenericDropDownBuilder interface.</returns>
        public IGenericDropDownBuilder PopupHorizontalDistance(GenericDropDownPopupHorizontalDistance popupHorizontalDistance)
        {
            Model.PopupHorizontalDistance = popupHorizontalDistance;
            return this;
        }
        /// <summary>
        /// Set the GenericDropDown PopupContentsAlignment.
        /// </summary>
        /// <param name="popupContentsAlignment">PopupContentsAlignment of the GenericDropDown</param>
        /// <returns>Returns the IGenericDropDownBuilder interface.</returns>
        public IGenericDropDownBuilder PopupContentsAlignment(GenericDropDownPopupContentsAlignment popupContentsAlignment)
        {
            Model.PopupContentsAlignment = popupContentsAlignment;
            return this;
        }
        /// <summary>
        /// Set the GenericDropDown RightToLeft.
        /// </summary>
        /// <param name="RTL">RightToLeft of the GenericDropDown</param>
        /// <returns>Returns the IGenericDropDownBuilder interface.</returns>
        public IGenericDropDownBuilder RightToLeft(bool RTL)
        {
            Model.RightToLeft = RTL;
            return this;
        }

        /// <summary>
        /// Set the GenericDropDown ClientSideOnClick Event.
        /// </summary>
        /// <param name="onClickHandler">ClientSideOnClick Event handler of the GenericDropDown</param>
        /// <returns>Returns the IGenericDropDownBuilder interface.</returns>
        public IGenericDropDownBuilder ClientSideOnClick(string onClickHandler)
        {
            Model.ClientSideOnClick = onClickHandler;
            return this;
        }

        /// <summary>
        /// Set the GenericDropDown ClientSideOnLoaded Event.
        /// </summary>
        /// <param name="onLoadedHandler">ClientSideOnLoaded Event handler of the GenericDropDown</param>
        /// <returns>Returns the IGenericDropDownBuilder interface.</returns>
        public IGenericDropDownBuilder ClientSideOnLoaded(string onLoadedHandler)
        {
            Model.ClientSideOnLoaded = onLoadedHandler;
            return this;
        }
        /// <summary>
        /// Set the GenericDropDown ClientSideOnTextChanged Event.
        /// </summary>
        /// <param name="onTextChangedHandler">ClientSideOnTextChanged Event handler of the GenericDropDown</param>
        /// <returns>Returns the IGenericDropDownBuilder interface.</returns>
        public IGenericDropDownBuilder ClientSideOnTextChanged(string onTextChangedHandler)
        {
            Model.ClientSideOnTextChanged = onTextChangedHandler;
            return this;
        }

        /// <summary>
        /// Set the GenericDropDown ClientSideOnPopupShown Event.
        /// </summary>
        /// <param name="onPopupShownHandler">ClientSideOnPopupShown Event handler of the GenericDropDown</param>
        /// <returns>Returns the IGenericDropDownBuilder interface.</returns>
        public IGenericDropDownBuilder ClientSideOnPopupShown(string onPopupShownHandler)
        {
            Model.ClientSideOnPopupShown = onPopupShownHandler;
            return this;
        }

        /// <summary>
        /// Set the GenericDropDown ClientSideOnBeforePopupShown Event.
        /// </summary>
        /// <param name="onBeforePopupShownHandler">ClientSideOnBeforePopupShown Event handler of the GenericDropDown</param>
        /// <returns>Returns the IGenericDropDownBuilder interface.</returns>
        public IGenericDropDownBuilder ClientSideOnBeforePopupShown(string onBeforePopupShownHandler)
        {
            Model.ClientSideOnBeforePopupShown = onBeforePopupShownHandler;
            return this;
        }

        /// <summary>
        /// Set the GenericDropDown ClientSideOnPopupHidden Event.
        /// </summary>
        /// <param name="onPopupHiddenHandler">ClientSideOnPopupHidden Event handler of the GenericDropDown</param>
        /// <returns>Returns the IGenericDropDownBuilder interface.</returns>
        public IGenericDropDownBuilder ClientSideOnPopupHidden(string onPopupHiddenHandler)
        {
            Model.ClientSideOnPopupHidden = onPopupHiddenHandler;
            return this;
        }

        /// <summary>
        /// Set the Data source to the GenericDropDown.
        /// </summary>
        /// <param name="data">Data source for the GenericDropDownItems</param>
        /// <returns>Returns the IGenericDropDownBuilder interface</returns>
        public IGenericDropDownBuilder DataSource(IEnumerable data)
        {
            // Any IEnumerable is accepted here; the items are read from it only when the control
            // renders, not when this is set.
            Model.DataSource = data;
            return this;
        }

        /// <summary>
        /// Binds field values based on the collection.
        /// </summary>
        /// <param name="fields">Collection of fields to be bound</param>
        public IGenericDropDownBuilder BindTo(Action<IBaseFieldsMapper> fields)
        {

            // The mapper writes field mappings straight into Model.BaseModel, so the callback's
            // settings take effect without anything being assigned back.
            var _fields = new BaseFieldsMapper(Model.BaseModel);

            // The callback runs at once, so the mappings are fixed as soon as BindTo returns.
            fields(_fields);

            return this;

        }

        /// <summary>
        /// Add items to list
        /// </summary>
        /// <param name="items">Collection of items</param>
        public IGenericDropDownBuilder Items(Action<BaseItemAdder> items)
        {
            // A new list replaces any earlier items, so calling Items twice keeps only the last
            // set, and items from a view data model are dropped too.
            Model.ItemsCollection = new List<BaseItem>();

            // The adder appends into the list now held by the model, so the items appear without
            // being copied back.
            BaseItemAdder builder = new BaseItemAdder(Model.ItemsCollection);

            items(builder);

            return this; ;
        }

        /// <summary>
        /// Rendering GenericDropDown.
        /// </summary>
        public void Render()
        {
            // Rendering reads the model as it is now, so every chained setter must be called
            // before Render or ToString.
            GenericDropDown GenericDropDownProperties = new GenericDropDown(Name, Model, htmlAttributes, htmlHelper);
            string rendered = string.Empty;
            // On an AJAX request the page script manager never runs, so the collected client
            // scripts are appended right after the markup.
            if (htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())
                rendered = GenericDropDownProperties.RenderControl() + htmlHelper.Syncfusion().ScriptManager().GetRenderScript();
            else
                rendered = GenericDropDownProperties.RenderControl();

            // The markup goes straight to the view output instead of being returned, so the result
            // of this call never needs to be emitted.
            StringHelper.WriteTo(htmlHelper, rendered);

        }
        /// <summary>
        /// Converting into String type.
        /// </summary>
        /// <value>Converting the values to string type.</value>
        public override string ToString()
        {
            // The markup is written to the view writer while this runs, and returning null makes
            // the view's own output of the builder empty, so the control appears only once.
            Render();
            return null;
        }
        #endregion
    }
}
