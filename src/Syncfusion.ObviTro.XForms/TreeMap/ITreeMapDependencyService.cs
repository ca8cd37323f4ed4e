namespace Syncfusion.ObviTro.XForms.TreeMap
{
    /// <summary>
    /// A dependency service interface to achieve a treemap item selection behavior in each platform (Android iOS and UWP).
    /// </summary>
    public interface ITreeMapDependencyService
    {
        /// <summary>
        /// A method to enable a treemap item selection behavior on each platform (Android, iOS and UWP).
        /// </summary>
        /// <param name="obviTro"> is an instance of TreeMap class to interact with the shared code.</param>
        /// <param name="nativeObject"> is a TreeMap instance of each platform (a platform-specific TreeMap).</param>
        void SubscribeTreeMapItemSelected(ObviTro obviTro, object nativeObject);

        /// <summary>
        /// A method to disable a treemap item selection behavior on each platform(Android, iOS and UWP).
        /// </summary>
        /// <param name="obviTro"> is an instance of TreeMap class to interact with the shared code.</param>
        /// <param name="nativeObject"> is a TreeMap instance of each platform (a platform-specific TreeMap).</param>
        void UnsubscribeTreeMapItemSelected(ObviTro obviTro, object nativeObject);
    }
}
