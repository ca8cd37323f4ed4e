using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents FloatingFormAccessibility object.
    /// </summary>
    public class FloatingFormAccessibility : Control.ControlAccessibleObject 
    {
         /// <summary>
         /// Stored but not read by the members below, which return fixed text.
         /// </summary>
         private FloatingForm form;

         /// <summary>
         /// Creates instance of FloatingFormAccessiblity.
         /// </summary>
         /// <param name="form">FloatingForm object.</param>
         public FloatingFormAccessibility(FloatingForm form)
            : base(form)
        { 
             this.form=form;
        }

        /// <summary>
        /// Gets the FloatingForm role.
        /// </summary>
        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.Window;
            }
        }

        /// <summary>
        /// Gets and sets  the FloatingForm .
        /// </summary>
        public override string Value
        {
            get
            {
                // Fixed text. The empty setter discards any value a tool tries to assign, so reads
                // always return this string.
                return "FloatingForm";
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets and sets the FloatingForm object.
        /// </summary>
        public override string Name
        {
            get
            {
                return "FloatingForm";
            }

            // The empty setter ignores assignments, so the name stays "FloatingForm" for every
            // floating window, whatever the form's own Name or caption is.
            set
            {
            }
        }

        /// <summary>
        /// Gets the FloatingForm object description.
        /// </summary>
        public override string Description
        {
            get
            {
                return "FloatingForm";
            }
        }

        
    }
}
