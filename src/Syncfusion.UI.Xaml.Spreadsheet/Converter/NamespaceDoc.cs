/*
 * Declares an empty internal class with no members in the Converter namespace.
 */
using System;

namespace Syncfusion.UI.Xaml.Spreadsheet.Converter
{
    class NamespaceDoc
    {
    }
}
