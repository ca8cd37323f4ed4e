using System.Runtime.CompilerServices;

// The spreadsheet's tests drive its grid through members kept internal (the parsed formulas,
// the current cell's element, the filter panel).
[assembly: InternalsVisibleTo("WinForms.Tests")]
