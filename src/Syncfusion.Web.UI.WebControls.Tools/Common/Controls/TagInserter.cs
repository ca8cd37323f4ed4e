/*
 * Writes an HTML element from a using block and delays its opening tag. Constructing a child with
 * this object as parent writes the parent's opening tag first, which keeps the nesting order
 * correct. Dispose writes the opening tag if it is still missing, then closes the element.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Common.Controls
{
	using System;
	using Syncfusion.Documentation;
	using System.Web.UI;
	
	[DocumentationExclude]
	public class TagInserter : IDisposable
	{
		private HtmlTextWriterTag tag;
		private HtmlTextWriter writer;
		private bool calledBeginTag = false;
		
		public TagInserter( HtmlTextWriterTag tag, HtmlTextWriter writer, TagInserter parent )
		{
			this.tag = tag;
			this.writer = writer;

			if( parent != null && !(parent.calledBeginTag) )
			{
				parent.AddingChildTags();
			}
		}

		public void AddingChildTags()
		{
			if( !calledBeginTag )
			{
				calledBeginTag = true;
				writer.RenderBeginTag( tag );
			}
		}

		public void Dispose()
		{
			if( !calledBeginTag )
				writer.RenderBeginTag( tag );

			writer.RenderEndTag();
		}
	}
}
