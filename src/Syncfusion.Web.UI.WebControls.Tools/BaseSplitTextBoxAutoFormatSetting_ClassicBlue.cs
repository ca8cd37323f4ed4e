/*
 * Supplies ClassicBlue styling for a split text box: a container CSS class, the key of its image
 * resource root, and a border for the mask edit.
 */
namespace Syncfusion.Web.UI.WebControls.Tools
{
    internal class BaseSplitTextBoxAutoFormatSetting_ClassicBlue :
                                  BaseSplitTextBoxAutoFormatSettingBase
    {
        private string c_sTextBoxContainerCSSClass = 
                                           "TextBoxCont_ClassicBlue";

        public BaseSplitTextBoxAutoFormatSetting_ClassicBlue(
                                           BaseEditTextBox iHost)
                             : base(iHost)
        { }

        public override string TextBoxContainerCSSClass
        {
            get { return c_sTextBoxContainerCSSClass; }
        }

        /// <summary>
        /// Yields 6 (MIN is 4), the key that the resource manager's constructor maps to the
        /// Images.ClassicBlue root.
        /// </summary>
        public override int GetImagesResourceFiles()
        {
            return (int) 
                TextBoxWebResourceManager.ResourceAutoFormatImages.
                ImageClassicBlue;
        }
        public override string MaskEditBorder
        {
            // CSS border shorthand: width, style and colour.
            get { return "1px solid #3069c6"; }
        }


    }
}
