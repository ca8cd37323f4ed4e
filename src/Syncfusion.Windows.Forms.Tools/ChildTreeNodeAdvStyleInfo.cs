/*
 * Subclasses TreeNodeAdvStyleInfo without adding members, so its three constructors only forward
 * their arguments to the base, and the ExpandableObjectConverter lets a property grid expand its
 * properties.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    using System.Drawing.Design;
	using System.ComponentModel;
	using Syncfusion.Styles;

    #region ChildTreeNodeAdvStyleInfo Class

    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ChildTreeNodeAdvStyleInfo : TreeNodeAdvStyleInfo
    {
        #region Constructors

        public ChildTreeNodeAdvStyleInfo()
        {
        }

		/// <summary>
		/// Passes both the sub-object identity and the style store unchanged to the base
		/// constructor.
		/// </summary>
		public ChildTreeNodeAdvStyleInfo(StyleInfoSubObjectIdentity identity, TreeNodeAdvStyleInfoStore store)
			:base(identity,store)
		{            
		}

		public ChildTreeNodeAdvStyleInfo(StyleInfoSubObjectIdentity identity)
			: base(identity)
		{            
		}

        #endregion
    }

    #endregion
}
