using System;

namespace Syncfusion.Documentation
{
	/// <summary>
	/// Marks a member that the reference documentation leaves out.
	/// </summary>
	[AttributeUsage( AttributeTargets.All, Inherited = false )]
	public sealed class DocumentationExcludeAttribute : Attribute
	{
	}
}
