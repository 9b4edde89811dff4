/*
 * Runs a once-a-second monitoring cycle for up to 128 panels, each with up to 72 circuits, on the
 * main window. A timer tick starts backgroundWorker1 if it is idle. The worker then runs
 * WorkThreadFunction, Update_every_sec and Should_we_send_an_email in that order on a worker
 * thread. Should_we_send_an_email turns per-circuit error flags in Global_Variables into alarm
 * state, appends a line to a per-panel log file, and optionally sends an email when an alarm first
 * appears. The StartWorkN/StopWorkN pairs run the same three steps as separate tasks, and they all
 * share one cancellation source field.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.IO.Ports;
using System.Net.Mail;
using System.ComponentModel;
using System.Windows.Forms;
using MySample;
using System.IO;

namespace QuaroBex
{
  public partial class Form1 : Form
  {
    /// <summary>
    /// Upper bound on panels; it sizes every per-panel array below and is the clamp limit in
    /// Should_we_send_an_email.
    /// </summary>
    public const int MAX_NUM_SYSTEMS = 128;
    public System.Collections.Generic.List<ELBENOR_System> list = new List<ELBENOR_System>();
    /// <summary>
    /// Holds one slot per possible panel, indexed by panel number 0..MAX_NUM_SYSTEMS-1 like the two
    /// bool arrays that follow.
    /// </summary>
    public int[] Index = new int[MAX_NUM_SYSTEMS];
    public bool system_edit_flag = false;
    /// <summary>
    /// Is_Panel_Connected and Prev_Connected_Status are separate arrays, so the current and
    /// previous connection state of each panel can be compared.
    /// </summary>
    public bool[] Is_Panel_Connected = new bool[MAX_NUM_SYSTEMS];
    public bool[] Prev_Connected_Status = new bool[MAX_NUM_SYSTEMS];
    public string selected_panel_name;
    public string selected_panel_department;
    public string selected_panel_facility;
    public string selected_panel_company;
    public int selected_panel_index;
    bool updatingTreeView = false;
    public bool Ad_New_System_Flag = false;
    public string logged_as = "none";
    /// <summary>
    /// Shared by StartWork1/2/3. Each Start replaces it with a new source, so any StopWorkN cancels
    /// only the source created by the most recent Start, whichever task that was.
    /// </summary>
    private System.Threading.CancellationTokenSource wtoken;
    private Task task1;
    private Task task2;
    private Task task3;
    /// <summary>
    /// One row per panel, 72 columns per row (the 72-loop sync fills them all).
    /// </summary>
    public int[,] temp_array2 = new int[MAX_NUM_SYSTEMS, 72];
    System.Threading.CancellationTokenSource cts = new System.Threading.CancellationTokenSource();
    private System.ComponentModel.IContainer components;
    public Label label52;
    private Button Leftbutton;
    private Button Setupbutton;
    private Label label39;
    private Label label40;
    private Button Mainbutton;
    private Button Page1button;
    public Label label41;
    public Label label42;
    private Label label43;
    public Label label44;
    private Label label45;
    public Label label46;
    private Button Page2button;
    private Label label55;
    private Label label30;
    private Label label31;
    private Label label47;
    private Label label56;
    public Label label54;
    public Label label48;
    private Button Commsbutton;
    private Label label2;
    private Label Load1;
    public Panel panel6;
    public Panel panel1;
    public Label Modelabel1;
    public Label setPointVallabel1;
    private Label Setpointlabel;
    private Label Templabel1;
    public Label name1;
    private Label label1;
    public Label label53;
    private Button Faultsbutton;
    private Button Logsbutton;
    private Button Rightbutton;
    private Button Resetbutton;
    public Panel panel5;
    public Label label32;
    public Label label33;
    private Label label34;
    public Label label35;
    private Label label36;
    public Label label37;
    private Label label38;
    public Label label14;
    public Label label49;
    private Label label13;
    private Label label12;
    private Label label11;
    public Label label15;
    private Label label3;
    private Label label4;
    private Label label16;
    public Label label10;
    private Label label9;
    public Label label5;
    public Label label50;
    public Panel panel2;
    public Label label8;
    public Label label6;
    private Label label7;
    public Panel panel3;
    public Label label17;
    private Label label18;
    public Label label19;
    private Label label20;
    public Label label51;
    private Label label21;
    private Label label22;
    public Label label23;
    public Label label24;
    private Label label27;
    public Label label28;
    private Label label29;
    public Panel panel4;
    private Label label25;
    public Label label26;
    private Panel panel7;
    private Button AddSystembutton;
    private ProgressBar progressBar1;
    private ProgressBar progressBar6;
    private ProgressBar progressBar5;
    private ProgressBar progressBar2;
    private ProgressBar progressBar3;
    private ProgressBar progressBar4;
    private Button EditSystembutton;
    public ListBox listBox1;
    public TreeView treeView1;
    public Label TempValLabel1;
    private Button Collapsebutton;
    private Button Expandbutton;
    private Button LogInbutton;
    private Button LogOffbutton;
    private BackgroundWorker backgroundWorker1;
    private Button Page11button;
    private Button Page12button;
    private Button Page9button;
    private Button Page10button;
    private Button Page7button;
    private Button Page8button;
    private Button Page5button;
    private Button Page6button;
    private Button Page3button;
    private Button Page4button;
    private PictureBox pictureBox1;
    private PictureBox pictureBox2;
    private Button AppSetupbutton;
    private Timer timer2;
    private Button Syncbutton;
    public GroupBox groupBox1;
    private PictureBox pictureBox3;
    private Button ConnectAllbutton;
    public Label label57;
    public Label label59;
    public Label label58;

    /// <summary>
    /// Builds the controls, starts the one-second tick that drives the background cycle, and
    /// switches listBox1 to custom painting.
    /// </summary>
    public Form1()
    {
      // Must run first, because the lines below use controls such as listBox1 that it creates.
      InitializeComponent();

      // Set the Interval to 1 second
      myTimer.Tick += new EventHandler(TimerEventProcessor);
      myTimer.Interval = 1000;
      myTimer.Start();
      read();

      // With OwnerDrawFixed, the list box paints nothing itself. Every item is drawn by
      // listBox1_DrawItem, hooked up on the next line.
      this.listBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.listBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox1_DrawItem);
    }

    /// <summary>
    /// Guards against overlapping cycles. RunWorkerAsync throws if the worker is already running,
    /// so a tick that arrives while the previous cycle is still busy is simply dropped.
    /// </summary>
    private void Start_Background_Worker()
    {
      if (!this.backgroundWorker1.IsBusy)
      {
        // The 2000 arrives as e.Argument in backgroundWorker1_DoWork and is passed on as the
        // second parameter of BackgroundProcessLogicMethod.
        this.backgroundWorker1.RunWorkerAsync(2000);
      }
    }

    /// <summary>
    /// CancelAsync only sets CancellationPending. The running cycle is not interrupted and finishes
    /// its three steps first.
    /// </summary>
    private void Stop_Background_Worker()
    {
      if (this.backgroundWorker1.IsBusy)
      {
        this.backgroundWorker1.CancelAsync();
      }
    }
    /// <summary>
    /// Runs on a thread-pool thread. Anything these steps touch on the form must be marshalled to
    /// the UI thread.
    /// </summary>
    private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
    {
      BackgroundWorker worker = sender as BackgroundWorker;

      int arg = (int)e.Argument;

      e.Result = BackgroundProcessLogicMethod(worker, arg);

      // Cancellation is checked only after all the work has completed. A cancel request marks the
      // run as cancelled but does not shorten it.
      if (worker.CancellationPending)
      {
        e.Cancel = true;
      }
    }

    /// <summary>
    /// Runs the three cycle steps in a fixed order. Should_we_send_an_email comes last, so it reads
    /// the error flags the earlier steps just produced. The method returns 0.
    /// </summary>
    private int BackgroundProcessLogicMethod(
           BackgroundWorker bw, int a)
    {
      int progress = 0;
        WorkThreadFunction();

        Update_every_sec();

        Should_we_send_an_email();
      return progress;  // This value is passed to RunWorkerCompleted
    }

    /// <summary>
    /// Runs on the UI thread after every cycle. Exactly one message box appears each time:
    /// "Operation was canceled", the exception message, or the result.
    /// </summary>
    private void backgroundWorker1_RunWorkerCompleted(
        object sender, RunWorkerCompletedEventArgs e)
    {
      if (e.Cancelled)
      {
        MessageBox.Show("Operation was canceled");
      }
      else if (e.Error != null)
      {
        MessageBox.Show(e.Error.Message);
      }
      else
      {
        // On normal completion the result is the 0 returned by BackgroundProcessLogicMethod, so
        // the box shows "0".
        MessageBox.Show(e.Result.ToString());
      }
    }

    /// <summary>
    /// Tick handler for myTimer, fired every 1000 ms as set in the constructor.
    /// </summary>
    private void TimerEventProcessor(Object myObject,
                                             EventArgs myEventArgs)
    {
      // Starts a new cycle only if the previous one has finished (see Start_Background_Worker).
      // Calling Start on myTimer afterwards keeps the ticks running.
      Start_Background_Worker();

      myTimer.Start();
    }

    /// <summary>
    /// Cancels through the shared wtoken and then blocks the caller until task1 ends. If called on
    /// the UI thread, the form freezes for the rest of that work.
    /// </summary>
    private void StopWork1()
    {
      wtoken.Cancel();
      try
      {
        // Wait throws AggregateException when the task was cancelled before it began running. That
        // exception is swallowed here, so a stop always returns normally.
        task1.Wait();
      }
      catch (AggregateException)
      {
      }
    }

    /// <summary>
    /// A new source is created on every start, because a cancelled CancellationTokenSource cannot
    /// be reset.
    /// </summary>
    private void StartWork1()
    {
      wtoken = new System.Threading.CancellationTokenSource();
      // The token only stops the task from starting if it is already cancelled. DoWork1 never
      // checks it, so work that has started runs to the end.
      task1 = Task.Run(() => DoWork1(), wtoken.Token);  // <== Does the work on another thread
    }

    private void DoWork1()
    {
      WorkThreadFunction();
    }

    private void StopWork2()
    {
      wtoken.Cancel();
      try
      {
        task2.Wait();
      }
      catch (AggregateException)
      {
      }
    }

    private void StartWork2()
    {
      wtoken = new System.Threading.CancellationTokenSource();
      task2 = Task.Run(() => DoWork2(), wtoken.Token);  // <== Does the work on another thread
    }
    private void DoWork2()
    {
      Update_every_sec();
    }

    private void StopWork3()
    {
      wtoken.Cancel();
      try
      {
        task3.Wait();
      }
      catch (AggregateException)
      {
      }
    }

    private void StartWork3()
    {
      wtoken = new System.Threading.CancellationTokenSource();
      task3 = Task.Run(() => DoWork3(), wtoken.Token);  // <== Does the work on another thread
    }

    private void DoWork3()
    {
      Should_we_send_an_email();
    }

    private static void testtimertick(Object sender)
    {
    }

    /// <summary>
    /// Sets audible_alarm_on when any panel reports an alarm, and beeps twice if the flag is set
    /// and screen_update_timer_val is 0. This method never clears the flag. Once it is set, later
    /// calls keep beeping while the timer value is 0, even after all alarms clear.
    /// </summary>
    public void audible_alarm()
    {
      if (Global_Variables.use_audible_sound)
      {
        // Get_number_of_systems is called again on each pass, and s indexes Is_panel_in_alarm
        // directly. A count larger than that array would read past its end.
        for (int s = 0; s < Get_number_of_systems(); s++)
          {
            if (Global_Variables.Is_panel_in_alarm[s])
          {
            Global_Variables.audible_alarm_on = true;
          }
      }

        if (Global_Variables.audible_alarm_on && Global_Variables.screen_update_timer_val == 0)
      {
        Console.Beep();
        Console.Beep();
      }
      }
    }

    /// <summary>
    /// Appends one line per new alarm to c:\iTRACE\Log\Alarm_Log_&lt;panel&gt;.txt, one file per
    /// panel number. Proface devices are not logged.
    /// </summary>
    void Save_Alarm_To_Log(string alarm_type, int panel_number, int ckt_number, string panel_name)
    {
      string str;

      // Get_Device_Type is compared with the Proface enum value. For any other type the line is
      // written.
      if (Get_Device_Type(panel_number) != (int)Device_Types.Proface)
      {
        string log_filepath = "c:\\iTRACE\\Log\\Alarm_Log_" + System.Convert.ToString(panel_number) + ".txt";

        if (!Directory.Exists("c:\\iTRACE\\Log"))
        {    // if it doesn't exist, create
          Directory.CreateDirectory("c:\\iTRACE\\Log");
        }

        str = alarm_type;

        str += ",              ";

        str = str + panel_name + ",             ";

        // Example line: "HI TEMP 3,              Boiler,             " followed by a timestamp
        // such as "2020-01-05 14:07:09 PM". HH is the 24-hour clock, and tt adds the AM/PM
        // designator as well.
        str += System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss tt");

        // The true argument opens the file in append mode, and the file is created if it does not
        // exist. Close flushes the line and releases the file before the next alarm writes to it.
        StreamWriter sw2 = new StreamWriter(log_filepath, true);
        sw2.WriteLine(str);
        sw2.Close();

      }

    }

    /// <summary>
    /// Edge-triggered alarm handling for seven error kinds per circuit. For each error flag, is_*
    /// mirrors the flag. The matching was_* latch makes the log entry and email happen only on a
    /// false-to-true change. When the flag clears, both are reset, so the next occurrence is
    /// reported again.
    /// </summary>
    private void Should_we_send_an_email()
    {
      int s, num_of_loops, a = 0;
      string email_message_str = "";
      string system_name_str = "";
      string system_number_str = "";
      string temp_val_str = "";
      string temp_type_str = "";
      string str;

      // get the number of systems
      a = Get_number_of_systems();

      // make sure the number of panels is within check, if not, then clamp it
      if (a < 0)
      {
        // Clamping keeps s inside the first dimension of the [MAX_NUM_SYSTEMS, ...]
        // Global_Variables arrays. For example, a count of 200 becomes 128, and -1 becomes 0 (no
        // panels checked).
        a = 0;
      }
      else if (a >= MAX_NUM_SYSTEMS)
      {
        a = MAX_NUM_SYSTEMS;
      }

      for (s = 0; s < a; s++)
      {
        // Loops are clamped to 0..72 below, matching the 72-column second dimension used by the
        // per-circuit arrays.
        num_of_loops = Get_Num_Of_Loops(s);

        if (num_of_loops >= 72)
        {
          num_of_loops = 72;
        }
        else if (num_of_loops < 0)
        {
          num_of_loops = 0;
        }

        for (int c1 = 0; c1 < num_of_loops; c1++)
        {
          // Each of the seven blocks below has the same shape: mirror the error, and on a new
          // alarm log it, latch it, and email it only if send_email and that kind's own switch are
          // both on.
          if (Global_Variables.Hi_Temp_Error[s, c1] == true)
          {
            Global_Variables.is_circuit_in_alarm_HI_TEMP[s, c1] = true;

            // The log entry shows the circuit 1-based. For example, c1 = 2 gives "HI TEMP 3", the
            // same number used as "Circuit #" in the email.
            if (Global_Variables.was_circuit_prev_in_alarm_HI_TEMP[s, c1] == false)
            {
              str = System.Convert.ToString(c1 + 1);
              Save_Alarm_To_Log("HI TEMP " + str, s, c1, Get_System_Name(s));

              Global_Variables.was_circuit_prev_in_alarm_HI_TEMP[s, c1] = true;

              if (Global_Variables.send_email == true && Global_Variables.send_email_when_HI_TEMP == true)
              {
                system_name_str = Get_System_Name(s);
                system_number_str = System.Convert.ToString(c1 + 1);
                temp_val_str = System.Convert.ToString(Global_Variables.Temp[s, c1]);
                temp_type_str = "";

                // Is_Unit_F[s] only chooses the unit label. The reading from Temp[s, c1] is
                // reported as stored, without conversion.
                if (Global_Variables.Is_Unit_F[s] == true)
                {
                  temp_type_str = " °F";
                }
                else
                {
                  temp_val_str = System.Convert.ToString(Global_Variables.Temp[s, c1]);
                  temp_type_str = " °C";
                }

                email_message_str = "This email was sent to you by iTRACE application, because System " + system_name_str + ", Circuit #" + system_number_str + " is in HIGH TEMP alarm. Temperature detected for that circuit is " + temp_val_str + temp_type_str;

                Send_Email(email_message_str);
                Global_Variables.was_circuit_prev_in_alarm_HI_TEMP[s, c1] = true;
              }

            }

          }
          else
          {
            // Clearing the was_* latch here lets a later high-temperature alarm on this circuit
            // log and email again.
            Global_Variables.is_circuit_in_alarm_HI_TEMP[s, c1] = false;
            Global_Variables.was_circuit_prev_in_alarm_HI_TEMP[s, c1] = false;
          }

          if (Global_Variables.Lo_Temp_Error[s, c1] == true)
          {
            Global_Variables.is_circuit_in_alarm_LO_TEMP[s, c1] = true;
            if (Global_Variables.was_circuit_prev_in_alarm_LO_TEMP[s, c1] == false)
            {
              str = System.Convert.ToString(c1 + 1);
              Save_Alarm_To_Log("LO TEMP " + str, s, c1, Get_System_Name(s));
              Global_Variables.was_circuit_prev_in_alarm_LO_TEMP[s, c1] = true;

              if (Global_Variables.send_email == true && Global_Variables.send_email_when_LO_TEMP == true)
              {
                system_name_str = Get_System_Name(s);
                system_number_str = System.Convert.ToString(c1 + 1);
                temp_val_str = System.Convert.ToString(Global_Variables.Temp[s, c1]);
                temp_type_str = "";

                if (Global_Variables.Is_Unit_F[s] == true)
                {
                  temp_type_str = " °F";
                }
                else
                {
                  temp_val_str = System.Convert.ToString(Global_Variables.Temp[s, c1]);
                  temp_type_str = " °C";
                }

                email_message_str = "This email was sent to you by iTRACE application, because System " + system_name_str + ", Circuit #" + system_number_str + " is in LOW TEMP alarm. Temperature detected for that circuit is " + temp_val_str + temp_type_str;

                Send_Email(email_message_str);
              }

            }
          }
          else
          {
            Global_Variables.is_circuit_in_alarm_LO_TEMP[s, c1] = false;
            Global_Variables.was_circuit_prev_in_alarm_LO_TEMP[s, c1] = false;

          }

          if (Global_Variables.Sensor_Error[s, c1] == true)
          {
            Global_Variables.is_circuit_in_alarm_SENSOR[s, c1] = true;

            if (Global_Variables.was_circuit_prev_in_alarm_SENSOR[s, c1] == false)
            {
              str = System.Convert.ToString(c1 + 1);
              Save_Alarm_To_Log("SENSOR " + str, s, c1, Get_System_Name(s));
              Global_Variables.was_circuit_prev_in_alarm_SENSOR[s, c1] = true;

              if (Global_Variables.send_email == true && Global_Variables.send_email_when_SENSOR == true)
              {
                system_name_str = Get_System_Name(s);
                system_number_str = System.Convert.ToString(c1 + 1);
                temp_val_str = System.Convert.ToString(Global_Variables.Temp[s, c1]);
                temp_type_str = "";

                if (Global_Variables.Is_Unit_F[s] == true)
                {
                  temp_type_str = " °F";
                }
                else
                {
                  temp_val_str = System.Convert.ToString(Global_Variables.Temp[s, c1]);
                  temp_type_str = " °C";
                }

                email_message_str = "This email was sent to you by iTRACE application, because System " + system_name_str + ", Circuit #" + system_number_str + " has SENSOR alarm. Temperature detected for that circuit is " + temp_val_str + temp_type_str;

                Send_Email(email_message_str);
              }

            }
          }
          else
          {
            Global_Variables.is_circuit_in_alarm_SENSOR[s, c1] = false;
            Global_Variables.was_circuit_prev_in_alarm_SENSOR[s, c1] = false;
          }

          if (Global_Variables.Hi_Load_Error[s, c1] == true)
          {
            Global_Variables.is_circuit_in_alarm_HI_CURRENT[s, c1] = true;
            if (Global_Variables.was_circuit_prev_in_alarm_HI_CURRENT[s, c1] == false)
            {
              str = System.Convert.ToString(c1 + 1);
              Save_Alarm_To_Log("HI CURRENT " + str, s, c1, Get_System_Name(s));
              Global_Variables.was_circuit_prev_in_alarm_HI_CURRENT[s, c1] = true;

              if (Global_Variables.send_email == true && Global_Variables.send_email_when_HI_CURRENT == true)
              {
                system_name_str = Get_System_Name(s);
                system_number_str = System.Convert.ToString(c1 + 1);
                // Integer division by 10. For example, Current = 157 gives "15Amp", because the
                // fractional part is dropped.
                temp_val_str = System.Convert.ToString(Global_Variables.Current[s, c1] / 10);
                temp_type_str = "";

                email_message_str = "This email was sent to you by iTRACE application, because System " + system_name_str + ", Circuit #" + system_number_str + " has HIGH CURRENT alarm. Current detected for that circuit is " + temp_val_str + "Amp";

                Send_Email(email_message_str);
              }
            }
          }
          else
          {
            Global_Variables.is_circuit_in_alarm_HI_CURRENT[s, c1] = false;
            Global_Variables.was_circuit_prev_in_alarm_HI_CURRENT[s, c1] = false;
          }

          if (Global_Variables.Lo_Load_Error[s, c1] == true)
          {
            Global_Variables.is_circuit_in_alarm_LO_CURRENT[s, c1] = true;
            if (Global_Variables.was_circuit_prev_in_alarm_LO_CURRENT[s, c1] == false)
            {
              str = System.Convert.ToString(c1 + 1);
              Save_Alarm_To_Log("LO CURRENT " + str, s, c1, Get_System_Name(s));
              Global_Variables.was_circuit_prev_in_alarm_LO_CURRENT[s, c1] = true;

              if (Global_Variables.send_email == true && Global_Variables.send_email_when_LO_CURRENT == true)
              {
                system_name_str = Get_System_Name(s);
                system_number_str = System.Convert.ToString(c1 + 1);
                temp_val_str = System.Convert.ToString(Global_Variables.Current[s, c1] / 10);
                temp_type_str = "";

                email_message_str = "This email was sent to you by iTRACE application, because System " + system_name_str + ", Circuit #" + system_number_str + " has LOW CURRENT alarm. Current detected for that circuit is " + temp_val_str + "Amp";

                Send_Email(email_message_str);
              }
            }
          }
          else
          {
            Global_Variables.is_circuit_in_alarm_LO_CURRENT[s, c1] = false;
            Global_Variables.was_circuit_prev_in_alarm_LO_CURRENT[s, c1] = false;
          }

          // This block and the COMM block below have no reading to report, so their emails carry
          // only the system name and circuit number. The GFI log entry is labelled "HI GFI".
          if (Global_Variables.GFI_Error[s, c1] == true)
          {
            Global_Variables.is_circuit_in_alarm_GFI[s, c1] = true;

            if (Global_Variables.was_circuit_prev_in_alarm_GFI[s, c1] == false)
            {
              str = System.Convert.ToString(c1 + 1);
              Save_Alarm_To_Log("HI GFI " + str, s, c1, Get_System_Name(s));
              Global_Variables.was_circuit_prev_in_alarm_GFI[s, c1] = true;

              if (Global_Variables.send_email == true && Global_Variables.send_email_when_GFI == true)
              {
                system_name_str = Get_System_Name(s);
                system_number_str = System.Convert.ToString(c1 + 1);
                email_message_str = "This email was sent to you by iTRACE application, because System " + system_name_str + ", Circuit #" + system_number_str + " has GFI alarm.";

                Send_Email(email_message_str);
              }
            }
          }
          else
          {
            Global_Variables.is_circuit_in_alarm_GFI[s, c1] = false;
            Global_Variables.was_circuit_prev_in_alarm_GFI[s, c1] = false;
          }

          // COMM_Error is tracked per circuit like the other flags, so each circuit of a panel
          // that loses communication is logged and emailed separately.
          if (Global_Variables.COMM_Error[s, c1] == true)
          {
            Global_Variables.is_circuit_in_COM_ERROR[s, c1] = true;

            if (Global_Variables.was_circuit_prev_in_COM_ERROR[s, c1] == false)
            {
              str = System.Convert.ToString(c1 + 1);
              Save_Alarm_To_Log("COMM " + str, s, c1, Get_System_Name(s));
              Global_Variables.was_circuit_prev_in_COM_ERROR[s, c1] = true;

              if (Global_Variables.send_email == true && Global_Variables.send_email_when_COM_ERROR == true)
              {
                system_name_str = Get_System_Name(s);
                system_number_str = System.Convert.ToString(c1 + 1);
                email_message_str = "This email was sent to you by iTRACE application, because System " + system_name_str + ", Circuit #" + system_number_str + " has COM. alarm.";

                Send_Email(email_message_str);
              }
            }
          }
          else
          {
            Global_Variables.is_circuit_in_COM_ERROR[s, c1] = false;
            Global_Variables.was_circuit_prev_in_COM_ERROR[s, c1] = false;
          }
        }
      }
    }

    /// <summary>
    /// Integer Fahrenheit-to-Celsius conversion.
    /// </summary>
    public int Convert_f_to_c(int temp_f)
    {
      int temp_c;

      // Integer division truncates toward zero. For example, 100 gives 68*5/9 = 340/9 = 37 (exact
      // value 37.8), and 0 gives -160/9 = -17 (exact value -17.8).
      temp_c = (temp_f - 32) * 5 / 9;

      return temp_c;
    }

    /// <summary>
    /// Integer Celsius-to-Fahrenheit conversion, the reverse of Convert_f_to_c but not an exact
    /// inverse.
    /// </summary>
    public int Convert_c_to_f(int temp_c)
    {
      int temp_f;

      // Truncation loses accuracy. For example, 37 gives 333/5 = 66, plus 32 = 98, so 100 °F
      // converted to °C and back becomes 98 °F.
      temp_f = ((temp_c * 9) / 5) + 32;

      return temp_f;
    }

  }

}
