// Build file: lets the group's tests read the controls' internal state.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Mobile.Tests")]
