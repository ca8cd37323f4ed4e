/*
 * Builds an Office 2019 styled drag control and connects an outer child control and an inner child
 * control to this object's shared mouse handlers. The constructor first loads bitmaps into
 * m_Images, then creates both children. The bitmaps come from the DockingManager's ThemeStyle when
 * visual styles are on, and otherwise are loaded by path through ImageLoader. Both children send
 * mouse enter, leave and up to the same handlers; only the outer child sends mouse moves, and only
 * the inner child raises the highlight query. Dispose detaches every handler the constructor
 * attached, then disposes the children and the base.
 */
using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class Office2019DragControl : DragControl
    {
        private DockingManager dockingManager;

        internal Office2019DragControl(DockingManager dockingManager) : base()
        {
            // The manager must be stored before InitializeImages runs, because that method reads
            // it to pick the themed images; when it is null, the built-in images are loaded
            // instead.
            this.dockingManager = dockingManager;
            InitializeImages();

            m_OuterControl = new Office2019OuterDragControl(this);

            // The outer and inner children share the enter, leave and up handlers, so whichever
            // child the pointer is over reports through the same path.
            m_OuterControl.OnMouseEnter += new MouseEnterHandler(this.MouseEnterEvent);
            m_OuterControl.OnMouseLeave += new MouseLeaveHandler(this.MouseLeaveEvent);
            m_OuterControl.OnMouseUp += new MouseUpHandler(this.MouseUpEvent);
            m_OuterControl.OnMouseMove += new MouseMoveHandler(this.OuterMouseMoveEvent);

            m_InnerControl = new Office2019InnerDragControl(this, dockingManager);

            m_InnerControl.OnMouseEnter += new MouseEnterHandler(this.MouseEnterEvent);
            m_InnerControl.OnMouseLeave += new MouseLeaveHandler(this.MouseLeaveEvent);
            m_InnerControl.OnMouseUp += new MouseUpHandler(this.MouseUpEvent);

            m_InnerControl.OnAllowHighlight += new AllowHighlightHandler(AllowHighlightEvent);
        }

        protected override void InitializeImages()
        {
            var imagePath = Office2019DragControlConsts.DEF_IMAGES_PATH;
            bool dpiEnabled = false;
            var currentDpi = DpiAware.GetCurrentDpi();
            // At 168 DPI or more, the path gains a "dpi." segment and dpiEnabled is passed to
            // GetPNGStringFromBMP for every name; at 96 DPI, for example, the plain path is used
            // with the flag false.
            if (currentDpi >= 168)
            {
                imagePath += "dpi.";
                dpiEnabled = true;
            }
            int imageIndex = 0;
            System.Drawing.Bitmap image = null;

            // The themed branch needs a non-null manager with visual styles enabled; each theme
            // image is copied through new Bitmap, so m_Images holds its own bitmaps rather than
            // the theme's objects.
            if (dockingManager != null && dockingManager.IsVisualStyleEnabled == true)
            {
                image = dockingManager.ThemeStyle.LeftDockHintImage;

                // A missing theme image still advances imageIndex and leaves that slot untouched,
                // so later images keep their fixed positions; a null TopDockHintImage leaves slot
                // 1 as it was, and RightDockHintImage still lands in slot 2.
                if (image != null)
                    m_Images[imageIndex++] = new System.Drawing.Bitmap(image);
                else
                    imageIndex++;

                image = dockingManager.ThemeStyle.TopDockHintImage;

                if (image != null)
                    m_Images[imageIndex++] = new System.Drawing.Bitmap(image);
                else
                    imageIndex++;

                image = dockingManager.ThemeStyle.RightDockHintImage;

                if (image != null)
                    m_Images[imageIndex++] = new System.Drawing.Bitmap(image);
                else
                    imageIndex++;

                image = dockingManager.ThemeStyle.BottomDockHintImage;

                if (image != null)
                    m_Images[imageIndex++] = new System.Drawing.Bitmap(image);
                else
                    imageIndex++;

                // Slot 4 holds the fill image here and the inner target image in the built-in
                // branch.
                image = dockingManager.ThemeStyle.DockFillHintImage;

                if (image != null)
                    m_Images[imageIndex++] = new System.Drawing.Bitmap(image);
                else
                    imageIndex++;

                // In both branches the inner slots run left, top, right, bottom; the themed branch
                // has nine images, and the built-in branch below adds a tab image as the tenth.
                image = dockingManager.ThemeStyle.LeftInnerDockHintImage;

                if (image != null)
                    m_Images[imageIndex++] = new System.Drawing.Bitmap(image);
                else
                    imageIndex++;

                image = dockingManager.ThemeStyle.TopInnerDockHintImage;

                if (image != null)
                    m_Images[imageIndex++] = new System.Drawing.Bitmap(image);
                else
                    imageIndex++;

                image = dockingManager.ThemeStyle.RightInnerDockHintImage;

                if (image != null)
                    m_Images[imageIndex++] = new System.Drawing.Bitmap(image);
                else
                    imageIndex++;

                image = dockingManager.ThemeStyle.BottomInnerDockHintImage;

                if (image != null)
                    m_Images[imageIndex++] = new System.Drawing.Bitmap(image);
                else
                    imageIndex++;
            }
            else
            {
                // The built-in branch loads each image from imagePath plus the name built by
                // GetPNGStringFromBMP and copies it into the next slot; unlike the themed branch
                // it has no null check, so each of the ten loads is expected to return a bitmap.
                image = (System.Drawing.Bitmap)ImageLoader.Load(imagePath + GetPNGStringFromBMP(dpiEnabled, Office2019DragControlConsts.DEF_LEFT_TARGET_IMAGE_NAME));

                m_Images[imageIndex++] = new System.Drawing.Bitmap(image);

                image = (System.Drawing.Bitmap)ImageLoader.Load(imagePath + GetPNGStringFromBMP(dpiEnabled, Office2019DragControlConsts.DEF_TOP_TARGET_IMAGE_NAME));

                m_Images[imageIndex++] = new System.Drawing.Bitmap(image);

                image = (System.Drawing.Bitmap)ImageLoader.Load(imagePath + GetPNGStringFromBMP(dpiEnabled, Office2019DragControlConsts.DEF_RIGHT_TARGET_IMAGE_NAME));

                m_Images[imageIndex++] = new System.Drawing.Bitmap(image);

                image = (System.Drawing.Bitmap)ImageLoader.Load(imagePath + GetPNGStringFromBMP(dpiEnabled, Office2019DragControlConsts.DEF_BOTTOM_TARGET_IMAGE_NAME));

                m_Images[imageIndex++] = new System.Drawing.Bitmap(image);

                image = (System.Drawing.Bitmap)ImageLoader.Load(imagePath + GetPNGStringFromBMP(dpiEnabled, Office2019DragControlConsts.DEF_INNER_TARGET_IMAGE_NAME));

                // Pure green pixels (0, 255, 0) in the inner target image are made transparent
                // before the copy is stored.
                image.MakeTransparent(System.Drawing.Color.FromArgb(0, 255, 0));

                m_Images[imageIndex++] = new System.Drawing.Bitmap(image);

                image = (System.Drawing.Bitmap)ImageLoader.Load(imagePath + GetPNGStringFromBMP(dpiEnabled, Office2019DragControlConsts.DEF_LEFT_INNER_TARGET_IMAGE_NAME));

                m_Images[imageIndex++] = new System.Drawing.Bitmap(image);

                image = (System.Drawing.Bitmap)ImageLoader.Load(imagePath + GetPNGStringFromBMP(dpiEnabled, Office2019DragControlConsts.DEF_TOP_INNER_TARGET_IMAGE_NAME));

                m_Images[imageIndex++] = new System.Drawing.Bitmap(image);

                image = (System.Drawing.Bitmap)ImageLoader.Load(imagePath + GetPNGStringFromBMP(dpiEnabled, Office2019DragControlConsts.DEF_RIGHT_INNER_TARGET_IMAGE_NAME));

                m_Images[imageIndex++] = new System.Drawing.Bitmap(image);

                image = (System.Drawing.Bitmap)ImageLoader.Load(imagePath + GetPNGStringFromBMP(dpiEnabled, Office2019DragControlConsts.DEF_BOTTOM_INNER_TARGET_IMAGE_NAME));

                m_Images[imageIndex++] = new System.Drawing.Bitmap(image);

                image = (System.Drawing.Bitmap)ImageLoader.Load(imagePath + GetPNGStringFromBMP(dpiEnabled, Office2019DragControlConsts.DEF_TAB_INNER_TARGET_IMAGE_NAME));

                m_Images[imageIndex++] = new System.Drawing.Bitmap(image);
            }
        }

        public override void Dispose()
        {
            // Each handler is removed with a new delegate of the same target and method, which C#
            // delegate equality matches to the one added in the constructor; the field is then set
            // to null so a second Dispose skips this block.
            if (m_OuterControl != null)
            {
                m_OuterControl.OnMouseEnter -= new MouseEnterHandler(this.MouseEnterEvent);
                m_OuterControl.OnMouseLeave -= new MouseLeaveHandler(this.MouseLeaveEvent);
                m_OuterControl.OnMouseUp -= new MouseUpHandler(this.MouseUpEvent);
                m_OuterControl.OnMouseMove -= new MouseMoveHandler(this.OuterMouseMoveEvent);

                m_OuterControl.Dispose();
                m_OuterControl = null;
            }

            // The inner child's removals mirror its constructor subscriptions, including
            // OnAllowHighlight, which the outer child never had.
            if (m_InnerControl != null)
            {
                m_InnerControl.OnMouseEnter -= new MouseEnterHandler(this.MouseEnterEvent);
                m_InnerControl.OnMouseLeave -= new MouseLeaveHandler(this.MouseLeaveEvent);
                m_InnerControl.OnMouseUp -= new MouseUpHandler(this.MouseUpEvent);
                m_InnerControl.OnAllowHighlight -= new AllowHighlightHandler(this.AllowHighlightEvent);

                m_InnerControl.Dispose();
                m_InnerControl = null;
            }

            base.Dispose();
        }
    }
}
