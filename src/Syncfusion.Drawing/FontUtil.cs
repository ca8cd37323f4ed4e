using System;
using System.Drawing;
using System.IO;
using System.Drawing.Text;
using Syncfusion.Diagnostics;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using Syncfusion.Runtime.InteropServices;
using Syncfusion.Windows.Forms;

namespace Syncfusion.Drawing
{
	/// <summary>
	/// Helper methods for creating fonts and managing private fonts.
	/// </summary>
	public class FontUtil
	{
        /// <summary>
        /// PrivateFontCollection instance
        /// </summary>
		[ThreadStatic]
		private static System.Drawing.Text.PrivateFontCollection privateFonts;
		
        /// <summary>
        /// Gets the PrivateFontCollection.
        /// </summary>
        /// <value>The private fonts.</value>
		internal static System.Drawing.Text.PrivateFontCollection PrivateFonts
		{
			get
			{
				if (privateFonts == null)
				{
					privateFonts = new PrivateFontCollection();
				}

				return privateFonts;
			}
		}

        /// <summary>
        /// Adds the memory font.
        /// </summary>
        /// <param name="s">The stream holding the font data.</param>
        /// <returns>The font family that was added.</returns>
		public static FontFamily AddMemoryFont(Stream s)
		{
			// write the stream to our buffer
			byte[] data = new byte[s.Length];
			s.Read(data, 0, (int)s.Length);

			// copy the font data to unmanaged memory
			IntPtr ip = Marshal.AllocCoTaskMem(data.Length);
			// The buffer is not freed here; the collection reads the font from this memory.
			Marshal.Copy(data, 0, ip, data.Length);

			// create the new font
			return AddMemoryFont(ip, data.Length);

		}

        /// <summary>
        /// Adds the memory font.
        /// </summary>
        /// <param name="memory">The memory.</param>
        /// <param name="length">The length.</param>
        /// <returns>The font family that was added.</returns>
		public static FontFamily AddMemoryFont(IntPtr memory, int length)
		{
			FontFamily[] before = PrivateFonts.Families;
			PrivateFonts.AddMemoryFont(memory, length);

			// The entry of Families whose name was not present before is taken as the family
			// just added; the last entry is used when no new name appears.
			FontFamily[] families = privateFonts.Families;
			foreach (FontFamily f in families)
			{
				bool known = false;
				foreach (FontFamily b in before)
				{
					if (b.Name == f.Name)
						known = true;
				}
				if (!known)
					return f;
			}
			return families[families.Length - 1];
		}

        /// <summary>
        /// Adds the font file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns>The font family that was added.</returns>
		public static FontFamily AddFontFile(string fileName)
		{
			PrivateFonts.AddFontFile(fileName);
			
			FontFamily[] families = privateFonts.Families;
			return families[families.Length - 1];		
		}

		/// <summary>
		/// Look in the embedded font collection for the specified font
		/// </summary>
		/// <param name="familyName">Name of the font family.</param>
		/// <returns>The matching family, or null if none is found.</returns>
		public static FontFamily GetPrivateFont(string familyName)
		{
			// The field is read directly so a lookup never creates an empty collection; null here
			// means nothing was added on this thread.
			if (privateFonts == null)
			{
				return null;
			}

			foreach (FontFamily f in privateFonts.Families)
			{
				// Names are compared exactly and case-sensitively.
				if (f.Name == familyName)
				{
					return f;
				}
			}

			return null;
		}

	    /// <summary>
        /// Creates the font.
        /// </summary>
        /// <param name="facename">The facename.</param>
        /// <param name="size">The size.</param>
        /// <returns>The created font.</returns>
		public static System.Drawing.Font CreateFont(string facename, float size)
		{
			return CreateFont(facename, size, FontStyle.Regular, GraphicsUnit.Point);
		}
	    
        /// <summary>
        /// Creates the font.
        /// </summary>
        /// <param name="facename">The facename.</param>
        /// <param name="size">The size.</param>
        /// <param name="fontStyle">The font style.</param>
        /// <returns>The created font.</returns>
		public static System.Drawing.Font CreateFont(string facename, float size, FontStyle fontStyle)
		{
			return CreateFont(facename, size, fontStyle, GraphicsUnit.Point);
		}
	    
        /// <summary>
        /// Creates the font.
        /// </summary>
        /// <param name="srcFont">The SRC font.</param>
        /// <param name="fontStyle">The font style.</param>
        /// <returns>The created font.</returns>
		public static System.Drawing.Font CreateFont(System.Drawing.Font srcFont, FontStyle fontStyle)
		{
			System.Drawing.Font font = null;
			// Use a try catch block around what should be an inexpensive call
			// There exists a possibility that this will throw due to various
			// GDI+ limitations.
			try
			{
				font = new System.Drawing.Font(srcFont, fontStyle);
			}
			catch (Exception e)
			{
				// A handled failure leaves font null, so the name-based overload below is used
				// instead.
				TraceUtil.TraceExceptionCatched(e);
				if(!ExceptionManager.RaiseExceptionCatched(typeof(FontUtil), e))
					throw;
			}

			if (font == null)
			{
				font = CreateFont(srcFont.Name, srcFont.Size, srcFont.Style, srcFont.Unit);
			}

			return font;
		}

