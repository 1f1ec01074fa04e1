using System;
using System.Threading;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ClockSetter.Tests
{
    public class FormTests : IDisposable
    {
        readonly Form1 form = new Form1();

        public FormTests()
        {
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
        }

        T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        [Fact]
        public void StartShowsBothZoneListsAtUtc()
        {
            foreach (string name in new[] { "curtz", "goaltz" })
            {
                ComboBox zones = Find<ComboBox>(name);
                Assert.Equal(39, zones.Items.Count);
                Assert.Equal("UTC +00:00", zones.SelectedItem);
            }
        }
    }
}
