using System.Collections.ObjectModel;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// This class holds the common collection of Ribbon contexts.
    /// </summary>
    public class RibbonTabContextCollection : ObservableCollection<RibbonTabContext>
    {
    }

    /// <summary>
    /// This type holds the tabs used in the ribbon. 
    /// </summary>
    public class RibbonTabCollection : ObservableCollection<RibbonTab>
    {
    }

    /// <summary>
    /// This class holds the group collection of the ribbon.  
    /// </summary>
    public class RibbonGroupCollection : ObservableCollection<RibbonGroup>
    {
    }

    /// <summary>
    /// This class holds the splitter present in the group.  
    /// </summary>
    public class RibbonGroupDivisionCollection : ObservableCollection<RibbonGroupDivision>
    {
    }

    /// <summary>
    /// This class handles the collection of ribbon buttons
    /// </summary>
    public class RibbonButtonCollection : ObservableCollection<RibbonButton>
    {
    }

    /// <summary>
    /// This class is to find the Container of Application Menu
    /// </summary>
    public class ApplicationMenuCollection : ObservableCollection<RibbonApplicationMenu>
    {
    }
    /// <summary>
    /// This class is to find the collection of Application Menu
    /// </summary>
    public class ApplicationMenuItemCollection : ObservableCollection<ApplicationMenuItem>
    {
    }

    /// <summary>
    /// This class is to find the Container of BackStage Page
    /// </summary>
    public class BackStagePageCollection : ObservableCollection<RibbonBackStage>
    {
    }

    /// <summary>
    /// Data for one backstage page; the builder fills it one field at a time.
    /// </summary>
    public class RibbonBackStage
    {
        /// <summary>
        /// Gets or sets a value indicating the text of the backstage.
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// Gets or sets a value indicating the name of the backstage.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the partial view of the backstage.
        /// </summary>
        public string PartialView { get; set; }
    }

    /// <summary>
    /// Each chain must start with Add. Text, Name and PartialView write to the page made by the
    /// latest Add; before any Add, Model is null and they throw NullReferenceException.
    /// </summary>
    public class BackStagePageBuilder : IRootBackStagePageBuilder, IRibbonBackStagePageBuilder
    {
        internal RibbonBackStage Model { get; set; }
        internal RibbonModel RibbonModel { get; set; }
        /// <summary>
        /// Model stays null here; only Add sets it.
        /// </summary>
        public BackStagePageBuilder(RibbonModel model)
        {
            this.RibbonModel = model;
        }

        #region Interface implementation.
        /// <summary>
        /// Sets the text of the current backstage page
        /// </summary>
        /// <returns>returns the current instance</returns>
        public IRibbonBackStagePageBuilder Text(string text)
        {
            Model.Text = text;
            return this;
        }

        /// <summary>
        /// Sets the name of the current backstage page
        /// </summary>
        /// <returns>returns the current instance</returns>
        public IRibbonBackStagePageBuilder Name(string name)
        {
            Model.Name = name;
            return this;
        }

        /// <summary>
        /// Sets the partial view
        /// </summary>
        /// <returns>returns the current instance</returns>
        public IRibbonBackStagePageBuilder PartialView(string partialView)
        {
            Model.PartialView = partialView;
            return this;
        }

        /// <summary>
        /// Adds a new backstage page to the ribbon
        /// </summary>
        /// <returns>returns the current instance</returns>
        public IRibbonBackStagePageBuilder Add()
        {
            // The page is put into the ribbon's list before its fields are set, so later setters
            // change that same listed object. Add does not check for duplicate names, and it needs
            // RibbonModel.BackStagePage to be non-null.
            RibbonBackStage backstage = new RibbonBackStage();
            this.Model = backstage;
            this.RibbonModel.BackStagePage.Add(backstage);
            return this;
        }
        #endregion
    }
}
