/*
 * Exposes an ImageStreamer control to accessibility clients as an animation element, reading its
 * name, screen bounds, visibility, focus and text from the control each time they are queried. The
 * description packs three control settings into one comma-separated string. Hit testing returns
 * the accessible object of a child control under the point, if there is one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	#region ImageStreamerAccessibileObject
	internal class ImageStreamerAccessibileObject : Control.ControlAccessibleObject
	{
		#region Fields
			private ImageStreamer imageStreamer;
		#endregion
		// Constructors
			public ImageStreamerAccessibileObject(ImageStreamer m_ImageStreamer)
				: base(m_ImageStreamer)
			{
				this.imageStreamer = m_ImageStreamer;
			}
		// Properties
			public override AccessibleRole Role
			{
				get
				{
					return AccessibleRole.Animation;
				}
			}

			public override String Name
			{
				get
				{
					return imageStreamer.Name;
				}
			}

			public override Rectangle Bounds
			{
				get
				{
					// Client area is converted to screen coordinates because accessibility clients
					// report bounds on the screen.
					return imageStreamer.RectangleToScreen(imageStreamer.ClientRectangle);
				}
			}

			public override String Description
			{
				get
				{
					// Fields follow a fixed prefix in this order: animation speed, stream
					// direction, slider speed.
					return "ImageStreamer," + imageStreamer.AnimationSpeed.ToString() + "," + imageStreamer.ImageStreamDirection.ToString() + "," + imageStreamer.SliderSpeed.ToString();
				}
			}

			public override AccessibleObject Parent
			{
				get
				{
					if (imageStreamer.Parent != null)
					{
						return imageStreamer.Parent.AccessibilityObject;
					}
					// Without a parent control, the base class supplies the parent.
					return base.Parent;
				}
			}

			public override AccessibleStates State
			{
				get
				{
					if (!imageStreamer.Visible)
					{
						return AccessibleStates.Invisible;
					}
					return AccessibleStates.None;
				}
			}

			public override String Value
			{
				get
				{
					return imageStreamer.Text;
				}
				set
				{
					imageStreamer.Text = value;
				}
			}
		// Methods
			public override AccessibleObject GetFocused()
			{
				if (imageStreamer.Focused)
				{
					return this;
				}
				return null;
			}

			public override AccessibleObject HitTest(System.Int32 x, System.Int32 y)
			{
				// x and y arrive in screen coordinates and must be turned into client coordinates
				// before GetChildAtPoint can match a child.
				Control ctrl = imageStreamer.GetChildAtPoint(imageStreamer.PointToClient(new Point(x, y)));
				if (ctrl != null)
				{
					return ctrl.AccessibilityObject;
				}
				return base.HitTest(x, y);
			}
	}
	#endregion
}
