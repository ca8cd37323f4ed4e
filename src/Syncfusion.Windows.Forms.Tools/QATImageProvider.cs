/*
 * Attaches a quick access toolbar image to ribbon items and to backstage buttons and tabs, and
 * hands those images on to the ribbon or backstage that shows them. Each image is stored in this
 * provider's own dictionary for its type, which GetQATImage reads. The first time a given object
 * gets an image, that image is also added to the matching dictionary on the RibbonControlAdv or
 * the BackStage.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using System.ComponentModel;
using Syncfusion.Windows.Forms.Tools;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Works with CanExtend so that the designer shows a QATImage property, read and written
    /// through GetQATImage and SetQATImage.
    /// </summary>
    [ProvideProperty("QATImage", typeof(ToolStripItem))]
	public class QATImageProvider : IExtenderProvider, IDisposable
	{
		#region Declarations
        private Dictionary<ToolStripItem, Image> qatImage;
        private Dictionary<ToolStripEx, Image> qatToolstripImage;
        private Dictionary<Syncfusion.Windows.Forms.ButtonAdv, Image> qatButtonAdvImage;
        private Dictionary<Syncfusion.Windows.Forms.BackStageTab, Image> qatBackStageTabImage;
		private RibbonControlAdv ribbonAdv;
		/// <summary>
		/// Captured only once, in the constructor. It stays null if the ribbon had no backstage
		/// view then, and in that case backstage images are kept only in this provider.
		/// </summary>
		private BackStage backStage;
        #endregion

        #region Constructor
        public QATImageProvider(RibbonControlAdv ribbon)
        {
            this.ribbonAdv = ribbon;
            if ((this.ribbonAdv.BackStageView != null) && (this.ribbonAdv.BackStageView.BackStage != null))
                this.backStage = this.ribbonAdv.BackStageView.BackStage;
            this.qatImage = new Dictionary<ToolStripItem, Image>();
            this.qatToolstripImage = new Dictionary<ToolStripEx, Image>();
            this.qatBackStageTabImage = new Dictionary<Syncfusion.Windows.Forms.BackStageTab, Image>();
            this.qatButtonAdvImage = new Dictionary<Syncfusion.Windows.Forms.ButtonAdv, Image>();
        }
        #endregion
        #region IExtenderProvider Members

        public bool CanExtend(object extendee)
        {
            // Only these two types get the property in the designer. SetQATImage also accepts
            // backstage buttons and tabs when it is called from code.
            return (extendee is ToolStripItem || extendee is ToolStripEx);
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Empties the two ribbon maps. The backstage maps and the copies already given to the
            // ribbon are left unchanged.
            this.qatImage.Clear();
            this.qatToolstripImage.Clear();
        }

        #endregion

        /// <summary>
        /// Returns null when the object is of no handled type or has no stored image. The ButtonAdv
        /// and BackStageTab checks run even after a ToolStripItem or ToolStripEx lookup misses.
        /// </summary>
        public Image GetQATImage(object control)
        {
            Image img;
            if (control is ToolStripItem)
            {
                if (this.qatImage.TryGetValue((control as ToolStripItem), out img))
                    return img;
            }
            else if (control is ToolStripEx)
            {
                if (this.qatToolstripImage.TryGetValue((control as ToolStripEx), out img))
                    return img;
            }

            if (control is Syncfusion.Windows.Forms.ButtonAdv)
            {
                if (this.qatButtonAdvImage.TryGetValue((control as Syncfusion.Windows.Forms.ButtonAdv), out img))
                    return img;
            }
            else if (control is BackStageTab)
            {
                if (this.qatBackStageTabImage.TryGetValue((control as BackStageTab), out img))
                    return img;
            }
            return null;
        }



        public void SetQATImage(object ctl, Image image)
		{
			if (ctl is ToolStripEx)
			{
				this.qatToolstripImage[(ctl as ToolStripEx)] = image;
                // The ribbon's entry is added only when the object has none yet, so it is never
                // updated here. For example, setting img1 and then img2 leaves img2 in this
                // provider but img1 in the ribbon.
                if (!this.ribbonAdv.QATToolstripImage.ContainsKey(ctl as ToolStripEx))
                    this.ribbonAdv.QATToolstripImage.Add((ctl as ToolStripEx), image);
            }
            else if (ctl is ToolStripItem)
			{
				this.qatImage[(ctl as ToolStripItem)] = image;
                if (!this.ribbonAdv.QATImage.ContainsKey(ctl as ToolStripItem))
                    this.ribbonAdv.QATImage.Add((ctl as ToolStripItem), image);              
            }
			else if(ctl is Syncfusion.Windows.Forms.BackStageButton)
            {
                // A BackStageButton is stored in the ButtonAdv map, so GetQATImage finds it
                // through its ButtonAdv check.
                this.qatButtonAdvImage[(ctl as Syncfusion.Windows.Forms.BackStageButton)] = image;
                if (this.backStage != null && !this.backStage.QATButtonaAdvImage.ContainsKey(ctl as Syncfusion.Windows.Forms.BackStageButton))
                    this.backStage.QATButtonaAdvImage.Add(ctl as Syncfusion.Windows.Forms.BackStageButton, image);                            
            }
            else if (ctl is Syncfusion.Windows.Forms.BackStageTab)
            {
                this.qatBackStageTabImage[(ctl as Syncfusion.Windows.Forms.BackStageTab)] = image;
                if (this.backStage != null && !this.backStage.QATBackStageTabImage.ContainsKey(ctl as Syncfusion.Windows.Forms.BackStageTab))
                    this.backStage.QATBackStageTabImage.Add(ctl as Syncfusion.Windows.Forms.BackStageTab, image);
            }
        }
    }
}
