using System;
using System.Windows.Forms;

namespace QuaroBex
{
    public partial class Form3 : Form
    {
        Form1 main_form;

        public Form3(Form1 form)
        {
            InitializeComponent();
            main_form = form;
        }

        private void OKbutton_Click(object sender, EventArgs e)
        {
            string code = textBox1.Text;
            string role = "none";
            // The codes come from app_setup.txt and may be empty there, so an empty entry never
            // matches one of them.
            if (code != "")
            {
                if (code == Global_Variables.level3_code)
                    role = "manager";
                else if (code == Global_Variables.level2_code)
                    role = "supervisor";
                else if (code == Global_Variables.level1_code)
                    role = "engineer";
                else if (code == Global_Variables.level0_code)
                    role = "factory_crew";
            }
            if (role == "none")
            {
                // logged_as keeps its value and the form stays open for another try.
                MessageBox.Show("Wrong code, please try again.", "Password incorrect", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                textBox1.Text = "";
                textBox1.Focus();
                return;
            }
            main_form.logged_as = role;
            MessageBox.Show("Logged in as " + role, "Password correct", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
