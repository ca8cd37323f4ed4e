using System;
using System.Collections;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Globalization;

using Syncfusion.Windows.Forms.Design;

namespace Syncfusion.Windows.Forms.Tools
{ 
	#region  MonthCalendarAdvActionList class

	/// <summary>
	/// Represents a MonthCalendarAdvActionList class used for configuring the MonthCalendarAdv.
	/// </summary>
	public class MonthCalendarAdvActionList : SyncActionListBase<MonthCalendarAdv>
	{ 
		#region constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="MonthCalendarAdvActionList"/> class.
		/// </summary>
		/// <param name="component">The component.</param>
		public MonthCalendarAdvActionList(IComponent component) : base(component)
		{
		}

		#endregion

		#region Initialize ActionList

		/// <summary>
		/// Initializes the action list.
		/// </summary>
		protected override void InitializeActionList() 
		{
			// Add header text.
			AddDesignerActionHeaderItem("Essential Tools - MonthCalendarAdv");

            // Add appearance settings
            AddDesignerActionHeaderItem("Appearance");
			// Each first argument matches a property declared on this action list. Renaming one of
			// those properties without updating the string here unlinks the item.
			AddDesignerActionPropertyItem("Culture", "Culture", "Appearance", "Specfies the culture for the calendar.");
            AddDesignerActionPropertyItem("Style", "Visual Style", "Appearance", "Specifies visual style for the control.");
			AddDesignerActionPropertyItem("ThemedBorder", "ThemedBorder", "Appearance", "Specifies whether border should be themed.");
			AddDesignerActionPropertyItem("ThemedEnabledScrollButtons", "ShowColumnHeader", "Appearance", "Specifies whether column header should be shown or not.");

            // Add behavior properties.
            AddDesignerActionHeaderItem("Behavior");
			AddDesignerActionPropertyItem("AllowMultipleSelection", "AllowMultipleSelection", "Behavior", "Specifies the width of the dropdown.");
			AddDesignerActionPropertyItem("FirstDayOfWeek", "First Day of Week", "Behavior", "Specfies the maximum number of items to be displayed in the combobox dropdown.");
			AddDesignerActionPropertyItem("SelectedDates", "Selected Dates", "Behavior", "Specifies whether the text in the edit portion can be changed or not.");			
		}

		#endregion

		
		#region Appearance

		/// <summary>
		/// Gets or sets the culture.
		/// </summary>
		[TypeConverter(typeof(SpecificCultureInfoTypeConverter))]
		public CultureInfo Culture
		{
			get
			{
				// With no control attached, the current thread culture is reported instead.
				CultureInfo ci = CultureInfo.CurrentCulture;
				if (Control != null)
					ci = Control.Culture;
				return ci;
			}
			set
			{
				// The name passed to SetValue must match the MonthCalendarAdv property exactly. It
				// is a string, so a rename in MonthCalendarAdv is not caught at compile time.
				SetValue("Culture", value);
			}
		}
        /// <summary>
        /// Gets or sets the Visual Style.
        /// </summary>
        public Syncfusion.Windows.Forms.VisualStyle Style
        {
            get
            {
                // The getters below return a fixed fallback while Control is null. They read the
                // live control value once one is attached.
                VisualStyle style = VisualStyle.Default;
                if (Control != null)
                    style = Control.Style;
                return style;
            }
            set { SetValue("Style", value); }
        }

		/// <summary>
		/// Gets or sets the ThemedBorder.
		/// </summary>
		public bool ThemedBorder
		{
			get
			{
				bool themeBorder = true;
				if (Control != null)
					themeBorder = Control.ThemedBorder;
				return themeBorder;
			}
			set
			{
				SetValue("ThemedBorder", value);
			}
		}

		/// <summary>
		/// Gets or sets ThemedEnabledScrollButtons
		/// </summary>
		public bool ThemedEnabledScrollButtons
		{
			get
			{
				bool scroll = true;
				if (Control != null)
					scroll = Control.ThemedEnabledScrollButtons;
				return scroll;
			}
			set
			{
				SetValue("ThemedEnabledScrollButtons", value);
			}
		}

