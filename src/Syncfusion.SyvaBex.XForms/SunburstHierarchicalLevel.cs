using System.Collections.Generic;
using Xamarin.Forms;

namespace Syncfusion.SyvaBex.XForms
{
    /// <summary>
    /// Represents class to define the hierarchical information of the Sunburst chart.
    /// </summary>
    public class SunburstHierarchicalLevel : BindableObject
    {
        #region Properties


        /// <summary>
        /// Names of changed properties, after the "Initialized" entry; each name is recorded once.
        /// </summary>
        private List<string> PropertiesChanged { get; set; }


        
        internal object NativeObject { get; set; }

        #region GroupMemberPath Property
        /// <summary>  
        /// Identifies the <see cref="GroupMemberPath"/> dependency property.
        /// </summary>
        public static readonly BindableProperty GroupMemberPathProperty = BindableProperty.Create("GroupMemberPath", typeof(string), typeof(SyvaBex),
            null, BindingMode.Default, null, OnGroupMemberPathChanged,null,null);

        /// <summary>
        /// Gets or sets a value indicating the member path of the property in the item source. 
        /// </summary>
        /// <value>
        /// A string representing the member path of the property in the item source. The default value is null.
        /// </value>
        public string GroupMemberPath
        {
            // Null until set.
            get { return (string)GetValue(GroupMemberPathProperty); }
            set { SetValue(GroupMemberPathProperty, value); }
        }
        private static void OnGroupMemberPathChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((SunburstHierarchicalLevel)bindable).OnSfSunburstLevelPropertyChanged(GroupMemberPathProperty.PropertyName);
        }
        #endregion

      

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="SunburstHierarchicalLevel"/> class.
        /// </summary>
        public SunburstHierarchicalLevel()
        {
            // Seeded with "Initialized" so the Count check in the listener passes from the start.
            PropertiesChanged = new List<string>();
            PropertiesChanged.Add("Initialized");
        }

        #region Private Methods

        /// <summary>
        /// Listener function to all the property change events.
        /// </summary>
        /// <param name="propertyName"></param>
        internal void OnSfSunburstLevelPropertyChanged(string propertyName)
        {
            // Internal, so other types in this assembly can record names through this method too.
            // A name already present, including "Initialized", is skipped.
            if (PropertiesChanged.Count > 0 && !PropertiesChanged.Contains(propertyName))
                PropertiesChanged.Add(propertyName);
        }

        #endregion
    }
}
