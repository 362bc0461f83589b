/*
 * A Windows Forms front end that builds a signtool command line from a certificate thumbprint, a
 * chosen file and one option from a drop-down list, runs it as a hidden child process, and then
 * checks the certificate chain embedded in the file to decide what to report. On load the form
 * first runs a license check through a license form. Only after that does it restore the
 * remembered thumbprint and the last browse folder from application settings. The browse folder
 * travels through strOpenFile: the file dialog sets it, SaveSettings writes it to settings and
 * GetSettings reads it back. Settings are saved when the check box changes and when the form
 * closes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace EvtaNex
{
    /// <summary>
    /// All handlers run on the UI thread, and btnSign_Click keeps that thread busy until signtool
    /// exits, so the window does not respond while a file is being signed.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Mirrors the SetThumbprint setting; it is assigned on load and on every check box change,
        /// and within this class only Form1_Load reads it.
        /// </summary>
        public static bool boolRememberThumbprint;
        private System.ComponentModel.IContainer components;
        private Button btnSign;
        private TextBox textBox1;
        private TextBox textBox2;
        private Label label1;
        private Label label2;
        private PictureBox pictureBox1;
        private Button btnOpenFile;
        private Label label3;
        private Label label4;
        private Label label5;
        private ComboBox comboBox1;
        private GroupBox groupBox1;
        private Label label6;
        private CheckBox checkBox1;
        private LinkLabel linkLabel1;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        /// <summary>
        /// Holds the folder of the last chosen file; when it is empty, the file dialog starts in
        /// the user's documents folder.
        /// </summary>
        public string strOpenFile = string.Empty;
        public string ExtractDir = string.Empty;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the saved dialog folder into both fields. Any failure reading settings is
        /// swallowed and leaves the earlier values in place.
        /// </summary>
        public void GetSettings()
        {
            try
            {
                strOpenFile = Properties.Settings.Default.OpenfileDialoglocation;
                ExtractDir = Properties.Settings.Default.OpenfileDialoglocation;
            }
            catch { }
        }

        /// <summary>
        /// Writes strOpenFile to user settings. Failures are ignored, so a folder that cannot be
        /// saved is simply not remembered.
        /// </summary>
        public void SaveSettings()
        {
            try
            {
                Properties.Settings.Default.OpenfileDialoglocation = strOpenFile;
                Properties.Settings.Default.Save();
            }
            catch { }
        }

        /// <summary>
        /// Checks the thumbprint, the file name, the attribute and then the file's existence,
        /// stopping at the first problem with a message. Only the empty-thumbprint case moves focus
        /// back to its box.
        /// </summary>
        private void btnSign_Click(object sender, EventArgs e)
        {
            try
            {
                string strThumbprint = textBox1.Text;
                string strFileName = textBox2.Text;
                string strAttributes = comboBox1.Text;
                
                if (string.IsNullOrEmpty(strThumbprint))
                {
                    MessageBox.Show(@"Thumbprint is empty. Please make sure the certificate is associated in the signing", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    textBox1.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(strFileName))
                {
                    MessageBox.Show(@"File Name is empty. Please select a file to sign first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (string.IsNullOrEmpty(strAttributes))
                {
                    MessageBox.Show(@"File Attribute is empty. Please select a attribute first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (!File.Exists(strFileName))
                {
                    MessageBox.Show(@"File does not exist, nothing to sign!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // For example, thumbprint AB12, option /a and file C:\x.msi give: sign /sha1 AB12
                // /t <timestamp server> /v /a /fd SHA512 "C:\x.msi". Only the file name is quoted,
                // so a path with spaces stays one argument. The option is inserted as is, so "/s
                // My" becomes two arguments.
                string strCmdText = "sign /sha1 " + strThumbprint + " /t http://timestamp.digicert.com/ /v " + strAttributes + " /fd SHA512 \"" + strFileName + "\"";

                // UseShellExecute must be false for output redirection to work. signtool.exe is
                // then found through the usual executable search, which includes PATH.
                using (var process = Process.Start(new ProcessStartInfo
                {
                    FileName = "signtool.exe",
                    Arguments = strCmdText,
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true
                }))
                using (var reader = process.StandardOutput)
                {
                    // Reading all output before WaitForExit keeps the child from blocking on a
                    // full output pipe.
                    if (reader.ReadToEnd() == null)
                    {
                        MessageBox.Show(@"File has already been signed with the certificate.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                        // Success needs both signtool's exit code (1 is a failure, 2 a success with
                        // warnings) and a valid signature read from the file afterwards, so a failed
                        // run on a file that was already validly signed reports failure.
                        process.WaitForExit();
                        if (process.ExitCode != 1 && IsSigned(strFileName))
                        {
                            MessageBox.Show(@"Signing was successful.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        else
                        {
                            MessageBox.Show(@"Signing failed.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends up here with its message, including the one Process.Start
                // throws when signtool.exe cannot be found.
                MessageBox.Show(@"Error!" + Environment.NewLine + ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows an open dialog filtered to .msi files by default. It returns the chosen path, or
        /// an empty string on cancel, and updates strOpenFile to the file's folder only on OK.
        /// </summary>
        private string OpenOutputFile()
        {
            string strResult = string.Empty;

            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            if (string.IsNullOrEmpty(strOpenFile))
            {
                openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            else
            {
                openFileDialog1.InitialDirectory = strOpenFile;
            }

            openFileDialog1.Title = "Browse Text Files";
            openFileDialog1.DefaultExt = "msi";
            openFileDialog1.Filter = "Microsoft Windows Installer Package (*.msi)|*.msi|All Application Files (*.exe)|*.exe|All Files (*.*)|*.*";
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so the last folder is remembered only through strOpenFile.
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.FilterIndex = 1;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                strResult = openFileDialog1.FileName;
                strOpenFile = Path.GetDirectoryName(openFileDialog1.FileName);
            }
            return strResult;
        }

        /// <summary>
        /// A cancelled dialog clears the file name box, because OpenOutputFile then returns an
        /// empty string. The folder is then saved and read back, so strOpenFile and ExtractDir
        /// match the stored setting.
        /// </summary>
        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            textBox2.Text = OpenOutputFile();
            SaveSettings();
            GetSettings();
        }

        private LicenseManager CreateLicenseManager()
        {
            return new LicenseManager { ApplicationKey = "<application-key>" };
        }

        /// <summary>
        /// The status is read before ValidationMode is set and before Validate runs, so the
        /// expired-trial message depends on the state the manager had when it was created.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                LicenseManager license = CreateLicenseManager();
                LicenseStatus status = license.Status;
                license.ValidationMode = LicenseValidationMode.Default;

                // A license is created from the default value only when none exists yet, so later
                // starts reuse the stored one.
                if (!license.LicenseExists())
                {
                    license.DefaultLicense = "<default-license>";
                    license.CreateLicense();
                }

                LicenseForm licenseForm = new LicenseForm(license);
                licenseForm.VersionText = "Version " + VersionInfo.productVersion();
                licenseForm.StartPosition = FormStartPosition.CenterScreen;
                licenseForm.Text = "Authenticode Signing Tool";
                licenseForm.ShowStatus = true;
                licenseForm.ControlBox = false;
                licenseForm.Cursor = Cursors.Hand;
                licenseForm.InfoText = "Please enter a valid license key to continue using this application.";

                // When validation fails, the status captured earlier chooses between the
                // expired-trial and no-license messages. Both paths release the license and call
                // Application.Exit.
                if (!license.Validate(licenseForm))
                {
                    if (status == LicenseStatus.Expired)
                    {
                        AutoClosingMessageBox.Show("The trial period has expired. The application will now close.", "License Expired", MessageBoxButtons.OK, 2000);
                        license.Release();
                        Application.Exit();
                    }
                    else
                    {
                        AutoClosingMessageBox.Show("No valid license was found. The application will now close.", "License Expired", MessageBoxButtons.OK, 2000);
                        license.Release();
                        Application.Exit();
                    }

                    if (license.Status != LicenseStatus.Valid)
                    {
                        DialogResult dirLicense = MessageBox.Show("The license is not valid.", "License Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                license.Release();

                // Index 0 is "/a", the first entry added in InitializeComponent. Setting it here
                // keeps the attribute check in btnSign_Click from failing on a fresh start.
                comboBox1.SelectedIndex = 0; // Set Automatic as Default

                // Load Thumbprint Settings
                boolRememberThumbprint = Properties.Settings.Default.SetThumbprint;
                // Setting checkBox1.Checked to true here raises checkBox1_CheckedChanged, which
                // stores and saves the restored thumbprint again.
                if (boolRememberThumbprint)
                {
                    textBox1.Text = Properties.Settings.Default.SetThumbprint_txtbox;
                    checkBox1.Checked = Properties.Settings.Default.checkBox1State;
                    Properties.Settings.Default.SetThumbprint = true;
                }
                else
                {
                    Properties.Settings.Default.SetThumbprint = false;
                }

                // GetSettings runs last, so the browse folder is loaded even when remembering is
                // off. An exception earlier in the try skips it, because the empty catch swallows
                // everything.
                GetSettings();
            }
            catch { }
        }

        /// <summary>
        /// Copies the setting's declared default into its value and writes it back through the
        /// indexer. Nothing is saved here; the caller saves.
        /// </summary>
        private static void ResetDialogLocation()
        {
            try
            {
                var property = Properties.Settings.Default.PropertyValues[@"OpenfileDialoglocation"];
                property.PropertyValue = property.Property.DefaultValue;
                property.Deserialized = false;
                Properties.Settings.Default["OpenfileDialoglocation"] = property.PropertyValue;
            }
            catch { }
        }

        /// <summary>
        /// If the box is checked while the thumbprint is empty, the handler unchecks it. That
        /// re-enters this handler through the else branch, which resets the dialog folder, clears
        /// the remember flag and saves.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked == true)
            {
                boolRememberThumbprint = Properties.Settings.Default.SetThumbprint = checkBox1.Checked;

                if (string.IsNullOrEmpty(textBox1.Text))
                {
                    MessageBox.Show(@"Please add a certificate thumbprint before setting auto-settings for this application", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    checkBox1.Checked = false;
                    textBox1.Focus();
                    return;
                }
                Properties.Settings.Default.SetThumbprint_txtbox = textBox1.Text;
                boolRememberThumbprint = Properties.Settings.Default.SetThumbprint = true;

                Properties.Settings.Default.Save();
            }
            else
            {
                // Turning remembering off also resets the saved browse folder. strOpenFile in
                // memory keeps its value until GetSettings runs again.
                ResetDialogLocation();

                boolRememberThumbprint = Properties.Settings.Default.SetThumbprint = false;

                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Only the check box state is written here; the thumbprint itself is saved when the box is
        /// checked.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.checkBox1State = checkBox1.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Process.Start with a URL relies on shell execution, which is the default on .NET
        /// Framework, to open it in the default browser.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(@"https://docs.microsoft.com/en-us/windows-hardware/drivers/install/authenticode");
        }

        /// <summary>
        /// Takes the signer certificate embedded in the file and builds its chain with the default
        /// policy, which includes online revocation checks. The file counts as signed only if the
        /// chain reports no status entries. Any exception returns false, including the one
        /// CreateFromSignedFile throws for an unsigned file.
        /// </summary>
        private bool IsSigned(string fileName)
        {
            try
            {
                var cert = new X509Certificate2(X509Certificate.CreateFromSignedFile(fileName));

                if (cert != null)
                {
                    X509Chain chain = new X509Chain();
                    chain.Build(cert);

                    return chain.ChainStatus.Length == 0;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Designer components are disposed only on an explicit Dispose, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and wires the Sign, Browse, check box, link, Load and FormClosing
        /// handlers. comboBox1 is a drop-down list, so its text can only be one of the listed
        /// signtool options.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.btnSign = new Button();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.pictureBox1 = new PictureBox();
            this.btnOpenFile = new Button();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.comboBox1 = new ComboBox();
            this.groupBox1 = new GroupBox();
            this.label14 = new Label();
            this.label13 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label6 = new Label();
            this.checkBox1 = new CheckBox();
            this.linkLabel1 = new LinkLabel();
            this.label12 = new Label();
            this.label15 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSign
            // 
            this.btnSign.Location = new Point(511, 355);
            this.btnSign.Name = "btnSign";
            this.btnSign.Size = new Size(146, 57);
            this.btnSign.TabIndex = 0;
            this.btnSign.Text = "Sign";
            this.btnSign.UseVisualStyleBackColor = true;
            this.btnSign.Click += new EventHandler(this.btnSign_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(12, 254);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(279, 20);
            this.textBox1.TabIndex = 1;
            // 
            // textBox2
            // 
            this.textBox2.Location = new Point(12, 321);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(525, 20);
            this.textBox2.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 238);
            this.label1.Name = "label1";
            this.label1.Size = new Size(60, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Thumbprint";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(9, 305);
            this.label2.Name = "label2";
            this.label2.Size = new Size(48, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "File Name";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Properties.Resources.cropped_MIDARIX_LOGO_480X282;
            this.pictureBox1.Location = new Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(353, 185);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Location = new Point(543, 319);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new Size(114, 23);
            this.btnOpenFile.TabIndex = 6;
            this.btnOpenFile.Text = "Browse";
            this.btnOpenFile.UseVisualStyleBackColor = true;
            this.btnOpenFile.Click += new EventHandler(this.btnOpenFile_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(385, 34);
            this.label3.Name = "label3";
            this.label3.Size = new Size(230, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Step 1: Install the code signing certificate";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(385, 54);
            this.label4.Name = "label4";
            this.label4.Size = new Size(240, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Step 2: Copy the certificate thumbprint below";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(385, 75);
            this.label5.Name = "label5";
            this.label5.Size = new Size(246, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Step 3: Select the file to sign and press Sign";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "/a",
            "/as",
            "/ph",
            "/nph",
            "/uw",
            "/sm",
            "/s My",
            "/debug",
            "/rmc",
            "/seal",
            "/itos",
            "/force",
            "/nosealwarn"});
            this.comboBox1.Location = new Point(511, 253);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(146, 21);
            this.comboBox1.TabIndex = 11;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Location = new Point(376, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(281, 219);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Instructions";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(10, 102);
            this.label14.Name = "label14";
            this.label14.Size = new Size(100, 13);
            this.label14.TabIndex = 6;
            this.label14.Text = "Requirements:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(9, 83);
            this.label13.Name = "label13";
            this.label13.Size = new Size(258, 13);
            this.label13.TabIndex = 5;
            this.label13.Text = "The Windows SDK signing tool must be installed.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(3, 196);
            this.label7.Name = "label7";
            this.label7.Size = new Size(227, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "- Files are signed with a SHA512 digest";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(3, 176);
            this.label8.Name = "label8";
            this.label8.Size = new Size(267, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "- The private key must be available for signing";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(3, 158);
            this.label9.Name = "label9";
            this.label9.Size = new Size(158, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "- Internet access for timestamps";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(2, 139);
            this.label10.Name = "label10";
            this.label10.Size = new Size(275, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "- The certificate must be in the personal store";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(12, 115);
            this.label11.Name = "label11";
            this.label11.Size = new Size(259, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "- signtool.exe must be reachable via PATH";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(419, 258);
            this.label6.Name = "label6";
            this.label6.Size = new Size(86, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "File Attributes";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(297, 257);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(107, 17);
            this.checkBox1.TabIndex = 14;
            this.checkBox1.Text = "Remember thumbprint";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.ImeMode = ImeMode.NoControl;
            this.linkLabel1.Location = new Point(9, 399);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(164, 13);
            this.linkLabel1.TabIndex = 74;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "About Authenticode signing";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(269, 399);
            this.label12.Name = "label12";
            this.label12.Size = new Size(121, 13);
            this.label12.TabIndex = 75;
            this.label12.Text = "Code signing utility";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(12, 277);
            this.label15.Name = "label15";
            this.label15.Size = new Size(405, 13);
            this.label15.TabIndex = 76;
            this.label15.Text = "Enter the certificate thumbprint without spaces, as shown in the certificate details.";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(675, 428);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnOpenFile);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnSign);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Authenticode Signing Tool";
            this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
