using System.Runtime.CompilerServices;

// The dictionaries of the WinForms tools and of the Web spell check override the internal stream
// accessors of the bases here.
[assembly: InternalsVisibleTo("WinForms")]
[assembly: InternalsVisibleTo("WinForms.Tests")]
[assembly: InternalsVisibleTo("Web")]
