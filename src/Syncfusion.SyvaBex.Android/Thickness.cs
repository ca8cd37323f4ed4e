/*
 * Holds four separate edge sizes; the one-value constructor copies the same number to every edge,
 * so Thickness(4) gives 4 on all sides.
 */
namespace Syncfusion.SyvaBex.Android
{
        public struct Thickness
        {
            /// <summary>
            /// Arguments run left, top, right, bottom, which is not the order in which the body
            /// assigns them.
            /// </summary>
            public Thickness(float left, float top, float right, float bottom) : this()
            {
                Left = left;
                Right = right;
                Top = top;
                Bottom = bottom;
            }

            public Thickness(float data) : this()
            {
                Left = data;
                Right = data;
                Top = data;
                Bottom = data;
            }

            public float Left { get; set; }

            public float Right { get; set; }

            public float Top { get; set; }

            public float Bottom { get; set; }
        }
    }