		/// <summary>
		/// We woould like to only ever interact with fonts through this
		/// interface.  This handles situations where a default font is not 
		/// available.
		/// </summary>
		/// <param name="facename">The facename.</param>
		/// <param name="size">The size.</param>
		/// <param name="fontStyle">The font style.</param>
		/// <param name="unit">The unit.</param>
		/// <returns>The created font.</returns>
		public static System.Drawing.Font CreateFont(string facename, float size, FontStyle fontStyle, GraphicsUnit unit)
		{
			System.Drawing.Font font = null;

			// first query the private font list
			FontFamily family = GetPrivateFont(facename);
			if (family != null)
			{
				font = new Font(family, size, fontStyle, unit);
				if (font != null)
					return font;
			}

			// Use a try catch, even though a call to new Font is not expensive, there are
			// cases where it might throw due to GDI+ reporting errors.
			try
			{
				font = new System.Drawing.Font(facename, size, fontStyle, unit);
			}
			catch(ArgumentException argException)
			{
				TraceUtil.TraceExceptionCatched(argException);
			}
			catch (Exception e)
			{
				TraceUtil.TraceExceptionCatched(e);
				if(!ExceptionManager.RaiseExceptionCatched(typeof(FontUtil), e))
					throw;
			}

			// Each fallback step runs only while font is still null. An ArgumentException at any
			// step is only traced so the next step is tried; other exceptions are rethrown unless
			// ExceptionManager reports them handled. If every step fails, null is returned.
			if (font == null)
			{
				// Use the font family now, and check for supported font styles.
				try
				{
					FontFamily fontFamily = new FontFamily(facename);
					// The requested style is dropped here; the first available style is used,
					// checked in the order Regular, Bold, Italic, Underline.
					if (fontFamily.IsStyleAvailable(FontStyle.Regular))
						font = new Font(facename, size, FontStyle.Regular, unit);
					else if (fontFamily.IsStyleAvailable(FontStyle.Bold))
						font = new Font(facename, size, FontStyle.Bold, unit);
					else if (fontFamily.IsStyleAvailable(FontStyle.Italic))
						font = new Font(facename, size, FontStyle.Italic, unit);
					else if (fontFamily.IsStyleAvailable(FontStyle.Underline))
						font = new Font(facename, size, FontStyle.Underline, unit);
				}
				catch(ArgumentException argException)
				{
					TraceUtil.TraceExceptionCatched(argException);
				}
				catch (Exception e)
				{
					TraceUtil.TraceExceptionCatched(e);
					if(!ExceptionManager.RaiseExceptionCatched(typeof(FontUtil), e))
						throw;
				}
			}

			if (font == null)
			{
                try
				{
					font = new Font(System.Drawing.FontFamily.GenericSansSerif,
						size, fontStyle, unit);
				}
				catch(ArgumentException argException)
				{
					TraceUtil.TraceExceptionCatched(argException);
				}
				catch (Exception e)
				{
					TraceUtil.TraceExceptionCatched(e);
					if(!ExceptionManager.RaiseExceptionCatched(typeof(FontUtil), e))
						throw;
				}

				// Last resort: the generic sans-serif family without the requested style, in case
				// that style is what failed.
				if (font == null)
				{
					try
					{
						font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif,
							size, System.Drawing.FontStyle.Regular, unit);
					}
					catch(ArgumentException argException)
					{
						TraceUtil.TraceExceptionCatched(argException);
					}
					catch (Exception e)
					{
						TraceUtil.TraceExceptionCatched(e);
						if(!ExceptionManager.RaiseExceptionCatched(typeof(FontUtil), e))
							throw;
					}
				}
			}
			return font;
		}

        /// <summary>
        /// Gets the Panose family type of the font.
        /// </summary>
        /// <param name="graphics">The graphics.</param>
        /// <param name="font">The font.</param>
        /// <returns>The Panose family type.</returns>
		public static PanoseFontFamilyTypes PanoseFontFamilyType(
			Graphics graphics, 
			System.Drawing.Font font)
		{
			byte paf = 0;

			IntPtr hdc = graphics.GetHdc();

			try
			{
				IntPtr hFont = font.ToHfont();
				IntPtr ret = NativeMethods.SelectObject(hdc, hFont);

				// With a zero size and null buffer, GetOutlineTextMetrics returns the number of
				// bytes needed.
				int count = NativeMethods.GetOutlineTextMetrics(hdc, 0, IntPtr.Zero);

				IntPtr ptr = Marshal.AllocCoTaskMem(count);

				// The structure's first field holds its own size and is set before the second
				// call.
				Marshal.WriteInt32(ptr, count);
				int result = NativeMethods.GetOutlineTextMetrics(hdc, count, ptr);

				// A zero result means the metrics could not be read, and paf stays 0.
				if (result != 0)
				{
					int offset =  61;

					paf = Marshal.ReadByte(
						ptr, 
						offset);
				}

				Marshal.FreeCoTaskMem(ptr);

				// Restore the previously selected object before the HDC is released.
				NativeMethods.SelectObject(hdc, ret);
				NativeMethods.DeleteObject(hFont);
			}
			finally 
			{
				// Released in finally, because the Graphics cannot be used again until its HDC is
				// released.
				graphics.ReleaseHdc(hdc);
			}

			return ((PanoseFontFamilyTypes)paf);
		}
	}
}
