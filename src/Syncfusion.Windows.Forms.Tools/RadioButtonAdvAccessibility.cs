using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Represents the accessibility for RadioButtonAdv
	/// </summary>
	public class RadioButtonAdvAccessibility : Control.ControlAccessibleObject
	{
		/// <summary>
		/// RadioButtonAdv
		/// </summary>
		private RadioButtonAdv m_radioButtonAdv;

		/// <summary>
		/// Initializes a new instance of the <see cref="RadioButtonAdvAccessibility"/>
		/// <para>
		/// / class.
		/// </para>
		/// </summary>
		/// <param name="radioButtonAdv">The radio button adv.</param>
		public RadioButtonAdvAccessibility(RadioButtonAdv radioButtonAdv)
			: base(radioButtonAdv)
		{
			// The control is kept so the overridden members read its live state each time rather
			// than a copy taken at construction.
			this.m_radioButtonAdv = radioButtonAdv;
		}

		/// <summary>
		/// Gets the state
		/// </summary>
		public override AccessibleStates State
		{
			get
			{
				AccessibleStates state = base.State;
				// Checked is added on top of the base flags, so focus, visibility and other states
				// reported by the base are kept.
				if (this.m_radioButtonAdv.Checked)
				{
					state |= AccessibleStates.Checked;
				}

				return state;
			}
		}

		/// <summary>
		/// Gets the name
		/// </summary>
		public override string Name
		{
			get
			{
				string name = this.m_radioButtonAdv.AccessibleName;
				// An empty AccessibleName counts as unset, so a blank name falls back to the
				// control's Text.
				if (!string.IsNullOrEmpty(name))
				{
					return name;
				}

				return this.m_radioButtonAdv.Text;
			}
		}

		/// <summary>
		/// Gets the role
		/// </summary>
		public override AccessibleRole Role
		{
			get { return AccessibleRole.RadioButton; }
		}

		/// <summary>
		/// Gets the description
		/// </summary>
		public override string Description
		{
			// Only null falls back to the base description; an empty AccessibleDescription is
			// returned as it is.
			get { return this.m_radioButtonAdv.AccessibleDescription ?? base.Description; }
		}
	}
}
