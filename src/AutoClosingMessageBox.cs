/*
 * Builds a message box as a plain form in code and shows it modally. The form holds a label with
 * the text, and below it one button for each DialogResult of the chosen button set. A WinForms
 * timer, started just before ShowDialog, closes the form after the timeout in milliseconds. The
 * result is the DialogResult of the clicked button, or what ShowDialog returns when the timer
 * closes the form with no button pressed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvtaNex
{
    /// <summary>
    /// A message box that closes by itself after a timeout. It is a form of its own, closed by a
    /// WinForms timer, so it needs no Windows-only calls and runs under Mono as well.
    /// </summary>
    public static class AutoClosingMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, int timeout)
        {
            // Both the form and the timer are disposed when ShowDialog returns, so each call
            // builds and tears down its own pair.
            using (Form box = new Form())
            using (Timer timer = new Timer())
            {
                box.Text = caption;
                box.FormBorderStyle = FormBorderStyle.FixedDialog;
                box.StartPosition = FormStartPosition.CenterScreen;
                box.MinimizeBox = false;
                box.MaximizeBox = false;
                box.ShowInTaskbar = false;
                // GrowAndShrink lets the form fit the panel and the label's text, instead of
                // keeping a fixed default size.
                box.AutoSize = true;
                box.AutoSizeMode = AutoSizeMode.GrowAndShrink;

                FlowLayoutPanel panel = new FlowLayoutPanel();
                panel.FlowDirection = FlowDirection.TopDown;
                panel.AutoSize = true;
                panel.Padding = new Padding(12);
                panel.Controls.Add(new Label { Text = text, AutoSize = true, Margin = new Padding(0, 0, 0, 12) });

                FlowLayoutPanel buttonPanel = new FlowLayoutPanel { AutoSize = true, Anchor = AnchorStyles.Right };
                foreach (DialogResult result in ResultsOf(buttons))
                {
                    // The caption is the enum name, such as "OK" or "Retry". Setting the button's
                    // DialogResult makes a click end ShowDialog with that value.
                    Button button = new Button { Text = result.ToString(), DialogResult = result };
                    buttonPanel.Controls.Add(button);
                    // Only the first button becomes AcceptButton, so Enter picks it; for YesNo
                    // that is Yes.
                    if (box.AcceptButton == null)
                    {
                        box.AcceptButton = button;
                    }
                }
                panel.Controls.Add(buttonPanel);
                box.Controls.Add(panel);

                // Timer.Interval rejects values below 1, so the timeout must be at least one
                // millisecond.
                timer.Interval = timeout;
                timer.Tick += delegate
                {
                    // Stopping first keeps a later Tick from calling Close a second time on the
                    // closing form.
                    timer.Stop();
                    box.Close();
                };
                // ShowDialog blocks until the form closes, so the timer must already be running
                // and its ticks are handled by the dialog's own message loop.
                timer.Start();
                return box.ShowDialog();
            }
        }

        /// <summary>
        /// OK, and any value not listed, fall to the default and get a single OK button.
        /// </summary>
        private static DialogResult[] ResultsOf(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }
    }
}
