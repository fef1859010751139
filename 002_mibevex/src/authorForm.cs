using System;
using System.Windows.Forms;

namespace mibevex
{
    public partial class authorForm : System.Windows.Forms.Form
    {
        public authorForm()
            : base()
        {
            InitializeComponent();
        }

        // Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // components is never assigned here, so this stays null unless the designer adds
            // components.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void authorPictureBox_Click(System.Object sender, System.EventArgs e)
        {
            // Closing ends ShowDialog in the caller, which disposes the form.
            Close();
        }
    }
}
