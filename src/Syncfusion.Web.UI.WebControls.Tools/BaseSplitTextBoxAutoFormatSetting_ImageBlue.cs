/*
 * Supplies ImageBlue styling for a split text box: a container CSS class and the key of its image
 * resource root. It shows the drop-down element as an image and keeps the inherited mask-edit
 * border.
 */
namespace Syncfusion.Web.UI.WebControls.Tools
{
    internal class BaseSplitTextBoxAutoFormatSetting_ImageBlue :
                             BaseSplitTextBoxAutoFormatSettingBase
    {
        private string c_sTextBoxContainerCSSClass = 
                                     "TextBoxCont_ImageBlue";

        public BaseSplitTextBoxAutoFormatSetting_ImageBlue(
                                   BaseEditTextBox iHost)
                        : base(iHost)
        { }

        public override string TextBoxContainerCSSClass
        {
            get { return c_sTextBoxContainerCSSClass; }
        }

        public override int GetImagesResourceFiles()
        {
            // Yields 9, the key that the resource manager's constructor maps to the
            // Images.ImageBlue root.
            return (int) 
                TextBoxWebResourceManager.ResourceAutoFormatImages.
                ImageImageBlue;
        }

        public override DropDownElementType DropDownElementType
        {
            get { return DropDownElementType.Image; }
        }
    }
}
