/*
 * Fluent builder that adds divisions to a ribbon group. Add creates a division, appends it to the
 * group's GroupDivision collection and makes it current. Text, RibbonButton and both
 * ContentTemplate overloads then work on that current division, so Add must be called first.
 */
using System;
using System.Web.Script.Serialization;

namespace Syncfusion.Mvc.Tools
{
    public class RibbonGroupDivisionBuilder : IRootRibbonGroupDivisionBuilder, IRibbonGroupDivisionBuilder
    {
        #region Properties

        private RibbonGroup groupModel;

        private RibbonGroupDivision divisionModel;
        #endregion

        #region Internal Properties
        internal RibbonGroup GroupModel { get => groupModel; set => groupModel = value; }

        /// <summary>
        /// Null until Add runs, then the most recently appended division.
        /// </summary>
        internal RibbonGroupDivision Model { get => divisionModel; set => divisionModel = value; }
        #endregion

        #region Constructors
        public RibbonGroupDivisionBuilder(RibbonGroup group)
        {
            GroupModel = group;
        }
        #endregion

        #region Interface Methods
        public IRibbonGroupDivisionBuilder Text(string text)
        {
            Model.Text = text;
            return this;
        }
        public IRibbonGroupDivisionBuilder RibbonButton(Action<IRootRibbonButtonBuilder> button)
        {
            // The button builder is bound to the current division, so buttons it adds go into that
            // division's Buttons. Without a prior Add it is bound to null, and a null callback
            // skips building entirely.
            var model = new RibbonButtonBuilder(Model);
            if(button!=null)
                button.Invoke(model);
            return this;
        }

        /// <summary>
        /// Sets a content template
        /// </summary>
        /// <param name="contentTemplate"></param>
        /// <returns></returns>
        public IRibbonGroupDivisionBuilder ContentTemplate(Action contentTemplate)
        {
            Model.ContentTemplate = contentTemplate;
            return this;
        }

        /// <summary>
        /// Sets a content template for Razor engine
        /// </summary>
        /// <param name="razorContentTemplate"></param>
        /// <returns></returns>
        public IRibbonGroupDivisionBuilder ContentTemplate(Func<object, object> razorContentTemplate)
        {
            // The compiler picks this overload for a Func<object, object> argument and the other
            // for a parameterless Action. Both set the same builder delegate on the division, so
            // the later call wins.
            Model.RazorContentTemplate = razorContentTemplate;
            return this;
        }
        #endregion

        public IRibbonGroupDivisionBuilder Add()
        {
            var model = new RibbonGroupDivision();

            Model = model;
            GroupModel.GroupDivision.Add(model);
            return this;
        }
    }
}
