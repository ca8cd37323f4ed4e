using System;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Collections
{
    /// <summary>
    /// Provides methods to create objects of a <see cref="System.Windows.Forms.Control"/>-derived type in the Designer.
    /// </summary>
    public class ControlsCollectionEditor : CollectionEditor
    {        
        /// <summary>
        /// Creates a new collection editor.
        /// </summary>
        /// <param name="type">The type of control collection that this editor is editing.</param>
        public ControlsCollectionEditor(Type type) : base(type)
        {
        }
        /// <summary>
        /// Gets the array of data types that this collection can contain.
        /// </summary>
        /// <returns>An array of controls that this collection can contain.</returns>
        protected override Type[] CreateNewItemTypes()
        {
            // Only ButtonAdv is offered, so the designer's Add always creates a ButtonAdv,
            // whatever item type the collection declares.
            return new Type[] { typeof(ButtonAdv) };
        }
    }
}
