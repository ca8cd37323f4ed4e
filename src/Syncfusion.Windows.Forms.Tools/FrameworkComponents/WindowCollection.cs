/*
 * Tracks windows in a process-wide list, where AddControl keeps a form and any DockingWrapperForm
 * paired with it through ctrlChildRef from both being listed. Adding one removes the first listed
 * entry paired with it and appends the new one. The list, the active index and the two execution
 * flags are static and shared by every instance. Each instance owns a separate stack, and
 * GetCurrentControl pops from it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

#pragma warning disable 0809
#pragma warning disable 1591

namespace Syncfusion.Windows.Forms.Tools.FrameworkComponents 
{
	public class WindowCollection
	{
		static bool executedByTabedMDI = false;
		static bool executedByFloatingForm = false;
		Stack activeWindowsNew = new Stack();
		static ArrayList activeWindows = new ArrayList();
		
		public Stack ActiveWindowsNew
		{
			get{return this.activeWindowsNew;}
			set{this.activeWindowsNew = value;}
		}
		
		public Control GetCurrentControl()
		{
			// Removes as well as returns the top entry; an empty stack throws
			// InvalidOperationException, and a non-Control entry throws InvalidCastException.
			return (Control)this.activeWindowsNew.Pop();
		}

		public static ArrayList ActiveWindows
		{
			get{ return activeWindows; }
			set{ activeWindows = value; }
		}

		static int activeIndex = 0;
		public static int ActiveIndex
		{
			get{return activeIndex; }
			set{activeIndex = value;}
		}

		public static bool ExecutedByTabedMDI 
		{
			get { return executedByTabedMDI; }
			set { executedByTabedMDI = value; }
		}

		/// <summary>
		/// A form already in the list returns early and keeps its position; otherwise at most one
		/// paired entry is removed and the form goes to the end.
		/// </summary>
		public static void AddControl(Form form)
		{
			if(form is DockingWrapperForm)
			{
				if(ActiveWindows.Contains(form))
					return;
				for(int i = 0; i < ActiveWindows.Count; ++i)
				{
					Form checkForm = ActiveWindows[i] as Form;

					// A wrapper replaces the listed form that its ctrlChildRef points to.
					if ( checkForm == ((DockingWrapperForm)form).ctrlChildRef )
					{
						ActiveWindows.Remove( checkForm );
						break;
					}
				}

				ActiveWindows.Add(form);
			}
			else
			{
				if(ActiveWindows.Contains(form))
					return;
				for(int i = 0; i < ActiveWindows.Count; ++i)
				{
					DockingWrapperForm wrapperForm = ActiveWindows[i] as DockingWrapperForm;
					// A plain form replaces a listed wrapper whose ctrlChildRef is this form.
					if(wrapperForm != null && wrapperForm.ctrlChildRef == form)
					{
						ActiveWindows.Remove( wrapperForm );
						break;
					}
				}
				ActiveWindows.Add(form);
			}
		}

		public static bool ExecutedByFloatingForm 
		{
			get { return executedByFloatingForm; }
			set { executedByFloatingForm = value; }
		}
	}

}
#pragma warning restore 1591
#pragma warning restore 0809
