/*
 * Keeps process-wide state in public static fields with no methods, so every form reads and writes
 * the same values directly. Each array is created once, when the class is first used, with its row
 * count taken from Form1.MAX_NUM_SYSTEMS, so a panel's row index must stay below that constant.
 * Fields without an initializer start as false, zero or null, while the login codes and mail
 * addresses start as empty strings. Form3 compares an entered code against level3_code, then
 * level2_code, level1_code and level0_code, after first rejecting an empty entry.
 */
namespace QuaroBex
{
    /// <summary>
    /// State shared by every form and the monitoring pass. Per circuit arrays hold one row per panel
    /// (in list order) and one column per circuit.
    /// </summary>
    public static class Global_Variables
    {
        /// <summary>
        /// Rows run from 0 to MAX_NUM_SYSTEMS - 1 and columns from 0 to 71, so for example [0, 71]
        /// is valid while [0, 72] throws IndexOutOfRangeException.
        /// </summary>
        public static bool[,] Hi_Temp_Error = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        public static bool[,] Lo_Temp_Error = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        public static bool[,] Hi_Load_Error = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        public static bool[,] Lo_Load_Error = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        public static bool[,] GFI_Error = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        public static bool[,] Sensor_Error = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        public static bool[,] COMM_Error = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        /// <summary>
        /// This array and Is_panel_in_manual_to_send have the same shape, so a [panel, circuit]
        /// cell in one lines up with the same cell in the other.
        /// </summary>
        public static bool[,] Is_panel_in_manual = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        public static bool[,] Is_panel_in_manual_to_send = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        /// <summary>
        /// Send_Is_Circuit_Disabled has the same shape, so its cells pair one to one with these.
        /// </summary>
        public static bool[,] Is_Circuit_Disabled = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        public static bool[,] Send_Is_Circuit_Disabled = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        public static bool[,] Is_Soft_Start_On = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        public static bool[,] Is_PID_ON = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        public static bool[,] Is_Trip_On = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        public static bool[,] Is_Latch_On = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        /// <summary>
        /// There are seven current-alarm arrays here, one per alarm kind, and each has a matching
        /// was_circuit_prev_in_alarm array below with the same shape.
        /// </summary>
        public static bool[,] is_circuit_in_alarm_HI_TEMP = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        public static bool[,] is_circuit_in_alarm_LO_TEMP = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        public static bool[,] is_circuit_in_alarm_SENSOR = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        public static bool[,] is_circuit_in_alarm_HI_CURRENT = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        public static bool[,] is_circuit_in_alarm_LO_CURRENT = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        public static bool[,] is_circuit_in_alarm_GFI = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        public static bool[,] is_circuit_in_COM_ERROR = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        /// <summary>
        /// These mirror the seven is_circuit_in_alarm arrays above kind for kind.
        /// </summary>
        public static bool[,] was_circuit_prev_in_alarm_HI_TEMP = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        public static bool[,] was_circuit_prev_in_alarm_LO_TEMP = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        public static bool[,] was_circuit_prev_in_alarm_SENSOR = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        public static bool[,] was_circuit_prev_in_alarm_HI_CURRENT = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        public static bool[,] was_circuit_prev_in_alarm_LO_CURRENT = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        public static bool[,] was_circuit_prev_in_alarm_GFI = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        public static bool[,] was_circuit_prev_in_COM_ERROR = new bool[Form1.MAX_NUM_SYSTEMS, 72];
        /// <summary>
        /// Every int cell reads 0 until something writes it.
        /// </summary>
        public static int[,] Temp = new int[Form1.MAX_NUM_SYSTEMS, 72];
        public static int[,] Current = new int[Form1.MAX_NUM_SYSTEMS, 72];
        public static int[,] Setpoint = new int[Form1.MAX_NUM_SYSTEMS, 72];
        public static int[,] Demand = new int[Form1.MAX_NUM_SYSTEMS, 72];
        public static int[,] Send_Spt = new int[Form1.MAX_NUM_SYSTEMS, 72];
        public static int[,] Default_Demand = new int[Form1.MAX_NUM_SYSTEMS, 72];
        public static int[,] Proportional = new int[Form1.MAX_NUM_SYSTEMS, 72];
        public static int[,] Integral = new int[Form1.MAX_NUM_SYSTEMS, 72];
        public static int[,] Derivative = new int[Form1.MAX_NUM_SYSTEMS, 72];
        public static int[,] Deadband = new int[Form1.MAX_NUM_SYSTEMS, 72];
        public static int[,] Hi_Temp_Setpoint = new int[Form1.MAX_NUM_SYSTEMS, 72];
        public static int[,] Lo_Temp_Setpoint = new int[Form1.MAX_NUM_SYSTEMS, 72];
        public static int[,] Hi_Load_Setpoint = new int[Form1.MAX_NUM_SYSTEMS, 72];
        public static int[,] Lo_Load_Setpoint = new int[Form1.MAX_NUM_SYSTEMS, 72];
        public static int[,] GFI_Setpoint = new int[Form1.MAX_NUM_SYSTEMS, 72];
        public static int[,] Proface_Temp_Calculation_Algorithm = new int[Form1.MAX_NUM_SYSTEMS, 72];
        /// <summary>
        /// Cells start as null, not as empty strings, until a name is stored in them.
        /// </summary>
        public static string[,] Chan_Name = new string[Form1.MAX_NUM_SYSTEMS, 72];
        /// <summary>
        /// This array has 12 columns rather than 72, so it cannot be indexed by circuit number.
        /// </summary>
        public static bool[,] Is_Alarm_On_Page = new bool[Form1.MAX_NUM_SYSTEMS, 12];
        /// <summary>
        /// These are one-dimensional with one element per panel, indexed like the rows of the
        /// two-dimensional arrays.
        /// </summary>
        public static bool[] Is_Unit_F = new bool[Form1.MAX_NUM_SYSTEMS];
        public static bool[] Is_panel_in_alarm = new bool[Form1.MAX_NUM_SYSTEMS];
        public static bool[] Prev_alarm_state = new bool[Form1.MAX_NUM_SYSTEMS];
        public static bool[] Is_Mapping_Enabled = new bool[Form1.MAX_NUM_SYSTEMS];
        /// <summary>
        /// Its size is fixed at 216 instead of following MAX_NUM_SYSTEMS, so it does not grow or
        /// shrink with the panel count.
        /// </summary>
        public static int[] Sensor_Number = new int[216];
        /// <summary>
        /// This has one slot per possible panel, while num_of_systems_to_sync is a separate field.
        /// </summary>
        public static int[] index_of_selected_system_to_sync = new int[Form1.MAX_NUM_SYSTEMS];

