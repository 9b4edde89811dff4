using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace QuaroBex
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Refreshes the page buttons for the selected panel. It shows one button per group of six
        /// loops and hides the rest, then colours each shown button: grey while the panel is not
        /// connected, red and black alternating while any loop on the page is in alarm, lime
        /// otherwise. Every control change goes through SafeInvoke, one property at a time.
        /// </summary>
        public void Check_Alarm_per_page_for_selected_system()
        {
            int i, j;
            int num_of_connected_loops = Get_Num_Of_Loops(selected_panel_index);
            int num_of_active_pages = 0;
            // Slots 1 to 12 are used here, one per page button, and slot 0 is never set. The alarm
            // loop further down numbers pages from 0 instead, so page n here is page index n - 1
            // there.
            bool[] is_active_page_available_for_system = new bool[13];
            bool is_alarm_available_on_page;

            // This rounds up so a partly filled last page still gets a button. For example, 14
            // loops gives 14 / 6 = 2 with remainder 2, so 3 pages. 12 loops gives exactly 2 pages,
            // and 0 loops gives 0 pages, which hides every button and skips the alarm loop
            // entirely.
            num_of_active_pages = num_of_connected_loops / 6;
            if ((num_of_connected_loops % 6) > 0)
            {
                num_of_active_pages++;
            }

            //Make page tab availability for selected system
            for (i = 1; i < 13; i++)
            {
                // Only twelve buttons exist, so a count above 12 (more than 72 loops) still shows
                // at most twelve. The alarm loop below runs for the full count regardless.
                if (i <= num_of_active_pages)
                {
                    is_active_page_available_for_system[i] = true;
                }
                else
                {
                    is_active_page_available_for_system[i] = false;
                }
            }

            //Show ot hide page depending on availability
            for (i = 1; i <= 12; i++)
            {
                // Page numbers do not map to buttons in numeric order. Pages 1 to 12 use button1,
                // button2, button9, button10, button11, button12, button17, button18, button15,
                // button16, button13 and button14. The three colour switches below use the same
                // order with a zero-based index. If a button is changed here, it must be changed
                // in all of them.
                switch (i)
                {
                    case 1:
                        if (is_active_page_available_for_system[i])
                        {
                            SafeInvoke(button1, () => { button1.Visible = true; });
                        }
                        else
                        {
                            SafeInvoke(button1, () => { button1.Visible = false; });
                        }
                        break;
                    case 2:
                        if (is_active_page_available_for_system[i])
                        {
                            SafeInvoke(button2, () => { button2.Visible = true; });
                        }
                        else
                        {
                            SafeInvoke(button2, () => { button2.Visible = false; });
                        }
                        break;
                    case 3:
                        if (is_active_page_available_for_system[i])
                        {
                            SafeInvoke(button9, () => { button9.Visible = true; });
                        }
                        else
                        {
                            SafeInvoke(button9, () => { button9.Visible = false; });
                        }
                        break;
                    case 4:
                        if (is_active_page_available_for_system[i])
                        {
                            SafeInvoke(button10, () => { button10.Visible = true; });
                        }
                        else
                        {
                            SafeInvoke(button10, () => { button10.Visible = false; });
                        }
                        break;
                    case 5:
                        if (is_active_page_available_for_system[i])
                        {
                            SafeInvoke(button11, () => { button11.Visible = true; });
                        }
                        else
                        {
                            SafeInvoke(button11, () => { button11.Visible = false; });
                        }
                        break;
                    case 6:
                        if (is_active_page_available_for_system[i])
                        {
                            SafeInvoke(button12, () => { button12.Visible = true; });
                        }
                        else
                        {
                            SafeInvoke(button12, () => { button12.Visible = false; });
                        }
                        break;
                    case 7:
                        if (is_active_page_available_for_system[i])
                        {
                            SafeInvoke(button17, () => { button17.Visible = true; });
                        }
                        else
                        {
                            SafeInvoke(button17, () => { button17.Visible = false; });
                        }
                        break;
                    case 8:
                        if (is_active_page_available_for_system[i])
                        {
                            SafeInvoke(button18, () => { button18.Visible = true; });
                        }
                        else
                        {
                            SafeInvoke(button18, () => { button18.Visible = false; });
                        }
                        break;
                    case 9:
                        if (is_active_page_available_for_system[i])
                        {
                            SafeInvoke(button15, () => { button15.Visible = true; });
                        }
                        else
                        {
                            SafeInvoke(button15, () => { button15.Visible = false; });
                        }
                        break;
                    case 10:
                        if (is_active_page_available_for_system[i])
                        {
                            SafeInvoke(button16, () => { button16.Visible = true; });
                        }
                        else
                        {
                            SafeInvoke(button16, () => { button16.Visible = false; });
                        }
                        break;
                    case 11:
                        if (is_active_page_available_for_system[i])
                        {
                            SafeInvoke(button13, () => { button13.Visible = true; });
                        }
                        else
                        {
                            SafeInvoke(button13, () => { button13.Visible = false; });
                        }
                        break;
                    case 12:
                        if (is_active_page_available_for_system[i])
                        {
                            SafeInvoke(button14, () => { button14.Visible = true; });
                        }
                        else
                        {
                            SafeInvoke(button14, () => { button14.Visible = false; });                            
                        }
                        break;
                    default:
                        break;
                }
            }

            // Page index i covers loop slots 6*i to 6*i + 5. For example, page index 2 covers
            // slots 12 to 17. On a partly filled last page, j still runs to 5, so slots past the
            // connected count are read and can raise that page's alarm. With 14 loops, page index
            // 2 reads slots 12 to 17.
            for (i = 0; i < num_of_active_pages; i++)
            {
                // This tracks whether an earlier loop on the same page already raised the page
                // alarm. It is reset for each page.
                is_alarm_available_on_page = false;
                for (j = 0; j < 6; j++)
                {
                    // Any one of the seven error flags puts the loop, and therefore its page, in
                    // alarm.
                    if (Global_Variables.COMM_Error[selected_panel_index, ((6 * i) + j)]
                        || Global_Variables.Hi_Load_Error[selected_panel_index, ((6 * i) + j)]
                        || Global_Variables.GFI_Error[selected_panel_index, ((6 * i) + j)]
                        || Global_Variables.Sensor_Error[selected_panel_index, ((6 * i) + j)]
                        || Global_Variables.Hi_Temp_Error[selected_panel_index, ((6 * i) + j)]
                        || Global_Variables.Lo_Load_Error[selected_panel_index, ((6 * i) + j)]
                        || Global_Variables.Lo_Temp_Error[selected_panel_index, ((6 * i) + j)]
                        )
                    {
                        // Is_Alarm_On_Page is kept per panel and page outside this form. It is
                        // rewritten on every pass, so it always reflects the latest flags.
                        Global_Variables.Is_Alarm_On_Page[selected_panel_index, i] = true;
                        is_alarm_available_on_page = true;
                    }
                    else
                    {
                        // This clears the page alarm only while no earlier loop on the page has
                        // set it. A clear loop after an alarmed one therefore cannot reset it, and
                        // the stored value ends up as the OR of the page's six slots.
                        if (!is_alarm_available_on_page)
                        {
                            Global_Variables.Is_Alarm_On_Page[selected_panel_index, i] = false;
                        }
                    }
                }

                // The offline check takes precedence over the alarm colours. The page alarm is
                // still computed and stored above before this point, so the stored state stays
                // current while the button only shows grey.
                if (Is_Panel_Connected[selected_panel_index] == false)
                {
                    // Only buttons for active pages are recoloured. Hidden buttons keep whatever
                    // colours they last had.
                    switch (i)
                    {
                        case 0:
                            SafeInvoke(button1, () => { button1.BackColor = Color.Gray; });
                            SafeInvoke(button1, () => { button1.ForeColor = Color.Black; });
                            break;
                        case 1:
                            SafeInvoke(button2, () => { button2.BackColor = Color.Gray; });
                            SafeInvoke(button2, () => { button2.ForeColor = Color.Black; });
                            break;

                        case 2:
                            SafeInvoke(button9, () => { button9.BackColor = Color.Gray; });
                            SafeInvoke(button9, () => { button9.ForeColor = Color.Black; });
                            break;

                        case 3:
                            SafeInvoke(button10, () => { button10.BackColor = Color.Gray; });
                            SafeInvoke(button10, () => { button10.ForeColor = Color.Black; });
                            break;

                        case 4:
                            SafeInvoke(button11, () => { button11.BackColor = Color.Gray; });
                            SafeInvoke(button11, () => { button11.ForeColor = Color.Black; });
                            break;

                        case 5:
                            SafeInvoke(button12, () => { button12.BackColor = Color.Gray; });
                            SafeInvoke(button12, () => { button12.ForeColor = Color.Black; });
                            break;

                        case 6:
                            SafeInvoke(button17, () => { button17.BackColor = Color.Gray; });
                            SafeInvoke(button17, () => { button17.ForeColor = Color.Black; });
                            break;

                        case 7:
                            SafeInvoke(button18, () => { button18.BackColor = Color.Gray; });
                            SafeInvoke(button18, () => { button18.ForeColor = Color.Black; });
                            break;

                        case 8:
                            SafeInvoke(button15, () => { button15.BackColor = Color.Gray; });
                            SafeInvoke(button15, () => { button15.ForeColor = Color.Black; });
                            break;

                        case 9:
                            SafeInvoke(button16, () => { button16.BackColor = Color.Gray; });
                            SafeInvoke(button16, () => { button16.ForeColor = Color.Black; });
                            break;
                        case 10:
                            SafeInvoke(button13, () => { button13.BackColor = Color.Gray; });
                            SafeInvoke(button13, () => { button13.ForeColor = Color.Black; });
                            break;

                        case 11:
                            SafeInvoke(button14, () => { button14.BackColor = Color.Gray; });
                            SafeInvoke(button14, () => { button14.ForeColor = Color.Black; });
                            break;

                        default:
                            break;
                    }
                }

                else
                {
                    // An alarmed page flashes by swapping background and text colours. The swap
                    // happens only when successive calls see different values of
                    // screen_update_timer_val.
                    if (Global_Variables.Is_Alarm_On_Page[selected_panel_index, i])
                    {
                        switch (i)
                        {
                            case 0:
                                // A value of 0 gives a red background with black text. Any other
                                // value gives a black background with red text.
                                if (Global_Variables.screen_update_timer_val == 0)
                                {
                                    SafeInvoke(button1, () => { button1.BackColor = Color.Red; });
                                    SafeInvoke(button1, () => { button1.ForeColor = Color.Black; });
                                }
                                else
                                {
                                    SafeInvoke(button1, () => { button1.BackColor = Color.Black; });
                                    SafeInvoke(button1, () => { button1.ForeColor = Color.Red; });
                                }
                                break;
                            case 1:
                                if (Global_Variables.screen_update_timer_val == 0)
                                {
                                    SafeInvoke(button2, () => { button2.BackColor = Color.Red; });
                                    SafeInvoke(button2, () => { button2.ForeColor = Color.Black; });
                                }
                                else
                                {
                                    SafeInvoke(button2, () => { button2.BackColor = Color.Black; });
                                    SafeInvoke(button2, () => { button2.ForeColor = Color.Red; });
                                }
                                break;
                            case 2:
                                if (Global_Variables.screen_update_timer_val == 0)
                                {
                                    SafeInvoke(button9, () => { button9.BackColor = Color.Red; });
                                    SafeInvoke(button9, () => { button9.ForeColor = Color.Black; });
                                }
                                else
                                {
                                    SafeInvoke(button9, () => { button9.BackColor = Color.Black; });
                                    SafeInvoke(button9, () => { button9.ForeColor = Color.Red; });
                                }
                                break;
                            case 3:
                                if (Global_Variables.screen_update_timer_val == 0)
                                {
                                    SafeInvoke(button10, () => { button10.BackColor = Color.Red; });
                                    SafeInvoke(button10, () => { button10.ForeColor = Color.Black; });
                                }
                                else
                                {
                                    SafeInvoke(button10, () => { button10.BackColor = Color.Black; });
                                    SafeInvoke(button10, () => { button10.ForeColor = Color.Red; });
                                }
                                break;
                            case 4:
                                if (Global_Variables.screen_update_timer_val == 0)
                                {
                                    SafeInvoke(button11, () => { button11.BackColor = Color.Red; });
                                    SafeInvoke(button11, () => { button11.ForeColor = Color.Black; });
                                }
                                else
                                {
                                    SafeInvoke(button11, () => { button11.BackColor = Color.Black; });
                                    SafeInvoke(button11, () => { button11.ForeColor = Color.Red; });
                                }
                                break;
                            case 5:
                                if (Global_Variables.screen_update_timer_val == 0)
                                {
                                    SafeInvoke(button12, () => { button12.BackColor = Color.Red; });
                                    SafeInvoke(button12, () => { button12.ForeColor = Color.Black; });
                                }
                                else
                                {
                                    SafeInvoke(button12, () => { button12.BackColor = Color.Black; });
                                    SafeInvoke(button12, () => { button12.ForeColor = Color.Red; });
                                }
                                break;
                            case 6:
                                if (Global_Variables.screen_update_timer_val == 0)
                                {
                                    SafeInvoke(button17, () => { button17.BackColor = Color.Red; });
                                    SafeInvoke(button17, () => { button17.ForeColor = Color.Black; });
                                }
                                else
                                {
                                    SafeInvoke(button17, () => { button17.BackColor = Color.Black; });
                                    SafeInvoke(button17, () => { button17.ForeColor = Color.Red; });
                                }
                                break;
                            case 7:
                                if (Global_Variables.screen_update_timer_val == 0)
                                {
                                    SafeInvoke(button18, () => { button18.BackColor = Color.Red; });
                                    SafeInvoke(button18, () => { button18.ForeColor = Color.Black; });
                                }
                                else
                                {
                                    SafeInvoke(button18, () => { button18.BackColor = Color.Black; });
                                    SafeInvoke(button18, () => { button18.ForeColor = Color.Red; });
                                }
                                break;
                            case 8:
                                if (Global_Variables.screen_update_timer_val == 0)
                                {
                                    SafeInvoke(button15, () => { button15.BackColor = Color.Red; });
                                    SafeInvoke(button15, () => { button15.ForeColor = Color.Black; });
                                }
                                else
                                {
                                    SafeInvoke(button15, () => { button15.BackColor = Color.Black; });
                                    SafeInvoke(button15, () => { button15.ForeColor = Color.Red; });
                                }
                                break;
                            case 9:
                                if (Global_Variables.screen_update_timer_val == 0)
                                {
                                    SafeInvoke(button16, () => { button16.BackColor = Color.Red; });
                                    SafeInvoke(button16, () => { button16.ForeColor = Color.Black; });
                                }
                                else
                                {
                                    SafeInvoke(button16, () => { button16.BackColor = Color.Black; });
                                    SafeInvoke(button16, () => { button16.ForeColor = Color.Red; });
                                }
                                break;
                            case 10:
                                if (Global_Variables.screen_update_timer_val == 0)
                                {
                                    SafeInvoke(button13, () => { button13.BackColor = Color.Red; });
                                    SafeInvoke(button13, () => { button13.ForeColor = Color.Black; });
                                }
                                else
                                {
                                    SafeInvoke(button13, () => { button13.BackColor = Color.Black; });
                                    SafeInvoke(button13, () => { button13.ForeColor = Color.Red; });
                                }
                                break;
                            case 11:
                                if (Global_Variables.screen_update_timer_val == 0)
                                {
                                    SafeInvoke(button14, () => { button14.BackColor = Color.Red; });
                                    SafeInvoke(button14, () => { button14.ForeColor = Color.Black; });
                                }
                                else
                                {
                                    SafeInvoke(button14, () => { button14.BackColor = Color.Black; });
                                    SafeInvoke(button14, () => { button14.ForeColor = Color.Red; });
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Lime is the normal state: the panel is connected and none of the page's
                        // six slots has an error flag set.
                        switch (i)
                        {
                            case 0:
                                SafeInvoke(button1, () => { button1.BackColor = Color.Lime; });
                                SafeInvoke(button1, () => { button1.ForeColor = Color.Black; });
                                break;
                            case 1:
                                SafeInvoke(button2, () => { button2.BackColor = Color.Lime; });
                                SafeInvoke(button2, () => { button2.ForeColor = Color.Black; });
                                break;
                            case 2:
                                SafeInvoke(button9, () => { button9.BackColor = Color.Lime; });
                                SafeInvoke(button9, () => { button9.ForeColor = Color.Black; });
                                break;
                            case 3:
                                SafeInvoke(button10, () => { button10.BackColor = Color.Lime; });
                                SafeInvoke(button10, () => { button10.ForeColor = Color.Black; });
                                break;
                            case 4:
                                SafeInvoke(button11, () => { button11.BackColor = Color.Lime; });
                                SafeInvoke(button11, () => { button11.ForeColor = Color.Black; });
                                break;
                            case 5:
                                SafeInvoke(button12, () => { button12.BackColor = Color.Lime; });
                                SafeInvoke(button12, () => { button12.ForeColor = Color.Black; });
                                break;
                            case 6:
                                SafeInvoke(button17, () => { button17.BackColor = Color.Lime; });
                                SafeInvoke(button17, () => { button17.ForeColor = Color.Black; });
                                break;
                            case 7:
                                SafeInvoke(button18, () => { button18.BackColor = Color.Lime; });
                                SafeInvoke(button18, () => { button18.ForeColor = Color.Black; });
                                break;
                            case 8:
                                SafeInvoke(button15, () => { button15.BackColor = Color.Lime; });
                                SafeInvoke(button15, () => { button15.ForeColor = Color.Black; });
                                break;
                            case 9:
                                SafeInvoke(button16, () => { button16.BackColor = Color.Lime; });
                                SafeInvoke(button16, () => { button16.ForeColor = Color.Black; });
                                break;
                            case 10:
                                SafeInvoke(button13, () => { button13.BackColor = Color.Lime; });
                                SafeInvoke(button13, () => { button13.ForeColor = Color.Black; });
                                break;

                            case 11:
                                SafeInvoke(button14, () => { button14.BackColor = Color.Lime; });
                                SafeInvoke(button14, () => { button14.ForeColor = Color.Black; });
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
        }

    }
}
