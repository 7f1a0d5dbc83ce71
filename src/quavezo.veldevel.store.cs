/*
 * Opens the order page in the default handler, with a status built from two states: whether a
 * license object exists, and whether the trial has expired or is invalid.
 */
using System.Diagnostics;
using VeldeVel.Infralution.Licensing;

namespace VeldeVel
{
    static class store
    {
        public static void redirectToStore(EvaluationMonitor monitor, EncryptedLicense lic)
        {
            string licenseState = "ul";
            if (lic != null)
            {
                licenseState = "l";
            }

            string expireState = "t";
            // monitor must not be null; 30 days still counts as a running trial, and day 31
            // switches it to x.
            if (monitor.DaysInUse > 30 || monitor.Invalid == true)
                expireState = "x";

            Process.Start("https://www.ticketshop.example/orderserial.aspx?status=" + expireState + "_" + licenseState);

        }
    }
}
