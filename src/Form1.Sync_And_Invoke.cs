/*
 * Sync_systems copies one source panel's control settings onto each panel listed in
 * Global_Variables.index_of_selected_system_to_sync, writing them over Modbus TCP. The settings
 * come from Global_Variables at selected_panel_index, loop 0. For each target it looks up the
 * address and device type, then picks a register layout. Proface panels go through a Form2 helper,
 * Form and Ebco panels get blocks of holding registers, and Canless panels get paired
 * single-register writes. Progress is reported through two shared flags that other code can poll:
 * transfer_suceed for the outcome, and transfer_complete once the loop ends. The three Safe
 * helpers run a delegate on a control's UI thread, either queued or blocking, and do nothing for a
 * disposed control.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using MySample;

namespace QuaroBex
{
    public partial class Form1 : Form
    {
        // This function is used to sync the data of the selected system to all the other selected systems
        public void Sync_systems()
        {

            // The lookups below run once per selected panel, and these locals are reassigned on
            // each pass. chosen_sys_index is the panel's index into the form's per-system lookups
            // and into Is_Panel_Connected.
            int chosen_sys_index = 0;
            string ip = "";
            int slave_id = 0;
            int num_of_loops = 0;
            string port = "";

            string Name_of_panel = "";
            // There is one slot per Proface write call. Every Proface pass overwrites all 17
            // entries before reading them, so a previous panel's results are never read.
            bool[] results = new bool[17];
            int Device_Type = 0;
            // A single Form2 instance is built per call, is handed this form, and is reused for
            // every Proface panel in the loop.
            Form2 form2 = new Form2(this);
            // Reset before the loop so an earlier sync's result cannot leak in. With zero selected
            // panels, or none of them connected, it stays false.
            Global_Variables.transfer_suceed = false;
            // Set once any connected panel fails a write, so a later panel's success does not
            // hide it.
            bool sync_failed = false;

            // Runs num_of_systems_to_sync times and reads the index list in order. If the count is
            // 0, nothing is written and only transfer_complete is set.
            for (int i = 0; i < Global_Variables.num_of_systems_to_sync; i++)
            {
                // Each entry is an index into the form's systems. A repeated index makes that
                // panel be checked and written again.
                chosen_sys_index = Global_Variables.index_of_selected_system_to_sync[i];
                // ip is used by every device branch. slave_id, num_of_loops and port feed only the
                // Proface writes; the other branches address the panel by ip alone.
                ip = Get_IP_Address(chosen_sys_index);
                slave_id = Get_Slave_ID(chosen_sys_index);
                num_of_loops = Get_Num_Of_Loops(chosen_sys_index);
                // The port number is turned into a string because Write_Multiple_registers takes
                // the port as text.
                port = Convert.ToString(Get_Port_Num(chosen_sys_index));

                // Check to see if the chosen systems is connected/communication is open 
                if (Is_Panel_Connected[chosen_sys_index])
                {
                    // True for a connected panel unless an earlier one failed, so after the loop
                    // the flag reflects every connected panel processed. If no selected panel is
                    // connected it stays false.
                    Global_Variables.transfer_suceed = !sync_failed;
                    // The device type is read only for connected panels, after the flag update, so
                    // a disconnected panel never reaches these branches.
                    Device_Type = Get_Device_Type(chosen_sys_index);

                    // Only types 0 to 3 have a branch. A connected panel of any other type gets no
                    // writes and leaves transfer_suceed as the panels before it left it.
                    if (Device_Type == (int)Device_Types.Proface)
                    {
                        // Each call writes one parameter group with the same ip, port, slave and
                        // loop count, differing only in the address and the numeric argument. That
                        // argument is 16 for most groups, 6 for the manual group and 17 for latch
                        // and trip-out. Each call's boolean result lands in results at the
                        // matching position.
                        results[0] = form2.Write_Multiple_registers(ip, port, slave_id, num_of_loops, (int)Device_Addreses.Profaces_Spt, 16, true);
                        results[1] = form2.Write_Multiple_registers(ip, port, slave_id, num_of_loops, (int)Device_Addreses.Profaces_PID_Default_Demand, 16, true);
                        results[2] = form2.Write_Multiple_registers(ip, port, slave_id, num_of_loops, (int)Device_Addreses.Profaces_Proportional, 16, true);
                        results[3] = form2.Write_Multiple_registers(ip, port, slave_id, num_of_loops, (int)Device_Addreses.Profaces_Integral, 16, true);
                        results[4] = form2.Write_Multiple_registers(ip, port, slave_id, num_of_loops, (int)Device_Addreses.Profaces_Derivative, 16, true);
                        results[5] = form2.Write_Multiple_registers(ip, port, slave_id, num_of_loops, (int)Device_Addreses.Profaces_Deadband, 16, true);
                        results[6] = form2.Write_Multiple_registers(ip, port, slave_id, num_of_loops, (int)Device_Addreses.Profaces_Alarm_Hi_Temp_Setpoint, 16, true);
                        results[7] = form2.Write_Multiple_registers(ip, port, slave_id, num_of_loops, (int)Device_Addreses.Profaces_Alarm_Lo_Temp_Setpoint, 16, true);
                        results[8] = form2.Write_Multiple_registers(ip, port, slave_id, num_of_loops, (int)Device_Addreses.Profaces_Alarm_Hi_Load_Setpoint, 16, true);
                        results[9] = form2.Write_Multiple_registers(ip, port, slave_id, num_of_loops, (int)Device_Addreses.Profaces_Alarm_Lo_Load_Setpoint, 16, true);
                        results[10] = form2.Write_Multiple_registers(ip, port, slave_id, num_of_loops, (int)Device_Addreses.Profaces_Alarm_GFI_Setpoint, 16, true);
                        results[11] = form2.Write_Multiple_registers(ip, port, slave_id, num_of_loops, (int)Device_Addreses.Profaces_Alarm_Soft_Start, 16, true);
                        results[12] = form2.Write_Multiple_registers(ip, port, slave_id, num_of_loops, (int)Device_Addreses.Profaces_Alarm_PID, 16, true);
                        results[13] = form2.Write_Multiple_registers(ip, port, slave_id, num_of_loops, (int)Device_Addreses.Profaces_Alarm_Alarm_Enable, 16, true);
                        results[14] = form2.Write_Multiple_registers(ip, port, slave_id, num_of_loops, (int)Device_Addreses.Profaces_Alarm_Manual, 6, true);
                        results[15] = form2.Write_Multiple_registers(ip, port, slave_id, num_of_loops, (int)Device_Addreses.Profaces_Alarm_Latch, 17, true);
                        results[16] = form2.Write_Multiple_registers(ip, port, slave_id, num_of_loops, (int)Device_Addreses.Profaces_Alarm_Trip_Out, 17, true);

                        // Only the type 0 branch reads write results. Types 1, 2 and 3 ignore the
                        // driver return values, so a connected panel of those types never clears
                        // the flag.
                        if (Global_Variables.transfer_suceed)
                        {
                            // All 17 results are checked without stopping at the first false, so
                            // one failed write still clears the flag. sync_failed then keeps later
                            // connected panels from setting it back to true.
                            for (int j = 0; j < 17; j++)
                            {
                                if (!results[j])
                                {
                                    Global_Variables.transfer_suceed = false;
                                    sync_failed = true;
                                }
                            }
                        }
                    }

                    //If we are dealing with an microposessor it will need this
                    else if (Device_Type == (int)Device_Types.Form)
                    {
                        // my_array2 holds the 12 on/off values for the boolean blocks. It is
                        // refilled in full before each of those writes, so no value carries over
                        // from one block to the next.
                        ushort[] my_array2 = new ushort[12];
                        // temp_array2 is a two-dimensional array kept on the form. Only row
                        // chosen_sys_index is filled, with the same value in all 12 slots, and
                        // that row index is passed to the driver along with the array. Each fill
                        // must stay directly before its write, because the next fill overwrites
                        // the same row.
                        for (int j = 0; j < 12; j++)
                        {
                            // The value comes from the source panel at selected_panel_index, loop
                            // 0, and is repeated into every slot. Per-loop differences on the
                            // source panel are therefore not carried to the target.
                            temp_array2[chosen_sys_index, j] = Global_Variables.Send_Spt[selected_panel_index, 0];
                        }
                        // The setpoint block starts at register 1. Each numeric block begins 12
                        // after the previous one, giving 1, 13, 25, 37, 49 and 61 for the six
                        // groups.
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters(ip, 1, temp_array2, (ushort)chosen_sys_index);

                        for (int j = 0; j < 12; j++)
                        {
                            temp_array2[chosen_sys_index, j] = Global_Variables.Default_Demand[selected_panel_index, 0]; //We are using the first loop as the stand in
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters(ip, 13, temp_array2, (ushort)chosen_sys_index);

                        for (int j = 0; j < 12; j++)
                        {
                            temp_array2[chosen_sys_index, j] = Global_Variables.Proportional[selected_panel_index, 0]; //We are using the first loop as the stand in
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters(ip, 25, temp_array2, (ushort)chosen_sys_index);

                        for (int j = 0; j < 12; j++)
                        {
                            temp_array2[chosen_sys_index, j] = Global_Variables.Integral[selected_panel_index, 0]; //We are using the first loop as the stand in
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters(ip, 37, temp_array2, (ushort)chosen_sys_index);

                        for (int j = 0; j < 12; j++)
                        {
                            temp_array2[chosen_sys_index, j] = Global_Variables.Derivative[selected_panel_index, 0]; //We are using the first loop as the stand in
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters(ip, 49, temp_array2, (ushort)chosen_sys_index);

                        for (int j = 0; j < 12; j++)
                        {
                            temp_array2[chosen_sys_index, j] = Global_Variables.Deadband[selected_panel_index, 0]; //We are using the first loop as the stand in
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters(ip, 61, temp_array2, (ushort)chosen_sys_index);

                        //sensor type

                        System.Array.ConvertAll(Global_Variables.Sensor_Number, item => (ushort)item);

                        // Soft start becomes 1 when on and 0 when off, with the same value in all
                        // 12 slots.
                        for (int j = 0; j < 12; j++)
                        {
                            if (Global_Variables.Is_Soft_Start_On[selected_panel_index, 0])
                            {
                                my_array2[j] = 1;
                            }
                            else
                            {
                                my_array2[j] = 0;
                            }
                        }

                        //Need to pass in is_Soft_starts_on but need to convert it to (0,1) 
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters2(ip, 121, my_array2);

                        //Need to pass in is_PID_on but need to convert it to (0,1)
                        for (int j = 0; j < 12; j++)
                        {
                            if (Global_Variables.Is_PID_ON[selected_panel_index, 0])
                            {
                                my_array2[j] = 1;
                            }
                            else
                            {
                                my_array2[j] = 0;
                            }
                        }
                        // The boolean blocks use the second driver call, which takes a plain
                        // one-dimensional array and no row index. They sit at 121, 133, 145, 157,
                        // 169 and 181, again 12 apart.
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters2(ip, 133, my_array2);


                        //Need to pass in is_trip_on but need to convert it to (0,1)
                        for (int j = 0; j < 12; j++)
                        {
                            if (Global_Variables.Is_Trip_On[selected_panel_index, 0])
                            {
                                my_array2[j] = 1;
                            }
                            else
                            {
                                my_array2[j] = 0;
                            }
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters2(ip, 145, my_array2);

                        //Need to pass in is_latch_enable but need to convert it to (0,1)
                        for (int j = 0; j < 12; j++)
                        {
                            if (Global_Variables.Is_Latch_On[selected_panel_index, 0])
                            {
                                my_array2[j] = 1;
                            }
                            else
                            {
                                my_array2[j] = 0;
                            }
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters2(ip, 157, my_array2);

                        //Need to pass in is_Circuit_Disabled but need to convert it to (0,1)
                        for (int j = 0; j < 12; j++)
                        {
                            if (Global_Variables.Send_Is_Circuit_Disabled[selected_panel_index, 0])
                            {
                                my_array2[j] = 1;
                            }
                            else
                            {
                                my_array2[j] = 0;
                            }
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters2(ip, 169, my_array2);

                        //Need to pass in Is_panel_in_manual but need to convert it to (1,0)
                        for (int j = 0; j < 12; j++)
                        {
                            // Manual is encoded the other way round from the flags above: a panel
                            // in manual sends 0 in every slot, and one not in manual sends 1.
                            if (Global_Variables.Is_panel_in_manual_to_send[selected_panel_index, 0])
                            {
                                my_array2[j] = 0;
                            }
                            else
                            {
                                my_array2[j] = 1;
                            }
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters2(ip, 181, my_array2);

                        //=============================================
                        for (int j = 0; j < 12; j++)
                        {
                            // The five alarm setpoints continue in 12-register blocks at 221, 233,
                            // 245, 257 and 269, each filled from loop 0 of the source panel.
                            temp_array2[chosen_sys_index, j] = Global_Variables.Hi_Temp_Setpoint[selected_panel_index, 0]; // same as before everywhere we cna multiple times we will thake the first loop number
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters(ip, 221, temp_array2, (ushort)chosen_sys_index);



                        for (int j = 0; j < 12; j++)
                        {
                            temp_array2[chosen_sys_index, j] = Global_Variables.Lo_Temp_Setpoint[selected_panel_index, 0]; // same as before everywhere we cna multiple times we will thake the first loop number
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters(ip, 233, temp_array2, (ushort)chosen_sys_index);


                        for (int j = 0; j < 12; j++)
                        {
                            temp_array2[chosen_sys_index, j] = Global_Variables.GFI_Setpoint[selected_panel_index, 0]; // same as before everywhere we cna multiple times we will thake the first loop number
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters(ip, 245, temp_array2, (ushort)chosen_sys_index);

                        for (int j = 0; j < 12; j++)
                        {
                            temp_array2[chosen_sys_index, j] = Global_Variables.Hi_Load_Setpoint[selected_panel_index, 0]; // same as before everywhere we cna multiple times we will thake the first loop number
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters(ip, 257, temp_array2, (ushort)chosen_sys_index);

                        for (int j = 0; j < 12; j++)
                        {
                            temp_array2[chosen_sys_index, j] = Global_Variables.Lo_Load_Setpoint[selected_panel_index, 0];  // same as before everywhere we cna multiple times we will thake the first loop number
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters(ip, 269, temp_array2, (ushort)chosen_sys_index);
                    }

                    //mini heater
                    else if (Device_Type == (int)Device_Types.Ebco)
                    {
                        // Follows the same sequence and encodings as the Form branch, but each
                        // block is 72 registers wide. The numeric block starts step by 72: 1, 73,
                        // 145, 217, 289 and 361.
                        ushort[] my_array2 = new ushort[72];
                        // Fills 72 slots of row chosen_sys_index in temp_array2. That array's
                        // second dimension must hold at least 72, otherwise an
                        // IndexOutOfRangeException ends the sync here.
                        for (int j = 0; j < 72; j++)
                        {
                            temp_array2[chosen_sys_index, j] = Global_Variables.Send_Spt[selected_panel_index, 0];
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters(ip, 1, temp_array2, (ushort)chosen_sys_index);

                        for (int j = 0; j < 72; j++)
                        {
                            temp_array2[chosen_sys_index, j] = Global_Variables.Default_Demand[selected_panel_index, 0];
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters(ip, 73, temp_array2, (ushort)chosen_sys_index);

                        for (int j = 0; j < 72; j++)
                        {
                            temp_array2[chosen_sys_index, j] = Global_Variables.Proportional[selected_panel_index, 0];
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters(ip, 145, temp_array2, (ushort)chosen_sys_index);

                        for (int j = 0; j < 72; j++)
                        {
                            temp_array2[chosen_sys_index, j] = Global_Variables.Integral[selected_panel_index, 0];
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters(ip, 217, temp_array2, (ushort)chosen_sys_index);

                        for (int j = 0; j < 72; j++)
                        {
                            temp_array2[chosen_sys_index, j] = Global_Variables.Derivative[selected_panel_index, 0];
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters(ip, 289, temp_array2, (ushort)chosen_sys_index);

                        for (int j = 0; j < 72; j++)
                        {
                            temp_array2[chosen_sys_index, j] = Global_Variables.Deadband[selected_panel_index, 0];
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters(ip, 361, temp_array2, (ushort)chosen_sys_index);

                        for (int j = 0; j < 72; j++)
                        {
                            if (Global_Variables.Is_Soft_Start_On[selected_panel_index, 0])
                            {
                                my_array2[j] = 1;
                            }
                            else
                            {
                                my_array2[j] = 0;
                            }
                        }
                        // The boolean blocks for this type start at 721 and step by 72: 721, 793,
                        // 865, 937, 1009 and 1081.
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters2(ip, 721, my_array2);

                        //Need to pass in is_PID_on but need to convert it to (0,1)
                        for (int j = 0; j < 72; j++)
                        {
                            if (Global_Variables.Is_PID_ON[selected_panel_index, 0])
                            {
                                my_array2[j] = 1;
                            }
                            else
                            {
                                my_array2[j] = 0;
                            }
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters2(ip, 793, my_array2);

                        //Need to pass in is_trip_on but need to convert it to (0,1)
                        for (int j = 0; j < 72; j++)
                        {
                            if (Global_Variables.Is_Trip_On[selected_panel_index, 0])
                            {
                                my_array2[j] = 1;
                            }
                            else
                            {
                                my_array2[j] = 0;
                            }
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters2(ip, 865, my_array2);

                        //Need to pass in is_latch_enable but need to convert it to (0,1)
                        for (int j = 0; j < 72; j++)
                        {
                            if (Global_Variables.Is_Latch_On[selected_panel_index, 0])
                            {
                                my_array2[j] = 1;
                            }
                            else
                            {
                                my_array2[j] = 0;
                            }
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters2(ip, 937, my_array2);

                        //Need to pass in is_Circuit_Disabled but need to convert it to (0,1)
                        //=====================================================
                        for (int j = 0; j < 72; j++)
                        {
                            if (Global_Variables.Send_Is_Circuit_Disabled[selected_panel_index, 0])
                            {
                                my_array2[j] = 1;
                            }
                            else
                            {
                                my_array2[j] = 0;
                            }
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters2(ip, 1009, my_array2);
                        //=====================================================

                        //Need to pass in Is_panel_in_manual but need to convert it to (1,0)
                        //=====================================================
                        for (int j = 0; j < 72; j++)
                        {
                            // As in the Form branch, a panel in manual maps to 0 and one not in
                            // manual maps to 1, in all 72 slots.
                            if (Global_Variables.Is_panel_in_manual_to_send[selected_panel_index, 0])
                            {
                                my_array2[j] = 0;
                            }
                            else
                            {
                                my_array2[j] = 1;
                            }
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters2(ip, 1081, my_array2);
                        //=====================================================

                        for (int j = 0; j < 72; j++)
                        {
                            temp_array2[chosen_sys_index, j] = Global_Variables.Hi_Temp_Setpoint[selected_panel_index, 0];
                        }
                        // The alarm setpoints sit at 1301, 1373, 1445, 1517 and 1589, again 72
                        // apart.
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters(ip, 1301, temp_array2, (ushort)chosen_sys_index);

                        for (int j = 0; j < 72; j++)
                        {
                            temp_array2[chosen_sys_index, j] = Global_Variables.Lo_Temp_Setpoint[selected_panel_index, 0];
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters(ip, 1373, temp_array2, (ushort)chosen_sys_index);

                        for (int j = 0; j < 72; j++)
                        {
                            temp_array2[chosen_sys_index, j] = Global_Variables.GFI_Setpoint[selected_panel_index, 0];
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters(ip, 1445, temp_array2, (ushort)chosen_sys_index);

                        for (int j = 0; j < 72; j++)
                        {
                            temp_array2[chosen_sys_index, j] = Global_Variables.Hi_Load_Setpoint[selected_panel_index, 0];
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters(ip, 1517, temp_array2, (ushort)chosen_sys_index);


                        for (int j = 0; j < 72; j++)
                        {
                            temp_array2[chosen_sys_index, j] = Global_Variables.Lo_Load_Setpoint[selected_panel_index, 0];
                        }
                        MySample.Driver.My_ModbusTcpWriteHoldingRegisters(ip, 1589, temp_array2, (ushort)chosen_sys_index);

                    }

                    else if (Device_Type == (int)Device_Types.Canless)
                    {
                        // This type takes one register per value. Each value is written to both an
                        // A and a B address from the same source entry, so both sides receive
                        // identical settings.
                        ushort temp_var = 0;
                        // For a numeric value below 0 or above 65535, Convert.ToUInt16 throws
                        // OverflowException. That ends the whole sync: later panels are not
                        // written and transfer_complete is not set.
                        temp_var = Convert.ToUInt16(Global_Variables.Send_Spt[selected_panel_index, 0]);
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_A_SPT, temp_var);
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_B_SPT, temp_var);

                        // Is_PID_ON holds bools here, and Convert.ToUInt16 of a bool gives 1 for
                        // true and 0 for false.
                        temp_var = Convert.ToUInt16(Global_Variables.Is_PID_ON[selected_panel_index, 0]);
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_A_PID_ON, temp_var);
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_B_PID_ON, temp_var);

                        temp_var = Convert.ToUInt16(Global_Variables.Deadband[selected_panel_index, 0]);
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_A_Deadband, temp_var);
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_B_Deadband, temp_var);

                        // The default demand is written only for a panel in manual; otherwise 101
                        // is written in its place. A and B run the same test on the same entry, so
                        // they always receive the same value.
                        if (Global_Variables.Is_panel_in_manual[selected_panel_index, 0])
                        {
                            temp_var = Convert.ToUInt16(Global_Variables.Default_Demand[selected_panel_index, 0]);
                        }
                        else
                        {
                            temp_var = 101;
                        }
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_A_Def_Demand, temp_var);

                        if (Global_Variables.Is_panel_in_manual[selected_panel_index, 0])
                        {
                            temp_var = Convert.ToUInt16(Global_Variables.Default_Demand[selected_panel_index, 0]);
                        }
                        else
                        {
                            temp_var = 101;
                        }
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_B_Def_Demand, temp_var);

                        // Hi temp, proportional, integral, derivative and lo temp are converted
                        // again for B from the same source entry, so the A and B registers of each
                        // pair get equal values.
                        temp_var = Convert.ToUInt16(Global_Variables.Hi_Temp_Setpoint[selected_panel_index, 0]);
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_A_Hi_Temp_Sp, temp_var);

                        temp_var = Convert.ToUInt16(Global_Variables.Hi_Temp_Setpoint[selected_panel_index, 0]);
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_B_Hi_Temp_Sp, temp_var);

                        temp_var = Convert.ToUInt16(Global_Variables.Proportional[selected_panel_index, 0]);
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_A_Proportional, temp_var);

                        temp_var = Convert.ToUInt16(Global_Variables.Proportional[selected_panel_index, 0]);
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_B_Proportional, temp_var);

                        temp_var = Convert.ToUInt16(Global_Variables.Integral[selected_panel_index, 0]);
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_A_Integral, temp_var);

                        temp_var = Convert.ToUInt16(Global_Variables.Integral[selected_panel_index, 0]);
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_B_Integral, temp_var);

                        temp_var = Convert.ToUInt16(Global_Variables.Derivative[selected_panel_index, 0]);
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_A_Derivative, temp_var);

                        temp_var = Convert.ToUInt16(Global_Variables.Derivative[selected_panel_index, 0]);
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_B_Derivative, temp_var);

                        temp_var = Convert.ToUInt16(Global_Variables.Lo_Temp_Setpoint[selected_panel_index, 0]);
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_A_Lo_Temp_Sp, temp_var);

                        temp_var = Convert.ToUInt16(Global_Variables.Lo_Temp_Setpoint[selected_panel_index, 0]);
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_B_Lo_Temp_Sp, temp_var);

                        // Only the A side's GFI, lo load and hi load setpoints are written here,
                        // followed by A's combined flags. B's three setpoints and flags come
                        // after.
                        temp_var = Convert.ToUInt16(Global_Variables.GFI_Setpoint[selected_panel_index, 0]);
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_A_GFI_Sp, temp_var);

                        temp_var = Convert.ToUInt16(Global_Variables.Lo_Load_Setpoint[selected_panel_index, 0]);
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_A_Lo_Load_Sp, temp_var);

                        temp_var = Convert.ToUInt16(Global_Variables.Hi_Load_Setpoint[selected_panel_index, 0]);
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_A_Hi_Load_Sp, temp_var);

                        //Is_Trip_On and Is_latch_enable will have their status combined to fit this singular functions need for information
                        //on the same variable 
                        //first code block
                        if ((!Global_Variables.Is_Trip_On[selected_panel_index, 0]) && (!Global_Variables.Is_Latch_On[selected_panel_index, 0]))
                        {
                            temp_var = 0;
                        }

                        //2nd code Block
                        else if (Global_Variables.Is_Trip_On[selected_panel_index, 0] && !Global_Variables.Is_Latch_On[selected_panel_index, 0])
                        {
                            temp_var = 1;
                        }

                        //3rd code block
                        else if (Global_Variables.Is_Trip_On[selected_panel_index, 0] && Global_Variables.Is_Latch_On[selected_panel_index, 0])
                        {
                            temp_var = 2;
                        }

                        //4th code block
                        else if (!Global_Variables.Is_Trip_On[selected_panel_index, 0] && Global_Variables.Is_Latch_On[selected_panel_index, 0])
                        {
                            temp_var = 3;
                        }

                        // Trip and latch are packed into one code: neither gives 0, trip only
                        // gives 1, both give 2 and latch only gives 3. The four branches cover
                        // every combination, so one of them always assigns temp_var. For example,
                        // trip on with latch off gives 1.
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_A_Flags_Enable, temp_var);

                        //==================================
                        //Second system GFI setpoint
                        temp_var = Convert.ToUInt16(Global_Variables.GFI_Setpoint[selected_panel_index, 0]);
                        // B's GFI, lo load and hi load setpoints use the same source entries as
                        // A's, so both sides match.
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_B_GFI_Sp, temp_var);
                        //===================================
                        temp_var = Convert.ToUInt16(Global_Variables.Lo_Load_Setpoint[selected_panel_index, 0]);
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_B_Lo_Load_Sp, temp_var);

                        temp_var = Convert.ToUInt16(Global_Variables.Hi_Load_Setpoint[selected_panel_index, 0]);
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_B_Hi_Load_Sp, temp_var);

                        //Is_Trip_On and Is_latch_enable will have their status combined to fit this singular functions need for information
                        //on the same variable
                        //first code block
                        if ((Global_Variables.Is_Trip_On[selected_panel_index, 0] == false) && (Global_Variables.Is_Latch_On[selected_panel_index, 0]) == false)
                        {
                            temp_var = 0;
                        }

                        //2nd code Block
                        else if (Global_Variables.Is_Trip_On[selected_panel_index, 0] && !Global_Variables.Is_Latch_On[selected_panel_index, 0])
                        {
                            temp_var = 1;
                        }

                        //3rd code block
                        else if ((Global_Variables.Is_Trip_On[selected_panel_index, 0] && Global_Variables.Is_Latch_On[selected_panel_index, 0]))
                        {
                            temp_var = 2;
                        }

                        //4th code block
                        else if (!Global_Variables.Is_Trip_On[selected_panel_index, 0] && Global_Variables.Is_Latch_On[selected_panel_index, 0])
                        {
                            temp_var = 3;
                        }

                        // Uses the same trip/latch code as A, computed again from the same two
                        // flags, so the A and B flag registers always receive the same value.
                        MySample.Driver.My_ModbusTcpWriteSingleHoldingRegister(ip, (ushort)Device_Addreses.Canless_B_Flags_Enable, temp_var);
                    }
                }
                else
                {
                    // A disconnected panel gets no writes and leaves transfer_suceed unchanged.
                    // MessageBox.Show is modal, so the loop waits for the user to close it before
                    // moving to the next panel.
                    Name_of_panel = Get_System_Name(chosen_sys_index);
                    MessageBox.Show("Unable to connect to " + Name_of_panel + ". Please open a connection to this system first.", "Appl Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Set after every listed panel has been handled, whether panels were skipped or writes
            // failed. transfer_suceed already holds its final value at this point.
            Global_Variables.transfer_complete = true;
        }

        /// <summary>
        /// On a thread other than the control's owner, it queues action with BeginInvoke and
        /// returns without waiting, so the caller cannot assume the action has run. On the owning
        /// thread, action runs at once and synchronously.
        /// </summary>
        public void SafeBeginInvoke(Control control, Action action)
        {
            // IsDisposed is checked first because Invoke and BeginInvoke throw on a disposed
            // control. In that case the action is dropped silently.
            if (control.IsDisposed)
                return;

            // InvokeRequired is true when the caller is on a thread other than the one that
            // created the control's handle.
            if (control.InvokeRequired)
                control.BeginInvoke(new MethodInvoker(() => action()));
            else
                action();
        }

        /// <summary>
        /// Does the same checks as SafeBeginInvoke but uses Invoke, which blocks the calling thread
        /// until action finishes on the UI thread. An exception from action is passed back to the
        /// caller. The UI thread must not be waiting on the calling thread, or neither can proceed.
        /// </summary>
        public void SafeInvoke(Control control, Action action)
        {
            if (control.IsDisposed) return;

            if (control.InvokeRequired)
                control.Invoke(new MethodInvoker(() => action()));
            else
                action();
        }

        /// <summary>
        /// Works exactly like SafeInvoke but is typed to take a TreeView, and it marshals onto that
        /// tree's UI thread in the same blocking way.
        /// </summary>
        public void SafeInvoke2(TreeView mytree, Action action)
        {
            if (mytree.IsDisposed) return;

            if (mytree.InvokeRequired)
                mytree.Invoke(new MethodInvoker(() => action()));
            else
                action();
        }
    }


}
