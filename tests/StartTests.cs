using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvtaNex.Tests
{
    /// <summary>
    /// The start runs the licence check, which the licensing stand-in always refuses.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void WithoutLicenceTheBoxClosesByItselfAndTheMainWindowNeverOpens()
        {
            var form = new Form1();
            Form box = null;
            string text = null;
            long closedAfter = 0;
            var clock = Stopwatch.StartNew();

            Ui.Run(() => form.Show(), opened =>
            {
                box = opened;
                text = string.Join(" ", Ui.All(opened).OfType<Label>().Select(label => label.Text));
                opened.FormClosed += delegate { closedAfter = clock.ElapsedMilliseconds; };
                // Should the box not close by itself, the test closes it late, and fails.
                var late = new Timer { Interval = 10000 };
                late.Tick += delegate { late.Dispose(); opened.Close(); };
                late.Start();
            });

            Assert.Equal("License Expired", box.Text);
            Assert.Equal("No valid license was found. The application will now close.", text);
            Assert.InRange(closedAfter, 1900, 9000);
            Assert.False(form.Visible);
        }
    }
}
