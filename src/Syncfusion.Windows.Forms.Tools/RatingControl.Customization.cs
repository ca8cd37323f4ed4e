using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Permissions;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Resources;
using Syncfusion.Runtime.Serialization;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using Syncfusion.Drawing;
using Syncfusion.Licensing;
using Syncfusion.WinForms.Controls;

namespace Syncfusion.Windows.Forms.Tools
{
#region "Custom Images Class"
    /// <summary>
    /// <para>Gets and Sets the custom images</para>
    /// <para>Represents the CustomImages class</para>
    /// </summary>
    public class CustomImages
    {
		#region Hover Image
        /// <summary>
        /// Gets or sets the hover image for the shape
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image HoverImage
        {
            get { return this.m_hoverImage; }
            set { this.m_hoverImage = value; }
        }

        /// <summary>
        /// To whether to serialize the hover image
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeHoverImage()
        {
            // The designer finds ShouldSerializeX and ResetX by name, so renaming the property
            // breaks this pair; a null image is treated as unset and is not written to designer
            // code.
            return m_hoverImage != null;
        }

        /// <summary>
        /// Resets the hover image
        /// </summary>
        private void ResetHoverImage()
        {
            this.m_hoverImage = null;
        }

        /// <summary>
        /// Local Member m_hoverImage
        /// </summary>
        private Image m_hoverImage; //Image that needs to be drawn over the star
        #endregion HoverImage

		#region NormalImage
        /// <summary>
        /// Gets or sets normal image for the shape
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image NormalImage
        {
            get { return this.m_normalImage; }
            set { this.m_normalImage = value; }
        }

        /// <summary>
        /// To whether to serialize or not the normal image
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeNormalImage()
        {
            // A null image is treated as unset, so nothing is written to designer code.
            return m_normalImage != null;
        }

        /// <summary>
        /// Resets the normal image
        /// </summary>
        private void ResetNormalImage()
        {
            this.m_normalImage = null;
        }

        private Image m_normalImage; //normal image while the shape is rendered as normal
		#endregion

		#region SelectedImage
        /// <summary>
        /// Gets or sets selected Image
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image SelectedImage
        {
            get { return this.m_selectedImage; }
            set { this.m_selectedImage = value; }
        }

        /// <summary>
        /// To Whether to serialize the selected image
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeSelectedImage()
        {
            // A null image is treated as unset, so nothing is written to designer code.
            return m_selectedImage != null;
        }

        /// <summary>
        /// Resets the selected image
        /// </summary>
        private void ResetSelectedImage()
        {
            this.m_selectedImage=null;
        }

        private Image m_selectedImage; //Selected image for the shape
		#endregion

		#region HoverHalfImage
        /// <summary>
        /// Gets or sets the hover image of the half shape
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image HoverHalfImage
        {
            get { return this.m_hoverhalfImage; }
            set { this.m_hoverhalfImage = value; }
        }

        /// <summary>
        /// To whether to serialize the hover image for the half shape
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeHoverHalfImage()
        {
            // A null image is treated as unset, so nothing is written to designer code.
            return m_hoverhalfImage != null;
        }

        /// <summary>
        /// Resets the hover image for the half shape
        /// </summary>
        private void ResetHoverHalfImage()
        {
            this.m_hoverhalfImage = null;
        }

        /// <summary>
        /// Local Member m_hoverhalfImage
        /// </summary>
        private Image m_hoverhalfImage; //Image that needs to be drawn over the star
		#endregion

		#region SelectedHalfImage
        /// <summary>
        /// Gets and sets the selected half image
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image SelectedHalfImage
        {
            get { return this.m_selectedhalfImage; }
            set { this.m_selectedhalfImage = value; }
        }

        /// <summary>
        /// To serialize the selected half image
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeSelectedHalfImage()
        {
            // A null image is treated as unset, so nothing is written to designer code.
            return m_selectedhalfImage != null;
        }

        /// <summary>
        /// Resets the selected image for the half shape
        /// </summary>
        private void ResetSelectedHalfImage()
        {
            this.m_selectedhalfImage = null;
        }

        private Image m_selectedhalfImage; //Selected image for the shape

		#endregion

        /// <summary>
        /// Default Constructor
        /// </summary>
        public CustomImages()
        {
        }

        /// <summary>
        /// To create instance for CustomImages
        /// </summary>
        /// <param name="hoverimage">HoverImage</param>
        /// <param name="normalimage">NormalImage</param>
        /// <param name="selectedimage">SelectedImage</param>
        /// <param name="hoverhalfimage">HoverHalfImage</param>
        /// <param name="selectedhalfimage">SelectedHalfImage</param>
        public CustomImages(Image hoverimage, Image normalimage, Image selectedimage, Image hoverhalfimage, Image selectedhalfimage)
        {
            // Assigns through the properties, so any argument may be null; that image then stays
            // unset and is not serialized.
            this.HoverImage = hoverimage;
            this.NormalImage = normalimage;
            this.SelectedImage = selectedimage;
            this.HoverHalfImage = hoverhalfimage;
            this.SelectedHalfImage = selectedhalfimage;
        }
    }
#endregion "CustomImages"
#region "Designer Class"
    /// <summary>
    /// <pra>To give Custom Tool Tip</pra>
    /// <pra>Designer to show the smart Tag</pra>
    /// <pra>Represents the Rating Control Designer</pra>
    /// </summary>
    
