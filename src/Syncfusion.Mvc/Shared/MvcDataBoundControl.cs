/*
 * Extends MvcControl with properties naming a data source, member and text field, and requires
 * subclasses to implement GetItem, which receives an item as a string-to-object dictionary. The
 * parameterless constructor leaves ID unset, so Load adds no id or name.
 */
using System.Collections.Generic;

namespace Syncfusion.Mvc.Shared
{
    public abstract class MvcDataBoundControl : MvcControl
    {
        #region Public

        public string DataMember { get; set; }

        public object DataSource { get; set; }

        public string DataTextField { get; set; }

        #endregion

        protected abstract void GetItem(Dictionary<string, object> item);

        #region Constructors
        public MvcDataBoundControl(string controlId)
            : base(controlId)
        {
        }

        public MvcDataBoundControl()
        {
        }
        #endregion

        public void DataBind()
        {

        }
    }
}
