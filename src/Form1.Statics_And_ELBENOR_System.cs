/*
 * Holds process-wide state for the form as static fields, so every Form1 instance shares the same
 * display buffers, failure counters and timer, and defines a plain record of one system's identity
 * and connection settings.
 */
using System;
using System.Windows.Forms;


using System.Threading;




namespace QuaroBex
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each display buffer has six slots, so only indexes 0 to 5 are valid.
        /// </summary>
        public static int[] Temp_Disp = new int[6];
        public static int[] Stp_Disp = new int[6];
        public static float[] Current_Disp = new float[6];
        public static int[] Demand_Disp = new int[6];
        public static int timer_ticks = 0;
        /// <summary>
        /// Holds one failure count per system, sized by MAX_NUM_SYSTEMS rather than by the six
        /// display slots.
        /// </summary>
        public static int[] comm_fail_counter = new int[MAX_NUM_SYSTEMS];
        /// <summary>
        /// Because it is static, all forms share this single WinForms timer.
        /// </summary>
        static System.Windows.Forms.Timer myTimer = new System.Windows.Forms.Timer();

        private delegate void AddListBoxItemCallback(string text);
    }

    public class ELBENOR_System
    {
        public int Index { get; set; }
        public string Company { get; set; }
        public string Facility { get; set; }
        public string Department { get; set; }
        public string System_Name { get; set; }
        public int Loops { get; set; }
        public string Address { get; set; }
        public int Port { get; set; }
        public string slave_ID { get; set; }
        public int Communication_type { get; set; }

        public int ELBENOR_Type { get; set; }

        /// <summary>
        /// Copies each argument into its property unchanged, with no validation.
        /// </summary>
        public ELBENOR_System(int index, string company, string facility, string department, string system_name, int loops, string address, int port, string slave_id, int comm_type, int elbenor_type)
        {
            this.Index = index;
            this.Company = company;
            this.Facility = facility;
            this.Department = department;
            this.System_Name = system_name;
            this.Loops = loops;
            this.Address = address;
            this.Port = port;
            this.slave_ID = slave_id;
            this.Communication_type = comm_type;
            this.ELBENOR_Type = elbenor_type;
        }
    }

}
