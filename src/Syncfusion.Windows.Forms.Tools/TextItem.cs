using System.ComponentModel;
using System.Drawing;
namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents children elements of Tile class.
    /// </summary>
    public class TextItem
    {
        /// <summary>
        /// Owning tile; null until assigned. Every setter checks it before redrawing, so a TextItem
        /// can be edited before it is attached.
        /// </summary>
        private HubTile m_HubTile;

        /// <summary>
        /// Specifies the color for the HubTile title text.
        /// </summary>
        /// <value>Specifies the color for the HubTile title text.</value>
        /// <remarks>To reset the text color back to default settings, you can use the “ResetTextColor” API.</remarks>
        /// <example>
        /// <code><![CDATA[
        /// hubTileControl1.FrontText[0].TextColor = Color.Blue;
        /// ]]></code>
        /// <code><![CDATA[
        /// Me.hubTileControl1.FrontText[0].TextColor = Color.Blue
        /// ]]></code>
        /// </example> 
        [Description("Gets/Sets Title text forecolor")]
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color TextColor
        {
            get
            {
                return m_TextColor;
            }
            set
            {
                if (value != m_TextColor)
                {
                    m_TextColor = value;
                    // Redraw only on a real change and only when a tile is attached.
                    if (this.HubTile != null)
                    {
                        this.HubTile.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Resets the text color back to default settings.
        /// </summary>
        public void ResetTextColor()
        {
            // Goes through the setter, so an attached tile redraws if the colour was not already
            // White.
            this.TextColor = Color.White;
        }

        private Color m_TextColor = Color.White;

        /// <summary>
        /// The designer writes TextColor only when it differs from White, so this must match the
        /// field default and ResetTextColor.
        /// </summary>
        public bool ShouldSerializeTextColor()
        {
            return this.TextColor != Color.White;
        }
        /// <summary>
        /// Represents a HubTile which will manage each single tile.
        /// </summary>
        public HubTile HubTile
        {
            get { return m_HubTile; }
            set
            {
                if (value != null)
                    m_HubTile = value;
            }
        }

        /// <summary>
        /// Resets the hubtile.
        /// </summary>
        public void ResetHubTile()
        {
            this.HubTile = null;
        }

        
        private string m_Text = string.Empty;

        public bool ShouldSerializeHubTile()
        {
            return this.HubTile != null;
        }

        /// <summary>
        /// Specifies the title text on the HubTile front pane.
        /// </summary>
        /// <value>Specifies the title text on the HubTile front pane.</value>
        /// <remarks>To reset the text back to default settings, you can use the “ResetText” API.</remarks>
        /// <example>
        /// <code><![CDATA[
        /// this.hubTileControl1.FrontText[0].Text = "Windows Store";
        /// ]]></code>
        /// <code><![CDATA[
        /// Me.hubTileControl1.FrontText[0].Text = "Windows Store"
        /// ]]></code>
        /// </example> 
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Text
        {
            get
            {
                return this.m_Text;
            }
            set
            {
                // String inequality compares by value, so assigning the same text neither redraws
                // nor raises the text-changed event. A null value is stored as given.
                if (value != this.m_Text)
                {
                    this.m_Text = value;

                    //refresh the tile if hubTile is not null
                    if (this.HubTile != null)
                    {
                        // A RotateTile is not redrawn here, but the text-changed event is still
                        // raised for every tile type.
                        if (HubTile.TileType != HubTileType.RotateTile)
                        {
                            this.HubTile.Invalidate();
                        }
                        //Raising an event to notify the app developer that the HubTile text is changed.                        
                        this.HubTile.RaiseHubTileTextChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Resets the text back to default settings.
        /// </summary>
        public void ResetText()
        {
            // Goes through the setter, so clearing non-empty text redraws the tile and raises the
            // text-changed event.
            Text = string.Empty;
        }

        public bool ShouldSerializeText()
        {
            return Text != string.Empty;
        }

        /// <summary>
        /// Default font: Segoe UI, 11.25 World units, bold. The same literal appears in ResetFont
        /// and ShouldSerializeFont, and all three must stay identical.
        /// </summary>
        private Font m_Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, 0);

        /// <summary>
        /// Specifies the font used to display the HubTile title text.
        /// </summary>
        /// <value>Specifies the font used to display the HubTile title text.</value>
        /// <remarks>To reset the font used for the HubTile title text back to default settings, you can use the “ResetFont” API.</remarks>
        /// <example>
        /// <code><![CDATA[
        /// this.hubTileControl1.FrontText[0].Font = new Font("Segoe UI",  20);
        /// ]]></code>
        /// <code><![CDATA[
        /// Me.hubTileControl1.FrontText[0].Font = new Font("Segoe UI", 20)
        /// ]]></code>
        /// </example> 
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Font Font
        {
            get
            {
                return this.m_Font;
            }
            set
            {
                // Font does not overload !=, so this compares references; a distinct but equal
                // Font still triggers a redraw.
                if (this.m_Font != value)
                {
                    this.m_Font = value;

                    if (this.HubTile != null)
                    {
                        this.HubTile.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Resets the font used for the HubTile title text back to default settings.
        /// </summary>
        public void ResetFont()
        {
            this.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, 0);
        }

        /// <summary>
        /// Initializes a new instance of the TextItem class.
        /// </summary>
        public TextItem()
        {

        }

        public bool ShouldSerializeFont()
        {
            // Font.Equals compares by value (family, size, style, unit, charset), so a freshly
            // built default equals the field's default instance.
            return !Equals(this.Font, new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, 0));
        }
    }
}
