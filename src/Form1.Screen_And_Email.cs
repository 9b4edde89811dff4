/*
 * Pushes live readings for one selected panel into the form's labels and progress bars, recolours
 * the site tree to reflect alarm and connection state, and sends alert and report e-mails over
 * SMTP. Every control write goes through SafeInvoke or SafeInvoke2, so these methods can be called
 * from a thread other than the one that owns the controls. Update_screen reads the six-element
 * display arrays Current_Disp, Temp_Disp, Stp_Disp and Demand_Disp, which hold the six channels of
 * the page chosen by Global_Variables.Starting_Page_Index. check_alarms and Send_Report_Email both
 * walk every system and circuit over the shared Global_Variables error flags: check_alarms turns
 * them into tree colours and keeps per-panel previous-state arrays between calls, while
 * Send_Report_Email turns them into a text table.
 */
using System;
using System.IO.Ports; 
using System.Drawing;
using System.Windows.Forms;
using MySample;
using System.Net.Mail;
using System.Net.Sockets;

namespace QuaroBex
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Refreshes the six visible channel slots of the selected panel, in order: current bars
        /// and ampere labels, then channel names, then temperature and setpoint labels with the
        /// panel's unit, then each slot's mode and demand text. Slot k of the display arrays always
        /// maps to the same set of controls, whatever page is shown.
        /// </summary>
        public void Update_screen()
        
        {
           float  current;


            // A progress bar gets the reading divided by 10 and cast to int, so a Current_Disp
            // value of 125 sets the bar to 12. The bar's Maximum must cover the largest expected
            // reading divided by 10, or the Value setter throws.
            SafeInvoke(progressBar1, new Action(() => progressBar1.Value = (int)(Current_Disp[0] / 10)));
            SafeInvoke(progressBar2, new Action(() => progressBar2.Value = (int)(Current_Disp[1] / 10)));
            SafeInvoke(progressBar3, new Action(() => progressBar3.Value = (int)(Current_Disp[2] / 10)));
            SafeInvoke(progressBar4, new Action(() => progressBar4.Value = (int)(Current_Disp[3] / 10)));
            SafeInvoke(progressBar5, new Action(() => progressBar5.Value = (int)(Current_Disp[4] / 10)));
            SafeInvoke(progressBar6, new Action(() => progressBar6.Value = (int)(Current_Disp[5] / 10)));
            // The label uses the same reading divided by 10.0 with one decimal place, so 125
            // becomes "12.5 Amp" while the bar above shows 12.
            current = Current_Disp[0] / 10.0f;
            String C = current.ToString("0.0");
            SafeInvoke(label2, new Action(() => label2.Text = C + " Amp"));
            current = Current_Disp[1] / 10.0f;
            C = current.ToString("0.0");
            SafeInvoke(label3, new Action(() => label3.Text = C + " Amp"));
            current = Current_Disp[2] / 10.0f;
            C = current.ToString("0.0");
            SafeInvoke(label12, new Action(() => label12.Text = C + " Amp"));
            current = Current_Disp[3] / 10.0f;
            C = current.ToString("0.0");
            SafeInvoke(label21, new Action(() => label21.Text = C + " Amp"));
            current = Current_Disp[4] / 10.0f;
            C = current.ToString("0.0");
            SafeInvoke(label30, new Action(() => label30.Text = C + " Amp"));
            current = Current_Disp[5] / 10.0f;
            C = current.ToString("0.0");
            SafeInvoke(label39, new Action(() => label39.Text = C + " Amp"));
            // Channel names are shown only while the selected panel is connected; otherwise the
            // name labels keep whatever text they had before.
            if (Is_Panel_Connected[selected_panel_index])
            {
                // Chan_Name is indexed by panel and by absolute channel number, which is the page
                // index times six plus the slot. For example, page 2 shows channels 12 to 17, with
                // slot 0 showing channel 12.
                SafeInvoke(name1, new Action(() => name1.Text = Global_Variables.Chan_Name[selected_panel_index, Global_Variables.Starting_Page_Index * 6]));
                SafeInvoke(label10, new Action(() => label10.Text = Global_Variables.Chan_Name[selected_panel_index, Global_Variables.Starting_Page_Index * 6 + 1]));
                SafeInvoke(label19, new Action(() => label19.Text = Global_Variables.Chan_Name[selected_panel_index, Global_Variables.Starting_Page_Index * 6 + 2]));
                SafeInvoke(label28, new Action(() => label28.Text = Global_Variables.Chan_Name[selected_panel_index, Global_Variables.Starting_Page_Index * 6 + 3]));
                SafeInvoke(label37, new Action(() => label37.Text = Global_Variables.Chan_Name[selected_panel_index, Global_Variables.Starting_Page_Index * 6 + 4]));
                SafeInvoke(label46, new Action(() => label46.Text = Global_Variables.Chan_Name[selected_panel_index, Global_Variables.Starting_Page_Index * 6 + 5]));
            }


            // The unit suffix is chosen per panel from Is_Unit_F. The numbers are printed exactly
            // as stored in Temp_Disp and Stp_Disp; no conversion happens here.
            if (Global_Variables.Is_Unit_F[selected_panel_index])
            {
                SafeInvoke(TempValLabel1, new Action(() => TempValLabel1.Text = Convert.ToString(Temp_Disp[0]) + "  °F"));
                SafeInvoke(label8, new Action(() => label8.Text = Convert.ToString(Temp_Disp[1]) + "  °F"));
                SafeInvoke(label17, new Action(() => label17.Text = Convert.ToString(Temp_Disp[2]) + "  °F"));
                SafeInvoke(label26, new Action(() => label26.Text = Convert.ToString(Temp_Disp[3]) + "  °F"));
                SafeInvoke(label35, new Action(() => label35.Text = Convert.ToString(Temp_Disp[4]) + "  °F"));
                SafeInvoke(label44, new Action(() => label44.Text = Convert.ToString(Temp_Disp[5]) + "  °F"));
                // The second group of six labels shows setpoints from Stp_Disp in the same slot
                // order as the measured temperatures above.
                SafeInvoke(label54, new Action(() => label54.Text = Convert.ToString(Stp_Disp[0]) + "  °F"));
                SafeInvoke(label6, new Action(() => label6.Text = Convert.ToString(Stp_Disp[1]) + "  °F"));
                SafeInvoke(label15, new Action(() => label15.Text = Convert.ToString(Stp_Disp[2]) + "  °F"));
                SafeInvoke(label24, new Action(() => label24.Text = Convert.ToString(Stp_Disp[3]) + "  °F"));
                SafeInvoke(label33, new Action(() => label33.Text = Convert.ToString(Stp_Disp[4]) + "  °F"));
                SafeInvoke(label42, new Action(() => label42.Text = Convert.ToString(Stp_Disp[5]) + "  °F"));
            }
            else
            {
                SafeInvoke(TempValLabel1, new Action(() => TempValLabel1.Text = Convert.ToString(Temp_Disp[0]) + "  °C"));
                SafeInvoke(label8, new Action(() => label8.Text = Convert.ToString(Temp_Disp[1]) + "  °C"));
                SafeInvoke(label17, new Action(() => label17.Text = Convert.ToString(Temp_Disp[2]) + "  °C"));
                SafeInvoke(label26, new Action(() => label26.Text = Convert.ToString(Temp_Disp[3]) + "  °C"));
                SafeInvoke(label35, new Action(() => label35.Text = Convert.ToString(Temp_Disp[4]) + "  °C"));
                SafeInvoke(label44, new Action(() => label44.Text = Convert.ToString(Temp_Disp[5]) + "  °C"));
                SafeInvoke(label54, new Action(() => label54.Text = Convert.ToString(Stp_Disp[0]) + "  °C"));
                SafeInvoke(label6, new Action(() => label6.Text = Convert.ToString(Stp_Disp[1]) + "  °C"));
                SafeInvoke(label15, new Action(() => label15.Text = Convert.ToString(Stp_Disp[2]) + "  °C"));
                SafeInvoke(label24, new Action(() => label24.Text = Convert.ToString(Stp_Disp[3]) + "  °C"));
                SafeInvoke(label33, new Action(() => label33.Text = Convert.ToString(Stp_Disp[4]) + "  °C"));
                SafeInvoke(label42, new Action(() => label42.Text = Convert.ToString(Stp_Disp[5]) + "  °C"));
            }
            // Each of the six slots picks its mode text from Is_panel_in_manual at that slot's
            // absolute channel number. The switch maps the slot to its own label, because the
            // labels are separate fields and not an array.
            for (int i = 0; i < 6; i++)
            {
                if (Global_Variables.Is_panel_in_manual[selected_panel_index, 6 * Global_Variables.Starting_Page_Index + i])

                {
                    switch (i)
                    {
                        case 0:
                            // The manual text shows the demand value from Demand_Disp followed by
                            // a percent sign, for example "Manual Mode, 40  %".
                            SafeInvoke(Modelabel1, new Action(() => Modelabel1.Text = "Manual Mode, " + Convert.ToString(Demand_Disp[0]) + "  %"));

                            break;
                        case 1:
                            SafeInvoke(label5, new Action(() => label5.Text = "Manual Mode, " + Convert.ToString(Demand_Disp[1]) + "  %"));


                            break;
                        case 2:
                            SafeInvoke(label14, new Action(() => label14.Text = "Manual Mode, " + Convert.ToString(Demand_Disp[2]) + "  %"));

                            break;
                        case 3:
                            SafeInvoke(label23, new Action(() => label23.Text = "Manual Mode, " + Convert.ToString(Demand_Disp[3]) + "  %"));

                            break;
                        case 4:
                            SafeInvoke(label32, new Action(() => label32.Text = "Manual Mode, " + Convert.ToString(Demand_Disp[4]) + "  %"));

                            break;
                        case 5:
                            SafeInvoke(label41, new Action(() => label41.Text = "Manual Mode, " + Convert.ToString(Demand_Disp[5]) + "  %"));

                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    switch (i)
                    {
                        case 0:
                            // The auto text uses the same demand value and label as the manual
                            // case; only the leading words differ.
                            SafeInvoke(Modelabel1, new Action(() => Modelabel1.Text = "Auto  Mode, " + Convert.ToString(Demand_Disp[0]) + "  %"));

                            break;
                        case 1:
                            SafeInvoke(label5, new Action(() => label5.Text = "Auto  Mode, " + Convert.ToString(Demand_Disp[1]) + "  %"));
                            

                            break;
                        case 2:
                            SafeInvoke(label14, new Action(() => label14.Text = "Auto  Mode, " + Convert.ToString(Demand_Disp[2]) + "  %"));

                            break;
                        case 3:
                            SafeInvoke(label23, new Action(() => label23.Text = "Auto  Mode, " + Convert.ToString(Demand_Disp[3]) + "  %"));

                            break;
                        case 4:
                            SafeInvoke(label32, new Action(() => label32.Text = "Auto  Mode, " + Convert.ToString(Demand_Disp[4]) + "  %"));

                            break;
                        case 5:
                            SafeInvoke(label41, new Action(() => label41.Text = "Auto  Mode, " + Convert.ToString(Demand_Disp[5]) + "  %"));

                            break;

                        default:
                            break;
                    }
                }
            }





        }


        /// <summary>
        /// Recomputes every panel's alarm flag from its circuit error flags, then recolours the
        /// tree, which has four levels: company, facility, department, and system. An alarmed panel
        /// paints its whole path red. A panel that is not in alarm repaints only if a change was
        /// seen, and only from the highest level that no other alarmed panel shares.
        /// </summary>
        public void check_alarms()
        {

            TreeNode node;
            int node_index = 0;


            // Panel index i is used for list, the Global_Variables arrays and the connection
            // arrays alike, so all of them must share the same ordering and length.
            int number_of_systems = Get_number_of_systems();
            int i = 0;
            int j = 0;
            // change_flag is not reset inside the loop. Once one panel changes alarm or connection
            // state, every later panel in the same call also takes the repaint branch when it is
            // not in alarm.
            bool change_flag = false;
            for (i = 0; i < number_of_systems; i++)
            {
                int number_of_circuits = Get_Num_Of_Loops(i);
                // The alarm flag is cleared first and then set by any circuit that has any of the
                // seven error flags, so a panel whose circuits all clear drops out of alarm on
                // this pass.
                Global_Variables.Is_panel_in_alarm[i] = false;
                for (j = 0; j < number_of_circuits; j++)
                {
                    if (Global_Variables.Hi_Load_Error[i, j] || Global_Variables.GFI_Error[i, j] || Global_Variables.Lo_Load_Error[i, j] || Global_Variables.Hi_Temp_Error[i, j] || Global_Variables.Lo_Temp_Error[i, j] || Global_Variables.Sensor_Error[i, j] || Global_Variables.COMM_Error[i, j])
                    {
                        Global_Variables.Is_panel_in_alarm[i] = true;

                    }
                 
                }

                // A change is either an alarm-state flip or a connect/disconnect since the
                // previous call. Both previous-state arrays are then overwritten, so each change
                // is reported on one call only.
                if ((Global_Variables.Is_panel_in_alarm[i] != Global_Variables.Prev_alarm_state[i]) || (Prev_Connected_Status[i] != Is_Panel_Connected[i]))
                {
                    change_flag = true;
                }
                Global_Variables.Prev_alarm_state[i] = Global_Variables.Is_panel_in_alarm[i];
                Prev_Connected_Status[i] = Is_Panel_Connected[i];

                // The alarmed path is found by key at each level using the panel's Company,
                // Facility, Department and System_Name. IndexOfKey returns -1 for a missing key,
                // and indexing Nodes with -1 throws, so the tree must contain every one of these
                // keys.
                if (Global_Variables.Is_panel_in_alarm[i])
                {



                    node_index = treeView1.Nodes.IndexOfKey(list[i].Company);
                    node = treeView1.Nodes[node_index];
                    SafeInvoke2(treeView1, new Action(() => node.ForeColor = Color.Red));
                    node_index = node.Nodes.IndexOfKey(list[i].Facility);
                    node = node.Nodes[node_index];
                    SafeInvoke2(treeView1, new Action(() => node.ForeColor = Color.Red));
                    node_index = node.Nodes.IndexOfKey(list[i].Department);
                    node = node.Nodes[node_index];
                    SafeInvoke2(treeView1, new Action(() => node.ForeColor = Color.Red));
                    node_index = node.Nodes.IndexOfKey(list[i].System_Name);
                    node = node.Nodes[node_index];
                    // Prev_Connected_Status was just set from Is_Panel_Connected, so this is the
                    // current connection state. A disconnected alarmed panel shows its own node
                    // gray, while its three parent nodes stay red.
                    if (!Prev_Connected_Status[i])
                    {
                        SafeInvoke2(treeView1, new Action(() => node.ForeColor = Color.Gray));
                    }
                    else
                    {
                        SafeInvoke2(treeView1, new Action(() => node.ForeColor = Color.Red));
                    }

                }

                else if (change_flag)
                {

                    
                    // The four found flags record whether any alarmed panel shares this panel's
                    // company, facility, department or system name. Each field is compared on its
                    // own, so two panels with the same facility name under different companies
                    // still count as sharing it.
                    int panel_index = -1; bool com_found = false; bool fac_found = false; bool dep_found = false; bool sys_found = false;
                    // panel_index is taken from list.IndexOf, which returns the first equal entry.
                    // It is then used to read that panel's alarm flag.
                    foreach (ELBENOR_System system in list)
                    {
                        if (system.Company == Get_Company(i))
                        {
                            panel_index = list.IndexOf(system);
                            if (Global_Variables.Is_panel_in_alarm[panel_index])
                            {
                                com_found = true;
                            }
                        }
                        if (system.Facility == Get_Facility(i))
                        {
                            panel_index = list.IndexOf(system);
                            if (Global_Variables.Is_panel_in_alarm[panel_index])
                            {
                                fac_found = true;
                            }
                        }
                        if (system.Department == Get_Department(i))
                        {
                            panel_index = list.IndexOf(system);
                            if (Global_Variables.Is_panel_in_alarm[panel_index])
                            {
                                dep_found = true;
                            }
                        }
                        if (system.System_Name == Get_System_Name(i))
                        {
                            panel_index = list.IndexOf(system);
                            if (Global_Variables.Is_panel_in_alarm[panel_index])
                            {

                                sys_found = true;
                            }
                        }
                    }

                    // Because no alarmed panel shares the company, the whole path is repainted
                    // green down to the department, and the system node is green or gray by
                    // connection. Lower levels are checked only when the level above is still held
                    // red by another panel.
                    if (!com_found)
                    {
                        node_index = treeView1.Nodes.IndexOfKey(list[i].Company);
                        node = treeView1.Nodes[node_index];
                        SafeInvoke2(treeView1, new Action(() => node.ForeColor = Color.Green));
                        node_index = node.Nodes.IndexOfKey(list[i].Facility);
                        node = node.Nodes[node_index];
                        SafeInvoke2(treeView1, new Action(() => node.ForeColor = Color.Green));
                        node_index = node.Nodes.IndexOfKey(list[i].Department);
                        node = node.Nodes[node_index];
                        node.ForeColor = Color.Green;
                        node_index = node.Nodes.IndexOfKey(list[i].System_Name);
                        node = node.Nodes[node_index];
                        if (Is_Panel_Connected[i])
                        {
                            SafeInvoke2(treeView1, new Action(() => node.ForeColor = Color.Green));
                        }
                        else
                        {
                            SafeInvoke2(treeView1, new Action(() => node.ForeColor = Color.Gray));
                        }
                    }
                    else if (!fac_found)
                    {
                        // The company stays red because another alarmed panel shares it. From the
                        // facility downward, each node is green when this panel is connected and
                        // gray when it is not.
                        node_index = treeView1.Nodes.IndexOfKey(list[i].Company);
                        node = treeView1.Nodes[node_index];
                        node_index = node.Nodes.IndexOfKey(list[i].Facility);
                        node = node.Nodes[node_index];
                        if (Is_Panel_Connected[i])
                        {
                            SafeInvoke2(treeView1, new Action(() => node.ForeColor = Color.Green));
                        }
                        else
                        {
                            SafeInvoke2(treeView1, new Action(() => node.ForeColor = Color.Gray));
                        }

                        node_index = node.Nodes.IndexOfKey(list[i].Department);
                        node = node.Nodes[node_index];
                        if (Is_Panel_Connected[i])
                        {
                            SafeInvoke2(treeView1, new Action(() => node.ForeColor = Color.Green));
                        }
                        else
                        {
                            SafeInvoke2(treeView1, new Action(() => node.ForeColor = Color.Gray));
                        }

                        node_index = node.Nodes.IndexOfKey(list[i].System_Name);
                        node = node.Nodes[node_index];
                        if (Is_Panel_Connected[i])
                        {
                            SafeInvoke2(treeView1, new Action(() => node.ForeColor = Color.Green));
                        }
                        else
                        {
                            SafeInvoke2(treeView1, new Action(() => node.ForeColor = Color.Gray));
                        }
                    }

                    else if (!dep_found)
                    {
                        // The company and facility are still held by another alarmed panel, so
                        // only the department and system nodes are recoloured.
                        node_index = treeView1.Nodes.IndexOfKey(list[i].Company);
                        node = treeView1.Nodes[node_index];
                        node_index = node.Nodes.IndexOfKey(list[i].Facility);
                        node = node.Nodes[node_index];
                        node_index = node.Nodes.IndexOfKey(list[i].Department);
                        node = node.Nodes[node_index];
                        if (Is_Panel_Connected[i])
                        {
                            SafeInvoke2(treeView1, new Action(() => node.ForeColor = Color.Green));
                        }
                        else
                        {
                            SafeInvoke2(treeView1, new Action(() => node.ForeColor = Color.Gray));
                        }
                        node_index = node.Nodes.IndexOfKey(list[i].System_Name);
                        node = node.Nodes[node_index];
                        if (Is_Panel_Connected[i])
                        {
                            SafeInvoke2(treeView1, new Action(() => node.ForeColor = Color.Green));
                        }
                        else
                        {
                            SafeInvoke2(treeView1, new Action(() => node.ForeColor = Color.Gray));
                        }
                    }
                    else if (!sys_found)
                    {
                        // Only the system node itself is recoloured, since all three of its
                        // parents are shared with some alarmed panel. If even the system name is
                        // shared, nothing is repainted.
                        node_index = treeView1.Nodes.IndexOfKey(list[i].Company);
                        node = treeView1.Nodes[node_index];
                        node_index = node.Nodes.IndexOfKey(list[i].Facility);
                        node = node.Nodes[node_index];
                        node_index = node.Nodes.IndexOfKey(list[i].Department);
                        node = node.Nodes[node_index];
                        node_index = node.Nodes.IndexOfKey(list[i].System_Name);
                        node = node.Nodes[node_index];
                        if (Is_Panel_Connected[i])
                        {
                            SafeInvoke2(treeView1, new Action(() => node.ForeColor = Color.Green));
                        }
                        else
                        {
                            SafeInvoke2(treeView1, new Action(() => node.ForeColor = Color.Gray));
                        }



                    }


                }
            }
        }

        /// <summary>
        /// Returns true when the MailAddress constructor accepts the string. A null, empty or
        /// malformed address makes it throw, which is caught and turned into false.
        /// </summary>
        private bool IsValidEmail(string email)
        {
            try
            {
                var addr = new System.Net.Mail.MailAddress(email);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sends one alert message whose body is text to Global_Variables.send_email_to, after
        /// checking the address format. An invalid address shows a warning and sends nothing; a
        /// send failure shows the error and clears Global_Variables.send_email.
        /// </summary>
        public void Send_Email(string text)

        {
            if (IsValidEmail(Global_Variables.send_email_to))
            {
                try
                {

                    MailMessage mail = new MailMessage();
                    // Port 587 with EnableSsl set makes SmtpClient upgrade the plain connection
                    // with STARTTLS before it authenticates.
                    SmtpClient SmtpServer = new SmtpClient("smtp.gmail.com");

                    mail.From = new MailAddress("panel.alerts@mailer.example", "iTRACE");
                    mail.To.Add(new MailAddress(Global_Variables.send_email_to));
                    mail.Subject = "Alarm detected!";
                    mail.Body = text;

                    SmtpServer.Port = 587;
                    SmtpServer.Host = "smtp.gmail.com";
                    SmtpServer.EnableSsl = true;
                    // Default credentials are turned off so the explicit NetworkCredential below
                    // is the one used to log in to the server.
                    SmtpServer.UseDefaultCredentials = false;
                    SmtpServer.Credentials = new System.Net.NetworkCredential("panel.alerts@mailer.example", "<SMTP_PASSWORD>");
                    SmtpServer.DeliveryMethod = SmtpDeliveryMethod.Network;
                    // Send blocks until the server accepts the message or an exception is thrown,
                    // so a slow server holds up the caller for that time.
                    SmtpServer.Send(mail);
                    SmtpServer.Dispose();
                    mail.Dispose();
                }
                catch (Exception ex)
                {
                    // TopMostMessageBox shows the failure above other windows. Clearing send_email
                    // sets the flag to false after any exception thrown inside the try block.
                    TopMostMessageBox.Show("err: " + ex.Message, "Error", MessageBoxButtons.OK);
                    Global_Variables.send_email = false;

                }
            }
            else
            {
                // For a bad address only a warning is shown, and send_email is left as it was.
                MessageBox.Show("Wrong email address!", "Wrong email", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Builds a tab-separated report with a header row and then one row per circuit of every
        /// system, and mails it to Global_Variables.send_report_to. It does this only when
        /// send_report_flag is set, and it clears that flag afterwards.
        /// </summary>
        public void Send_Report_Email()

        {

            int number_of_systems;
            int number_of_circuits;


            string systemName;

            // The header row is "Panel Name", " Circuit #" and " Status" separated by tabs. It is
            // built even when no report is due.
            string mytext="";
            mytext += "Panel Name";
            bool isError = false;



            mytext += "\t";
            mytext += " Circuit #";
            mytext += "\t";
            mytext += " Status";
            mytext += "\n";


            // The report is sent at most once per time the flag is set, because the flag is
            // cleared below whether the send worked or failed.
            if (Global_Variables.send_report_flag)

            {
                try
                {

                    MailMessage mail = new MailMessage();
                    SmtpClient SmtpServer = new SmtpClient("smtp.gmail.com");

                    mail.From = new MailAddress("panel.alerts@mailer.example", "iTRACE");
                    // The report address is not passed through IsValidEmail. A malformed value
                    // throws here inside the try and ends up in the error box.
                    mail.To.Add(new MailAddress(Global_Variables.send_report_to));
                    mail.Subject = "iTRACE report";


                    number_of_systems = Get_number_of_systems();
                    for (int i = 0; i < number_of_systems; i++)
                    {

                        systemName = Get_System_Name(i);
                        number_of_circuits = Get_Num_Of_Loops(i);

                        // Circuits are numbered from 1 in the text, so circuit index 0 is printed
                        // as "Circuit #1".
                        for (int j = 0; j < number_of_circuits; j++)
                        {
                            isError = false;

                            // Each row starts with the system name, a tab, the circuit label and a
                            // tab, and each active alarm is then appended to it. For example,
                            // system P1, circuit index 0, with a high temperature of 80 on a
                            // Fahrenheit panel gives "P1\t Circuit #1\t, HI TEMP ALARM  80 °F".
                            mytext += systemName;
                            mytext += "\t";
                            mytext += " Circuit #" + Convert.ToString(j + 1);
                            mytext += "\t";

                            // The alarm checks are independent, so a circuit with several errors
                            // lists them all on one row in this fixed order: high temperature, low
                            // temperature, high current, low current, GFEP, communication, sensor.
                            if (Global_Variables.Hi_Temp_Error[i, j])
                            {
                                mytext += ", HI TEMP ALARM  ";
                                mytext += Convert.ToString(Global_Variables.Temp[i, j]);
                                if (Global_Variables.Is_Unit_F[i])
                                {
                                    mytext += " °F";
                                }
                                else
                                {
                                    mytext += " °C";
                                }
                                isError = true;
                            }

                            if (Global_Variables.Lo_Temp_Error[i, j])
                            {
                                mytext += ", LO TEMP ALARM  ";
                                mytext += Convert.ToString(Global_Variables.Temp[i, j]);
                                if (Global_Variables.Is_Unit_F[i])
                                {
                                    mytext += " °F";
                                }
                                else
                                {
                                    mytext += " °C";
                                }
                                isError = true;
                            }

                            if (Global_Variables.Hi_Load_Error[i, j])
                            {
                                mytext += ", HI CURRENT ALARM  ";
                                mytext += Convert.ToString(Global_Variables.Current[i, j]);
                                mytext += " Amps";
                                isError = true;

                            }

                            if (Global_Variables.Lo_Load_Error[i, j])
                            {
                                mytext += ", LO CURRENT ALARM  ";
                                mytext += Convert.ToString(Global_Variables.Current[i, j]);

                                mytext += " Amps";
                                isError = true;
                            }

                            // The GFEP and communication entries carry no reading, only the alarm
                            // name.
                            if (Global_Variables.GFI_Error[i, j])
                            {
                                mytext += ", GFEP  ALARM  ";

                                isError = true;
                            }

                            if (Global_Variables.COMM_Error[i, j])
                            {
                                mytext += ", COMMUNICATION  ALARM  ";

                                isError = true;
                            }


                            // The sensor entry is appended without a leading comma, and it prints
                            // the stored temperature value with the panel's unit.
                            if (Global_Variables.Sensor_Error[i, j])
                            {
                                mytext += " SENSOR  ";
                                mytext += Convert.ToString(Global_Variables.Temp[i, j]);
                                if (Global_Variables.Is_Unit_F[i])
                                {
                                    mytext += " °F";
                                }
                                else
                                {
                                    mytext += " °C";
                                }
                                isError = true;
                            }

                            // isError is reset for each circuit, so " NO ALARMS" appears only on
                            // rows where none of the seven flags is set. Both branches end the row
                            // with a newline.
                            if (isError)
                            {
                                mytext += "\n";

                            }
                            else
                            {
                                mytext += " NO ALARMS \n";
                            }
                        }
                    }

                    // The body is assigned only after all systems are walked, so the message holds
                    // the complete table.
                    mail.Body = mytext;
                    SmtpServer.Port = 587;
                    SmtpServer.Host = "smtp.gmail.com";
                    SmtpServer.EnableSsl = true;
                    SmtpServer.UseDefaultCredentials = false;
                    SmtpServer.Credentials = new System.Net.NetworkCredential("panel.alerts@mailer.example", "<SMTP_PASSWORD>");
                    SmtpServer.DeliveryMethod = SmtpDeliveryMethod.Network;

                    // The same server settings as Send_Email are used, and Send blocks until the
                    // server accepts the report or throws.
                    SmtpServer.Send(mail);
                    SmtpServer.Dispose();
                    mail.Dispose();



                }
                catch (Exception ex)
                {
                    // Unlike Send_Email, a failure here shows the error without changing
                    // send_email.
                    TopMostMessageBox.Show("err: " + ex.Message, "Error", MessageBoxButtons.OK);
                }

                // Clearing the flag after the try and catch means a failed send is not retried
                // until something sets send_report_flag again.
                Global_Variables.send_report_flag = false;
            }

        }

    }
}
