using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Specifies the Accelarate Scrolling Behavior in ScrollBarEx
    /// </summary>
    public enum AccelerateScrollingBehavior
    {
        /// <summary>
        /// Specifies no Accelarate Scrolling Behavior
        /// </summary>
        None,

        /// <summary>
        /// Specifies the default Accelarate Scrolling Behavior
        /// </summary>
        Default,

        /// <summary>
        /// Specifies the Fast Accelarate Scrolling Behavior
        /// </summary>
        Fast,

        /// <summary>
        /// Specifies the Immediate Accelarate Scrolling Behavior
        /// </summary>
        Immediate
    }

    /// <summary>
    /// The appearance style of the control.
    /// </summary>
    public enum Appearance
    {
        /// <summary>
        /// Default appearance style as per theme default.
        /// </summary>
        Default,

        /// <summary>
        /// Metro style appearance.
        /// </summary>
        Metro,

        /// <summary>
        /// Office 2016 style appearance.
        /// </summary>
        Office2016,
    }

    /// <summary>
    /// Represents the method that will handle the <see cref="BindingNavigatorEx.ArrowPress"/> event
    /// </summary>
    public delegate void ArrowButtonEventHandler(object sender, ArrowButtonEventArgs e);

    /// <summary>
    /// Specifies the Arrow type in BindingNavigatorEx
    /// </summary>
    [Flags()]
    public enum ArrowType
    {
        /// <summary>
        /// Specifies no arrow type
        /// </summary>
        None = 0,

        /// <summary>
        /// Specifies Previous arrow type in BindingNavigatorEx
        /// </summary>
        Previous = 1,

        /// <summary>
        /// Specifies Next Arrow type in BindingNavigatorEx
        /// </summary>
        Next = 2,

        /// <summary>
        /// Specifies First Arrow Type in BindingNavigatorEx
        /// </summary>
        First = 4,

        /// <summary>
        /// Specifies the Last Arrow Type in BindingNavigatorEx
        /// </summary>
        Last = 8,

        /// <summary>
        /// Specifies the AddNew Arrow Type in BindingNavigatorEx
        /// </summary>
        AddNew = 16,

        /// <summary>
        /// Specifies the All Arrow Type in BindingNavigatorEx
        /// </summary>
        [Browsable(false)]
        All = 255
    }

    /// <summary>
    /// Specifies the reason for the AutoScroll operation
    /// </summary>
    public enum AutoScrollReason
    {
        /// <summary>
        /// Specifies reason for AutoScroll operation when using accelerated scrollbars
        /// </summary>
        AccelarateScrollbar,

        /// <summary>
        /// Specifies reason for AutoScroll operation when performing mouse drag 
        /// </summary>
        MouseDragging,

        /// <summary>
        /// Specifies the reason for AutoScroll operation when performing OLE DragDrop
        /// </summary>
        OleDragOver
    }
    /// <summary>
    /// Specifies the avatar characters of <see cref="Shapes.AvatarShapes.AvatarView"/>.
    /// </summary>
    public enum AvatarCharacter
    {
        /// <summary>
        /// Avatar character 1.
        /// </summary>
        Avatar1,

        /// <summary>
        /// Avatar character 2.
        /// </summary>
        Avatar2,

        /// <summary>
        /// Avatar character 3.
        /// </summary>
        Avatar3,

        /// <summary>
        /// Avatar character 4.
        /// </summary>
        Avatar4,

        /// <summary>
        /// Avatar character 5.
        /// </summary>
        Avatar5,

        /// <summary>
        /// Avatar character 6.
        /// </summary>
        Avatar6,

        /// <summary>
        /// Avatar character 7.
        /// </summary>
        Avatar7,

        /// <summary>
        /// Avatar character 8.
        /// </summary>
        Avatar8,

        /// <summary>
        /// Avatar character 9.
        /// </summary>
        Avatar9,

        /// <summary>
        /// Avatar character 10.
        /// </summary>
        Avatar10,

        /// <summary>
        /// Avatar character 11.
        /// </summary>
        Avatar11,

        /// <summary>
        /// Avatar character 12.
        /// </summary>
        Avatar12,

        /// <summary>
        /// Avatar character 13.
        /// </summary>
        Avatar13,

        /// <summary>
        /// Avatar character 14.
        /// </summary>
        Avatar14,

        /// <summary>
        /// Avatar character 15.
        /// </summary>
        Avatar15,

        /// <summary>
        /// Avatar character 16.
        /// </summary>
        Avatar16,

        /// <summary>
        /// Avatar character 17.
        /// </summary>
        Avatar17,

        /// <summary>
        /// Avatar character 18.
        /// </summary>
        Avatar18,

        /// <summary>
        /// Avatar character 19.
        /// </summary>
        Avatar19,

        /// <summary>
        /// Avatar character 20.
        /// </summary>
        Avatar20,

        /// <summary>
        /// Avatar character 21.
        /// </summary>
        Avatar21,

        /// <summary>
        /// Avatar character 22.
        /// </summary>
        Avatar22,

        /// <summary>
        /// Avatar character 23.
        /// </summary>
        Avatar23,

        /// <summary>
        /// Avatar character 24.
        /// </summary>
        Avatar24,

        /// <summary>
        /// Avatar character 25.
        /// </summary>
        Avatar25,
    }

    /// <summary>
    /// Specifies the content type of the Avatar.
    /// </summary>
    public enum AvatarContentType
    {
        /// <summary>
        /// Specifies the Avatar character type of the <see cref="Shapes.AvatarShapes.AvatarView"/>.
        /// </summary>
        AvatarCharacter,

        /// <summary>
        /// Specifies the Initials content type of the <see cref="Shapes.AvatarShapes.AvatarView"/>.
        /// </summary>
        Initials,

        /// <summary>
        /// Specifies the Image as the content of the <see cref="Shapes.AvatarShapes.AvatarView"/>.
        /// </summary>
        CustomImage,

        /// <summary>
        /// Specifies the Default content type of the <see cref="Shapes.AvatarShapes.AvatarView"/>.
        /// </summary>
        Default
    }

    /// <summary>
    /// Specifies the initial character type of <see cref="Shapes.AvatarShapes.AvatarView"/>.
    /// </summary>
    public enum AvatarInitialsType
    {
        /// <summary>
        /// Specifies the single character of initial character in <see cref="Shapes.AvatarShapes.AvatarView"/>.
        /// </summary>
        SingleCharacter,

        /// <summary>
        /// Specifies the double character of initial character in <see cref="Shapes.AvatarShapes.AvatarView"/>.
        /// </summary>
        DoubleCharacter,
    }

    /// <summary>
    /// Specifies the shape of the <see cref="Shapes.AvatarShapes.AvatarView"/>.
    /// </summary>
    public enum AvatarShape
    {
        /// <summary>
        /// Specifies the square shape of the <see cref="Shapes.AvatarShapes.AvatarView"/>.
        /// </summary>
        Square,

        /// <summary>
        /// Specifies the circle shape of the <see cref="Shapes.AvatarShapes.AvatarView"/>.
        /// </summary>
        Circle,

        /// <summary>
        /// Specifies the custom shape of the <see cref="Shapes.AvatarShapes.AvatarView"/>.
        /// </summary>
        Custom,
    }

    /// <summary>
    /// Specifies the size of the <see cref="Shapes.AvatarShapes.AvatarView"/>.
    /// </summary>
    public enum AvatarSize
    {

        /// <summary>
        /// Specifies the extra-large size of the <see cref="Shapes.AvatarShapes.AvatarView"/>.
        /// </summary>
        ExtraLarge,

        /// <summary>
        /// Specifies the large size of the <see cref="Shapes.AvatarShapes.AvatarView"/>.
        /// </summary>
        Large,

        /// <summary>
        /// Specifies the medium size of the <see cref="Shapes.AvatarShapes.AvatarView"/>.
        /// </summary>
        Medium,

        /// <summary>
        /// Specifies the small size of the <see cref="Shapes.AvatarShapes.AvatarView"/>.
        /// </summary>
        Small,

        /// <summary>
        /// Specifies the extra-small size of the <see cref="Shapes.AvatarShapes.AvatarView"/>.
        /// </summary>
        ExtraSmall,
    }

    /// <summary>
    /// Specifies the text mode of the BannerLabel.
    /// </summary>
    public enum BannerTextMode
    {
        /// <summary>
        /// Specifies Focus mode for the BannerLabel.
        /// </summary>
        FocusMode,

        /// <summary>
        /// Specifies Edit mode for the BannerLabel.
        /// </summary>
        EditMode,
    }

    /// <summary>
    /// Provides predefined Begin update options for Update control performance
    /// </summary>
    [Flags()]
    public enum BeginUpdateOptions
    {
        /// <summary>
        /// Option that does not take any update action while calling EndUpdate
        /// </summary>
        None = 0,

        /// <summary>
        /// Option that will invalidate the display view area while calling EndUpdate
        /// </summary>
        Invalidate = 1,

        /// <summary>
        /// Option that will Scrollwindow while calling EndUpdate
        /// </summary>
        ScrollWindow = 2,

        /// <summary>
        /// Option that will synchronize Scrollbar properties while calling EndUpdate
        /// </summary>
        SynchronizeScrollBars = 4,

        /// <summary>
        /// Option that will invalidate and scrollwindow while calling EndUpdate
        /// </summary>
        InvalidateAndScroll = Invalidate | ScrollWindow | SynchronizeScrollBars
    }

    /// <summary>
    /// Specifies the border panel state
    /// </summary>
    public enum BorderPanelState
    {
        /// <summary>
        /// Specifies the BorderPanelState.Level
        /// </summary>
        Level,
        /// <summary>
        /// Specifies the BorderPanelState.Raised
        /// </summary>
        Raised,
        /// <summary>
        /// Specifies the BorderPanelState.Sunken
        /// </summary>
        Sunken
    }

    /// <summary>
    /// Button advanced border style
    /// </summary>
    public enum ButtonAdvBorderStyle
    {
        /// <summary>
        /// No border style
        /// </summary>
        None,
        /// <summary>
        /// Values are implicit: None is 0 and Default is 1, and each later member counts up by one,
        /// ending with SunkenOuter at 15. Inserting or reordering members changes those numbers for
        /// any value already stored as an integer.
        /// </summary>
        Default,
        /// <summary>
        /// This enum has no Flags attribute, so each style stands alone. For example, Dashed is 2
        /// and Dotted is 3, and OR-ing them gives 3, which reads back as Dotted rather than a
        /// combination.
        /// </summary>
        Dashed,
        Dotted,
        Inset,
        Outset,
        Solid,
        Bump,
        Etched,
        Flat,
        /// <summary>
        /// Raised is 10 by position. It is a separate type from BorderPanelState.Raised, which is
        /// 1, so the two cannot be cast between each other by value.
        /// </summary>
        Raised,
        RaisedInner,
        RaisedOuter,
        /// <summary>
        /// Sunken is 13 by position, while BorderPanelState.Sunken is 2, so an integer cast between
        /// the two enums lands on a different member.
        /// </summary>
        Sunken,
        SunkenInner,
        SunkenOuter
    }

    /// <summary>
    /// Specifies the button states in button advance control
    /// </summary>
    [Flags()]
    public enum ButtonAdvState
    {
        /// <summary>
        /// The button state has default appearance
        /// </summary>
        Default = 0x1,

        /// <summary>
        /// The button state has mouse over appearance
        /// </summary>
        MouseOver = 0x2,

        /// <summary>
        /// The button state has mouse pressed appearance
        /// </summary>
        Pressed = 0x4,

        /// <summary>
        /// The button state has Checked appearance
        /// </summary>
        Checked = 0x8,

        /// <summary>
        /// The button state has flat appearance
        /// </summary>
        Flat = 0x10,

        /// <summary>
        /// The button state has inactive appearance. The click event will not be raised for inactive state.
        /// </summary>
        Inactive = 0x20,

        /// <summary>
        /// The all states of ButtonAdv
        /// </summary>
        All = Default | MouseOver | Pressed | Checked | Flat | Inactive
    }

    /// <summary>
    /// Specifies the Scrollbar Button Id using Horizontal or Vertical
    /// </summary>
    [Serializable()]
    public enum ButtonID
    {
        /// <summary>
        /// Specifies the Scrollbar does not contain any buttons
        /// </summary>
        None,

        /// <summary>
        /// Specifies the Scrollbar contains first buttons
        /// </summary>
        Up,

        /// <summary>
        /// Specifies the Scrollbar contains second buttons
        /// </summary>
        Down,

        /// <summary>
        /// The up (increment) and down (decrement) buttons of an up-down control, by the names
        /// its renderers use.
        /// </summary>
        UpButton = Up,
        DownButton = Down,
        Increment = Up,
        Decrement = Down
    }

    /// <summary>
    /// Defines appearance of arrow buttons in BannerLabel
    /// </summary>
    public enum ButtonLook
    {
        /// <summary>
        /// Buttons have the normal appearance.
        /// </summary>
        Normal,

        /// <summary>
        /// Buttons have the flat appearance.
        /// </summary>
        Flat,
        
    }

    /// <summary>
    /// This enum specifies the behavior of &amp; mnemonic character assignment to control.
    /// </summary>
    internal enum ButtonMnemonicHelper
    {
        /// <summary>
        /// Specifies None.
        /// </summary>
        None,

        /// <summary>
        /// Specifies no mnemonic character will be assigned to this control.
        /// </summary>
        HidePrefix,

        /// <summary>
        /// Specifies no prefix character (text is set with two &amp;&amp; chars during focus LostFocus).
        /// </summary>
        NoPrefix,
    }

    /// <summary>
    /// Represents the method that will handle the <see cref="BindingNavigatorEx.CancelMouseClick"/> event
    /// </summary>
    public delegate void CancelMouseEventHandler(object sender, CancelMouseEventArgs e);

    /// <summary>
    /// Defines Color styles
    /// </summary>
    public enum ColorStyles
    {
        /// <summary>
        /// Derived from system theme. VisualStyles must be enabled to use this mode. 
        /// </summary>
        SystemTheme,
        /// <summary>
        /// Office 2003 color table
        /// </summary>
        Office2003,
        /// <summary>
        /// Office 2007 Blue color table
        /// </summary>
        Office2007Blue,
        /// <summary>
        /// Office 2007 Black color table
        /// </summary>
        Office2007Black,
        /// <summary>
        /// Office 2007 Silver color table
        /// </summary>
        Office2007Silver,
        /// <summary>
        /// Office 2010 Blue color table
        /// </summary>
        Office2010Blue,
        /// <summary>
        /// Office 2010 Black color table
        /// </summary>
        Office2010Black,
        /// <summary>
        /// Office 2010 Silver color table
        /// </summary>
        Office2010Silver,

        /// <summary>
        /// Office 2016 Black color table
        /// </summary>
        Office2016Black,

        /// <summary>
        /// Office 2016 white color table
        /// </summary>
        Office2016White,

        /// <summary>
        /// Office 2016 DarkGray color table
        /// </summary>
        Office2016DarkGray,

        /// <summary>
        /// Office 2016 Colorful color table
        /// </summary>
        Office2016Colorful,
    }

    /// <summary>
    /// Defines ColorGroups
    /// </summary>
    [Serializable()]
    [Flags()]
    [Editor(typeof(Syncfusion.Windows.Forms.Design.EnumFlagsEditor), typeof(UITypeEditor))]
    public enum ColorUIGroups
    {
        /// <summary>
        /// Specifies no ColorGroups 
        /// </summary>
        None = 0,

        /// <summary>
        /// Specifies CustomColors
        /// </summary>
        CustomColors = 1,

        /// <summary>
        /// Specifies StandardColors 
        /// </summary>
        StandardColors = 2,

        /// <summary>
        /// Specifies SystemColors 
        /// </summary>
        SystemColors = 4,

        /// <summary>
        /// Specifies all ColorGroups 
        /// </summary>
        [Browsable(false)]
        All = CustomColors | StandardColors | SystemColors,

        /// <summary>
        /// Specifies UserColors 
        /// </summary>
        UserColors = 0x0008,

        /// <summary>
        /// Specifies all ColorGroups including UserColors 
        /// </summary>
        [Browsable(false)]
        Full = All | UserColors

    }

    /// <summary>
    /// Specifies the ColorUISelectedGroups
    /// </summary>
    public enum ColorUISelectedGroup
    {
        /// <summary>
        /// Specifies no ColorGroups
        /// </summary>
        None = 0,

        /// <summary>
        /// Specifies CustomColors
        /// </summary>
        CustomColors = 1,

        /// <summary>
        /// Specifies StandardColors
        /// </summary>
        StandardColors = 2,

        /// <summary>
        /// Specifies SystemColors
        /// </summary>
        SystemColors = 3,

        /// <summary>
        /// Specifies UserColors
        /// </summary>
        UserColors = 4
    }

    /// <summary>
    /// Specifies the ColorUIStyle.
    /// </summary>
    [Serializable()]
    public enum ColorUIStyle
    {
        /// <summary>
        /// Specifies the default ColorUIStyle.
        /// </summary>
        Default = 0,
        /// <summary>
        /// Specifies Office2010 theme ColorUIStyle.
        /// </summary>
        Office2010 = 1,

        /// <summary>
        /// Specifies Office2016 Colorful ColorUIStyle.
        /// </summary>
        Office2016Colorful = 2,

        /// <summary>
        /// Specifies Office2016 White ColorUIStyle.
        /// </summary>
        Office2016White = 3,

        /// <summary>
        /// Specifies Office2016 Black ColorUIStyle.
        /// </summary>
        Office2016Black = 4,


        /// <summary>
        /// Specifies Office2016 DarkGray ColorUIStyle.
        /// </summary>
        Office2016DarkGray = 5,

        /// <summary>
        /// Specifies Metro ColorUIStyle.
        /// </summary>
        Metro = 6,
    }

    /// <summary>
    /// Represents the method that will handle the culture changed event
    /// </summary>
    public delegate void CultureChangedEventHandler(object sender, CultureChangedEventArgs e);

    /// <summary>
    /// Provides the Culture Changed reason
    /// </summary>
    public enum CultureChangedReason
    {
        /// <summary>
        /// <see cref="CultureChangedReason"/> Culture changed due to  System settings Changed
        /// </summary>
        SystemSettings,

        /// <summary>
        /// <see cref="CultureChangedReason"/> Culture changed due to Thread culture changed.
        /// </summary>
        ThreadCulture,
    }
}
