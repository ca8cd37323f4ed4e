using System;
using System.Drawing.Design;
using System.ComponentModel.Design;

using System.Web.UI;
using System.Web.UI.WebControls; 

using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    //
    //****************************************************************************************************
	//
    /// <summary>
    /// The collection of the TreeViewItemBinding objects associated with the TreeViewNode object.
    /// </summary>
    //
    //
	[Serializable()]
    public class TreeViewItemBindingCollection : CommonItemBindingCollection
    {
#region Public Properties
	//
		//****************************************************************************************************
		//
		/// <summary>
		/// Gets or sets a TreeViewItemBinding object at the specified index.
		/// </summary>
		/// <param name="nIdx">The zero-based index of the TreeViewItemBinding object to get or set.</param>
		/// <returns>The TreeViewItemBinding object at the specified index.</returns>
		/// <remarks>
		/// If the <b>Item</b> get method finds an object that is not a TreeViewItemBinding object, then the <b>Item</b> get method returns <b>null</b> (<b>Nothing</b> in Visual Basic), and an exception is not thrown.
		/// <para><b>Note:</b> In C#, <b>this</b> is used to refer to properties of the current instance of a class. In Visual Basic, <b>Me</b> is used. In addition, C# and Visual Basic allow indexed properties non-default. When an indexed property is non-default, it must be qualified by the name of the property.</para>
		/// </remarks>
		//
		//
		//****************************************************************************************************
		//
		//
        public virtual new TreeViewItemBinding this[int nIdx]
        {
            // The "as" cast makes a non-TreeViewItemBinding entry read as null instead of
            // throwing, so callers must check the result.
            get { return(base[nIdx] as TreeViewItemBinding);}

            // The setter is typed, so only a TreeViewItemBinding or null can be stored through
            // this indexer; the base indexer can still store other types.
            set { base[nIdx] = value;}
        }
    
    #endregion Public Properties

        #region Constructors
        //
        //
        //
        /// <summary>
        /// Default constructor to instantiate the class with no parameters.
        /// </summary>
        public TreeViewItemBindingCollection():base()
        {
        }
        #endregion
    }
}
