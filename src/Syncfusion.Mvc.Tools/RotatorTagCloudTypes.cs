namespace Syncfusion.Mvc.Tools
{
    // Types named in the IRotatorBuilder and ITagCloudBuilder signatures. The Rotator and TagCloud
    // controls themselves are not part of these sources, so these hold nothing yet.

    public class RotatorModel
    {
        public enum RotatorOrientation
        {
            Horizontal,
            Vertical
        }
    }

    public class RotatorItem : BaseItem
    {
    }

    public class TagItems
    {
    }

    public class TagItemsModel
    {
    }
}
