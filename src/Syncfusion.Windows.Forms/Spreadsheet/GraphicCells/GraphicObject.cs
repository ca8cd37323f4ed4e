using System;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation.Shapes;

namespace Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{
    /// <summary>
    /// is used to store the Shape and its Content as an object.
    /// </summary>
    public class GraphicObject : IDisposable
    {
        #region Constructor

        /// <summary>
        /// Initializses the graphic object with specified Shape Object and content
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="content"></param>
        public GraphicObject(ShapeImpl shape, object content)
        {
            // Content is the rendered form: a Bitmap for pictures, RTF text for text boxes, and
            // null for charts until they are built.
            Shape = shape;
            Content = content;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the Shape property and sets the ShapeImpl instance for Graphic Object.
        /// </summary>
        public ShapeImpl Shape
        {
            get;
            set;
        }

        /// <summary>
        ///  Gets the Chart property and sets the IChart instance for Graphic Object.
        /// </summary>
        public IChart Chart
        {
            get;
            set;
        }

        /// <summary>
        ///  Gets the Content property and sets the content for Graphic Object.
        /// </summary>
        public object Content
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the Name of the Graphic.
        /// </summary>
        public string Name
        {
            get
            {
                // Throws after Dispose, because Shape is then null.
                return Shape.Name;
            }
        }
        #endregion

        #region IDispose Implementation

        /// <summary>
        /// Disposes Graphic object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Shape != null)
                {
                    // Disposing the graphic object also disposes the workbook shape it holds.
                    Shape.Dispose();
                    Shape = null;
                }

                if (Chart != null)
                {
                    // Chart and Content are only released by reference, never disposed.
                    Chart = null;
                }

                if (Content != null)
                {
                    Content = null;
                }

            }
        }

        #endregion
    }
}
