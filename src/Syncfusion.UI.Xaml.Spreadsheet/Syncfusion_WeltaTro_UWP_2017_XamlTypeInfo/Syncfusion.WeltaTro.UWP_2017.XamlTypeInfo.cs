/*
 * Exposes properties of spreadsheet dialog pages, ribbon controls and an input text box as untyped
 * read and write accessors, so code that holds a control only as object can still get and set its
 * members. Each pair takes the target as object and casts it to the concrete control type. The
 * getter then returns the property as object, boxing value types, while the setter casts the
 * incoming object back to the property's declared type and assigns it. The methods keep no state
 * and need no call order; anything that follows an assignment happens inside the control's own
 * property setter. A wrong target or an incompatible value shows up as an exception from the cast,
 * never as a silent no-op.
 */
namespace Syncfusion.UI.Xaml.Spreadsheet.Syncfusion_WeltaTro_UWP_2017_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        /// <summary>
        /// Content is already typed object, so the value comes back with no boxing or conversion.
        /// </summary>
        private object get_180_QuasaTraMenuItem_Content(object instance)
        {
            // A null instance passes the reference cast as null and then throws
            // NullReferenceException on the member access. An object of an unrelated type throws
            // InvalidCastException before the property is touched.
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraMenuItem)instance).Content;
        }
        /// <summary>
        /// The (object) cast on Value is an identity conversion, so any object, null included,
        /// reaches Content unaltered.
        /// </summary>
        private void set_180_QuasaTraMenuItem_Content(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraMenuItem)instance).Content = (object)Value;
        }

        /// <summary>
        /// Because the cast targets HeaderedItemsControl, these header accessors also accept any
        /// control derived from it and reach the inherited property.
        /// </summary>
        private object get_181_HeaderedItemsControl_HeaderStyle(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.HeaderedItemsControl)instance).HeaderStyle;
        }
        /// <summary>
        /// Value must be a Windows.UI.Xaml.Style or null. Null passes the reference cast and is
        /// assigned, while a DataTemplate or any other object throws InvalidCastException.
        /// </summary>
        private void set_181_HeaderedItemsControl_HeaderStyle(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.HeaderedItemsControl)instance).HeaderStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        /// <summary>
        /// Returns whatever the HeaderTemplate getter yields, typed as object for the caller.
        /// </summary>
        private object get_182_HeaderedItemsControl_HeaderTemplate(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.HeaderedItemsControl)instance).HeaderTemplate;
        }
        /// <summary>
        /// Only a DataTemplate or null passes the cast, so a DataTemplateSelector meant for the
        /// neighbouring property is rejected here.
        /// </summary>
        private void set_182_HeaderedItemsControl_HeaderTemplate(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.HeaderedItemsControl)instance).HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
        /// <summary>
        /// The selector is read independently of HeaderTemplate; this accessor never consults the
        /// template property.
        /// </summary>
        private object get_183_HeaderedItemsControl_HeaderTemplateSelector(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.HeaderedItemsControl)instance).HeaderTemplateSelector;
        }
        /// <summary>
        /// A custom selector class derived from DataTemplateSelector passes the cast, since
        /// reference casts accept subclasses.
        /// </summary>
        private void set_183_HeaderedItemsControl_HeaderTemplateSelector(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.HeaderedItemsControl)instance).HeaderTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector)Value;
        }

        /// <summary>
        /// If SelectedIndex is a value type, each call boxes it into a new object, so callers
        /// should compare results with Equals rather than by reference.
        /// </summary>
        private object get_184_NameManagerPage_SelectedIndex(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.NameManagerPage)instance).SelectedIndex;
        }
        /// <summary>
        /// A null SelectedAddress comes back as a null object, not an empty string.
        /// </summary>
        private object get_185_NameManagerPage_SelectedAddress(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.NameManagerPage)instance).SelectedAddress;
        }
        /// <summary>
        /// The cast to System.String does not convert. A boxed number throws InvalidCastException
        /// instead of going through ToString, while null is accepted.
        /// </summary>
        private void set_185_NameManagerPage_SelectedAddress(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.NameManagerPage)instance).SelectedAddress = (global::System.String)Value;
        }

        /// <summary>
        /// Reads RefersTO from a NewNameRange and returns the string typed as object, unchanged.
        /// </summary>
        private object get_186_NewNameRange_RefersTO(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.NewNameRange)instance).RefersTO;
        }
        /// <summary>
        /// The same string rule as SelectedAddress applies: only a String or null passes.
        /// </summary>
        private void set_186_NewNameRange_RefersTO(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.NewNameRange)instance).RefersTO = (global::System.String)Value;
        }
        /// <summary>
        /// The paired setter takes only strings, so a caller that holds a non-string combo item
        /// must turn it into text before writing it back here.
        /// </summary>
        private object get_187_NewNameRange_ComboBox_SelectedItem(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.NewNameRange)instance).ComboBox_SelectedItem;
        }
        /// <summary>
        /// Unlike a selector's usual SelectedItem, this setter rejects arbitrary objects with
        /// InvalidCastException.
        /// </summary>
        private void set_187_NewNameRange_ComboBox_SelectedItem(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.NewNameRange)instance).ComboBox_SelectedItem = (global::System.String)Value;
        }
        /// <summary>
        /// NamedRangeText, RangeAddress and Scope each target a separate property of the same
        /// NewNameRange, so writing one through these accessors leaves the others untouched.
        /// </summary>
        private object get_188_NewNameRange_NamedRangeText(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.NewNameRange)instance).NamedRangeText;
        }
        private void set_188_NewNameRange_NamedRangeText(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.NewNameRange)instance).NamedRangeText = (global::System.String)Value;
        }
        /// <summary>
        /// RangeAddress is returned as stored, with no parsing or validation of the address text.
        /// </summary>
        private object get_189_NewNameRange_RangeAddress(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.NewNameRange)instance).RangeAddress;
        }
        private void set_189_NewNameRange_RangeAddress(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.NewNameRange)instance).RangeAddress = (global::System.String)Value;
        }
        private object get_190_NewNameRange_Scope(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.NewNameRange)instance).Scope;
        }
        /// <summary>
        /// Scope travels as a String, not an enum or object. Any other type, including a boxed enum
        /// value, throws InvalidCastException.
        /// </summary>
        private void set_190_NewNameRange_Scope(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.NewNameRange)instance).Scope = (global::System.String)Value;
        }
        /// <summary>
        /// IsEditName comes back as a boxed Boolean, so the caller unboxes it with (bool) and not
        /// with a cast to a numeric type.
        /// </summary>
        private object get_191_NewNameRange_IsEditName(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.NewNameRange)instance).IsEditName;
        }
        /// <summary>
        /// Unboxing to Boolean needs a boxed bool. A null Value throws NullReferenceException, and
        /// a boxed int such as 1 throws InvalidCastException instead of being read as true.
        /// </summary>
        private void set_191_NewNameRange_IsEditName(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.NewNameRange)instance).IsEditName = (global::System.Boolean)Value;
        }

        /// <summary>
        /// The two outline flags on OutlineSettingsPage are independent properties, each with its
        /// own accessor pair.
        /// </summary>
        private object get_192_OutlineSettingsPage_IsSummaryRowBelow(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.OutlineSettingsPage)instance).IsSummaryRowBelow;
        }
        /// <summary>
        /// The same Boolean unboxing rule applies. The string "True" fails the cast, because this
        /// setter does no parsing.
        /// </summary>
        private void set_192_OutlineSettingsPage_IsSummaryRowBelow(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.OutlineSettingsPage)instance).IsSummaryRowBelow = (global::System.Boolean)Value;
        }
        /// <summary>
        /// Returns the column-side flag boxed, separately from IsSummaryRowBelow.
        /// </summary>
        private object get_193_OutlineSettingsPage_IsSummaryColumnAtRight(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.OutlineSettingsPage)instance).IsSummaryColumnAtRight;
        }
        /// <summary>
        /// A null Value throws here rather than clearing the flag, since a bool cannot hold null.
        /// </summary>
        private void set_193_OutlineSettingsPage_IsSummaryColumnAtRight(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.OutlineSettingsPage)instance).IsSummaryColumnAtRight = (global::System.Boolean)Value;
        }

        /// <summary>
        /// IsStructure and IsWindows are separate Boolean properties of ProtectWorkbookPage.
        /// Reading one never changes the other.
        /// </summary>
        private object get_194_ProtectWorkbookPage_IsStructure(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.ProtectWorkbookPage)instance).IsStructure;
        }
        /// <summary>
        /// Only a boxed bool is accepted, so a nullable bool that holds no value arrives as null
        /// and throws NullReferenceException.
        /// </summary>
        private void set_194_ProtectWorkbookPage_IsStructure(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.ProtectWorkbookPage)instance).IsStructure = (global::System.Boolean)Value;
        }
        /// <summary>
        /// Returns IsWindows boxed as a Boolean.
        /// </summary>
        private object get_195_ProtectWorkbookPage_IsWindows(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.ProtectWorkbookPage)instance).IsWindows;
        }
        private void set_195_ProtectWorkbookPage_IsWindows(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.ProtectWorkbookPage)instance).IsWindows = (global::System.Boolean)Value;
        }

        /// <summary>
        /// CellFormat is a String while Value below is a Double, so each of the two setters rejects
        /// the other's kind of value.
        /// </summary>
        private object get_196_RowHeightColumnWidthPage_CellFormat(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.RowHeightColumnWidthPage)instance).CellFormat;
        }
        /// <summary>
        /// A null or non-empty string passes unchanged, because the cast does no validation of the
        /// format text.
        /// </summary>
        private void set_196_RowHeightColumnWidthPage_CellFormat(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.RowHeightColumnWidthPage)instance).CellFormat = (global::System.String)Value;
        }
        /// <summary>
        /// The Double is boxed on return, so a value of 20.0 comes back as an object holding a
        /// Double, not an int.
        /// </summary>
        private object get_197_RowHeightColumnWidthPage_Value(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.RowHeightColumnWidthPage)instance).Value;
        }
        /// <summary>
        /// Unboxing to Double is exact. A boxed int 20 throws InvalidCastException, so callers pass
        /// 20.0 or convert first, and a null Value throws NullReferenceException.
        /// </summary>
        private void set_197_RowHeightColumnWidthPage_Value(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.RowHeightColumnWidthPage)instance).Value = (global::System.Double)Value;
        }

        /// <summary>
        /// Returns the current NumberFormatSource as object without enumerating it.
        /// </summary>
        private object get_198_WeltaTroRibbon_NumberFormatSource(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTroRibbon)instance).NumberFormatSource;
        }
        /// <summary>
        /// Any IEnumerable passes this cast. That includes arrays, lists and even a single string,
        /// since String implements IEnumerable.
        /// </summary>
        private void set_198_WeltaTroRibbon_NumberFormatSource(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTroRibbon)instance).NumberFormatSource = (global::System.Collections.IEnumerable)Value;
        }
        /// <summary>
        /// FontFamilyNames comes back typed as object, so callers cast to List&lt;string&gt; to use
        /// it.
        /// </summary>
        private object get_199_WeltaTroRibbon_FontFamilyNames(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTroRibbon)instance).FontFamilyNames;
        }
        /// <summary>
        /// The cast requires a List&lt;String&gt; or a subclass. A string array or another
        /// IEnumerable&lt;string&gt; throws InvalidCastException even when it holds the same names.
        /// </summary>
        private void set_199_WeltaTroRibbon_FontFamilyNames(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTroRibbon)instance).FontFamilyNames = (global::System.Collections.Generic.List<global::System.String>)Value;
        }
        /// <summary>
        /// FontSizeSource is returned as a double array typed as object. Callers cast back to
        /// double[] to read the sizes.
        /// </summary>
        private object get_200_WeltaTroRibbon_FontSizeSource(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTroRibbon)instance).FontSizeSource;
        }
        /// <summary>
        /// Arrays of value types are not covariant, so an int[] such as {8, 10, 12} fails the cast.
        /// Only a double[] like {8.0, 10.0, 12.0} is accepted.
        /// </summary>
        private void set_200_WeltaTroRibbon_FontSizeSource(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTroRibbon)instance).FontSizeSource = (global::System.Double[])Value;
        }
        /// <summary>
        /// Returns the linked WeltaTro typed as object. A null property value comes back as null.
        /// </summary>
        private object get_201_WeltaTroRibbon_WeltaTro(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTroRibbon)instance).WeltaTro;
        }
        /// <summary>
        /// Accepts a WeltaTro, a subclass of it, or null. The ribbon itself or any other control
        /// throws InvalidCastException.
        /// </summary>
        private void set_201_WeltaTroRibbon_WeltaTro(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTroRibbon)instance).WeltaTro = (global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)Value;
        }

        /// <summary>
        /// Every QuasaTra accessor below casts to the same QuasaTra type. Title is object-typed and
        /// passes through untouched.
        /// </summary>
        private object get_202_QuasaTra_Title(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).Title;
        }
        private void set_202_QuasaTra_Title(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).Title = (object)Value;
        }
        /// <summary>
        /// TitleAlignment is an enum and comes back boxed as a HorizontalAlignment.
        /// </summary>
        private object get_203_QuasaTra_TitleAlignment(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).TitleAlignment;
        }
        /// <summary>
        /// Unboxing needs a boxed HorizontalAlignment. The string "Center" throws
        /// InvalidCastException, because no parsing happens here.
        /// </summary>
        private void set_203_QuasaTra_TitleAlignment(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).TitleAlignment = (global::Windows.UI.Xaml.HorizontalAlignment)Value;
        }
        /// <summary>
        /// Returns the ImageSource held in Icon, typed as object.
        /// </summary>
        private object get_204_QuasaTra_Icon(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).Icon;
        }
        /// <summary>
        /// Any ImageSource subclass, such as a bitmap image, or null passes. A URI or a path string
        /// fails the cast.
        /// </summary>
        private void set_204_QuasaTra_Icon(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).Icon = (global::Windows.UI.Xaml.Media.ImageSource)Value;
        }
        /// <summary>
        /// SelectedIndex comes back as a boxed Int32.
        /// </summary>
        private object get_205_QuasaTra_SelectedIndex(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).SelectedIndex;
        }
        /// <summary>
        /// Value must be a boxed Int32. A boxed long, or a double index such as 2.0, throws
        /// InvalidCastException.
        /// </summary>
        private void set_205_QuasaTra_SelectedIndex(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).SelectedIndex = (global::System.Int32)Value;
        }
        /// <summary>
        /// SelectedItem and SelectedIndex are separate properties, each reached through its own
        /// pair of accessors.
        /// </summary>
        private object get_206_QuasaTra_SelectedItem(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).SelectedItem;
        }
        /// <summary>
        /// On QuasaTra, SelectedItem is typed QuasaTraTab, so only a tab object or null passes. An
        /// index or a header string fails.
        /// </summary>
        private void set_206_QuasaTra_SelectedItem(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).SelectedItem = (global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraTab)Value;
        }
        /// <summary>
        /// Returns the QuickAccessToolBar instance held by the control, typed as object.
        /// </summary>
        private object get_207_QuasaTra_QuickAccessToolBar(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).QuickAccessToolBar;
        }
        /// <summary>
        /// Only a QuickAccessToolBar, a subclass of it, or null is accepted.
        /// </summary>
        private void set_207_QuasaTra_QuickAccessToolBar(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).QuickAccessToolBar = (global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuickAccessToolBar)Value;
        }
        /// <summary>
        /// Returns AccentBrush typed as object. Callers cast it to Brush or a subclass.
        /// </summary>
        private object get_208_QuasaTra_AccentBrush(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).AccentBrush;
        }
        /// <summary>
        /// Any Brush subclass, solid or gradient, passes. A Color value is not a Brush and fails
        /// the cast.
        /// </summary>
        private void set_208_QuasaTra_AccentBrush(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).AccentBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        /// <summary>
        /// TabPanelItem is object-typed, so both directions pass values through without conversion.
        /// </summary>
        private object get_209_QuasaTra_TabPanelItem(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).TabPanelItem;
        }
        private void set_209_QuasaTra_TabPanelItem(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).TabPanelItem = (object)Value;
        }
        /// <summary>
        /// The three visibility accessors return boxed Windows.UI.Xaml.Visibility values, one for
        /// each property.
        /// </summary>
        private object get_210_QuasaTra_QATVisibility(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).QATVisibility;
        }
        /// <summary>
        /// Visibility is an enum, so a boxed bool false cannot stand in for Collapsed and throws
        /// InvalidCastException.
        /// </summary>
        private void set_210_QuasaTra_QATVisibility(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).QATVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }
        private object get_211_QuasaTra_TabPanelVisibility(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).TabPanelVisibility;
        }
        /// <summary>
        /// The same Visibility unboxing rule applies, and a null Value throws
        /// NullReferenceException.
        /// </summary>
        private void set_211_QuasaTra_TabPanelVisibility(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).TabPanelVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }
        private object get_212_QuasaTra_ToggleButtonVisibility(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).ToggleButtonVisibility;
        }
        /// <summary>
        /// ToggleButtonVisibility follows the identical Visibility cast, independently of the other
        /// two.
        /// </summary>
        private void set_212_QuasaTra_ToggleButtonVisibility(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).ToggleButtonVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }
        /// <summary>
        /// Returns the SfBackstage attached to this QuasaTra.
        /// </summary>
        private object get_213_QuasaTra_BackStage(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).BackStage;
        }
        /// <summary>
        /// Accepts only an SfBackstage, a subclass of it, or null. This is the same type that
        /// QuasaTraPage.BackStage takes.
        /// </summary>
        private void set_213_QuasaTra_BackStage(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).BackStage = (global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfBackstage)Value;
        }
        /// <summary>
        /// RibbonState is returned boxed, typed as object.
        /// </summary>
        private object get_214_QuasaTra_RibbonState(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).RibbonState;
        }
        /// <summary>
        /// Value must hold a RibbonState. A string throws InvalidCastException, and null throws
        /// NullReferenceException during unboxing.
        /// </summary>
        private void set_214_QuasaTra_RibbonState(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).RibbonState = (global::Syncfusion.UI.Xaml.Controls.QuasaTra.RibbonState)Value;
        }
        /// <summary>
        /// IsQATBelow comes back as a boxed Boolean.
        /// </summary>
        private object get_215_QuasaTra_IsQATBelow(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).IsQATBelow;
        }
        /// <summary>
        /// Only a boxed bool is accepted. Both null and integer flags fail.
        /// </summary>
        private void set_215_QuasaTra_IsQATBelow(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).IsQATBelow = (global::System.Boolean)Value;
        }
        /// <summary>
        /// QuasaTra.Content is object-typed, so any value round-trips unchanged.
        /// </summary>
        private object get_216_QuasaTra_Content(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).Content;
        }
        private void set_216_QuasaTra_Content(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).Content = (object)Value;
        }
        /// <summary>
        /// BackStageWidth comes back as a boxed Double.
        /// </summary>
        private object get_217_QuasaTra_BackStageWidth(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).BackStageWidth;
        }
        /// <summary>
        /// The unboxing is exact: a boxed int 300 throws InvalidCastException, while 300.0 is
        /// assigned.
        /// </summary>
        private void set_217_QuasaTra_BackStageWidth(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).BackStageWidth = (global::System.Double)Value;
        }
        /// <summary>
        /// BackStageHeader is object-typed and returned without conversion.
        /// </summary>
        private object get_218_QuasaTra_BackStageHeader(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).BackStageHeader;
        }
        /// <summary>
        /// Any object, null included, passes the identity cast.
        /// </summary>
        private void set_218_QuasaTra_BackStageHeader(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).BackStageHeader = (object)Value;
        }
        /// <summary>
        /// RibbonTabPopupWidth is returned boxed, like BackStageWidth.
        /// </summary>
        private object get_219_QuasaTra_RibbonTabPopupWidth(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).RibbonTabPopupWidth;
        }
        /// <summary>
        /// The same exact Double unboxing rule applies as for BackStageWidth.
        /// </summary>
        private void set_219_QuasaTra_RibbonTabPopupWidth(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra)instance).RibbonTabPopupWidth = (global::System.Double)Value;
        }

        /// <summary>
        /// QuasaTraPage keeps its own BackStage property, separate from QuasaTra.BackStage. These
        /// accessors read and write only the page's property.
        /// </summary>
        private object get_220_QuasaTraPage_BackStage(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraPage)instance).BackStage;
        }
        /// <summary>
        /// An SfBackstage or null passes. A QuasaTra or another control throws
        /// InvalidCastException.
        /// </summary>
        private void set_220_QuasaTraPage_BackStage(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraPage)instance).BackStage = (global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfBackstage)Value;
        }

        /// <summary>
        /// SfBackstage.SelectedItem is object-typed, unlike QuasaTra.SelectedItem, so any item or
        /// null passes with no cast failure.
        /// </summary>
        private object get_221_SfBackstage_SelectedItem(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfBackstage)instance).SelectedItem;
        }
        private void set_221_SfBackstage_SelectedItem(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfBackstage)instance).SelectedItem = (object)Value;
        }

        /// <summary>
        /// Label is returned as a string typed as object.
        /// </summary>
        private object get_222_SfBackStageButton_Label(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfBackStageButton)instance).Label;
        }
        /// <summary>
        /// Only a String or null is accepted. A boxed number is not converted to text.
        /// </summary>
        private void set_222_SfBackStageButton_Label(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfBackStageButton)instance).Label = (global::System.String)Value;
        }
        /// <summary>
        /// SizeMode comes back as a boxed QuasaTra.SizeMode value.
        /// </summary>
        private object get_223_SfBackStageButton_SizeMode(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfBackStageButton)instance).SizeMode;
        }
        /// <summary>
        /// Value must hold a SizeMode. A name string such as "Large" is not parsed and throws
        /// InvalidCastException.
        /// </summary>
        private void set_223_SfBackStageButton_SizeMode(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfBackStageButton)instance).SizeMode = (global::Syncfusion.UI.Xaml.Controls.QuasaTra.SizeMode)Value;
        }
        /// <summary>
        /// Icon here belongs to SfBackStageButton, separate from QuasaTra.Icon even though both
        /// hold an ImageSource.
        /// </summary>
        private object get_224_SfBackStageButton_Icon(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfBackStageButton)instance).Icon;
        }
        /// <summary>
        /// Any ImageSource or null passes. A path string fails.
        /// </summary>
        private void set_224_SfBackStageButton_Icon(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfBackStageButton)instance).Icon = (global::Windows.UI.Xaml.Media.ImageSource)Value;
        }
        /// <summary>
        /// SelectedBackground and HoverBrush are independent Brush properties of the button.
        /// </summary>
        private object get_225_SfBackStageButton_SelectedBackground(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfBackStageButton)instance).SelectedBackground;
        }
        /// <summary>
        /// Any Brush subclass passes the cast, and a Color does not.
        /// </summary>
        private void set_225_SfBackStageButton_SelectedBackground(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfBackStageButton)instance).SelectedBackground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_226_SfBackStageButton_HoverBrush(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfBackStageButton)instance).HoverBrush;
        }
        /// <summary>
        /// The same Brush rule applies to HoverBrush.
        /// </summary>
        private void set_226_SfBackStageButton_HoverBrush(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfBackStageButton)instance).HoverBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        /// <summary>
        /// FontIcon is a String, read and written without any check of its content.
        /// </summary>
        private object get_227_SfBackStageButton_FontIcon(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfBackStageButton)instance).FontIcon;
        }
        private void set_227_SfBackStageButton_FontIcon(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfBackStageButton)instance).FontIcon = (global::System.String)Value;
        }
        /// <summary>
        /// FontIconSize comes back as a boxed Double.
        /// </summary>
        private object get_228_SfBackStageButton_FontIconSize(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfBackStageButton)instance).FontIconSize;
        }
        /// <summary>
        /// The exact Double unboxing applies: a boxed int 16 fails, and 16.0 works.
        /// </summary>
        private void set_228_SfBackStageButton_FontIconSize(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfBackStageButton)instance).FontIconSize = (global::System.Double)Value;
        }
        /// <summary>
        /// Returns the FontFamily object, not a family name string.
        /// </summary>
        private object get_229_SfBackStageButton_FontIconFontFamily(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfBackStageButton)instance).FontIconFontFamily;
        }
        /// <summary>
        /// A family name given as a plain string fails the cast, so a FontFamily object has to be
        /// built from it first.
        /// </summary>
        private void set_229_SfBackStageButton_FontIconFontFamily(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfBackStageButton)instance).FontIconFontFamily = (global::Windows.UI.Xaml.Media.FontFamily)Value;
        }

        /// <summary>
        /// QuasaTraTab.Header is a String, whereas QuasaTraBar.Header below is object.
        /// </summary>
        private object get_230_QuasaTraTab_Header(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraTab)instance).Header;
        }
        /// <summary>
        /// A UI element or another non-string header throws InvalidCastException here, even though
        /// the bar header accepts one.
        /// </summary>
        private void set_230_QuasaTraTab_Header(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraTab)instance).Header = (global::System.String)Value;
        }
        /// <summary>
        /// IsChecked comes back as a boxed Boolean.
        /// </summary>
        private object get_231_QuasaTraTab_IsChecked(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraTab)instance).IsChecked;
        }
        /// <summary>
        /// Only a boxed bool passes. Null fails, because the target is a non-nullable Boolean.
        /// </summary>
        private void set_231_QuasaTraTab_IsChecked(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraTab)instance).IsChecked = (global::System.Boolean)Value;
        }
        /// <summary>
        /// Caption is object-typed and passes through in both directions.
        /// </summary>
        private object get_232_QuasaTraTab_Caption(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraTab)instance).Caption;
        }
        private void set_232_QuasaTraTab_Caption(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraTab)instance).Caption = (object)Value;
        }
        /// <summary>
        /// SelectedForeground is returned as a Brush typed as object.
        /// </summary>
        private object get_233_QuasaTraTab_SelectedForeground(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraTab)instance).SelectedForeground;
        }
        /// <summary>
        /// Any Brush subclass or null is accepted.
        /// </summary>
        private void set_233_QuasaTraTab_SelectedForeground(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraTab)instance).SelectedForeground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        /// <summary>
        /// ItemsSourcePath is handled as a plain String with no check of its content.
        /// </summary>
        private object get_234_QuasaTraTab_ItemsSourcePath(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraTab)instance).ItemsSourcePath;
        }
        private void set_234_QuasaTraTab_ItemsSourcePath(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraTab)instance).ItemsSourcePath = (global::System.String)Value;
        }

        /// <summary>
        /// QuasaTraBar.Header is object-typed, so text or any element passes unchanged.
        /// </summary>
        private object get_235_QuasaTraBar_Header(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraBar)instance).Header;
        }
        private void set_235_QuasaTraBar_Header(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraBar)instance).Header = (object)Value;
        }
        /// <summary>
        /// SeparatorBrush is returned typed as object.
        /// </summary>
        private object get_236_QuasaTraBar_SeparatorBrush(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraBar)instance).SeparatorBrush;
        }
        /// <summary>
        /// Only a Brush or null passes the cast.
        /// </summary>
        private void set_236_QuasaTraBar_SeparatorBrush(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraBar)instance).SeparatorBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        /// <summary>
        /// SfTextBoxExt accessors follow the same pattern. LoadMoreText and NoResultsFoundText are
        /// plain strings.
        /// </summary>
        private object get_237_SfTextBoxExt_LoadMoreText(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).LoadMoreText;
        }
        private void set_237_SfTextBoxExt_LoadMoreText(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).LoadMoreText = (global::System.String)Value;
        }
        /// <summary>
        /// DropDownBackground comes back as a Brush typed as object.
        /// </summary>
        private object get_238_SfTextBoxExt_DropDownBackground(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).DropDownBackground;
        }
        private void set_238_SfTextBoxExt_DropDownBackground(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).DropDownBackground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        /// <summary>
        /// Returns NoResultsFoundText unchanged. Null comes back as null.
        /// </summary>
        private object get_239_SfTextBoxExt_NoResultsFoundText(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).NoResultsFoundText;
        }
        private void set_239_SfTextBoxExt_NoResultsFoundText(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).NoResultsFoundText = (global::System.String)Value;
        }
        /// <summary>
        /// The Boolean switches below each return a boxed bool and unbox an exact bool on write.
        /// </summary>
        private object get_240_SfTextBoxExt_EnableSelectionIndicator(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).EnableSelectionIndicator;
        }
        /// <summary>
        /// A null Value or a boxed int throws instead of toggling the flag.
        /// </summary>
        private void set_240_SfTextBoxExt_EnableSelectionIndicator(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).EnableSelectionIndicator = (global::System.Boolean)Value;
        }
        private object get_241_SfTextBoxExt_ShowClearButton(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).ShowClearButton;
        }
        private void set_241_SfTextBoxExt_ShowClearButton(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).ShowClearButton = (global::System.Boolean)Value;
        }
        private object get_242_SfTextBoxExt_ShowBorder(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).ShowBorder;
        }
        private void set_242_SfTextBoxExt_ShowBorder(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).ShowBorder = (global::System.Boolean)Value;
        }
        /// <summary>
        /// DropDownCornerRadius is a Double here, not a CornerRadius structure.
        /// </summary>
        private object get_243_SfTextBoxExt_DropDownCornerRadius(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).DropDownCornerRadius;
        }
        /// <summary>
        /// A CornerRadius value throws InvalidCastException. Only a boxed double such as 4.0 is
        /// accepted.
        /// </summary>
        private void set_243_SfTextBoxExt_DropDownCornerRadius(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).DropDownCornerRadius = (global::System.Double)Value;
        }
        /// <summary>
        /// ShowDropDownHeaderView and ShowDropDownFooterView are independent flags, each with its
        /// own accessors.
        /// </summary>
        private object get_244_SfTextBoxExt_ShowDropDownHeaderView(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).ShowDropDownHeaderView;
        }
        private void set_244_SfTextBoxExt_ShowDropDownHeaderView(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).ShowDropDownHeaderView = (global::System.Boolean)Value;
        }
        private object get_245_SfTextBoxExt_ShowDropDownFooterView(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).ShowDropDownFooterView;
        }
        private void set_245_SfTextBoxExt_ShowDropDownFooterView(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).ShowDropDownFooterView = (global::System.Boolean)Value;
        }
        /// <summary>
        /// DropDownHeaderView is object-typed and returned as stored.
        /// </summary>
        private object get_246_SfTextBoxExt_DropDownHeaderView(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).DropDownHeaderView;
        }
        /// <summary>
        /// Any object, including null, is assigned through the identity cast.
        /// </summary>
        private void set_246_SfTextBoxExt_DropDownHeaderView(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).DropDownHeaderView = (object)Value;
        }
        private object get_247_SfTextBoxExt_DropDownFooterView(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).DropDownFooterView;
        }
        private void set_247_SfTextBoxExt_DropDownFooterView(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).DropDownFooterView = (object)Value;
        }
        /// <summary>
        /// DropDownHeaderViewHeight and DropDownFooterViewHeight return boxed Doubles.
        /// </summary>
        private object get_248_SfTextBoxExt_DropDownHeaderViewHeight(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).DropDownHeaderViewHeight;
        }
        /// <summary>
        /// Exact Double unboxing applies: a boxed int 40 fails, and 40.0 works.
        /// </summary>
        private void set_248_SfTextBoxExt_DropDownHeaderViewHeight(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).DropDownHeaderViewHeight = (global::System.Double)Value;
        }
        private object get_249_SfTextBoxExt_DropDownFooterViewHeight(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).DropDownFooterViewHeight;
        }
        private void set_249_SfTextBoxExt_DropDownFooterViewHeight(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).DropDownFooterViewHeight = (global::System.Double)Value;
        }
        /// <summary>
        /// AllowPointerEvents comes back as a boxed Boolean.
        /// </summary>
        private object get_250_SfTextBoxExt_AllowPointerEvents(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).AllowPointerEvents;
        }
        private void set_250_SfTextBoxExt_AllowPointerEvents(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).AllowPointerEvents = (global::System.Boolean)Value;
        }
        /// <summary>
        /// Returns AutoCompleteSource as object without enumerating it.
        /// </summary>
        private object get_251_SfTextBoxExt_AutoCompleteSource(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).AutoCompleteSource;
        }
        /// <summary>
        /// Any IEnumerable passes, arrays and lists included. A null Value is assigned as null.
        /// </summary>
        private void set_251_SfTextBoxExt_AutoCompleteSource(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).AutoCompleteSource = (global::System.Collections.IEnumerable)Value;
        }
        /// <summary>
        /// AutoCompleteItemTemplate is returned as a DataTemplate typed as object.
        /// </summary>
        private object get_252_SfTextBoxExt_AutoCompleteItemTemplate(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).AutoCompleteItemTemplate;
        }
        /// <summary>
        /// Only a DataTemplate or null passes. A DataTemplateSelector throws InvalidCastException.
        /// </summary>
        private void set_252_SfTextBoxExt_AutoCompleteItemTemplate(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).AutoCompleteItemTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

    }
}
