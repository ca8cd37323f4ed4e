using System.Drawing;

namespace Syncfusion.Drawing
{
    /// <summary>
    /// Hands out a Graphics to measure with, for layout code that runs outside a paint.
    /// </summary>
    public interface IGraphicsProvider
    {
        /// <summary>
        /// A Graphics of the surface the layout is for.
        /// </summary>
        Graphics Graphics { get; }
    }
}