        // A first start shows the panel list.
        public static bool panel_visible = true;
        /// <summary>
        /// With no initializer, each of these flags starts false.
        /// </summary>
        public static bool Change_made_and_not_applied;
        public static bool Get_Alarm_Files_Flag;
        public static bool Get_Mapping_Files_Flag;
        public static bool Get_file_from_ELBENOR_flag;
        public static bool Mapping_Rule_Changed;
        public static bool Mapping_changed_flag;
        public static bool Out_Mapping_Rule_Changed;
        public static bool Output_Mapping_Changed_Flag;
        public static bool Reset_Alarm_Flag;
        public static bool Sync_systems_flag;
        public static bool audible_alarm_on;
        public static bool connect_on_startup;
        public static bool read_setpoint_settings;
        public static bool send_data_flag;
        public static bool send_email;
        public static bool send_email_when_COM_ERROR;
        public static bool send_email_when_GFI;
        public static bool send_email_when_HI_CURRENT;
        public static bool send_email_when_HI_TEMP;
        public static bool send_email_when_LO_CURRENT;
        public static bool send_email_when_LO_TEMP;
        public static bool send_email_when_SENSOR;
        public static bool send_report;
        public static bool send_report_flag;
        public static bool transfer_complete;
        public static bool transfer_suceed;
        public static bool use_audible_sound;
        /// <summary>
        /// Each of these integers starts at 0.
        /// </summary>
        public static int Starting_Page_Index;
        public static int num_of_systems_to_sync;
        public static int screen_update_timer_val;
        public static int send_report_every;
        public static int send_report_timer;
        /// <summary>
        /// These start as empty strings rather than null, so comparing them or joining them into
        /// text works before any value is loaded.
        /// </summary>
        public static string send_email_to = "";
        public static string send_report_to = "";
        /// <summary>
        /// Form3 rejects an empty entry before comparing, so a level whose code is empty can never
        /// be matched. If two levels hold the same code, the higher one wins because level3_code is
        /// checked first: with level2_code and level1_code both equal to the entered code, the
        /// result is "supervisor".
        /// </summary>
        public static string level0_code = "";
        public static string level1_code = "";
        public static string level2_code = "";
        public static string level3_code = "";
    }
}
