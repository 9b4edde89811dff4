/*
 * Refreshes the fault labels and display values for the six circuits on the selected panel's
 * current page. Update_alarms walks circuit numbers from 6 * Starting_Page_Index through the next
 * five. For each circuit it reads seven error flags from Global_Variables, turns them into one
 * text and colour, and writes them through SafeInvoke to one of six labels chosen by the circuit's
 * position on the page. Update_every_sec runs one refresh pass: the alarm and report routines in a
 * fixed order, then a copy of the page's temperature, current, setpoint and demand values into
 * four six-element display arrays.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Mail;

namespace QuaroBex
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Gives each of the six page labels one of three states: NOT CONNECTED, NO FAULTS or a
        /// fault text. A disconnected panel wins over every flag, and a COMM error wins over the
        /// other six flags. Otherwise a priority chain builds a text of one, two or three lines.
        /// Lime marks the no-fault state, and every other state is red.
        /// </summary>
        private void Update_alarms()
        {
            // Starts empty but is always assigned before an error label reads it. In the non-COMM
            // error branch at least one of the six remaining flags is set, and the closing
            // single-flag checks catch whichever one it is.
            string error_text = "";

            // Covers exactly one page of six circuits: with Starting_Page_Index 2 the loop runs
            // circuit_counter from 12 to 17. The same counter is the second index into every
            // Global_Variables array used here, so 6 * Starting_Page_Index + 5 has to stay inside
            // those arrays' bounds or the lookups throw.
            for (int circuit_counter = 0 + (6 * Global_Variables.Starting_Page_Index); circuit_counter < 0 + (6 * Global_Variables.Starting_Page_Index) + 6; circuit_counter++)
            {
                // Tested once per circuit even though it depends only on the panel. When the panel
                // is not connected, all six labels take the NOT CONNECTED path and the error flags
                // are never read.
                if (Is_Panel_Connected[selected_panel_index])
                {
                    // True only when all seven flags for this panel and circuit are false. Any
                    // single set flag sends the circuit to the error branch instead.
                    if ((Global_Variables.COMM_Error[selected_panel_index, circuit_counter] == false) && (Global_Variables.Hi_Load_Error[selected_panel_index, circuit_counter] == false) && (Global_Variables.GFI_Error[selected_panel_index, circuit_counter] == false) && (Global_Variables.Sensor_Error[selected_panel_index, circuit_counter] == false) && (Global_Variables.Hi_Temp_Error[selected_panel_index, circuit_counter] == false) && (Global_Variables.Lo_Load_Error[selected_panel_index, circuit_counter] == false) && (Global_Variables.Lo_Temp_Error[selected_panel_index, circuit_counter] == false))
                    {
                        //no errors
                        switch (circuit_counter)
                        {
                            // Each group of twelve case labels is one page position, the circuit
                            // number modulo 6. Position 0 goes to label48, 1 to label49, 2 to
                            // label50, 3 to label51, 4 to label53 and 5 to label52. Only circuits
                            // 0 to 71 are listed, so a circuit numbered 72 or higher falls to
                            // default and its label keeps its old text and colour.
                            case 0:
                            case 6:
                            case 12:
                            case 18:
                            case 24:
                            case 30:
                            case 36:
                            case 42:
                            case 48:
                            case 54:
                            case 60:
                            case 66:
                                // Text and colour go through two separate SafeInvoke calls on the
                                // same label. The same pair pattern repeats for every position and
                                // every state below.
                                SafeInvoke(this.label48, delegate
                                {
                                    // This is the only place in the method that turns a label
                                    // green.
                                    this.label48.Text = "NO FAULTS";
                                });
                                SafeInvoke(this.label48, delegate
                                {
                                    this.label48.BackColor = Color.Lime;
                                });
                                break;
                            // Position 1 on the page, for example circuit 13 when
                            // Starting_Page_Index is 2 (13 = 6 * 2 + 1).
                            case 1:
                            case 7:
                            case 13:
                            case 19:
                            case 25:
                            case 31:
                            case 37:
                            case 43:
                            case 49:
                            case 55:
                            case 61:
                            case 67:
                                SafeInvoke(this.label49, delegate
                                {
                                    this.label49.Text = "NO FAULTS";
                                });
                                SafeInvoke(this.label49, delegate
                                {
                                    this.label49.BackColor = Color.Lime;
                                });
                                break;
                            // Position 2, for example circuit 14 on page 2, because 14 modulo 6 is
                            // 2.
                            case 2:
                            case 8:
                            case 14:
                            case 20:
                            case 26:
                            case 32:
                            case 38:
                            case 44:
                            case 50:
                            case 56:
                            case 62:
                            case 68:
                                SafeInvoke(this.label50, delegate
                                {
                                    this.label50.Text = "NO FAULTS";
                                });
                                SafeInvoke(this.label50, delegate
                                {
                                    this.label50.BackColor = Color.Lime;
                                });
                                break;
                            // Position 3, covering circuits 3, 9, 15 and so on up to 69.
                            case 3:
                            case 9:
                            case 15:
                            case 21:
                            case 27:
                            case 33:
                            case 39:
                            case 45:
                            case 51:
                            case 57:
                            case 63:
                            case 69:
                                SafeInvoke(this.label51, delegate
                                {
                                    this.label51.Text = "NO FAULTS";
                                });
                                SafeInvoke(this.label51, delegate
                                {
                                    this.label51.BackColor = Color.Lime;
                                });
                                break;
                            // Position 4 writes to label53 and position 5 writes to label52. All
                            // four switches in this method use this same mapping, so a change to
                            // it has to be made in each of them.
                            case 4:
                            case 10:
                            case 16:
                            case 22:
                            case 28:
                            case 34:
                            case 40:
                            case 46:
                            case 52:
                            case 58:
                            case 64:
                            case 70:
                                SafeInvoke(label53, delegate
                                {
                                    this.label53.Text = "NO FAULTS";
                                });
                                SafeInvoke(label53, delegate
                                {
                                    this.label53.BackColor = Color.Lime;
                                });
                                break;
                            // Position 5, covering circuits 5, 11, 17 and so on up to 71, writes
                            // to label52.
                            case 5:
                            case 11:
                            case 17:
                            case 23:
                            case 29:
                            case 35:
                            case 41:
                            case 47:
                            case 53:
                            case 59:
                            case 65:
                            case 71:
                                SafeInvoke(this.label52, delegate
                                {
                                    this.label52.Text = "NO FAULTS";
                                });
                                SafeInvoke(this.label52, delegate
                                {
                                    this.label52.BackColor = Color.Lime;
                                });
                                break;
                            // Reached only when the circuit number is outside 0 to 71. In that
                            // case no label is touched.
                            default: break;
                        }
                    }
                    else
                    {
                        //errors
                        if (Global_Variables.COMM_Error[selected_panel_index, circuit_counter])
                        {
                            // A COMM error replaces everything else. The other six flags are
                            // neither checked nor shown while it is set.
                            error_text = "COMM ERROR";
                            // Uses the same position-to-label mapping as the no-fault switch, but
                            // shows the COMM text on red.
                            switch (circuit_counter)
                            {
                                case 0:
                                case 6:
                                case 12:
                                case 18:
                                case 24:
                                case 30:
                                case 36:
                                case 42:
                                case 48:
                                case 54:
                                case 60:
                                case 66:
                                    SafeInvoke(this.label48, delegate
                                    {
                                        this.label48.Text = error_text;
                                    });
                                    SafeInvoke(this.label48, delegate
                                    {
                                        // Red is shared by a COMM error, every other fault and the
                                        // disconnected state, so only the text tells them apart.
                                        this.label48.BackColor = Color.Red;
                                    });
                                    break;
                                case 1:
                                case 7:
                                case 13:
                                case 19:
                                case 25:
                                case 31:
                                case 37:
                                case 43:
                                case 49:
                                case 55:
                                case 61:
                                case 67:
                                    SafeInvoke(this.label49, delegate
                                    {
                                        this.label49.Text = error_text;
                                    });
                                    SafeInvoke(this.label49, delegate
                                    {
                                        this.label49.BackColor = Color.Red;
                                    });
                                    break;
                                case 2:
                                case 8:
                                case 14:
                                case 20:
                                case 26:
                                case 32:
                                case 38:
                                case 44:
                                case 50:
                                case 56:
                                case 62:
                                case 68:
                                    SafeInvoke(this.label50, delegate
                                    {
                                        this.label50.Text = error_text;
                                    });
                                    SafeInvoke(this.label50, delegate
                                    {
                                        this.label50.BackColor = Color.Red;
                                    });
                                    break;
                                case 3:
                                case 9:
                                case 15:
                                case 21:
                                case 27:
                                case 33:
                                case 39:
                                case 45:
                                case 51:
                                case 57:
                                case 63:
                                case 69:
                                    SafeInvoke(this.label51, delegate
                                    {
                                        this.label51.Text = error_text;
                                    });
                                    SafeInvoke(this.label51, delegate
                                    {
                                        this.label51.BackColor = Color.Red;
                                    });
                                    break;
                                case 4:
                                case 10:
                                case 16:
                                case 22:
                                case 28:
                                case 34:
                                case 40:
                                case 46:
                                case 52:
                                case 58:
                                case 64:
                                case 70:
                                    SafeInvoke(this.label53, delegate
                                    {
                                        this.label53.Text = error_text;
                                    });
                                    SafeInvoke(this.label53, delegate
                                    {
                                        this.label53.BackColor = Color.Red;
                                    });
                                    break;
                                case 5:
                                case 11:
                                case 17:
                                case 23:
                                case 29:
                                case 35:
                                case 41:
                                case 47:
                                case 53:
                                case 59:
                                case 65:
                                case 71:
                                    SafeInvoke(this.label52, delegate
                                    {
                                        this.label52.Text = error_text;
                                    });
                                    SafeInvoke(this.label52, delegate
                                    {
                                        this.label52.BackColor = Color.Red;
                                    });
                                    break;
                                default: break;
                            }
                        }
                        else
                        {
                            // The three-line text needs GFI, plus a load flag, plus a sensor or
                            // temperature flag. For example, GFI with Lo_Load and Hi_Temp gives
                            // GFI, LO CURRENT and HI TEMP, each on its own line.
                            if (Global_Variables.GFI_Error[selected_panel_index, circuit_counter] && (Global_Variables.Hi_Load_Error[selected_panel_index, circuit_counter] || Global_Variables.Lo_Load_Error[selected_panel_index, circuit_counter]) && (Global_Variables.Sensor_Error[selected_panel_index, circuit_counter] || Global_Variables.Lo_Temp_Error[selected_panel_index, circuit_counter] || Global_Variables.Hi_Temp_Error[selected_panel_index, circuit_counter]))
                            {
                                // When both load flags are set, HI CURRENT is shown and LO CURRENT
                                // is dropped.
                                if (Global_Variables.Hi_Load_Error[selected_panel_index, circuit_counter])
                                {
                                    // For the third line, Sensor wins over Hi_Temp, which wins
                                    // over Lo_Temp. If neither Sensor nor Hi_Temp is set, the
                                    // outer condition guarantees that Lo_Temp is, so the trailing
                                    // else shows LO TEMP without testing it. For example, GFI,
                                    // Hi_Load, Sensor and Lo_Temp together show SENSOR as the
                                    // third line.
                                    if (Global_Variables.Sensor_Error[selected_panel_index, circuit_counter])
                                    {
                                        error_text = "GFI" + Environment.NewLine + "HI CURRENT" + Environment.NewLine + "SENSOR";
                                    }
                                    else if (Global_Variables.Hi_Temp_Error[selected_panel_index, circuit_counter])
                                    {
                                        error_text = "GFI" + Environment.NewLine + "HI CURRENT" + Environment.NewLine + "HI TEMP";
                                    }
                                    else error_text = "GFI" + Environment.NewLine + "HI CURRENT" + Environment.NewLine + "LO TEMP";
                                }
                                else
                                {
                                    // Reached only when Lo_Load is the load flag. The same Sensor,
                                    // Hi_Temp, Lo_Temp order applies to the third line.
                                    if (Global_Variables.Sensor_Error[selected_panel_index, circuit_counter])
                                    {
                                        error_text = "GFI" + Environment.NewLine + "LO CURRENT" + Environment.NewLine + "SENSOR";
                                    }
                                    else if (Global_Variables.Hi_Temp_Error[selected_panel_index, circuit_counter])
                                    {
                                        error_text = "GFI" + Environment.NewLine + "LO CURRENT" + Environment.NewLine + "HI TEMP";
                                    }
                                    else error_text = "GFI" + Environment.NewLine + "LO CURRENT" + Environment.NewLine + "LO TEMP";
                                }
                            }
                            else if (Global_Variables.GFI_Error[selected_panel_index, circuit_counter] && Global_Variables.Hi_Load_Error[selected_panel_index, circuit_counter])
                            {
                                // From here each branch pairs two flags in a fixed order. The
                                // first pair that matches wins, and any other set flags are not
                                // shown. For example, GFI with Hi_Load and Lo_Load and nothing
                                // else shows GFI and HI CURRENT.
                                error_text = "GFI" + Environment.NewLine + "HI CURRENT";
                            }
                            else if (Global_Variables.GFI_Error[selected_panel_index, circuit_counter] && Global_Variables.Lo_Load_Error[selected_panel_index, circuit_counter])
                            {
                                // GFI with Lo_Load while Hi_Load is clear. If a sensor or
                                // temperature flag were also set, the three-line branch would
                                // already have taken the circuit.
                                error_text = "GFI" + Environment.NewLine + "LO CURRENT";
                            }
                            else if (Global_Variables.GFI_Error[selected_panel_index, circuit_counter] && Global_Variables.Sensor_Error[selected_panel_index, circuit_counter])
                            {
                                // GFI with Sensor and no load flag. The second line here reads
                                // Sensor in mixed case.
                                error_text = "GFI" + Environment.NewLine + "Sensor";
                            }
                            else if (Global_Variables.GFI_Error[selected_panel_index, circuit_counter] && Global_Variables.Hi_Temp_Error[selected_panel_index, circuit_counter])
                            {
                                // GFI with Hi_Temp, with neither load flag nor Sensor set. When
                                // Hi_Temp and Lo_Temp are both set, HI TEMP is shown.
                                error_text = "GFI" + Environment.NewLine + "HI TEMP";
                            }
                            else if (Global_Variables.GFI_Error[selected_panel_index, circuit_counter] && Global_Variables.Lo_Temp_Error[selected_panel_index, circuit_counter])
                            {
                                // GFI with Lo_Temp as its only partner flag.
                                error_text = "GFI" + Environment.NewLine + "LO TEMP";
                            }
                            else if (Global_Variables.Hi_Load_Error[selected_panel_index, circuit_counter] && Global_Variables.Sensor_Error[selected_panel_index, circuit_counter])
                            {
                                // No GFI from here on, and the Hi_Load pairs come first. For
                                // example, Hi_Load, Lo_Load and Sensor together show HI CURRENT
                                // and SENSOR.
                                error_text = "HI CURRENT" + Environment.NewLine + "SENSOR";
                            }
                            else if (Global_Variables.Hi_Load_Error[selected_panel_index, circuit_counter] && Global_Variables.Hi_Temp_Error[selected_panel_index, circuit_counter])
                            {
                                // Hi_Load with Hi_Temp while Sensor is clear.
                                error_text = "HI CURRENT" + Environment.NewLine + "HI TEMP";
                            }
                            else if (Global_Variables.Hi_Load_Error[selected_panel_index, circuit_counter] && Global_Variables.Lo_Temp_Error[selected_panel_index, circuit_counter])
                            {
                                // Hi_Load with Lo_Temp while Sensor and Hi_Temp are clear.
                                error_text = "HI CURRENT" + Environment.NewLine + "LO TEMP";
                            }
                            else if (Global_Variables.Lo_Load_Error[selected_panel_index, circuit_counter] && Global_Variables.Sensor_Error[selected_panel_index, circuit_counter])
                            {
                                // The Lo_Load pairs can only match when Hi_Load is clear, because
                                // any partner flag would already have matched a Hi_Load pair
                                // above.
                                error_text = "LO CURRENT" + Environment.NewLine + "SENSOR";
                            }
                            else if (Global_Variables.Lo_Load_Error[selected_panel_index, circuit_counter] && Global_Variables.Hi_Temp_Error[selected_panel_index, circuit_counter])
                            {
                                // Lo_Load with Hi_Temp while Hi_Load and Sensor are clear.
                                error_text = "LO CURRENT" + Environment.NewLine + "HI TEMP";
                            }
                            else if (Global_Variables.Lo_Load_Error[selected_panel_index, circuit_counter] && Global_Variables.Lo_Temp_Error[selected_panel_index, circuit_counter])
                            {
                                // Lo_Load with Lo_Temp, the last two-flag case.
                                error_text = "LO CURRENT" + Environment.NewLine + "LO TEMP";
                            }
                            
                            else if (Global_Variables.GFI_Error[selected_panel_index, circuit_counter])
                            {
                                // From here only one flag is shown. A flag combination with no
                                // matching pair lands here too. For example, Sensor with Hi_Temp
                                // and neither GFI nor a load flag shows only Sensor, because no
                                // branch pairs those two flags.
                                error_text = "GFI";
                            }
                            else if (Global_Variables.Hi_Load_Error[selected_panel_index, circuit_counter])
                            {
                                // Also reached when Hi_Load and Lo_Load are both set with no other
                                // flag; only HI CURRENT is shown.
                                error_text = "HI CURRENT";
                            }
                            else if (Global_Variables.Lo_Load_Error[selected_panel_index, circuit_counter])
                            {
                                error_text = "LO CURRENT";
                            }
                            else if (Global_Variables.Sensor_Error[selected_panel_index, circuit_counter])
                            {
                                // Shown in the same mixed case as the GFI and Sensor pair text.
                                error_text = "Sensor";
                            }
                            else if (Global_Variables.Hi_Temp_Error[selected_panel_index, circuit_counter])
                            {
                                // Also covers Hi_Temp with Lo_Temp and nothing else, which shows
                                // HI TEMP.
                                error_text = "HI TEMP";
                            }
                            else if (Global_Variables.Lo_Temp_Error[selected_panel_index, circuit_counter])
                            {
                                // Last in the order. COMM is clear and at least one flag is set on
                                // this path, so one of these six single-flag checks always assigns
                                // error_text.
                                error_text = "LO TEMP";
                            }
                            // Writes whichever text the chain chose, always on red, using the same
                            // position mapping as the other switches.
                            switch (circuit_counter)
                            {
                                case 0:
                                case 6:
                                case 12:
                                case 18:
                                case 24:
                                case 30:
                                case 36:
                                case 42:
                                case 48:
                                case 54:
                                case 60:
                                case 66:
                                    // The label delegate reads error_text when it runs, which is
                                    // after the chain above has finished assigning it for this
                                    // circuit.
                                    SafeInvoke(this.label48, delegate
                                    {
                                        this.label48.Text = error_text;
                                    });
                                    SafeInvoke(this.label48, delegate
                                    {
                                        this.label48.BackColor = Color.Red;
                                    });
                                    break;
                                case 1:
                                case 7:
                                case 13:
                                case 19:
                                case 25:
                                case 31:
                                case 37:
                                case 43:
                                case 49:
                                case 55:
                                case 61:
                                case 67:
                                    SafeInvoke(this.label49, delegate
                                    {
                                        this.label49.Text = error_text;
                                    });
                                    SafeInvoke(this.label49, delegate
                                    {
                                        this.label49.BackColor = Color.Red;
                                    });
                                    break;
                                case 2:
                                case 8:
                                case 14:
                                case 20:
                                case 26:
                                case 32:
                                case 38:
                                case 44:
                                case 50:
                                case 56:
                                case 62:
                                case 68:
                                    SafeInvoke(this.label50, delegate
                                    {
                                        this.label50.Text = error_text;
                                    });
                                    SafeInvoke(this.label50, delegate
                                    {
                                        this.label50.BackColor = Color.Red;
                                    });
                                    break;
                                case 3:
                                case 9:
                                case 15:
                                case 21:
                                case 27:
                                case 33:
                                case 39:
                                case 45:
                                case 51:
                                case 57:
                                case 63:
                                case 69:
                                    SafeInvoke(this.label51, delegate
                                    {
                                        this.label51.Text = error_text;
                                    });
                                    SafeInvoke(this.label51, delegate
                                    {
                                        this.label51.BackColor = Color.Red;
                                    });
                                    break;
                                case 4:
                                case 10:
                                case 16:
                                case 22:
                                case 28:
                                case 34:
                                case 40:
                                case 46:
                                case 52:
                                case 58:
                                case 64:
                                case 70:
                                    SafeInvoke(this.label53, delegate
                                    {
                                        this.label53.Text = error_text;
                                    });
                                    SafeInvoke(this.label53, delegate
                                    {
                                        this.label53.BackColor = Color.Red;
                                    });
                                    break;
                                case 5:
                                case 11:
                                case 17:
                                case 23:
                                case 29:
                                case 35:
                                case 41:
                                case 47:
                                case 53:
                                case 59:
                                case 65:
                                case 71:
                                    SafeInvoke(this.label52, delegate
                                    {
                                        this.label52.Text = error_text;
                                    });
                                    SafeInvoke(this.label52, delegate
                                    {
                                        this.label52.BackColor = Color.Red;
                                    });
                                    break;
                                default: break;
                            }
                        }
                    }
                }
                else
                {
                    // When the panel is not connected, every page position shows NOT CONNECTED in
                    // red, whatever the flags hold.
                    switch (circuit_counter)
                    {
                        case 0:
                        case 6:
                        case 12:
                        case 18:
                        case 24:
                        case 30:
                        case 36:
                        case 42:
                        case 48:
                        case 54:
                        case 60:
                        case 66:
                            // Uses the same label pair as the other switches, so this overwrites
                            // any earlier fault or NO FAULTS text on the label.
                            SafeInvoke(this.label48, delegate
                            {
                                this.label48.Text = "NOT CONNECTED";
                            });
                            SafeInvoke(this.label48, delegate
                            {
                                this.label48.BackColor = Color.Red;
                            });
                            break;
                        case 1:
                        case 7:
                        case 13:
                        case 19:
                        case 25:
                        case 31:
                        case 37:
                        case 43:
                        case 49:
                        case 55:
                        case 61:
                        case 67:
                            SafeInvoke(this.label49, delegate
                            {
                                this.label49.Text = "NOT CONNECTED";
                            });
                            SafeInvoke(this.label49, delegate
                            {
                                this.label49.BackColor = Color.Red;
                            });
                            break;
                        case 2:
                        case 8:
                        case 14:
                        case 20:
                        case 26:
                        case 32:
                        case 38:
                        case 44:
                        case 50:
                        case 56:
                        case 62:
                        case 68:
                            SafeInvoke(this.label50, delegate
                            {
                                this.label50.Text = "NOT CONNECTED";
                            });
                            SafeInvoke(this.label50, delegate
                            {
                                this.label50.BackColor = Color.Red;
                            });
                            break;
                        case 3:
                        case 9:
                        case 15:
                        case 21:
                        case 27:
                        case 33:
                        case 39:
                        case 45:
                        case 51:
                        case 57:
                        case 63:
                        case 69:
                            SafeInvoke(this.label51, delegate
                            {
                                this.label51.Text = "NOT CONNECTED";
                            });
                            SafeInvoke(this.label51, delegate
                            {
                                this.label51.BackColor = Color.Red;
                            });
                            break;
                        case 4:
                        case 10:
                        case 16:
                        case 22:
                        case 28:
                        case 34:
                        case 40:
                        case 46:
                        case 52:
                        case 58:
                        case 64:
                        case 70:
                            SafeInvoke(this.label53, delegate
                            {
                                this.label53.Text = "NOT CONNECTED";
                            });
                            SafeInvoke(this.label53, delegate
                            {
                                this.label53.BackColor = Color.Red;
                            });
                            break;
                        case 5:
                        case 11:
                        case 17:
                        case 23:
                        case 29:
                        case 35:
                        case 41:
                        case 47:
                        case 53:
                        case 59:
                        case 65:
                        case 71:
                            SafeInvoke(this.label52, delegate
                            {
                                this.label52.Text = "NOT CONNECTED";
                            });
                            SafeInvoke(this.label52, delegate
                            {
                                this.label52.BackColor = Color.Red;
                            });
                            break;
                        default: break;
                    }
                }
            }
        }


        /// <summary>
        /// Runs the refresh steps in a fixed order and copies the current page's values into the
        /// four display arrays last. Any step above that reads Temp_Disp, Current_Disp, Stp_Disp or
        /// Demand_Disp therefore sees the values copied on the previous pass. An exception from any
        /// step skips every step after it, including that copy.
        /// </summary>
        public async void Update_every_sec()
        {

            Update_screen();
            // Sets the six fault labels for the current page from the error flags, using the
            // priority order described on Update_alarms.
            Update_alarms();

            check_alarms();
            // Repaints the panel list in the connection and alarm colours.
            SafeInvoke(listBox1, () => listBox1.Invalidate());
            Check_Alarm_per_page_for_selected_system();
            audible_alarm();
            check_if_circuit_is_disabled();
            Send_Report_Email();
            

            // Copies six values for each array, one per page position. For example, position 0 on
            // page 3 reads circuit 18.
            for (int circuit_counter1 = 0; circuit_counter1 < 6; circuit_counter1++)
            {
                // The second index, 6 * Starting_Page_Index plus the position, is the same circuit
                // numbering Update_alarms uses. So Temp_Disp[4] holds the temperature of the
                // circuit whose fault text appears on label53.
                Temp_Disp[circuit_counter1] = Global_Variables.Temp[selected_panel_index, (6 * Global_Variables.Starting_Page_Index) + circuit_counter1];
                Current_Disp[circuit_counter1] = Global_Variables.Current[selected_panel_index, (6 * Global_Variables.Starting_Page_Index) + circuit_counter1];
                Stp_Disp[circuit_counter1] = Global_Variables.Setpoint[selected_panel_index, (6 * Global_Variables.Starting_Page_Index) + circuit_counter1];
                Demand_Disp[circuit_counter1] = Global_Variables.Demand[selected_panel_index, (6 * Global_Variables.Starting_Page_Index) + circuit_counter1];
            }
        }

    }


}
