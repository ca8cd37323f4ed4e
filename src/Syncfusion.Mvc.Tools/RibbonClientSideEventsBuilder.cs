namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Stores client-side handler strings on the ribbon model. Each method overwrites the value an
    /// earlier call set for the same event.
    /// </summary>
    public class RibbonClientSideEventsBuilder
    {
        #region Private Members
        private RibbonModel m_model = null;

        #endregion

        #region Constructors
        /// <summary>
        /// Keeps the caller's model reference, so values set here show in the ribbon rendered from
        /// that model. The model must not be null, since every method writes to it.
        /// </summary>
        public RibbonClientSideEventsBuilder(RibbonModel model)
        {
            this.m_model = model;
        }
        #endregion

        #region Defined functions
        /// <summary>
        /// Triggers while widget is loaded
        /// </summary>
        /// <param name="onLoad"></param>
        /// <returns></returns>
        public RibbonClientSideEventsBuilder OnLoad(string onLoad)
        {
            // Stored as given with no check. A null or empty string replaces any earlier handler.
            m_model.OnLoad = onLoad;
            return this;
        }

        /// <summary>
        /// Triggers while ribbon widget is clicked
        /// </summary>
        /// <param name="onItemClick"></param>
        /// <returns></returns>
        public RibbonClientSideEventsBuilder OnTabClick(string onItemClick)
        {
            m_model.OnTabClick = onItemClick;
            return this;
        }

        /// <summary>
        /// Triggers while tab Changed
        /// </summary>
        /// <param name="OnChanged"></param>
        /// <returns></returns>
        public RibbonClientSideEventsBuilder OnTabChanged(string OnChanged)
        {
            m_model.OnTabChanged = OnChanged;
            return this;
        }

        /// <summary>
        /// Triggers while Help button is clicked
        /// </summary>
        /// <param name="OnClick"></param>
        /// <returns></returns>
        public RibbonClientSideEventsBuilder OnHelpButtonClick(string OnClick)
        {
            m_model.OnHelpButtonClick = OnClick;
            return this;
        }

        /// <summary>
        /// Triggers while Toggle button is clicked
        /// </summary>
        /// <param name="OnToggleClick"></param>
        /// <returns></returns>
        public RibbonClientSideEventsBuilder OnToggleButtonClick(string OnToggleClick)
        {
            m_model.OnToggleButtonClick = OnToggleClick;
            return this;
        }

        /// <summary>
        /// Triggers while Application Menu item is clicked
        /// </summary>
        /// <param name="onMenuItemClick"></param>
        /// <returns></returns>
        public RibbonClientSideEventsBuilder OnMenuItemClick(string onMenuItemClick)
        {
            m_model.OnMenuItemClick = onMenuItemClick;
            return this;
        }

        /// <summary>
        /// Triggers whiel backstage page item is clicked
        /// </summary>
        /// <param name="onItemClick"></param>
        /// <returns></returns>
        public RibbonClientSideEventsBuilder OnBackStageItemClick(string onItemClick)
        {
            m_model.OnBackStageItemClick = onItemClick;
            return this;
        }

        /// <summary>
        /// Triggers while expander is clicked
        /// </summary>
        /// <param name="OnExpanderClick"></param>
        /// <returns></returns>
        public RibbonClientSideEventsBuilder OnExpanderClick(string OnExpanderClick)
        {
            m_model.OnExpanderClick = OnExpanderClick;
            return this;
        }

        #endregion

    }
}
