using System;
using System.Windows.Forms;
using MySample;

namespace QuaroBex
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Reads the live data of the panel at ip into its row: loops values of each input register
        /// and discrete input block, and the unit. True when every read was answered; throws nothing.
        /// </summary>
        public bool Read_TCP(string ip, string port, int slave_id, int loops)
        {
            // The loop stops at the last panel's index, so p is always a valid row. A panel listed
            // twice under one IP always fills the first matching row.
            int p = 0;
            while (p < main_form.Get_number_of_systems() - 1 && main_form.Get_IP_Address(p) != ip)
                p++;
            try
            {
                // Convert.ToInt32 runs inside the try, so a port that is not a number returns
                // false like a failed read.
                using (Modbus_Client client = new Modbus_Client(ip, Convert.ToInt32(port), slave_id))
                {
                    // Block b starts at input register 72 * b: Temp at 0, Current at 72, Setpoint
                    // at 144 and Demand at 216.
                    int[][,] register_arrays = { Global_Variables.Temp, Global_Variables.Current, Global_Variables.Setpoint, Global_Variables.Demand };
                    for (int b = 0; b < register_arrays.Length; b++)
                    {
                        ushort[] values = client.Read_Registers(4, 72 * b, loops);
                        for (int i = 0; i < loops; i++)
                            register_arrays[b][p, i] = b == 0 ? (short)values[i] : values[i];
                    }
                    // This order is the discrete input order. Block b starts at 72 * b, from
                    // Hi_Temp_Error at 0 to Is_panel_in_manual at 504.
                    bool[][,] bit_arrays = { Global_Variables.Hi_Temp_Error, Global_Variables.Lo_Temp_Error, Global_Variables.Hi_Load_Error,
                        Global_Variables.Lo_Load_Error, Global_Variables.GFI_Error, Global_Variables.Sensor_Error, Global_Variables.COMM_Error,
                        Global_Variables.Is_panel_in_manual };
                    for (int b = 0; b < bit_arrays.Length; b++)
                    {
                        bool[] bits = client.Read_Bits(2, 72 * b, loops);
                        for (int i = 0; i < loops; i++)
                            bit_arrays[b][p, i] = bits[i];
                    }
                    // 576 is 72 * 8, the first input after the eight bit blocks.
                    Global_Variables.Is_Unit_F[p] = client.Read_Bits(2, 576, 1)[0];
                }
                return true;
            }
            catch (Exception)
            {
                // Blocks read before the failure keep their new values; the rest keep their old
                // ones.
                return false;
            }
        }

        /// <summary>
        /// Writes one block of the selected panel's settings to a Proface panel: kind 16 holding
        /// registers, kind 17 coils, kind 6 one register. With first_loop every loop gets loop 0's
        /// value. True when the panel acknowledged.
        /// </summary>
        public bool Write_Multiple_registers(string ip, string port, int slave_id, int loops, int start, int kind, bool first_loop)
        {
            // Values come from the selected panel's row whatever ip is given, so one panel's
            // settings can be written to another panel.
            int p = main_form.selected_panel_index;
            try
            {
                using (Modbus_Client client = new Modbus_Client(ip, Convert.ToInt32(port), slave_id))
                {
                    if (kind == 6)
                    {
                        ushort value = 1;
                        // Manual on is sent as 0; every other single register write sends 1.
                        if (start == (int)Device_Addreses.Profaces_Alarm_Manual && Global_Variables.Is_panel_in_manual_to_send[p, 0])
                            value = 0;
                        client.Write_Register(start, value);
                    }
                    else if (kind == 17)
                    {
                        // Any coil start other than the latch address takes the trip flags.
                        bool[,] flags = start == (int)Device_Addreses.Profaces_Alarm_Latch ? Global_Variables.Is_Latch_On : Global_Variables.Is_Trip_On;
                        bool[] coils = new bool[loops];
                        for (int i = 0; i < loops; i++)
                            coils[i] = flags[p, first_loop ? 0 : i];
                        client.Write_Coils(start, coils);
                    }
                    else
                    {
                        ushort[] values = new ushort[loops];
                        for (int i = 0; i < loops; i++)
                            values[i] = (ushort)Proface_Setting(start, p, first_loop ? 0 : i);
                        client.Write_Registers(start, values);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Index b is the holding register block at 72 * b, so this order must match the panel's
        /// map. The field keeps the arrays themselves, so replacing one in Global_Variables cuts it
        /// off from the reads and writes here.
        /// </summary>
        static int[][,] Proface_Values = { Global_Variables.Send_Spt, Global_Variables.Default_Demand, Global_Variables.Proportional,
            Global_Variables.Integral, Global_Variables.Derivative, Global_Variables.Deadband, Global_Variables.Hi_Temp_Setpoint,
            Global_Variables.Lo_Temp_Setpoint, Global_Variables.Hi_Load_Setpoint, Global_Variables.Lo_Load_Setpoint, Global_Variables.GFI_Setpoint };

        // The value of the Proface holding register block at start (0, 72, ... 936) for loop i.
        static int Proface_Setting(int start, int p, int i)
        {
            // These three flag blocks are tested first. Any other start where start / 72 is past
            // 10 throws, and the caller turns that into false.
            if (start == (int)Device_Addreses.Profaces_Alarm_Soft_Start)
                return Global_Variables.Is_Soft_Start_On[p, i] ? 1 : 0;
            if (start == (int)Device_Addreses.Profaces_Alarm_PID)
                return Global_Variables.Is_PID_ON[p, i] ? 1 : 0;
            // The panel's enable is the inverse of the disabled flag.
            if (start == (int)Device_Addreses.Profaces_Alarm_Alarm_Enable)
                return Global_Variables.Send_Is_Circuit_Disabled[p, i] ? 0 : 1;
            return Proface_Values[start / 72][p, i];
        }

        /// <summary>
        /// Reads the selected panel's settings back into the arrays the send writes them from,
        /// from the registers of its device type. A failure leaves what was not read as it was.
        /// </summary>
        public void Read_settings_from_selected_panel()
        {
            int p = main_form.selected_panel_index;
            int loops = main_form.Get_Num_Of_Loops(p);
            try
            {
                using (Modbus_Client client = new Modbus_Client(main_form.Get_IP_Address(p), main_form.Get_Port_Num(p), main_form.Get_Slave_ID(p)))
                {
                    int type = main_form.Get_Device_Type(p);
                    if (type == (int)Device_Types.Proface)
                    {
                        for (int b = 0; b < Proface_Values.Length; b++)
                            Read_Block(client, 72 * b, loops, Proface_Values[b], p);
                        Read_Flags(client, (int)Device_Addreses.Profaces_Alarm_Soft_Start, loops, Global_Variables.Is_Soft_Start_On, p, 1);
                        Read_Flags(client, (int)Device_Addreses.Profaces_Alarm_PID, loops, Global_Variables.Is_PID_ON, p, 1);
                        // Alarm enable reads back inverted, the way Proface_Setting writes it: a
                        // register of 0 means disabled.
                        Read_Flags(client, (int)Device_Addreses.Profaces_Alarm_Alarm_Enable, loops, Global_Variables.Send_Is_Circuit_Disabled, p, 0);
                        // Only column 0 of the manual flag is read, matching the single register
                        // write.
                        Read_Flags(client, (int)Device_Addreses.Profaces_Alarm_Manual, 1, Global_Variables.Is_panel_in_manual_to_send, p, 0);
                        // Latch and trip are coils (kind 1), matching Write_Coils.
                        bool[] latch = client.Read_Bits(1, (int)Device_Addreses.Profaces_Alarm_Latch, loops);
                        bool[] trip = client.Read_Bits(1, (int)Device_Addreses.Profaces_Alarm_Trip_Out, loops);
                        for (int i = 0; i < loops; i++)
                        {
                            Global_Variables.Is_Latch_On[p, i] = latch[i];
                            Global_Variables.Is_Trip_On[p, i] = trip[i];
                        }
                    }
                    else if (type == (int)Device_Types.Canless)
                    {
                        // Registers 1 to 35; channel A is loop 0, channel B loop 1.
                        ushort[] r = client.Read_Registers(3, 1, 35);
                        int[][,] arrays = { Global_Variables.Send_Spt, Global_Variables.Deadband, Global_Variables.Default_Demand,
                            Global_Variables.Hi_Temp_Setpoint, Global_Variables.Proportional, Global_Variables.Integral,
                            Global_Variables.Derivative, Global_Variables.Lo_Temp_Setpoint };
                        int[] a_address = { 1, 5, 7, 9, 13, 15, 17, 19 };
                        for (int k = 0; k < arrays.Length; k++)
                        {
                            // Register n sits at r[n - 1], so channel B, one register past
                            // a_address, is r[a_address].
                            arrays[k][p, 0] = r[a_address[k] - 1];
                            arrays[k][p, 1] = r[a_address[k]];
                        }
                        Global_Variables.Is_PID_ON[p, 0] = r[3 - 1] != 0;
                        Global_Variables.Is_PID_ON[p, 1] = r[4 - 1] != 0;
                        int[] channel_address = { 25, 26, 27, 28, 30, 31, 33, 35 };
                        for (int c = 0; c < 2; c++)
                        {
                            // Channel A uses registers 25 to 28 and channel B uses 30, 31, 33 and
                            // 35. The fourth of each group is a mode.
                            Global_Variables.GFI_Setpoint[p, c] = r[channel_address[4 * c] - 1];
                            Global_Variables.Lo_Load_Setpoint[p, c] = r[channel_address[4 * c + 1] - 1];
                            Global_Variables.Hi_Load_Setpoint[p, c] = r[channel_address[4 * c + 2] - 1];
                            int flags = r[channel_address[4 * c + 3] - 1];
                            // Mode 1 is trip only, 2 is trip and latch, and 3 is latch only. Any
                            // other value clears both.
                            Global_Variables.Is_Trip_On[p, c] = flags == 1 || flags == 2;
                            Global_Variables.Is_Latch_On[p, c] = flags == 2 || flags == 3;
                        }
                    }
                    else
                    {
                        // Ebco blocks are 72 registers apart from 1, Form blocks 12 apart.
                        int n = type == (int)Device_Types.Ebco ? 72 : 12;
                        int[][,] blocks = { Global_Variables.Send_Spt, Global_Variables.Default_Demand, Global_Variables.Proportional,
                            Global_Variables.Integral, Global_Variables.Derivative, Global_Variables.Deadband };
                        for (int b = 0; b < blocks.Length; b++)
                            Read_Block(client, 1 + n * b, n, blocks[b], p);
                        for (int b = 0; b < 3; b++)
                        {
                            ushort[] sensors = client.Read_Registers(3, 1 + n * (6 + b), n);
                            for (int i = 0; i < n; i++)
                                Global_Variables.Sensor_Number[n * b + i] = sensors[i];
                        }
                        Read_Block(client, 1 + n * 9, n, Global_Variables.Proface_Temp_Calculation_Algorithm, p);
                        Read_Flags(client, 1 + n * 10, n, Global_Variables.Is_Soft_Start_On, p, 1);
                        Read_Flags(client, 1 + n * 11, n, Global_Variables.Is_PID_ON, p, 1);
                        Read_Flags(client, 1 + n * 12, n, Global_Variables.Is_Trip_On, p, 1);
                        Read_Flags(client, 1 + n * 13, n, Global_Variables.Is_Latch_On, p, 1);
                        // On this map a register of 1 means disabled, unlike the Proface map.
                        Read_Flags(client, 1 + n * 14, n, Global_Variables.Send_Is_Circuit_Disabled, p, 1);
                        Read_Flags(client, 1 + n * 15, n, Global_Variables.Is_panel_in_manual_to_send, p, 0);
                        // The alarm setpoints start at 1301 (Ebco) or 221 (Form).
                        int alarms = type == (int)Device_Types.Ebco ? 1301 : 221;
                        int[][,] alarm_blocks = { Global_Variables.Hi_Temp_Setpoint, Global_Variables.Lo_Temp_Setpoint,
                            Global_Variables.GFI_Setpoint, Global_Variables.Hi_Load_Setpoint, Global_Variables.Lo_Load_Setpoint };
                        for (int b = 0; b < alarm_blocks.Length; b++)
                            Read_Block(client, alarms + n * b, n, alarm_blocks[b], p);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        static void Read_Block(Modbus_Client client, int start, int count, int[,] array, int p)
        {
            // Registers are taken as signed, so 65526 stores -10. count must not exceed the 72
            // columns.
            ushort[] values = client.Read_Registers(3, start, count);
            for (int i = 0; i < count; i++)
                array[p, i] = (short)values[i];
        }

        // A flag is true where its register holds on_value.
        static void Read_Flags(Modbus_Client client, int start, int count, bool[,] array, int p, int on_value)
        {
            ushort[] values = client.Read_Registers(3, start, count);
            // Any value other than on_value reads false, so a 2 with on_value 1 is off.
            for (int i = 0; i < count; i++)
                array[p, i] = values[i] == on_value;
        }

        /// <summary>Marks each panel connected when it answers a read, not connected otherwise.</summary>
        public void Connect_All()
        {
            for (int i = 0; i < main_form.Get_number_of_systems(); i++)
            {
                // Connecting means one full live read, so a panel that answers only some blocks
                // counts as not connected.
                main_form.Is_Panel_Connected[i] = Read_TCP(main_form.Get_IP_Address(i), Convert.ToString(main_form.Get_Port_Num(i)),
                    main_form.Get_Slave_ID(i), main_form.Get_Num_Of_Loops(i));
            }
        }
    }
}
