/*
 * A user control that groups three radio buttons into one bindable integer: 1 for
 * collatedsetRadio, 2 for multiplesetsRadio and 3 for uncollatedsetRadio. The getter reads the
 * choice back from whichever button is checked, and the setter checks the matching button. Each
 * button's CheckedChanged handler pushes the new value to a bound data source through the
 * "SelectedValue" binding, so edits flow from the buttons to the source without waiting for
 * validation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VeldeVel
{
    // Collation group to replace radio buttons
    public partial class collationGroup : UserControl
    {
        private int selectedValue;

        public collationGroup()
        {
            InitializeComponent();
        }

        [Bindable(true)]
        public int SelectedValue
        {
            get
            {
                // Buttons are tested in a fixed order, and 1 is also the fallback when none is
                // checked.
                if (collatedsetRadio.Checked){ return 1; }
                else if (multiplesetsRadio.Checked){ return 2; }
                else if (uncollatedsetRadio.Checked){ return 3; }
                return 1;
            }
            set
            {
                selectedValue = value;
                // A value outside 1 to 3 matches no case and changes no button, so the getter
                // keeps returning the earlier choice; setting 7 after choosing 2 still reads back
                // 2.
                switch (selectedValue)
                {
                    case 1:
                        collatedsetRadio.Checked = true;
                        break;
                    case 2:
                        multiplesetsRadio.Checked = true;
                        break;
                    case 3:
                        uncollatedsetRadio.Checked = true;
                        break;
                }
            }
        }

        private void multiplesetsRadio_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both the button losing its check and the one gaining it, so
            // testing Checked makes only the newly chosen button write. The indexer gives null
            // when SelectedValue is not bound.
            if (this.DataBindings["SelectedValue"] != null && multiplesetsRadio.Checked)
            {
                this.DataBindings["SelectedValue"].WriteValue();
            }
        }

        private void collatedsetRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.DataBindings["SelectedValue"] != null && collatedsetRadio.Checked)
            {
                this.DataBindings["SelectedValue"].WriteValue();
            }
        }

        private void uncollatedsetRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.DataBindings["SelectedValue"] != null && uncollatedsetRadio.Checked)
            {
                this.DataBindings["SelectedValue"].WriteValue();
            }
        }
    }
}