		#endregion

		#region Behavior


		/// <summary>
		/// Gets or sets the AllowMultipleSelection.
		/// </summary>
		public bool AllowMultipleSelection
		{
			get
			{
				bool mult = true;
				if (Control != null)
					mult = Control.AllowMultipleSelection;
				return mult;
			}
			set
			{
				SetValue("AllowMultipleSelection", value);
			}
		}

		/// <summary>
		/// Gets or sets the FirstDayOfWeek.
		/// </summary>
		public Day FirstDayOfWeek
		{
			get
			{
				Day day = Day.Default;
				if (Control != null)
					day = Control.FirstDayOfWeek;
				return day;
			}
			set
			{
				SetValue("FirstDayOfWeek", value);
			}
		}

		/// <summary>
		/// Gets or sets the SelectedDates.
		/// </summary>
		public DateTime[] SelectedDates
		{
			get
			{
				DateTime[] dates = new DateTime[100];
				if (Control != null)
					dates = Control.SelectedDates;
				return dates;
			}
			set
			{
				SetValue("SelectedDates", value);
			}
		}

		#endregion
	}
	#endregion 
}
namespace Syncfusion.Windows.Forms.Tools
{
	#region MonthCalendarAdvConverter

	/// <summary>
	/// Represents a type converter for the Month Calendar Advanced.
	/// </summary>
	public class MonthCalendarAdvConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// Returns whether this converter can convert an object to the specified type, using the specified context.
		/// </summary>
		/// <param name="context">An <see cref="ITypeDescriptorContext"/> that provides a format context.</param>
		/// <param name="value">An <see cref="object"/> to retrieves a type converter</param>
		/// <param name="attributes">An array of type <see cref="Attribute"/> that is used as a filter.</param>
		/// <returns><see cref="PropertyDescriptorCollection"/> that represents the properties for this data type.</returns>
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context,object value,Attribute[] attributes)
		{
			
			// Only a DateTimePickerAdv owner gets the custom property list. Any other context,
			// including a null context, falls back to the default expandable behaviour.
			if(context != null && context.Instance != null && context.Instance is DateTimePickerAdv)
			{
				// The properties come from the MonthCalendarAdv type, filtered by the caller's
				// attributes. They do not come from the value being expanded.
				PropertyDescriptorCollection coll = System.ComponentModel.TypeDescriptor.GetProperties(typeof(MonthCalendarAdv),attributes);

				// The three properties are hidden only when the calendar is flagged as this
				// picker's drop-down calendar. Otherwise the full set is returned.
				if(((DateTimePickerAdv)context.Instance).Calendar.DateTimePickerCalendar)
				{
					// If building the filtered collection throws, the exception is swallowed and
					// coll keeps the full, unfiltered MonthCalendarAdv property set.
					try
					{
						ArrayList	array = new ArrayList();

						for(int i=0; i < coll.Count; i++)
						{
							// Properties are matched by DisplayName, not Name. If one of these
							// three properties is given a different display name, it shows up in
							// the drop-down calendar's grid again.
							if(coll[i].DisplayName != "AllowSelection" && coll[i].DisplayName != "Culture" && coll[i].DisplayName != "SizeToFit")

								array.Add(coll[i]);
						}

						coll = new PropertyDescriptorCollection(array.ToArray(typeof(PropertyDescriptor)) as PropertyDescriptor[]);
					}
					catch
					{}
				}

				return coll;
			}
			else
				return base.GetProperties (context, value, attributes);
		}

		/// <summary>
		/// Returns whether this object supports properties, using the specified context.
		/// </summary>
		/// <param name="context">An <see cref="ITypeDescriptorContext"/> that provides a format context. You can use this parameter 
		/// to extract additional information about the environment from which this converter is invoked. 
		/// This parameter or properties of this parameter can be null.</param>
		/// <returns>true if GetProperties(ITypeDescriptorContext, Object, Attribute[]) should be called to find the properties of this object; otherwise, false.</returns>
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			// This always returns true, so the property grid treats the value as expandable and
			// calls GetProperties.
			return true;
		}
	}
	#endregion
}
