/*
 * Builds a Captcha challenge and its image. The code is made on first use from CharacterSet and
 * then fixed for the model's life. EncryptedCode encrypts that code and records it in
 * HttpRuntime.Cache. RenderCaptchaImage draws the same code into a PNG, stores it through
 * ResourceHolder and keeps the returned URL, which AudioUrl reads afterwards. The constructor
 * fills defaults and the skin from the app settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Caching;
using Syncfusion.Mvc.Shared;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Settings and challenge of a Captcha. The code is drawn from CharacterSet, kept only
    /// encrypted (EncryptedCode) on the page, and drawn into an image served by the image handler.
    /// </summary>
    public class CaptchaModel
    {
        private string _customCSS;
        /// <summary>
        /// Filled once by the Code getter, so the image and both encrypted forms all carry the same
        /// characters.
        /// </summary>
        private string code;
        /// <summary>
        /// Cached so that the cache entry is inserted only once per model, however often the
        /// property is read.
        /// </summary>
        private string encryptedCode;
        /// <summary>
        /// Stays null until RenderCaptchaImage runs, so AudioUrl is null before that.
        /// </summary>
        private string imageUrl;

        public CaptchaModel()
        {
            Height = 40;
            Width = 150;
            CharacterSet = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            MaximumLength = 5;
            BackgroundBackColor = Color.White;
            BackgroundForeColor = Color.LightGray;
            HatchStyle = HatchStyle.Percent20;
            TextColor = Color.Black;
            SuccessMessage = "Correct";
            FailureMessage = "Wrong, try again";
            // The "Skin" entry is read with the indexer and no check, so a settings dictionary
            // without it throws KeyNotFoundException. CustomCSS is applied afterwards, and through
            // its setter a non-empty value replaces the skin with Custom.
            Dictionary<string, object> settings = Syncfusion.Mvc.Shared.Common.Utils.ReadAppSettings();
            AutoFormat = (Skins)settings["Skin"];
            if (settings.ContainsKey("CustomCSS"))
                CustomCSS = settings["CustomCSS"].ToString();
        }

        public int Height { get; set; }

        public int Width { get; set; }

        public string CharacterSet { get; set; }

        public int MaximumLength { get; set; }

        public Color BackgroundBackColor { get; set; }

        public Color BackgroundForeColor { get; set; }

        public HatchStyle HatchStyle { get; set; }

        public Color TextColor { get; set; }

        public Skins AutoFormat { get; set; }

        public string CustomCSS
        {
            get { return _customCSS; }
            set
            {
                _customCSS = value;
                // A null or empty value leaves AutoFormat as it was, so clearing CustomCSS does
                // not restore the earlier skin.
                if (!string.IsNullOrEmpty(_customCSS))
                    AutoFormat = Skins.Custom;
            }
        }

        public bool CaseSensitive { get; set; }

        public string TargetId { get; set; }

        public string RequestMapper { get; set; }

        public bool AutoValidate { get; set; }

        public string SuccessMessage { get; set; }

        public string FailureMessage { get; set; }

        public bool EnableRefreshImage { get; set; }

        public bool EnableAudio { get; set; }

        public bool UseAudioFiles { get; set; }

        public string AudioFilesPath { get; set; }

        public ClientSideEvents ClientSideAjaxEvents { get; set; }

        /// <summary>
        /// The challenge as CaptchaService.IsValid expects it, encrypted once; its record in the cache
        /// (20 minutes) is taken off by its first right answer.
        /// </summary>
        public string EncryptedCode
        {
            get
            {
                if (encryptedCode == null)
                {
                    encryptedCode = Encryptor.Encrypt(Code, "ENCRYPTION_KEY_PLACEHOLDER", Convert.FromBase64String("AAAAAAAA"));
                    // NotRemovable priority keeps memory pressure from evicting the record, so it
                    // goes away only by expiry or explicit removal.
                    HttpRuntime.Cache.Insert("Captcha:" + encryptedCode, true, null, DateTime.Now.AddMinutes(20), Cache.NoSlidingExpiration, CacheItemPriority.NotRemovable, null);
                }
                return encryptedCode;
            }
        }

        /// <summary>
        /// The spoken form of the last image: the image handler's URL with audio=true.
        /// </summary>
        public string AudioUrl
        {
            get { return imageUrl == null ? null : imageUrl + "&audio=true"; }
        }

        private string Code
        {
            get
            {
                if (code == null)
                {
                    StringBuilder text = new StringBuilder();
                    // Defaults give 5 characters. The length and character set are read only on
                    // this first access, so changing MaximumLength or CharacterSet afterwards has
                    // no effect.
                    for (int i = 0; i < MaximumLength; i++)
                        text.Append(CharacterSet[RNG.Next(CharacterSet.Length - 1)]);
                    code = text.ToString();
                }
                return code;
            }
        }

        /// <summary>
        /// Draws the code on the hatched background, puts the image in the cache and returns its URL.
        /// </summary>
        public string RenderCaptchaImage()
        {
            byte[] png;
            // Width and Height must be positive for the Bitmap to be created.
            using (Bitmap bitmap = new Bitmap(Width, Height))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                using (HatchBrush background = new HatchBrush(HatchStyle, BackgroundForeColor, BackgroundBackColor))
                using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(8, Height / 2), FontStyle.Bold, GraphicsUnit.Pixel))
                using (SolidBrush text = new SolidBrush(TextColor))
                {
                    graphics.FillRectangle(background, 0, 0, Width, Height);
                    // The width is split into Code.Length + 1 slots. With the defaults, 150 / 6 =
                    // 25, so the characters start at x = 12.5, 37.5, 62.5, 87.5 and 112.5. Each y
                    // is Height / 4 (10) plus RNG.Next(Height / 8), that is RNG.Next(5).
                    float step = (float)Width / (Code.Length + 1);
                    for (int i = 0; i < Code.Length; i++)
                        graphics.DrawString(Code[i].ToString(), font, text, step * (i + 0.5f), Height / 4 + RNG.Next(Height / 8));
                }
                // The Graphics has already been disposed here, so all drawing is finished before
                // the bitmap is encoded.
                using (MemoryStream stream = new MemoryStream())
                {
                    bitmap.Save(stream, ImageFormat.Png);
                    png = stream.ToArray();
                }
            }
            // This is encrypted under a different password and salt than EncryptedCode, so the two
            // strings differ for the same code.
            CaptchaImage image = new CaptchaImage(png, Encryptor.Encrypt(Code, "ENCRYPTION_PASSWORD", Convert.FromBase64String("PLACEHLD")), UseAudioFiles, AudioFilesPath);
            // Each call stores a new image with a new Id but the same code, and AudioUrl follows
            // the latest URL.
            imageUrl = new ResourceHolder(HttpRuntime.Cache).AddResource(image);
            return imageUrl;
        }

        /// <summary>
        /// A drawn challenge kept in the cache for the image handler; ControlGUID is the code
        /// encrypted for the audio handler.
        /// </summary>
        private class CaptchaImage : IResourceInfo
        {
            private readonly byte[] png;
            private readonly bool useAudioFiles;
            private readonly string audioFilesPath;

            public CaptchaImage(byte[] png, string controlGuid, bool useAudioFiles, string audioFilesPath)
            {
                this.png = png;
                this.ControlGUID = controlGuid;
                this.useAudioFiles = useAudioFiles;
                this.audioFilesPath = audioFilesPath;
                // A fresh 32-hex-digit GUID for each image, which keeps cache keys of repeated
                // renders apart.
                this.Id = Guid.NewGuid().ToString("N");
            }

            public string Id { get; private set; }

            public string ContentType
            {
                get { return "image/png"; }
            }

            public string ControlGUID { get; private set; }

            public void WriteTo(Stream stream)
            {
                stream.Write(png, 0, png.Length);
            }

            public bool GetResourceFromFile()
            {
                // Mirrors the model's UseAudioFiles setting as captured at render time.
                return useAudioFiles;
            }

            public string GetResourceFilesPath()
            {
                return audioFilesPath;
            }
        }
    }

    /// <summary>
    /// Script functions called around the refresh of a Captcha image.
    /// </summary>
    public class ClientSideEvents
    {
        public string OnRefreshBegin { get; set; }

        public string OnRefreshSuccess { get; set; }

        public string OnRefreshFailure { get; set; }

        public string OnRefreshComplete { get; set; }
    }

    public interface IClientSideEventAdder
    {
    }

    /// <summary>
    /// Handed to ClientSideAjaxEvents callbacks; it holds the events it fills.
    /// </summary>
    public class ClientSideEventAdder : IClientSideEventAdder
    {
        private readonly ClientSideEvents events;

        public ClientSideEventAdder(ClientSideEvents events)
        {
            this.events = events;
        }
    }

    public static class CaptchaHelperExtensions
    {
        public static ICaptchaBuilder Captcha(this ComponentFactory factory, string name)
        {
            // No HTML attributes are passed to the builder.
            return new CaptchaBuilder(name, null, factory.htmlHelper);
        }
    }
}
