/*
 * Gives a string property in the property grid a drop-down of the card names of the CardLayout
 * being edited. The list is exclusive, so only a listed name can be chosen, and it always holds at
 * least one entry.
 */
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Syncfusion.Windows.Forms.Tools
{
	#region SelectedCardConverter

	/// <summary>
	/// Summary description for SelectedCardConverter.
	/// </summary>
	public class SelectedCardConverter : StringConverter
	{
        /// <summary>
        /// GetStandardValuesSupported
        /// </summary>
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}


        /// <summary>
        /// GetStandardValues
        /// </summary>
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList values = new ArrayList();

			// When the edited object is not a CardLayout, the list stays empty.
			CardLayout control = context.Instance as CardLayout;
			if( control != null )
			{
                values = control.GetCardNames();
			}
            
            // An empty list becomes a single empty string, so the drop-down still offers one entry
            // instead of none.
            if (values.Count == 0)
            {
                values.Add(string.Empty);
            }

            return new StandardValuesCollection(values);
		}

        /// <summary>
        /// GetStandardValuesExclusive
        /// </summary>
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			// Returning true makes the editor accept only values from the list, not typed free
			// text.
			return true;
		}
	}

	#endregion
}