    public class RatingControlDesigner : System.Windows.Forms.Design.ControlDesigner
    {
        #region constructor
        /// <summary>
        /// Default Contructor
        /// </summary>
        public RatingControlDesigner()
        {
        } 
        #endregion

        private System.ComponentModel.Design.DesignerActionListCollection actionLists;

        /// <summary>
        /// Action List of the control.
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public override System.ComponentModel.Design.DesignerActionListCollection ActionLists
        {
            get
            {
                if (this.actionLists == null)
                {
                    this.actionLists = new System.ComponentModel.Design.DesignerActionListCollection();
                    // Built once on first access and cached, so every later call returns the same
                    // collection holding one action list for this component.
                    this.actionLists.Add(new RatingControlActionList(this.Component));
                }
                return this.actionLists;
            }
        }

        /// <summary>
        /// Initialized the control designer.
        /// </summary>
        /// <param name="component">Assoicated Component.</param>
        public override void Initialize(IComponent component)
        {
            // No setup beyond the base control designer; the smart-tag panel comes from
            // ActionLists.
            base.Initialize(component);
        }
    } 
#endregion
#region "Reset button class"
    /// <summary>
    /// <pra>To Give Customizations</pra>
    /// <pra>To enable the reset button</pra>
    /// <pra>Represents the Reset Button Customizations class</pra>
    /// </summary>
    public class ResetButtonCustomizations
    {
		#region Appearance
        private Syncfusion.Windows.Forms.ButtonAppearance m_appearance = Syncfusion.Windows.Forms.ButtonAppearance.Default;
        
        /// <summary>
        /// <pra>Gets or sets appearance of the control</pra>
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Syncfusion.Windows.Forms.ButtonAppearance Appearance
        {
            get { return this.m_appearance; }
            set { this.m_appearance = value; }
        }

        /// <summary>
        /// To whether to serialize the appearance ot not
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeAppearance()
        {
            // Only a non-default appearance is written to designer code; this must stay in step
            // with the field initializer and ResetAppearance.
            return m_appearance != Syncfusion.Windows.Forms.ButtonAppearance.Default;
        }

        /// <summary>
        /// To reset the appearance
        /// </summary>
        private void ResetAppearance()
        {
            m_appearance = Syncfusion.Windows.Forms.ButtonAppearance.Default;
        }
		#endregion

		#region BackGroundImage
        /// <summary>
        /// Gets or sets background image of the control
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),DefaultValue(typeof(Image),"null")]
        public Image BackgroundImage
        {
            get { return this.m_backgroundimage; }
            set {
                // Null clears the image; resetting the property in the designer sets it to null.
                this.m_backgroundimage = value; 
            }
        }
        
        /// <summary>
        /// Serialize the back ground image or not
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeBackgroundImage()
        {
            // Null is the unset state, so only an assigned image is serialized.
            return m_backgroundimage != null;
        }

        /// <summary>
        /// Resets the background image
        /// </summary>
        private void ResetBackgroundImage()
        {
            this.m_backgroundimage = null;
        }

        private Image m_backgroundimage = null;
		#endregion

		#region Visible
        /// <summary>
        /// <pra>Gets or sets the visible of the control</pra>
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Visible
        {
            get { return this.m_visible; }
            set { this.m_visible = value; }
        }

        /// <summary>
        /// To whether to serialize the visible
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeVisible()
        {
            // Visible defaults to false, so it is serialized only when it is true.
            return m_visible;
        }

        /// <summary>
        /// Resets the visibility
        /// </summary>
        private void ResetVisible()
        {
            this.m_visible = false;
        }

        private bool m_visible = false;
		#endregion

		#region Size
        /// <summary>
        /// <pra>Gets or sets size of the control</pra>
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Size Size
        {
            get { return this.m_size; }
            set { this.m_size = value; }
        }

        /// <summary>
        /// To whether to serialize the size of the Reset Button
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeSize()
        {
            // This 22 x 22 default must match the field initializer and ResetSize, or the designer
            // will write out a size that equals the default.
            return m_size!= new Size(22,22);
        }

        /// <summary>
        /// Resets the size of the button
        /// </summary>
        private void ResetSize()
        {
            this.m_size = new Size(22, 22);
        }

        /// <summary>
        /// This is the default size that ShouldSerializeSize and ResetSize compare with and
        /// restore.
        /// </summary>
        private Size m_size = new Size(22,22);
		#endregion

		#region Back color
        /// <summary>
        /// Gets or sets the backcolor of the control
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color BackColor
        {
            get { return this.m_backcolor; }
            set { this.m_backcolor = value; }
        }

        /// <summary>
        /// To whether to serialize the backcolor of the reset button
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeBackColor()
        {
            // Color equality also compares the known-colour name, so a colour with the same ARGB
            // as SystemColors.Control but not created from it still counts as changed and is
            // serialized.
            return m_backcolor != SystemColors.Control;
        }

        /// <summary>
        /// Resets the back color of the reset button
        /// </summary>
        private void ResetBackColor()
        {
            this.m_backcolor = SystemColors.Control;
        }

        /// <summary>
        /// This is the default that ShouldSerializeBackColor compares with and ResetBackColor
        /// restores.
        /// </summary>
        private Color m_backcolor= SystemColors.Control;
		#endregion

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ResetButtonCustomizations()
        {
        }

        /// <summary>
        /// To create the instance of ResetButtonCustomizations class
        /// </summary>
        /// <param name="backcolor"></param>
        /// <param name="backgroundimage"></param>
        /// <param name="appearance"></param>
        /// <param name="size"></param>
        /// <param name="visible"></param>
        public ResetButtonCustomizations(Color backcolor, Image backgroundimage, Syncfusion.Windows.Forms.ButtonAppearance appearance, Size size, bool visible)
        {
            this.BackColor = backcolor;
            this.BackgroundImage = backgroundimage;
            this.Appearance = appearance;
            this.Size = size;
            this.Visible = visible;
        }
    }
