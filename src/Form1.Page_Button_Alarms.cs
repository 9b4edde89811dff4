/*
 * Shows, hides and colours the twelve page buttons for the panel at selected_panel_index, where
 * each page stands for a block of six loops. The loop count from Get_Num_Of_Loops is rounded up to
 * a number of pages, and buttons beyond that number are hidden. For each shown page, the seven
 * error arrays in Global_Variables are checked for the page's six loops. The result is stored in
 * Global_Variables.Is_Alarm_On_Page, and the button's colours are then set from it and from
 * Is_Panel_Connected. Every control change is passed to SafeInvoke together with the button it
 * touches.
 */
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace QuaroBex
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Recomputes the page view from scratch on each call, so it can be run again whenever the
        /// selected panel, its connection state or its error flags change. It reads
        /// selected_panel_index, Is_Panel_Connected and the Global_Variables error arrays. It
        /// writes Is_Alarm_On_Page only for pages below the active page count. Entries for higher
        /// pages are left as they were.
        /// </summary>
        public void Check_Alarm_per_page_for_selected_system()
        {
            // i and j are shared by all three loops. The visibility loop counts i from 1 to match
            // the button numbers, while the alarm loop counts i from 0 to match the page index
            // used in the arrays.
            int i, j;
            // The loop count for the selected panel sets how many page buttons are shown and how
            // many pages are checked for alarms below.
            int num_of_connected_loops = Get_Num_Of_Loops(selected_panel_index);
            // The zero here is always overwritten by the division below, so it only matters as a
            // declared starting value.
            int num_of_active_pages = 0;
            // The array has 13 slots so that slots 1 to 12 line up with Page1button to
            // Page12button. Slot 0 is never written or read.
            bool[] is_active_page_available_for_system = new bool[13];
            // Cleared at the start of each page, so an alarm on one page never carries over to the
            // next.
            bool is_alarm_available_on_page;

            // This is a ceiling division by six loops per page. For 14 loops, 14 / 6 gives 2 and
            // the remainder 2 adds one more, so there are 3 pages. For 12 loops the result stays
            // 2. For 0 loops it is 0, every button is hidden and the colour loop does not run.
            num_of_active_pages = num_of_connected_loops / 6;
            if ((num_of_connected_loops % 6) > 0)
            {
                num_of_active_pages++;
            }

            //Make page tab availability for selected system
            for (i = 1; i < 13; i++)
            {
                // With 3 active pages, slots 1 to 3 become true and slots 4 to 12 become false.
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
                // Pages 1 to 12 use Page1button to Page12button. The three colour switches below
                // use the same order with a zero-based index. If a button is changed here, it must
                // be changed in all of them.
                switch (i)
                {
                    case 1:
                        // Every case follows this same pattern: it sets Visible from the
                        // availability slot with the same number as the button. Only the button
                        // name differs between cases.
                        if (is_active_page_available_for_system[i])
                        {
                            SafeInvoke(Page1button, () => { Page1button.Visible = true; });
                        }
                        else
                        {
                            SafeInvoke(Page1button, () => { Page1button.Visible = false; });
                        }
                        break;
                    case 2:
                        if (is_active_page_available_for_system[i])
                        {
                            SafeInvoke(Page2button, () => { Page2button.Visible = true; });
                        }
                        else
                        {
                            SafeInvoke(Page2button, () => { Page2button.Visible = false; });
                        }
                        break;
                    case 3:
                        if (is_active_page_available_for_system[i])
                        {
                            SafeInvoke(Page3button, () => { Page3button.Visible = true; });
                        }
                        else
                        {
                            SafeInvoke(Page3button, () => { Page3button.Visible = false; });
                        }
                        break;
                    case 4:
                        if (is_active_page_available_for_system[i])
                        {
                            SafeInvoke(Page4button, () => { Page4button.Visible = true; });
                        }
                        else
                        {
                            SafeInvoke(Page4button, () => { Page4button.Visible = false; });
                        }
                        break;
                    case 5:
                        if (is_active_page_available_for_system[i])
                        {
                            SafeInvoke(Page5button, () => { Page5button.Visible = true; });
                        }
                        else
                        {
                            SafeInvoke(Page5button, () => { Page5button.Visible = false; });
                        }
                        break;
                    case 6:
                        if (is_active_page_available_for_system[i])
                        {
                            SafeInvoke(Page6button, () => { Page6button.Visible = true; });
                        }
                        else
                        {
                            SafeInvoke(Page6button, () => { Page6button.Visible = false; });
                        }
                        break;
                    case 7:
                        if (is_active_page_available_for_system[i])
                        {
                            SafeInvoke(Page7button, () => { Page7button.Visible = true; });
                        }
                        else
                        {
                            SafeInvoke(Page7button, () => { Page7button.Visible = false; });
                        }
                        break;
                    case 8:
                        if (is_active_page_available_for_system[i])
                        {
                            SafeInvoke(Page8button, () => { Page8button.Visible = true; });
                        }
                        else
                        {
                            SafeInvoke(Page8button, () => { Page8button.Visible = false; });
                        }
                        break;
                    case 9:
                        if (is_active_page_available_for_system[i])
                        {
                            SafeInvoke(Page9button, () => { Page9button.Visible = true; });
                        }
                        else
                        {
                            SafeInvoke(Page9button, () => { Page9button.Visible = false; });
                        }
                        break;
                    case 10:
                        if (is_active_page_available_for_system[i])
                        {
                            SafeInvoke(Page10button, () => { Page10button.Visible = true; });
                        }
                        else
                        {
                            SafeInvoke(Page10button, () => { Page10button.Visible = false; });
                        }
                        break;
                    case 11:
                        if (is_active_page_available_for_system[i])
                        {
                            SafeInvoke(Page11button, () => { Page11button.Visible = true; });
                        }
                        else
                        {
                            SafeInvoke(Page11button, () => { Page11button.Visible = false; });
                        }
                        break;
                    case 12:
                        if (is_active_page_available_for_system[i])
                        {
                            SafeInvoke(Page12button, () => { Page12button.Visible = true; });
                        }
                        else
                        {
                            SafeInvoke(Page12button, () => { Page12button.Visible = false; });                            
                        }
                        break;
                    // The loop runs i only from 1 to 12, and each of those values has its own
                    // case, so this default is never reached.
                    default:
                        break;
                }
            }

            // Checks only pages that have a visible button. Page index i covers loops 6*i to
            // 6*i+5, so index 2 (Page3button) covers loops 12 to 17. The last page always checks
            // six loop slots, even when the loop count is not a multiple of six. For example, with
            // 14 loops, page index 2 also reads slots 14 to 17.
            for (i = 0; i < num_of_active_pages; i++)
            {
                // Reset for each page, so that the else branch below can tell whether an earlier
                // loop on this same page has already raised the flag.
                is_alarm_available_on_page = false;
                // j walks the six loop slots of the current page, and 6*i+j turns them into a
                // panel-wide loop index.
                for (j = 0; j < 6; j++)
                {
                    // A loop counts as in alarm when any one of its seven error flags is set.
                    // Adding a new error type means adding it to this condition, or it will never
                    // colour a page.
                    if (Global_Variables.COMM_Error[selected_panel_index, ((6 * i) + j)]
                        || Global_Variables.Hi_Load_Error[selected_panel_index, ((6 * i) + j)]
                        || Global_Variables.GFI_Error[selected_panel_index, ((6 * i) + j)]
                        || Global_Variables.Sensor_Error[selected_panel_index, ((6 * i) + j)]
                        || Global_Variables.Hi_Temp_Error[selected_panel_index, ((6 * i) + j)]
                        || Global_Variables.Lo_Load_Error[selected_panel_index, ((6 * i) + j)]
                        || Global_Variables.Lo_Temp_Error[selected_panel_index, ((6 * i) + j)]
                        )
                    {
                        // Once any loop on the page has an error, the stored page flag stays true
                        // for the rest of the page's six loops.
                        Global_Variables.Is_Alarm_On_Page[selected_panel_index, i] = true;
                        is_alarm_available_on_page = true;
                    }
                    else
                    {
                        // A loop without errors may clear the page flag only while no earlier loop
                        // on the page raised it. Without this check, the last loop checked would
                        // decide the result. For example, an error on loop 0 followed by a clear
                        // loop 1 would wrongly turn the page flag off.
                        if (!is_alarm_available_on_page)
                        {
                            Global_Variables.Is_Alarm_On_Page[selected_panel_index, i] = false;
                        }
                    }
                }

                // A disconnected panel overrides any alarm state. The alarm flags above are still
                // computed and stored, but the button is shown gray regardless.
                if (Is_Panel_Connected[selected_panel_index] == false)
                {
                    // This switch and the two below use the zero-based page index, so case 0 is
                    // Page1button and case 11 is Page12button. Each case sets the background and
                    // the text colour in two separate SafeInvoke calls.
                    switch (i)
                    {
                        case 0:
                            // Gray background with black text marks a page whose panel is not
                            // connected.
                            SafeInvoke(Page1button, () => { Page1button.BackColor = Color.Gray; });
                            SafeInvoke(Page1button, () => { Page1button.ForeColor = Color.Black; });
                            break;
                        case 1:
                            SafeInvoke(Page2button, () => { Page2button.BackColor = Color.Gray; });
                            SafeInvoke(Page2button, () => { Page2button.ForeColor = Color.Black; });
                            break;

                        case 2:
                            SafeInvoke(Page3button, () => { Page3button.BackColor = Color.Gray; });
                            SafeInvoke(Page3button, () => { Page3button.ForeColor = Color.Black; });
                            break;

                        case 3:
                            SafeInvoke(Page4button, () => { Page4button.BackColor = Color.Gray; });
                            SafeInvoke(Page4button, () => { Page4button.ForeColor = Color.Black; });
                            break;

                        case 4:
                            SafeInvoke(Page5button, () => { Page5button.BackColor = Color.Gray; });
                            SafeInvoke(Page5button, () => { Page5button.ForeColor = Color.Black; });
                            break;

                        case 5:
                            SafeInvoke(Page6button, () => { Page6button.BackColor = Color.Gray; });
                            SafeInvoke(Page6button, () => { Page6button.ForeColor = Color.Black; });
                            break;

                        case 6:
                            SafeInvoke(Page7button, () => { Page7button.BackColor = Color.Gray; });
                            SafeInvoke(Page7button, () => { Page7button.ForeColor = Color.Black; });
                            break;

                        case 7:
                            SafeInvoke(Page8button, () => { Page8button.BackColor = Color.Gray; });
                            SafeInvoke(Page8button, () => { Page8button.ForeColor = Color.Black; });
                            break;

                        case 8:
                            SafeInvoke(Page9button, () => { Page9button.BackColor = Color.Gray; });
                            SafeInvoke(Page9button, () => { Page9button.ForeColor = Color.Black; });
                            break;

                        case 9:
                            SafeInvoke(Page10button, () => { Page10button.BackColor = Color.Gray; });
                            SafeInvoke(Page10button, () => { Page10button.ForeColor = Color.Black; });
                            break;
                        case 10:
                            SafeInvoke(Page11button, () => { Page11button.BackColor = Color.Gray; });
                            SafeInvoke(Page11button, () => { Page11button.ForeColor = Color.Black; });
                            break;

                        case 11:
                            SafeInvoke(Page12button, () => { Page12button.BackColor = Color.Gray; });
                            SafeInvoke(Page12button, () => { Page12button.ForeColor = Color.Black; });
                            break;

                        // Reached only when num_of_active_pages is more than 12. No button exists
                        // for such a page, so nothing is recoloured.
                        default:
                            break;
                    }
                }

                else
                {
                    // Uses the flag stored by the inner loop above, not the local variable. Both
                    // hold the same value for this page at this point.
                    if (Global_Variables.Is_Alarm_On_Page[selected_panel_index, i])
                    {
                        switch (i)
                        {
                            case 0:
                                // When screen_update_timer_val is zero, the button gets a red
                                // background with black text, and for any other value the colours
                                // are swapped to a black background with red text. If the timer
                                // value changes between calls, the alarmed page button therefore
                                // flashes.
                                if (Global_Variables.screen_update_timer_val == 0)
                                {
                                    SafeInvoke(Page1button, () => { Page1button.BackColor = Color.Red; });
                                    SafeInvoke(Page1button, () => { Page1button.ForeColor = Color.Black; });
                                }
                                else
                                {
                                    // The non-zero branch also sets both colours, so the button
                                    // never keeps a colour left over from the other state.
                                    SafeInvoke(Page1button, () => { Page1button.BackColor = Color.Black; });
                                    SafeInvoke(Page1button, () => { Page1button.ForeColor = Color.Red; });
                                }
                                break;
                            case 1:
                                if (Global_Variables.screen_update_timer_val == 0)
                                {
                                    SafeInvoke(Page2button, () => { Page2button.BackColor = Color.Red; });
                                    SafeInvoke(Page2button, () => { Page2button.ForeColor = Color.Black; });
                                }
                                else
                                {
                                    SafeInvoke(Page2button, () => { Page2button.BackColor = Color.Black; });
                                    SafeInvoke(Page2button, () => { Page2button.ForeColor = Color.Red; });
                                }
                                break;
                            case 2:
                                if (Global_Variables.screen_update_timer_val == 0)
                                {
                                    SafeInvoke(Page3button, () => { Page3button.BackColor = Color.Red; });
                                    SafeInvoke(Page3button, () => { Page3button.ForeColor = Color.Black; });
                                }
                                else
                                {
                                    SafeInvoke(Page3button, () => { Page3button.BackColor = Color.Black; });
                                    SafeInvoke(Page3button, () => { Page3button.ForeColor = Color.Red; });
                                }
                                break;
                            case 3:
                                if (Global_Variables.screen_update_timer_val == 0)
                                {
                                    SafeInvoke(Page4button, () => { Page4button.BackColor = Color.Red; });
                                    SafeInvoke(Page4button, () => { Page4button.ForeColor = Color.Black; });
                                }
                                else
                                {
                                    SafeInvoke(Page4button, () => { Page4button.BackColor = Color.Black; });
                                    SafeInvoke(Page4button, () => { Page4button.ForeColor = Color.Red; });
                                }
                                break;
                            case 4:
                                if (Global_Variables.screen_update_timer_val == 0)
                                {
                                    SafeInvoke(Page5button, () => { Page5button.BackColor = Color.Red; });
                                    SafeInvoke(Page5button, () => { Page5button.ForeColor = Color.Black; });
                                }
                                else
                                {
                                    SafeInvoke(Page5button, () => { Page5button.BackColor = Color.Black; });
                                    SafeInvoke(Page5button, () => { Page5button.ForeColor = Color.Red; });
                                }
                                break;
                            case 5:
                                if (Global_Variables.screen_update_timer_val == 0)
                                {
                                    SafeInvoke(Page6button, () => { Page6button.BackColor = Color.Red; });
                                    SafeInvoke(Page6button, () => { Page6button.ForeColor = Color.Black; });
                                }
                                else
                                {
                                    SafeInvoke(Page6button, () => { Page6button.BackColor = Color.Black; });
                                    SafeInvoke(Page6button, () => { Page6button.ForeColor = Color.Red; });
                                }
                                break;
                            case 6:
                                if (Global_Variables.screen_update_timer_val == 0)
                                {
                                    SafeInvoke(Page7button, () => { Page7button.BackColor = Color.Red; });
                                    SafeInvoke(Page7button, () => { Page7button.ForeColor = Color.Black; });
                                }
                                else
                                {
                                    SafeInvoke(Page7button, () => { Page7button.BackColor = Color.Black; });
                                    SafeInvoke(Page7button, () => { Page7button.ForeColor = Color.Red; });
                                }
                                break;
                            case 7:
                                if (Global_Variables.screen_update_timer_val == 0)
                                {
                                    SafeInvoke(Page8button, () => { Page8button.BackColor = Color.Red; });
                                    SafeInvoke(Page8button, () => { Page8button.ForeColor = Color.Black; });
                                }
                                else
                                {
                                    SafeInvoke(Page8button, () => { Page8button.BackColor = Color.Black; });
                                    SafeInvoke(Page8button, () => { Page8button.ForeColor = Color.Red; });
                                }
                                break;
                            case 8:
                                if (Global_Variables.screen_update_timer_val == 0)
                                {
                                    SafeInvoke(Page9button, () => { Page9button.BackColor = Color.Red; });
                                    SafeInvoke(Page9button, () => { Page9button.ForeColor = Color.Black; });
                                }
                                else
                                {
                                    SafeInvoke(Page9button, () => { Page9button.BackColor = Color.Black; });
                                    SafeInvoke(Page9button, () => { Page9button.ForeColor = Color.Red; });
                                }
                                break;
                            case 9:
                                if (Global_Variables.screen_update_timer_val == 0)
                                {
                                    SafeInvoke(Page10button, () => { Page10button.BackColor = Color.Red; });
                                    SafeInvoke(Page10button, () => { Page10button.ForeColor = Color.Black; });
                                }
                                else
                                {
                                    SafeInvoke(Page10button, () => { Page10button.BackColor = Color.Black; });
                                    SafeInvoke(Page10button, () => { Page10button.ForeColor = Color.Red; });
                                }
                                break;
                            case 10:
                                if (Global_Variables.screen_update_timer_val == 0)
                                {
                                    SafeInvoke(Page11button, () => { Page11button.BackColor = Color.Red; });
                                    SafeInvoke(Page11button, () => { Page11button.ForeColor = Color.Black; });
                                }
                                else
                                {
                                    SafeInvoke(Page11button, () => { Page11button.BackColor = Color.Black; });
                                    SafeInvoke(Page11button, () => { Page11button.ForeColor = Color.Red; });
                                }
                                break;
                            case 11:
                                if (Global_Variables.screen_update_timer_val == 0)
                                {
                                    SafeInvoke(Page12button, () => { Page12button.BackColor = Color.Red; });
                                    SafeInvoke(Page12button, () => { Page12button.ForeColor = Color.Black; });
                                }
                                else
                                {
                                    SafeInvoke(Page12button, () => { Page12button.BackColor = Color.Black; });
                                    SafeInvoke(Page12button, () => { Page12button.ForeColor = Color.Red; });
                                }
                                break;
                            // Like the other defaults, this only matters if there are more than 12
                            // pages, where no button exists.
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // A connected panel with no errors on any of this page's six loops shows a
                        // lime background with black text.
                        switch (i)
                        {
                            case 0:
                                // Both colours are set again here, so a page that has just lost
                                // its alarm drops any red or black colours from an earlier call.
                                SafeInvoke(Page1button, () => { Page1button.BackColor = Color.Lime; });
                                SafeInvoke(Page1button, () => { Page1button.ForeColor = Color.Black; });
                                break;
                            case 1:
                                SafeInvoke(Page2button, () => { Page2button.BackColor = Color.Lime; });
                                SafeInvoke(Page2button, () => { Page2button.ForeColor = Color.Black; });
                                break;
                            case 2:
                                SafeInvoke(Page3button, () => { Page3button.BackColor = Color.Lime; });
                                SafeInvoke(Page3button, () => { Page3button.ForeColor = Color.Black; });
                                break;
                            case 3:
                                SafeInvoke(Page4button, () => { Page4button.BackColor = Color.Lime; });
                                SafeInvoke(Page4button, () => { Page4button.ForeColor = Color.Black; });
                                break;
                            case 4:
                                SafeInvoke(Page5button, () => { Page5button.BackColor = Color.Lime; });
                                SafeInvoke(Page5button, () => { Page5button.ForeColor = Color.Black; });
                                break;
                            case 5:
                                SafeInvoke(Page6button, () => { Page6button.BackColor = Color.Lime; });
                                SafeInvoke(Page6button, () => { Page6button.ForeColor = Color.Black; });
                                break;
                            case 6:
                                SafeInvoke(Page7button, () => { Page7button.BackColor = Color.Lime; });
                                SafeInvoke(Page7button, () => { Page7button.ForeColor = Color.Black; });
                                break;
                            case 7:
                                SafeInvoke(Page8button, () => { Page8button.BackColor = Color.Lime; });
                                SafeInvoke(Page8button, () => { Page8button.ForeColor = Color.Black; });
                                break;
                            case 8:
                                SafeInvoke(Page9button, () => { Page9button.BackColor = Color.Lime; });
                                SafeInvoke(Page9button, () => { Page9button.ForeColor = Color.Black; });
                                break;
                            case 9:
                                SafeInvoke(Page10button, () => { Page10button.BackColor = Color.Lime; });
                                SafeInvoke(Page10button, () => { Page10button.ForeColor = Color.Black; });
                                break;
                            case 10:
                                SafeInvoke(Page11button, () => { Page11button.BackColor = Color.Lime; });
                                SafeInvoke(Page11button, () => { Page11button.ForeColor = Color.Black; });
                                break;

                            // Page index 11 is the last one with a button, matching Page12button
                            // in the visibility switch.
                            case 11:
                                SafeInvoke(Page12button, () => { Page12button.BackColor = Color.Lime; });
                                SafeInvoke(Page12button, () => { Page12button.ForeColor = Color.Black; });
                                break;

                            // Page indexes from 12 upward fall through here and leave every button
                            // unchanged.
                            default:
                                break;
                        }
                    }
                }
            }
        }

    }
}
