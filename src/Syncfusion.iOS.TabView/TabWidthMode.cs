namespace Syncfusion.iOS.TabView
{
    /// <include file='../../docs/iOS/TabView/TabWidthMode.xml' path='Comments/Class[@Name="TabWidthMode"]/*' />
    public enum TabWidthMode
    {
        /// <include file='../../docs/iOS/TabView/TabWidthMode.xml' path='Comments/Property[@Name="Default"]/*' />
        Default, 
        /// <include file='../../docs/iOS/TabView/TabWidthMode.xml' path='Comments/Property[@Name="BasedOnText"]/*' />
        BasedOnText
    }
}
