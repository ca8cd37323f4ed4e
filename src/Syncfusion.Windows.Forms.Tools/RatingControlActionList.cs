#region REGION

using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using Syncfusion.Windows.Forms.Design;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.XPMenus;

#endregion

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Smart-tag panel for RatingControl. Each getter falls back to a fixed default when no control
	/// is attached, and each setter writes through SetValue by property name.
	/// </summary>
	public class RatingControlActionList : Syncfusion.Windows.Forms.Design.SyncActionListBase<RatingControl>
	{
		#region CTor

		/// <summary>
		/// Initializes a new instance of the <see cref="RatingControlActionList"/> class.
		/// </summary>
		/// <param name="component">The component.</param>
		public RatingControlActionList(System.ComponentModel.IComponent component):base(component)
		{
			// Intentionally Empty
		}

		#endregion

		#region Properties

		/// <summary>
		/// <para>Gets or sets text associated with this control.</para>
		/// </summary>
		/// <returns>
		/// The text associated with this <see cref="T:System.Windows.Forms.Control"/>.</returns>
		/// 
		public  string Name
		{
			get
			{
				// Falls back to a single space, not an empty string, when no control is attached.
				string s=" ";
				if(this.Control != null)
					s= this.Control.Name;

				return s;
			}
			set
			{
				// The string passed to SetValue must match the RatingControl property name
				// exactly, because the value is applied by that name.
				this.SetValue("Name", value);
			}
		}

		/// <summary>
		/// Determines the shape count.
		/// </summary>
		public int ItemsCount
		{
			get
			{
				// Falls back to 5 shapes when no control is attached.
				int n=5;
				if(this.Control != null)
					n = this.Control.ItemsCount;

				return n;
			}
			set 
			{
				this.SetValue("ItemsCount", value);
			}	
			
		}
		/// <summary>
		/// Gets or sets the value for rating control.
		/// </summary>
		public float  Value
		{
			get
			{
				// Falls back to 0 when no control is attached.
				float n=0;
				if(this.Control != null)
					n = this.Control.Value;

				return n;
			}
			set 
			{
				this.SetValue("Value", value);
			}	
			
		}

		/// <summary>
		/// Visual Style for the RatingControl.
		/// </summary>
		public RatingControl.Styles Style
		{
			get
			{
				RatingControl.Styles n=RatingControl.Styles.Default;
				if(this.Control != null)
					n = this.Control.Style;

				return n;
			}
			set 
			{
				this.SetValue("Style", value);
			}	
			
		}
		/// <summary>
		/// Color Scheme for Office visual style.
		/// </summary>
		public Syncfusion.Windows.Forms.OfficeColorSchemes  OfficeColorScheme
		{
			get
			{
				Syncfusion.Windows.Forms.OfficeColorSchemes n=OfficeColorSchemes.Blue;
				if(this.Control != null)
					n = this.Control.OfficeColorScheme;

				return n;
			}
			set 
			{
				this.SetValue("OfficeColorScheme", value);
			}	
			
		}

		/// <summary>
		/// Determines the shape to be drawn.
		/// </summary>
		public Shapes Shape
		{
			get
			{
				Shapes n=Shapes.Star;
				if(this.Control != null)
					n = this.Control.Shape;

				return n;
			}
			set 
			{
				this.SetValue("Shape", value);
			}	
			
		}

				#endregion

		#region Methods

		/// <summary>
		/// Initializes the action list.
		/// </summary>
		protected override void InitializeActionList()
		{
			this.AddDesignerActionHeaderItem("Essential Tools - Rating Control");
			this.AddDesignerActionHeaderItem("Design");
			// The first argument must name a public property of this action list, and the category
			// must match a header added above so the item appears under it.
			this.AddDesignerActionPropertyItem("Name","Name","Design", "Indicates the name used in code to identify the object.");
			this.AddDesignerActionHeaderItem("Appearance");
			this.AddDesignerActionPropertyItem("ItemsCount","ItemsCount","Appearance","Determines teh shape count.");
			this.AddDesignerActionPropertyItem("Shape","Shape","Appearance","Determines the shape to be drawn.");
			this.AddDesignerActionPropertyItem("Style","Style","Appearance","Visual Style for the RatingControl.");
			// Style is read when the list is built, so the colour-scheme item is offered only when
			// the style is Office2007 or Office2010 at that time.
			if(Style == RatingControl.Styles.Office2007 || Style == RatingControl.Styles.Office2010)
				this.AddDesignerActionPropertyItem("OfficeColorScheme","ColorScheme","Appearance","Color Scheme for Office visual style.");
			this.AddDesignerActionHeaderItem("Behavior");
			this.AddDesignerActionPropertyItem("Value","Value","Behavior","Gets or sets the value for rating control.");

		}
		#endregion
	
	}
}
