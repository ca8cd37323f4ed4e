/*
 * Stores large, medium and small images for each ToolStripItem, picked by index from three
 * ImageListAdv lists, and exposes them as a designer extender for ToolStripItem and ToolStripEx.
 * Each Set method turns an index into an Image from its list and records it in this provider's
 * dictionary. It mirrors the same image into the matching dictionary on the ToolStripEx given to
 * the constructor, then invalidates that strip so it repaints. The Get methods read only this
 * provider's dictionaries. Lists must be assigned before Set is called, because the image is
 * chosen at the time of the call and is not looked up again when a list changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Class used to provide extended ImageList for the ToolStripItems.
    /// </summary>
    [ProvideProperty("QATImage", typeof(ToolStripItem))]
    public class ToolStripExImageProvider : IExtenderProvider, IDisposable
    {
        #region Fields
        /// <summary>
        /// These three dictionaries hold the resolved Image for each item rather than the index,
        /// and a null value records an item that was set while no image could be taken from the
        /// list.
        /// </summary>
        private readonly Dictionary<ToolStripItem, Image> largeItemImage;
        private readonly Dictionary<ToolStripItem, Image> mediumItemImage;
        private readonly Dictionary<ToolStripItem, Image> smallItemImage;
        /// <summary>
        /// Strip whose LargeItemImage, MediumItemImage and SmallItemImage dictionaries are kept in
        /// step with the fields above; while it is null every Set call returns without storing
        /// anything.
        /// </summary>
        private ToolStripEx toolStripEx;
        private ImageListAdv largeImageList;
        private ImageListAdv smallImageList;
        private ImageListAdv mediumImageList;
        #endregion

        #region Constructor
        public ToolStripExImageProvider(ToolStripEx toolStrip)
        {
            this.toolStripEx = toolStrip;
            this.largeItemImage = new Dictionary<ToolStripItem, Image>();
            this.mediumItemImage = new Dictionary<ToolStripItem, Image>();
            this.smallItemImage = new Dictionary<ToolStripItem, Image>();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets/Sets the ImageListAdv for large images of the ToolStripItem.
        /// </summary>
        [DefaultValue(null)]
        [Description("Gets/Sets the ImageListAdv for large images of the ToolStripItem.")]
        public ImageListAdv LargeImageList
        {
            get { return this.largeImageList; }
            set
            {
                // Only the reference is swapped here; images already stored for items still point
                // at images taken from the previous list.
                if (value != this.largeImageList)
                {
                    this.largeImageList = value;
                }
            }
        }

        /// <summary>
        /// Gets/Sets the ImageListAdv for small images of the ToolStripItem.
        /// </summary>       
        [DefaultValue(null)]
        [Description("Gets/Sets the ImageListAdv for small images of the ToolStripItem.")]
        public ImageListAdv SmallImageList
        {
            get { return this.smallImageList; }
            set
            {
                if (value != this.smallImageList)
                {
                    this.smallImageList = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the ImageListAdv for medium images of the ToolStripItem.
        /// </summary>        
        [DefaultValue(null)]
        [Description("Gets or sets the ImageListAdv for medium images of the ToolStripItem.")]
        public ImageListAdv MediumImageList
        {
            get { return this.mediumImageList; }
            set
            {
                if (value != this.mediumImageList)
                {
                    this.mediumImageList = value;
                }
            }
        }
        #endregion

        #region Methods
        /// <inheritdoc/>
        public bool CanExtend(object extendee)
        {
            // ToolStripEx is accepted as well, but the Get and Set methods act only on
            // ToolStripItem instances, so any other object yields null or no change.
            return extendee is ToolStripItem || extendee is ToolStripEx;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Get the large image for the toolstrip item.
        /// </summary>
        public Image GetLargeItemImage(object control)
        {
            Image retItemData;
            // Returns null for a non-item, for an item never set, and for an item stored with a
            // null image.
            if (control is ToolStripItem && this.largeItemImage.TryGetValue(control as ToolStripItem, out retItemData))
            {
                return retItemData;
            }

            return null;
        }

        /// <summary>
        /// Set the large image for the toolstrip item.
        /// </summary>
        public void SetLargeItemImage(object control, int index)
        {
            Image itemImage = null;
            // Early exit for a null control, a missing strip, a negative index or an index above
            // the list's count. With 4 images, index 5 returns here, while index 4 passes and
            // fails the next check, so the item is stored with a null image.
            if (control == null || this.toolStripEx == null || (this.LargeImageList != null && index > this.LargeImageList.Images.Count) || index < 0)
            {
                return;
            }
            // With no list assigned, any non-negative index leaves itemImage null, so the call
            // records null and replaces an earlier image for that item.
            if (this.LargeImageList != null && index < this.LargeImageList.Images.Count && index >= 0)
            {
                itemImage = this.LargeImageList.Images[index];
            }

            if (control is ToolStripItem && this.toolStripEx != null)
            {
                // The indexer adds or overwrites, so calling again for the same item replaces its
                // earlier image.
                this.largeItemImage[control as ToolStripItem] = itemImage;
                // The strip's dictionary gets the same value, updating an existing key or adding a
                // new one, so it keeps one entry per item.
                if (this.toolStripEx.LargeItemImage.ContainsKey(control as ToolStripItem))
                {
                    this.toolStripEx.LargeItemImage[control as ToolStripItem] = itemImage;
                }
                else
                {
                    this.toolStripEx.LargeItemImage.Add(control as ToolStripItem, itemImage);
                }
                // Repaint the strip so the new or cleared image shows.
                this.toolStripEx.Invalidate();
            }
        }

        /// <summary>
        /// Get the Medium image for the toolstrip item.
        /// </summary>
        public Image GetMediumItemImage(object control)
        {
            Image retItemData;
            // Same lookup as the large case, against the medium dictionary only.
            if (control is ToolStripItem && this.mediumItemImage.TryGetValue(control as ToolStripItem, out retItemData))
            {
                return retItemData;
            }

            return null;
        }

        /// <summary>
        /// Set the Medium image for the toolstrip item.
        /// </summary>
        public void SetMediumItemImage(object control, int index)
        {
            Image itemImage = null;
            // Same bounds rules as the large case, checked against MediumImageList's count.
            if (control == null || this.toolStripEx == null || (this.MediumImageList != null && index > this.MediumImageList.Images.Count) || index < 0)
            {
                return;
            }
            if (this.MediumImageList != null && index < this.MediumImageList.Images.Count && index >= 0)
            {
                itemImage = this.MediumImageList.Images[index];
            }

            // Writes to the provider's medium dictionary and the strip's MediumItemImage, then
            // repaints.
            if (control is ToolStripItem && this.toolStripEx != null)
            {
                this.mediumItemImage[control as ToolStripItem] = itemImage;
                if (this.toolStripEx.MediumItemImage.ContainsKey(control as ToolStripItem))
                {
                    this.toolStripEx.MediumItemImage[control as ToolStripItem] = itemImage;
                }
                else
                {
                    this.toolStripEx.MediumItemImage.Add(control as ToolStripItem, itemImage);
                }
                this.toolStripEx.Invalidate();
            }
        }

        /// <summary>
        /// Get the small image for the toolstrip item.
        /// </summary>
        public Image GetSmallItemImage(object control)
        {
            Image retItemData;
            // Same lookup as the large case, against the small dictionary only.
            if (control is ToolStripItem && this.smallItemImage.TryGetValue(control as ToolStripItem, out retItemData))
            {
                return retItemData;
            }

            return null;
        }

        /// <summary>
        /// Set the small image for the toolstrip item.
        /// </summary>
        public void SetSmallItemImage(object control, int index)
        {
            Image itemImage = null;
            // Same bounds rules as the large case, checked against SmallImageList's count.
            if (control == null || this.toolStripEx == null || (this.SmallImageList != null && index > this.SmallImageList.Images.Count) || index < 0)
            {
                return;
            }
            if (this.SmallImageList != null && index < this.SmallImageList.Images.Count && index >= 0)
            {
                itemImage = this.SmallImageList.Images[index];
            }

            // Writes to the provider's small dictionary and the strip's SmallItemImage, then
            // repaints.
            if (control is ToolStripItem && this.toolStripEx != null)
            {
                this.smallItemImage[control as ToolStripItem] = itemImage;
                if (this.toolStripEx.SmallItemImage.ContainsKey(control as ToolStripItem))
                {
                    this.toolStripEx.SmallItemImage[control as ToolStripItem] = itemImage;
                }
                else
                {
                    this.toolStripEx.SmallItemImage.Add(control as ToolStripItem, itemImage);
                }
                this.toolStripEx.Invalidate();
            }
        }
        #endregion
    }
}
