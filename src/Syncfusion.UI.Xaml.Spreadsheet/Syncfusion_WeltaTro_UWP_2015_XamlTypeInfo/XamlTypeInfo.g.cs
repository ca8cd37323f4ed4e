#pragma warning disable 1591

namespace Syncfusion.UI.Xaml.Spreadsheet.Syncfusion_WeltaTro_UWP_2015_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
		private void set_252_SfTextBoxExt_AutoCompleteItemTemplate(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).AutoCompleteItemTemplate = (global::Windows.UI.Xaml.DataTemplate) Value;
		}
		private object get_253_SfTextBoxExt_AutoCompleteItemTemplateSelector(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).AutoCompleteItemTemplateSelector;
		}
		private void set_253_SfTextBoxExt_AutoCompleteItemTemplateSelector(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).AutoCompleteItemTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector) Value;
		}
		private object get_254_SfTextBoxExt_AutoCompleteItemsPanel(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).AutoCompleteItemsPanel;
		}
		private void set_254_SfTextBoxExt_AutoCompleteItemsPanel(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).AutoCompleteItemsPanel = (global::Windows.UI.Xaml.Controls.ItemsPanelTemplate) Value;
		}
		private object get_255_SfTextBoxExt_IsSuggestionOpen(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).IsSuggestionOpen;
		}
		private void set_255_SfTextBoxExt_IsSuggestionOpen(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).IsSuggestionOpen = (bool) Value;
		}
		private object get_256_SfTextBoxExt_SuggestionBoxPosition(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SuggestionBoxPosition;
		}
		private object get_257_SfTextBoxExt_SearchItemPath(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SearchItemPath;
		}
		private void set_257_SfTextBoxExt_SearchItemPath(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SearchItemPath = (string) Value;
		}
		private object get_258_SfTextBoxExt_IsSelectedItemsVisibleInDropDown(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).IsSelectedItemsVisibleInDropDown;
		}
		private void set_258_SfTextBoxExt_IsSelectedItemsVisibleInDropDown(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).IsSelectedItemsVisibleInDropDown = (bool) Value;
		}
		private object get_259_SfTextBoxExt_TokenSettings(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).TokenSettings;
		}
		private void set_259_SfTextBoxExt_TokenSettings(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).TokenSettings = (global::Syncfusion.UI.Xaml.Controls.Input.TokenSettings) Value;
		}
		private object get_260_SfTextBoxExt_IsFocused(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).IsFocused;
		}
		private void set_260_SfTextBoxExt_IsFocused(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).IsFocused = (bool) Value;
		}
		private object get_261_SfTextBoxExt_ImageMemberPath(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).ImageMemberPath;
		}
		private void set_261_SfTextBoxExt_ImageMemberPath(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).ImageMemberPath = (string) Value;
		}
		private object get_262_SfTextBoxExt_TokensWrapMode(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).TokensWrapMode;
		}
		private void set_262_SfTextBoxExt_TokensWrapMode(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).TokensWrapMode = (global::Syncfusion.UI.Xaml.Controls.Input.TokensWrapMode) Value;
		}
		private object get_263_SfTextBoxExt_MultiSelectMode(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).MultiSelectMode;
		}
		private void set_263_SfTextBoxExt_MultiSelectMode(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).MultiSelectMode = (global::Syncfusion.UI.Xaml.Controls.Input.MultiSelectMode) Value;
		}
		private object get_264_SfTextBoxExt_MaximumSuggestion(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).MaximumSuggestion;
		}
		private void set_264_SfTextBoxExt_MaximumSuggestion(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).MaximumSuggestion = (int) Value;
		}
		private object get_265_SfTextBoxExt_HighlightedTextFontWeight(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).HighlightedTextFontWeight;
		}
		private void set_265_SfTextBoxExt_HighlightedTextFontWeight(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).HighlightedTextFontWeight = (global::Windows.UI.Text.FontWeight) Value;
		}
		private object get_266_SfTextBoxExt_HighlightedTextFontStyle(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).HighlightedTextFontStyle;
		}
		private void set_266_SfTextBoxExt_HighlightedTextFontStyle(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).HighlightedTextFontStyle = (global::Windows.UI.Text.FontStyle) Value;
		}
		private object get_267_SfTextBoxExt_HighlightedTextColor(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).HighlightedTextColor;
		}
		private void set_267_SfTextBoxExt_HighlightedTextColor(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).HighlightedTextColor = (global::Windows.UI.Xaml.Media.Brush) Value;
		}
		private object get_268_SfTextBoxExt_TextHighlightMode(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).TextHighlightMode;
		}
		private void set_268_SfTextBoxExt_TextHighlightMode(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).TextHighlightMode = (global::Syncfusion.UI.Xaml.Controls.Input.OccurenceMode) Value;
		}
		private object get_269_SfTextBoxExt_ValueMemberPath(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).ValueMemberPath;
		}
		private void set_269_SfTextBoxExt_ValueMemberPath(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).ValueMemberPath = (string) Value;
		}
		private object get_270_SfTextBoxExt_SuggestionItemHeight(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SuggestionItemHeight;
		}
		private void set_270_SfTextBoxExt_SuggestionItemHeight(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SuggestionItemHeight = (double) Value;
		}
		private object get_271_SfTextBoxExt_SuggestionItemFontSize(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SuggestionItemFontSize;
		}
		private void set_271_SfTextBoxExt_SuggestionItemFontSize(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SuggestionItemFontSize = (double) Value;
		}
		private object get_272_SfTextBoxExt_SuggestionItemFontStyle(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SuggestionItemFontStyle;
		}
		private void set_272_SfTextBoxExt_SuggestionItemFontStyle(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SuggestionItemFontStyle = (global::Windows.UI.Text.FontStyle) Value;
		}
		private object get_273_SfTextBoxExt_SuggestionItemFontFamily(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SuggestionItemFontFamily;
		}
		private void set_273_SfTextBoxExt_SuggestionItemFontFamily(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SuggestionItemFontFamily = (global::Windows.UI.Xaml.Media.FontFamily) Value;
		}
		private object get_274_SfTextBoxExt_SuggestionItemFontWeight(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SuggestionItemFontWeight;
		}
		private void set_274_SfTextBoxExt_SuggestionItemFontWeight(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SuggestionItemFontWeight = (global::Windows.UI.Text.FontWeight) Value;
		}
		private object get_275_SfTextBoxExt_SuggestionItemForeground(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SuggestionItemForeground;
		}
		private void set_275_SfTextBoxExt_SuggestionItemForeground(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SuggestionItemForeground = (global::Windows.UI.Xaml.Media.Brush) Value;
		}
		private object get_276_SfTextBoxExt_Suggestions(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).Suggestions;
		}
		private object get_277_SfTextBoxExt_SuggestionIndex(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SuggestionIndex;
		}
		private object get_278_SfTextBoxExt_AutoCompleteMode(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).AutoCompleteMode;
		}
		private void set_278_SfTextBoxExt_AutoCompleteMode(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).AutoCompleteMode = (global::Syncfusion.UI.Xaml.Controls.Input.AutoCompleteMode) Value;
		}
		private object get_279_SfTextBoxExt_SuggestionBoxPlacement(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SuggestionBoxPlacement;
		}
		private void set_279_SfTextBoxExt_SuggestionBoxPlacement(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SuggestionBoxPlacement = (global::Syncfusion.UI.Xaml.Controls.Input.SuggestionBoxPlacement) Value;
		}
		private object get_280_SfTextBoxExt_SuggestionMode(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SuggestionMode;
		}
		private void set_280_SfTextBoxExt_SuggestionMode(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SuggestionMode = (global::Syncfusion.UI.Xaml.Controls.Input.SuggestionMode) Value;
		}
		private object get_281_SfTextBoxExt_IgnoreCase(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).IgnoreCase;
		}
		private void set_281_SfTextBoxExt_IgnoreCase(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).IgnoreCase = (bool) Value;
		}
		private object get_282_SfTextBoxExt_MinimumPrefixCharacters(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).MinimumPrefixCharacters;
		}
		private void set_282_SfTextBoxExt_MinimumPrefixCharacters(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).MinimumPrefixCharacters = (int) Value;
		}
		private object get_283_SfTextBoxExt_PopupDelay(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).PopupDelay;
		}
		private void set_283_SfTextBoxExt_PopupDelay(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).PopupDelay = (global::System.TimeSpan) Value;
		}
		private object get_284_SfTextBoxExt_MaxDropDownHeight(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).MaxDropDownHeight;
		}
		private void set_284_SfTextBoxExt_MaxDropDownHeight(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).MaxDropDownHeight = (double) Value;
		}
		private object get_285_SfTextBoxExt_SuggestionBoxStyle(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SuggestionBoxStyle;
		}
		private void set_285_SfTextBoxExt_SuggestionBoxStyle(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SuggestionBoxStyle = (global::Windows.UI.Xaml.Style) Value;
		}
		private object get_286_SfTextBoxExt_Delimiter(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).Delimiter;
		}
		private void set_286_SfTextBoxExt_Delimiter(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).Delimiter = (string) Value;
		}
		private object get_287_SfTextBoxExt_ShowSuggestionsOnFocus(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).ShowSuggestionsOnFocus;
		}
		private void set_287_SfTextBoxExt_ShowSuggestionsOnFocus(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).ShowSuggestionsOnFocus = (bool) Value;
		}
		private object get_288_SfTextBoxExt_SelectedItem(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SelectedItem;
		}
		private void set_288_SfTextBoxExt_SelectedItem(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SelectedItem = (object) Value;
		}
		private object get_289_SfTextBoxExt_SelectedValue(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SelectedValue;
		}
		private void set_289_SfTextBoxExt_SelectedValue(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).SelectedValue = (object) Value;
		}
		private object get_290_SfTextBoxExt_Watermark(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).Watermark;
		}
		private void set_290_SfTextBoxExt_Watermark(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).Watermark = (object) Value;
		}
		private object get_291_SfTextBoxExt_WatermarkForeground(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).WatermarkForeground;
		}
		private void set_291_SfTextBoxExt_WatermarkForeground(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).WatermarkForeground = (global::Windows.UI.Xaml.Media.Brush) Value;
		}
		private object get_292_SfTextBoxExt_WatermarkTemplate(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).WatermarkTemplate;
		}
		private void set_292_SfTextBoxExt_WatermarkTemplate(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).WatermarkTemplate = (global::Windows.UI.Xaml.DataTemplate) Value;
		}
		private object get_293_SfTextBoxExt_WatermarkTemplateSelector(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).WatermarkTemplateSelector;
		}
		private void set_293_SfTextBoxExt_WatermarkTemplateSelector(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt)instance).WatermarkTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector) Value;
		}
		private object get_294_QuasaTraGallery_Header(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery)instance).Header;
		}
		private void set_294_QuasaTraGallery_Header(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery)instance).Header = (object) Value;
		}
		private object get_295_QuasaTraGallery_Icon(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery)instance).Icon;
		}
		private void set_295_QuasaTraGallery_Icon(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery)instance).Icon = (global::Windows.UI.Xaml.Media.ImageSource) Value;
		}
		private object get_296_QuasaTraGallery_Label(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery)instance).Label;
		}
		private void set_296_QuasaTraGallery_Label(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery)instance).Label = (string) Value;
		}
		private object get_297_QuasaTraGallery_IsDropDownOpen(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery)instance).IsDropDownOpen;
		}
		private void set_297_QuasaTraGallery_IsDropDownOpen(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery)instance).IsDropDownOpen = (bool) Value;
		}
		private object get_298_QuasaTraGallery_ToolTip(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery)instance).ToolTip;
		}
		private void set_298_QuasaTraGallery_ToolTip(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery)instance).ToolTip = (object) Value;
		}
		private object get_299_QuasaTraGallery_SizeMode(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery)instance).SizeMode;
		}
		private void set_299_QuasaTraGallery_SizeMode(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery)instance).SizeMode = (global::Syncfusion.UI.Xaml.Controls.QuasaTra.SizeMode) Value;
		}
		private object get_300_QuasaTraGallery_Command(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery)instance).Command;
		}
		private void set_300_QuasaTraGallery_Command(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery)instance).Command = (global::System.Windows.Input.ICommand) Value;
		}
		private object get_301_QuasaTraGallery_CommandParameter(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery)instance).CommandParameter;
		}
		private void set_301_QuasaTraGallery_CommandParameter(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery)instance).CommandParameter = (object) Value;
		}
		private object get_302_QuasaTraGallery_PopUpHeight(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery)instance).PopUpHeight;
		}
		private void set_302_QuasaTraGallery_PopUpHeight(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery)instance).PopUpHeight = (double) Value;
		}
		private object get_303_QuasaTraGallery_FontIcon(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery)instance).FontIcon;
		}
		private void set_303_QuasaTraGallery_FontIcon(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery)instance).FontIcon = (string) Value;
		}
		private object get_304_QuasaTraGallery_FontIconSize(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery)instance).FontIconSize;
		}
		private void set_304_QuasaTraGallery_FontIconSize(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery)instance).FontIconSize = (double) Value;
		}
		private object get_305_QuasaTraGallery_FontIconFontFamily(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery)instance).FontIconFontFamily;
		}
		private void set_305_QuasaTraGallery_FontIconFontFamily(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery)instance).FontIconFontFamily = (global::Windows.UI.Xaml.Media.FontFamily) Value;
		}
		private object get_306_QuasaTraGalleryGroup_Header(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGalleryGroup)instance).Header;
		}
		private void set_306_QuasaTraGalleryGroup_Header(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGalleryGroup)instance).Header = (object) Value;
		}
		private object get_307_QuasaTraGalleryItem_Command(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGalleryItem)instance).Command;
		}
		private void set_307_QuasaTraGalleryItem_Command(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGalleryItem)instance).Command = (global::System.Windows.Input.ICommand) Value;
		}
		private object get_308_QuasaTraGalleryItem_CommandParameter(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGalleryItem)instance).CommandParameter;
		}
		private void set_308_QuasaTraGalleryItem_CommandParameter(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGalleryItem)instance).CommandParameter = (object) Value;
		}
		private object get_309_QuasaTraToggleButton_Icon(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraToggleButton)instance).Icon;
		}
		private void set_309_QuasaTraToggleButton_Icon(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraToggleButton)instance).Icon = (global::Windows.UI.Xaml.Media.ImageSource) Value;
		}
		private object get_310_QuasaTraToggleButton_SizeMode(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraToggleButton)instance).SizeMode;
		}
		private void set_310_QuasaTraToggleButton_SizeMode(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraToggleButton)instance).SizeMode = (global::Syncfusion.UI.Xaml.Controls.QuasaTra.SizeMode) Value;
		}
		private object get_311_QuasaTraToggleButton_Header(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraToggleButton)instance).Header;
		}
		private void set_311_QuasaTraToggleButton_Header(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraToggleButton)instance).Header = (object) Value;
		}
		private object get_312_QuasaTraToggleButton_Label(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraToggleButton)instance).Label;
		}
		private void set_312_QuasaTraToggleButton_Label(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraToggleButton)instance).Label = (string) Value;
		}
		private object get_313_QuasaTraToggleButton_ToolTip(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraToggleButton)instance).ToolTip;
		}
		private void set_313_QuasaTraToggleButton_ToolTip(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraToggleButton)instance).ToolTip = (object) Value;
		}
		private object get_314_QuasaTraToggleButton_FontIcon(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraToggleButton)instance).FontIcon;
		}
		private void set_314_QuasaTraToggleButton_FontIcon(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraToggleButton)instance).FontIcon = (string) Value;
		}
		private object get_315_QuasaTraToggleButton_FontIconSize(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraToggleButton)instance).FontIconSize;
		}
		private void set_315_QuasaTraToggleButton_FontIconSize(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraToggleButton)instance).FontIconSize = (double) Value;
		}
		private object get_316_QuasaTraToggleButton_FontIconFontFamily(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraToggleButton)instance).FontIconFontFamily;
		}
		private void set_316_QuasaTraToggleButton_FontIconFontFamily(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraToggleButton)instance).FontIconFontFamily = (global::Windows.UI.Xaml.Media.FontFamily) Value;
		}
		private object get_317_SfSplitButton_Icon(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfSplitButton)instance).Icon;
		}
		private void set_317_SfSplitButton_Icon(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfSplitButton)instance).Icon = (global::Windows.UI.Xaml.Media.ImageSource) Value;
		}
		private object get_318_SfSplitButton_Label(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfSplitButton)instance).Label;
		}
		private void set_318_SfSplitButton_Label(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfSplitButton)instance).Label = (string) Value;
		}
		private object get_319_SfSplitButton_IsDropDownOpen(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfSplitButton)instance).IsDropDownOpen;
		}
		private void set_319_SfSplitButton_IsDropDownOpen(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfSplitButton)instance).IsDropDownOpen = (bool) Value;
		}
		private object get_320_SfSplitButton_Header(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfSplitButton)instance).Header;
		}
		private void set_320_SfSplitButton_Header(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfSplitButton)instance).Header = (object) Value;
		}
		private object get_321_SfSplitButton_SizeForm(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfSplitButton)instance).SizeForm;
		}
		private void set_321_SfSplitButton_SizeForm(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfSplitButton)instance).SizeForm = (global::Syncfusion.UI.Xaml.Controls.QuasaTra.SizeMode) Value;
		}
		private object get_322_SfSplitButton_FontIcon(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfSplitButton)instance).FontIcon;
		}
		private void set_322_SfSplitButton_FontIcon(object instance, object Value)
		{
            ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfSplitButton)instance).FontIcon = (string) Value;
		}
		private object get_323_SfSplitButton_FontIconSize(object instance)
		{
			return ((global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfSplitButton)instance).FontIconSize;
		}
    }
}
#pragma warning restore 1591
