/*
 * Starts the application after a license check. A stored license is loaded, and if none is found
 * the user is prompted to install one, while an evaluation monitor tracks trial use. Without a
 * license the program runs only while the evaluation is valid and within its day limit. Once
 * allowed to start, it either hands one batch job from command-line arguments to batchController
 * or opens the main window, passing it the same evaluation key and license parameters.
 */
using System;
using System.Windows.Forms;
using VeldeVel.Infralution.Licensing;
using System.Threading;
using System.Globalization;

namespace VeldeVel
{
    static class Program
    {
        /// <summary>
        /// Identifies the evaluation record and is also passed to the main form.
        /// </summary>
        private static string evalMonitor = "baranachakv3sep2011";

        private static string _dataDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

        /// <summary>
        /// The license file sits in a VeldeVel folder under the machine-wide application data
        /// folder, so all users of the machine share it.
        /// </summary>
        private static string LICENSE_FILE = _dataDir + "\\VeldeVel\\LicensedApp.lic";

        /// <summary>
        /// Passed unchanged to the license provider and the main form.
        /// </summary>
        private const string LICENSE_PARAMETERS = 
@"<LicenseParameters><RSAKeyValue><Modulus>tF+g9vJ8urwVMCVP0GSRNnYQGy0mUtLW3V0D8flm0+UU7Z+gAGXjk9hTxvscoTzW8wcLcSG0jYOiAfi8cTrgrArT+TOTlFjUgeoq7mYbYXVmxG/sCgk1Zz3DNg6vje5jcQKFmDv/LVdU5NkVKhwo+ymMtuJqtcwBIDYVmH2DOkE=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue><DesignSignature>L+e1P5aXq+JMQyKQ57FBo42ZHUtwq+8Kyg2s4zY2A9qwQWl6UkP6yg0PNYvzLcD2i7a5Y7BJB2o5cqEatD5gANhwKfbgYU/xeuaFK7RFbKmQuFcU1+/2ckGvDy0vuRAoR5j0mRiaZ3GPR9GTqTirRa/I3wTIFMlUQLccaNm1WUw=</DesignSignature><RuntimeSignature>aH8Vcar3NDOPlVQJoyQbyE5AG/o5+uOU7VOezNt2geiU5XFRUO+nxrGe3JFxIHgc/Q1OpZtxp1nYvqqYaw7Fb7zHdn8oH89duWoxUYcM0UHt9oXRUeGLRH1lb7aBJO4jYVkac9FYCqwoZlwGcS3UyiZoEnGiLoyT47udAv6ivLw=</RuntimeSignature><KeyStrength>12</KeyStrength></LicenseParameters>";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
                // Both calls must come before any form is created, because WinForms rejects the
                // rendering default once a window exists.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                //check license

                EncryptedLicenseProvider lp = new EncryptedLicenseProvider();

                // A null result means no valid license was found at LICENSE_FILE, which leads to
                // the install prompt.
                EncryptedLicense license = lp.GetLicense(LICENSE_PARAMETERS, LICENSE_FILE);

                EvaluationMonitor evalm = new EvaluationMonitor(evalMonitor);

                if (license == null)
                {
                    LicenseInstallForm licensePrompt = new LicenseInstallForm();

                    // The prompt returns the installed license, or null if none is installed, and
                    // is handed evalm together with the file path.
                    license = licensePrompt.ShowDialog(
                                "VeldeVel",
                                "www.vendor.example",
                                LICENSE_FILE,
                    evalm);
                }

                if (license == null)
                {
                    // More than 30 days in use, or a monitor flagged as invalid, ends the program;
                    // on day 30 the program still starts.
                    if (evalm.DaysInUse >30|| evalm.Invalid)
                    {
                        Application.Exit();
                        return;
                    }
                    else
                    {
                        startApplication();
                    }
                }
                else
                {
                    startApplication();
                }

        }

        private static void setLang(string langForDebug)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langForDebug);
            Thread.CurrentThread.CurrentCulture = new CultureInfo(langForDebug);
        }

        private static void startApplication()
        {
            // Index 0 holds the executable path, so more than two entries means at least two user
            // arguments, which selects batch mode.
            string[] cmdArgs = Environment.GetCommandLineArgs();
            if (cmdArgs.Length> 2)
            {
                try
                {
                    string source = "";
                    // The first user argument is always taken as the template path.
                    string template = cmdArgs[1];
                    int? startNum = null;
                    int? range = null;

                    // Each flag consumes the following argument, and unknown entries, including
                    // the template path, are skipped. A flag in last position makes ++i run past
                    // the array and throws IndexOutOfRangeException, which is caught below. For
                    // "t.xml -source s.pdf -range 100" the loop sets source to s.pdf, range to 100
                    // and leaves startNum null.
                    for (int i = 0; i != cmdArgs.Length; i++)
                    {
                        switch (cmdArgs[i])
                        {
                            case "-source":
                                source = cmdArgs[++i];
                                break;
                            case "-startnumber":
                                startNum = Int32.Parse(cmdArgs[++i]);
                                break;
                            case "-range":
                                range = Int32.Parse(cmdArgs[++i]);
                                break;
                        }
                    }
                    // Only the constructor is called, and no form opens in batch mode.
                    new batchController(source, template, startNum, range);
                }
                catch(ArgumentException argEx)
                {
                    // In batch mode errors are written to the log instead of shown in a dialog,
                    // and the program then ends.
                    LogWriter.writeLog(argEx.Message + " (Please check that your file paths are accurate and that your range and startnumber values are correct.)");
                }
                catch (FormatException argEx)
                {
                    LogWriter.writeLog(argEx.Message + " (Please check that your file paths are accurate and that your range and startnumber values are correct.)");
                }
                catch (IndexOutOfRangeException argEx)
                {
                    LogWriter.writeLog(argEx.Message + "(Please check your range and startnumber values are correct)");
                }
                catch (Exception ex)
                {
                    // Any other error is both logged and written to the console.
                    LogWriter.writeLog(ex.Message);
                    Console.WriteLine(ex.Message);
                }
            }
            else
            {
                // With no batch arguments, the main form runs the message loop until it closes.
                Application.Run(new Form1(evalMonitor, LICENSE_PARAMETERS, LICENSE_FILE));
            }

        }
    }
}
