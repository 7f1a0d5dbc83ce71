/*
 * Any assignment to Text stores the unit string from settings instead of the assigned value.
 */
using System.Windows.Forms;

namespace VeldeVel
{
    class unitLabel : Label
    {
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set { base.Text = unitText; }
        }

        private string unitText = Properties.Settings.Default.unitstring;
    }
}
