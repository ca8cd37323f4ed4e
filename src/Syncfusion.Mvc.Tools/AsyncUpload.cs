namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Where an UploadBox posts its files (SaveAction) and asks for their removal (RemoveAction).
    /// </summary>
    public class AsyncUpload
    {
        public bool AutoUpload { get; set; }

        public string SaveAction { get; set; }

        public string RemoveAction { get; set; }
    }
}
