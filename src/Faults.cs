/*
 * Dialog that lists the active fault flags for each circuit of the panel selected in the main
 * form. The constructor fills the list once, so it is a snapshot that does not refresh while the
 * dialog is open.
 */
using System;
using System.Windows.Forms;

namespace QuaroBex
{
    public partial class Faults : Form
    {
        /// <summary>
        /// Main form that supplies the selected panel index, its loop count and its system name.
        /// </summary>
        Form1 main_form;

        public Faults(Form1 form)
        {
            main_form = form;
            InitializeComponent();
            // Must run after InitializeComponent, because it writes to label1 and listBox1.
            Show_Faults();
        }

        /// <summary>
        /// One line per circuit of the selected panel that has an active fault, naming each of its
        /// error flags, for example "Circuit #3: HI TEMP, GFI".
        /// </summary>
        void Show_Faults()
        {
            int s = main_form.selected_panel_index;
            // Circuits beyond 72 are never scanned, even if the panel reports more.
            int loops = Math.Min(main_form.Get_Num_Of_Loops(s), 72);

            label1.Text = main_form.Get_System_Name(s);
            for (int c = 0; c < loops; c++)
            {
                string str = "";
                if (Global_Variables.Hi_Temp_Error[s, c]) str += ", HI TEMP";
                if (Global_Variables.Lo_Temp_Error[s, c]) str += ", LO TEMP";
                if (Global_Variables.Hi_Load_Error[s, c]) str += ", HI CURRENT";
                if (Global_Variables.Lo_Load_Error[s, c]) str += ", LO CURRENT";
                if (Global_Variables.GFI_Error[s, c]) str += ", GFI";
                if (Global_Variables.Sensor_Error[s, c]) str += ", SENSOR";
                if (Global_Variables.COMM_Error[s, c]) str += ", COMM";
                if (str != "")
                {
                    // Substring(2) drops the leading ", " added by the first flag, so ", HI TEMP,
                    // GFI" becomes "HI TEMP, GFI".
                    listBox1.Items.Add("Circuit #" + Convert.ToString(c + 1) + ": " + str.Substring(2));
                }
            }
            // This also covers a panel that reports zero loops.
            if (listBox1.Items.Count == 0)
            {
                listBox1.Items.Add("No active faults");
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
