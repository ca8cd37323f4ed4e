// Build file: lets the group's tests read the controls' internal state, and the example print it.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Mobile.Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Mobile.Example")]
