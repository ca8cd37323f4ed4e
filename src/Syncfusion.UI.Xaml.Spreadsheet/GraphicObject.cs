using System;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// Represents graphic object in graphic model.
    /// </summary>
    public class GraphicObject : IDisposable
    {
        /// <summary>
        /// Initializes a new instance of GraphicObject class.
        /// </summary>
        /// <param name="shape">Specifies the shape as parameter.</param>
        /// <param name="content">Specifies the content as parameter.</param>
        public GraphicObject(Syncfusion.XlsIO.Implementation.Shapes.ShapeImpl shape, object content)
        {
            // The content depends on the shape kind: a bitmap for pictures, RTF text for text
            // boxes, and null for a new chart until it is rendered.
            Shape = shape;
            Content = content;
        }

        /// <summary>
        /// Gets or sets the ShapeImpl property.
        /// </summary>
        public Syncfusion.XlsIO.Implementation.Shapes.ShapeImpl Shape
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the IChart property.
        /// </summary>
        public IChart Chart
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Content property.
        /// </summary>
        public Object Content
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the Name.
        /// </summary>
        public string Name
        {
            // Throws once Dispose has cleared Shape.
            get { return Shape.Name; }
        }

        #region IDisposable Members

        /// <summary>
        /// Releases both managed and unmanaged resources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the unmanaged resources allocated by the object and optionally releases the managed resources
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;

            // Disposing also disposes the workbook shape, so this object owns its shape, and the
            // shape must not be used after disposal.
            if (Shape != null)
            {
               Shape.Dispose();
                Shape = null;
            }

            // The chart and content are only dropped as references and are not disposed here.
            if (Chart != null)
            {
                Chart = null;
            }

            if(Content != null)
            {
                Content = null;
            }
        }
        #endregion
    }

    /// <summary>
    /// Represents BoolToVisibilityConverter Class
    /// </summary>
    public class BoolToVisiblityConverter : Windows.UI.Xaml.Data.IValueConverter
    {
        /// <summary>
        /// Convert Method
        /// </summary>
        /// <returns>Returns an object</returns>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Value must be a bool; any other type throws when cast.
            if ((bool)value == true)
            {
                return Windows.UI.Xaml.Visibility.Visible;
            }
            else
            {
                return Windows.UI.Xaml.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// ConvertBack method 
        /// </summary>
        /// <returns>Returns Object</returns>
        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // Maps the same way as Convert and returns a Visibility, not a bool.
            if ((bool)value == true)
            {
                return Windows.UI.Xaml.Visibility.Visible;
            }
            else
            {
                return Windows.UI.Xaml.Visibility.Collapsed;
            }
        }
    }
}
