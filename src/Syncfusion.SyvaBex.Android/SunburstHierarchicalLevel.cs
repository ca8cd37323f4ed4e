namespace Syncfusion.SyvaBex.Android
{
    /// <summary>
    /// One ring of the sunburst: the data items are grouped on this level by the value of the
    /// property named by <see cref="GroupMemberPath"/>.
    /// </summary>
    public class SunburstHierarchicalLevel
    {
        /// <summary>
        /// Gets or sets the name of the property whose value groups the items on this level.
        /// </summary>
        public string GroupMemberPath { get; set; }
    }
}
