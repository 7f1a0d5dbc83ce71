/*
 * A user control that turns two radio buttons into one bindable boolean: true when
 * leftrightflowRadio is checked and false when rightleftflowRadio is. Setting the property checks
 * one button, and the two buttons sit in the same container, so the other becomes unchecked. The
 * CheckedChanged handlers write the value to a bound source through the "SelectedValue" binding.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VeldeVel
{
    // direction group to replace radio buttons

    public partial class directionGroup : UserControl
    {
        private bool selectedValue;

        public directionGroup()
        {
            InitializeComponent();
        }

        [Bindable(true)]
        public bool SelectedValue
        {
            get
            {
                // Only leftrightflowRadio is tested, so any state where it is unchecked reads as
                // false.
                if (leftrightflowRadio.Checked) { return true; }
                return false;
            }
            set
            {
                selectedValue = value;
                if (selectedValue)
                {
                    leftrightflowRadio.Checked = true;
                }
                else if (!selectedValue)
                {
                    rightleftflowRadio.Checked = true;
                }
            }
        }

        private void leftrightflowRadio_CheckedChanged(object sender, EventArgs e)
        {

            // Only the button that has just become checked writes, giving one write per switch.
            // This step is skipped when nothing is bound.
            if (this.DataBindings["SelectedValue"] != null && leftrightflowRadio.Checked)
            {
                this.DataBindings["SelectedValue"].WriteValue();
            }
        }

        private void rightleftflowRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.DataBindings["SelectedValue"] != null && rightleftflowRadio.Checked)
            {
                this.DataBindings["SelectedValue"].WriteValue();
            }
        }


    }
}
