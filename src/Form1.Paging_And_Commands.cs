/*
 * Pages a six-slot load and loop display on the main form and handles its toolbar, tree and
 * closing events. Global_Variables.Starting_Page_Index is the shared page state: the arrow
 * handlers and the page buttons write it, then call Update_Text_Main_Form to relabel the six
 * slots. The arrow handlers size the page range from the loop count of the panel at
 * selected_panel_index, and a tree click changes that index. Most command buttons either open a
 * modal dialog and dispose it afterwards, or set a flag in Global_Variables instead of acting
 * directly. A one-second timer counts toward the periodic report flag.
 */
using System;

using System.Windows.Forms;


namespace QuaroBex
{
    public partial class Form1 : Form
    {
        public void Update_Text_Main_Form()
        {
            // Page index p shows loads and loops 6p+1 through 6p+6, so index 3 gives "19-24", with
            // slots Load 19 to Load 24. An index outside 0 to 11 matches no case and leaves every
            // label as it was.
            switch (Global_Variables.Starting_Page_Index)
            {
                case 0:
                    label55.Text = "1-6";
                    label56.Text = "1-6";
                    Load1.Text = "Load 1";
                    label4.Text = "Load 2";
                    label13.Text = "Load 3";
                    label22.Text = "Load 4";
                    label31.Text = "Load 5";
                    label40.Text = "Load 6";
                    label1.Text = "Loop #1";
                    label11.Text = "Loop #2";
                    label20.Text = "Loop #3";
                    label29.Text = "Loop #4";
                    label38.Text = "Loop #5";
                    label47.Text = "Loop #6";
                    break;
                case 1:
                    label55.Text = "7-12";
                    label56.Text = "7-12";
                    Load1.Text = "Load 7";
                    label4.Text = "Load 8";
                    label13.Text = "Load 9";
                    label22.Text = "Load 10";
                    label31.Text = "Load 11";
                    label40.Text = "Load 12";
                    label1.Text = "Loop #7";
                    label11.Text = "Loop #8";
                    label20.Text = "Loop #9";
                    label29.Text = "Loop #10";
                    label38.Text = "Loop #11";
                    label47.Text = "Loop #12";
                    break;
                case 2:
                    label55.Text = "13-18";
                    label56.Text = "13-18";
                    Load1.Text = "Load 13";
                    label4.Text = "Load 14";
                    label13.Text = "Load 15";
                    label22.Text = "Load 16";
                    label31.Text = "Load 17";
                    label40.Text = "Load 18";
                    label1.Text = "Loop #13";
                    label11.Text = "Loop #14";
                    label20.Text = "Loop #15";
                    label29.Text = "Loop #16";
                    label38.Text = "Loop #17";
                    label47.Text = "Loop #18";
                    break;
                case 3:
                    label55.Text = "19-24";
                    label56.Text = "19-24";
                    Load1.Text = "Load 19";
                    label4.Text = "Load 20";
                    label13.Text = "Load 21";
                    label22.Text = "Load 22";
                    label31.Text = "Load 23";
                    label40.Text = "Load 24";
                    label1.Text = "Loop #19";
                    label11.Text = "Loop #20";
                    label20.Text = "Loop #21";
                    label29.Text = "Loop #22";
                    label38.Text = "Loop #23";
                    label47.Text = "Loop #24";
                    break;
                case 4:
                    label55.Text = "25-30";
                    label56.Text = "25-30";
                    Load1.Text = "Load 25";
                    label4.Text = "Load 26";
                    label13.Text = "Load 27";
                    label22.Text = "Load 28";
                    label31.Text = "Load 29";
                    label40.Text = "Load 30";
                    label1.Text = "Loop #25";
                    label11.Text = "Loop #26";
                    label20.Text = "Loop #27";
                    label29.Text = "Loop #28";
                    label38.Text = "Loop #29";
                    label47.Text = "Loop #30";
                    break;
                case 5:
                    label55.Text = "31-36";
                    label56.Text = "31-36";
                    Load1.Text = "Load 31";
                    label4.Text = "Load 32";
                    label13.Text = "Load 33";
                    label22.Text = "Load 34";
                    label31.Text = "Load 35";
                    label40.Text = "Load 36";
                    label1.Text = "Loop #31";
                    label11.Text = "Loop #32";
                    label20.Text = "Loop #33";
                    label29.Text = "Loop #34";
                    label38.Text = "Loop #35";
                    label47.Text = "Loop #36";
                    break;
                case 6:
                    label55.Text = "37-42";
                    label56.Text = "37-42";
                    Load1.Text = "Load 37";
                    label4.Text = "Load 38";
                    label13.Text = "Load 39";
                    label22.Text = "Load 40";
                    label31.Text = "Load 41";
                    label40.Text = "Load 42";
                    label1.Text = "Loop #37";
                    label11.Text = "Loop #38";
                    label20.Text = "Loop #39";
                    label29.Text = "Loop #40";
                    label38.Text = "Loop #41";
                    label47.Text = "Loop #42";
                    break;
                case 7:
                    label55.Text = "43-48";
                    label56.Text = "43-48";
                    Load1.Text = "Load 43";
                    label4.Text = "Load 44";
                    label13.Text = "Load 45";
                    label22.Text = "Load 46";
                    label31.Text = "Load 47";
                    label40.Text = "Load 48";
                    label1.Text = "Loop #43";
                    label11.Text = "Loop #44";
                    label20.Text = "Loop #45";
                    label29.Text = "Loop #46";
                    label38.Text = "Loop #47";
                    label47.Text = "Loop #48";
                    break;
                case 8:
                    label55.Text = "49-54";
                    label56.Text = "49-54";
                    Load1.Text = "Load 49";
                    label4.Text = "Load 50";
                    label13.Text = "Load 51";
                    label22.Text = "Load 52";
                    label31.Text = "Load 53";
                    label40.Text = "Load 54";
                    label1.Text = "Loop #49";
                    label11.Text = "Loop #50";
                    label20.Text = "Loop #51";
                    label29.Text = "Loop #52";
                    label38.Text = "Loop #53";
                    label47.Text = "Loop #54";
                    break;
                case 9:
                    label55.Text = "55-60";
                    label56.Text = "55-60";
                    Load1.Text = "Load 55";
                    label4.Text = "Load 56";
                    label13.Text = "Load 57";
                    label22.Text = "Load 58";
                    label31.Text = "Load 59";
                    label40.Text = "Load 60";
                    label1.Text = "Loop #55";
                    label11.Text = "Loop #56";
                    label20.Text = "Loop #57";
                    label29.Text = "Loop #58";
                    label38.Text = "Loop #59";
                    label47.Text = "Loop #60";
                    break;
                case 10:
                    label55.Text = "61-66";
                    label56.Text = "61-66";
                    Load1.Text = "Load 61";
                    label4.Text = "Load 62";
                    label13.Text = "Load 63";
                    label22.Text = "Load 64";
                    label31.Text = "Load 65";
                    label40.Text = "Load 66";
                    label1.Text = "Loop #61";
                    label11.Text = "Loop #62";
                    label20.Text = "Loop #63";
                    label29.Text = "Loop #64";
                    label38.Text = "Loop #65";
                    label47.Text = "Loop #66";
                    break;
                case 11:
                    label55.Text = "67-72";
                    label56.Text = "67-72";
                    Load1.Text = "Load 67";
                    label4.Text = "Load 68";
                    label13.Text = "Load 69";
                    label22.Text = "Load 70";
                    label31.Text = "Load 71";
                    label40.Text = "Load 72";
                    label1.Text = "Loop #67";
                    label11.Text = "Loop #68";
                    label20.Text = "Loop #69";
                    label29.Text = "Loop #70";
                    label38.Text = "Loop #71";
                    label47.Text = "Loop #72";
                    break;
            }
        }

        
        /// <summary>
        /// Moves forward one page and wraps to page 0 after the last one. Example with 14 loops: 14
        /// / 6 = 2 with remainder 2, so there are 3 pages, and index 2 goes to 3, which is at least
        /// 3, so it wraps to 0. With 0 loops there are 0 pages, so the index always ends at 0.
        /// </summary>
        public void Right_Button_click()
        {
            int Max_page_number;
            int remaining_loops;

            // Integer division counts only the full pages of six loops.
            Max_page_number = (Get_Num_Of_Loops(selected_panel_index) / 6);

            // Any remainder means one more, partly filled page.
            remaining_loops = (Get_Num_Of_Loops(selected_panel_index) % 6);

            if (remaining_loops > 0)
            {
                Max_page_number++;
            }

            Global_Variables.Starting_Page_Index++;
            // Using >= instead of == means an index already past the last page, such as one set by
            // a page button, also wraps to 0 on the next press.
            if (Global_Variables.Starting_Page_Index >= Max_page_number)
            {
                Global_Variables.Starting_Page_Index = 0;
            }
            Update_Text_Main_Form();
        }