#endregion "ResetButtonCustomizations"
#region "EventArgs class"
    //Represents the Event Arguments used while the property is CancelEventArgs

    /// <summary>
    /// <para>To give the components which are in contact with the event arguments when the property is cacelled event argsgs.</para>
    /// <para>Represents the New Value event Arguments</para>
    /// </summary>
    public class ValueChangingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Value is a float so that fractional ratings can be carried.
        /// </summary>
        private float m_value;
        private ToolTipInfo m_tooltip;
        /// <summary>
        /// To create the instance of ValueChangig Event Args
        /// </summary>
        /// <param name="value">Value of the control</param>
        /// <param name="tooltip">ToolTipinfo associated with the control</param>
        public ValueChangingEventArgs(float value, ToolTipInfo tooltip)
        {
            this.Value = value;
            this.ToolTip = tooltip;
        }

        /// <summary>
        /// To get and set the Value of the control the event is associated
        /// </summary>
        public float Value
        {
            get
            {
                return m_value;
            }

            set
            {
                this.m_value = value;
            }
        }

        /// <summary>
        /// To set and get the tooltip of the control the event is associated with 
        /// </summary>
        public ToolTipInfo ToolTip
        {
            get
            {
                return m_tooltip;
            }

            set
            {
                this.m_tooltip = value;
            }
        }
    }
#endregion "Eventargs"
#region "QueryShapeInformation"
    /// <summary>
    /// <pra>To Customize the Hottracking and Selected colors</pra>
    /// <pra>Represents the Shape Information required while using Hottracking and Selected Colors</pra>
    /// </summary>
    public class QueryShapeInformation : System.EventArgs
    {
        #region Index

        /// <summary>
        /// To get or set the index
        /// </summary>
        public int Index
        {
            get { return this.m_index; }
            set {
                // The comparison only skips a redundant write; no notification is raised, so the
                // result is the same as a plain assignment.
                if (value != this.m_index)
                {
                    this.m_index = value;
                }
            }
        }

        private int m_index;

        #endregion Index

        #region HotTrackcolor

        /// <summary>
        /// Color.Empty means no hot-track colour has been given.
        /// </summary>
        private Color m_hColor=Color.Empty;
        
        /// <summary>
        /// <pra>To get or set the HotTrack color</pra>
        /// </summary>
        public Color HColor
        {
            get { return this.m_hColor; }
            set {
                if (value != this.m_hColor)
                {
                    this.m_hColor = value;
                }
            }
        }

        #endregion HotTrackcolor

        #region SelectedColor

        /// <summary>
        /// Color.Empty means no selected colour has been given.
        /// </summary>
        private Color m_scolor = Color.Empty;
        
        /// <summary>
        /// <pra>To GeT or Set the Selected Color</pra>
        /// </summary>
        public Color Scolor
        {
            get { return this.m_scolor; }
            set {
                if (value != this.m_scolor)
                {
                    this.m_scolor = value;
                }
            }
        }

        #endregion SelectedColor

        /// <summary>
        /// To create the instance of QueryShapeInformation
        /// </summary>
        /// <param name="index">Gets and sets speicified index of the shape when the hottrack and the selection is perfomed</param>
        /// <param name="hcolor">Gets and sets the hot track color of the ratingcontrol</param>
        /// <param name="scolor">Gets and sets the selected color of the ratingcontrol</param>
        public QueryShapeInformation(int index, Color hcolor, Color scolor)
        {
            // Goes through the setters, whose equality checks add no behaviour, so this is plain
            // field assignment.
            this.Index = index;
            this.HColor = hcolor;
            this.Scolor = scolor;
        }
    } 
#endregion
}
