/*
 * Lists every panel except the selected one with check boxes and keeps the panel index of each
 * line. On Sync it writes the ticked panels' indices and their count to Global_Variables, clears
 * transfer_complete and raises Sync_systems_flag for the monitoring pass. It then waits through a
 * Setup_Form's Show_Progress_bar and reports the outcome from transfer_complete and
 * transfer_suceed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuaroBex
{
    /// <summary>
    /// Lists the other panels with check boxes; Sync copies the selected panel's settings to the
    /// ticked ones through the monitoring pass (Sync_systems_flag).
    /// </summary>
    public partial class Sync_Form : Form
    {
        Form1 main_form;
        // The panel index of each line of checkedListBox1.
        List<int> panel_index = new List<int>();

        public Sync_Form(Form1 form)
        {
            main_form = form;
            InitializeComponent();
        }

        private void Sync_Form_Load(object sender, EventArgs e)
        {
            this.Text = "Sync " + main_form.Get_System_Name(main_form.selected_panel_index);
            for (int i = 0; i < main_form.Get_number_of_systems(); i++)
            {
                if (i != main_form.selected_panel_index)
                {
                    checkedListBox1.Items.Add(main_form.Get_System_Name(i));
                    panel_index.Add(i);
                }
            }
        }

        private void Syncbutton_Click(object sender, EventArgs e)
        {
            if (checkedListBox1.CheckedIndices.Count == 0)
            {
                MessageBox.Show("No panel is ticked, nothing was sent.", "Sync", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            for (int i = 0; i < checkedListBox1.CheckedIndices.Count; i++)
            {
                // Ticked lines fill the slots in list order from slot 0; the count set next says
                // how many slots were filled.
                Global_Variables.index_of_selected_system_to_sync[i] = panel_index[checkedListBox1.CheckedIndices[i]];
            }
            Global_Variables.num_of_systems_to_sync = checkedListBox1.CheckedIndices.Count;
            Global_Variables.transfer_complete = false;
            Global_Variables.Sync_systems_flag = true;

            // This Setup_Form is never shown, so its Load handler does not run; it only lends
            // Show_Progress_bar and is disposed afterwards.
            Setup_Form progress = new Setup_Form(main_form);
            progress.Show_Progress_bar();
            progress.Dispose();
            // When the panels did not answer, Show_Progress_bar has already said so.
            if (Global_Variables.transfer_complete)
            {
                if (Global_Variables.transfer_suceed)
                    MessageBox.Show("The settings were copied.", "Sync Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("The sync failed.", "Sync Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
