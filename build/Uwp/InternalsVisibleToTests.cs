// The tests of the Uwp group (tests/Uwp.Tests) check rules held by internal members.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Uwp.Tests")]
