<%@ Page Language="C#" %>
<%@ Import Namespace="System.Drawing" %>
<%@ Import Namespace="System.Drawing.Imaging" %>
<%@ Import Namespace="Syncfusion.Web.UI" %>
<%@ Import Namespace="Syncfusion.Web.UI.WebControls.ImageProvider" %>
<script runat="server">
    // A control that draws its own picture and hands it to the image providers: one keeps it in
    // the cache, the other in the session; each handler then serves it once.
    public class Swatch : WebControl, IImageProviderControl
    {
        private readonly string m_guid = System.Guid.NewGuid().ToString("N");
        public bool InSession;
        public TimeSpan AutoCleanupCacheExpiration { get; set; }
        public bool AutoTempFileCleanUp { get; set; }
        public TimeSpan CacheExpiration { get; set; }
        public TimeSpan CacheSlidingExpiration { get; set; }
        public string GetImageFileName() { return m_guid + ".png"; }
        public ImageFormat GetInternalImageFormat() { return ImageFormat; }
        public string Guid { get { return m_guid; } }
        public string HandlerFileExtension { get; set; }
        public ImageFormat ImageFormat { get; set; }
        public string ImageUrlPath { get; set; }
        public string ImageProviderToolTip { get; set; }
        public string MapPath(string path) { return Page.MapPath(path); }
        public string RenderID { get { return ClientID; } set { } }

        public Swatch()
        {
            CacheExpiration = TimeSpan.FromMinutes(5);
            CacheSlidingExpiration = System.Web.Caching.Cache.NoSlidingExpiration;
            HandlerFileExtension = "axd";
            ImageFormat = ImageFormat.Png;
            ImageProviderToolTip = "swatch";
            Width = 40;
            Height = 20;
        }

        public void RenderToImage(Bitmap bmp)
        {
            using (Graphics g = Graphics.FromImage(bmp))
                g.Clear(InSession ? Color.SteelBlue : Color.OrangeRed);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            ImageWebHandlerProvider provider = new ImageWebHandlerProvider(this);
            provider.OutputStorage = InSession;
            provider.RenderBeginTag(writer);
            provider.RenderEndTag(writer);
        }
    }

    protected void Page_Init(object sender, EventArgs e)
    {
        CachedImage.Controls.Add(new Swatch { ID = "CachedSwatch" });
        SessionImage.Controls.Add(new Swatch { ID = "SessionSwatch", InSession = true });
        // The same pictures as JPEG: each handler serves them in the format of their content type.
        JpegImages.Controls.Add(new Swatch { ID = "JpegSwatch", ImageFormat = ImageFormat.Jpeg });
        JpegImages.Controls.Add(new Swatch { ID = "JpegSessionSwatch", ImageFormat = ImageFormat.Jpeg, InSession = true });
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Image handlers</title></head>
<body>
  <form id="form1" runat="server">
    <p>Cached image: <asp:PlaceHolder ID="CachedImage" runat="server" /></p>
    <p>Session image: <asp:PlaceHolder ID="SessionImage" runat="server" /></p>
    <p>JPEG images: <asp:PlaceHolder ID="JpegImages" runat="server" /></p>
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
