/*
 * Holds the text and position for one tile label, along with the LabelItem pieces the label is
 * split into.
 */
using System.Collections.Generic;
using Android.Graphics;

namespace Com.Syncfusion.Treemap
{

    internal class TreeMapLabel
    {
        internal string LabelString;
        internal List<LabelItem> LabelList;
        internal double LeftPosition;
        internal double TopPosition, Height, Width;
        internal TreeMapLabel()
        {
            LabelList = new List<LabelItem>();
        }
    }
}
