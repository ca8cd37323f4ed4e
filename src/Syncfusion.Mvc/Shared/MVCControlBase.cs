/*
 * Abstract base for server-side rendered controls: subclasses supply Init, Load and Render, and
 * RenderControl wraps any TextWriter in an HtmlTextWriter before calling Render. Child controls
 * kept in Controls are rendered in list order through BuildRecursively.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.UI;

namespace Syncfusion.Mvc.Shared
{
    [Serializable]
    public abstract class MVCControlBase
    {
        protected abstract void Init();

        protected abstract void Load();

        protected abstract void Render(HtmlTextWriter writer);

        public MVCControlBase()
        {
            this.Controls = new List<MVCControlBase>();
        }

        public List<MVCControlBase> Controls { get; set; }

        /// <summary>
        /// This method render's the HTML to the TextWriter Stream
        /// </summary>
        /// <param name="textWriter">The TextWriter Stream like ViewContext.Writer</param>
        public void RenderControl(TextWriter textWriter)
        {
            var writer = new HtmlTextWriter(textWriter);
            this.Render(writer);
        }

        protected void BuildRecursively(List<MVCControlBase> controls, HtmlTextWriter writer)
        {
            // Renders only the given list's items; the walk becomes recursive only when a child's
            // Render calls this method again, as MvcControl.Render does.
            controls.ForEach(control => control.Render(writer));
        }
    }
}
