using System;
using System.Reflection;
using System.Windows.Forms;

namespace smb3mi
{
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();

            // Name and version come from the attributes the build puts on this assembly.
            Assembly assembly = typeof(AboutBox).Assembly;
            this.lbl_name.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            this.lbl_version.Text = "Version " + assembly.GetName().Version.ToString();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
