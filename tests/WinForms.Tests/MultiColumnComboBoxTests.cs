/*
 * Binds a MultiColumnComboBox to a two-row table of country codes and names. It checks that a row
 * clicked in the drop-down, or text typed into the box, sets Text, SelectedIndex and
 * SelectedValue. Combo shows the form before returning, so the box has a handle before a test
 * opens its drop-down or sets its text.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The multi-column combo box: a row picked in its drop-down, or typed, gives the box its text
    /// and the selected value.
    /// </summary>
    [Collection("Windows")]
    public class MultiColumnComboBoxTests
    {
        private static MultiColumnComboBox Combo(Form form)
        {
            var countries = new DataTable();
            countries.Columns.Add("Code", typeof(string));
            countries.Columns.Add("Country", typeof(string));
            countries.Rows.Add("FR", "France");
            countries.Rows.Add("IT", "Italy");
            // Country supplies the text and Code supplies SelectedValue. DataSource is set after
            // both members it depends on.
            var combo = new MultiColumnComboBox { DisplayMember = "Country", ValueMember = "Code", DataSource = countries };
            form.Controls.Add(combo);
            form.Show();
            return combo;
        }

        [Fact]
        public void ARowClickedInTheDropDownGivesTheTextAndValueAndClosesIt()
        {
            using (var form = new Form { ClientSize = new Size(300, 200) })
            {
                MultiColumnComboBox combo = Combo(form);
                int changes = 0;
                combo.SelectedIndexChanged += (s, e) => changes++;
                // DoEvents lets the drop-down finish opening before DroppedDown is read.
                combo.ShowDropDown();
                Application.DoEvents();
                Assert.True(combo.DroppedDown);
                // The list shows one column per table column: Code and Country.
                Assert.Equal(2, combo.ListControl.Columns.Count);

                Rectangle italy = combo.ListControl.Items[1].Bounds;
                // OnMouseClick is protected, so reflection calls it directly on the list control
                // with a left click 5 px inside the Italy row, halfway down it.
                typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(combo.ListControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, italy.X + 5, italy.Y + italy.Height / 2, 0) });

                Assert.Equal("Italy", combo.Text);
                Assert.Equal("IT", combo.SelectedValue);
                // One click on a new row raises SelectedIndexChanged exactly once, sets Text and
                // Code, and closes the drop-down.
                Assert.Equal(1, changes);
                Assert.False(combo.DroppedDown);
            }
        }

        [Fact]
        public void TypedTextSelectsTheRowOfThatDisplayTextAndOtherTextNone()
        {
            using (var form = new Form { ClientSize = new Size(300, 200) })
            {
                MultiColumnComboBox combo = Combo(form);
                // The lowercase "france" still selects row 0, so matching ignores case. The
                // partial "Fran" matches no row, which gives index -1 and a null SelectedValue.
                combo.Text = "france";
                Assert.Equal(0, combo.SelectedIndex);
                Assert.Equal("FR", combo.SelectedValue);
                combo.Text = "Fran";
                Assert.Equal(-1, combo.SelectedIndex);
                Assert.Null(combo.SelectedValue);
            }
        }
    }
}
