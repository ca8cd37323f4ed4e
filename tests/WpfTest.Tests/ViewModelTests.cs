/*
 * Runs the view model's reload command and waits for a change notice on Data, then checks the
 * count and the first and last generated rows.
 */
using System;
using System.Threading;
using WpfTest;
using Xunit;

namespace WpfTest.Tests
{
    public class ViewModelTests
    {
        [Fact]
        public void ReloadCommandFillsDataWithOneHundredPeople()
        {
            var model = new ViewModel();
            // The event stays set once signalled, so the wait succeeds whether Data changes during
            // Execute or later, within 30 seconds.
            var changed = new ManualResetEventSlim();
            model.PropertyChanged += (sender, e) => { if (e.PropertyName == "Data") changed.Set(); };

            Assert.Null(model.Data);
            model.ReloadCommand.Execute(null);

            Assert.True(changed.Wait(TimeSpan.FromSeconds(30)));
            Assert.Equal(100, model.Data.Count);
            Assert.Equal("TEST TEST 0", model.Data[0].Name);
            Assert.Equal("TEST 99", model.Data[99].Address);
        }
    }
}
