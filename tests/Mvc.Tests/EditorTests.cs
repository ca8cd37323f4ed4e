/*
 * Exercises the editor helpers through a fake view. Each test builds a ViewFixture and renders a
 * control through its Factory. It then asserts on the markup written to Output and on the start-up
 * script gathered by the script manager. Model state set on ViewData plays the part of a posted
 * form, and the numeric model is also checked on its own.
 */
using System;
using System.Globalization;
using System.Web.Mvc;
using Syncfusion.Mvc.Shared;
using Xunit;

namespace Mvc.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// A static constructor runs once, before the first test of the class touches the helpers.
        /// </summary>
        static EditorTests()
        {
            Hosting.Init();
        }

        [Fact]
        public void NumericTextBoxRendersItsBoxAndCreationScript()
        {
            ViewFixture view = new ViewFixture();
            // Rendering writes the markup into the fixture's Output and registers the creation
            // script with the script manager; both are read below.
            view.Factory.NumericTextBox("qty").MinValue(0).MaxValue(10).Value(4).Decimal(1).ToString();
            string html = view.Output.ToString();
            Assert.Contains("id=\"qty_hiddenField\" name=\"qty\" type=\"hidden\" value=\"4\"", html);
            Assert.Contains("qty_btnsplitup", html);
            string script = view.Factory.ScriptManager().GetRenderScript();
            Assert.Contains("sf.Create(Syncfusion.Mvc.Shared.NumericTextBox", script);
            Assert.Contains("\"maxValue\":10", script);
        }

        [Fact]
        public void NumericTextBoxShowsAPostedNonNumberAsItsError()
        {
            ViewFixture view = new ViewFixture();
            // Model state holding the attempted "abc" and a FormatException is what a failed bind
            // leaves. The hidden field keeps the configured 4, while the error span quotes the
            // attempted value HTML-encoded.
            view.Html.ViewData.ModelState.SetModelValue("qty", new ValueProviderResult("abc", "abc", CultureInfo.InvariantCulture));
            view.Html.ViewData.ModelState.AddModelError("qty", new FormatException());
            view.Factory.NumericTextBox("qty").Value(4).ToString();
            string html = view.Output.ToString();
            Assert.Contains("name=\"qty\" type=\"hidden\" value=\"4\"", html);
            Assert.Contains("<span class=\"error\">The value &#39;abc&#39; is invalid.</span>", html);
        }

        [Fact]
        public void NumericModelRulesRepairSettingsAndValues()
        {
            // Validate repairs each broken setting here: min 10 above max 5, negative decimals and
            // a step wider than the range. It flags Error and resets the step to 1, the decimals
            // to 0 and the max to double.MaxValue.
            NumericTextBoxModel model = new NumericTextBoxModel { MinValue = 10, MaxValue = 5, Decimal = -1, IncrementStep = 50 };
            model.Validate();
            Assert.True(model.Error);
            Assert.Equal(1, model.IncrementStep);
            Assert.Equal(0, model.Decimal);
            Assert.Equal(double.MaxValue, model.MaxValue);
            model = new NumericTextBoxModel { MinValue = 5, MaxValue = 9 };
            // Setting 12 outside 5..9 yields 0. Lowering the max to 6 under an existing 7 pulls
            // the value down to 6 instead.
            model.Value = 12;
            Assert.Equal(0, model.Value);
            model.Value = 7;
            model.MaxValue = 6;
            Assert.Equal(6, model.Value);
        }

        [Fact]
        public void PercentTextBoxRaisesValueBelowMinimumWithoutWatermark()
        {
            ViewFixture view = new ViewFixture();
            IPercentTextBoxBuilder builder = view.Factory.PercentTextBox("rate").MinValue(20).Value(30);
            ((PercentTextBoxBuilder)builder).Model.MinValue = 40;
            builder.ToString();
            Assert.Contains("id=\"rate_percenthiddenField\" name=\"rate\" type=\"hidden\" value=\"40\"", view.Output.ToString());
        }

        [Fact]
        public void PercentTextBoxKeepsAValuePostedUnderADottedName()
        {
            ViewFixture view = new ViewFixture();
            // Model state posted under the dotted name wins over the configured 20, so a value
            // bound to Order.Rate survives a redisplay.
            view.Html.ViewData.ModelState.SetModelValue("Order.Rate", new ValueProviderResult("35", "35", CultureInfo.InvariantCulture));
            view.Factory.PercentTextBox("Order.Rate").Value(20).ToString();
            Assert.Contains("name=\"Order.Rate\" type=\"hidden\" value=\"35\"", view.Output.ToString());
        }

        [Fact]
        public void PercentTextBoxRegistersItsSkinsStylesheet()
        {
            ViewFixture view = new ViewFixture();
            view.Factory.PercentTextBox("rate").Value(20).ToString();
            Assert.Contains("<link ", view.Factory.ScriptManager().GetRenderScript());
        }

        [Fact]
        public void MaskEditTextBoxWithItsValidator()
        {
            ViewFixture view = new ViewFixture();
            view.Factory.MaskEditTextBox("ip").Mask("999.999.999.999").ToString();
            // The validator is tied to the mask box by the shared name "ip". Its script carries
            // controlToValidate and the IP-address expression as the enum's integer value.
            view.Factory.Validator("ip").ErrorMessage("bad").ToString();
            string html = view.Output.ToString();
            Assert.Contains("<input id=\"ip\" name=\"ip\" type=\"text\"", html);
            Assert.Contains("id=\"ip_Validator\"", html);
            string script = view.Factory.ScriptManager().GetRenderScript();
            Assert.Contains("\"mask\":\"999.999.999.999\"", script);
            Assert.Contains("\"controlToValidate\":\"ip\"", script);
            Assert.Contains("\"validationExpression\":" + (int)ValidatorModel.Expressions.IPAddress, script);
        }

        [Fact]
        public void GenericDropDownNeedsContentAndListsItsDataSource()
        {
            ViewFixture view = new ViewFixture();
            // A model without a DataSource throws as soon as the helper is called, before anything
            // renders.
            Assert.Throws<ArgumentNullException>(() => view.Factory.GenericDropDown("dd", new GenericDropDownModel()));
            string html = view.Factory.GenericDropDown("dd", new GenericDropDownModel { DataSource = new[] { new { Text = "One" }, new { Text = "Two" } } }).ToString();
            // Each anonymous item's Text becomes both the data-value and the text of one li, in
            // source order.
            Assert.Contains("<li data-value=\"One\" class=\"sf-dditem\">One</li><li data-value=\"Two\" class=\"sf-dditem\">Two</li>", html);
            view.Factory.GenericDropDown("other").TargetContentId("panel").ToString();
            Assert.Contains("\"targetContentId\":\"panel\"", view.Factory.ScriptManager().GetRenderScript());
        }

        [Fact]
        public void WaitingPopupNeedsItsTarget()
        {
            ViewFixture view = new ViewFixture();
            Assert.Throws<ArgumentNullException>(() => view.Factory.WaitingPopup("wait").Render());
            view.Factory.WaitingPopup("wait").TargetId("grid").AutoDisplay(true).Render();
            Assert.Contains("<div id=\"wait\" class=\"sf-waitingpopup", view.Output.ToString());
            Assert.Contains("\"targetId\":\"grid\"", view.Factory.ScriptManager().GetRenderScript());
        }

        [Fact]
        public void GalleryViewPutsItemsToShowInEachRow()
        {
            ViewFixture view = new ViewFixture();
            view.Factory.GalleryView("g").ItemToShow(3).Items(items =>
            {
                for (int i = 0; i < 7; i++)
                    items.Add().Text("item" + i);
            }).ToString();
            string html = view.Output.ToString();
            // Seven items at three per row need three rows (3 + 3 + 1). Splitting on the row class
            // gives one more piece than there are rows.
            Assert.Equal(3, html.Split(new[] { "class=\"galleryrow\"" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("$(\"#g\").sfGalleryView(", view.Factory.ScriptManager().GetRenderScript());
        }

        [Fact]
        public void GalleryViewPutsTheGivenAttributesOnItsElement()
        {
            ViewFixture view = new ViewFixture();
            string html = view.Factory.GalleryView("g", new GalleryViewModel(), new { title = "Pictures", @class = "wide" }).ToString();
            // The anonymous object's attributes follow name and id, and a given class is appended
            // after the control's own classes.
            Assert.Contains("<div name=\"g\" id=\"g\" title=\"Pictures\" class=\"sf-galleryview Office2007Blue wide\"", html);
        }
    }
}
