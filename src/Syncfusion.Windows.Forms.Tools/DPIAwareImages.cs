using System;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Represents collection of DPI Aware Image properties.
	/// </summary>
	public class DPIAwareImage 
	{
		/// <summary>
		/// Images for the 120, 144 and 192 DPI settings; any of them may be null, since neither the
		/// constructor nor the setters check the value.
		/// </summary>
		private System.Drawing.Image m_DPI120Image;
		private System.Drawing.Image m_DPI144Image;
		private System.Drawing.Image m_DPI192Image;
		/// <summary>
		/// Stored as given with no range check; nothing in this class ties it to the entry's
		/// position in a collection.
		/// </summary>
		private int m_Index;

        /// <summary>
        /// Initializes a new instance of the <see cref="DPIAwareImage"/> class.
        /// </summary>
        public DPIAwareImage()
		{
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="DPIAwareImage"/> class with specified image.
        /// </summary>
        /// <param name="DPI120Image">The image</param>
        /// <param name="DPI144Image">The image</param>
        /// <param name="DPI192Image">The image</param>
        /// <param name="Index">The Specified Index</param>
        public DPIAwareImage(System.Drawing.Image DPI120Image, System.Drawing.Image DPI144Image, System.Drawing.Image DPI192Image, int Index)
		{
            // Assigns through the properties so any later logic added to the setters also runs for
            // constructed instances.
            this.DPI120Image = DPI120Image;
            this.DPI144Image = DPI144Image;
            this.DPI192Image = DPI192Image;
            this.Index = Index;
		}

        /// <summary>
        /// Gets or sets The image.
        /// </summary>
        public System.Drawing.Image DPI120Image
		{
			get
			{
                return m_DPI120Image;
			}
			set
			{
                m_DPI120Image = value;
			}
		}

        /// <summary>
        /// Gets or sets The image.
        /// </summary>
        public System.Drawing.Image DPI144Image
        {
            get
            {
                return m_DPI144Image;
            }
            set
            {
                m_DPI144Image = value;
            }
        }

        /// <summary>
        /// Gets or sets The image.
        /// </summary>
        public System.Drawing.Image DPI192Image
        {
            get
            {
                return m_DPI192Image;
            }
            set
            {
                m_DPI192Image = value;
            }
        }

        /// <summary>
        /// Gets or sets the index.
        /// </summary>
        public int Index
		{
			get
			{
				return m_Index;
			}
			set
			{
				m_Index = value;
			}
		}
	}

    /// <summary>
	/// Represents collection of DPI Aware Image properties.
	/// </summary>
    [System.ComponentModel.Editor(typeof(DPIImageCollectionEditor),typeof(System.Drawing.Design.UITypeEditor))]
	public class DPIAwareImageCollection : System.Collections.CollectionBase
	{        
        /// <summary>
        /// Add the DPIAwareImage to a collection.
        /// </summary>
        /// <param name="dPIAwareImage">The DPIAwareImage</param>
        public void Add(DPIAwareImage dPIAwareImage)
		{
            // Nulls are rejected on entry so the casts in the indexer and the reference
            // comparisons in the lookup methods never see a null element.
            if (dPIAwareImage == null)
			{
				throw new ArgumentNullException("DPIAware image is empty");
			}
            InnerList.Add(dPIAwareImage);
		}

        /// <summary>
        /// Determines whether the image belongs to a collection.
        /// </summary>
        /// <param name="image">The DPIAwareImage</param>
        /// <returns></returns>
        public bool Contains(DPIAwareImage image)
		{
			if (image == null)
			{
				throw new ArgumentNullException("DPIAware image is empty");
			}
			foreach (DPIAwareImage img in InnerList)
			{
				// Compares references, so a different instance holding the same images is not
				// considered contained.
				if(img == image)
				{
					return true;
				}
			}
			return false;
		}

        /// <summary>
        /// Remove the image at the specified index from a collection.
        /// </summary>
        /// <param name="image">The DPIAwareImage</param>
        public void Remove(DPIAwareImage image)
		{
			if (image == null)
			{
				throw new ArgumentNullException("DPIAware image is empty");
			}
			for (int i = 0; i < InnerList.Count; i++)
			{
				if(InnerList[i] == image)
				{
					// Removes only the first reference match; the same instance added twice leaves
					// one copy behind, and an absent image is ignored without an error.
					InnerList.RemoveAt(i);
					return;
				}
			}
		}

        /// <summary>
        /// Gets the index of the specified DPIAwareImage in a collection.
        /// </summary>
        /// <param name="image">The DPIAwareImage</param>
        /// <returns></returns>
        public int IndexOf(DPIAwareImage image)
		{
			if (image == null)
			{
				throw new ArgumentNullException("image");
			}
			for (int i = 0; i < InnerList.Count; i++)
			{
				if(InnerList[i] == image)
				{
					return i;
				}
			}
			return -1;
		}

        /// <summary>
        /// Adds a collection of DPIAwareImage to the collection.
        /// </summary>
        /// <param name="images">The image</param>
        public void AddRange(DPIAwareImage[] images) 
		{
			if (images == null) 
			{
				throw new ArgumentNullException("images");
			}
			foreach (DPIAwareImage image in images) 
			{
				this.Add(image);
			}
		}

        /// <summary>
        /// Gets a value that indicates whether the <see cref="DPIAwareImageCollection"/> is empty.
        /// </summary>
        public bool Empty
		{
			get
			{
				return (this.Count == 0);
			}
		}

        /// <summary>
        /// Gets or sets the DPIAwareImage at the specified position in a collection.
        /// </summary>
        public DPIAwareImage this[int index]
		{
			get
			{
				// Rejects both negative values and values at or past Count, so an empty collection
				// rejects every index.
				if (index < 0 || index > Count - 1)
				{
					throw new ArgumentOutOfRangeException("index");
				}
				// Every element went in through Add or the setter, which accept only
				// DPIAwareImage, so this cast does not yield null for a stored item.
				return InnerList[index] as DPIAwareImage;
			}
			set
			{
				if (index < 0 || index > Count - 1)
				{
					throw new ArgumentOutOfRangeException("index");
				}
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				InnerList[index] = value;
			}
		}
	}
}
