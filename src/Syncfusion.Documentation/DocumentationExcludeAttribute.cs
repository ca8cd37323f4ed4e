using System;

namespace Syncfusion.Documentation
{
	/// <summary>
	/// Marks a type or member left out of the documentation.
	/// </summary>
	[AttributeUsage( AttributeTargets.All, Inherited = false )]
	public sealed class DocumentationExcludeAttribute : Attribute
	{
	}
}
