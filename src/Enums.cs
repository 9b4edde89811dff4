/*
 * Declares the device kinds, the files fetched from a panel, and the register and coil addresses
 * used on the panels.
 */
namespace QuaroBex
{
    /// <summary>
    /// Explicit values tie each stored number 0 to 3 to the same kind regardless of member order.
    /// </summary>
    public enum Device_Types { Proface = 0, Canless = 1, Ebco = 2, Form = 3 }

    // Files fetched from a panel; each is the member's name plus ".dat".
    public enum Transferring_Files_Table { Alarms, ExtCbAlr, Mappings, Mappings_rules, Out_Mappings_rules }

    // Register addresses on the panels.
    public enum Device_Addreses
    {
        /// <summary>
        /// Consecutive Proface parameters sit 72 apart, e.g. Proportional 144 and Integral 216.
        /// </summary>
        Profaces_Spt = 0,
        Profaces_PID_Default_Demand = 72,
        Profaces_Proportional = 144,
        Profaces_Integral = 216,
        Profaces_Derivative = 288,
        Profaces_Deadband = 360,
        Profaces_Alarm_Hi_Temp_Setpoint = 432,
        Profaces_Alarm_Lo_Temp_Setpoint = 504,
        Profaces_Alarm_Hi_Load_Setpoint = 576,
        Profaces_Alarm_Lo_Load_Setpoint = 648,
        Profaces_Alarm_GFI_Setpoint = 720,
        Profaces_Alarm_Soft_Start = 792,
        Profaces_Alarm_PID = 864,
        Profaces_Alarm_Alarm_Enable = 936,
        Profaces_Alarm_Manual = 1008,
        /// <summary>
        /// These four take single consecutive addresses, 1010 to 1013.
        /// </summary>
        Profaces_dat_file_name = 1010,
        Profice_Out_dat_file_name = 1011,
        Profaces_dat_Rules_file_name = 1012,
        Profice_out_Rules_file_name = 1013,
        // Coils
        Profaces_Alarm_Latch = 0,
        /// <summary>
        /// Coil addresses reuse 0 and 72, so Profaces_Alarm_Latch equals Profaces_Spt and
        /// Profaces_Alarm_Trip_Out equals Profaces_PID_Default_Demand; turning such a value back
        /// into a name can give either member.
        /// </summary>
        Profaces_Alarm_Trip_Out = 72,

        /// <summary>
        /// Canless entries mostly pair A and B on neighbouring addresses, e.g. A_SPT 1 and B_SPT 2,
        /// with numbers such as 11, 12 and 21 to 24 unused.
        /// </summary>
        Canless_A_SPT = 1,
        Canless_B_SPT = 2,
        Canless_A_PID_ON = 3,
        Canless_B_PID_ON = 4,
        Canless_A_Deadband = 5,
        Canless_B_Deadband = 6,
        Canless_A_Def_Demand = 7,
        Canless_B_Def_Demand = 8,
        Canless_A_Hi_Temp_Sp = 9,
        Canless_B_Hi_Temp_Sp = 10,
        Canless_A_Proportional = 13,
        Canless_B_Proportional = 14,
        Canless_A_Integral = 15,
        Canless_B_Integral = 16,
        Canless_A_Derivative = 17,
        Canless_B_Derivative = 18,
        Canless_A_Lo_Temp_Sp = 19,
        Canless_B_Lo_Temp_Sp = 20,
        Canless_A_GFI_Sp = 25,
        Canless_A_Lo_Load_Sp = 26,
        Canless_A_Hi_Load_Sp = 27,
        Canless_A_Flags_Enable = 28,
        Canless_B_GFI_Sp = 30,
        Canless_B_Lo_Load_Sp = 31,
        Canless_B_Hi_Load_Sp = 33,
        Canless_B_Flags_Enable = 35
    }
}
