/*
 * Polls every configured panel in turn and, for each one still marked connected, reads it through
 * a single Form2 instance and then serves any pending requests raised as flags in
 * Global_Variables: an alarm reset, reading settings, fetching setup files, pushing settings and
 * syncing systems. The settings push picks one of four register layouts by device type and takes
 * its values from two-dimensional Global_Variables arrays, using selected_panel_index as the row.
 * Each request flag is cleared by this code once it is served, and transfer_complete and
 * transfer_suceed carry the outcome back to whoever raised the flag. The same partial class also
 * holds form-side helpers: a message-pumping pause, a list-box add that can be called from another
 * thread, login-guarded Add and Edit buttons that open Form2 modally, selection tracking that sets
 * selected_panel_index, and name lookups in list.
 */
using System;
using System.Windows.Forms;
using MySample;

namespace QuaroBex
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Makes a single pass over all panels. Shared state is Is_Panel_Connected and
        /// comm_fail_counter (both indexed by panel), selected_panel_index and the Global_Variables
        /// flags. The flags are checked inside the per-panel loop, after that panel's read. A
        /// raised flag is therefore served during the first connected panel visited and then
        /// cleared, so later panels in the same pass do not see it.
        /// </summary>
        public void WorkThreadFunction()
        {
            int no_of_panels;
            string Port, IP;
            int Slave_ID, Num_Of_loops;
            // Holds one success flag per Proface write. A push fills at most 21 entries: the 17
            // fixed writes plus up to 4 optional file-name writes. Only the first number_of_result
            // entries are read back, so entries left over from an earlier panel in this pass are
            // never checked.
            bool[] transfer_results = new bool[40];
            // Counts how many transfer_results entries the current Proface push has filled.
            int number_of_result = 0;
            int Device_Type;
            // One Form2 is created per call and shared by every read and write in this pass. It
            // receives this form as its argument.
            Form2 form2 = new Form2(this);

            // When this returns zero, the loop never runs and no request flag is looked at or
            // cleared during this call.
            no_of_panels = Get_number_of_systems();
            for (int system_index = 0; system_index < no_of_panels; system_index++)
            {
                // The connection details are loaded for every index, connected or not. The port
                // number is turned into a string because Read_TCP and Write_Multiple_registers
                // take it in that form.
                Port = Convert.ToString(Get_Port_Num(system_index));
                IP = Get_IP_Address(system_index);
                Slave_ID = Get_Slave_ID(system_index);
                Num_Of_loops = Get_Num_Of_Loops(system_index);
                Device_Type = Get_Device_Type(system_index);

                // A panel marked disconnected is skipped completely: it is not read, and no
                // request is served while visiting it. Nothing in this file sets the flag back to
                // true.
                if (Is_Panel_Connected[system_index])
                {
                    // Read_TCP reports success as a bool, and that result is all that drives the
                    // failure counter below.
                    if (form2.Read_TCP(IP, Port, Slave_ID, Num_Of_loops))
                    {
                        // A single successful read wipes out any earlier failures for this panel.
                        comm_fail_counter[system_index] = 0;
                    }
                    else
                    {
                        // Each panel has its own counter. A success resets it to zero, so only
                        // that panel's consecutive failures count. Starting from zero, five failures raise it to 5 and the sixth
                        // consecutive failure marks the panel offline. The counter is not reset
                        // when the panel goes offline.
                        if (comm_fail_counter[system_index] >= 5)
                            Is_Panel_Connected[system_index] = false;
                        else
                            comm_fail_counter[system_index]++;
                    }

                    // The reset is written to the panel being visited, using the details loaded
                    // from system_index. Only a Proface device gets the write, but the flag is
                    // cleared whatever the device type and whether or not the write worked. A
                    // reset seen while visiting a panel of another type is therefore used up
                    // without any write.
                    if (Global_Variables.Reset_Alarm_Flag)
                    {
                        if (Device_Type == (int)Device_Types.Proface)
                        {
                            form2.Write_Multiple_registers(IP, Port, Slave_ID, Num_Of_loops,
                                1009, 6, true);
                        }
                        Global_Variables.Reset_Alarm_Flag = false;
                    }
                    // transfer_complete is lowered before the work starts and raised after it, so
                    // code waiting on it sees the transfer as in progress for as long as the read
                    // runs.
                    if (Global_Variables.read_setpoint_settings)
                    {
                        Global_Variables.transfer_complete = false;
                        form2.Read_settings_from_selected_panel();
                        Global_Variables.transfer_complete = true;
                        Global_Variables.read_setpoint_settings = false;
                    }
                    // Fetches only the Alarms setup file. The request flag is cleared before
                    // transfer_complete is raised, so a waiter that sees the transfer complete
                    // also sees the request already used up.
                    if(Global_Variables.Get_Alarm_Files_Flag)
                    {
                        Global_Variables.transfer_complete = false;
                        form2.Get_setup_file((int)Transferring_Files_Table.Alarms);
                        Global_Variables.Get_Alarm_Files_Flag = false;
                        Global_Variables.transfer_complete = true;
                    }
                    // Fetches four setup files in a fixed order: ExtCbAlr, Mappings,
                    // Mappings_rules, then Out_Mappings_rules.
                    if(Global_Variables.Get_Mapping_Files_Flag)
                    {
                        Global_Variables.transfer_complete = false;
                        form2.Get_setup_file((int)Transferring_Files_Table.ExtCbAlr);
                        form2.Get_setup_file((int)Transferring_Files_Table.Mappings);
                        form2.Get_setup_file((int)Transferring_Files_Table.Mappings_rules);
                        form2.Get_setup_file((int)Transferring_Files_Table.Out_Mappings_rules);

                        // Getting the mapping files also clears Get_file_from_ELBENOR_flag.
                        Global_Variables.Get_file_from_ELBENOR_flag = false;
                        Global_Variables.Get_Mapping_Files_Flag= false;
                        Global_Variables.transfer_complete = true;
                    }
                    // Pushes the edited settings to the panel chosen in the list box. This happens
                    // while visiting the first connected panel, whichever one that is.
                    if (Global_Variables.send_data_flag)
                    {
                        // The locals are reloaded from selected_panel_index, which replaces the
                        // loop panel's details for the rest of this iteration. Every write below
                        // therefore goes to the selected panel.
                        Slave_ID = Get_Slave_ID(selected_panel_index);
                        Num_Of_loops = Get_Num_Of_Loops(selected_panel_index);
                        IP = Get_IP_Address(selected_panel_index);
                        Port = Convert.ToString(Get_Port_Num(selected_panel_index));
                        Device_Type = Get_Device_Type(selected_panel_index);

                        // The request flag is cleared before any write is made. transfer_suceed
                        // starts out true, and only the Proface result check below can lower it.
                        Global_Variables.send_data_flag = false;
                        Global_Variables.transfer_suceed = true;
                        // Makes seventeen fixed Write_Multiple_registers calls, each with an
                        // address from Device_Addreses and its own count argument. Every result is
                        // saved in order at indices 0 to 16.
                        if (Device_Type == (int)Device_Types.Proface)
                        {
                            transfer_results[0] = form2.Write_Multiple_registers(IP, Port, Slave_ID, Num_Of_loops,
                                (int)Device_Addreses.Profaces_Spt, 16, false);
                            transfer_results[1] = form2.Write_Multiple_registers(IP, Port, Slave_ID, Num_Of_loops,
                               (int)Device_Addreses.Profaces_PID_Default_Demand, 16, false);
                            transfer_results[2] = form2.Write_Multiple_registers(IP, Port, Slave_ID, Num_Of_loops,
                                (int)Device_Addreses.Profaces_Proportional, 16, false);
                            transfer_results[3] = form2.Write_Multiple_registers(IP, Port, Slave_ID, Num_Of_loops, 
                                (int)Device_Addreses.Profaces_Integral, 16, false);
                            transfer_results[4] = form2.Write_Multiple_registers(IP, Port, Slave_ID, Num_Of_loops,
                                (int)Device_Addreses.Profaces_Derivative, 16, false);
                            transfer_results[5] = form2.Write_Multiple_registers(IP, Port, Slave_ID, Num_Of_loops,
                                (int)Device_Addreses.Profaces_Deadband, 16, false);
                            transfer_results[6] = form2.Write_Multiple_registers(IP, Port, Slave_ID, Num_Of_loops,
                                (int)Device_Addreses.Profaces_Alarm_Hi_Temp_Setpoint, 16, false);
                            transfer_results[7] = form2.Write_Multiple_registers(IP, Port, Slave_ID, Num_Of_loops,
                                (int)Device_Addreses.Profaces_Alarm_Lo_Temp_Setpoint, 16, false);
                            transfer_results[8] = form2.Write_Multiple_registers(IP, Port, Slave_ID, Num_Of_loops,
                                (int)Device_Addreses.Profaces_Alarm_Hi_Load_Setpoint, 16, false);
                            transfer_results[9] = form2.Write_Multiple_registers(IP, Port, Slave_ID, Num_Of_loops,
                                (int)Device_Addreses.Profaces_Alarm_Lo_Load_Setpoint, 16, false);
                            transfer_results[10] = form2.Write_Multiple_registers(IP, Port, Slave_ID, Num_Of_loops,
                                (int)Device_Addreses.Profaces_Alarm_GFI_Setpoint, 16, false);

                            transfer_results[11] = form2.Write_Multiple_registers(IP, Port, Slave_ID, Num_Of_loops,
                                (int)Device_Addreses.Profaces_Alarm_Soft_Start, 16, false);

                            transfer_results[12] = form2.Write_Multiple_registers(IP, Port, Slave_ID, Num_Of_loops,
                                (int)Device_Addreses.Profaces_Alarm_PID, 16, false);

                            transfer_results[13] = form2.Write_Multiple_registers(IP, Port, Slave_ID, Num_Of_loops,
                                (int)Device_Addreses.Profaces_Alarm_Alarm_Enable, 16, false);
                            transfer_results[14] = form2.Write_Multiple_registers(IP, Port, Slave_ID, Num_Of_loops,
                                (int)Device_Addreses.Profaces_Alarm_Manual, 6, false);
                            transfer_results[15] = form2.Write_Multiple_registers(IP, Port, Slave_ID, Num_Of_loops,
                               (int)Device_Addreses.Profaces_Alarm_Latch, 17, false);
                            transfer_results[16] = form2.Write_Multiple_registers(IP, Port, Slave_ID, Num_Of_loops,
                               (int)Device_Addreses.Profaces_Alarm_Trip_Out, 17, false);

                            // The optional writes are added one after another starting at index
                            // 17. For example, with mapping enabled and only Mapping_changed_flag
                            // and Mapping_Rule_Changed set, their results go to indices 17 and 18
                            // and number_of_result ends at 19.
                            number_of_result = 17;
                            // Each optional write needs mapping to be enabled for the selected
                            // panel. Its changed flag is cleared only when the write is attempted,
                            // so with mapping disabled the flag stays set for a later push. The
                            // flag is cleared even if the write returns false.
                            if (Global_Variables.Is_Mapping_Enabled[selected_panel_index] && Global_Variables.Mapping_changed_flag)
                            {
                                transfer_results[number_of_result] = form2.Write_Multiple_registers(IP, Port, Slave_ID, Num_Of_loops,
                                    (int)Device_Addreses.Profaces_dat_file_name, 6, true);
                                Global_Variables.Mapping_changed_flag = false;
                                number_of_result++;
                            }
                            if (Global_Variables.Is_Mapping_Enabled[selected_panel_index] && Global_Variables.Output_Mapping_Changed_Flag)
                            {
                                transfer_results[number_of_result] = form2.Write_Multiple_registers(IP, Port, Slave_ID, Num_Of_loops,
                                    (int)Device_Addreses.Profice_Out_dat_file_name, 6, true);
                                Global_Variables.Output_Mapping_Changed_Flag = false;
                                number_of_result++;
                            }
                            if (Global_Variables.Is_Mapping_Enabled[selected_panel_index] && Global_Variables.Mapping_Rule_Changed)
                            {
                                transfer_results[number_of_result] = form2.Write_Multiple_registers(IP, Port, Slave_ID, Num_Of_loops,
                                    (int)Device_Addreses.Profaces_dat_Rules_file_name, 6, true);
                                Global_Variables.Mapping_Rule_Changed= false;
                                number_of_result++;
                            }
                            if (Global_Variables.Is_Mapping_Enabled[selected_panel_index] && Global_Variables.Out_Mapping_Rule_Changed)
                            {
                                transfer_results[number_of_result] = form2.Write_Multiple_registers(IP, Port, Slave_ID, Num_Of_loops,
                                    (int)Device_Addreses.Profice_out_Rules_file_name, 6, true);
                                Global_Variables.Out_Mapping_Rule_Changed = false;
                                number_of_result++;
                            }

                            // transfer_complete is raised here, before the loop below settles
                            // transfer_suceed.
                            Global_Variables.transfer_complete = true;

                            // Any single false among the filled entries makes the whole push count
                            // as failed. For example, if only entry 5 failed, transfer_suceed
                            // still ends up false.
                            for (int i = 0; i < number_of_result; i++)
                            {
                                if (!transfer_results[i])
                                    Global_Variables.transfer_suceed = false;
                            }
                        }
                        else if (Device_Type == (int)Device_Types.Canless)
                        {
                            // This device takes one value per call, addressed by IP only, across
                            // two channels: column 0 goes to the A registers and column 1 to the B
                            // registers. Convert.ToUInt16 throws for a numeric value below 0 or
                            // above 65535 instead of wrapping it.
                            UInt16 send_uint16_data = 0;
                            send_uint16_data = Convert.ToUInt16(Global_Variables.Send_Spt[selected_panel_index, 0]);
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_A_SPT), send_uint16_data);
                            send_uint16_data = Convert.ToUInt16(Global_Variables.Send_Spt[selected_panel_index, 1]);
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_B_SPT), send_uint16_data);

                            // Is_PID_ON holds bools, and Convert.ToUInt16 turns true into 1 and
                            // false into 0.
                            send_uint16_data = Convert.ToUInt16(Global_Variables.Is_PID_ON[selected_panel_index, 0]);
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_A_PID_ON), send_uint16_data);
                            send_uint16_data = Convert.ToUInt16(Global_Variables.Is_PID_ON[selected_panel_index, 1]);
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_B_PID_ON), send_uint16_data);

                            send_uint16_data = Convert.ToUInt16(Global_Variables.Deadband[selected_panel_index, 0]);
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_A_Deadband), send_uint16_data);
                            send_uint16_data = Convert.ToUInt16(Global_Variables.Deadband[selected_panel_index, 1]);
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_B_Deadband), send_uint16_data);

                            // The manual test here reads Is_panel_in_manual, while the Ebco and
                            // Form branches read Is_panel_in_manual_to_send.
                            if (Global_Variables.Is_panel_in_manual[selected_panel_index, 0])
                                send_uint16_data = Convert.ToUInt16(Global_Variables.Default_Demand[selected_panel_index, 0]);
                            else
                                send_uint16_data = 101; // out of reagne to remove the demand display.
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_A_Def_Demand), send_uint16_data);
                            if (Global_Variables.Is_panel_in_manual[selected_panel_index, 1])
                                send_uint16_data = Convert.ToUInt16(Global_Variables.Default_Demand[selected_panel_index, 1]);
                            else
                                send_uint16_data = 101;
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_B_Def_Demand), send_uint16_data);

                            send_uint16_data = Convert.ToUInt16(Global_Variables.Hi_Temp_Setpoint[selected_panel_index, 0]);
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_A_Hi_Temp_Sp), send_uint16_data);
                            send_uint16_data = Convert.ToUInt16(Global_Variables.Hi_Temp_Setpoint[selected_panel_index, 1]);
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_B_Hi_Temp_Sp), send_uint16_data);

                            send_uint16_data = Convert.ToUInt16(Global_Variables.Proportional[selected_panel_index, 0]);
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_A_Proportional), send_uint16_data);
                            send_uint16_data = Convert.ToUInt16(Global_Variables.Proportional[selected_panel_index, 1]);
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_B_Proportional), send_uint16_data);

                            send_uint16_data = Convert.ToUInt16(Global_Variables.Integral[selected_panel_index, 0]);
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_A_Integral), send_uint16_data);
                            send_uint16_data = Convert.ToUInt16(Global_Variables.Integral[selected_panel_index, 1]);
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_B_Integral), send_uint16_data);

                            send_uint16_data = Convert.ToUInt16(Global_Variables.Derivative[selected_panel_index, 0]);
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_A_Derivative), send_uint16_data);
                            send_uint16_data = Convert.ToUInt16(Global_Variables.Derivative[selected_panel_index, 1]);
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_B_Derivative), send_uint16_data);

                            send_uint16_data = Convert.ToUInt16(Global_Variables.Lo_Temp_Setpoint[selected_panel_index, 0]);
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_A_Lo_Temp_Sp), send_uint16_data);
                            send_uint16_data = Convert.ToUInt16(Global_Variables.Lo_Temp_Setpoint[selected_panel_index, 1]);
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_B_Lo_Temp_Sp), send_uint16_data);

                            // Channel A's GFI, low load and high load values and its flags
                            // register are all written before any of channel B's, so the write
                            // order is not a strict A/B alternation.
                            send_uint16_data = Convert.ToUInt16(Global_Variables.GFI_Setpoint[selected_panel_index, 0]);
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_A_GFI_Sp), send_uint16_data);

                            send_uint16_data = Convert.ToUInt16(Global_Variables.Lo_Load_Setpoint[selected_panel_index, 0]);
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_A_Lo_Load_Sp), send_uint16_data);
                            send_uint16_data = Convert.ToUInt16(Global_Variables.Hi_Load_Setpoint[selected_panel_index, 0]);
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_A_Hi_Load_Sp), send_uint16_data);

                            // Combines the two bools into one code: neither set gives 0, trip only
                            // gives 1, both set gives 2, latch only gives 3. The four branches
                            // cover every combination, so one of them always assigns a value.
                            if (!Global_Variables.Is_Trip_On[selected_panel_index, 0] && !Global_Variables.Is_Latch_On[selected_panel_index, 0])
                                send_uint16_data = 0;
                            else if (Global_Variables.Is_Trip_On[selected_panel_index, 0] && !Global_Variables.Is_Latch_On[selected_panel_index, 0])
                                send_uint16_data = 1;
                            else if (Global_Variables.Is_Trip_On[selected_panel_index, 0] && Global_Variables.Is_Latch_On[selected_panel_index, 0])
                                send_uint16_data = 2;
                            else if (!Global_Variables.Is_Trip_On[selected_panel_index, 0] && Global_Variables.Is_Latch_On[selected_panel_index, 0])
                                send_uint16_data = 3;
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_A_Flags_Enable), send_uint16_data);

                            send_uint16_data = Convert.ToUInt16(Global_Variables.GFI_Setpoint[selected_panel_index, 1]);
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_B_GFI_Sp), send_uint16_data);

                            send_uint16_data = Convert.ToUInt16(Global_Variables.Lo_Load_Setpoint[selected_panel_index, 1]);
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_B_Lo_Load_Sp), send_uint16_data);
                            send_uint16_data = Convert.ToUInt16(Global_Variables.Hi_Load_Setpoint[selected_panel_index, 1]);
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_B_Hi_Load_Sp), send_uint16_data);

                            // Same encoding as for channel A, read from column 1. For example,
                            // trip off and latch on gives 3.
                            if (!Global_Variables.Is_Trip_On[selected_panel_index, 1] && !Global_Variables.Is_Latch_On[selected_panel_index, 1])
                                send_uint16_data = 0;
                            else if (Global_Variables.Is_Trip_On[selected_panel_index, 1] && !Global_Variables.Is_Latch_On[selected_panel_index, 1])
                                send_uint16_data = 1;
                            else if (Global_Variables.Is_Trip_On[selected_panel_index, 1] && Global_Variables.Is_Latch_On[selected_panel_index, 1])
                                send_uint16_data = 2;
                            else if (!Global_Variables.Is_Trip_On[selected_panel_index, 1] && Global_Variables.Is_Latch_On[selected_panel_index, 1])
                                send_uint16_data = 3;
                            Driver.My_ModbusTcpWriteSingleHoldingRegister(IP, (ushort)(Device_Addreses.Canless_B_Flags_Enable), send_uint16_data);

                            // Both status flags are raised once the last write call has returned.
                            Global_Variables.transfer_complete = true;
                            Global_Variables.transfer_suceed = true;
                        }
                        else if (Device_Type == (int)Device_Types.Ebco)
                        {
                            // One 72-entry buffer is reused for every block built locally. The
                            // per-panel arrays and the local blocks are laid out 72 registers
                            // apart. They start at 1, 73, 145, 217, 289 and 361, then carry on
                            // with sensor numbers at 433, 505 and 577 and with the algorithm at
                            // 649. For example, 361 plus 72 gives 433.
                            ushort[] EBCO_8_HoldingRegistersData = new ushort[72];
                            Driver.My_ModbusTcpWriteHoldingRegisters(IP, 1, Global_Variables.Send_Spt, (UInt16)selected_panel_index);
                            Driver.My_ModbusTcpWriteHoldingRegisters(IP, 73, Global_Variables.Default_Demand, (UInt16)selected_panel_index);
                            Driver.My_ModbusTcpWriteHoldingRegisters(IP, 145, Global_Variables.Proportional, (UInt16)selected_panel_index);
                            Driver.My_ModbusTcpWriteHoldingRegisters(IP, 217, Global_Variables.Integral, (UInt16)selected_panel_index);
                            Driver.My_ModbusTcpWriteHoldingRegisters(IP, 289, Global_Variables.Derivative, (UInt16)selected_panel_index);
                            Driver.My_ModbusTcpWriteHoldingRegisters(IP, 361, Global_Variables.Deadband, (UInt16)selected_panel_index);

                            // Sensor_Number is converted as a whole rather than by panel row, and
                            // each item is cast. Unlike the Convert calls above, this cast raises
                            // no error in the default unchecked context. The copy needs at least
                            // 216 entries, because the last read below is index 144 + 71 = 215.
                            ushort[] Sensor_Number_copy = Array.ConvertAll(Global_Variables.Sensor_Number, item => (UInt16)item);

                            // Entries 0 to 71 go to the block at 433, 72 to 143 to the block at
                            // 505, and 144 to 215 to the block at 577.
                            for (int i = 0; i < 72; i++)
                                EBCO_8_HoldingRegistersData[i] = Sensor_Number_copy[i];
                            Driver.My_ModbusTcpWriteHoldingRegisters2(IP, 433, EBCO_8_HoldingRegistersData);
                            for (int i = 0; i < 72; i++)
                                EBCO_8_HoldingRegistersData[i] = Sensor_Number_copy[72 + i];
                            Driver.My_ModbusTcpWriteHoldingRegisters2(IP, 505, EBCO_8_HoldingRegistersData);
                            for (int i = 0; i < 72; i++)
                                EBCO_8_HoldingRegistersData[i] = Sensor_Number_copy[144 + i];
                            Driver.My_ModbusTcpWriteHoldingRegisters2(IP, 577, EBCO_8_HoldingRegistersData);

                            // The algorithm array goes through the same per-panel call as the
                            // first six blocks.
                            Driver.My_ModbusTcpWriteHoldingRegisters(IP, 649, Global_Variables.Proface_Temp_Calculation_Algorithm, (UInt16)selected_panel_index);

                            // From here on, each bool per circuit is packed as 1 for true and 0
                            // for false, one block for each of the 72 circuits. The blocks go to
                            // 721, 793, 865, 937 and 1009.
                            for (int i = 0; i < 72; i++)
                            {
                                if (Global_Variables.Is_Soft_Start_On[selected_panel_index, i])
                                    EBCO_8_HoldingRegistersData[i] = 1;
                                else
                                    EBCO_8_HoldingRegistersData[i] = 0;
                            }
                            Driver.My_ModbusTcpWriteHoldingRegisters2(IP, 721, EBCO_8_HoldingRegistersData);

                            for (int i = 0; i < 72; i++)
                            {
                                if (Global_Variables.Is_PID_ON[selected_panel_index, i])
                                    EBCO_8_HoldingRegistersData[i] = 1;
                                else
                                    EBCO_8_HoldingRegistersData[i] = 0;
                            }
                            Driver.My_ModbusTcpWriteHoldingRegisters2(IP, 793, EBCO_8_HoldingRegistersData);

                            for (int i = 0; i < 72; i++)
                            {
                                if (Global_Variables.Is_Trip_On[selected_panel_index, i])
                                    EBCO_8_HoldingRegistersData[i] = 1;
                                else
                                    EBCO_8_HoldingRegistersData[i] = 0;
                            }
                            Driver.My_ModbusTcpWriteHoldingRegisters2(IP, 865, EBCO_8_HoldingRegistersData);

                            for (int i = 0; i < 72; i++)
                            {
                                if (Global_Variables.Is_Latch_On[selected_panel_index, i])
                                    EBCO_8_HoldingRegistersData[i] = 1;
                                else
                                    EBCO_8_HoldingRegistersData[i] = 0;
                            }
                            Driver.My_ModbusTcpWriteHoldingRegisters2(IP, 937, EBCO_8_HoldingRegistersData);

                            for (int i = 0; i < 72; i++)
                            {

                                if (Global_Variables.Send_Is_Circuit_Disabled[selected_panel_index, i])
                                    EBCO_8_HoldingRegistersData[i] = 1;
                                else
                                    EBCO_8_HoldingRegistersData[i] = 0;
                            }
                            Driver.My_ModbusTcpWriteHoldingRegisters2(IP, 1009, EBCO_8_HoldingRegistersData);

                            // This block is inverted: a circuit in manual is sent as 0 and any
                            // other circuit as 1. For example, if only circuit 3 is in manual,
                            // entry 3 is 0 and every other entry is 1.
                            for (int i = 0; i < 72; i++)
                            {
                                if (Global_Variables.Is_panel_in_manual_to_send[selected_panel_index, i])
                                    EBCO_8_HoldingRegistersData[i] = 0;
                                else
                                    EBCO_8_HoldingRegistersData[i] = 1;
                            }
                            Driver.My_ModbusTcpWriteHoldingRegisters2(IP, 1081, EBCO_8_HoldingRegistersData);

                            // The five alarm setpoint arrays follow at 72-register spacing from
                            // 1301 to 1589. The last local block started at 1081 and ended before
                            // 1153, so registers 1153 to 1300 are not written by this branch.
                            Driver.My_ModbusTcpWriteHoldingRegisters(IP, 1301, Global_Variables.Hi_Temp_Setpoint, (UInt16)selected_panel_index);
                            Driver.My_ModbusTcpWriteHoldingRegisters(IP, 1373, Global_Variables.Lo_Temp_Setpoint, (UInt16)selected_panel_index);
                            Driver.My_ModbusTcpWriteHoldingRegisters(IP, 1445, Global_Variables.GFI_Setpoint, (UInt16)selected_panel_index);
                            Driver.My_ModbusTcpWriteHoldingRegisters(IP, 1517, Global_Variables.Hi_Load_Setpoint, (UInt16)selected_panel_index);
                            Driver.My_ModbusTcpWriteHoldingRegisters(IP, 1589, Global_Variables.Lo_Load_Setpoint, (UInt16)selected_panel_index);

                            // As in the Canless branch, both status flags are raised once the
                            // writes have returned.
                            Global_Variables.transfer_complete = true;
                            Global_Variables.transfer_suceed = true;

                        }
                        else if (Device_Type == (int)Device_Types.Form)
                        {
                            // Same sequence as the Ebco branch, but with 12 entries per block. The
                            // starts are 1, 13, 25, 37, 49 and 61 for the per-panel arrays, 73, 85
                            // and 97 for sensor numbers 0 to 35, 109 for the algorithm, 121 to 181
                            // for the flag blocks, and 221 to 269 for the alarm setpoints.
                            ushort[] Form_12_HoldingRegistersData = new ushort[12];
                            for (int i = 0; i < 12; i++)
                            {
                                // Copies columns 0 to 11 of the selected row into temp_array2, a
                                // field kept outside this method, and the write then sends
                                // temp_array2. Only those twelve columns of that row are
                                // refreshed, and other rows and columns keep whatever they held
                                // before.
                                temp_array2[selected_panel_index, i] = Global_Variables.Send_Spt[selected_panel_index, i];
                            }
                            Driver.My_ModbusTcpWriteHoldingRegisters(IP, 1, temp_array2, (UInt16)selected_panel_index);
                            for (int i = 0; i < 12; i++)
                            {
                                temp_array2[selected_panel_index, i] = Global_Variables.Default_Demand[selected_panel_index, i];
                            }
                            Driver.My_ModbusTcpWriteHoldingRegisters(IP, 13, temp_array2, (UInt16)selected_panel_index);
                            for (int i = 0; i < 12; i++)
                            {
                                temp_array2[selected_panel_index, i] = Global_Variables.Proportional[selected_panel_index, i];
                            }
                            Driver.My_ModbusTcpWriteHoldingRegisters(IP, 25, temp_array2, (UInt16)selected_panel_index);
                            for (int i = 0; i < 12; i++)
                            {
                                temp_array2[selected_panel_index, i] = Global_Variables.Integral[selected_panel_index, i];
                            }
                            Driver.My_ModbusTcpWriteHoldingRegisters(IP, 37, temp_array2, (UInt16)selected_panel_index);
                            for (int i = 0; i < 12; i++)
                            {
                                temp_array2[selected_panel_index, i] = Global_Variables.Derivative[selected_panel_index, i];
                            }
                            Driver.My_ModbusTcpWriteHoldingRegisters(IP, 49, temp_array2, (UInt16)selected_panel_index);
                            for (int i = 0; i < 12; i++)
                            {
                                temp_array2[selected_panel_index, i] = Global_Variables.Deadband[selected_panel_index, i];
                            }
                            Driver.My_ModbusTcpWriteHoldingRegisters(IP, 61, temp_array2, (UInt16)selected_panel_index);


                            // Only the first 36 converted entries are used here, split 0-11, 12-23
                            // and 24-35 across the three sensor blocks.
                            ushort[] Sensor_Number_copy = Array.ConvertAll(Global_Variables.Sensor_Number, item => (UInt16)item);

                            for (int i = 0; i < 12; i++)
                                Form_12_HoldingRegistersData[i] = Sensor_Number_copy[i];
                            Driver.My_ModbusTcpWriteHoldingRegisters2(IP, 73, Form_12_HoldingRegistersData);
                            for (int i = 0; i < 12; i++)
                                Form_12_HoldingRegistersData[i] = Sensor_Number_copy[12 + i];
                            Driver.My_ModbusTcpWriteHoldingRegisters2(IP, 85, Form_12_HoldingRegistersData);
                            for (int i = 0; i < 12; i++)
                                Form_12_HoldingRegistersData[i] = Sensor_Number_copy[24 + i];
                            Driver.My_ModbusTcpWriteHoldingRegisters2(IP, 97, Form_12_HoldingRegistersData);

                            // The algorithm array is passed as it is, not copied through
                            // temp_array2.
                            Driver.My_ModbusTcpWriteHoldingRegisters(IP, 109, Global_Variables.Proface_Temp_Calculation_Algorithm, (UInt16)selected_panel_index);

                            for (int i = 0; i < 12; i++)
                            {
                                if (Global_Variables.Is_Soft_Start_On[selected_panel_index, i])
                                    Form_12_HoldingRegistersData[i] = 1;
                                else
                                    Form_12_HoldingRegistersData[i] = 0;
                            }
                            Driver.My_ModbusTcpWriteHoldingRegisters2(IP, 121, Form_12_HoldingRegistersData);

                            for (int i = 0; i < 12; i++)
                            {
                                if (Global_Variables.Is_PID_ON[selected_panel_index, i])
                                    Form_12_HoldingRegistersData[i] = 1;
                                else
                                    Form_12_HoldingRegistersData[i] = 0;
                            }
                            Driver.My_ModbusTcpWriteHoldingRegisters2(IP, 133, Form_12_HoldingRegistersData);

                            for (int i = 0; i < 12; i++)
                            {
                                if (Global_Variables.Is_Trip_On[selected_panel_index, i])
                                    Form_12_HoldingRegistersData[i] = 1;
                                else
                                    Form_12_HoldingRegistersData[i] = 0;
                            }
                            Driver.My_ModbusTcpWriteHoldingRegisters2(IP, 145, Form_12_HoldingRegistersData);

                            for (int i = 0; i < 12; i++)
                            {
                                if (Global_Variables.Is_Latch_On[selected_panel_index, i])
                                    Form_12_HoldingRegistersData[i] = 1;
                                else
                                    Form_12_HoldingRegistersData[i] = 0;
                            }
                            Driver.My_ModbusTcpWriteHoldingRegisters2(IP, 157, Form_12_HoldingRegistersData);

                            for (int i = 0; i < 12; i++)
                            {
                                if (Global_Variables.Send_Is_Circuit_Disabled[selected_panel_index, i])
                                    Form_12_HoldingRegistersData[i] = 1;
                                else
                                    Form_12_HoldingRegistersData[i] = 0;
                            }
                            Driver.My_ModbusTcpWriteHoldingRegisters2(IP, 169, Form_12_HoldingRegistersData);

                            // Inverted like the Ebco block: a circuit in manual is sent as 0 and
                            // any other circuit as 1.
                            for (int i = 0; i < 12; i++)
                            {
                                if (Global_Variables.Is_panel_in_manual_to_send[selected_panel_index, i])
                                    Form_12_HoldingRegistersData[i] = 0;
                                else
                                    Form_12_HoldingRegistersData[i] = 1;
                            }
                            Driver.My_ModbusTcpWriteHoldingRegisters2(IP, 181, Form_12_HoldingRegistersData);


                            // The alarm setpoints are staged through temp_array2 the same way.
                            // They start at 221, so registers 193 to 220 are left alone by this
                            // branch.
                            for (int i = 0; i < 12; i++)
                            {
                                temp_array2[selected_panel_index, i] = Global_Variables.Hi_Temp_Setpoint[selected_panel_index, i];
                            }
                            Driver.My_ModbusTcpWriteHoldingRegisters(IP, 221, temp_array2, (UInt16)selected_panel_index);
                            for (int i = 0; i < 12; i++)
                            {
                                temp_array2[selected_panel_index, i] = Global_Variables.Lo_Temp_Setpoint[selected_panel_index, i];
                            }
                            Driver.My_ModbusTcpWriteHoldingRegisters(IP, 233, temp_array2, (UInt16)selected_panel_index);
                            for (int i = 0; i < 12; i++)
                            {
                                temp_array2[selected_panel_index, i] = Global_Variables.GFI_Setpoint[selected_panel_index, i];
                            }
                            Driver.My_ModbusTcpWriteHoldingRegisters(IP, 245, temp_array2, (UInt16)selected_panel_index);
                            for (int i = 0; i < 12; i++)
                            {
                                temp_array2[selected_panel_index, i] = Global_Variables.Hi_Load_Setpoint[selected_panel_index, i];
                            }
                            Driver.My_ModbusTcpWriteHoldingRegisters(IP, 257, temp_array2, (UInt16)selected_panel_index);
                            for (int i = 0; i < 12; i++)
                            {
                                temp_array2[selected_panel_index, i] = Global_Variables.Lo_Load_Setpoint[selected_panel_index, i];
                            }
                            Driver.My_ModbusTcpWriteHoldingRegisters(IP, 269, temp_array2, (UInt16)selected_panel_index);
                            Global_Variables.transfer_complete = true;
                            Global_Variables.transfer_suceed = true;
                        }
                    }
                    // The flag is cleared before Sync_systems runs, so a new request raised during
                    // the sync stays set and is served on a later visit.
                    if (Global_Variables.Sync_systems_flag)
                    {
                        Global_Variables.Sync_systems_flag = false;
                        Sync_systems();
                    }
                }
            }
        } 
        /// <summary>
        /// Blocks the caller until the clock passes the target time, calling Application.DoEvents
        /// on every spin so the window keeps handling messages. Because DoEvents dispatches pending
        /// messages, this form's other handlers can run inside the pause. For example, 500 sets the
        /// target 500 ms ahead. A negative value puts the target in the past, so the loop is
        /// skipped. The &gt;= test keeps spinning until Now is strictly later than the target. The
        /// method returns the time at which it finished.
        /// </summary>
        public DateTime PauseForMilliSeconds(int MilliSecondsToPauseFor)
        {
            System.DateTime ThisMoment = System.DateTime.Now;
            TimeSpan duration = new TimeSpan(0, 0, 0, 0, MilliSecondsToPauseFor);
            DateTime AfterWards = ThisMoment.Add(duration);

            while (AfterWards >= ThisMoment)
            {
                System.Windows.Forms.Application.DoEvents();
                ThisMoment = System.DateTime.Now;
            }

            return System.DateTime.Now;
        }
        /// <summary>
        /// Can be called from any thread. Off the UI thread, InvokeRequired is true, so the call is
        /// passed through Invoke to the UI thread and the caller waits until it has run. That
        /// second run of this method sees InvokeRequired as false and adds the item.
        /// </summary>
        public void AddListBoxItem(object item)
        {
            if (this.InvokeRequired)
            {
                AddListBoxItemCallback d = new AddListBoxItemCallback(AddListBoxItem);
                this.Invoke(d, new Object[] { item });
            }
            else
            {
                listBox1.Items.Add(item);
            }
        }
        /// <summary>
        /// Adds to the list box directly without checking InvokeRequired, so it must be called on
        /// the UI thread. AddListBoxItem is the one to use from other threads.
        /// </summary>
        public void AddSystem(String name)
        {
            listBox1.Items.Add(name);
        }
        /// <summary>
        /// Ad_New_System_Flag is set before the login check, so it stays true even when access is
        /// refused. A logged-in user gets system_edit_flag cleared before Form2 is built and shown
        /// modally. The using block disposes the dialog once it closes.
        /// </summary>
        private void AddSystembutton_Click(object sender, EventArgs e)
        {
            Ad_New_System_Flag = true;
            if (this.logged_as == "none")
            {
                MessageBox.Show("To access setup you must log in first.", "Please Log in", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                this.system_edit_flag = false;
                using (Form2 nfrm = new Form2(this))
                {
                    nfrm.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Unlike the Add handler, both flags are set only after the login check passes. The dialog
        /// also needs a list selection, and a SelectedIndex of -1 means nothing is selected.
        /// </summary>
        private void EditSystembutton_Click(object sender, EventArgs e)
        {
            if (this.logged_as == "none")
            {
                MessageBox.Show("To access setup you must log in first.", "Please Log in", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                Ad_New_System_Flag = false;
                this.system_edit_flag = true;
                if (this.listBox1.SelectedIndex != -1)
                {
                    using (Form2 nfrm = new Form2(this))
                    {
                        nfrm.ShowDialog();
                    }

                }
                else
                    MessageBox.Show("Please select an item", "Appl Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// The list position is used directly as the panel index that the settings push reads, so
        /// the list order has to match the order the Get_ helper methods use. When the selection is
        /// cleared (-1), the previous index and name are kept.
        /// </summary>
        public void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listBox1.SelectedIndex != -1)
            {
                selected_panel_index = listBox1.SelectedIndex;
                this.groupBox1.Text = this.listBox1.SelectedItem.ToString();
                this.selected_panel_name = this.groupBox1.Text;
            }
        }
        private void treeView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// FindIndex returns -1 when no item matches, including when the list is empty. The == test
        /// on strings is exact and case-sensitive, so two names that differ only in letter case
        /// count as different.
        /// </summary>
        public bool Check_if_Panel_Name_already_exist(String text)
        {
            if (list.FindIndex(item => item.System_Name == text) >= 0)
                return true;
            return false;
        }
        /// <summary>
        /// Same lookup as the name check, but it matches on the Company field, so it returns true
        /// if any item has exactly this company text.
        /// </summary>
        public bool Check_if_Company_node_exist(String text)
        {
            if (list.FindIndex(item => item.Company == text) >= 0)
                return true;
            return false;
        }
       
        
    }
}
