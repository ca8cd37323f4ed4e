/*
 * Fluent builder that adds groups to a ribbon tab. Add creates a group, appends it to the tab's
 * Groups and makes it current. Text, ShowExpander and GroupDivision then configure that group, so
 * Add must come first, and GroupDivision hands the current group to a nested division builder.
 */
using System;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Class for Ribbon Tab Group
    /// </summary>
    public class RibbonGroupBuilder : IRibbonGroupBuilder, IRootRibbonGroupBuilder
    {
        #region Properties

        private RibbonGroup groupModel;

        private RibbonTab tabModel;
        #endregion

        #region Internal Properties

        /// <summary>
        /// Null until Add runs, and each Add replaces it with the newly appended group.
        /// </summary>
        internal RibbonGroup Model { get => groupModel; set => groupModel = value; }

        internal RibbonTab TabModel { get => tabModel; set => tabModel = value; }
        #endregion

        #region Constructor
        public RibbonGroupBuilder(RibbonTab tab)
        {
            this.TabModel = tab;
        }
        #endregion
        #region Interface Methods
        public IRibbonGroupBuilder Text(string text)
        {
            Model.Text = text;
            return this;
        }
        public IRibbonGroupBuilder ShowExpander(bool showExpander)
        {
            Model.ShowExpander = showExpander;
            return this;
        }
        public IRibbonGroupBuilder GroupDivision(Action<IRootRibbonGroupDivisionBuilder> groupDivision)
        {
            // Divisions built in the callback land in the current group's GroupDivision
            // collection.
            var model = new RibbonGroupDivisionBuilder(Model);
            groupDivision.Invoke(model);
            return this;
        }
        public IRibbonGroupBuilder Add()
        {
            var model = new RibbonGroup();
            Model = model;
            this.TabModel.Groups.Add(model);
            return this;
        }
        #endregion
    }
}
