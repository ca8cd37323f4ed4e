/*
 * Declares fluent configuration interfaces and option enums for a set of MVC view controls:
 * rating, ribbon, rich text editor, rotator, splitter, tag cloud and upload box. Setter methods
 * return their own builder interface, so calls chain one after another. The top-level rating,
 * editor, rotator, splitter, tag cloud and upload builders each end in a void Render, so Render
 * has to come last in a chain. Nested parts such as ribbon groups, toolbar items and splitter
 * panes are set up through Action callbacks that receive a child builder or an adder. The enums at
 * the end supply the option values those builders take.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using Syncfusion.Mvc.Tools;
using System.Web.UI;
using System.Collections;
using Syncfusion.Mvc;
using Syncfusion.Mvc.Shared;
using System.Web.Routing;
using System.Drawing;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Every setter returns IRatingBuilder, so calls chain and Render ends the chain. CurrentValue
    /// takes a double while MaximumValue and IncrementStep take ints, so the current value can hold
    /// a fraction that the whole-number settings cannot.
    /// </summary>
    public interface IRatingBuilder
    {
        IRatingBuilder MaximumValue(int maxVal);

        IRatingBuilder IncrementStep(int step);

        IRatingBuilder CurrentValue(double currVal);

        IRatingBuilder AutoPostBack(bool autoPost);

        IRatingBuilder AllowReset(bool reset);

        IRatingBuilder RequestMapper(string request);

        IRatingBuilder Orientation(RatingOrientation orientation);

        /// <summary>
        /// Takes the shared Skins enum from Syncfusion.Mvc.Shared, not RTESkin or TreeViewSkin from
        /// this namespace.
        /// </summary>
        IRatingBuilder AutoFormat(Syncfusion.Mvc.Shared.Skins style);

        IRatingBuilder Precision(RatingPrecision precision);

        IRatingBuilder EditMode(bool edit);

        IRatingBuilder CustomCSS(string cssClass);

        IRatingBuilder CustomImageHeight(int imageHeight);

        IRatingBuilder CustomImageWidth(int imageWidth);

        IRatingBuilder EnableHTML5(bool enableHTML5);

        IRatingBuilder Shape(RatingShape shape);

        IRatingBuilder ShapeWidth(double shapeWidth);

        IRatingBuilder ShapeHeight(double shapeHeight);

        IRatingBuilder SpaceBetweenShapes(double spaceBetweenShapes);

        IRatingBuilder BackgroundColor(string backgroundColor);

        IRatingBuilder ShapeBackgroundColor(string shapeBackgroundColor);

        IRatingBuilder ShapeSelectedColor(string shapeSelectedColor);

        IRatingBuilder ShapeHoverColor(string shapeHoverColor);

        IRatingBuilder CustomImageUrl(string customImageUrl);

        /// <summary>
        /// The client-side hooks take their handler as a string; the interface does not check it.
        /// </summary>
        IRatingBuilder ClientSideClick(string clickHandler);

        IRatingBuilder ClientSideMouseOver(string mouseOverHandler);

        IRatingBuilder ClientSideMouseOut(string mouseOutHandler);

        IRatingBuilder ClientSideValueChange(string valueChangeHandler);

        IRatingBuilder ClientSideOnLoad(string onLoadHandler);

        IRatingBuilder ClientSideOnCustomShapeDrawing(string onCustomShapeDrawing);

        void Render();

    }
}
namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Has no Render; a back-stage page is reached through IRootBackStagePageBuilder.Add and
    /// configured inside that caller's chain.
    /// </summary>
    public interface IRibbonBackStagePageBuilder
    {
        IRibbonBackStagePageBuilder Text(string text);

        IRibbonBackStagePageBuilder Name(string name);

        IRibbonBackStagePageBuilder PartialView(string view);
    }
}
namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// A ribbon button has no Render of its own; it is created through IRootRibbonButtonBuilder.Add
    /// from a group division's RibbonButton callback.
    /// </summary>
    public interface IRibbonButtonBuilder
    {
        IRibbonButtonBuilder Id(string ControlId);

        IRibbonButtonBuilder Text(string text);

        IRibbonButtonBuilder Height(Unit height);

        IRibbonButtonBuilder Width(Unit width);

        IRibbonButtonBuilder ImageUrl(string imageurl);

        IRibbonButtonBuilder ImagePosition(ImagePositions imageposition);

        IRibbonButtonBuilder ArrowPosition(ArrowPositions arrowposition);

        IRibbonButtonBuilder ButtonStyle(ButtonStyles style);

        IRibbonButtonBuilder Enable(bool enabled);

        IRibbonButtonBuilder ClientSideOnClick(string clickHandler);

        IRibbonButtonBuilder ClientSideOnLoad(string onLoadHandler);

        IRibbonButtonBuilder SpriteCss(string spriteCss);

        /// <summary>
        /// Drop-down entries are added in a callback that receives a BaseItemAdder, so the items
        /// are set up in their own scope rather than in the button chain.
        /// </summary>
        IRibbonButtonBuilder Items(Action<BaseItemAdder> dropDownItems);
    }
}
namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// The ribbon nests through callbacks: a tab context's Tabs gives tabs, a tab's Groups gives
    /// groups, a group's GroupDivision gives divisions, and a division's RibbonButton gives
    /// buttons, each level reached through a root builder's Add.
    /// </summary>
    public interface IRibbonGroupBuilder
    {
        IRibbonGroupBuilder Text(string text);

        IRibbonGroupBuilder ShowExpander(bool showExpander);

        IRibbonGroupBuilder GroupDivision(Action<IRootRibbonGroupDivisionBuilder> groupDivision);
    }
}
namespace Syncfusion.Mvc.Tools
{
    public interface IRibbonGroupDivisionBuilder
    {
        IRibbonGroupDivisionBuilder Text(string text);

        /// <summary>
        /// Two overloads: a parameterless Action, or a Func that takes an object and returns the
        /// content object; a lambda's shape decides which overload C# picks.
        /// </summary>
        IRibbonGroupDivisionBuilder ContentTemplate(Action contentTemplate);

        IRibbonGroupDivisionBuilder ContentTemplate(Func<object, object> contentTemplate);

        IRibbonGroupDivisionBuilder RibbonButton(Action<IRootRibbonButtonBuilder> button);
    }
}
namespace Syncfusion.Mvc.Tools
{
    public interface IRibbonTabBuilder
    {
        IRibbonTabBuilder Text(string text);

        IRibbonTabBuilder ImageUrl(string imageUrl);

        IRibbonTabBuilder Groups(Action<IRootRibbonGroupBuilder> ribbonGroup);
    }
}
namespace Syncfusion.Mvc.Tools
{
    public interface IRibbonTabContextBuilder
    {
        IRibbonTabContextBuilder Text(string text);

        /// <summary>
        /// Takes a System.Drawing.Color, not a CSS string as the rating colors do.
        /// </summary>
        IRibbonTabContextBuilder ContextColor(Color contextColor);

        IRibbonTabContextBuilder Tabs(Action<IRootRibbonTabBuilder> ribbonTab);
    }
}
namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Every setter returns IRichTextEditorBuilder and Render ends the chain; toolbar contents are
    /// changed through the Toolbar callback, and DisableToolbarItems takes a list.
    /// </summary>
    public interface IRichTextEditorBuilder
    {
        IRichTextEditorBuilder ShowToolBar(bool showToolBar);

        IRichTextEditorBuilder ShowHtmlSource(bool showHtmlSource);

        IRichTextEditorBuilder UndoStackLimit(int undoStackLimit);

        IRichTextEditorBuilder Text(string text);

        IRichTextEditorBuilder MaxLength(double maxlength);

        /// <summary>
        /// Calls to this overload produce a compiler warning because of the Obsolete attribute; the
        /// message points callers to the Skin overload that takes the shared Skins enum.
        /// </summary>
        [Obsolete("RTESkin Enum has been deprecated. Use Shared Skins Enum")]
        IRichTextEditorBuilder Skin(RTESkin skin);

        IRichTextEditorBuilder Skin(Syncfusion.Mvc.Shared.Skins skin);

        IRichTextEditorBuilder Height(Unit height);

        IRichTextEditorBuilder Width(Unit width);

        IRichTextEditorBuilder ShowFooter(bool showFooter);

        IRichTextEditorBuilder ShowFontOption(bool showFontOption);

        IRichTextEditorBuilder ShowInsertFormElement(bool showInsertFormElement);

        IRichTextEditorBuilder EnableXHTML(bool enableXHTML);

        IRichTextEditorBuilder DataPersist(bool dataPersist);

        IRichTextEditorBuilder Resizable(bool resize);

        IRichTextEditorBuilder LocalizationPath(string localizationPath);

        IRichTextEditorBuilder Localize(string localize);

        /// <summary>
        /// Takes a whole List of ToolbarItems at once, while the toolbar adder's Add and Remove
        /// work with one item per call.
        /// </summary>
        IRichTextEditorBuilder DisableToolbarItems(List<ToolbarItems> disableToolbarItems);

        IRichTextEditorBuilder ClientSideKeyDown(string keyDownHandler);

        IRichTextEditorBuilder ClientSideKeyUp(string keyUpHandler);

        IRichTextEditorBuilder ClientSideOnLoaded(string onLoadedHandler);

        IRichTextEditorBuilder InsertImagePath(string insertImagePath);

        IRichTextEditorBuilder Toolbar(Action<IRichTextEditorToolbarAdder> toolbar);

        IRichTextEditorBuilder CustomCSS(string customCSS);

        IRichTextEditorBuilder AllowEdit(bool allowEdit);

        IRichTextEditorBuilder AllowScroll(bool allowScroll);

        IRichTextEditorBuilder Enable(bool enable);

        IRichTextEditorBuilder ClientSideOnChange(string onChangeHandler);

        void Render();

    }
}
namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Clear, Add, Remove, Template and ClientSideOnClick all return this adder, so the steps
    /// chain; Add and Remove pass a callback that receives an items adder.
    /// </summary>
    public interface IRichTextEditorToolbarAdder
    {
        IRichTextEditorToolbarAdder Clear();

        IRichTextEditorToolbarAdder Remove(Action<IRichTextEditorToolbarItemsAdder> items);

        IRichTextEditorToolbarAdder Add(Action<IRichTextEditorToolbarItemsAdder> items);

        IRichTextEditorToolbarAdder Template(Action template);

        IRichTextEditorToolbarAdder Template(Func<object, object> template);

        IRichTextEditorToolbarAdder ClientSideOnClick(string onClick);
    }
}
namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Both methods return the parent IRichTextEditorToolbarAdder, not this interface. So
    /// items.Add(ToolbarItems.Bold).Add(ToolbarItems.Italic) does not compile, because the second
    /// Add expects a callback. Write items =&gt; { items.Add(ToolbarItems.Bold);
    /// items.Add(ToolbarItems.Italic); } instead.
    /// </summary>
    public interface IRichTextEditorToolbarItemsAdder
    {
        IRichTextEditorToolbarAdder Add(ToolbarItems toolbarItem);

        IRichTextEditorToolbarAdder Remove(ToolbarItems toolbarItem);
    }
}
namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// The IRoot… interfaces each declare one member, Add, which returns a fresh child builder. A
    /// callback that receives one can call Add several times to create several siblings.
    /// </summary>
    public interface IRootApplicationMenuBuilder
    {
        IApplicationMenuBuilder Add();
    }
}
namespace Syncfusion.Mvc.Tools
{
    public interface IRootApplicationMenuItemBuilder
    {
        IApplicationMenuItemBuilder Add();
    }
}
namespace Syncfusion.Mvc.Tools
{
    public interface IRootBackStagePageBuilder
    {
        IRibbonBackStagePageBuilder Add();
    }
}
namespace Syncfusion.Mvc.Tools
{
    public interface IRootRibbonButtonBuilder
    {
        IRibbonButtonBuilder Add();
    }
}
namespace Syncfusion.Mvc.Tools
{
    public interface IRootRibbonGroupBuilder
    {
        IRibbonGroupBuilder Add();
    }
}
namespace Syncfusion.Mvc.Tools
{
    public interface IRootRibbonGroupDivisionBuilder
    {
        IRibbonGroupDivisionBuilder Add();
    }
}
namespace Syncfusion.Mvc.Tools
{
    public interface IRootRibbonTabBuilder
    {
        IRibbonTabBuilder Add();
    }
}
namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Named without the Builder suffix its siblings carry, but it follows the same one-Add pattern
    /// and returns IRibbonTabContextBuilder.
    /// </summary>
    public interface IRootRibbonTabContext
    {
        IRibbonTabContextBuilder Add();
    }
}
namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Set up inside IRotatorBuilder.BannerSetting. The image count is an int and the slider size a
    /// double.
    /// </summary>
    public interface IRotatorBannerBuilder
    {

        IRotatorBannerBuilder AllowBannerPaging(bool bannerPaging);

        IRotatorBannerBuilder BannerStyle(BannerStyles bannerStyle);

        IRotatorBannerBuilder BannerImgCount(int BannerImgCount);

        IRotatorBannerBuilder BannerSliderSize(double bannerSliderSize);
    }
}
namespace Syncfusion.Mvc.Tools
{

    /// <summary>
    /// Every setter returns IRotatorBuilder and Render ends the chain. Items can be supplied
    /// directly through Items, or from DataSource with BindTo; the interface does not say which
    /// wins if both are set.
    /// </summary>
    public interface IRotatorBuilder
    {
        IRotatorBuilder Height(Unit height);

        IRotatorBuilder Width(Unit width);

        IRotatorBuilder Orientation(RotatorModel.RotatorOrientation orientation);

        IRotatorBuilder ScrollIncrement(int scroll);

        IRotatorBuilder StartFrom(int startfrom);

        IRotatorBuilder VisibleItems(int visibleItems);

        IRotatorBuilder Circular(bool circular);

        IRotatorBuilder AnimationSpeed(int animationSpeed);

        IRotatorBuilder CustomCSS(string customCSS);

        IRotatorBuilder ItemHeight(Unit itemheight);

        IRotatorBuilder ItemWidth(Unit itemwidth);

        IRotatorBuilder AutoFormat(Syncfusion.Mvc.Shared.Skins autoFormat);

        IRotatorBuilder RotatorButton(Action<IRotatorButtonBuilder> CButton);

        IRotatorBuilder NavigationType(RotatorNavigatingType navigationType);

        IRotatorBuilder Direction(ScrollDirection scrollDirection);

        /// <summary>
        /// BindTo configures field mapping through an IBaseFieldsMapper callback for the data given
        /// to DataSource, which accepts any non-generic IEnumerable.
        /// </summary>
        IRotatorBuilder BindTo(Action<IBaseFieldsMapper> fields);

        IRotatorBuilder DataSource(IEnumerable data);

        /// <summary>
        /// Two template overloads: an Action that acts on a RotatorItem, or a Func that returns
        /// content for a RotatorItem.
        /// </summary>
        IRotatorBuilder Template(Action<RotatorItem> template);

        IRotatorBuilder Template(Func<RotatorItem, object> template);

        IRotatorBuilder PageSetting(Action<IRotatorPageBuilder> page);

        IRotatorBuilder BannerSetting(Action<IRotatorBannerBuilder> banner);

        IRotatorBuilder RotatorType(RotationType rotatorType);

        IRotatorBuilder PauseOnMouseOver(bool pauseOnMouseOver);

        IRotatorBuilder ScrollInterval(int scrollInterval);

        IRotatorBuilder ClientSideOnLoded(string onLoadedHandler);

        IRotatorBuilder ClientSideOnMouseOver(string onMouseOverHandler);

        IRotatorBuilder ClientSideOnClick(string onClickHandler);

        IRotatorBuilder ClientSideOnMouseOut(string onMouseOutHandler);

        IRotatorBuilder FrameSpace(int frameSpace);

        IRotatorBuilder Items(Action<BaseItemAdder> rotatorItems);
        /// <summary>
        /// The only member not returning IRotatorBuilder, so no further setting can be chained
        /// after it.
        /// </summary>
        void Render();

    }
}
namespace Syncfusion.Mvc.Tools
{

    /// <summary>
    /// Set up inside IRotatorBuilder.RotatorButton; each method takes a string for one of the two
    /// buttons.
    /// </summary>
    public interface IRotatorButtonBuilder
    {

        IRotatorButtonBuilder PrevButton(string prevbutton);

        IRotatorButtonBuilder NextButton(string nextbutton);
    }
}
namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Set up inside IRotatorBuilder.PageSetting; PagerStyle takes the PagerStyles enum declared
    /// below.
    /// </summary>
    public interface IRotatorPageBuilder
    {
        IRotatorPageBuilder AllowPaging(bool paging);

        IRotatorPageBuilder PagerStyle(PagerStyles style);

        IRotatorPageBuilder PageCount(int pageCount);

        IRotatorPageBuilder SliderSize(double sliderSize);
    }
}
namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Set up per pane through ISplitterPaneBuilder.SplitterBar, so each pane carries its own bar
    /// settings.
    /// </summary>
    public interface ISplitterBarBuilder
    {
        ISplitterBarBuilder AllowSplitterBar(bool allowSplitterBar);

        ISplitterBarBuilder CollapseMode(CollapseType collapseMode);
    }
}
namespace Syncfusion.Mvc.Tools
{
	/// <summary>
	/// Event hooks here are named On… without the ClientSide prefix the other builders use; each
	/// takes a string. Panes are added through the SplitterPanes callback.
	/// </summary>
	public interface ISplitterBuilder
    {
        ISplitterBuilder Height(Unit height);

        ISplitterBuilder Width(Unit width);

        ISplitterBuilder Orientation(SplitterOrientation orientation);

        ISplitterBuilder SplitterPanes(Action<ISplitterPaneAdder> splitterPane);

        ISplitterBuilder AutoFormat(Syncfusion.Mvc.Shared.Skins autoFormat);

        ISplitterBuilder OnLoad(string onLoad);

        ISplitterBuilder OnExpand(string onExpand);

        ISplitterBuilder OnCollapse(string onCollapse);

        ISplitterBuilder OnResizing(string onResizing);

        ISplitterBuilder OnResizeStart(string onResizeStart);

        ISplitterBuilder OnResizeEnd(string onResizeEnd);

        ISplitterBuilder CustomCSS(string customCSS);

        void Render();
    }
}
namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Each Add call creates one pane builder, so a splitter with three panes calls Add three times
    /// inside the SplitterPanes callback.
    /// </summary>
    public interface ISplitterPaneAdder
    {
        ISplitterPaneBuilder Add();
    }
}
namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Size is a Unit while ResizeRange is a double. Content comes from one of two ContentTemplate
    /// overloads, parameterless or object-to-object.
    /// </summary>
    public interface ISplitterPaneBuilder
    {
        ISplitterPaneBuilder Resizable(bool resizable);

        ISplitterPaneBuilder PaneSize(Unit size);

        ISplitterPaneBuilder ResizeRange(double resizeRange);

        ISplitterPaneBuilder Scrollable(bool scrollable);

        ISplitterPaneBuilder SplitterBar(Action<ISplitterBarBuilder> splitterBar);

        ISplitterPaneBuilder ContentTemplate(Action contentTemplate);

        ISplitterPaneBuilder ContentTemplate(Func<object,object> contentTemplate);
    }
}
namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Tags can be given as a TagItems list or as DataSource with BindTo. QueryItemInfo receives a
    /// TagItemsModel callback. Render ends the chain.
    /// </summary>
    public interface ITagCloudBuilder
    {

        ITagCloudBuilder Height(Unit height);

        ITagCloudBuilder Width(Unit width);

        ITagCloudBuilder AutoFormat(Syncfusion.Mvc.Shared.Skins autoFormat);

        ITagCloudBuilder Title(string title);

        ITagCloudBuilder TagItems(List<TagItems> items);

        /// <summary>
        /// The minimum and maximum font sizes are separate int settings; nothing in the interface
        /// requires the minimum to be less than or equal to the maximum.
        /// </summary>
        ITagCloudBuilder MaximumFontSize(int maxFontSize);

        ITagCloudBuilder MinimumFontSize(int minFontSize);

        ITagCloudBuilder TitleImageUrl(string url);

        ITagCloudBuilder DisplayAs(DisplayFormat format);

        ITagCloudBuilder DataSource(IEnumerable data);

        ITagCloudBuilder CustomCSS(string customCSS);

        ITagCloudBuilder BindTo(Action<ITagCloudItemBuilder> fields);

        ITagCloudBuilder QueryItemInfo(Action<Syncfusion.Mvc.Tools.TagItemsModel> action);

        ITagCloudBuilder ClientSideClick(string clickHandler);

        ITagCloudBuilder ClientSideMouseOver(string mouseOverHandler);

        ITagCloudBuilder ClientSideMouseOut(string mouseOutHandler);

        ITagCloudBuilder ClientSideOnLoaded(string onLoadedHandler);

		void Render();
    }
}
namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Each member takes one string for one tag property: name, frequency or URL. It is used inside
    /// ITagCloudBuilder.BindTo.
    /// </summary>
    public interface ITagCloudItemBuilder
    {
        ITagCloudItemBuilder TagName(string tagNameBind);

        ITagCloudItemBuilder Frequency(string freqBind);

        ITagCloudItemBuilder NavigateUrl(string urlBind);
    }
}
namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Every setter returns IUploadBoxBuilder and Render ends the chain; the ClientSideOn… hooks
    /// each take a handler string.
    /// </summary>
    public interface IUploadBoxBuilder
    {
        IUploadBoxBuilder AllowMultipleFiles(bool allowMultipleFiles);

        IUploadBoxBuilder AutoFormat(Syncfusion.Mvc.Shared.Skins autoFormat);

        IUploadBoxBuilder ExtensionsAllow(string extensionsAllow);

        IUploadBoxBuilder ExtensionsDeny(string extensionsDeny);

        IUploadBoxBuilder ShowFileDetails(bool showFileDetails);

        /// <summary>
        /// Unlike the other nested callbacks, this one receives the concrete AsyncUploadBuilder
        /// type rather than an interface.
        /// </summary>
        IUploadBoxBuilder AsyncUpload(Action<AsyncUploadBuilder> asyncUpload);

        IUploadBoxBuilder Localize(string language);

        IUploadBoxBuilder LocalizationPath(string path);

        IUploadBoxBuilder ClientSideOnLoad(string eventHandler);

        IUploadBoxBuilder ClientSideOnSelect(string eventHandler);

        IUploadBoxBuilder ClientSideOnSelected(string eventHandler);

        IUploadBoxBuilder ClientSideOnUpload(string eventHandler);

        IUploadBoxBuilder ClientSideOnError(string eventHandler);

        IUploadBoxBuilder ClientSideOnSuccess(string eventHandler);

        IUploadBoxBuilder ClientSideOnComplete(string eventHandler);

        IUploadBoxBuilder ClientSideOnCancel(string eventHandler);

        IUploadBoxBuilder ClientSideOnRemove(string eventHandler);

        IUploadBoxBuilder CustomCSS(string customCSS);

        IUploadBoxBuilder BrowseButtonText(string browsebuttonText);

        IUploadBoxBuilder UploadButtonText(string uploadbuttonText);

        void Render();
    }
}
namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// None of the enums below set explicit values, so members number from 0 in declaration order:
    /// Numeric is 0 and Slider 1. Reordering members changes any stored numeric value.
    /// </summary>
    public enum PagerStyles
    {
        Numeric,
        Slider,
    }

    /// <summary>
    /// Superseded, per the Obsolete message on IRichTextEditorBuilder.Skin(RTESkin), by the shared
    /// Skins enum.
    /// </summary>
    public enum RTESkin
    {
        Office2007Blue,
        Office2007Black,
        Office2007Silver,
        Vista,
        Midnight,
        Sandune,
        VS2010,
        Blend,
        Almond,
        Blueberry,
        Olive,
        Turquoise,
        Marble,
        Monochrome
    }

    public enum RatingOrientation
    {
        Horizontal,
        Vertical,
    }

    /// <summary>
    /// Taken by IRatingBuilder.Precision; Full is 0, Half 1 and Exact 2.
    /// </summary>
    public enum RatingPrecision
    {

        Full,


        Half,


        Exact,
    }

    /// <summary>
    /// Star is 0 and Custom, the last member, is 7.
    /// </summary>
    public enum RatingShape
    {
        Star,
        Circle,
        Square,
        Triangle,
        Diamond,
        Pentagon,
        Heart,
        Custom
    }

    public enum RotationType
    {
        ContentScroll,
        RandomSlide,
        SlideShow,
        SmoothScroll
    }

    /// <summary>
    /// Taken by IRotatorBuilder.NavigationType; AutoPlay is 0 through BannerMode at 3.
    /// </summary>
    public enum RotatorNavigatingType
    {
        AutoPlay,

        ButtonMode,

        PagerMode,

        BannerMode
    }

    public enum ScrollDirection
    {
        Right,
        Left,
        Down,
        Up
    }

    public enum SplitterOrientation
    {
        Horizontal,
        Vertical,
    }

    /// <summary>
    /// Values follow declaration order, so JustifyLeft is 0 and Bold is 4. Inserting a member
    /// shifts every later value.
    /// </summary>
    public enum ToolbarItems
    {
        JustifyLeft,
        JustifyCenter,
        JustifyRight,
        JustifyFull,

        Bold,
        Italic,
        Underline,
        StrikeThrough,

        Cut,
        Copy,
        Paste,

        OrderedList,
        UnorderedList,

        ClearFormat,

        Undo,
        Redo,

        Indent,
        Outdent,

        Smiley,

        Hyperlink,
        Unlink,

        ClearAll,
        InsertImage,
        SubScript,
        SuperScript,
        UpperCase,
        LowerCase,
        InsertParagraph,

    }

    /// <summary>
    /// No builder interface here takes the TreeView enums; they are only declared alongside the
    /// others.
    /// </summary>
    public enum TreeViewBindType
    {
        SiteMap,
        XmlBinding,
        WebService
    }

    public enum TreeViewExpanModes
    {
        Multiple,
        Single
    }

    /// <summary>
    /// The first fourteen members repeat RTESkin in the same order, so shared names have equal
    /// integer values (Office2007Blue 0 through Monochrome 13). Default follows at 14.
    /// </summary>
    public enum TreeViewSkin
    {
        Office2007Blue,
        Office2007Black,
        Office2007Silver,
        Vista,
        Midnight,
        Sandune,
        VS2010,
        Blend,
        Almond,
        Blueberry,
        Olive,
        Turquoise,
        Marble,
        Monochrome,
        Default,
        WindowsXP,
        MSDN,
        WindowsLive
    }
}
