// Stand-in for the licensing component that Form1_Load uses (LicenseManager, LicenseStatus,
// LicenseValidationMode, LicenseForm). The real component is outside code that can't be had here.
// This stand-in holds no keys and always refuses: no licence exists, the status is never Valid
// (nor Expired, since no trial ever ran), and Validate returns false without accepting anything.
// No member throws. The build file compiles it into the program.
using System.Windows.Forms;

namespace EvtaNex
{
    public enum LicenseStatus
    {
        Valid,
        Expired,
        NotFound
    }

    public enum LicenseValidationMode
    {
        Default
    }

    public class LicenseManager
    {
        public string ApplicationKey { get; set; }
        public string DefaultLicense { get; set; }
        public LicenseValidationMode ValidationMode { get; set; }

        public LicenseStatus Status
        {
            get { return LicenseStatus.NotFound; }
        }

        public bool LicenseExists()
        {
            return false;
        }

        public void CreateLicense()
        {
        }

        public bool Validate(LicenseForm licenseForm)
        {
            return false;
        }

        public void Release()
        {
        }
    }

    public class LicenseForm : Form
    {
        public LicenseForm(LicenseManager license)
        {
        }

        public string VersionText { get; set; }
        public string InfoText { get; set; }
        public bool ShowStatus { get; set; }
    }
}
