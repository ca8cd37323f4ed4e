/*
 * Tests for MVC helper controls. Most tests make a ViewFixture and render a helper through its
 * Factory. They then check the HTML written to Output and the start-up script collected by the
 * ScriptManager. The captcha tests follow a code from model to encrypted token. From there it goes
 * to CaptchaService checks and to the image and audio that ImageHandler serves. The resource tests
 * take a URL out of the rendered links or scripts and hand its query to MvcResourceManager.
 * Captcha rendering reads HttpContext.Current, which those tests set around the call and reset to
 * null in finally so later tests start without it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Script.Serialization;
using Syncfusion.Mvc.Shared;
using Syncfusion.Mvc.Tools;
using Xunit;

namespace Mvc.Tests
{
    public class ToolsTests
    {
        /// <summary>
        /// A static constructor runs once, before the first test of the class. This gives the
        /// domain the application paths that resource and handler URLs resolve against.
        /// </summary>
        static ToolsTests()
        {
            Hosting.Init();
        }

        [Fact]
        public void SliderSendsItsOptionsToTheWidget()
        {
            ViewFixture view = new ViewFixture();
            // Options left unset show up in the expected script with their defaults (animate
            // false, step 1). All options are written in alphabetical key order.
            view.Factory.Slider("volume").Minimum(2).Maximum(8).Value(5).Orientation(jQueryModel.SliderOrientation.Vertical).Render();
            Assert.Contains("<div id=\"volume\"", view.Output.ToString());
            Assert.Contains("$(\"#volume\").slider({\"animate\":false,\"max\":8,\"min\":2,\"orientation\":\"vertical\",\"step\":1,\"value\":5});", view.Factory.ScriptManager().GetRenderScript());
        }

        [Fact]
        public void DialogClampsItsSizeAndCallsButtonFunctions()
        {
            ViewFixture view = new ViewFixture();
            // MinHeight 300 is above MaxHeight 200. After rendering, the model itself is expected
            // to hold MinHeight 200, Height 250 cut to 200 and Width 2000 cut to 1000.
            DialogModel model = new DialogModel { MinHeight = 300, MaxHeight = 200, Height = 250, Width = 2000 };
            // The button's value "closeIt" is expected in the script unquoted, as a function name
            // rather than a string.
            model.Buttons.Add("OK", "closeIt");
            string html = view.Factory.Dialog("notice", model).ToString();
            Assert.Contains("id=\"notice_wrapper_Fake\"", html);
            Assert.Equal(200, model.MinHeight);
            Assert.Equal(200, model.Height);
            Assert.Equal(1000, model.Width);
            Assert.Contains("\"buttons\":{\"OK\":closeIt}", view.Factory.ScriptManager().GetRenderScript());
        }

        [Fact]
        public void ButtonAndSplitButtonMarkup()
        {
            ViewFixture view = new ViewFixture();
            // Enable false must come out as a disabled attribute on the button tag.
            string button = view.Factory.Button("save", new ButtonModel { Text = "Save", Enable = false }, new { }).ToString();
            Assert.Contains("<button id=\"save\" type=\"button\"", button);
            Assert.Contains("disabled=\"disabled\"", button);
            // The split button's items render in a list whose id is the button id plus "_menu".
            string split = view.Factory.SplitButton("paste", new SplitButtonModel { Text = "Paste", Items = new List<MenuItem> { new MenuItem { Text = "Special" } } }, new { }).ToString();
            Assert.Contains("<ul id=\"paste_menu\"", split);
            Assert.Contains("<span>Special</span>", split);
        }

        [Fact]
        public void RibbonPutsEachTabsGroupsInOrder()
        {
            ViewFixture view = new ViewFixture();
            // The builders nest tab context, tabs, groups, divisions and ribbon buttons. The test
            // checks that tabs and groups come out in the order they were added.
            view.Factory.Ribbon("ribbon").TabContext(contexts => contexts.Add().Tabs(tabs =>
            {
                tabs.Add().Text("Home").Groups(groups => groups.Add().Text("Clipboard").GroupDivision(divisions =>
                    divisions.Add().RibbonButton(buttons => buttons.Add().Id("cut").Text("Cut"))));
                tabs.Add().Text("View").Groups(groups => groups.Add().Text("Zoom"));
            })).Render();
            string html = view.Output.ToString();
            Assert.True(html.IndexOf("<td class=\"tabtext\">Home</td>") < html.IndexOf("<td class=\"tabtext\">View</td>"));
            Assert.True(html.IndexOf(">Clipboard<") < html.IndexOf(">Zoom<"));
            Assert.Contains("<button id=\"cut\"", html);
            Assert.Contains("$(\"#ribbon\").quasaTra(", view.Factory.ScriptManager().GetRenderScript());
        }

        [Fact]
        public void ApplicationMenuSubItemsGoUnderTheirItem()
        {
            RibbonApplicationMenu menu = new RibbonApplicationMenu();
            // Items added through the builder land in menu.Items, and sub-items land in that
            // item's own Items.
            new ApplicationMenuItemBuilder(menu).Add().Text("File").Items(items => items.Add().Text("Open"));
            Assert.Single(menu.Items);
            Assert.Equal("Open", Assert.Single(menu.Items[0].Items).Text);
        }

        [Fact]
        public void ACustomCssInTheAppSettingsOutranksTheSkin()
        {
            // The settings file sets Skin to Office2007Blue and CustomCSS. A new domain uses it as
            // its configuration, so the models read these settings without touching the test
            // domain's own config.
            string config = Path.Combine(Path.GetTempPath(), "Mvc.Tests.CustomCSS.config");
            File.WriteAllText(config, "<configuration><appSettings><add key=\"Skin\" value=\"Office2007Blue\" /><add key=\"CustomCSS\" value=\"mine\" /></appSettings></configuration>");
            AppDomain domain = AppDomain.CreateDomain("CustomCSS", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                // The lambda runs in the other domain, so the results come back as one joined
                // string through SetData and GetData. Rating, UploadBox, Captcha and Ribbon are
                // expected to be Custom; the other seven are expected to be None.
                domain.DoCallBack(() => AppDomain.CurrentDomain.SetData("looks", string.Join(" ", new RatingModel().AutoFormat, new UploadBoxModel().AutoFormat, new CaptchaModel().AutoFormat,
                    new RibbonModel().AutoFormat, new ButtonModel().Skin, new DialogModel().AutoFormat, new NumericTextBoxModel().AutoFormat, new PercentTextBoxModel().AutoFormat,
                    new MaskEditTextBoxModel().AutoFormat, new GenericDropDownModel().AutoFormat, new GalleryViewModel().AutoFormat)));
                Assert.Equal("Custom Custom Custom Custom None None None None None None None", domain.GetData("looks"));
            }
            finally
            {
                // The domain is unloaded in finally, even when the assertion fails.
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void RatingChecksItsRangeAndMarksSelectedStars()
        {
            ViewFixture view = new ViewFixture();
            // An IncrementStep of 6 above a MaximumValue of 5 makes the helper throw
            // ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => view.Factory.Rating("r", new RatingModel { MaximumValue = 5, IncrementStep = 6 }));
            // MaximumValue 4 and CurrentValue 2.4 give 2 selected and 2 inactive stars, and a
            // hidden value of 2. Splitting on a marker and subtracting one counts how often it
            // occurs.
            string html = view.Factory.Rating("r", new RatingModel { MaximumValue = 4, CurrentValue = 2.4 }).ToString();
            Assert.Equal(2, html.Split(new[] { "stars selected" }, StringSplitOptions.None).Length - 1);
            Assert.Equal(2, html.Split(new[] { "stars inactive" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("name=\"r\" type=\"hidden\" value=\"2\"", html);
        }

        [Fact]
        public void UploadBoxRendersItsFileInput()
        {
            ViewFixture view = new ViewFixture();
            // With multiple files turned off, the word "multiple" must not appear anywhere in the
            // markup.
            view.Factory.UploadBox("files").AllowMultipleFiles(false).Render();
            string html = view.Output.ToString();
            Assert.Contains("type=\"file\" class=\"sf_uploadinput\" name=\"files\"", html);
            Assert.DoesNotContain("multiple", html);
            Assert.Contains("sf.Create(Syncfusion.Mvc.Tools.UploadBox", view.Factory.ScriptManager().GetRenderScript());
        }

        [Fact]
        public void CaptchaServiceAcceptsOnlyTheDrawnCode()
        {
            // A one-letter set and length 4 make the drawn code "AAAA", so the answer is known
            // without reading it back.
            CaptchaModel model = new CaptchaModel { CharacterSet = "A", MaximumLength = 4 };
            // A wrong answer and a case-sensitive "aaaa" both fail. A failed check does not use up
            // the code, because the case-insensitive check on the same token still passes.
            Assert.False(CaptchaService.IsValid(model.EncryptedCode, "AAAB"));
            Assert.False(CaptchaService.IsValid(model.EncryptedCode, "aaaa", true));
            Assert.True(CaptchaService.IsValid(model.EncryptedCode, "aaaa", false));
            // A fresh model is needed here, because the success just above uses up the first
            // token, as the next test shows.
            Assert.True(CaptchaService.IsValid(new CaptchaModel { CharacterSet = "A", MaximumLength = 4 }.EncryptedCode, "AAAA"));
        }

        [Fact]
        public void ASolvedCaptchaIsNotPassedAgain()
        {
            string code = new CaptchaModel { CharacterSet = "A", MaximumLength = 4 }.EncryptedCode;
            Assert.True(CaptchaService.IsValid(code, "AAAA"));
            // The same token with the same correct answer is refused on its second use.
            Assert.False(CaptchaService.IsValid(code, "AAAA"));
        }

        [Fact]
        public void TheCaptchaCodeDiffersEachTimeAndIsRefusedWhenAltered()
        {
            byte[] salt = Convert.FromBase64String("AAAAAAAA");
            string code = Encryptor.Encrypt("abc123", "ENCRYPTION_KEY_PLACEHOLDER", salt);
            // The same text, key and salt encrypt to a different token on each call, yet each
            // token still decrypts to "abc123".
            Assert.NotEqual(code, Encryptor.Encrypt("abc123", "ENCRYPTION_KEY_PLACEHOLDER", salt));
            Assert.Equal("abc123", Encryptor.Decrypt(code, "ENCRYPTION_KEY_PLACEHOLDER", salt));

            byte[] altered = Convert.FromBase64String(code);
            // Flipping the lowest bit of the first byte must make Decrypt throw rather than return
            // altered text.
            altered[0] ^= 1;
            Assert.Throws<System.Security.Cryptography.CryptographicException>(() => Encryptor.Decrypt(Convert.ToBase64String(altered), "ENCRYPTION_KEY_PLACEHOLDER", salt));
        }

        [Fact]
        public void CaptchaImageIsDrawnAndServedByTheImageHandler()
        {
            CaptchaModel model = new CaptchaModel { CharacterSet = "B", MaximumLength = 3 };
            string url;
            // RenderCaptchaImage reads HttpContext.Current, so the context is set only for this
            // call.
            HttpContext.Current = Hosting.Context("Home/Captcha", "", new StringWriter());
            try
            {
                url = model.RenderCaptchaImage();
            }
            finally
            {
                HttpContext.Current = null;
            }
            // The image URL points at the handler with an id, and AudioUrl is that same URL with
            // "&audio=true" appended.
            Assert.StartsWith("/sfgenerate_tools.axd?id=", url);
            Assert.Equal(url + "&audio=true", model.AudioUrl);
            // The handler gets only the query part after '?'.
            HttpContext context = Hosting.Context("sfgenerate_tools.axd", url.Substring(url.IndexOf('?') + 1), new StringWriter());
            new ImageHandler().ProcessRequest(context);
            Assert.Equal(200, context.Response.StatusCode);
            Assert.Equal("image/png", context.Response.ContentType);
            // An id that was never issued is answered with 404.
            HttpContext missing = Hosting.Context("sfgenerate_tools.axd", "id=none", new StringWriter());
            new ImageHandler().ProcessRequest(missing);
            Assert.Equal(404, missing.Response.StatusCode);
        }

        [Fact]
        public void CaptchaRefreshPostsThePagesColoursAndDrawsTheNewImage()
        {
            ViewFixture view = new ViewFixture();
            HttpContext.Current = Hosting.Context("", "", new StringWriter());
            try
            {
                view.Factory.Captcha("captcha").ToString();
                // The page's start-up options, and the fields the refresh script posts from them.
                string page = view.Factory.ScriptManager().GetRenderScript();
                // The non-greedy match takes the first JSON object between "Captcha, " and ",
                // null", which is the control's start-up options.
                Dictionary<string, object> options = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(Regex.Match(page, @"Captcha, (\{.*?\}), null").Groups[1].Value);
                // Each "field: o.option" pair in the embedded script maps a posted field to an
                // option. The loop rebuilds the form that the refresh script would post.
                string script = new StreamReader(typeof(CaptchaModel).Assembly.GetManifestResourceStream("Syncfusion.Mvc.Tools.Captcha.scripts.sfCaptcha.js")).ReadToEnd();
                NameValueCollection form = new NameValueCollection();
                foreach (Match field in Regex.Matches(script, @"(\w+): o\.(\w+)"))
                    form[field.Groups[1].Value] = Convert.ToString(options[field.Groups[2].Value], CultureInfo.InvariantCulture);
                // The token goes under the field name as the binder expects it, spelled
                // "EncrytedText".
                form["EncrytedText"] = (string)options["encryptedText"];
                // Bound as the site's refresh action binds them, and answered with a new challenge.
                ModelBindingContext binding = new ModelBindingContext { ModelMetadata = ModelMetadataProviders.Current.GetMetadataForType(null, typeof(CaptchaParams)), ValueProvider = new NameValueCollectionValueProvider(form, CultureInfo.InvariantCulture) };
                // DefaultModelBinder fills CaptchaParams from that form, as it would for an action
                // parameter.
                CaptchaParams parameters = (CaptchaParams)new DefaultModelBinder().BindModel(view.Html.ViewContext, binding);
                // The action result runs inside a request. Its body is JSON whose NewChallenge
                // entry holds the new image URL.
                string answer = Hosting.Request("", "", context => parameters.CaptchaActions().ExecuteResult(new ControllerContext(new HttpContextWrapper(context), view.Html.ViewContext.RouteData, view.Html.ViewContext.Controller)));
                string image = new JavaScriptSerializer().Deserialize<Dictionary<string, string>>(answer)["NewChallenge"];
                // The image is looked up in the runtime cache by the text after "id=" (three
                // characters).
                MemoryStream png = new MemoryStream();
                ((IResourceInfo)HttpRuntime.Cache[image.Substring(image.IndexOf("id=") + 3)]).WriteTo(png);
                using (Bitmap bitmap = new Bitmap(png))
                {
                    // Pixels with any alpha are counted. The test expects all of them, so the new
                    // image has no transparent pixel anywhere.
                    int drawn = 0;
                    for (int x = 0; x < bitmap.Width; x++)
                        for (int y = 0; y < bitmap.Height; y++)
                            if (bitmap.GetPixel(x, y).A > 0) drawn++;
                    Assert.Equal(bitmap.Width * bitmap.Height, drawn);
                }
            }
            finally
            {
                HttpContext.Current = null;
            }
        }

        [Fact]
        public void CaptchaAudioUrlAnswersTheSpokenCodeAsWave()
        {
            CaptchaModel model = new CaptchaModel { CharacterSet = "A", MaximumLength = 2 };
            HttpContext.Current = Hosting.Context("Home/Captcha", "", new StringWriter());
            try
            {
                model.RenderCaptchaImage();
            }
            finally
            {
                HttpContext.Current = null;
            }
            string url = model.AudioUrl;
            string wave = Hosting.Request("sfgenerate_tools.axd", url.Substring(url.IndexOf('?') + 1), context => new ImageHandler().ProcessRequest(context));
            // "RIFF" and "WAVEfmt " mark a WAVE file. A body over 10000 characters shows the
            // response holds sound data beyond the header.
            Assert.StartsWith("RIFF", wave);
            Assert.Contains("WAVEfmt ", wave);
            Assert.True(wave.Length > 10000);
        }

        [Fact]
        public void ThemeStylesheetsTheHelpersRegisterAreServed()
        {
            ViewFixture view = new ViewFixture();
            // Each of the three helpers registers a stylesheet, and the first link served must
            // contain rules from all three.
            view.Factory.NumericTextBox("n").ToString();
            view.Factory.Slider("s").Render();
            view.Factory.GalleryView("g").Items(items => items.Add().Text("a")).ToString();
            string links = view.Factory.ScriptManager().GetRenderScript();
            // The href is HTML-decoded before its query is taken, because the rendered link
            // encodes characters such as '&'.
            string url = HttpUtility.HtmlDecode(Regex.Match(links, "<link [^>]*href=\"([^\"]*)\"").Groups[1].Value);
            string served = Hosting.Request("MvcResourceHandler.axd", url.Substring(url.IndexOf('?') + 1), context => new MvcResourceManager().ProcessRequest(context));
            Assert.Contains(".sf-split", served);
            Assert.Contains(".ui-slider", served);
            Assert.Contains(".sf-galleryview", served);
        }

        [Fact]
        public void ResourceHandlerServesRegisteredScriptsCombinedAndMinified()
        {
            ViewFixture view = new ViewFixture();
            view.Factory.Rating("r", new RatingModel()).ToString();
            view.Factory.UploadBox("u", new UploadBoxModel()).ToString();
            // Combining and minifying must give one script tag that serves both scripts. Minifying
            // is checked by the absence of a newline followed by four spaces.
            string script = view.Factory.ScriptManager().Combine(true).Minify(true).GetRenderScript();
            string url = HttpUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Match(script, "src=\"([^\"]*)\"").Groups[1].Value);
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(script, "<script type=\"text/javascript\" src="));
            string served = Hosting.Request("MvcResourceHandler.axd", url.Substring(url.IndexOf('?') + 1), context => new MvcResourceManager().ProcessRequest(context));
            Assert.Contains("Syncfusion.Mvc.Tools\").Rating=", served);
            Assert.Contains("Syncfusion.Mvc.Tools\").UploadBox=", served);
            Assert.DoesNotContain("\n    ", served);
        }

        [Fact]
        public void ResourceHandlerServesAnImageResourceFromItsUrl()
        {
            // Each URL for the same resource is encrypted anew, and the handler serves it.
            MvcResourceManager manager = new MvcResourceManager();
            string url = HttpUtility.HtmlDecode(manager.GetImageResourceUrl(typeof(RatingModel).Assembly, "Syncfusion.Mvc.Tools.Rating.scripts.Rating.js", "text/javascript"));
            // Two URLs for the same resource differ. The one taken is served by a new
            // MvcResourceManager, not the instance that made it.
            Assert.NotEqual(url, HttpUtility.HtmlDecode(manager.GetImageResourceUrl(typeof(RatingModel).Assembly, "Syncfusion.Mvc.Tools.Rating.scripts.Rating.js", "text/javascript")));
            string served = Hosting.Request("MvcResourceHandler.axd", url.Substring(url.IndexOf('?') + 1), context => new MvcResourceManager().ProcessRequest(context));
            Assert.Contains("sf.ns(\"Syncfusion.Mvc.Tools\").Rating = function", served);
        }

        [Fact]
        public void CaptchaAndUploadBoxPutTheGivenClassAndStyleOnTheirTag()
        {
            ViewFixture view = new ViewFixture();
            HttpContext.Current = Hosting.Context("", "", new StringWriter());
            try
            {
                // The builder takes the class and style as route values and needs a current
                // request to render.
                new CaptchaBuilder("captcha", new RouteValueDictionary(new { @class = "wide", style = "margin:4px;" }), view.Html).Render();
            }
            finally
            {
                HttpContext.Current = null;
            }
            view.Factory.UploadBox("files", new { @class = "wide", style = "margin:4px;" }).Render();
            string html = view.Output.ToString();
            // On the captcha, the given class comes before the control's classes and the style
            // follows its own size. On the upload box, the class comes last.
            Assert.Contains("<div class=\"wide sf-captcha Office2007Blue\" id=\"captcha\" style=\"height:40px; width:250px;margin:4px;\">", html);
            Assert.Contains("<div id=\"files\" style=\"margin:4px;\" class=\" sf-uploadbox Office2007Blue wide\">", html);
        }
    }
}
