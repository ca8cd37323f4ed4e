using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;



namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the delegate to handle the TitleChange event.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="arg">The arguments contains the event data.</param>
    public delegate void TitleTextChangedEventHandler(object sender,TitleTextEventArgs arg);

    /// <summary>
    /// Represent the structure for floating form caption button
    /// </summary>
    public struct FloatingFormsCaptionButtons
    {
        
        /// <summary>
        /// Represent the type of caption button Close.
        /// </summary>
        public const string Close="CloseButton";

        /// <summary>
        /// Represent the type of caption button Menu.
        /// </summary>
        public const string Menu="MenuButton";

        /// <summary>
        /// Represent the type of caption button Minimize.
        /// </summary>
        public const string Minimize="MinimizeButton";

        /// <summary>
        /// Represent the type of caption button Custom.
        /// </summary>
        public const string Custom="CustomButton";

        /// <summary>
        /// Represent the type of caption button Maximize.
        /// </summary>
        public const string Maximize="MaximizeButton";
        
        /// <summary>
        /// Represent the type of caption button Pin.
        /// </summary>
        public const string Pin="PinButton";
    }

}
