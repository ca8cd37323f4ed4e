/*
 * Answers list-view messages from the managed ListView behind the handle, covering fewer states
 * and flags than Windows.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Win32Stub
{
    /// <summary>
    /// Stand-in for the list-view messages of user32's SendMessage under mono, where a ListView
    /// is a managed control with no Windows list view behind it: each message is answered from
    /// the managed ListView, as the Windows control would answer it. win32stub.c calls Send for
    /// messages in the list-view range; anything else answers 0.
    /// </summary>
    public static class Messages
    {
        private const int LVM_FIRST = 0x1000;
        private const int LVM_GETNEXTITEM = LVM_FIRST + 12;
        private const int LVM_GETITEMPOSITION = LVM_FIRST + 16;
        private const int LVM_HITTEST = LVM_FIRST + 18;
        private const int LVM_ENSUREVISIBLE = LVM_FIRST + 19;
        private const int LVM_GETHEADER = LVM_FIRST + 31;
        private const int LVM_SETITEMSTATE = LVM_FIRST + 43;
        private const int LVM_GETITEMSTATE = LVM_FIRST + 44;
        private const int LVM_GETSELECTEDCOUNT = LVM_FIRST + 50;
        private const int LVM_GETITEMSPACING = LVM_FIRST + 51;
        private const int LVIS_FOCUSED = 0x1, LVIS_SELECTED = 0x2;
        private const int LVNI_SELECTED = 0x2;
        private const int LVHT_ONITEM = 0x2 | 0x4 | 0x8, LVHT_NOWHERE = 0x1;

        public static IntPtr Send(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            ListView list = Control.FromHandle(hwnd) as ListView;
            if (list == null)
            {
                return IntPtr.Zero;
            }
            // An int argument reaches here in the low 32 bits.
            int w = unchecked((int)wParam.ToInt64());
            int count = list.VirtualMode ? list.VirtualListSize : list.Items.Count;
            switch (msg)
            {
                case LVM_GETITEMSTATE:
                    if (w < 0 || w >= count)
                    {
                        return IntPtr.Zero;
                    }
                    // Reports only the selected and focused bits; Windows reports other item
                    // states too.
                    int state = (list.SelectedIndices.Contains(w) ? LVIS_SELECTED : 0) | (list.FocusedItem != null && list.FocusedItem.Index == w ? LVIS_FOCUSED : 0);
                    return new IntPtr(state & lParam.ToInt32());

                case LVM_SETITEMSTATE:
                    {
                        int stateMask = Marshal.ReadInt32(lParam, 16);
                        int newState = Marshal.ReadInt32(lParam, 12);
                        // Applies only the selected bit; Windows also applies focus and the other
                        // state bits of the mask.
                        if ((stateMask & LVIS_SELECTED) != 0)
                        {
                            for (int i = w < 0 ? 0 : w; i < (w < 0 ? count : Math.Min(w + 1, count)); i++)
                            {
                                list.Items[i].Selected = (newState & LVIS_SELECTED) != 0;
                            }
                        }
                        return new IntPtr(1);
                    }

                case LVM_GETNEXTITEM:
                    {
                        // Honours only LVNI_SELECTED; Windows also searches by focus and by
                        // direction.
                        int flags = lParam.ToInt32();
                        for (int i = w + 1; i < count; i++)
                        {
                            if ((flags & LVNI_SELECTED) == 0 || list.SelectedIndices.Contains(i))
                            {
                                return new IntPtr(i);
                            }
                        }
                        return new IntPtr(-1);
                    }

                case LVM_GETSELECTEDCOUNT:
                    return new IntPtr(list.SelectedIndices.Count);

                case LVM_GETITEMSPACING:
                    {
                        // Ignores wParam, which in Windows picks small-icon or icon spacing.
                        int height = count > 0 ? list.GetItemRect(0).Height : list.Font.Height + 2;
                        int width = list.SmallImageList != null ? list.SmallImageList.ImageSize.Width : 16;
                        return new IntPtr((height << 16) | (width & 0xffff));
                    }

                case LVM_GETITEMPOSITION:
                    if (w < 0 || w >= count)
                    {
                        return IntPtr.Zero;
                    }
                    Rectangle bounds = list.GetItemRect(w);
                    Marshal.WriteInt32(lParam, 0, bounds.X);
                    Marshal.WriteInt32(lParam, 4, bounds.Y);
                    return new IntPtr(1);

                case LVM_HITTEST:
                    {
                        Point point = new Point(Marshal.ReadInt32(lParam, 0), Marshal.ReadInt32(lParam, 4));
                        ListViewItem item = list.GetItemAt(point.X, point.Y);
                        int index = item != null ? item.Index : -1;
                        Marshal.WriteInt32(lParam, 8, index >= 0 ? LVHT_ONITEM : LVHT_NOWHERE);
                        Marshal.WriteInt32(lParam, 12, index);
                        return new IntPtr(index);
                    }

                case LVM_ENSUREVISIBLE:
                    if (w >= 0 && w < count)
                    {
                        list.EnsureVisible(w);
                    }
                    return new IntPtr(1);

                // Always zero here; Windows returns the header control's handle in report view.
                case LVM_GETHEADER:
                default:
                    return IntPtr.Zero;
            }
        }
    }
}
