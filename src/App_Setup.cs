/*
 * Edits the application settings held in Global_Variables. The constructor copies every setting
 * into its control, and Savebutton_Click parses the report interval, copies all controls back,
 * asks the main form to save, then closes with OK. The globals are written only in that click
 * handler, so closing the dialog any other way leaves them as they were.
 */
using System;
using System.Windows.Forms;

namespace QuaroBex
{
    public partial class App_Setup : Form
    {
        /// <summary>
        /// Main form passed in by the caller, kept so that Savebutton_Click can call its
        /// Save_App_Setup.
        /// </summary>
        Form1 main_form;

        public App_Setup(Form1 form)
        {
            // Must run before the assignments below, because it creates the controls they fill.
            InitializeComponent();
            main_form = form;
            panel_visible_checkBox.Checked = Global_Variables.panel_visible;
            connect_on_startup_checkBox.Checked = Global_Variables.connect_on_startup;
            send_report_checkBox.Checked = Global_Variables.send_report;
            send_report_to_textBox.Text = Global_Variables.send_report_to;
            // The interval is an int and is shown as its decimal text, e.g. 24 becomes "24".
            send_report_every_textBox.Text = System.Convert.ToString(Global_Variables.send_report_every);
            level3_code_textBox.Text = Global_Variables.level3_code;
            level2_code_textBox.Text = Global_Variables.level2_code;
            level1_code_textBox.Text = Global_Variables.level1_code;
            level0_code_textBox.Text = Global_Variables.level0_code;
            use_audible_sound_checkBox.Checked = Global_Variables.use_audible_sound;
            send_email_checkBox.Checked = Global_Variables.send_email;
            send_email_to_textBox.Text = Global_Variables.send_email_to;
            send_email_when_GFI_checkBox.Checked = Global_Variables.send_email_when_GFI;
            send_email_when_HI_TEMP_checkBox.Checked = Global_Variables.send_email_when_HI_TEMP;
            send_email_when_LO_TEMP_checkBox.Checked = Global_Variables.send_email_when_LO_TEMP;
            send_email_when_HI_CURRENT_checkBox.Checked = Global_Variables.send_email_when_HI_CURRENT;
            send_email_when_LO_CURRENT_checkBox.Checked = Global_Variables.send_email_when_LO_CURRENT;
            send_email_when_SENSOR_checkBox.Checked = Global_Variables.send_email_when_SENSOR;
            send_email_when_COM_ERROR_checkBox.Checked = Global_Variables.send_email_when_COM_ERROR;
        }

        private void Savebutton_Click(object sender, EventArgs e)
        {
            // Convert.ToInt16 throws FormatException for text such as "1.5", "" or "abc", and
            // OverflowException outside -32768..32767, e.g. "40000"; both go to the catch. A value
            // such as "-3" passes.
            int every;
            // Read_App_Setup reads the interval with Convert.ToInt16, so the same range is asked here.
            try
            {
                every = System.Convert.ToInt16(send_report_every_textBox.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("The report interval must be a whole number of hours.", "App Setup", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // This return comes before any global is assigned, so a bad interval changes no
                // setting and the dialog stays open.
                return;
            }
            Global_Variables.panel_visible = panel_visible_checkBox.Checked;
            Global_Variables.connect_on_startup = connect_on_startup_checkBox.Checked;
            Global_Variables.send_report = send_report_checkBox.Checked;
            Global_Variables.send_report_to = send_report_to_textBox.Text;
            Global_Variables.send_report_every = every;
            Global_Variables.level3_code = level3_code_textBox.Text;
            Global_Variables.level2_code = level2_code_textBox.Text;
            Global_Variables.level1_code = level1_code_textBox.Text;
            Global_Variables.level0_code = level0_code_textBox.Text;
            Global_Variables.use_audible_sound = use_audible_sound_checkBox.Checked;
            Global_Variables.send_email = send_email_checkBox.Checked;
            Global_Variables.send_email_to = send_email_to_textBox.Text;
            Global_Variables.send_email_when_GFI = send_email_when_GFI_checkBox.Checked;
            Global_Variables.send_email_when_HI_TEMP = send_email_when_HI_TEMP_checkBox.Checked;
            Global_Variables.send_email_when_LO_TEMP = send_email_when_LO_TEMP_checkBox.Checked;
            Global_Variables.send_email_when_HI_CURRENT = send_email_when_HI_CURRENT_checkBox.Checked;
            Global_Variables.send_email_when_LO_CURRENT = send_email_when_LO_CURRENT_checkBox.Checked;
            Global_Variables.send_email_when_SENSOR = send_email_when_SENSOR_checkBox.Checked;
            Global_Variables.send_email_when_COM_ERROR = send_email_when_COM_ERROR_checkBox.Checked;
            // Called only after every global above holds its new value.
            main_form.Save_App_Setup();
            // A caller using ShowDialog sees OK only when the save has gone through.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