        /// <summary>
        /// Moves back one page and wraps from page 0 to the last page. Example with 14 loops and 3
        /// pages: index 0 goes to -1 and then becomes 2.
        /// </summary>
        public void Left_Button_Click()
        {
            int Max_page_number;
            int remaining_loops;

            Max_page_number = (Get_Num_Of_Loops(selected_panel_index) / 6);

            remaining_loops = (Get_Num_Of_Loops(selected_panel_index) % 6);

            if (remaining_loops > 0)
            {
                Max_page_number++;
            }

            // With no loops there are no pages, so the index is left as it is rather than going
            // negative.
            if (Max_page_number != 0)
            {
                Global_Variables.Starting_Page_Index--;
            }
            // Only an index that fell below 0 is wrapped; an index past the last page just steps
            // down by one.
            if (Global_Variables.Starting_Page_Index < 0)
            {
                if (Max_page_number != 0)
                {
                    Global_Variables.Starting_Page_Index = (Max_page_number - 1);
                }
            }
            Update_Text_Main_Form();
        }

        /// <summary>
        /// The event handlers only forward to the parameterless methods, so paging can also be
        /// called from code without event arguments.
        /// </summary>
        public void Rightbutton_Click(object sender, EventArgs e)
        {
            Right_Button_click();
        }

