/*
 * Declares fluent builder interfaces for the numeric, percent, mask-edit, generic drop-down,
 * waiting-popup and validator controls, plus the item builders of the gallery view. Each setter
 * returns its own interface, so a view can chain settings in any order, and void Render closes the
 * chain. The numeric and percent builders share most members. The gallery interfaces only describe
 * items and their adders.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Web.UI.WebControls;
using Syncfusion.Mvc.Tools;

// The chains the control extensions hand to a view: each member is the builder method of that name.
namespace Syncfusion.Mvc.Shared
{
    public interface INumericTextBoxBuilder
    {
        INumericTextBoxBuilder AutoFormat(Skins skin);

        INumericTextBoxBuilder StrictMode(bool mode);

        /// <summary>
        /// Each ClientSide* member takes the script handler for one event as a string: focus in and
        /// out, mouse out and over, value change, and the three key events.
        /// </summary>
        INumericTextBoxBuilder ClientSideFocusIn(string focusInHandler);

        INumericTextBoxBuilder ClientSideFocusOut(string focusOutHandler);

        INumericTextBoxBuilder ClientSideMouseOut(string mouseOutHandler);

        INumericTextBoxBuilder ClientSideMouseOver(string mouseOverHandler);

        INumericTextBoxBuilder ClientSideValueChange(string valueChangeHandler);

        INumericTextBoxBuilder ClientSideOnKeyUp(string keyUpHandler);

        INumericTextBoxBuilder ClientSideOnKeyPress(string keyPressHandler);

        INumericTextBoxBuilder ClientSideOnKeyDown(string keyDownHandler);

        INumericTextBoxBuilder CustomCSS(string cssClass);

        INumericTextBoxBuilder IncrementStep(float incrementStep);

        INumericTextBoxBuilder MaxValue(double maxValue);

        INumericTextBoxBuilder MinValue(double minValue);

        INumericTextBoxBuilder Decimal(int decimalDigit);

        INumericTextBoxBuilder ShowSpinButton(bool spinButton);

        /// <summary>
        /// Value takes double?, so null can be passed through the chain; MaxValue and MinValue are
        /// plain doubles.
        /// </summary>
        INumericTextBoxBuilder Value(double? value);

        INumericTextBoxBuilder WaterMarkText(string waterMarkText);

        /// <summary>
        /// Width and Height take Unit, which converts implicitly from int as pixels, so Width(200)
        /// means 200px; Unit.Percentage(50) gives 50%.
        /// </summary>
        INumericTextBoxBuilder Width(Unit width);

        INumericTextBoxBuilder Error(bool error);

        INumericTextBoxBuilder TextAlign(TextAlign TextAlign);

        INumericTextBoxBuilder AllowKeyboard(bool allowKeyboard);

        INumericTextBoxBuilder AllowMouse(bool allowMouse);

        /// <summary>
        /// DecimalSeparator, GroupSeparator, NegativeSign, NegativePattern and GroupSizes exist
        /// only on the numeric builder; the percent builder has PercentSymbol instead.
        /// </summary>
        INumericTextBoxBuilder DecimalSeparator(string decimalSeparator);

        INumericTextBoxBuilder GroupSeparator(string groupSeparator);

        INumericTextBoxBuilder NegativeSign(string negativeSign);

        INumericTextBoxBuilder NegativePattern(int negativePattern);

        INumericTextBoxBuilder GroupSizes(int[] groupSizes);

        INumericTextBoxBuilder ValidateOnType(bool validateOnType);

        INumericTextBoxBuilder RightToLeft(bool rightToLeft);

        INumericTextBoxBuilder Enable(bool enable);

        INumericTextBoxBuilder Height(Unit height);

        INumericTextBoxBuilder ReadOnly(bool read);

        void Render();
    }

    /// <summary>
    /// Mirrors INumericTextBoxBuilder member for member except for the number-format members. Value
    /// is written as Nullable&lt;double&gt;, the same type as double?.
    /// </summary>
    public interface IPercentTextBoxBuilder
    {
        IPercentTextBoxBuilder AutoFormat(Skins skin);

        IPercentTextBoxBuilder StrictMode(bool mode);

        IPercentTextBoxBuilder ClientSideFocusIn(string focusInHandler);

        IPercentTextBoxBuilder ClientSideFocusOut(string focusOutHandler);

        IPercentTextBoxBuilder ClientSideMouseOut(string mouseOutHandler);

        IPercentTextBoxBuilder ClientSideMouseOver(string mouseOverHandler);

        IPercentTextBoxBuilder ClientSideValueChange(string valueChangeHandler);

        IPercentTextBoxBuilder ClientSideOnKeyUp(string keyUpHandler);

        IPercentTextBoxBuilder ClientSideOnKeyDown(string keyDownHandler);

        IPercentTextBoxBuilder ClientSideOnKeyPress(string keyPressHandler);

        IPercentTextBoxBuilder CustomCSS(string cssClass);

        IPercentTextBoxBuilder IncrementStep(float incrementStep);

        IPercentTextBoxBuilder MaxValue(double maxValue);

        IPercentTextBoxBuilder MinValue(double minValue);

        IPercentTextBoxBuilder Decimal(int decimalDigit);

        IPercentTextBoxBuilder ShowSpinButton(bool spinButton);

        IPercentTextBoxBuilder Value(Nullable<double> value);

        IPercentTextBoxBuilder WaterMarkText(string waterMarkText);

        IPercentTextBoxBuilder Width(Unit width);

        IPercentTextBoxBuilder Error(bool error);

        IPercentTextBoxBuilder TextAlign(TextAlign TextAlign);

        IPercentTextBoxBuilder AllowKeyboard(bool allowKeyboard);

        IPercentTextBoxBuilder AllowMouse(bool allowMouse);

        IPercentTextBoxBuilder PercentSymbol(string percentSymbol);

        IPercentTextBoxBuilder ValidateOnType(bool validateOnType);

        IPercentTextBoxBuilder RightToLeft(bool rightToLeft);

        IPercentTextBoxBuilder Height(Unit height);

        IPercentTextBoxBuilder ReadOnly(bool read);

        IPercentTextBoxBuilder Enable(bool enable);

        void Render();
    }

    /// <summary>
    /// Settings for a drop-down whose popup panel has its own width and height, separate from the
    /// control's Width.
    /// </summary>
    public interface IGenericDropDownBuilder
    {
        IGenericDropDownBuilder TargetContentId(string contentId);

        IGenericDropDownBuilder Width(Unit width);

        IGenericDropDownBuilder PopupPanelWidth(Unit popupPanelWidth);

        IGenericDropDownBuilder PopupPanelHeight(Unit popupPanelHeight);

        IGenericDropDownBuilder Text(string text);

        IGenericDropDownBuilder InitiallyPopupShown(bool autoPopupShown);

        IGenericDropDownBuilder AllowTextEdit(bool allowEdit);

        IGenericDropDownBuilder AllowMultipleSelection(bool allowMultipleSelection);

        IGenericDropDownBuilder CustomCSS(string cssClass);

        IGenericDropDownBuilder AutoFormat(Skins skin);

        /// <summary>
        /// The popup's direction, horizontal distance and contents alignment each take their own
        /// GenericDropDown enum.
        /// </summary>
        IGenericDropDownBuilder PopupDirection(GenericDropDownPopupDirection popupDirection);

        IGenericDropDownBuilder PopupHorizontalDistance(GenericDropDownPopupHorizontalDistance popupHorizontalDistance);

        IGenericDropDownBuilder PopupContentsAlignment(GenericDropDownPopupContentsAlignment popupContentsAlignment);

        IGenericDropDownBuilder RightToLeft(bool RTL);

        /// <summary>
        /// The six ClientSideOn* members name handlers for click, load, text change, and the
        /// popup's before-shown, shown and hidden events.
        /// </summary>
        IGenericDropDownBuilder ClientSideOnClick(string onClickHandler);

        IGenericDropDownBuilder ClientSideOnLoaded(string onLoadedHandler);

        IGenericDropDownBuilder ClientSideOnTextChanged(string onTextChangedHandler);

        IGenericDropDownBuilder ClientSideOnPopupShown(string onPopupShownHandler);

        IGenericDropDownBuilder ClientSideOnBeforePopupShown(string onBeforePopupShownHandler);

        IGenericDropDownBuilder ClientSideOnPopupHidden(string onPopupHiddenHandler);

        /// <summary>
        /// Items have two paths in. One is DataSource together with BindTo, whose callback maps
        /// fields through IBaseFieldsMapper. The other is Items, whose callback adds them through
        /// BaseItemAdder.
        /// </summary>
        IGenericDropDownBuilder DataSource(IEnumerable data);

        IGenericDropDownBuilder BindTo(Action<IBaseFieldsMapper> fields);

        IGenericDropDownBuilder Items(Action<BaseItemAdder> items);

        void Render();
    }

    public interface IMaskEditTextBoxBuilder
    {
        /// <summary>
        /// Takes its skin through AutoFormat like the numeric builders but has no StrictMode, spin
        /// or range members; its event members match the numeric set.
        /// </summary>
        IMaskEditTextBoxBuilder AutoFormat(Skins skins);

        IMaskEditTextBoxBuilder Error(bool error);

        IMaskEditTextBoxBuilder ClientSideFocusIn(string focusInHandler);

        IMaskEditTextBoxBuilder ClientSideFocusOut(string focusOutHandler);

        IMaskEditTextBoxBuilder ClientSideMouseOut(string mouseOutHandler);

        IMaskEditTextBoxBuilder ClientSideMouseOver(string mouseOverHandler);

        IMaskEditTextBoxBuilder ClientSideValueChange(string valueChangeHandler);

        IMaskEditTextBoxBuilder ClientSideOnKeyUp(string keyUpHandler);

        IMaskEditTextBoxBuilder ClientSideOnKeyDown(string keyDownHandler);

        IMaskEditTextBoxBuilder ClientSideOnKeyPress(string keyPressHandler);

        IMaskEditTextBoxBuilder CustomCSS(string cssClass);

        /// <summary>
        /// Mask and Value are strings here, unlike the double values of the numeric builders.
        /// </summary>
        IMaskEditTextBoxBuilder Mask(string maskFormat);

        IMaskEditTextBoxBuilder Value(string value);

        IMaskEditTextBoxBuilder WaterMarkText(string waterMarkText);

        IMaskEditTextBoxBuilder Height(Unit height);

        IMaskEditTextBoxBuilder Width(Unit width);

        IMaskEditTextBoxBuilder CustomChar(string customChar);

        IMaskEditTextBoxBuilder InputMode(InputMode inputMode);

        IMaskEditTextBoxBuilder TextAlign(TextAlign textAlign);

        IMaskEditTextBoxBuilder HidePromptOnLeave(bool hidePromptOnLeave);

        IMaskEditTextBoxBuilder BindingMode(BindingModes mode);

        void Render();
    }

    /// <summary>
    /// The waiting popup takes its skin through Skin rather than AutoFormat. Its colours come in
    /// two forms: BackgroundColor as a Color and ShapeColor as a string.
    /// </summary>
    public interface IWaitingPopupBuilder
    {
        IWaitingPopupBuilder TargetId(string targetId);

        IWaitingPopupBuilder ImageUrl(string imageUrl);

        IWaitingPopupBuilder ShowImage(bool showImage);

        IWaitingPopupBuilder ShowPanel(bool showPanel);

        IWaitingPopupBuilder BackgroundColor(Color backgroundColor);

        IWaitingPopupBuilder Transparency(double transparency);

        IWaitingPopupBuilder AutoDisplay(bool autoDisplay);

        IWaitingPopupBuilder Skin(Skins skin);

        IWaitingPopupBuilder EnableHTML5(bool enableHTML5);

        IWaitingPopupBuilder ShapeColor(string shapeColor);

        IWaitingPopupBuilder Shape(WaitingPopupShape shape);

        IWaitingPopupBuilder ShapeWidth(double shapeWidth);

        IWaitingPopupBuilder ShapeHeight(double shapeHeight);

        void Render();
    }

    public interface IValidatorBuilder
    {
        IValidatorBuilder ErrorMessage(string errorMessage);

        /// <summary>
        /// ValidationExpression picks one of ValidatorModel.Expressions, while
        /// CustomValidationExpression takes an expression as a string. ControlToValidate names the
        /// target control as a string.
        /// </summary>
        IValidatorBuilder ValidationExpression(ValidatorModel.Expressions validationExpression);

        IValidatorBuilder ControlToValidate(string controlToValidate);

        IValidatorBuilder ValidationFailedCSS(string validationFailedCSS);

        IValidatorBuilder CustomValidationExpression(string customValidationExpression);

        void Render();
    }

    /// <summary>
    /// The item and extra-item builders offer the same three setters in a different order. They are
    /// separate types, so a chain started on one stays on it.
    /// </summary>
    public interface IGalleryViewItemBuilder
    {
        IGalleryViewItemBuilder Text(string text);

        IGalleryViewItemBuilder ClassName(string className);

        IGalleryViewItemBuilder ImageUrl(string imageUrl);
    }

    public interface IGalleryViewExtraItemBuilder
    {
        IGalleryViewExtraItemBuilder Text(string text);

        IGalleryViewExtraItemBuilder ImageUrl(string imageUrl);

        IGalleryViewExtraItemBuilder ClassName(string className);
    }

    public interface IGalleryViewItemAdderBuilder
    {
        /// <summary>
        /// Add returns the concrete GalleryViewItemBuilder class, not the item interface, so calls
        /// after Add reach whatever that class exposes.
        /// </summary>
        GalleryViewItemBuilder Add();
    }

    public interface IGalleryViewExtraItemAdderBuilder
    {
        /// <summary>
        /// Extra items follow the same shape: Add returns the GalleryViewExtraItemBuilder class.
        /// </summary>
        GalleryViewExtraItemBuilder Add();
    }
}
