// STAND-IN for the outside licensing library that the program compiles in. Written from the
// program's calls alone: no licence key is made or accepted here (GetLicense and ShowDialog always
// answer null), and EvaluationMonitor keeps the trial record for real, so Program's 30-day check
// stays in force.
using System;
using System.Globalization;
using System.IO;

namespace VeldeVel.Infralution.Licensing
{
    /// <summary>
    /// A loaded licence. The stand-in never creates one.
    /// </summary>
    public class EncryptedLicense
    {
    }

    /// <summary>
    /// Loads a licence from a file. The stand-in accepts none.
    /// </summary>
    public class EncryptedLicenseProvider
    {
        public EncryptedLicense GetLicense(string licenseParameters, string licenseFile)
        {
            return null;
        }
    }

    /// <summary>
    /// The licence install dialog. The stand-in shows nothing and installs no licence.
    /// </summary>
    public class LicenseInstallForm
    {
        public EncryptedLicense ShowDialog(string productName, string purchaseUrl, string licenseFile, EvaluationMonitor monitor)
        {
            return null;
        }
    }

    /// <summary>
    /// Trial bookkeeping: the first day of use is recorded under the user's application data,
    /// keyed by the string given, and counted from there.
    /// </summary>
    public class EvaluationMonitor
    {
        private DateTime firstUse;
        private bool invalid;

        public EvaluationMonitor(string key)
        {
            string record = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EvaluationMonitor", key);
            try
            {
                if (!File.Exists(record))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(record));
                    File.WriteAllText(record, DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                }
                firstUse = DateTime.ParseExact(File.ReadAllText(record).Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture);
                invalid = firstUse > DateTime.Today;
            }
            catch (Exception)
            {
                invalid = true;
            }
        }

        /// <summary>
        /// Days since the first use, the first day counting as 1.
        /// </summary>
        public int DaysInUse
        {
            get { return invalid ? 0 : (DateTime.Today - firstUse).Days + 1; }
        }

        /// <summary>
        /// True when the record cannot be read or lies in the future.
        /// </summary>
        public bool Invalid
        {
            get { return invalid; }
        }
    }
}
