using System.Collections.Generic;

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// Represents a collection of the categories of a chart. Read-only.
    /// </summary>
    public interface IChartCategories : IParentApplication, System.Collections.Generic.ICollection<IChartCategory>, System.Collections.Generic.IEnumerable<IChartCategory>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Gets the category count.
        /// </summary>
        new int Count { get; }

        /// <summary>
        /// Gets the category with specified index by order.
        /// </summary>
        IChartCategory this[int index] { get; }

        /// <summary>
        /// Gets the category with specified name.
        /// </summary>
        IChartCategory this[string name] { get; }
    }
}