        public void Leftbutton_Click(object sender, EventArgs e)
        {
            Left_Button_Click();
        }

//////////////////////////////////////////////////////////////////////////////////////////////////////

        private void treeView1_MouseClick(object sender, MouseEventArgs e)
        {
            // HitTest gives the node under the mouse, or null when the click lands on empty space
            // in the tree.
            TreeNode TN = treeView1.HitTest(e.Location).Node;
            if (TN != null)
            {
                // Only fourth-level nodes select a panel. Their three ancestors give the
                // department, the facility and the company, read in that order by walking Parent
                // upward.
                if (TN.Level == 3)
                {
                    selected_panel_name = TN.Text;
                    groupBox1.Text = System.Convert.ToString(selected_panel_name);

                    listBox1.SelectedItem = System.Convert.ToString(selected_panel_name);

                    TN = TN.Parent;
                    selected_panel_department = TN.Text;
                    TN = TN.Parent;
                    selected_panel_facility = TN.Text;
                    TN = TN.Parent;
                    selected_panel_company = TN.Text;


                    // A panel matches only when all four names are equal. When none matches, the
                    // index falls back to 0, the first entry, instead of staying -1. The page
                    // index and the slot labels are not refreshed here.
                    selected_panel_index = list.FindIndex(item => item.Company == selected_panel_company && item.Facility == selected_panel_facility && item.Department == selected_panel_department && item.System_Name == selected_panel_name);
                    if (selected_panel_index == -1)
                    {
                        selected_panel_index = 0;
                    }
                }
            }
        }
       
