/*
 * Shows a property-grid drop-down for picking a waiting-popup auto format from visual previews.
 * EditValue builds the nested drop-down control, gives it the host's popup text, the current
 * format's index, a static image and a disable colour per format, then shows it through the editor
 * service until an item click raises ItemSelect and closes it. The selected index is mapped back
 * to a name in WaitingPopupAutoFormatImpl.AutoFormats, so the previews must keep that array's
 * order.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Syncfusion.Web.UI.WebControls.Shared.CallbackControl ;

namespace Syncfusion.Web.UI.WebControls.Shared.Common.Controls.Designers
{
    using ContentAlignment = System.Drawing.ContentAlignment;

    /// <summary>
    /// UITypeEditor for editing the WaitingPopupAutoFormat property.
    /// </summary>
    public class WaitingPopupAutoFormatEditor : UITypeEditor
    {
        #region UITypeEditor Methods

        #region EditValue

        /// <summary>
        /// Returns the format name at the selected drop-down index; the incoming value comes back
        /// unchanged when there is no provider or editor service, the instance is not an
        /// IWaitingPopupAutoFormat, or no item is selected.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider != null)
            {
                IWindowsFormsEditorService iService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
                IWaitingPopupAutoFormat iHostControl = context.Instance as IWaitingPopupAutoFormat;

                if ((iService != null) && (iHostControl != null))
                {
                    WaitingPopupAutoFormatDropDownControl ctrlDropDown = new WaitingPopupAutoFormatDropDownControl();
                    InitializeDropDownControl(ctrlDropDown, iService, iHostControl);
                    // DropDownControl returns only once the drop-down closes; dismissing it
                    // without a click leaves the initially marked item selected, so the current
                    // format is reapplied, or the first format when the current name was not
                    // found.
                    iService.DropDownControl(ctrlDropDown);

                    if (ctrlDropDown.SelectedIndex != -1)
                        value = WaitingPopupAutoFormatImpl.AutoFormats[ctrlDropDown.SelectedIndex];

                    // Setting Images to null here triggers BuildChildControls, which removes the
                    // item controls from the drop-down.
                    DisposeDropDownControl(ctrlDropDown);
                }
            }

            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        #endregion	// EditValue

        #endregion UITypeEditor Methods

        #region Auxilary methods

        /// <summary>
        /// Text and SelectedIndex are set before SetupAutoFormatSetting because the items are
        /// created only when the colour array is assigned, and they copy the text and the buffered
        /// index at that moment.
        /// </summary>
        private void InitializeDropDownControl(WaitingPopupAutoFormatDropDownControl ctrlDropDown, IWindowsFormsEditorService iService, IWaitingPopupAutoFormat iHostControl)
        {
            ctrlDropDown.Text = iHostControl.WaitingPopupText;

            int nCurrentIdx = Array.IndexOf<string>(WaitingPopupAutoFormatImpl.AutoFormats, iHostControl.WaitingPopupAutoFormat);
            ctrlDropDown.SelectedIndex = nCurrentIdx != -1 ? nCurrentIdx : 0;

            SetupAutoFormatSetting(ctrlDropDown);

            // Items are 64 px tall with 2 px gaps and a 2 px margin, so the width is 2 + 190 + 2
            // and the height is count × 66 + 2; three formats give 200 px.
            ctrlDropDown.Size = new Size(194, ctrlDropDown.WaitingDisableColors.Length * 66 + 2);
            ctrlDropDown.EditorService = iService;

            ctrlDropDown.ItemSelect += new EventHandler(OnItemSelect);
        }

        private void DisposeDropDownControl(WaitingPopupAutoFormatDropDownControl ctrlDropDown)
        {
            ctrlDropDown.EditorService = null;
            ctrlDropDown.Images = null;
            ctrlDropDown.WaitingDisableColors = null;
        }

        /// <summary>
        /// Fills two arrays parallel to AutoFormats, so BuildChildControls' equal-length check
        /// passes; an image stays null when its resource is missing. Images is assigned first, so
        /// only the colour assignment creates the items.
        /// </summary>
        private void SetupAutoFormatSetting(WaitingPopupAutoFormatDropDownControl ctrlDropDown)
        {
            string[] arrAutoFormats = WaitingPopupAutoFormatImpl.AutoFormats;
            Image[] arrImages = new Image[arrAutoFormats.Length];
            Color[] arrDisableColors = new Color[arrAutoFormats.Length];

            for (int nIdx = 0; nIdx < arrAutoFormats.Length; nIdx++)
            {
                string sAutoFormat = arrAutoFormats[nIdx];
                WaitingPopupAutoFormatSettingBase oWaitingPopupAutoFormatSetting = WaitingPopupAutoFormatImpl.GetAutoFormatSetting(sAutoFormat) ;
                
                string sImageFullResourcePath    = oWaitingPopupAutoFormatSetting.GetWaitingImageFullResourcePath() ;
                Assembly oAsm                    = typeof(WaitingPopupAutoFormatEditor).Assembly ;

                Stream strmImage = oAsm.GetManifestResourceStream(sImageFullResourcePath);
                
                if (strmImage != null)
                {
                    arrImages[nIdx] = GetNonAnimatedBitmap(strmImage);
                    strmImage.Close();
                }

                arrDisableColors[nIdx] = oWaitingPopupAutoFormatSetting.DisableBackColor ;
            }

            ctrlDropDown.Images = arrImages;
            ctrlDropDown.WaitingDisableColors = arrDisableColors;
        }


        /// <summary>
        /// Copies the current frame onto a new bitmap of the same size and resolution, giving a
        /// static preview; since Image.FromStream needs its stream open for the image's lifetime,
        /// this copy lets the caller close the stream.
        /// </summary>
        private Bitmap GetNonAnimatedBitmap(Stream strmResource)
        {            
            Image imgAnimated = Image.FromStream(strmResource);
            Bitmap bmp = new Bitmap(imgAnimated.Width, imgAnimated.Height);

            bmp.SetResolution(imgAnimated.HorizontalResolution, imgAnimated.VerticalResolution);
            
            Graphics gr = Graphics.FromImage(bmp);            
            
            gr.SmoothingMode = SmoothingMode.AntiAlias;            
            gr.DrawImage(imgAnimated, 0, 0);
            
            MemoryStream msOut = new MemoryStream();
            bmp.Save(msOut, ImageFormat.Png);
            msOut.Close();

            imgAnimated.Dispose();            
            
            return bmp;
        }

        #endregion // Auxilary methods

        #region Event handlers
		
		private void OnItemSelect(object sender, EventArgs e)
		{
			WaitingPopupAutoFormatDropDownControl ctrlDropDown = sender as WaitingPopupAutoFormatDropDownControl;

			if (ctrlDropDown.EditorService != null)
				ctrlDropDown.EditorService.CloseDropDown();
		}
		
		#endregion // Event handlers

		#region WaitingPopupAutoFormatDropDownControl class

		/// <summary>
		/// Until items exist, SelectedIndex is buffered in m_nSelectedIndex; setting Images or
		/// WaitingDisableColors rebuilds the items, applying that value.
		/// </summary>
		[ToolboxItem(false)]
		internal class WaitingPopupAutoFormatDropDownControl : Control
		{
			#region Constants

			private const int c_nDropDownItemHeight = 64;

			#endregion // Constants

			#region Member variables

			private int m_nSelectedIndex = -1 ;
			private Color[] m_arrWaitingDisableColors;
			private Image[] m_arrImages;
			private IWindowsFormsEditorService m_iEditorService;

			private WaitingPopupAutoFormatDropDownControlItemCollection m_arrItems;

			#endregion // Member variables

			#region Constructors

			public WaitingPopupAutoFormatDropDownControl()
			{

			}

			#endregion // Constructors

			#region Auxilary methods

			/// <summary>
			/// Creates items only when both arrays exist with equal length, otherwise just clears
			/// the children. Item idx sits at y = 2 + idx × 66, so index 2 starts at 134.
			/// </summary>
			private void BuildChildControls()
			{
				this.Controls.Clear();

				if ((m_arrWaitingDisableColors != null) && (m_arrImages != null))
				{
					int nControlCount = m_arrImages.Length;

					if (m_arrWaitingDisableColors.Length == nControlCount)
					{
						m_arrItems = new WaitingPopupAutoFormatDropDownControlItemCollection();

						for (int nIdx = 0; nIdx < nControlCount; nIdx++)
						{
							WaitingPopupAutoFormatDropDownControlItem item = new WaitingPopupAutoFormatDropDownControlItem();

							item.DisableColor = m_arrWaitingDisableColors[nIdx];
							item.Selected = nIdx == m_nSelectedIndex;
							item.Location = new Point(2, 2 + nIdx * (WaitingPopupAutoFormatDropDownControl.c_nDropDownItemHeight + 2));
							item.Size = new Size(190, WaitingPopupAutoFormatDropDownControl.c_nDropDownItemHeight);
							item.WaitingPopupText = this.Text;
							item.WaitingImage = m_arrImages[nIdx];

							item.MouseClick += new MouseEventHandler(OnItemSelect);

							this.Controls.Add(item);

							m_arrItems.Add(item);
						}
					}
				}
			}

			#endregion // Auxilary methods

			#region Event handlers

			/// <summary>
			/// Finds the clicked item by reference and routes it through the SelectedIndex setter,
			/// which clears every other item's flag; clicking the already selected item skips that
			/// but still raises ItemSelect so the drop-down closes.
			/// </summary>
			private void OnItemSelect(object sender, MouseEventArgs e)
			{
				WaitingPopupAutoFormatDropDownControlItem itemClicked = sender as WaitingPopupAutoFormatDropDownControlItem;

				if (!itemClicked.Selected)
				{
					for (int nItemIdx = 0; nItemIdx < m_arrItems.Count; nItemIdx++)
					{
						if (object.ReferenceEquals(m_arrItems[nItemIdx], itemClicked))
						{
							this.SelectedIndex = nItemIdx;
						}
					}
				}

				if (ItemSelect != null)
					ItemSelect(this, EventArgs.Empty);
			}

			#endregion // Event handlers

			#region Public properties

			public Color[] WaitingDisableColors
			{
				get
				{
					return m_arrWaitingDisableColors;
				}
				set
				{
					m_arrWaitingDisableColors = value;
					this.BuildChildControls();
				}
			}

			public Image[] Images
			{
				get
				{
					return m_arrImages;
				}
				set
				{
					m_arrImages = value;
					BuildChildControls();
				}
			}

			public IWindowsFormsEditorService EditorService
			{
				get
				{
					return m_iEditorService;
				}
				set
				{
					m_iEditorService = value;
				}
			}

            /// <summary>
            /// With items, returns the first item whose Selected flag is set, or -1; otherwise the
            /// buffered value. The setter marks only the matching item, so an out-of-range value
            /// leaves all unselected.
            /// </summary>
            public int SelectedIndex
            {
                get
                {
                    int nReturnedResult = -1 ;

                    if (m_arrItems != null)
                    {
                        for (int nItemIdx = 0; nItemIdx < m_arrItems.Count; nItemIdx++)
                        {
                            if (m_arrItems[nItemIdx].Selected)
                            {
                                nReturnedResult = nItemIdx;
                                break;
                            }
                        }
                    }
                    else
                    {
                        nReturnedResult = m_nSelectedIndex;
                    }

                    return nReturnedResult;
                }
                set
                {
                    if (m_arrItems != null)
                    {
                        for (int nItemIdx = 0; nItemIdx < m_arrItems.Count; nItemIdx++)
                        {
                            m_arrItems[nItemIdx].Selected = (nItemIdx == value);
                        }
                    }
                    else
                    {
                        m_nSelectedIndex = value;
                    }
                }
            }

			#endregion // Public properties

			#region Public events

			public virtual event EventHandler ItemSelect ;
                
			#endregion // Public events

			#region Auxilary classes

			public class WaitingPopupAutoFormatDropDownControlItemCollection : CollectionBase
			{
				public WaitingPopupAutoFormatDropDownControlItem this[int nIdx]
				{
					get
					{
						return this.List[nIdx] as WaitingPopupAutoFormatDropDownControlItem;
					}
				}

				public int Add(WaitingPopupAutoFormatDropDownControlItem oItem)
				{
					return this.List.Add(oItem);
				}
			}

			/// <summary>
			/// Hosts one label that is rebuilt whenever WaitingImage or WaitingPopupText is set.
			/// </summary>
			[ToolboxItem(false)]
			public class WaitingPopupAutoFormatDropDownControlItem : Control
			{
				#region Constants

				private const string c_sSamleText = "Sample Text" ;

				#endregion // Contants

				#region Member variables

				private bool   m_bSelected ;
                private Color  m_clrDisableBackColor = Color.Silver;
				private Image  m_imgImage          ;
                private string m_sWaitingPopupText  = "Waiting..." ;

				#endregion // Member variables

				#region Constructors

				public WaitingPopupAutoFormatDropDownControlItem()
				{

				}

				#endregion // Constructors

				#region Public properties

				public bool Selected
				{
					get
					{
						return m_bSelected;
					}
					set
					{
						if (m_bSelected != value)
						{
							m_bSelected = value;
						}
					}
				}

				public Color DisableColor
				{
					get
					{
						return m_clrDisableBackColor;
					}
					set
					{
						m_clrDisableBackColor = value;
					}
				}

				public Image WaitingImage
				{
					get
					{
						return m_imgImage;
					}
					set
					{
						m_imgImage = value;
						UpdateChildControls();
					}
				}

				public string WaitingPopupText
				{
					get
					{
						return m_sWaitingPopupText;
					}
					set
					{
						m_sWaitingPopupText = value;
						UpdateChildControls();
					}
				}

				#endregion // Public properties

				#region Overriden methods

				/// <summary>
				/// The border is 3 px black when selected, else 1 px gray, offset by half the pen
				/// width to stay inside the bounds. Four sample strings form two rows and columns,
				/// then a fill at alpha 150 of the disable colour, Silver when empty, is laid over
				/// them inset by the pen width.
				/// </summary>
				protected override void OnPaint(PaintEventArgs e)
				{
					Pen pen = new Pen(this.Selected ? Brushes.Black : Brushes.Gray);
					int nPenWidth = this.Selected ? 3 : 1;
					
					pen.Width = nPenWidth;
					e.Graphics.DrawRectangle(pen, nPenWidth / 2, nPenWidth / 2, this.Width - nPenWidth, this.Height - nPenWidth);


                    Color clrSampleTextColor = this.ForeColor.IsEmpty ? Color.Black : this.ForeColor ;
                    Font  fntFont            = new Font (FontFamily.GenericSansSerif, 10);

                    e.Graphics.DrawString(c_sSamleText, fntFont, new SolidBrush(clrSampleTextColor), 10, 10);
                    e.Graphics.DrawString(c_sSamleText, fntFont, new SolidBrush(clrSampleTextColor), 95, 10);
                    e.Graphics.DrawString(c_sSamleText, fntFont, new SolidBrush(clrSampleTextColor), 10, 37);
                    e.Graphics.DrawString(c_sSamleText, fntFont, new SolidBrush(clrSampleTextColor), 95, 37);

                    Color clrDisableBackColor = Color.FromArgb(150, this.DisableColor.IsEmpty ? Color.Silver : this.DisableColor);
					Brush brush = new SolidBrush(clrDisableBackColor);

					e.Graphics.FillRectangle(brush, nPenWidth, nPenWidth, this.Width - 2 * nPenWidth, this.Height - 2 * nPenWidth);

					base.OnPaint(e);
				}

				#endregion // Overriden methods

				#region Auxilary methods

				/// <summary>
				/// Width is image width plus 6 px per character, capped at the item width: a 32 px
				/// image with "Waiting..." gives 92, Top (64 − 32) / 2 = 16, Left (190 − 92) / 2 =
				/// 49. Without an image the label keeps its default size and position.
				/// </summary>
				private void UpdateChildControls()
				{
					this.Controls.Clear();

					Label lblWaitingPopup = new Label();

					lblWaitingPopup.Image = this.WaitingImage;
					lblWaitingPopup.Text = this.WaitingPopupText;
					lblWaitingPopup.TextAlign = ContentAlignment.MiddleLeft ;
					lblWaitingPopup.ImageAlign = ContentAlignment.MiddleRight ;
					lblWaitingPopup.BackColor = Color.Transparent;

					if (this.WaitingImage != null)
					{
						int nHeight = this.WaitingImage.Height;
						int nWidth = this.WaitingImage.Width + this.WaitingPopupText.Length * 6;

						lblWaitingPopup.Width = Math.Min(nWidth, this.Width);
						lblWaitingPopup.Height = nHeight;
						lblWaitingPopup.Top = (this.Height - nHeight) / 2;
						lblWaitingPopup.Left = (this.Width - nWidth) / 2;
					}

					lblWaitingPopup.MouseClick += new MouseEventHandler(lblWaitingPopup_MouseClick);

					this.Controls.Add(lblWaitingPopup);
				}

				/// <summary>
				/// Forwards label clicks to the item's MouseClick, so clicking the text or image
				/// selects the item.
				/// </summary>
				private void lblWaitingPopup_MouseClick(object sender, MouseEventArgs e)
				{
					this.OnMouseClick(e);
				}
				#endregion // Auxilary methods
			}
			
			#endregion // Auxilary classes
		}

		#endregion // WaitingPopupAutoFormatDropDownControl class
	}
}
