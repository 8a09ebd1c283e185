using System;
using System.Windows.Forms;

namespace MySSCOM
{
    public partial class SoftWareForm : Form
    {
        public SoftWareForm()
        {
            InitializeComponent();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Failure to open the default browser, such as no handler, is ignored.
                System.Diagnostics.Process.Start("http://www.vendor-forum.example");
            }
            catch
            {

            }
        }
    }
}
