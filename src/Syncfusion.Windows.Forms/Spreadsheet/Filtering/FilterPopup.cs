/*
 * Hosts a control in a drop-down that the user can resize from a small grip in its bottom corner.
 * The content fills the popup and is resized with it in OnSizeChanged, and while the popup is open
 * the content's Paint event draws the grip dots. Resizing is driven by window messages. Over the
 * grip, ProcessResizing answers a hosted control's hit test with HTTRANSPARENT so the test falls
 * through to the popup. The popup's WndProc then reports a sizing corner, and WM_GETMINMAXINFO
 * clamps the drag to MinimumSize and MaximumSize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Spreadsheet;

namespace Syncfusion.Windows.Forms.Spreadsheet.Filtering;

internal class FilterPopup : ToolStripDropDown
{
	/// <summary>
	/// Win32 message numbers and hit-test codes used for resizing. MINMAXINFO follows the Win32
	/// layout field for field, so Marshal can read and write it in place.
	/// </summary>
	internal class NativeMethods
	{
		internal struct MINMAXINFO
		{
			public Point reserved;

			public Size maxSize;

			public Point maxPosition;

			public Size minTrackSize;

			public Size maxTrackSize;
		}

		internal const int WM_NCHITTEST = 132;

		internal const int HTBOTTOM = 15;

		internal const int HTBOTTOMRIGHT = 17;

		internal const int HTTRANSPARENT = -1;

		internal const int WM_GETMINMAXINFO = 36;

		internal const int HTBOTTOMLEFT = 16;

		/// <summary>
		/// HIWORD and LOWORD split a packed 32-bit value; for example, 0x00050003 gives 5 and 3.
		/// </summary>
		internal static int HIWORD(int n)
		{
			return (n >> 16) & 0xFFFF;
		}

		internal static int HIWORD(IntPtr n)
		{
			return HIWORD((int)(long)n);
		}

		internal static int LOWORD(int n)
		{
			return n & 0xFFFF;
		}

		internal static int LOWORD(IntPtr n)
		{
			return LOWORD((int)(long)n);
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	internal Control Content { get; set; }

	/// <summary>
	/// A 10-pixel strip along the bottom of the client area; with a 200x300 client it is (0, 290,
	/// 200, 10).
	/// </summary>
	private Rectangle BottomGripBounds => new Rectangle(ClientRectangle.X, ClientRectangle.Bottom - 10, ClientRectangle.Width, 10);

	/// <summary>
	/// A 10x10 square at the right end of the strip, or at its left end for right-to-left; for the
	/// 200x300 client it is (190, 290, 10, 10).
	/// </summary>
	private Rectangle BottomRightGripBounds
	{
		get
		{
			if (RightToLeft != RightToLeft.Yes)
			{
				return new Rectangle(BottomGripBounds.Width - 10, BottomGripBounds.Y, 10, 10);
			}
			return new Rectangle(0, BottomGripBounds.Y, 10, 10);
		}
	}

	/// <summary>
	/// AutoSize is off so the assigned Size sticks. MinimumSize is taken from defaultSize, so the
	/// popup cannot be dragged smaller than the size it opens at.
	/// </summary>
	internal FilterPopup(Control content, Size defaultSize)
	{
		AutoSize = false;
		Content = content;
		content.Padding = new Padding(15);
		ToolStripControlHost host = new ToolStripControlHost(content);
		DropShadowEnabled = false;
		host.Margin = Padding.Empty;
		host.Padding = Padding.Empty;
		Margin = Padding.Empty;
		Padding = Padding.Empty;
		Size = defaultSize;
		Items.Add(host);
		MinimumSize = Size;
		MaximumSize = new Size(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Width);
		ResizeRedraw = true;
	}

	/// <summary>
	/// Used for the hosted control's messages: passing true makes the grip region transparent to
	/// hit testing instead of answering as a sizing corner.
	/// </summary>
	internal bool ProcessResizing(ref Message m)
	{
		return InternalProcessResizing(ref m, true);
	}

	/// <summary>
	/// Refuses to open once the content is disposed. The Paint handler attached here is removed in
	/// OnClosing, so repeated opens do not stack handlers and the grip is drawn only while the
	/// popup is shown.
	/// </summary>
	protected override void OnOpening(CancelEventArgs e)
	{
		if (Content.IsDisposed || Content.Disposing)
		{
			e.Cancel = true;
			return;
		}
		Content.Paint += OnContentPaint;
		base.OnOpening(e);
	}

	protected override void OnClosing(ToolStripDropDownClosingEventArgs e)
	{
		Content.Paint -= OnContentPaint;
		base.OnClosing(e);
	}

	/// <summary>
	/// Keeps the content covering the whole popup. Its MinimumSize is raised as well, so the
	/// content cannot be laid out smaller than the popup.
	/// </summary>
	protected override void OnSizeChanged(EventArgs e)
	{
		if (Content != null)
		{
			Content.MinimumSize = Size;
			Content.Size = Size;
			Content.Location = Point.Empty;
			Content.Invalidate();
		}
		base.OnSizeChanged(e);
	}

	/// <summary>
	/// With Alt held while the filter control's search box has focus, returns false so the
	/// drop-down's own dialog-key handling is skipped for that key.
	/// </summary>
	protected override bool ProcessDialogKey(Keys keyData)
	{
		if ((keyData & Keys.Alt) != 0)
		{
			ToolStripControlHost host = Items.OfType<ToolStripControlHost>().FirstOrDefault();
			if (host != null)
			{
				FilterControlBase filterControl = host.Control as FilterControlBase;
				if (filterControl != null && filterControl.SearchTextBox.Focused)
				{
					return false;
				}
			}
		}
		return base.ProcessDialogKey(keyData);
	}

	/// <summary>
	/// Handled resize messages skip base.WndProc, so the default handling does not replace m.Result
	/// or the edited MINMAXINFO.
	/// </summary>
	protected override void WndProc(ref Message m)
	{
		if (IsHandleCreated && InternalProcessResizing(ref m, false))
		{
			return;
		}
		base.WndProc(ref m);
	}

	private void OnContentPaint(object sender, PaintEventArgs e)
	{
		DrawResizeGrip(e);
	}

	/// <summary>
	/// Draws three short 2-pixel dashes in the corner. With width 200 and height 300, they sit at x
	/// 194–196 on y 292 and y 296, and at x 190–192 on y 296. The dashes are mirrored to the left
	/// edge for right-to-left.
	/// </summary>
	private void DrawResizeGrip(PaintEventArgs e)
	{
		Color gripColor = ColorTranslator.FromHtml("#A7A7A7");
		int width = ClientRectangle.Width;
		int height = ClientRectangle.Height;
		if (RightToLeft != RightToLeft.Yes)
		{
			e.Graphics.DrawLine(new Pen(gripColor, 2f), new Point(width - 6, height - 8), new Point(width - 4, height - 8));
			e.Graphics.DrawLine(new Pen(gripColor, 2f), new Point(width - 6, height - 4), new Point(width - 4, height - 4));
			e.Graphics.DrawLine(new Pen(gripColor, 2f), new Point(width - 10, height - 4), new Point(width - 8, height - 4));
			return;
		}
		e.Graphics.DrawLine(new Pen(gripColor, 2f), new Point(1, height - 8), new Point(3, height - 8));
		e.Graphics.DrawLine(new Pen(gripColor, 2f), new Point(1, height - 4), new Point(3, height - 4));
		e.Graphics.DrawLine(new Pen(gripColor, 2f), new Point(5, height - 4), new Point(7, height - 4));
	}

	private bool InternalProcessResizing(ref Message m, bool contentControl)
	{
		if (m.Msg == NativeMethods.WM_NCHITTEST)
		{
			return OnNcHitTest(ref m, contentControl);
		}
		return m.Msg == NativeMethods.WM_GETMINMAXINFO && OnGetMinMaxInfo(ref m);
	}

	/// <summary>
	/// Uses the current cursor position rather than lParam. Outside the grip it returns false and
	/// leaves the message to normal handling. Inside the grip, the popup reports HTBOTTOMLEFT for
	/// right-to-left or HTBOTTOMRIGHT otherwise, which Windows treats as a sizing corner.
	/// </summary>
	private bool OnNcHitTest(ref Message m, bool contentControl)
	{
		int x = Cursor.Position.X;
		int y = Cursor.Position.Y;
		Point clientPoint = PointToClient(new Point(x, y));
		if (BottomRightGripBounds.Contains(clientPoint))
		{
			m.Result = contentControl
				? new IntPtr(NativeMethods.HTTRANSPARENT)
				: (RightToLeft == RightToLeft.Yes ? (IntPtr)NativeMethods.HTBOTTOMLEFT : (IntPtr)NativeMethods.HTBOTTOMRIGHT);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Edits the MINMAXINFO that lParam points to in place. The maximum track size is set only when
	/// MaximumSize is set, and the minimum is always set. Returning true makes WndProc skip the
	/// base handling.
	/// </summary>
	private bool OnGetMinMaxInfo(ref Message m)
	{
		NativeMethods.MINMAXINFO minMaxInfo = (NativeMethods.MINMAXINFO)Marshal.PtrToStructure(m.LParam, typeof(NativeMethods.MINMAXINFO));
		if (!MaximumSize.IsEmpty)
		{
			minMaxInfo.maxTrackSize = MaximumSize;
		}
		minMaxInfo.minTrackSize = MinimumSize;
		Marshal.StructureToPtr(minMaxInfo, m.LParam, false);
		return true;
	}
}
