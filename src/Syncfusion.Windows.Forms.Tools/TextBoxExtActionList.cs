/*
 * Builds the smart-tag panel shown for a TextBoxExt in the Windows Forms designer and exposes the
 * properties that panel edits. InitializeActionList looks up the component's property descriptors
 * and adds headers and property items in display order. It leaves out Text, WordWrap and Multiline
 * unless the component exposes them as browsable. Each item's first argument matches one of the
 * properties below. Their getters read from Control and fall back to a fixed value when it is
 * null, and their setters pass the property name and value to SetValue.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Syncfusion.Windows.Forms.Design;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Designer action list for TextBoxExt.
    /// </summary>
    public class TextBoxExtActionList : SyncActionListBase<TextBoxExt>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TextBoxExtActionList"/> class with the specified <see cref="IComponent"/> for its designer.
        /// </summary>
        /// <param name="component">An <see cref="IComponent"/> to base the designer on.</param>
        public TextBoxExtActionList(IComponent component)
            : base(component)
        {
        }

        /// <summary>
        /// Initializes a new instance of the container.
        /// </summary>
        protected override void InitializeActionList()
        {
            // The descriptor collection is fetched once and reused for every Find below.
            PropertyDescriptorCollection pColl = TypeDescriptor.GetProperties(this.Component);
            base.AddDesignerActionHeaderItem("Essential Tools - TextBoxExt");
            base.AddDesignerActionPropertyItem("Name", "Name", "Design", "Indicates the Name used in code to identify the Object.");
            base.AddDesignerActionHeaderItem("Appearance");

            // Find with ignoreCase false matches the exact property name and yields null when the
            // component has no such property, so both a null and a non-browsable descriptor leave
            // the Text item out.
            PropertyDescriptor pText = pColl.Find("Text", false);
            if (pText != null && pText.IsBrowsable)
            {
                base.AddDesignerActionPropertyItem("Text", "Text", "Appearance", "The text associated with the control.");
            }

            // TextAlign and BackColor are added without any descriptor check.
            base.AddDesignerActionPropertyItem("TextAlign", "Text Alignment", "Appearance", "Gets or sets how text is aligned in a TextBoxExt control.");
            base.AddDesignerActionPropertyItem("BackColor", "BackColor", "Appearance", "Specifies BackColor");
            
            PropertyDescriptor pWordWrap = pColl.Find("WordWrap", false);
            PropertyDescriptor pMultiline = pColl.Find("Multiline", false);

            // Both flags are computed before any item is added, so the Behavior header can depend
            // on either of them.
            bool wordWrap = pWordWrap != null && pWordWrap.IsBrowsable;
            bool multiline = pMultiline != null && pMultiline.IsBrowsable;

            // Without this outer check, a Behavior header would appear with no items under it
            // whenever neither property is browsable.
            if (wordWrap || multiline)
            {
                base.AddDesignerActionHeaderItem("Behavior");
                if (wordWrap)
                {
                    base.AddDesignerActionPropertyItem("WordWrap", "Word Wrap", "Behavior", "Indicates whether a multiline text box control automatically wraps words to the beginning of the next line when necessary.");
                }

                if (multiline)
                {
                    base.AddDesignerActionPropertyItem("Multiline", "Multiline", "Behavior", "Gets or sets a value indicating whether this is a multiline TextBoxExt control.");
                }
            }
        }

        /// <summary>
        /// Accesses the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get
            {
                // A single space, not an empty string, is returned while no control is attached;
                // the Text getter does the same.
                string name = " ";
                if (Control != null)
                {
                    name = Control.Name;
                }

                return name;
            }
            set
            {
                // The value goes through SetValue, keyed by the property name, rather than being
                // assigned to Control directly; every setter in this class follows this pattern.
                this.SetValue("Name", value);
            }
        }

        /// <summary>
        /// Accesses the text.
        /// </summary>
        /// <value>The text.</value>
        public string Text
        {
            get
            {
                string text = " ";
                if (Control != null)
                {
                    text = Control.Text;
                }

                return text;
            }
            set
            {
                this.SetValue("Text", value);
            }
        }

        /// <summary>
        /// Accesses the text alignment.
        /// </summary>
        /// <value>The text alignment.</value>
        public HorizontalAlignment TextAlign
        {
            get
            {
                HorizontalAlignment textAlign = HorizontalAlignment.Left;
                if (Control != null)
                {
                    textAlign = Control.TextAlign;
                }

                return textAlign;
            }
            set
            {
                SetValue("TextAlign", value);
            }
        }

        /// <summary>
        /// Accesses the word wrap.
        /// </summary>
        /// <value>The word wrap.</value>
        public bool WordWrap
        {
            get
            {
                // With no control attached, WordWrap reports true; the Multiline getter below uses
                // the same fallback.
                bool wordWrap = true;
                if (Control != null)
                {
                    wordWrap = Control.WordWrap;
                }

                return wordWrap;
            }
            set
            {
                SetValue("WordWrap", value);
            }
        }

        /// <summary>
        /// These attributes hide BackColor from the property grid and from code completion, while
        /// InitializeActionList still lists it as a panel item.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Color BackColor
        {
            get
            {
                // White is the fallback while no control is attached.
                Color backColor = Color.White;
                if (Control != null)
                {
                    backColor = Control.BackColor;
                }

                return backColor;
            }

            set
            {
                SetValue("BackColor", value);
            }
        }

        /// <summary>
        /// Accesses the multiline.
        /// </summary>
        /// <value>The multiline.</value>
        public bool Multiline
        {
            get
            {
                bool multiline = true;
                if (Control != null)
                {
                    multiline = Control.Multiline;
                }

                return multiline;
            }
            set
            {
                SetValue("Multiline", value);
            }
        }
    }
}
