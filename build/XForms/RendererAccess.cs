// Build file: the platform renderers (Mobile group) and the tests reach the controls' internal native objects.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Mobile")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("XForms.Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Mobile.Tests")]
