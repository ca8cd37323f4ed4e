using System.ComponentModel;

namespace Syncfusion.XlsIO.Implementation.PivotAnalysis
{
    /// <summary>
    /// Pivot Engine
    /// </summary>
    public partial class PivotEngine : INotifyPropertyChanged
    {
    }
}
