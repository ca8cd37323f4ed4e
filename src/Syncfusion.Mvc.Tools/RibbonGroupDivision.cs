/*
 * One division of a ribbon group, holding a button collection, a text and an optional content
 * template. Setting either template property also sets the internal builder delegate, which adds a
 * template to an HtmlTag that writes the content when output is produced. Whichever of the two
 * setters ran last decides what builder does.
 */
using System;
using System.Web.Script.Serialization;
using System.ComponentModel.DataAnnotations;
using Syncfusion.Mvc.Shared.Html;
using System.Web.Mvc;

namespace Syncfusion.Mvc.Tools
{
    public class RibbonGroupDivision
    {

        #region Private Members
        private System.Func<object, object> razorTemplate;

        /// <summary>
        /// Null until a template is set. It takes the data object and the target tag.
        /// </summary>
        internal System.Action<object, HtmlTag> builder;
        #endregion

        #region Public Properties
        public RibbonButtonCollection Buttons
        {
            get
            {
                return content;
            }
            set
            {
                this.content = value;
            }
        }

        private System.Action template = null;

        RibbonButtonCollection content = new RibbonButtonCollection();

        public RibbonGroupDivision()
        {
        }

        /// <summary>
        /// Gets or sets the text for tools to display 
        /// </summary>
        private string text;
        public string Text
        {
            get => text; set => text = value;
        }

        /// <summary>
        /// Gets or sets the HTML template for tools to display 
        /// </summary>
        [ScriptIgnore]
        public Action ContentTemplate
        {
            get
            {
                return template;
            }
            set
            {
                this.template = value;
                // A null value skips this branch and leaves builder as it was, so clearing the
                // template keeps any earlier builder.
                if (value != null)
                    this.builder = (data, element) => element.AddTemplate
                         (writer => this.ContentTemplate());
            }
        }

        /// <summary>
        /// Gets or sets the Razor HTML template for Group Division
        /// </summary>
        [ScriptIgnore]
        internal Func<object, object> RazorContentTemplate
        {
            get
            {
                return razorTemplate;
            }
            set
            {
                this.razorTemplate = value;
                // Assigned even when value is null. The lambda reads RazorContentTemplate when the
                // template is written, not when it is set, and passes through the data given to
                // builder.
                this.builder = (data, element) => element.AddTemplate
                             (output =>
                             {
                                 var result = this.RazorContentTemplate(data);
                                 // A null result writes nothing.
                                 if (result != null)
                                     output.Write(result.ToString());
                             }
                             );
            }
        }
        #endregion
    }
}
