using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuaroBex
{
    /// <summary>
    /// The settings of the selected panel, one row per circuit. Send writes them to the panel
    /// through the monitoring pass (send_data_flag).
    /// </summary>
    public partial class Setup_Form : Form
    {
        Form1 main_form;
        // How long Show_Progress_bar waits for the monitoring pass, in milliseconds.
        const int Progress_Timeout = 20000;

        public Setup_Form(Form1 form)
        {
            main_form = form;
            InitializeComponent();
        }

        /// <summary>
        /// Shows a small progress window and pumps messages until the monitoring pass has handled
        /// the raised request and set transfer_complete, or Progress_Timeout has passed. On a
        /// timeout it says so and withdraws the request, so it is not sent later.
        /// </summary>
        public void Show_Progress_bar()
        {
            Form progress_form = new Form();
            ProgressBar progressBar1 = new ProgressBar();
            progress_form.Text = "Talking to the panel, please wait";
            progress_form.FormBorderStyle = FormBorderStyle.FixedDialog;
            progress_form.ControlBox = false;
            progress_form.ShowInTaskbar = false;
            progress_form.StartPosition = FormStartPosition.CenterScreen;
            progress_form.ClientSize = new Size(320, 44);
            progressBar1.SetBounds(12, 12, 296, 20);
            progressBar1.Maximum = Progress_Timeout / 100;
            progress_form.Controls.Add(progressBar1);
            progress_form.Show();

            while (!Is_Request_Handled() && progressBar1.Value < progressBar1.Maximum)
            {
                main_form.PauseForMilliSeconds(100);
                progressBar1.Value++;
            }
            // A short pause lets the pass finish setting transfer_suceed after transfer_complete.
            progressBar1.Value = progressBar1.Maximum;
            main_form.PauseForMilliSeconds(100);
            progress_form.Dispose();

            if (!Is_Request_Handled())
            {
                Global_Variables.read_setpoint_settings = false;
                Global_Variables.Get_Alarm_Files_Flag = false;
                Global_Variables.Get_Mapping_Files_Flag = false;
                Global_Variables.send_data_flag = false;
                Global_Variables.Sync_systems_flag = false;
                MessageBox.Show("The panel did not answer.", "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        bool Is_Request_Handled()
        {
            return !Global_Variables.read_setpoint_settings && !Global_Variables.Get_Alarm_Files_Flag
                && !Global_Variables.Get_Mapping_Files_Flag && !Global_Variables.send_data_flag
                && !Global_Variables.Sync_systems_flag && Global_Variables.transfer_complete;
        }

        private void Setup_Form_Load(object sender, EventArgs e)
        {
            int p = main_form.selected_panel_index;
            this.Text = "Setup - " + main_form.Get_System_Name(p);
            for (int i = 0; i < main_form.Get_Num_Of_Loops(p); i++)
            {
                dataGridView1.Rows.Add(Global_Variables.Chan_Name[p, i], Global_Variables.Send_Spt[p, i],
                    Global_Variables.Default_Demand[p, i], Global_Variables.Proportional[p, i],
                    Global_Variables.Integral[p, i], Global_Variables.Derivative[p, i], Global_Variables.Deadband[p, i],
                    Global_Variables.Hi_Temp_Setpoint[p, i], Global_Variables.Lo_Temp_Setpoint[p, i],
                    Global_Variables.Hi_Load_Setpoint[p, i], Global_Variables.Lo_Load_Setpoint[p, i],
                    Global_Variables.GFI_Setpoint[p, i], Global_Variables.Is_Soft_Start_On[p, i],
                    Global_Variables.Is_PID_ON[p, i], Global_Variables.Is_Trip_On[p, i], Global_Variables.Is_Latch_On[p, i],
                    Global_Variables.Send_Is_Circuit_Disabled[p, i], Global_Variables.Is_panel_in_manual_to_send[p, i]);
                dataGridView1.Rows[i].HeaderCell.Value = Convert.ToString(i + 1);
            }
            Global_Variables.Change_made_and_not_applied = false;
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            Global_Variables.Change_made_and_not_applied = true;
        }

        // A tick in a check box counts as a change at once, not only when the cell is left.
        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentCell is DataGridViewCheckBoxCell)
                dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        // An emptied number cell counts as 0.
        int Cell_Value(DataGridViewRow row, int column)
        {
            return (row.Cells[column].Value as int?) ?? 0;
        }

        private void Sendbutton_Click(object sender, EventArgs e)
        {
            int p = main_form.selected_panel_index;
            dataGridView1.EndEdit();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                int i = row.Index;
                Global_Variables.Chan_Name[p, i] = Convert.ToString(row.Cells[0].Value);
                Global_Variables.Send_Spt[p, i] = Cell_Value(row, 1);
                Global_Variables.Default_Demand[p, i] = Cell_Value(row, 2);
                Global_Variables.Proportional[p, i] = Cell_Value(row, 3);
                Global_Variables.Integral[p, i] = Cell_Value(row, 4);
                Global_Variables.Derivative[p, i] = Cell_Value(row, 5);
                Global_Variables.Deadband[p, i] = Cell_Value(row, 6);
                Global_Variables.Hi_Temp_Setpoint[p, i] = Cell_Value(row, 7);
                Global_Variables.Lo_Temp_Setpoint[p, i] = Cell_Value(row, 8);
                Global_Variables.Hi_Load_Setpoint[p, i] = Cell_Value(row, 9);
                Global_Variables.Lo_Load_Setpoint[p, i] = Cell_Value(row, 10);
                Global_Variables.GFI_Setpoint[p, i] = Cell_Value(row, 11);
                Global_Variables.Is_Soft_Start_On[p, i] = Convert.ToBoolean(row.Cells[12].Value);
                Global_Variables.Is_PID_ON[p, i] = Convert.ToBoolean(row.Cells[13].Value);
                Global_Variables.Is_Trip_On[p, i] = Convert.ToBoolean(row.Cells[14].Value);
                Global_Variables.Is_Latch_On[p, i] = Convert.ToBoolean(row.Cells[15].Value);
                Global_Variables.Send_Is_Circuit_Disabled[p, i] = Convert.ToBoolean(row.Cells[16].Value);
                Global_Variables.Is_panel_in_manual_to_send[p, i] = Convert.ToBoolean(row.Cells[17].Value);
            }

            Global_Variables.transfer_complete = false;
            Global_Variables.send_data_flag = true;
            Show_Progress_bar();
            // When the panel did not answer, Show_Progress_bar has already said so.
            if (Global_Variables.transfer_complete)
            {
                if (Global_Variables.transfer_suceed)
                {
                    Global_Variables.Change_made_and_not_applied = false;
                    MessageBox.Show("The settings were sent to the panel.", "Transfer Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("The transfer failed: the panel did not take the settings.", "Transfer Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void Closebutton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Setup_Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Global_Variables.Change_made_and_not_applied)
            {
                DialogResult result = MessageBox.Show("Changes were made and not sent to the panel. Close anyway?", "Changes Not Sent", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                    e.Cancel = true;
            }
        }
    }
}
