/*
 * Dialog page for the active sheet's standard column width. On load it shows the current
 * StandardWidth rounded to two decimals, with the text selected for overtyping. On Apply it parses
 * the text and passes any value from 0 to 255 inclusive to WeltaTro.ChangeDefaultColumnWidth along
 * with the active range. If the text fails to parse or falls outside that range, a message box
 * appears and the page stays open with the text reselected.
 */
using System;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;
using Syncfusion.UI.Xaml.Spreadsheet.Commands;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    public sealed partial class DefaultWidthPage : CommandPage
    {
        public DefaultWidthPage(string commandName) : base(commandName)
        {
            this.InitializeComponent();
        }

        protected override void WireEvents()
        {
            Apply.Click += Apply_Click;
            Cancel.Click += Cancel_Click;
            base.WireEvents();
        }

        protected override void OnPageLoaded()
        {
            // For example, a width of 8.4321 is shown as 8.43.
            double width = Math.Round(this.WeltaTro.Workbook.ActiveSheet.StandardWidth, 2);
            this.defaultWidth.Text = width.ToString();
            this.defaultWidth.Focus(FocusState.Programmatic);
            this.defaultWidth.SelectAll();
            base.OnPageLoaded();
        }

        /// <summary>
        /// The method is async void so it can await the message box, and base.OnApplySettings runs
        /// only after a successful change.
        /// </summary>
        protected override async void OnApplySettings()
        {
            double standardWidth;
            bool isValid = double.TryParse(defaultWidth.Text, out standardWidth);
            if (isValid)
            {
                // Both bounds are inclusive: 255 is applied, while 255.5 or -1 triggers the
                // warning.
                if (standardWidth < 0 || standardWidth > 255)
                {
                    await this.WeltaTro.DisplayMessageBox(Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.ExceedColumnWidthWarning, MessageBoxType.OK);
                    defaultWidth.SelectAll();
                }
                else
                {
                    this.WeltaTro.ChangeDefaultColumnWidth(WorkSheet, this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange, standardWidth);
                    base.OnApplySettings();
                }
            }
            else
            {
                await this.WeltaTro.DisplayMessageBox(Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.StandardWidthError, MessageBoxType.OK);
                defaultWidth.SelectAll();
            }
        }

        private void Apply_Click(object sender, RoutedEventArgs e)
        {
            OnApplySettings();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
