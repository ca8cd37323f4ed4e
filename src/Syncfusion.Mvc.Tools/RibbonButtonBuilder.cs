using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Mvc.Shared;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Class for Ribbon Tab Button
    /// </summary>
    public class RibbonButtonBuilder : IRibbonButtonBuilder, IRootRibbonButtonBuilder
    {
        #region Properties

        /// <summary>
        /// Division that new buttons are added to. The parameterless constructor leaves it null, so
        /// Add needs a builder made with a division.
        /// </summary>
        private RibbonGroupDivision divisionModel;

        private RibbonButton buttonModel;
        #endregion
        #region Internal Properties
        internal RibbonGroupDivision ButtModel { get => divisionModel; set => divisionModel = value; }

        /// <summary>
        /// Button the setters modify. It is null until Add runs and replaced by each later Add, so
        /// setters act on the last added button.
        /// </summary>
        internal RibbonButton Model { get => buttonModel; set => buttonModel = value; }
        #endregion

        /// <summary>
        /// Add New RibbonButton to its groupdivision
        /// </summary>
        /// <returns></returns>
        public IRibbonButtonBuilder Add()
        {
            var model = new RibbonButton();

            this.Model = model;

            // Appended in call order to the division's Buttons.
            ButtModel.Buttons.Add(model);
            return this;
        }

        #region Constructors
        /// <summary>
        /// Keeps the caller's division reference, so buttons added here appear in that division.
        /// </summary>
        public RibbonButtonBuilder(RibbonGroupDivision division)
        {
            ButtModel = division;
        }
        /// <summary>
        /// Default Constructor
        /// </summary>
        public RibbonButtonBuilder()
        {
        }
        #endregion
        #region Interface Methods

        /// <summary>
        /// Sets the RibbonButton Id
        /// </summary>
        /// <param name="ControlId"></param>
        /// <returns></returns>
        public IRibbonButtonBuilder Id(string ControlId)
        {
            Model.Id = ControlId;
            return this;
        }

        /// <summary>
        /// Sets the RibbonButton Text
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public IRibbonButtonBuilder Text(string text)
        {
            Model.Text = text;
            return this;
        }

        /// <summary>
        /// Sets the Ribbon Button Height
        /// </summary>
        /// <param name="height"></param>
        /// <returns></returns>
        public IRibbonButtonBuilder Height(Unit height)
        {
            Model.Height = height;
            return this;
        }

        /// <summary>
        /// Sets the Ribbon Button Width
        /// </summary>
        /// <param name="width"></param>
        /// <returns></returns>
        public IRibbonButtonBuilder Width(Unit width)
        {
            Model.Width = width;
            return this;
        }

        /// <summary>
        /// Sets the ImageUrl for RibbonButton
        /// </summary>
        /// <param name="imageurl"></param>
        /// <returns></returns>
        public IRibbonButtonBuilder ImageUrl(string imageurl)
        {
            Model.ImageUrl = imageurl;
            return this;
        }

        /// <summary>
        /// Sets the Ribbon Button Image Position
        /// </summary>
        /// <param name="imageposition"></param>
        /// <returns></returns>
        public IRibbonButtonBuilder ImagePosition(ImagePositions imageposition)
        {
            // Overrides the Top default set in the RibbonButton constructor.
            Model.ImagePosition = imageposition;
            return this;
        }

        /// <summary>
        /// Sets the Arrow Image Position
        /// </summary>
        /// <param name="arrowposition"></param>
        /// <returns></returns>
        public IRibbonButtonBuilder ArrowPosition(ArrowPositions arrowposition)
        {
            Model.ArrowPosition = arrowposition;
            return this;
        }

        /// <summary>
        /// sets the Ribbon button enable or Disabled
        /// </summary>
        /// <param name="enabled"></param>
        /// <returns></returns>
        public IRibbonButtonBuilder Enable(bool enabled)
        {
            Model.Enable = enabled;
            return this;
        }

        /// <summary>
        /// Sets the client side event for on click
        /// </summary>
        /// <param name="clickHandler"></param>
        /// <returns></returns>
        public IRibbonButtonBuilder ClientSideOnClick(string clickHandler)
        {
            Model.ClientSideOnClick = clickHandler;
            return this;
        }

        /// <summary>
        /// Client side event for on load
        /// </summary>
        /// <param name="onLoadHandler"></param>
        /// <returns></returns>
        public IRibbonButtonBuilder ClientSideOnLoad(string onLoadHandler)
        {
            Model.ClientSideOnLoad = onLoadHandler;
            return this;
        }


        /// <summary>
        /// Sets the CSS for Sprite Image
        /// </summary>
        /// <param name="spriteCss"></param>
        /// <returns></returns>
        public IRibbonButtonBuilder SpriteCss(string spriteCss)
        {
            Model.SpriteCss = spriteCss;
            return this;
        }
        
        /// <summary>
        /// Set button styles for Ribbon Buttons
        /// </summary>
        /// <param name="style"></param>
        /// <returns></returns>
        public IRibbonButtonBuilder ButtonStyle(ButtonStyles style)
        {
            // Overrides the Normal default set in the RibbonButton constructor.
            Model.ButtonStyle = style;
            return this;
        }

        /// <summary>
        /// Sets the Dropdown items to RibbonButton
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public IRibbonButtonBuilder Items(Action<BaseItemAdder> items)
        {
            // Starts a fresh list on each call, so drop-down items from an earlier Items call on
            // this button are dropped.
            Model.ItemsCollection = new List<BaseItem>();

            var model = new BaseItemAdder(this.Model.ItemsCollection);
            items.Invoke(model);
            return this;
        }

        #endregion
    }
}
