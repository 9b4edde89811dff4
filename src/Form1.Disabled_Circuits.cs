/*
 * For the selected panel, flags every circuit at or above the panel's loop count as disabled, then
 * redraws the six circuit slots on the current page from those flags. Each slot is shown by its
 * own fixed set of controls. A disabled slot hides its readouts and shows a red " Circuit
 * Disabled" caption, and an enabled slot shows them again with a blue "Process Temperature"
 * caption. The state it reads and writes is Global_Variables.Is_Circuit_Disabled, indexed by
 * selected_panel_index, and Global_Variables.Starting_Page_Index, which picks the six circuits on
 * screen. The flagging pass runs before the redraw, so unused circuits on the page are drawn as
 * disabled in the same call.
 */
using System.Drawing;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Timers;
using MySqlX.XDevAPI;
using Microsoft.VisualBasic;



namespace QuaroBex
{
    public partial class Form1 : Form
    {
        

        //---------------------

        //general panel funcitons!




        public void check_if_circuit_is_disabled()
        {

            //this disables the unused controls (so they can't be accessed)
            for (int i = Get_Num_Of_Loops(selected_panel_index); i < 72; i++)
            {
                // Example: if Get_Num_Of_Loops returns 10, indices 10 through 71 are flagged and 0
                // through 9 are left alone. A count of 72 or more flags nothing. This pass only
                // ever sets flags to true and never clears them, so a circuit flagged earlier
                // stays disabled unless other code resets it.
                Global_Variables.Is_Circuit_Disabled[selected_panel_index, i] = true;
            }




            // Each page shows six circuits. Slot j maps to absolute circuit Starting_Page_Index *
            // 6 + j, so page 1 covers circuits 6 to 11. That index must fall inside the array's
            // second dimension.
            for (int j = 0; j < 6; j++)
            {
                // The switch ties each slot number to its own hard-coded controls. The logic in
                // every case is the same: read one flag, then hide or show that slot's controls.
                switch (j)
                {
                    // Slot 0 uses label48, Templabel1 as the caption and progressBar1, plus its
                    // value, setpoint, load and mode labels.
                    case 0:


                        // With the loop-count example above and page 1, slots 4 and 5 (circuits 10
                        // and 11) take the disabled branch, and slots 0 to 3 take the enabled
                        // branch unless they were flagged before.
                        if (Global_Variables.Is_Circuit_Disabled[selected_panel_index, Global_Variables.Starting_Page_Index * 6 + j] == true)
                        {

                            // Disabled branch: the caption label stays visible and is reused to
                            // carry the disabled message. Every other control of the slot, eight
                            // of them including the progress bar, is hidden.
                            SafeInvoke(label48, () => label48.Visible = false);
                            // The caption text and colour are changed in separate calls. Both must
                            // be restored in the else branch, or a re-enabled slot would keep the
                            // red disabled message.
                            SafeInvoke(Templabel1, () => Templabel1.Text = " Circuit Disabled");
                            SafeInvoke(Templabel1, () => Templabel1.ForeColor = Color.Red);
                            SafeInvoke(TempValLabel1, () => TempValLabel1.Visible = false);
                            SafeInvoke(Setpointlabel, () => Setpointlabel.Visible = false);
                            SafeInvoke(label54, () => label54.Visible = false);
                            SafeInvoke(Load1, () => Load1.Visible = false);
                            SafeInvoke(progressBar1, () => progressBar1.Visible = false);
                            SafeInvoke(label2, () => label2.Visible = false);
                            SafeInvoke(Modelabel1, () => Modelabel1.Visible = false);


                        }
                        else
                        {

                            // Enabled branch: it mirrors the disabled branch control for control.
                            // Because the same slot controls serve every page, anything hidden
                            // there must be shown again here when the page moves to enabled
                            // circuits.
                            SafeInvoke(label48, () => label48.Visible = true);
                            // This restores the caption text replaced above.
                            SafeInvoke(Templabel1, () => Templabel1.Text = "Process Temperature");
                            // Only slot 0 also sets its caption visible. The other slots change
                            // only the caption's text and colour.
                            SafeInvoke(Templabel1, () => Templabel1.Visible = true);
                            SafeInvoke(Templabel1, () => Templabel1.ForeColor = Color.DodgerBlue);
                            SafeInvoke(TempValLabel1, () => TempValLabel1.Visible = true);
                            SafeInvoke(Setpointlabel, () => Setpointlabel.Visible = true);
                            SafeInvoke(label54, () => label54.Visible = true);
                            SafeInvoke(Load1, () => Load1.Visible = true);
                            SafeInvoke(progressBar1, () => progressBar1.Visible = true);
                            SafeInvoke(label2, () => label2.Visible = true);
                            SafeInvoke(Modelabel1, () => Modelabel1.Visible = true);

                        }

                        break;





                    // Slot 1 uses label49, label9 as the caption and progressBar2.
                    case 1:
                        // This is the same flag lookup as slot 0, offset by one within the page.
                        if (Global_Variables.Is_Circuit_Disabled[selected_panel_index, Global_Variables.Starting_Page_Index * 6 + j] == true)
                        {
                            // Same pattern as slot 0: label9 carries the disabled message, and the
                            // other eight controls are hidden.
                            SafeInvoke(label49, () => label49.Visible = false);
                            SafeInvoke(label9, () => label9.Text = " Circuit Disabled");
                            SafeInvoke(label9, () => label9.ForeColor = Color.Red);
                            SafeInvoke(label8, () => label8.Visible = false);
                            SafeInvoke(label7, () => label7.Visible = false);
                            SafeInvoke(label6, () => label6.Visible = false);
                            SafeInvoke(label4, () => label4.Visible = false);
                            SafeInvoke(progressBar2, () => progressBar2.Visible = false);
                            SafeInvoke(label3, () => label3.Visible = false);
                            SafeInvoke(label5, () => label5.Visible = false);
                        }
                        else
                        {
                            // This reverses every change of the disabled branch for slot 1,
                            // including the caption text and colour.
                            SafeInvoke(label49, () => label49.Visible = true);
                            SafeInvoke(label9, () => label9.Text = "Process Temperature");
                            SafeInvoke(label9, () => label9.ForeColor = Color.DodgerBlue);
                            SafeInvoke(label8, () => label8.Visible = true);
                            SafeInvoke(label7, () => label7.Visible = true);
                            SafeInvoke(label6, () => label6.Visible = true);
                            SafeInvoke(label4, () => label4.Visible = true);
                            SafeInvoke(progressBar2, () => progressBar2.Visible = true);
                            SafeInvoke(label3, () => label3.Visible = true);
                            SafeInvoke(label5, () => label5.Visible = true);
                        }
                        break;






                    // Slot 2 uses label50, label18 as the caption and progressBar3.
                    case 2:

                        // The flag is at page offset 2. On page 0 this is circuit 2, and on page 1
                        // it is circuit 8.
                        if (Global_Variables.Is_Circuit_Disabled[selected_panel_index, Global_Variables.Starting_Page_Index * 6 + j] == true)
                        {
                            // label18 keeps the message, and the eight readout controls are
                            // hidden.
                            SafeInvoke(label50, () => label50.Visible = false);
                            SafeInvoke(label18, () => label18.Text = " Circuit Disabled");
                            SafeInvoke(label18, () => label18.ForeColor = Color.Red);
                            SafeInvoke(label17, () => label17.Visible = false);
                            SafeInvoke(label16, () => label16.Visible = false);
                            SafeInvoke(label15, () => label15.Visible = false);
                            SafeInvoke(label13, () => label13.Visible = false);
                            SafeInvoke(progressBar3, () => progressBar3.Visible = false);
                            SafeInvoke(label12, () => label12.Visible = false);
                            SafeInvoke(label14, () => label14.Visible = false);
                        }
                        else
                        {
                            // This restores slot 2 to its normal readout layout.
                            SafeInvoke(label50, () => label50.Visible = true);
                            SafeInvoke(label18, () => label18.Text = "Process Temperature");
                            SafeInvoke(label18, () => label18.ForeColor = Color.DodgerBlue);
                            SafeInvoke(label17, () => label17.Visible = true);
                            SafeInvoke(label16, () => label16.Visible = true);
                            SafeInvoke(label15, () => label15.Visible = true);
                            SafeInvoke(label13, () => label13.Visible = true);
                            SafeInvoke(progressBar3, () => progressBar3.Visible = true);
                            SafeInvoke(label12, () => label12.Visible = true);
                            SafeInvoke(label14, () => label14.Visible = true);
                        }
                        break;






                    // Slot 3 uses label51, label27 as the caption and progressBar4.
                    case 3:
                        // The flag is at page offset 3.
                        if (Global_Variables.Is_Circuit_Disabled[selected_panel_index, Global_Variables.Starting_Page_Index * 6 + j] == true)
                        {
                            // label27 shows the disabled message, and the rest of slot 3 is
                            // hidden.
                            SafeInvoke(label51, () => label51.Visible = false);
                            SafeInvoke(label27, () => label27.Text = " Circuit Disabled");
                            SafeInvoke(label27, () => label27.ForeColor = Color.Red);
                            SafeInvoke(label26, () => label26.Visible = false);
                            SafeInvoke(label25, () => label25.Visible = false);
                            SafeInvoke(label24, () => label24.Visible = false);
                            SafeInvoke(label22, () => label22.Visible = false);
                            SafeInvoke(progressBar4, () => progressBar4.Visible = false);
                            SafeInvoke(label21, () => label21.Visible = false);
                            SafeInvoke(label23, () => label23.Visible = false);
                        }
                        else
                        {
                            // Every slot-3 control is shown again, and the caption returns to
                            // blue.
                            SafeInvoke(label51, () => label51.Visible = true);
                            SafeInvoke(label27, () => label27.Text = "Process Temperature");
                            SafeInvoke(label27, () => label27.ForeColor = Color.DodgerBlue);
                            SafeInvoke(label26, () => label26.Visible = true);
                            SafeInvoke(label25, () => label25.Visible = true);
                            SafeInvoke(label24, () => label24.Visible = true);
                            SafeInvoke(label22, () => label22.Visible = true);
                            SafeInvoke(progressBar4, () => progressBar4.Visible = true);
                            SafeInvoke(label21, () => label21.Visible = true);
                            SafeInvoke(label23, () => label23.Visible = true);
                        }
                        break;





                    // Slot 4 uses label53, not label52, together with label36 as the caption and
                    // progressBar5.
                    case 4:

                        // The flag is at page offset 4.
                        if (Global_Variables.Is_Circuit_Disabled[selected_panel_index, Global_Variables.Starting_Page_Index * 6 + j] == true)
                        {
                            // label36 shows the disabled message, and the rest of slot 4 is
                            // hidden.
                            SafeInvoke(label53, () => label53.Visible = false);
                            SafeInvoke(label36, () => label36.Text = " Circuit Disabled");
                            SafeInvoke(label36, () => label36.ForeColor = Color.Red);
                            SafeInvoke(label35, () => label35.Visible = false);
                            SafeInvoke(label34, () => label34.Visible = false);
                            SafeInvoke(label33, () => label33.Visible = false);
                            SafeInvoke(label31, () => label31.Visible = false);
                            SafeInvoke(progressBar5, () => progressBar5.Visible = false);
                            SafeInvoke(label30, () => label30.Visible = false);
                            SafeInvoke(label32, () => label32.Visible = false);
                        }
                        else
                        {
                            // This restores slot 4's readouts and caption.
                            SafeInvoke(label53, () => label53.Visible = true);
                            SafeInvoke(label36, () => label36.Text = "Process Temperature");
                            SafeInvoke(label36, () => label36.ForeColor = Color.DodgerBlue);
                            SafeInvoke(label35, () => label35.Visible = true);
                            SafeInvoke(label34, () => label34.Visible = true);
                            SafeInvoke(label33, () => label33.Visible = true);
                            SafeInvoke(label31, () => label31.Visible = true);
                            SafeInvoke(progressBar5, () => progressBar5.Visible = true);
                            SafeInvoke(label30, () => label30.Visible = true);
                            SafeInvoke(label32, () => label32.Visible = true);
                        }
                        break;








                    // Slot 5 uses label52, label45 as the caption and progressBar6. It is the last
                    // slot, so the loop ends after this case.
                    case 5:

                        // The flag is at page offset 5, the highest circuit index on the page. On
                        // page 11 that is circuit 71, the top index the flagging loop writes.
                        if (Global_Variables.Is_Circuit_Disabled[selected_panel_index, Global_Variables.Starting_Page_Index * 6 + j] == true)
                        {
                            // label45 shows the disabled message, and the rest of slot 5 is
                            // hidden.
                            SafeInvoke(label52, () => label52.Visible = false);
                            SafeInvoke(label45, () => label45.Text = " Circuit Disabled");
                            SafeInvoke(label45, () => label45.ForeColor = Color.Red);
                            SafeInvoke(label44, () => label44.Visible = false);
                            SafeInvoke(label43, () => label43.Visible = false);
                            SafeInvoke(label42, () => label42.Visible = false);
                            SafeInvoke(label40, () => label40.Visible = false);
                            SafeInvoke(progressBar6, () => progressBar6.Visible = false);
                            SafeInvoke(label39, () => label39.Visible = false);
                            SafeInvoke(label41, () => label41.Visible = false);
                        }
                        else
                        {
                            // This restores slot 5 to the normal readout display.
                            SafeInvoke(label52, () => label52.Visible = true);
                            SafeInvoke(label45, () => label45.Text = "Process Temperature");
                            SafeInvoke(label45, () => label45.ForeColor = Color.DodgerBlue);
                            SafeInvoke(label44, () => label44.Visible = true);
                            SafeInvoke(label43, () => label43.Visible = true);
                            SafeInvoke(label42, () => label42.Visible = true);
                            SafeInvoke(label40, () => label40.Visible = true);
                            SafeInvoke(progressBar6, () => progressBar6.Visible = true);
                            SafeInvoke(label39, () => label39.Visible = true);
                            SafeInvoke(label41, () => label41.Visible = true);
                        }
                        break;


                }



            }



        }






    }
}
