/*
 * Defines a toolbar item that carries a template kind, and a per-side toolbar container that packs
 * its toolbars into lines fitting its own extent. Callers fill ArrayToolBars and set Width and
 * Height, then call Refresh. Refresh sorts the toolbars, refreshes each one, and groups the
 * visible ones into lines. The lines are stored in HashToolBars, keyed 0, 1, 2 and so on in order,
 * and each line is itself a Hashtable of toolbars keyed the same way.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl
{
	#region class RTETemplateItem

	internal class RTETemplateItem : RTEItem
	{
		#region Private members

        ETemplate m_eTemplate = ETemplate.None;

		#endregion

		#region Constructor

		/// <summary>
		/// nWidth is stored as the base OffsetWidth, and the template kind is kept for the Template
		/// override.
		/// </summary>
		public RTETemplateItem(string sText, string sImageURL, string sToolTip, ETemplate eTemplate, int nWidth)

			:base(sText, sImageURL, sToolTip)
		{
			OffsetWidth = nWidth;
            m_eTemplate = eTemplate;
		}


		#endregion

        #region Properties

        public override ETemplate Template
        {
            get
            {
                return m_eTemplate;
            }
        }

        /// <summary>
        /// Both CSS class names add the "_template" suffix to the base class names, so template
        /// items can be styled apart from plain items.
        /// </summary>
        public override string ItemCSSClassDefault
        {
            get
            {
                return base.ItemCSSClassDefault + "_template";
            }
        }

        public override string ItemCSSClassHover
        {
            get
            {
                return base.ItemCSSClassHover + "_template";
            }
        }

        #endregion
	}

	#endregion



	#region class RTEToolBarContainerPostBackData

	internal class RTEToolBarContainerPostBackData
	{
		#region Private members

		EContainer m_eContainers;

		Hashtable m_htHashToolBars;

		System.Collections.ArrayList m_alToolBars;

		RichTextEditor m_rteControl;

		/// <summary>
		/// Until a caller sets real sizes, the container measures 2 pixels, so almost every toolbar
		/// would wrap onto its own line.
		/// </summary>
		Unit m_nWidth = Unit.Pixel(2);
		Unit m_nHeight = Unit.Pixel(2);

		#endregion


		#region Properties

		protected RichTextEditor Control
		{
			get { return m_rteControl; }
		}

		public System.Collections.ArrayList ArrayToolBars
		{
			get
			{
				if(m_alToolBars == null)
				{
					m_alToolBars = new System.Collections.ArrayList();

				}

				return m_alToolBars;
			}
		}

		public EContainer ContainerName
		{
			get
			{
				return m_eContainers;
			}
			set
			{
				m_eContainers = value;
			}
		}

		public bool IsVertical
		{
			get
			{
				return EContainer.Left == ContainerName || EContainer.Right == ContainerName;
			}
		}

		internal System.Collections.Hashtable HashToolBars
		{
			get
			{
				if(null == m_htHashToolBars)
				{
					m_htHashToolBars = new Hashtable();
				}

				return m_htHashToolBars;
			}
			set
			{
				m_htHashToolBars = value;
			}
		}


		public bool HasItems
		{
			get
			{
				return 0 != ArrayToolBars.Count;
			}
		}

		public bool IsCenter
		{
			get
			{
				return EContainer.Center == ContainerName;
			}
		}

		public Unit Width
		{
			get { return m_nWidth; }
			set { m_nWidth = value; }
		}
		public Unit Height
		{
			get { return m_nHeight; }
			set { m_nHeight = value; }
		}

        #endregion


		#region Constructor

		public RTEToolBarContainerPostBackData(EContainer e, RichTextEditor rte)
		{
			m_eContainers = e;
			m_rteControl = rte;
		}
		#endregion


		#region Methods


		internal void Refresh()
		{

			System.Collections.Hashtable htHash = null;


			// Left and Right containers stack toolbars downward, so they wrap by height; other
			// containers wrap by width.
			double nControlWidth = this.IsVertical ? Height.Value : Width.Value  ;


			System.Collections.ArrayList alToolBarItems = ArrayToolBars;

			if(0 != alToolBarItems.Count)
			{

				alToolBarItems.Sort();


				double nLineWidth = 0;

				htHash = new Hashtable();
				System.Collections.Hashtable htToolBarsInLine = new Hashtable();

				for(int n = 0; n < alToolBarItems.Count; n++)
				{
                    RTEToolBarsPostBackData oToolBar = alToolBarItems[n] as RTEToolBarsPostBackData;
                   
                    oToolBar.Refresh(!this.IsVertical);


					bool bIsLastToolBar = alToolBarItems.Count-1 == n;
					bool bIsFirstToolBar = 0 == n;

					bool bIsToolBarVisible = Control.HtmlRichTextEditorRender.IsVisibleToolBar(oToolBar.ToolBarName);

					// The last toolbar closes the current line even when it is hidden, so the
					// final line gets stored. A single hidden toolbar leaves an empty table.
					if(bIsToolBarVisible||(bIsLastToolBar && !bIsFirstToolBar))
					{
						if(bIsToolBarVisible)
							nLineWidth += this.IsVertical ? oToolBar.Height.Value : oToolBar.Width.Value;

						if(nControlWidth < nLineWidth)
						{
							// Using Count as the key appends in order, so the keys stay 0 to n-1.
							htHash[htHash.Count] = htToolBarsInLine;
							nLineWidth = this.IsVertical ? oToolBar.Height.Value : oToolBar.Width.Value;
							htToolBarsInLine = null;
							htToolBarsInLine = new Hashtable();
						}

						if(bIsLastToolBar)
						{
							if(bIsToolBarVisible)
								htToolBarsInLine[htToolBarsInLine.Count] = oToolBar;

							htHash[htHash.Count] = htToolBarsInLine;
						}
						else
						{
							htToolBarsInLine[htToolBarsInLine.Count] = oToolBar;
						}
					}
				}


			}

			// With no toolbars this stores null, and the getter then returns a new empty
			// Hashtable.
			HashToolBars = htHash;
		}

	
		internal bool Contains(EToolbar eTb)
		{
			bool bContains = false;

			foreach(RTEToolBarsPostBackData o in ArrayToolBars)
			{
				if(o.ToolBarName == eTb)
				{
					bContains = true;
					break;
				}
			}

			return bContains;
		}

		/// <summary>
		/// Only the first matching toolbar is removed. The break right after Remove stops the
		/// enumerator from moving over a changed list.
		/// </summary>
		internal void Remove(EToolbar eTb)
		{
			foreach(RTEToolBarsPostBackData o in ArrayToolBars)
			{
				if(o.ToolBarName == eTb)
				{
					ArrayToolBars.Remove(o);
					break;
				}
			}
		}

		#endregion

	}

	#endregion
}
