/*
 * Tests that fpCross calls made on a worker thread change the gauge, label and text box of a shown
 * form. The UI thread keeps processing messages until the worker ends, so calls passed to it can
 * finish before the assertions run.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TallaRo.Tests
{
    public class fpCrossTests
    {
        // Runs the call on a worker thread while this, the UI thread, pumps messages.
        private static void OnWorker(Action call)
        {
            Thread worker = new Thread(() => call());
            worker.Start();
            while (worker.IsAlive)
            {
                Application.DoEvents();
            }
        }

        [Fact]
        public void WorkerThreadCallsChangeTheControls()
        {
            using (fpForm form = new fpForm())
            {
                AGauge gauge = new AGauge();
                Label label = new Label();
                TextBox box = new TextBox();
                form.Controls.AddRange(new Control[] { gauge, label, box });
                // Showing the form creates the window handles that cross-thread calls to its
                // controls rely on.
                form.Show();
                bool offThread = false;

                OnWorker(() =>
                {
                    // Records that the worker really is off the controls' thread, so the test
                    // covers the cross-thread path.
                    offThread = gauge.InvokeRequired;
                    fpCross.SetGauge(form, gauge, 42.5);
                    fpCross.SetText(form, label, "ready");
                    fpCross.AppendText(form, box, "first ");
                    fpCross.AppendText(form, box, "second");
                });

                Assert.True(offThread);
                Assert.Equal(42.5f, gauge.Value);
                Assert.Equal("ready", label.Text);
                Assert.Equal("first second", box.Text);
            }
        }
    }
}
