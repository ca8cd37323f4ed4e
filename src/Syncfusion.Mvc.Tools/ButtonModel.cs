using System;
using System.Linq;
using System.Web;
using Syncfusion.Mvc.Shared;
using System.Web.UI;
using Syncfusion.Mvc.Shared.Common;
using System.Web.UI.WebControls;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// The Button model holds all the necessary properties to represent a Button
    /// in a MVC Framework page
    /// </summary>
    public class ButtonModel
    {
        string _customCSS;

        /// <summary>
        /// Defines the text of the Button
        /// </summary>
        string m_btnText;

        /// <summary>
        /// Defines whether the Button is enabled or not
        /// </summary>
        bool m_enable;
        /// <summary>
        /// Defines the behavior of the Button based upon the ButtonTypes
        /// </summary>
        ButtonTypes m_type;
        /// <summary>
        /// Defines the Button skins
        /// </summary>
        Buttons m_button;
        ///<summary>
        ///Defines The ContentType of the Button
        /// <summary>
        ContentTypes m_contenttype;
        ///<summary>
        ///Gets or sets The URL of the SpriteImage to be used as background
        /// <summary>
        string m_spriteCss;
        ///<summary>
        ///Gets or sets The URL of the image to be used as background
        /// <summary>
        string m_imageUrl;
        ///<summary>
        ///Gets or sets whether the background image of the text must have sprite CSS or Image
        /// <summary>
        ImagePositions m_imagePosition;
        /// <summary>
        /// Sets the Height of the Button
        /// </summary>
        Unit m_height;
        /// <summary>
        /// Sets the Width of the Button
        /// </summary>
        Unit m_width;
        /// <summary>
        /// Sets the Skins of the Button
        /// </summary>
        Skins m_skin;
        /// <summary>
        /// Defines the clientside onclick
        /// </summary>
        string m_clientSideOnClick;
        /// <summary>
        /// Defines the clientside onload
        /// </summary>
        string m_clientSideOnLoad;

        /// <summary>
        /// Defines the CustomCSS
        /// </summary>
        public string CustomCSS
        {
            get
            {
                return _customCSS;
            }
            set
            {
                _customCSS = value;
                // Only a non-empty value switches the built-in look off. Setting null or empty
                // leaves Skin as it is and does not bring back an earlier skin.
                if (!String.IsNullOrEmpty(_customCSS))
                {
                    // Order matters here. Skin set after CustomCSS replaces this None, so
                    // whichever of the two is assigned last decides the look.
                    Skin = Skins.None;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the ButtonModel class.
        /// </summary>
        public ButtonModel()
        {
            //Initialize properties with default values
            Enable = true;
            // The constructor copies its initial look from application settings, so each instance
            // reflects the configuration at the time it is built.
            var configValues = Utils.ReadAppSettings();
            // The "Skin" entry is read without a presence check and cast to Skins, so it must exist
            // and hold a Skins value or construction throws.
            this.Skin = (Skins)configValues["Skin"];
            // CustomCSS is read only when the key is present. Assigning it through the property,
            // after Skin, sets Skin to None when the value is non-empty.
            if (configValues.Keys.Contains("CustomCSS")) this.CustomCSS = configValues["CustomCSS"].ToString();
        }

        /// <summary>
        /// Gets or sets the text of the Button
        /// </summary>
        public string Text
        {
            get
            {
                return m_btnText;
            }
            set
            {
                // The text is stored as given; null and empty are kept without change.
                m_btnText = value;
            }
        }

        /// <summary>
        /// Gets or sets if the Button is enabled
        /// </summary>
        public bool Enable
        {
            get
            {
                return m_enable;
            }
            set
            {
                // The constructor sets this to true, so a new button is enabled unless it is
                // turned off later.
                m_enable = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of the Button
        /// </summary>
        public ButtonTypes Type
        {
            get
            {
                return m_type;
            }
            set
            {
                // No value is assigned in the constructor, so a new instance starts with the
                // enum's zero value.
                m_type = value;
            }
        }

        /// <summary>
        /// Gets or sets the Button skins for the ButtonTypes Submit, Reset and Button
        /// </summary>
        internal Buttons Button
        {
            get
            {
                return m_button;
            }
            set
            {
                // This is internal, so it can be set only inside this assembly. It is stored
                // separately from Skin and does not change with CustomCSS.
                m_button = value;
            }
        }

        /// <summary>
        /// Gets or sets The ContentType of the Button
        /// </summary>
        public ContentTypes ContentType
        {
            get
            {
                return m_contenttype;
            }
            set
            {
                // No value is assigned in the constructor, so a new instance starts with the
                // enum's zero value.
                m_contenttype = value;
            }
        }
             
        ///<summary>
        ///Gets or sets The URL of the image to be used as background
        /// <summary>
        public string ImageUrl
        {
            get
            {
                return m_imageUrl;
            }
            set
            {
                m_imageUrl = value;
            }
        }

        ///<summary>
        ///Gets or sets The URL of the SpriteImage to be used as background
        /// <summary>
        public string SpriteCss
        {
            get
            {
                return m_spriteCss;
            }
            set
            {
                m_spriteCss = value;
            }
        }

        ///<summary>
        ///Gets or sets whether the background image of the text must have sprite CSS or Image
        /// <summary>
        public ImagePositions ImagePosition
        {
            get
            {
                return m_imagePosition;
            }
            set
            {
                // This is stored apart from ImageUrl and SpriteCss; neither URL is cleared or
                // checked when the position changes.
                m_imagePosition = value;
            }
        }

        /// <summary>
        /// Gets or sets the Height of the Button
        /// </summary>
        public Unit Height
        {
            get
            {
                return m_height;
            }
            set
            {
                // Until set, this is the default Unit value, which is Unit.Empty.
                m_height = value;
            }
        }

        /// <summary>
        /// Gets or sets the Width of the Button
        /// </summary>
        public Unit Width
        {
            get
            {
                return m_width;
            }
            set
            {
                // Until set, this is the default Unit value, which is Unit.Empty.
                m_width = value;
            }
        }

        /// <summary>
        /// Gets or sets the Skin of the Button
        /// </summary>
        public Skins Skin
        {
            get
            {
                return m_skin;
            }
            set
            {
                // Assigning a skin here does not clear CustomCSS, so both can hold values at once.
                m_skin = value;
            }
        }

        /// <summary>
        /// Gets or sets the clientside onclick
        /// </summary>
        public string ClientSideOnClick
        {
            get
            {
                return m_clientSideOnClick;
            }
            set
            {
                // The script text is stored as given, without checks.
                m_clientSideOnClick = value;
            }
        }

        /// <summary>
        /// Gets or sets the clientside onload
        /// </summary>
        public string ClientSideOnLoad
        {
            get
            {
                return m_clientSideOnLoad;
            }
            set
            {
                m_clientSideOnLoad = value;
            }
        }
    }
}
