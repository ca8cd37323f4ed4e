/*
 * Code-behind whose constructor loads the dictionary's XAML; SupportAction reads its
 * SupportTemplate from an instance.
 */
using System.Windows;

namespace Syncfusion.SolnoDor.WPF.DesignTools
{
    /// <summary>
    /// Interaction logic for SuggestedActionsResources.xaml
    /// </summary>
    public partial class SuggestedActionsResources : ResourceDictionary
    {
        public SuggestedActionsResources()
        {
            InitializeComponent();
        }
    }
}
