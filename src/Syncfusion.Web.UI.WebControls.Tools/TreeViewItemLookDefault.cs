/*
 * Supplies the default CSS look for tree view items. TreeViewItemLookDefault exposes typed
 * state-data properties over storage kept in its base class, and builds one state-data object per
 * item state. Each state-data object's Reset fills its CSS class names from the constants in
 * TreeViewItemLookDefaults. The Hover, Active, Expanded and Disabled variants inherit all class
 * names from the default state and replace only the item class. TreeViewItemTree holds the root
 * node collection and hands search, containment and reindexing to each root in turn.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.ComponentModel.Design;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Utilities = Syncfusion.Web.UI.WebControls.Shared.Common.Utilities;
using Syncfusion.Web.UI.WebControls.Tools.Common;

using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.TreeViewControl;
using CategoryExAttribute = Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryExAttribute;



namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
    /// Look of items of the TreeViewControl.
    /// </summary>
    [Serializable]
    public class TreeViewItemLookDefault : TreeViewItemLookBase
    {
        /// <summary>
        /// Typed view of the base class's default-state data for designers and markup persistence;
        /// the value itself is stored by the base class.
        /// </summary>
        [DefaultValue(typeof(CommonItemLookStateData), "(Expand to edit CSS set properties)")]
        [Description("Item look default state data. Visual properties of this object are applied to the nodes in default state.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Browsable(true),CategoryEx(CategoryExAttribute.ECategory.TreeViewLookAndFeel), Bindable(true)]
        public DefaultTreeViewItemLookStateDataDefault StateDataDefault
        {
            get
            {
                // The `as` cast yields null rather than throwing when the base holds state data of
                // some other type, so callers must allow for null.
                return base.StateDataDefault as DefaultTreeViewItemLookStateDataDefault;
            }
            set
            { base.StateDataDefault=value; }
        }
        
        /// <summary>
        /// Typed view of the base class's hover-state data; the getter returns null if the stored
        /// object is not of this type.
        /// </summary>
        [DefaultValue(typeof(DefaultTreeViewItemLookStateDataHover), "(Expand to edit CSS set properties)")]
        [Description("Item look hover state data. Visual properties of this object are applied to the nodes in hover state.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Browsable(true), CategoryEx(CategoryExAttribute.ECategory.TreeViewLookAndFeel), Bindable(true)]
        public DefaultTreeViewItemLookStateDataHover StateDataHover
        {
            get
            {
                // Null when the base holds hover data of another type, for example one not made by
                // CreateStateData below.
                return base.StateDataHover as DefaultTreeViewItemLookStateDataHover;
            }
            set
            { base.StateDataHover = value; }
        }
        
        /// <summary>
        /// Typed view of the base class's active-state data; the getter returns null if the stored
        /// object is not of this type.
        /// </summary>
        [DefaultValue(typeof(DefaultTreeViewItemLookStateDataActive), "(Expand to edit CSS set properties)")]
        [Description("Item look active state data. Visual properties of this object are applied to the nodes in active state.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Browsable(true), CategoryEx(CategoryExAttribute.ECategory.TreeViewLookAndFeel), Bindable(true)]
        public DefaultTreeViewItemLookStateDataActive StateDataActive
        {
            get
            {
                return base.StateDataActive as DefaultTreeViewItemLookStateDataActive;
            }
            set
            { base.StateDataActive=value; }
        }
        
        /// <summary>
        /// Typed view of the base class's expanded-state data; the getter returns null if the
        /// stored object is not of this type.
        /// </summary>
        [DefaultValue(typeof(DefaultTreeViewItemLookStateDataExpanded), "(Expand to edit CSS set properties)")]
        [Description("Item look expanded state data. Visual properties of this object are applied to the nodes in expanded state.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Browsable(true), CategoryEx(CategoryExAttribute.ECategory.TreeViewLookAndFeel), Bindable(true)]
        public DefaultTreeViewItemLookStateDataExpanded StateDataExpanded
        {
            get
            {
                return base.StateDataExpanded as DefaultTreeViewItemLookStateDataExpanded;
            }
            set
            { base.StateDataExpanded=value; }
        }

        /// <summary>
        /// Factory override that the base class calls to make the state-data object for one state.
        /// It maps Default, Hover, Active and Expanded to the matching Default* class, so the typed
        /// property casts above succeed for data built here.
        /// </summary>
        protected override ICommonItemCSSSet CreateStateData(ItemState state)
        {
            // Stays null for any state not listed in the switch, and that null is what the method
            // returns.
            TreeViewItemLookStateData newData = null;
            switch (state)
            {
                case ItemState.Default:
                    {
                        newData = new DefaultTreeViewItemLookStateDataDefault();
                        break;
                    }
                case ItemState.Hover:
                    {
                        newData = new DefaultTreeViewItemLookStateDataHover();
                        break;
                    }
                case ItemState.Active:
                    {
                        newData = new DefaultTreeViewItemLookStateDataActive();
                        break;
                    }
                case ItemState.Expanded:
                    {
                        newData = new DefaultTreeViewItemLookStateDataExpanded();
                        break;
                    }
            }
            // No Disabled case exists here, so DisabledTreeViewItemLookStateDataDefault is never
            // produced by this factory.
            return newData;
        }
    

        /// <summary>
        /// Resets property values.
        /// </summary>
        public override void Reset()
        {
            // The base reset runs first so the size values set below are the last to be written
            // and are not overwritten.
            base.Reset ();	

            // Each image size and text padding is set to the unit that
            // Utilities.ConvertStringToUnit returns for an empty string, leaving these eight sizes
            // unset rather than carrying over earlier values.
            LeftImageHeight = Utilities.ConvertStringToUnit("");
            LeftImageWidth = Utilities.ConvertStringToUnit("");
            RightImageHeight = Utilities.ConvertStringToUnit("");
            RightImageWidth = Utilities.ConvertStringToUnit("");
            TextPaddingLeft = Utilities.ConvertStringToUnit("");
            TextPaddingRight = Utilities.ConvertStringToUnit("");
            TextPaddingBottom = Utilities.ConvertStringToUnit(""); 
            TextPaddingTop = Utilities.ConvertStringToUnit("");
            
        }
    }
} //end of namespace Syncfusion.Web.UI.WebControls.Tools

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
	/// <summary>
	/// State of a view elements of a list item.
	/// </summary>
	[Serializable()]
	[System.ComponentModel.TypeConverter(typeof(ItemLookStateDataTypeConverter))]
	public class DefaultTreeViewItemLookStateDataDefault : TreeViewItemLookStateData
	{
	
		/// <summary>
		/// Resets property values.
		/// </summary>
		public override void Reset()
		{
			// The base reset runs first; the lines below then overwrite every class name with its
			// TreeViewItemLookDefaults constant.
			base.Reset ();	
			
			// Row, checkbox, cell, container, image and item classes all come from the same
			// constants that the DefaultValue attributes below name, so a freshly reset object
			// matches its declared defaults.
			ItemRowCSSClass = TreeViewItemLookDefaults.ItemRowCSSClass;
			CheckBoxCSSClass = TreeViewItemLookDefaults.CheckBoxCSSClass;
			CheckBoxCellCSSClass = TreeViewItemLookDefaults.CheckBoxCellCSSClass;

			LeftImageCellCSSClass = TreeViewItemLookDefaults.LeftImageCellCSSClass;
			TextCellCSSClass = TreeViewItemLookDefaults.TextCellCSSClass;
			RightImageCellCSSClass = TreeViewItemLookDefaults.RightImageCellCSSClass;

			TextContainerCSSClass = TreeViewItemLookDefaults.TextContainerCSSClass;
			LeftImageContainerCSSClass = TreeViewItemLookDefaults.LeftImageContainerCSSClass;
			RightImageContainerCSSClass = TreeViewItemLookDefaults.RightImageContainerCSSClass;

			LeftImageCSSClass = TreeViewItemLookDefaults.LeftImageCSSClass;
			RightImageCSSClass = TreeViewItemLookDefaults.RightImageCSSClass;

			// ItemCSSClass is set last. Derived state classes call this Reset and then assign
			// their own item class after it, so their value wins.
			ItemCSSClass = TreeViewItemLookDefaults.ItemCSSClass;
			
		}


		/// <summary>
		/// Each override below only passes through to the base property. It exists to attach a
		/// DefaultValue naming the matching constant, which designers and persistence compare
		/// against to decide whether a value differs from the default.
		/// </summary>
		[DefaultValue(TreeViewItemLookDefaults.ItemCSSClass)]
		public override string  ItemCSSClass
		{
			get
			{
				return base.ItemCSSClass;
			}
			set
			{
				base.ItemCSSClass = value;
			}
		}

		[DefaultValue(TreeViewItemLookDefaults.LeftImageCellCSSClass)]
		public override string LeftImageCellCSSClass
		{
			get
			{
				return base.LeftImageCellCSSClass;
			}
			set
			{
				base.LeftImageCellCSSClass = value;
			}
		}

		[DefaultValue(TreeViewItemLookDefaults.LeftImageContainerCSSClass)]
		public override string LeftImageContainerCSSClass
		{
			get
			{
				return base.LeftImageContainerCSSClass;
			}
			set
			{
				base.LeftImageContainerCSSClass = value;
			}
		}

		[DefaultValue(TreeViewItemLookDefaults.LeftImageCSSClass)]
		public override string LeftImageCSSClass
		{
			get
			{
				return base.LeftImageCSSClass;
			}
			set
			{
				base.LeftImageCSSClass = value;
			}
		}
	
		[DefaultValue(TreeViewItemLookDefaults.RightImageCellCSSClass)]
		public override string RightImageCellCSSClass
		{
			get
			{
				return base.RightImageCellCSSClass;
			}
			set
			{
				base.RightImageCellCSSClass = value;
			}
		}

		[DefaultValue(TreeViewItemLookDefaults.RightImageContainerCSSClass)]
		public override string RightImageContainerCSSClass
		{
			get
			{
				return base.RightImageContainerCSSClass;
			}
			set
			{
				base.RightImageContainerCSSClass = value;
			}
		}

		[DefaultValue(TreeViewItemLookDefaults.RightImageCSSClass)]
		public override string RightImageCSSClass
		{
			get
			{
				return base.RightImageCSSClass;
			}
			set
			{
				base.RightImageCSSClass = value;
			}
		}

		[DefaultValue(TreeViewItemLookDefaults.TextCellCSSClass)]
		public override string TextCellCSSClass
		{
			get
			{
				return base.TextCellCSSClass;
			}
			set
			{
				base.TextCellCSSClass = value;
			}
		}
	
		[DefaultValue(TreeViewItemLookDefaults.TextContainerCSSClass)]
		public override string TextContainerCSSClass
		{
			get
			{
				return base.TextContainerCSSClass;
			}
			set
			{
				base.TextContainerCSSClass = value;
			}
		}

		[DefaultValue(TreeViewItemLookDefaults.CheckBoxCellCSSClass)]
		public override string CheckBoxCellCSSClass
		{
			get
			{
				return base.CheckBoxCellCSSClass;
			}
			set
			{
				base.CheckBoxCellCSSClass = value;
			}
		}
	
		[DefaultValue(TreeViewItemLookDefaults.CheckBoxCSSClass)]
		public override string CheckBoxCSSClass
		{
			get
			{
				return base.CheckBoxCSSClass;
			}
			set
			{
				base.CheckBoxCSSClass = value;
			}
		}

		/// <summary>
		/// Same pass-through pattern as above: the DefaultValue attribute must stay equal to the
		/// value Reset assigns, or designers will report a freshly reset value as changed.
		/// </summary>
		[DefaultValue(TreeViewItemLookDefaults.ItemRowCSSClass)]
		public override string ItemRowCSSClass
		{
			get
			{
				return base.ItemRowCSSClass;
			}
			set
			{
				base.ItemRowCSSClass = value;
			}
		}
	
		
	}

	/// <summary>
	/// State of a view elements of a list item.
	/// </summary>
	[Serializable()]
	[System.ComponentModel.TypeConverter(typeof(ItemLookStateDataTypeConverter))]
	public class DefaultTreeViewItemLookStateDataHover : DefaultTreeViewItemLookStateDataDefault
	{
	
		/// <summary>
		/// Resets property values.
		/// </summary>
		public override void Reset()
		{
			// Must run before the next line: the base Reset sets ItemCSSClass to the plain item
			// class, which is then replaced with the hover class.
			base.Reset ();	
			// Only the item class differs from the default state; every other class name stays as
			// the base Reset set it.
			ItemCSSClass = TreeViewItemLookDefaults.ItemCSSClass_Hover;
	 	}

		/// <summary>
		/// Re-declared only to change the DefaultValue to the hover class, matching what Reset
		/// assigns.
		/// </summary>
		[DefaultValue(TreeViewItemLookDefaults.ItemCSSClass_Hover)]
		public override string  ItemCSSClass
		{
			get
			{
				return base.ItemCSSClass;
			}
			set
			{
				base.ItemCSSClass = value;
			}
		}

	}

	/// <summary>
	/// State of a view elements of a list item.
	/// </summary>
	[Serializable()]
	[System.ComponentModel.TypeConverter(typeof(ItemLookStateDataTypeConverter))]
	public class DefaultTreeViewItemLookStateDataActive : DefaultTreeViewItemLookStateDataDefault
	{
	
		/// <summary>
		/// Resets property values.
		/// </summary>
		public override void Reset()
		{
			// The base Reset runs first so that the active item class assigned next is not
			// overwritten.
			base.Reset ();	
			ItemCSSClass = TreeViewItemLookDefaults.ItemCSSClass_Active;
	 	}

		/// <summary>
		/// DefaultValue changed to the active class so it matches Reset.
		/// </summary>
		[DefaultValue(TreeViewItemLookDefaults.ItemCSSClass_Active)]
		public override string  ItemCSSClass
		{
			get
			{
				return base.ItemCSSClass;
			}
			set
			{
				base.ItemCSSClass = value;
			}
		}

	}

	/// <summary>
	/// State of a view elements of a list item.
	/// </summary>
	[Serializable()]
	[System.ComponentModel.TypeConverter(typeof(ItemLookStateDataTypeConverter))]
	public class DefaultTreeViewItemLookStateDataExpanded : DefaultTreeViewItemLookStateDataDefault
	{
	
		/// <summary>
		/// Resets property values.
		/// </summary>
		public override void Reset()
		{
			// The base Reset runs first so that the expanded item class assigned next is not
			// overwritten.
			base.Reset ();	
			ItemCSSClass = TreeViewItemLookDefaults.ItemCSSClass_Expanded;
	 	}

		/// <summary>
		/// DefaultValue changed to the expanded class so it matches Reset.
		/// </summary>
		[DefaultValue(TreeViewItemLookDefaults.ItemCSSClass_Expanded)]
		public override string  ItemCSSClass
		{
			get
			{
				return base.ItemCSSClass;
			}
			set
			{
				base.ItemCSSClass = value;
			}
		}

	}

	/// <summary>
	/// State of a view elements of a list item.
	/// </summary>
	[Serializable()]
	[System.ComponentModel.TypeConverter(typeof(ItemLookStateDataTypeConverter))]
	public class DisabledTreeViewItemLookStateDataDefault : DefaultTreeViewItemLookStateDataDefault
	{
	
		/// <summary>
		/// Resets property values.
		/// </summary>
		public override void Reset()
		{
			// The base Reset runs first so that the disabled item class assigned next is not
			// overwritten.
			base.Reset ();	
			ItemCSSClass = TreeViewItemLookDefaults.ItemCSSClass_Disabled;
	 	}

		/// <summary>
		/// DefaultValue changed to the disabled class so it matches Reset.
		/// </summary>
		[DefaultValue(TreeViewItemLookDefaults.ItemCSSClass_Disabled)]
		public override string  ItemCSSClass
		{
			get
			{
				return base.ItemCSSClass;
			}
			set
			{
				base.ItemCSSClass = value;
			}
		}

	}

	/// <summary>
	/// Collection of the semi-default visual properties.
	/// </summary>
	public class TreeViewItemLookDefaults : CommonItemLookDefaults
	{
		/// <summary>
		/// These are compile-time constants because the DefaultValue attributes above need constant
		/// arguments; changing one changes both the Reset value and the declared default.
		/// </summary>
		public const string ItemCSSClass = "tvItem";
		public const string ItemRowCSSClass = "tvItemRow";
		public const string ItemRowCSSClassClered = "";
		public const string CheckBoxCSSClass = "tvCheck";
		public const string CheckBoxCSSClassClered = "";
		public const string CheckBoxCellCSSClass = "tvCheckCell";
		public const string CheckBoxCellCSSClassClered = "";
		
		public const string ItemCSSClassDisabled = "tvItemDisabled";
		
		/// <summary>
		/// Per-state item classes. The state-data subclasses swap one of these in for ItemCSSClass
		/// and keep every other class name.
		/// </summary>
		public const string ItemCSSClass_Hover = "tvItemHover";
		public const string ItemCSSClass_Expanded = "tvItemExpanded";
		public const string ItemCSSClass_Active = "tvItemActive";
		public const string ItemCSSClass_Disabled = "tvItemDisabled";
		public const string ItemCSSClass_Checked = "tvItemChecked";

		/// <summary>
		/// Left image, text and right image cells each have a cell class, an inner container class
		/// and, for the images, an image class.
		/// </summary>
		public const string LeftImageCellCSSClass = "tvImgCell";
		public const string TextCellCSSClass = "tvTextCell";
		public const string RightImageCellCSSClass = "tvArrCell";

		public const string LeftImageContainerCSSClass = "tvImgCont";
		public const string TextContainerCSSClass = "tvTextCont";
		public const string RightImageContainerCSSClass = "tvArrCont";

		public const string LeftImageCSSClass = "tvImg";
		public const string RightImageCSSClass = "tvArr";

		public TreeViewItemLookDefaults()
		{
		}
		
	}
	
	/// <summary>
	/// Contains the TreeViewItemCollection items and implements methods for getting child items by coordinates, searching an item by property value.
	/// </summary>
	[Serializable()]
	public  class TreeViewItemTree : IndexedItemTree
	{
		/// <summary>
		/// Root-level nodes only; deeper nodes are reached through each root's own recursive
		/// methods.
		/// </summary>
		private TreeViewItemCollection m_cicItems;
		
		public TreeViewItemTree(IItemHost iHost)
		{
			// The host passed here is given to the collection when the tree is built.
			m_cicItems = new TreeViewItemCollection(iHost);
		}

		/// <summary>
		/// Returns the m_cicItems collection.
		/// </summary>
		public override System.Collections.IList Items
		{
			// Exposed as a non-generic IList; the loops below cast each element to HierarchyNode,
			// so anything else placed in it throws InvalidCastException during iteration.
			get
			{
				return m_cicItems;
			}
		}

        /// <summary>
        /// Searches root by root, letting each root search its own subtree, and stops at the first
        /// match. With an empty collection or no match it returns null. Roots are tried in
        /// collection order, so an earlier root wins when several nodes match.
        /// </summary>
        public override IHierarchyNode GetItemBySearchCriteria(object oValue, ItemPropertyCompareDelegate fnCompare)
        {
            IHierarchyNode oResult = null;
            foreach (HierarchyNode node in Items)
            {
                // oResult is overwritten on each pass, but the loop breaks on the first non-null
                // value, so a later root's null never replaces a hit.
                oResult = node.GetItemBySearchCriteria(oValue, fnCompare);
                if (oResult != null)
                {
                    break;
                }
            }
            return oResult;
        }

        /// <summary>
        /// Reports whether the node is anywhere in the tree by asking each root's Contains. It
        /// stops at the first true and returns false for an empty collection.
        /// </summary>
        public override bool Contains(IHierarchyNode node)
        {
            bool bResult = false;
            foreach (HierarchyNode child in Items)
            {
                bResult = child.Contains(node);
                if (bResult)
                {
                    break;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Recalculates AbsoluteIndex property values of nodes.
        /// </summary>
        public override void ReIndex()
        {
            // The base reindexing runs before the per-root passes below, so the recursive passes
            // run with whatever state the base call leaves.
            base.ReIndex();
      		 	
            foreach (HierarchyNode node in this.Items)
            {
                // Each root renumbers its whole subtree. Roots are visited in collection order, so
                // AbsoluteIndex values follow that order.
                node.ReIndexRecursive();
            }
        }

            
	}
} //end of namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
