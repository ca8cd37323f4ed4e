/*
 * Copies ToolBar-specific settings from one data record onto a bound toolbar item, after the
 * shared binding setup has run. For six properties it reads the record field named by the binding
 * and uses the binding's own default value when that field yields an empty string. Otherwise it
 * parses the text: enum names for three properties and boolean text for the other three.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Shared;

// ReSharper disable once CheckNamespace
// ReSharper restore once CheckNamespace
namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl
{
    /// <summary>
    /// Defines the data-binding implementation of the ToolBar.
    /// </summary>
    /// <namespacedoc>
    /// Syncfusion.Web.UI.WebControls.Tools.ToolBarControl
    /// </namespacedoc>
    internal class ToolBarDataBindingImpl : CommonDataBindingImpl
    {
        /// <summary>
        /// Constructor for ToolBarDataBindingImpl.
        /// </summary>
        /// <param name="hcHost">
        /// The HierarchyControl using this databinding implementation.
        /// </param>
        public ToolBarDataBindingImpl(HierarchyControl hcHost)
            : base(hcHost)
        {
        }

        /// <summary>
        /// Runs once per bound item, with the node, the binding that matched it and the source
        /// record.
        /// </summary>
        public override void SetupItemBindingData(HostedNode hnNode, CommonItemBinding cibBinding, object oEnumerableItem)
        {
            // The base setup runs first, so the common item properties are set before the toolbar
            // ones below.
            base.SetupItemBindingData(hnNode, cibBinding, oEnumerableItem);

            ToolBarItemBinding tbcibBinding = cibBinding as ToolBarItemBinding;
            // Bindings that are not toolbar bindings get only the common setup.
            if (tbcibBinding == null)
                return;

            ToolBarItem tbItem = hnNode as ToolBarItem;
            // The record's property descriptors are read once here and reused for every field
            // lookup below.
            PropertyDescriptorCollection _properties = TypeDescriptor.GetProperties(oEnumerableItem);
            string buttonType = tbcibBinding.ButtonTypeField;
            string buttonTypeStrValue = GetFieldPropertyValue(buttonType, _properties, oEnumerableItem);
            // Enum.Parse matches member names case-sensitively and also accepts numeric text; a
            // name the enum lacks makes it throw an ArgumentException.
            tbItem.ButtonType = Utilities.IsStringEmpty(buttonTypeStrValue) ? tbcibBinding.ButtonType
                : (ToolBarButtonType)Enum.Parse(typeof(ToolBarButtonType), buttonTypeStrValue);

            string appearanceMode = tbcibBinding.AppearanceModeField;
            string appearanceModeStrValue = GetFieldPropertyValue(appearanceMode, _properties, oEnumerableItem);
            tbItem.AppearanceMode = Utilities.IsStringEmpty(appearanceModeStrValue) ? tbcibBinding.AppearanceMode
                : (AppearanceMode)Enum.Parse(typeof(AppearanceMode), appearanceModeStrValue);

            string textPosition = tbcibBinding.TextPositionField;
            string objValTargetType = GetFieldPropertyValue(textPosition, _properties, oEnumerableItem);
            tbItem.TextPosition = Utilities.IsStringEmpty(objValTargetType) ? tbcibBinding.TextPosition
                : (TextPosition)Enum.Parse(typeof(TextPosition), objValTargetType);

            string pushed = tbcibBinding.PushedField;
            string pushedValue = GetFieldPropertyValue(pushed, _properties, oEnumerableItem);
            // A non-empty field value is turned into a boolean by Utilities.IsBooleanValueTrue
            // rather than by bool.Parse.
            tbItem.Pushed = Utilities.IsStringEmpty(pushedValue) ? tbcibBinding.Pushed
                : Utilities.IsBooleanValueTrue(pushedValue);

            string textWrap = tbcibBinding.TextWrapField;
            string textWrapValue = GetFieldPropertyValue(textWrap, _properties, oEnumerableItem);
            tbItem.TextWrap = Utilities.IsStringEmpty(textWrapValue) ? tbcibBinding.TextWrap
                : Utilities.IsBooleanValueTrue(textWrapValue);

            //DataBinding for ShowEllipsis Property
            string showEllipsis = tbcibBinding.ShowEllipsisField;
            string showEllipsisValue = GetFieldPropertyValue(showEllipsis, _properties, oEnumerableItem);
            // Same fallback rule as the other properties: an empty field value keeps the binding's
            // ShowEllipsis setting.
            tbItem.ShowEllipsis = Utilities.IsStringEmpty(showEllipsisValue) ? tbcibBinding.ShowEllipsis
                : Utilities.IsBooleanValueTrue(showEllipsisValue);
        }
    }
}
