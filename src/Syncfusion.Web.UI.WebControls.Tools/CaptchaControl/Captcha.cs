namespace Syncfusion.Web.UI.WebControls.Tools.CaptchaControl
{
    using Syncfusion.Web.UI.WebControls.Tools.Common;
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Caching;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Drawing;
    using System.ComponentModel;
    using System.Security.Permissions;
    using System.Drawing.Design;
    using Syncfusion.Web.UI.WebControls.Shared;

    /// <summary>represents a Captcha, CAPTCHA (Completely Automated Public Turing test to tell Computers and Humans Apart), is a program that can generate and grade tests that are human solvable, but intractable for current computer programs.
    /// </summary>
    [ValidationProperty("Text")]
#if (Net40 || Net35)
    [ToolboxData("<{0}:Captcha id=Captcha runat=server Height=\"50\"  Width=\"150\" ></{0}:Captcha>")]
#else
    [ToolboxData("<{0}:Captcha id=Captcha runat=server Height=\"50\"  Width=\"150\" ></{0}:Captcha>")]
#endif
    [ToolboxBitmap(typeof(AssemblyInfo), "ToolboxIcons.Captcha.bmp")]
    [Designer(typeof(CaptchaControlDesigner))]
    public class Captcha : WebControl, IScriptControl, IScriptProviderService, IPostBackDataHandler, INamingContainer
    {
        #region Ctr

        CaptchaWebResourceManager m_wrmWebResourceManager;
        Unit m_height = new Unit(0);
        Unit m_width = new Unit(0);
        System.Web.UI.WebControls.Image m_captchaImage;
        bool m_caseSensitive;
        Color m_forecolor = Color.Black;
        Color m_backcolor = Color.AliceBlue;
        bool m_strikeThrough = true;
        string m_responseText;        
        string m_encryptedCode;
        int m_maxLength;
        string m_captchaChars;
        bool enableAudio;
        bool _useAudiofile = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="Captcha"/> class.
        /// </summary>
        public Captcha()
            : base()
        {
            //Challenge Chars
            this.m_captchaChars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            this.m_captchaImage = new System.Web.UI.WebControls.Image();
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        protected CaptchaWebResourceManager WebResourceManager
        {
            get
            {
                if (this.m_wrmWebResourceManager == null)
                {
                    this.m_wrmWebResourceManager = this.CreateWebResourceManager();
                }
                return this.m_wrmWebResourceManager;
            }
        }

        #endregion

        #region BasicProperties

        /// <summary>
        /// Gets or sets the default height.
        /// </summary>
        /// <value>The default height.</value>
        /// <returns>The default height style for Captcha.</returns>
        [DefaultValue("40"), Category("Appearance"), Bindable(true)]
        public override Unit Height
        {
            get
            {

                if (this.m_height.Value > 0)
                    return m_height;

                return 40;
            }
            set
            {
                this.m_captchaImage.Height = value;
                this.m_height = value;
            }
        }

        [DefaultValue("ClientObjId")]
        [Description("User-specified ID of client script object.")]
        [Bindable(true)]
        [Category("Misc")]
        public string ClientObjectId
        {
            get
            {
                return this.GetClientObjectId();
            }
            set
            {
                string strClientObjectId = Syncfusion.Web.UI.WebControls.Shared.Utilities.IsStringEmpty(value) ? string.Empty : value.Trim();
                this.SetClientObjectId(strClientObjectId);
            }
        }

        #region protected methods

        protected string GetActualClientObjectId()
        {
            string strClientObjectId = CoreUtilities.GetActualClientObjectId(this);
            return strClientObjectId;
        }

        #endregion

        #region Internal methods

        internal string GetScriptObjectID()
        {
            string strClientObjectId = this.GetActualClientObjectId();
            return strClientObjectId;
        }

        #endregion

        /// <summary>
        /// Gets or sets the default width.
        /// </summary>
        /// <value>The default width.</value>
        /// <returns>The default width style for Captcha.</returns>
        [DefaultValue("40"), Category("Appearance"), Bindable(true)]
        public override Unit Width
        {
            get
            {
                if (this.m_width.Value > 0)
                    return m_width;

                return 40;
            }
            set
            {
                this.m_captchaImage.Width = value;
                this.m_width = value;
            }
        }

        /// <summary>
        /// Gets or sets CaseSensitive
        /// </summary>
        [Description("Gets or Sets whether Captcha case-sensitive or not"), Category("Behavior")]
        [DefaultValue(false), Bindable(true)]
        public bool CaseSensitive
        {
            get
            {
                return this.m_caseSensitive;
            }
            set
            {
                this.m_caseSensitive = value;
            }
        }

        /// <summary>
        /// Gets or sets StrikeThrough
        /// </summary>
        [Description("Gets or Sets whether the Captcha text should be strike-through."), DefaultValue("True"), Category("Behavior"), Bindable(true)]
        public bool StrikeThrough
        {
            get
            {
                if (ViewState["StrikeThrough"] != null)
                    return (bool)ViewState["StrikeThrough"];
                else
                    return m_strikeThrough;
            }
            set
            {
                ViewState["StrikeThrough"] = value;
            }
        }

        /// <summary>
        /// Gets or sets ForeColor
        /// </summary>
        [Description("Gets or Sets ForeColor of the Captcha text."), Category("Behavior"), DefaultValue("Black"), Bindable(true)]
        public override Color ForeColor
        {
            get
            {
                if (ViewState["ForeColor"] != null)
                    return (Color)ViewState["ForeColor"];
                else
                    return m_forecolor;
            }
            set
            {
                ViewState["ForeColor"] = value;
            }
        }

        /// <summary>
        /// Gets or sets BackColor
        /// </summary>
        [Description("Gets or Sets BackColor of the Captcha text."), Category("Behavior"), DefaultValue("AliceBlue"), Bindable(true)]
        public override Color BackColor
        {
            get
            {
                if (ViewState["BackColor"] != null)
                    return (Color)ViewState["BackColor"];
                else
                    return m_backcolor;
            }
            set
            {
                ViewState["BackColor"] = value;
            }
        }

        /// <summary>
        /// Gets or sets MaxLength
        /// </summary>
        [Description("Gets or Sets Maximum length of the Captcha text."), Category("Behavior"), DefaultValue("6"), Bindable(true)]
        public int Maxlength
        {
            get
            {
                return m_maxLength;
            }
            set
            {
                m_maxLength = value;
            }
        }

        /// <summary>
        /// Writes out captcha characters
        /// </summary>
        [Description("Gets or Sets the Captcha Characters."), Category("Behavior"), DefaultValue("abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789"), Bindable(true)]
        public string CaptchaChars
        {
            get
            {
                return m_captchaChars;
            }
            set
            {
                m_captchaChars = value;
            }
        }

        /// <summary>
        /// Enable or disable the audio Captcha support.
        /// </summary>
        [Category("Behavior"), DefaultValue(false), Bindable(true), Browsable(true)]
        public bool EnableAudio
        {
            get
            {
                if (ViewState["EnableAudio"] != null)
                    return (bool)ViewState["EnableAudio"];
                else
                    return enableAudio;
            }
            set
            {
                ViewState["EnableAudio"] = value;
            }
        }

        /// <summary>
        /// Enable or disable the predefined audio files.
        /// </summary>
        [Category("Behavior"), DefaultValue(false), Bindable(true), Browsable(true)]
        public bool UseAudioFiles
        {
            get
            {
                if (ViewState["UseAudioFiles"] != null)
                    return (bool)ViewState["UseAudioFiles"];
                else
                    return _useAudiofile;
            }
            set
            {
                ViewState["UseAudioFiles"] = value;
            }
        }

        /// <summary>
        /// Specifies the path of the audio files to play
        /// </summary>
        [Category("Behavior"), Bindable(true), Browsable(true)]
        public string AudioFilesPath { get; set; }

        /// <summary>
        /// A <see cref="Captcha.DocTypeMode"/> enumeration that specifies the DOCTYPE whether to the Xhtml or Html control render.
        /// </summary>

        [DefaultValue(DocTypeMode.auto), Browsable(true), Bindable(true)]
        [Category("Behavior")]
        public DocTypeMode DocType { get; set; }

        /// <summary>
        /// Represents the hint tool tip to the user to enter the appropriate code to play the audio.
        /// </summary>
        [Category("Behavior"), Bindable(true), Browsable(true)]
        public string AudioToolTip { get; set; }

        /// <summary>
        /// Represents the tool tip and alternate text of the Captcha image.
        /// </summary>
        [Category("Behavior"), Bindable(true), Browsable(true)]
        public override string ToolTip { get; set; }

        #endregion

        #region Script Implementation

        private bool IsScriptManagerPresent
        {
            get
            {
                return System.Web.UI.ScriptManager.GetCurrent(this.Page) != null;
            }
        }

        /// <summary>
        /// to create Captcha webresource
        /// </summary>
        /// <returns>Create Captcha web resource manager</returns>
        protected virtual CaptchaWebResourceManager CreateWebResourceManager()
        {
            return new CaptchaWebResourceManager(this);
        }

        #region IScriptControl Members

        class CaptchaDescriptor : ScriptControlDescriptor
        {

            public CaptchaDescriptor(string type, string elementID)
                : base(type, elementID)
            {
            }

            public string GetRegisteredScripts()
            {
                string strScriptFuncs = GetScript();
                return strScriptFuncs;
            }
        }

        IEnumerable<ScriptDescriptor> IScriptControl.GetScriptDescriptors()
        {
            var sd = new CaptchaDescriptor("Syncfusion.Web.UI.WebControls.Tools.CaptchaControl.Captcha", this.ClientID + "__CaptchaImage");
            Syncfusion.Web.UI.WebControls.Shared.Common.ClientScriptDataWriter cdWriter = new Syncfusion.Web.UI.WebControls.Shared.Common.ClientScriptDataWriter();
            sd.AddProperty("_ID", this.ClientID);
            sd.AddProperty("_EnableAudio", this.EnableAudio);

            return new ScriptDescriptor[] { sd };
        }


        IEnumerable<ScriptReference> IScriptControl.GetScriptReferences()
        {
            yield return new ScriptReference(Page.ClientScript.GetWebResourceUrl(typeof(Captcha), "Syncfusion.Web.UI.WebControls.Tools.Captcha.Scripts.AudioCaptcha.js"));
        }

        #endregion

        string IScriptProviderService.GetCallbackResultScript()
        {
            string strCallbackResultScript = "";
            IEnumerable<ScriptDescriptor> scriptDescriptors = ((IScriptControl)this).GetScriptDescriptors();
            CaptchaDescriptor cbControlDesc;

            if (scriptDescriptors != null)
            {
                foreach (ScriptDescriptor scriptDescriptor in scriptDescriptors)
                {
                    cbControlDesc = (CaptchaDescriptor)scriptDescriptor;
                    strCallbackResultScript += cbControlDesc.GetRegisteredScripts();
                }
            }

            return strCallbackResultScript;
        }

        bool IScriptProviderService.RefreshNeedsScript
        {
            get
            {
                return true;
            }
        }

        #endregion

        #region Private Functions

        private void RegisterResources()
        { 

            WebResourceManager.FlushRegistrationData();
          
        }

        internal void SetInitProperties()
        {
            string challengeText = RandomText.Generate(m_maxLength, m_captchaChars);
            //keys
            byte[] key = Convert.FromBase64String("PLACEHOLDER=");
            string captchaText = "PASSWORD_PLACEHOLDER";
            string encryptedString;

            encryptedString = Encryptor.Encrypt(challengeText, captchaText, key);
            m_encryptedCode = encryptedString;
            //Server-side record of the challenge in the page's cache for 20 minutes, taken off by its right answer
            Page.Cache.Insert("Captcha:" + m_encryptedCode, true, null, DateTime.Now.AddMinutes(20), Cache.NoSlidingExpiration, CacheItemPriority.NotRemovable, null);

            //Storing for serverside
            if (this.UseAudioFiles)
            {
                //when predefined audio files are there
                this.ViewState.Add("useAudioFiles", this.UseAudioFiles);
                this.ViewState.Add("audioFilesPath", this.AudioFilesPath);
            }
            this.ViewState.Add("code", m_encryptedCode);
            this.ViewState.Add("sr", m_strikeThrough);
            this.ViewState.Add("fc", this.m_forecolor);
            this.ViewState.Add("bc", m_backcolor);
            if (this.EnableAudio)
            {
                if (StrikeThrough)
                {
                    this.m_captchaImage.ImageUrl = "Captcha.axd?code=" + HttpUtility.UrlEncode(m_encryptedCode) + "&w=" + ((int)this.Width.Value).ToString() + "&h=" + ((int)this.Height.Value).ToString() + "&sr=1&fc=" + this.ForeColor.Name + "&bc=" + BackColor.Name + "&af=" + UseAudioFiles + "&afp=" + AudioFilesPath;
                }
                else
                {
                    this.m_captchaImage.ImageUrl = "Captcha.axd?code=" + HttpUtility.UrlEncode(m_encryptedCode) + "&w=" + ((int)this.Width.Value).ToString() + "&h=" + ((int)this.Height.Value).ToString() + "&sr=0&fc=" + this.ForeColor.Name + "&bc=" + BackColor.Name + "&af=" + UseAudioFiles + "&afp=" + AudioFilesPath;
                }
            }
            else
            {
                if (StrikeThrough)
                {
                    this.m_captchaImage.ImageUrl = "Captcha.axd?code=" + HttpUtility.UrlEncode(m_encryptedCode) + "&w=" + ((int)this.Width.Value).ToString() + "&h=" + ((int)this.Height.Value).ToString() + "&sr=1&fc=" + this.ForeColor.Name + "&bc=" + BackColor.Name;
                }
                else
                {
                    this.m_captchaImage.ImageUrl = "Captcha.axd?code=" + HttpUtility.UrlEncode(m_encryptedCode) + "&w=" + ((int)this.Width.Value).ToString() + "&h=" + ((int)this.Height.Value).ToString() + "&sr=0&fc=" + this.ForeColor.Name + "&bc=" + BackColor.Name;
                }
            }
            this.m_captchaImage.ID = this.ClientID + "__CaptchaImage";

        }
        
        #endregion

        #region Public Functions

        /// <summary>
        /// Re-generate Captcha with new challenge text.
        /// </summary>
        public void RenderNewChallenge()
        {

            SetInitProperties();
            Page.ClientScript.RegisterHiddenField(this.ClientID + "__hidden", m_encryptedCode);
            Page.RegisterRequiresPostBack(this);
          
        }

        /// <summary>
        /// To check the response text and challenge text; a challenge is passed once only
        /// </summary>
        /// <param name="CaptchaResponseText"></param>
        /// <returns>is Validation code valid</returns>
        public bool IsValid(string CaptchaResponseText)
        {
            try
            {
                m_encryptedCode = null;
                if (m_encryptedCode == null)
                {
                    m_encryptedCode = ViewState["code"].ToString();
                }
                
                string decryptedString;
                byte[] key = Convert.FromBase64String("PLACEHOLDER=");
                string captchaText = "PASSWORD_PLACEHOLDER";
                decryptedString = Encryptor.Decrypt(m_encryptedCode, captchaText, key);

                if (!m_caseSensitive) // if not Casesensitive
                {
                    m_responseText = CaptchaResponseText.ToLower();
                    decryptedString = decryptedString.ToLower();
                }
                else
                {
                    m_responseText = CaptchaResponseText;
                }

                //A challenge is answered once only: the first right answer takes off its record
                if (m_responseText == decryptedString && Page.Cache.Remove("Captcha:" + m_encryptedCode) != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch
            {
                //Return an Invalid entry
                return false;
            }

        }
        #endregion

        #region Server Control base
                
        protected override void OnPreRender(EventArgs e)
        {
#if !DesignTime
            if (!DesignMode)
            {
                if (IsScriptManagerPresent && !Page.IsCallback)
                {
                    System.Web.UI.ScriptManager.GetCurrent(Page).RegisterScriptControl(this);
                }
                else
                {
                    throw new InvalidOperationException("No ScriptManager found in page");
                }
            }
#endif
            this.RegisterResources();
            base.OnPreRender(e);

            if (!Page.IsPostBack)
            {
                SetInitProperties();
                if (this.UseAudioFiles)
                {
                    this.ViewState.Add("useAudioFiles", this.UseAudioFiles);
                    this.ViewState.Add("audioFilesPath", this.AudioFilesPath);
                }
                this.ViewState.Add("code", m_encryptedCode);
                this.ViewState.Add("sr", m_strikeThrough);
                this.ViewState.Add("fc", this.m_forecolor);
                this.ViewState.Add("bc", m_backcolor);
                this.Page.ClientScript.RegisterHiddenField(this.ClientID + "__hidden", m_encryptedCode);
                Page.RegisterRequiresPostBack(this);
            }
            else
            {
                //Set the encrypted text for security
                m_encryptedCode = ViewState["code"].ToString();
                Page.ClientScript.RegisterHiddenField(this.ClientID + "__hidden", m_encryptedCode);
                if (this.EnableAudio)
                {
                    if (StrikeThrough)
                    {
                        this.m_captchaImage.ImageUrl = "Captcha.axd?code=" + HttpUtility.UrlEncode(m_encryptedCode) + "&w=" + ((int)this.Width.Value).ToString() + "&h=" + ((int)this.Height.Value).ToString() + "&sr=1&fc=" + this.ForeColor.Name + "&bc=" + BackColor.Name + "&af=" + UseAudioFiles + "&afp=" + AudioFilesPath;
                    }
                    else
                    {
                        this.m_captchaImage.ImageUrl = "Captcha.axd?code=" + HttpUtility.UrlEncode(m_encryptedCode) + "&w=" + ((int)this.Width.Value).ToString() + "&h=" + ((int)this.Height.Value).ToString() + "&sr=0&fc=" + this.ForeColor.Name + "&bc=" + BackColor.Name + "&af=" + UseAudioFiles + "&afp=" + AudioFilesPath;
                    }
                }
                else
                {
                    if (StrikeThrough)
                    {
                        this.m_captchaImage.ImageUrl = "Captcha.axd?code=" + HttpUtility.UrlEncode(m_encryptedCode) + "&w=" + ((int)this.Width.Value).ToString() + "&h=" + ((int)this.Height.Value).ToString() + "&sr=1&fc=" + this.ForeColor.Name + "&bc=" + BackColor.Name;
                    }
                    else
                    {
                        this.m_captchaImage.ImageUrl = "Captcha.axd?code=" + HttpUtility.UrlEncode(m_encryptedCode) + "&w=" + ((int)this.Width.Value).ToString() + "&h=" + ((int)this.Height.Value).ToString() + "&sr=0&fc=" + this.ForeColor.Name + "&bc=" + BackColor.Name;
                    }
                }
                this.m_captchaImage.ID = this.ClientID + "__CaptchaImage";
            }

        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }
        
        #endregion
        #region
        void SetClientObjectId(string value)
        {
            SetViewStateValue("ClientObjectId", value, "ClientObjId" /* default value */);
        }
        protected void SetViewStateValue(string sKey, object oValue, object oDefValue)
        {
            bool bClearViewState = oValue.Equals(oDefValue);
            if (oValue != null && !bClearViewState)
                ViewState[sKey] = oValue;
            else
                ViewState[sKey] = null;
        }
        string GetClientObjectId()
        {
            return (string)GetViewStateValue("ClientObjectId", "ClientObjId" /* default value */);
        }
        protected object GetViewStateValue(string sKey, object oDefValue)
        {
            object o = ViewState[sKey];
            return (o ?? oDefValue);
        }
#endregion

        #region Rendering
        /// <summary>
        /// Renders the captcha image using captcha control's query string.
        /// </summary>
        /// <param name="writer"></param>
        protected override void Render(HtmlTextWriter writer)
        {

#if !DesignTime
            if (IsScriptManagerPresent && !Page.IsCallback && this.EnableAudio)
            {
                System.Web.UI.ScriptManager.GetCurrent(Page).RegisterScriptDescriptors(this);
            }
#endif
            try
            {
                //tooltip
                m_captchaImage.Attributes.Add("title", ToolTip);
                //Alt image
                m_captchaImage.Attributes.Add("alt", ToolTip);
                m_captchaImage.RenderControl(writer);
                if (this.EnableAudio)
                {
                    Syncfusion.Web.UI.WebControls.Shared.Common.BrowserCapabilities browserCapabilities = new Syncfusion.Web.UI.WebControls.Shared.Common.BrowserCapabilities(Page.Request);
                    if (this.DocType == DocTypeMode.auto && browserCapabilities.IsAudioSupport || this.DocType == DocTypeMode.HTML5)
                    {
                        RenderAudioImage(writer);
                        RenderAudio(writer);
                    }
                    else
                    {
                        RenderEmbed(writer);
                    }
                }
            }
            catch (Exception ex)
            {
                writer.Write(ex.Message);
            }
        }

        /// <summary>
        /// Renders the html5 audio element.
        /// </summary>
        /// <param name="writer"></param>
        public void RenderAudio(HtmlTextWriter writer)
        {
            HtmlGenericControl audio = new HtmlGenericControl("audio");
            audio.ID = this.ClientID + "_AudioObject";
            audio.Attributes.Add("src", this.m_captchaImage.ImageUrl + "&audio=true");
            audio.RenderControl(writer);
        }
        /// <summary>
        /// Renders the embed element.
        /// </summary>
        /// <param name="writer"></param>
        public void RenderEmbed(HtmlTextWriter writer)
        {
            HtmlGenericControl audio = new HtmlGenericControl("embed");
            audio.ID = this.ClientID + "_AudioObject";
            audio.Attributes.Add("src", this.m_captchaImage.ImageUrl + "&audio=true");
            audio.RenderControl(writer);
        }

        /// <summary>
        /// Renders the play audio image.
        /// </summary>
        /// <param name="writer"></param>
        public void RenderAudioImage(HtmlTextWriter writer)
        {
            HtmlAnchor anchor = new HtmlAnchor();
            anchor.Attributes.Add("id", this.ClientID + "_anchor");
            anchor.Attributes.Add("title", AudioToolTip);
            anchor.Attributes.Add("href", "#");
            anchor.Attributes.Add("onclick", "return false;");
            HtmlImage playAudio = new HtmlImage();
            playAudio.ID = this.ClientID + "_PlayAudio";
            playAudio.Attributes.Add("alt", AudioToolTip);
            playAudio.Style.Add(HtmlTextWriterStyle.BackgroundColor, BackColor.Name);
            playAudio.Src = Page.ClientScript.GetWebResourceUrl(typeof(Captcha), 
                "Syncfusion.Web.UI.WebControls.Tools.Captcha.Images.speaker.png");
            playAudio.Style.Add(HtmlTextWriterStyle.Cursor, "pointer");
            playAudio.Style.Add(HtmlTextWriterStyle.MarginLeft, "5px");
            playAudio.Style.Add(HtmlTextWriterStyle.BorderWidth, "0px");
            anchor.Controls.Add(playAudio);
            anchor.RenderControl(writer);
        }   

        #endregion
        #region IPostBackDataHandler Members

        bool IPostBackDataHandler.LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            try
            {
                m_encryptedCode = postCollection[this.ClientID + "__hidden"];
            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                m_encryptedCode = null;
            }

            return true;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {

        }

        #endregion
        #region CaptchaDocType
        public enum DocTypeMode
        {
            /// <summary>
            /// The Decision of Xhtml markup done automatically based on the client's browser. 
            /// </summary>
            auto,
            /// <summary>
            /// The control renders an Xhtml markup of Dhtml 4.1.
            /// </summary>
            HTML4,
            /// <summary>
            /// The control renders an Xhtml markup of Dhtml 5.0.
            /// </summary>
            HTML5
        }
        #endregion
    }
}
