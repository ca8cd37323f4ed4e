/*
 * Supplies design-time auto formats for a Calendar. The first read of AutoFormats builds the list
 * once from CalendarAutoFormatImpl.GetAutoFormats, wrapping each name through CreateAutoFormat.
 * Every read then sizes the first format's preview when the calendar has no explicit width or
 * height. Applying a format sets the calendar's AutoFormat to the format's name.
 */
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Shared.CalendarControl.Designers
{
    internal class CalendarAutoFormatDesigner: ControlDesigner
    {
		/// <summary>
		/// Virtual factory so a derived designer can return its own CalendarDesignerAutoFormat
		/// subclass for each name.
		/// </summary>
		internal virtual CalendarAutoFormatDesigner.CalendarDesignerAutoFormat 
			CreateAutoFormat(string name) 
		{
			Calendar theCalendar = this.Component as Calendar;
			return new CalendarAutoFormatDesigner.CalendarDesignerAutoFormat(name);
		}
		private DesignerAutoFormatCollection m_dafcAutoFormats;
		public override DesignerAutoFormatCollection AutoFormats
		{
			get
			{
				Calendar theCalendar = this.Component as Calendar;

				// Built only once per designer instance; later reads return the cached collection.
				if (m_dafcAutoFormats == null)
				{
					m_dafcAutoFormats = new DesignerAutoFormatCollection();
					ICollection autoFormats = CalendarAutoFormatImpl.GetAutoFormats(theCalendar);
					foreach(string autoFormatName in autoFormats) 
					{
						CalendarDesignerAutoFormat designerAutoFormat = CreateAutoFormat(autoFormatName);
						m_dafcAutoFormats.Add(designerAutoFormat);
					}
				}
				int nCountOfAutoFormats = m_dafcAutoFormats.Count;

                if (nCountOfAutoFormats > 0)
                {
                    // This will be the default preview size.
                    CalendarDesignerAutoFormat toDefaultPreviewSize = m_dafcAutoFormats[0] as CalendarDesignerAutoFormat;
                    // Runs on every read and only fills an empty dimension, padding the default by
                    // 40 pixels: a default width of 200 gives a 240px preview.
                    if (theCalendar.Width.IsEmpty)
                    {
                        toDefaultPreviewSize.Style.Width = Unit.Pixel(theCalendar.GetDefaultWidth() + 40);
                    }
                    if (theCalendar.Height.IsEmpty)
                    {
                        toDefaultPreviewSize.Style.Height = Unit.Pixel(theCalendar.GetDefaultHeight() + 40);
                    }

                }

                return (m_dafcAutoFormats);
			}
		}

		internal class CalendarDesignerAutoFormat: DesignerAutoFormat
		{
            public CalendarDesignerAutoFormat(string name): base(name)
			{
			}
			/// <summary>
			/// Stores only the format's name; the look that goes with the name is resolved by the
			/// Calendar's AutoFormat property.
			/// </summary>
			public override void Apply(Control control) 
			{
			    Calendar theCalendar = control as Calendar;
                theCalendar.AutoFormat = this.Name;
			}
		}
    }
}