        /// <summary>
        /// The token is cancelled before the process exits, so work watching cts gets the cancel
        /// request. Environment.Exit then ends the whole process with code 0, including any threads
        /// still running.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            cts.Cancel();
            Environment.Exit(0);
        }

        private void Faultsbutton_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes, and a form shown modally is not disposed
            // on close, so Dispose is called explicitly. The other dialog handlers below follow
            // the same pattern.
            Faults fault = new Faults(this);
            fault.ShowDialog();
            fault.Dispose();
        }

        private void Commsbutton_Click(object sender, EventArgs e)
        {
            // The Comms button does nothing more than run the mapping fetch for the selected
            // panel.
            Get_all_mapping_data();
        }

        public void Get_all_mapping_data()
        {
            // As in Logsbutton_Click: for a connected panel of device type 0 the flag is set
            // first, then Show_Progress_bar waits while the worker fetches the four mapping files.
            if ((Get_Device_Type(selected_panel_index) == (int)Device_Types.Proface) && Is_Panel_Connected[selected_panel_index])
            {
                Global_Variables.Get_Mapping_Files_Flag = true;
                Setup_Form ss_form = new Setup_Form(this);
                ss_form.Show_Progress_bar();
                // The Setup_Form is created only to run Show_Progress_bar and is disposed as soon
                // as that call returns.
                ss_form.Dispose();
            }
        }

        private void AppSetupbutton_Click(object sender, EventArgs e)
        {
            // Roles are plain case-sensitive string comparisons. Any other value, including null,
            // gets the message box instead of the dialog.
            if ((logged_as == "manager") || (logged_as == "factory_crew") || (logged_as == "engineer") || (logged_as == "supervisor"))
            {
                App_Setup setup = new App_Setup(this);
                setup.ShowDialog();
                setup.Dispose();
            }
            else
            {
                MessageBox.Show("Your security level is too low!", "Please Log in", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// Creates a Windows Forms timer that raises timer2_Tick on the UI thread about once a
        /// second. Each call adds another timer, so it should be called once.
        /// </summary>
        private void Start_Timer()
        {
            Timer timer2 = new Timer { Interval = 1000 };
            timer2.Tick += new EventHandler(timer2_Tick);
            timer2.Enabled = true;
            timer2.Start();
        }

        /// <summary>
        /// Each tick counts one second toward the report interval, which is send_report_every hours
        /// times 3600. Example: send_report_every = 2 gives 7200. The flag is raised on the tick
        /// after the counter reaches 7200, because the increment and the check happen on separate
        /// ticks.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (Global_Variables.send_report == true)
            {
                if (Global_Variables.send_report_timer >= (Global_Variables.send_report_every * 3600))
                {
                    Global_Variables.send_report_timer = 0;
                    Global_Variables.send_report_flag = true;
                }
                else
                {
                    Global_Variables.send_report_timer++;
                }
            }
            else
            {
                // Turning reporting off clears the counter, so the interval starts over from zero
                // when it is turned back on.
                Global_Variables.send_report_timer = 0;
            }

            // The counter goes 0, 1, 0, 1 and so on, flipping value on each tick.
            Global_Variables.screen_update_timer_val++;
            if (Global_Variables.screen_update_timer_val > 1)
            {
                Global_Variables.screen_update_timer_val = 0;
            }
        }


        private void Syncbutton_Click(object sender, EventArgs e)
        {
            // Sync needs a narrower set of roles than App Setup: only manager and factory_crew.
            if ((logged_as == "manager") || (logged_as == "factory_crew"))
            {
                Sync_Form data_sync = new Sync_Form(this);
                data_sync.ShowDialog();
                data_sync.Dispose();
            }
            else
            {
                MessageBox.Show("To access Sync menu you must be logged as manager.", "Please Log in", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void Logsbutton_Click(object sender, EventArgs e)
        {
            // The && stops early, so Is_Panel_Connected is read only for a device of type Proface.
            // Only in that case are the alarm files fetched behind the progress bar before the log
            // form opens. Any other panel opens the log form at once.
            if ((Get_Device_Type(selected_panel_index) == (int)Device_Types.Proface) && Is_Panel_Connected[selected_panel_index]) 
            {
                Global_Variables.Get_Alarm_Files_Flag = true;
                Setup_Form ss_form = new Setup_Form(this);
                ss_form.Show_Progress_bar();
                ss_form.Dispose();
            }

            Log_Form log = new Log_Form(this);
            log.ShowDialog();
            log.Dispose();
        }

        private void Resetbutton_Click(object sender, EventArgs e)
        {
            // Only a connected panel gets a reset request. For a panel that is not connected, the
            // click does nothing and shows no message.
            if (Is_Panel_Connected[selected_panel_index])
            {
                Global_Variables.Reset_Alarm_Flag = true;
            }
        }

        private void ConnectAllbutton_Click(object sender, EventArgs e)
        {
            if ((logged_as == "manager") || (logged_as == "factory_crew"))
            {
                // Choosing Cancel changes nothing.
                if (MessageBox.Show("Do you want to connect to all systems?", "Connect", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    // The button is disabled before Connect_All runs, and nothing in this method
                    // enables it again.
                    ConnectAllbutton.Enabled = false;
                    Form2 form = new Form2(this);
                    form.Connect_All();
                    form.Dispose();
                }
            }

            else
            {
                MessageBox.Show("To access this menu you must be logged as manager.", "Please Log in", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Each page button jumps to a fixed page no matter how many loops the selected panel has.
        /// This one jumps to page index 1 (loads 7 to 12).
        /// </summary>
        private void Page2button_Click(object sender, EventArgs e)
        {
            Global_Variables.Starting_Page_Index = 1;
            Update_Text_Main_Form();
        }

        /// <summary>
        /// This button jumps to page index 0 (loads 1 to 6).
        /// </summary>
        private void Page1button_Click(object sender, EventArgs e)
        {
            Global_Variables.Starting_Page_Index = 0;
            Update_Text_Main_Form();
        }
        /// <summary>
        /// Page buttons 3 to 12 follow the same pattern: button n sets index n - 1, so Page12button
        /// gives index 11, the last index the label switch handles.
        /// </summary>
        private void Page3button_Click(object sender, EventArgs e)
        {
            Global_Variables.Starting_Page_Index = 2;
            Update_Text_Main_Form();
        }
        private void Page4button_Click(object sender, EventArgs e)
        {
            Global_Variables.Starting_Page_Index = 3;
            Update_Text_Main_Form();
        }

        private void Page5button_Click(object sender, EventArgs e)
        {
            Global_Variables.Starting_Page_Index = 4;
            Update_Text_Main_Form();
        }

        private void Page6button_Click(object sender, EventArgs e)
        {
            Global_Variables.Starting_Page_Index = 5;
            Update_Text_Main_Form();
        }
        private void Page7button_Click(object sender, EventArgs e)
        {
            Global_Variables.Starting_Page_Index = 6;
            Update_Text_Main_Form();
        }
        private void Page8button_Click(object sender, EventArgs e)
        {
            Global_Variables.Starting_Page_Index = 7;
            Update_Text_Main_Form();
        }
        private void Page9button_Click(object sender, EventArgs e)
        {
            Global_Variables.Starting_Page_Index = 8;
            Update_Text_Main_Form();
        }

        private void Page10button_Click(object sender, EventArgs e)
        {
            Global_Variables.Starting_Page_Index = 9;
            Update_Text_Main_Form();
        }

        private void Page11button_Click(object sender, EventArgs e)
        {
            Global_Variables.Starting_Page_Index = 10;
            Update_Text_Main_Form();
        }

        private void Page12button_Click(object sender, EventArgs e)
        {
            Global_Variables.Starting_Page_Index = 11;
            Update_Text_Main_Form();
        }

        /// <summary>
        /// When called from Dispose, with disposing true, this releases the designer-created
        /// components before the base form cleans up. When disposing is false, only the base
        /// cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
