using System;
using System.Runtime.Serialization;

namespace Syncfusion.Styles
{
	/// <summary>
	/// The store of a control's visual style (see <see cref="VisualStyleBase"/>).
	/// </summary>
	[Serializable]
	public abstract class VisualStyleInfoStore : StyleInfoStore
	{
		protected VisualStyleInfoStore()
		{
		}

		protected VisualStyleInfoStore( SerializationInfo info, StreamingContext context )
			: base( info, context )
		{
		}
	}
}
