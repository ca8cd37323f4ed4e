using System.Collections.Generic;

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// Represents the collection of graphical objects, attached to the chart.
    /// </summary>
    public interface IChartShapes : System.Collections.IEnumerable, IParentApplication {
        /// <summary>
        /// Gets the count of <see cref="T:Syncfusion.XlsIO.IChartShape">chart shape</see> in the collection.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Returns a <see cref="T:Syncfusion.XlsIO.IChartShape">chart shape</see> from the collection with specified index.
        /// </summary>
        /// <param name="index">Zero-based index of the chart shape to return.</param>
        /// <returns>The <see cref="T:Syncfusion.XlsIO.IChartShape">chart shape</see>.</returns>
        IChartShape this[int index] { get; }

        /// <summary>
        /// Returns a <see cref="T:Syncfusion.XlsIO.IChartShape">chart shape</see> from the collection with specified name.
        /// </summary>
        /// <param name="name">The name of the chart shape to return.</param>
        /// <returns>The <see cref="T:Syncfusion.XlsIO.IChartShape">chart shape</see>.</returns>
        IChartShape this[string name] { get; }

        /// <summary>
        /// Adds a new <see cref="T:Syncfusion.XlsIO.IChartShape">chart shape</see> object to the collection.
        /// </summary>
        /// <returns>The new <see cref="T:Syncfusion.XlsIO.IChartShape">chart shape</see>.</returns>
        IChartShape Add();

        /// <summary>
        /// Delete the <see cref="T:Syncfusion.XlsIO.IChartShape">chart shape</see> object at specified index.
        /// </summary>
        /// <param name="index">Zero-based index of the chart shape to delete.</param>
        void RemoveAt(int index);
    }
}
