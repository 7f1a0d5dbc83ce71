using System.Windows.Forms;

namespace VeldeVel
{
    public partial class Form1 : Form
    {
        public Form1(string evalMonitorKey, string licenseParameters, string licenseFile)
        {
        }
    }
}
