/*
 * Event data pairing a SunburstSegment with a flag for its selection state.
 */
using System;
namespace Syncfusion.SyvaBex.XForms
{
    public class SelectionChangedEventArgs : EventArgs
    {
        public SunburstSegment SelectedSegment { get; set; }

        public bool IsSelected { get; set; }
    }
}
