/*
 * Tests Form1's file browsing and its thumbprint checkbox. They call its private handlers through
 * reflection, answer the file dialog and message boxes that open, and then check the text boxes
 * and the user settings. Tests reload the settings before asserting, so they see what was stored
 * rather than what is only in memory.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvtaNex.Properties;
using Xunit;

namespace EvtaNex.Tests
{
    /// <summary>
    /// Browse for a file, remember the thumbprint, save the checkbox on close.
    /// Each test begins behind the licence check, on a new Form1 whose handlers it calls.
    /// </summary>
    public class FormTests
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this Form1 is built before the
        /// settings are reset.
        /// </summary>
        private readonly Form1 form = new Form1();

        public FormTests()
        {
            // Restores the defaults, so values stored by an earlier test do not carry into this
            // one.
            Settings.Default.Reset();
        }

        private static void Choose(Form dialog, string path)
        {
            // The exact-type and DropDown checks pick the editable file name box and skip
            // drop-down-list or derived combo boxes in the dialog.
            Ui.All(dialog).OfType<ComboBox>().First(box => box.GetType() == typeof(ComboBox) && box.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Ui.Click(dialog, "Open");
        }

        [Fact]
        public void BrowsePutsThePathInTheBoxAndRemembersTheFolder()
        {
            // A fresh random folder ensures the remembered folder can only have come from this
            // test.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string file = Path.Combine(folder, "setup.msi");
            File.WriteAllText(file, "");

            Ui.Run(() => Ui.Handle(form, "btnOpenFile_Click"), dialog => Choose(dialog, file));

            Assert.Equal(file, Ui.Control<TextBox>(form, "textBox2").Text);
            // Reload reads back the stored value, which proves the handler saved the folder and
            // did not just set it.
            Settings.Default.Reload();
            Assert.Equal(folder, Settings.Default.OpenfileDialoglocation);
        }

        [Fact]
        public void CancelledBrowseClearsTheFileBox()
        {
            // The old text shows that Cancel empties the box rather than leaving its content.
            Ui.Control<TextBox>(form, "textBox2").Text = "old.exe";

            Ui.Run(() => Ui.Handle(form, "btnOpenFile_Click"), dialog => Ui.Click(dialog, "Cancel"));

            Assert.Equal("", Ui.Control<TextBox>(form, "textBox2").Text);
        }

        [Fact]
        public void CheckingRemembersTheThumbprintAndUncheckingForgetsTheFolder()
        {
            var checkBox = Ui.Control<CheckBox>(form, "checkBox1");
            Ui.Control<TextBox>(form, "textBox1").Text = "0123ABCD";

            checkBox.Checked = true;
            Settings.Default.Reload();
            Assert.True(Settings.Default.SetThumbprint);
            Assert.Equal("0123ABCD", Settings.Default.SetThumbprint_txtbox);

            // Giving the folder a value first lets the test see that unchecking clears it, while
            // the thumbprint text stays.
            Settings.Default.OpenfileDialoglocation = "/tmp";
            checkBox.Checked = false;
            Settings.Default.Reload();
            Assert.False(Settings.Default.SetThumbprint);
            Assert.Equal("", Settings.Default.OpenfileDialoglocation);
            Assert.Equal("0123ABCD", Settings.Default.SetThumbprint_txtbox);
        }

        [Fact]
        public void CheckingWithoutThumbprintShowsTheErrorAndUnchecks()
        {
            var checkBox = Ui.Control<CheckBox>(form, "checkBox1");

            // textBox1 is left empty, so checking triggers the error box. Run returns that box as
            // "caption: text".
            var boxes = Ui.Run(() => checkBox.Checked = true);

            Assert.Equal(new[] { "Error: Please add a certificate thumbprint before setting auto-settings for this application" }, boxes);
            Assert.False(checkBox.Checked);
            Settings.Default.Reload();
            Assert.False(Settings.Default.SetThumbprint);
        }

        [Fact]
        public void ClosingSavesTheCheckboxState()
        {
            Ui.Control<TextBox>(form, "textBox1").Text = "0123ABCD";
            Ui.Control<CheckBox>(form, "checkBox1").Checked = true;

            // The closing handler is called directly with a user close, so the form itself stays
            // open.
            Ui.Handle(form, "Form1_FormClosing", new FormClosingEventArgs(CloseReason.UserClosing, false));

            Settings.Default.Reload();
            Assert.True(Settings.Default.checkBox1State);
        }
    }
}
