/*
 * Tests the Sign button from end to end. A shell script makes a certificate once and prints its
 * thumbprint. Each test copies the program's assembly to a new .exe path and calls the private
 * btnSign_Click handler, collecting the message boxes it shows. A successful signing is checked by
 * reading the signer certificate back from the file, and a refusal by comparing the file's bytes
 * before and after.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Xunit;

namespace EvtaNex.Tests
{
    /// <summary>
    /// The Sign button runs signtool.exe (the stand-in in stubs/, on PATH) and then checks the
    /// file's signature. The certificate is made for the test and its root trusted by Mono.
    /// </summary>
    public class SignTests
    {
        /// <summary>
        /// Static initializers run in text order, so this folder exists before MakeCertificate uses
        /// it as its working directory. Both run once for the class, not once per test.
        /// </summary>
        private static readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        private static readonly string thumbprint = MakeCertificate();
        private readonly Form1 form = new Form1();
        /// <summary>
        /// Each test instance gets its own random name, so no two tests share a file.
        /// </summary>
        private readonly string file = Path.Combine(folder, Path.GetRandomFileName() + ".exe");

        public SignTests()
        {
            // The copied assembly gives every test an unsigned executable to sign.
            File.Copy(typeof(Form1).Assembly.Location, file);
        }

        private static string MakeCertificate()
        {
            // The script is found three levels above the test assembly's folder.
            string script = Path.Combine(Path.GetDirectoryName(typeof(SignTests).Assembly.Location), "../../../make-cert.sh");
            var start = new ProcessStartInfo("bash", "\"" + script + "\"") { WorkingDirectory = folder, RedirectStandardOutput = true, UseShellExecute = false };
            using (var process = Process.Start(start))
            {
                // ReadToEnd waits until the script closes its output. Trim drops the trailing
                // newline, and the rest is taken as the thumbprint.
                return process.StandardOutput.ReadToEnd().Trim();
            }
        }

        /// <summary>
        /// option sets comboBox1's SelectedIndex, where -1 leaves no attribute chosen. The result
        /// is every box shown, joined by newlines.
        /// </summary>
        private string Sign(string thumbprintText, string fileName, int option = 0)
        {
            Ui.Control<TextBox>(form, "textBox1").Text = thumbprintText;
            Ui.Control<TextBox>(form, "textBox2").Text = fileName;
            Ui.Control<ComboBox>(form, "comboBox1").SelectedIndex = option;
            return string.Join("\n", Ui.Run(() => Ui.Handle(form, "btnSign_Click")));
        }

        [Fact]
        public void SignsTheFileWithTheCertificateOfTheThumbprint()
        {
            // The thumbprint goes in lowercase, while the check compares against the script's text
            // as printed.
            Assert.Equal("Success: Signing was successful.", Sign(thumbprint.ToLowerInvariant(), file));

            Assert.Equal(thumbprint, new X509Certificate2(X509Certificate.CreateFromSignedFile(file)).Thumbprint);
        }

        [Fact]
        public void FailedSigntoolOnASignedFileReportsFailure()
        {
            // The first call signs the file, so the second one works on a file that is already
            // signed.
            Sign(thumbprint, file);

            Assert.Equal("Success: Signing failed.", Sign("00112233445566778899AABBCCDDEEFF00112233", file));
        }

        [Theory]
        [InlineData("", "file", 0, "Error: Thumbprint is empty. Please make sure the certificate is associated in the signing")]
        [InlineData("thumbprint", "", 0, "Error: File Name is empty. Please select a file to sign first")]
        [InlineData("thumbprint", "file", -1, "Error: File Attribute is empty. Please select a attribute first")]
        [InlineData("thumbprint", "missing.exe", 0, "Error: File does not exist, nothing to sign!")]
        [InlineData("00112233445566778899AABBCCDDEEFF00112233", "file", 0, "Success: Signing failed.")]
        public void RefusesWhatCannotBeSignedAndLeavesTheFileAsItWas(string thumbprintText, string fileName, int option, string message)
        {
            byte[] before = File.ReadAllBytes(file);

            // The words "thumbprint" and "file" stand for the made certificate's thumbprint and
            // this test's file. Any other text is passed as given, such as the relative
            // "missing.exe".
            Assert.Equal(message, Sign(thumbprintText == "thumbprint" ? thumbprint : thumbprintText, fileName == "file" ? file : fileName, option));

            // Equal bytes show that no refused or failed attempt wrote to the file.
            Assert.Equal(before, File.ReadAllBytes(file));
        }

        [Fact]
        public void WithoutSigntoolOnPathShowsTheError()
        {
            string path = Environment.GetEnvironmentVariable("PATH");
            // PATH is process-wide, so it is cut to system folders where signtool.exe is not
            // found, and restored in the finally block for later tests.
            Environment.SetEnvironmentVariable("PATH", "/usr/bin:/bin");
            try
            {
                // Only the start of the message is fixed: caption "Error!", then "Error!" and a
                // newline.
                Assert.StartsWith("Error!: Error!" + Environment.NewLine, Sign(thumbprint, file));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
