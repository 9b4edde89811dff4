using System;
using System.IO;
using System.Windows.Forms;

namespace QuaroBex
{
    public partial class Log_Form : Form
    {
        Form1 main_form;

        public Log_Form(Form1 form)
        {
            main_form = form;
            InitializeComponent();
            Show_Log();
        }

        /// <summary>
        /// Shows the selected panel's alarm log (Save_Alarm_To_Log) and, for a Proface panel, the
        /// Alarms.dat fetched from it. A file that is not there shows as empty.
        /// </summary>
        void Show_Log()
        {
            int s = main_form.selected_panel_index;

            label1.Text = main_form.Get_System_Name(s);
            textBox1.Text = Read_File("c:\\iTRACE\\Log\\Alarm_Log_" + Convert.ToString(s) + ".txt");
            if (main_form.Get_Device_Type(s) == (int)Device_Types.Proface)
            {
                textBox1.Text += Read_File("c:\\iTRACE\\" + Transferring_Files_Table.Alarms + ".dat");
            }
        }

        string Read_File(string path)
        {
            if (File.Exists(path))
            {
                return File.ReadAllText(path);
            }
            return "";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
