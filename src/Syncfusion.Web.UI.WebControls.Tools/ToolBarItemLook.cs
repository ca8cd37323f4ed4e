using System;
using System.ComponentModel;
using System.Web;
using System.Web.Security;
using System.Web.Caching;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// This class contains visual properties required to render the ToolBarControl item.
	/// </summary>
	[Serializable]	
	public class ToolBarItemLook : ToolBarItemLookBase
	{
		#region Public Properties
		//------------------------------------------------------------------------
		/// <summary>
		/// Gets or sets the default class for the ToolBarControl Item.
		/// </summary>
		/// <value>Styles for ToolBarItem.</value>
		[Browsable(true)]
		[DefaultValue(typeof(ToolBarControl.ToolBarItemLookCSSSet), "(Expand to edit CSS set properties)")]
		[PersistenceMode(PersistenceMode.InnerProperty)]            
		[CategoryEx(Shared.Common.Designers.CategoryExAttribute.ECategory.Appearance)]
		[Bindable(true)]
        [Description("Item look default state data. Visual properties of this object are applied to item in it's default state.")]                
		public ToolBarControl.ToolBarItemLookCSSSet StateDataDefault
		{
			// This property only forwards to the base StateDefault storage; it keeps no value of
			// its own.
			get { return this.StateDefault; }
		    set { this.StateDefault = value; } 
		}
        

		//------------------------------------------------------------------------
		/// <summary>
		/// Gets or sets the class for the ToolBarControl Item when state is hover.
		/// </summary>
		/// <value>Styles for ToolBarItem</value>
		[Browsable(true)]
		[DefaultValue(typeof(ToolBarControl.ToolBarItemLookCSSSet), "(Expand to edit CSS set properties)")]
		[PersistenceMode(PersistenceMode.InnerProperty)]            
		[CategoryEx(Shared.Common.Designers.CategoryExAttribute.ECategory.Appearance)]
		[Bindable(true)]
        [Description("Item look hover state data. Visual properties of this object are applied to item in it's hover state.")]        
		public ToolBarControl.ToolBarItemLookCSSSet StateDataHover
		{
			// This property forwards to the base StateHover storage.
			get { return this.StateHover; }
		    set { this.StateHover = value; } 
		}
        
		/// <summary>
		/// Gets or sets the class for the ToolBarControl Item when state is active.
		/// </summary>
		/// <value>Styles for ToolBarItem.</value>
		[Browsable(true)]
		[DefaultValue(typeof(ToolBarControl.ToolBarItemLookCSSSet), "(Expand to edit CSS set properties)")]
		[PersistenceMode(PersistenceMode.InnerProperty)]            
		[CategoryEx(Shared.Common.Designers.CategoryExAttribute.ECategory.Appearance)]
		[Bindable(true)]
        [Description("Item look expanded state data. Visual properties of this object are applied to item in it's expanded state.")]
		public ToolBarControl.ToolBarItemLookCSSSet StateDataActive
		{
            // This property forwards to the base StateActive storage.
            get { return this.StateActive; }
			set { this.StateActive = value; } 
		}

		//------------------------------------------------------------------------
		/// <summary>
		/// Gets or sets the class for the ToolBarControl Item when state is pushed.
		/// </summary>
		/// <value>Styles for ToolBarItem</value>
		[Browsable(true)]
		[DefaultValue(typeof(ToolBarControl.ToolBarItemLookCSSSet), "(Expand to edit CSS set properties)")]
		[PersistenceMode(PersistenceMode.InnerProperty)]            
		[CategoryEx(Shared.Common.Designers.CategoryExAttribute.ECategory.Appearance)]
		[Bindable(true)]
        [Description("Item look expanded state data. Visual properties of this object are applied to item in it's expanded state.")]
		public ToolBarControl.ToolBarItemLookCSSSet StateDataPushed
		{
			// This property forwards to the base StatePushed storage.
			get { return this.StatePushed; }
			set { this.StatePushed = value; } 
		}

		#endregion		
		
		// IMPLEMENTATIONS
		#region Overridden Methods
		/// <summary>
		/// Creates an properties for Item look in specified state.
		/// </summary>
		/// <param name="eItemState">State of Look.</param>
		/// <returns>Look CSS set properties</returns>
		protected override ToolBarControl.ToolBarItemLookCSSSet CreateItemLookStateData(ItemState eItemState)
		{
			// All four states get the plain base set type, so the untyped StateData properties
			// never need a cast.
			return new ToolBarControl.ToolBarItemLookCSSSet();
		}
		#endregion
	}

	// DEFAULT TOOLBAR -------------------------------------------------------------
	/// <summary>
	/// This class contains visual properties required to render the ToolBarControl Item.
	/// </summary>
	[Serializable]
	public class ToolBarItemLookDefault : ToolBarItemLookBase
	{
		// PROPERTIES
		#region Public Properties
		//------------------------------------------------------------------------		
        /// <summary>
		/// Gets or sets the default class for the ToolBarControl Item .
		/// </summary>
		/// <value>Styles for ToolBarItem.</value>
		[Browsable(true)]
		[DefaultValue(typeof(ToolBarControl.DefaultToolBarItemLookCSSSetDefault), "(Expand to edit CSS set properties)")]        
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[CategoryEx(Shared.Common.Designers.CategoryExAttribute.ECategory.Appearance)]
		[Bindable(true)]
        [Description("Item look default state data. Visual properties of this object are applied to item in it's default state.")]        
		public ToolBarControl.DefaultToolBarItemLookCSSSetDefault StateDataDefault
		{
			// The cast uses "as", so a stored set of any other type reads back as null instead of
			// throwing.
			get { return StateDefault as ToolBarControl.DefaultToolBarItemLookCSSSetDefault; }
			set { this.StateDefault = value; } 
		}
        
		/// <summary>
		/// Gets or sets the class for the ToolBarControl Item when state is hover.
		/// </summary>
		/// <value>Styles for ToolBarItem.</value>
        [Browsable(true)]
		[DefaultValue(typeof(ToolBarControl.DefaultToolBarItemLookCSSSetHover), "(Expand to edit CSS set properties)")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[CategoryEx(Shared.Common.Designers.CategoryExAttribute.ECategory.Appearance)]
		[Bindable(true)]
        [Description("Item look hover state data. Visual properties of this object are applied to item in it's hover state.")]        
		public ToolBarControl.DefaultToolBarItemLookCSSSetHover StateDataHover
		{			
			// Returns null unless the stored hover set is a DefaultToolBarItemLookCSSSetHover.
			get { return StateHover as ToolBarControl.DefaultToolBarItemLookCSSSetHover; }
			set { this.StateHover = value; } 
		}
		
		/// <summary>
		/// Gets or sets the class for the ToolBarControl Item when state is active.
		/// </summary>
		/// <value>Styles for ToolBarItem.</value>
		[Browsable(true)]
		[DefaultValue(typeof(ToolBarControl.DefaultToolBarItemLookCSSSetActive), "(Expand to edit CSS set properties)")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[CategoryEx(Shared.Common.Designers.CategoryExAttribute.ECategory.Appearance)]
		[Bindable(true)]
        [Description("Item look expanded state data. Visual properties of this object are applied to item in it's expanded state.")]        
		public ToolBarControl.DefaultToolBarItemLookCSSSetActive StateDataActive
		{
			// Returns null unless the stored active set is a DefaultToolBarItemLookCSSSetActive.
			get { return StateActive as ToolBarControl.DefaultToolBarItemLookCSSSetActive; }
			set { this.StateActive = value; } 
		}

		//------------------------------------------------------------------------
		/// <summary>
		/// Gets or sets the class for the ToolBarControl Item when state is pushed.
		/// </summary>
		/// <value>Styles for ToolBarItem.</value>
		[Browsable(true)]
		[DefaultValue(typeof(ToolBarControl.DefaultToolBarItemLookCSSSetPushed), "(Expand to edit CSS set properties)")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[CategoryEx(Shared.Common.Designers.CategoryExAttribute.ECategory.Appearance)]
		[Bindable(true)]
        [Description("Item look expanded state data. Visual properties of this object are applied to item in it's expanded state.")]        
		public ToolBarControl.DefaultToolBarItemLookCSSSetPushed StateDataPushed
		{
			// Returns null unless the stored pushed set is a DefaultToolBarItemLookCSSSetPushed,
			// which is the type built for ItemState.Expanded.
			get { return StatePushed as ToolBarControl.DefaultToolBarItemLookCSSSetPushed; }
			set { this.StatePushed = value; } 
		}
		#endregion
		
		// IMPLEMENTATIONS
		#region Overridden Methods
		/// <summary>
		/// Resets the properties to their default values.
		/// </summary>
		public override void Reset()
		{
			// The base reset runs first so that the blank sizes set below override any sizes it
			// restores. Swapping the order would let the base values win.
			base.Reset ();
            // Set Item Height and Width as to blank..
            ItemHeight = Shared.Common.Utilities.ConvertStringToUnit("");
            // Width is blanked with the same conversion as height, so both item dimensions reset
            // to one value.
            ItemWidth = Shared.Common.Utilities.ConvertStringToUnit("");
            // Image sizes are blanked alongside item sizes, so no size from an earlier look
            // survives a reset.
            ImageHeight = Shared.Common.Utilities.ConvertStringToUnit("");
            ImageWidth = Shared.Common.Utilities.ConvertStringToUnit("");           
		}
		
		/// <summary>
		/// Creates an properties for Item look in specified state.
		/// </summary>
		/// <param name="eItemState">State of Look.</param>
		/// <returns>Look CSS set properties</returns>
		protected override ToolBarControl.ToolBarItemLookCSSSet CreateItemLookStateData(ItemState eItemState)
		{
			// Each state gets its own concrete set type. The typed StateData properties above cast
			// back to these types, so each case must build the type its property expects.
			ToolBarControl.ToolBarItemLookCSSSet stateSet = null;
			switch(eItemState)
			{
				case ItemState.Default:
					stateSet = new ToolBarControl.DefaultToolBarItemLookCSSSetDefault();
					break;
				case ItemState.Hover:
					stateSet = new ToolBarControl.DefaultToolBarItemLookCSSSetHover();
					break;
				case ItemState.Active:
					stateSet = new ToolBarControl.DefaultToolBarItemLookCSSSetActive();
					break;
				// The Expanded state is the one that gets the pushed set, which is the object
				// StateDataPushed reads back. Any state without a case here leaves stateSet null,
				// so null is returned for it.
				case ItemState.Expanded:
					stateSet = new ToolBarControl.DefaultToolBarItemLookCSSSetPushed();
					break;                    
			}
			return stateSet;
		}
		#endregion
	}

	// DISABLED TOOLBAR -------------------------------------------------------------
	/// <summary>
	/// This class contains visual properties required to render the disabled ToolBarControl Item.
	/// </summary>
	[Serializable]
	public class ToolBarItemLookDisabled : ToolBarItemLookBase
	{
		// PROPERTIES
		#region Public Properties
		//------------------------------------------------------------------------
		/// <summary>
		/// Gets or sets the default class for the disabled ToolBarControl Item.
		/// </summary>
		/// <value>Styles for ToolBarItem</value>
		[Browsable(true)]
		[DefaultValue(typeof(ToolBarControl.DisabledToolBarItemLookCSSSetDefault), "(Expand to edit CSS set properties)")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[CategoryEx(Shared.Common.Designers.CategoryExAttribute.ECategory.Appearance)]        
		[Bindable(true)]
        [Description("Item look default state data. Visual properties of this object are applied to item in it's default state.")]        
		public ToolBarControl.DisabledToolBarItemLookCSSSetDefault StateDataDefault
		{
			// The cast uses "as", so the getter returns null if the stored default set is not a
			// DisabledToolBarItemLookCSSSetDefault. That happens, for example, when the set was
			// assigned through the base type with another subclass.
			get { return StateDefault as ToolBarControl.DisabledToolBarItemLookCSSSetDefault; }
			set { this.StateDefault = value; } 
		}
		
		/// <summary>
		/// Gets or sets the class for the disabled ToolBarControl Item when state is hover.
		/// </summary>
		/// <value>Styles for ToolBarItem.</value>
		[Browsable(true)]
		[DefaultValue(typeof(ToolBarControl.DisabledToolBarItemLookCSSSetDefault), "(Expand to edit CSS set properties)")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[CategoryEx(Shared.Common.Designers.CategoryExAttribute.ECategory.Appearance)]
		[Bindable(true)]
        [Description("Item look hover state data. Visual properties of this object are applied to item in it's hover state.")]        
		public ToolBarControl.DisabledToolBarItemLookCSSSetDefault StateDataHover
		{
			// Hover shares the disabled default type because CreateItemLookStateData builds that
			// one type for every state.
			get { return StateHover as ToolBarControl.DisabledToolBarItemLookCSSSetDefault; }
			set { this.StateHover = value; } 
		}
		
		/// <summary>
		/// Gets or sets the class for the ToolBarControl Item when state is active.
		/// </summary>
		/// <value>Styles for ToolBarItem</value>
		[Browsable(true)]
		[DefaultValue(typeof(ToolBarControl.DisabledToolBarItemLookCSSSetDefault), "(Expand to edit CSS set properties)")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[CategoryEx(Shared.Common.Designers.CategoryExAttribute.ECategory.Appearance)]
		[Bindable(true)]
        [Description("Item look expanded state data. Visual properties of this object are applied to item in it's expanded state.")]        
		public ToolBarControl.DisabledToolBarItemLookCSSSetDefault StateDataActive
		{
			// Active also shares the disabled default type, for the same reason as hover.
			get { return StateActive as ToolBarControl.DisabledToolBarItemLookCSSSetDefault; }
			set { this.StateActive = value; } 
		}

		//------------------------------------------------------------------------
		/// <summary>
		/// Gets or sets the class for the disabled ToolBarControl Item when state is pushed.
		/// </summary>
		/// <value>Styles for ToolBarItem.</value>
		[Browsable(true)]
		[DefaultValue(typeof(ToolBarControl.DisabledToolBarItemLookCSSSetDefault), "(Expand to edit CSS set properties)")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[CategoryEx(Shared.Common.Designers.CategoryExAttribute.ECategory.Appearance)]
		[Bindable(true)]
        [Description("Item look expanded state data. Visual properties of this object are applied to item in it's expanded state.")]
		public ToolBarControl.DisabledToolBarItemLookCSSSetDefault StateDataPushed
		{
			// Pushed also shares the disabled default type, for the same reason as hover.
			get { return StatePushed as ToolBarControl.DisabledToolBarItemLookCSSSetDefault; }
			set { this.StatePushed = value; } 
		}
		#endregion
		
		// IMPLEMENTATIONS
		#region Overridden Methods
		/// <summary>
		/// Resets the properties to their default values.
		/// </summary>
		public override void Reset()
		{
			// The base reset must come first, as in ToolBarItemLookDefault, or its sizes would
			// replace the blanks set below.
			base.Reset ();
			// Set Item Height and Width as to blank..
			ItemHeight = Shared.Common.Utilities.ConvertStringToUnit("");
			// Item width gets the same blank value as item height.
			ItemWidth = Shared.Common.Utilities.ConvertStringToUnit("");
			// Image height and width are blanked too, matching ToolBarItemLookDefault.Reset.
			ImageHeight = Shared.Common.Utilities.ConvertStringToUnit("");
			ImageWidth = Shared.Common.Utilities.ConvertStringToUnit("");
		}

		/// <summary>
		/// Creates an properties for Item look in specified state.
		/// </summary>
		/// <param name="eItemState">State of Look.</param>
		/// <returns>Look CSS set properties</returns>
		protected override ToolBarControl.ToolBarItemLookCSSSet CreateItemLookStateData(ItemState eItemState)
		{
			// Every state gets the same disabled set type, whatever eItemState is. That is why all
			// four StateData properties of this class use DisabledToolBarItemLookCSSSetDefault,
			// including hover, active and pushed.
			return new ToolBarControl.DisabledToolBarItemLookCSSSetDefault();
		}
		#endregion
	}	
}
