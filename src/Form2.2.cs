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
            int p = 0;
            while (p < main_form.Get_number_of_systems() - 1 && main_form.Get_IP_Address(p) != ip)
                p++;
            try
            {
                using (Modbus_Client client = new Modbus_Client(ip, Convert.ToInt32(port), slave_id))
                {
                    int[][,] register_arrays = { Global_Variables.Temp, Global_Variables.Current, Global_Variables.Setpoint, Global_Variables.Demand };
                    for (int b = 0; b < register_arrays.Length; b++)
                    {
                        ushort[] values = client.Read_Registers(4, 72 * b, loops);
                        for (int i = 0; i < loops; i++)
                            register_arrays[b][p, i] = b == 0 ? (short)values[i] : values[i];
                    }
                    bool[][,] bit_arrays = { Global_Variables.Hi_Temp_Error, Global_Variables.Lo_Temp_Error, Global_Variables.Hi_Load_Error,
                        Global_Variables.Lo_Load_Error, Global_Variables.GFI_Error, Global_Variables.Sensor_Error, Global_Variables.COMM_Error,
                        Global_Variables.Is_panel_in_manual };
                    for (int b = 0; b < bit_arrays.Length; b++)
                    {
                        bool[] bits = client.Read_Bits(2, 72 * b, loops);
                        for (int i = 0; i < loops; i++)
                            bit_arrays[b][p, i] = bits[i];
                    }
                    Global_Variables.Is_Unit_F[p] = client.Read_Bits(2, 576, 1)[0];
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool Write_Multiple_registers(string ip, string port, int slave_id, int loops, int start, int kind, bool first_loop)
        {
            return false;
        }

        public void Read_settings_from_selected_panel()
        {
        }

        /// <summary>Marks each panel connected when it answers a read, not connected otherwise.</summary>
        public void Connect_All()
        {
            for (int i = 0; i < main_form.Get_number_of_systems(); i++)
            {
                main_form.Is_Panel_Connected[i] = Read_TCP(main_form.Get_IP_Address(i), Convert.ToString(main_form.Get_Port_Num(i)),
                    main_form.Get_Slave_ID(i), main_form.Get_Num_Of_Loops(i));
            }
        }
    }
}
