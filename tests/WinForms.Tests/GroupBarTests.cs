/*
 * Checks GroupBar selection without a shown form: CreateBar builds a bar with three groups, each
 * with a Panel as client, and creates its handle so layout runs. Setting SelectedItem raises
 * GroupBarItemSelected and shows only the chosen client, with the buttons of the groups up to it
 * above that client and the rest below. A cancelled change keeps the old group, and hiding a group
 * takes its client and button out of the bar.
 */
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The GroupBar: selecting a group shows its client between the group buttons.
    /// </summary>
    [Collection("Windows")]
    public class GroupBarTests
    {
        /// <summary>
        /// The caller owns the bar and disposes it; the clients are handed back so their visibility
        /// and bounds can be checked.
        /// </summary>
        private static GroupBar CreateBar(out Panel[] clients)
        {
            var bar = new GroupBar { Size = new Size(200, 300) };
            clients = new Panel[3];
            for (int i = 0; i < clients.Length; i++)
            {
                clients[i] = new Panel();
                bar.GroupBarItems.Add(new GroupBarItem { Text = "Group " + i, Client = clients[i] });
            }
            // Creating the handle without showing makes the bar lay out its buttons and clients.
            bar.CreateControl();
            return bar;
        }

        [Fact]
        public void SelectingAGroupShowsItsClientBetweenTheButtons()
        {
            Panel[] clients;
            using (GroupBar bar = CreateBar(out clients))
            {
                int selected = -1;
                bar.GroupBarItemSelected += (sender, e) => selected = bar.GroupBarItems.IndexOf(e.Item);

                bar.SelectedItem = 1;

                Assert.Equal(1, selected);
                Assert.True(clients[1].Visible);
                Assert.False(clients[0].Visible);
                Assert.False(clients[2].Visible);
                // Group 0 and 1 above the client, group 2 below it.
                Assert.Equal(1, bar.GetGroupAtLocation(new Point(100, clients[1].Top - 2)));
                Assert.Equal(2, bar.GetGroupAtLocation(new Point(100, clients[1].Bottom + 2)));
                Assert.Equal(-1, bar.GetGroupAtLocation(new Point(100, clients[1].Top + clients[1].Height / 2)));
            }
        }

        [Fact]
        public void CancelledSelectionKeepsTheSelectedGroupAndHiddenGroupsLeaveTheBar()
        {
            Panel[] clients;
            using (GroupBar bar = CreateBar(out clients))
            {
                // Only a change to group 2 is cancelled, so the selection stays at group 0.
                bar.GroupBarItemSelectionChanging += (sender, e) => e.Cancel = e.NewSelected == 2;
                bar.SelectedItem = 2;
                Assert.Equal(0, bar.SelectedItem);
                Assert.True(clients[0].Visible);

                bar.GroupBarItems[0].Visible = false;
                Assert.False(clients[0].Visible);
                Assert.True(clients[1].Visible);
                // With group 0 hidden, the topmost button, at y 3, belongs to group 1, whose
                // client is now the one shown.
                Assert.Equal(1, bar.GetGroupAtLocation(new Point(100, 3)));
            }
        }
    }
}
