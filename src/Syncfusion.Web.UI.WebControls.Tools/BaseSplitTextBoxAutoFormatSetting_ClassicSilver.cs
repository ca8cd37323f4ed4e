/*
 * Supplies ClassicSilver styling for a split text box: a container CSS class, the key of its image
 * resource root, and a border for the mask edit.
 */
namespace Syncfusion.Web.UI.WebControls.Tools
{
    internal class BaseSplitTextBoxAutoFormatSetting_ClassicSilver :
                              BaseSplitTextBoxAutoFormatSettingBase
    {
        private string c_sTextBoxContainerCSSClass =
                             "TextBoxCont_ClassicSilver";

        public BaseSplitTextBoxAutoFormatSetting_ClassicSilver(
                                     BaseEditTextBox iHost)
                        : base(iHost)
        { }

        public override string TextBoxContainerCSSClass
        {
            get { return c_sTextBoxContainerCSSClass; }
        }

        /// <summary>
        /// Yields 8, the key that the resource manager's constructor maps to the
        /// Images.ClassicSilver root.
        /// </summary>
        public override int GetImagesResourceFiles()
        {
            return (int)
                TextBoxWebResourceManager.ResourceAutoFormatImages.
                ImageClassicSilver;
        }
        public override string MaskEditBorder
        {
            // CSS border shorthand: width, style and colour.
            get { return "1px solid #9d9da1"; }
        }

    }
}
