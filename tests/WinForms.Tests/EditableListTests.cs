/*
 * Checks that an EditableList edits its selected item in place on a shown form. The item's button
 * sits on the selected row and opens the edit with the item's text. Enter written to the text box
 * writes the new text back into Items, and Escape drops it. Keys reach the text box's OnKeyDown
 * through the shared TabBarTests.Raise helper.
 */
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The editable list: the selected item's button opens its edit; Enter keeps the new text,
    /// Escape the old one.
    /// </summary>
    [Collection("Windows")]
    public class EditableListTests
    {
        [Fact]
        public void TheSelectedItemIsEditedInPlace()
        {
            using (var form = new Form())
            {
                var list = new EditableList { Dock = DockStyle.Fill };
                list.Items.AddRange(new object[] { "Apples", "Pears", "Plums" });
                form.Controls.Add(list);
                form.Show();
                list.SelectedIndex = 1;
                Application.DoEvents();
                Assert.True(list.Button.Visible);
                // The button is lined up with the top of the selected row, index 1.
                Assert.Equal(list.ListBox.GetItemRectangle(1).Top, list.Button.Top);

                list.Button.PerformClick();
                Assert.True(list.IsEditing);
                Assert.Equal("Pears", list.TextBox.Text);
                list.TextBox.Text = "Peaches";
                TabBarTests.Raise(list.TextBox, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.False(list.IsEditing);
                Assert.Equal(new[] { "Apples", "Peaches", "Plums" }, list.Items.Cast<object>());

                list.BeginEdit();
                list.TextBox.Text = "Figs";
                TabBarTests.Raise(list.TextBox, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                // Escape leaves the item as it was, "Peaches", and the button shows again.
                Assert.Equal("Peaches", list.Items[1]);
                Assert.True(list.Button.Visible);
            }
        }
    }
}
