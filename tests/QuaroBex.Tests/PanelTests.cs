/*
 * Runs Form1 against local Modbus panel servers (PanelStub) on loopback addresses. Rows built by
 * Row point the window at those servers. A test sets register and input values on a server, runs
 * one pass at a time with app.Pass, and then reads labels, tree colours, Global_Variables or the
 * registers the server holds. Start stops the shared myTimer so that only the test's own passes
 * run. Fill gives every setting a distinct value, so a register's value shows which array and loop
 * it came from. The cases cover connecting, live readings and alarms, losing a panel, the reset
 * write, sending and reading settings for each device type, and syncing one panel's loop 0 to
 * other panels.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuaroBex;
using Xunit;

namespace QuaroBex.Tests
{
    public class PanelTests
    {
        /// <summary>
        /// A has a server in every test. B has one only in some tests; elsewhere it is an address
        /// that never answers.
        /// </summary>
        const string A = "127.0.0.11", B = "127.0.0.12";

        // Starts the window with its once-a-second pass stopped, so only the test's passes run.
        static Form1 Start(TestApp app)
        {
            Form1 f = app.Start();
            ((Timer)typeof(Form1).GetField("myTimer", TestApp.All).GetValue(null)).Stop();
            // Lets messages that are already queued run before the test takes over.
            TestApp.Pump(100);
            return f;
        }

        /// <summary>
        /// For example, Row("P1", A, 0) gives Acme,North,Boilers,P1,8, then A's address, then
        /// 502,1,0,0. That is eight loops, port 502, slave id 1 and device type 0.
        /// </summary>
        static string Row(string name, string address, int type, int loops = 8) =>
            "Acme,North,Boilers," + name + "," + loops + "," + address + ",502,1,0," + type;

        [Fact]
        public void Connect_all_and_connect_on_startup_mark_answering_panels_connected()
        {
            using (var panel = new PanelStub(A))
            {
                using (var app = new TestApp(Row("P1", A, 0), Row("P2", B, 0)))
                {
                    Form1 f = app.Start();
                    // When connect on startup is off, a panel starts out not connected.
                    Assert.False(f.Is_Panel_Connected[0]);
                    f.logged_as = "manager";
                    // The click handler is called directly, with Modal answering its confirmation.
                    // Only the server at A answers, so only index 0 becomes connected.
                    var seen = TestApp.Modal(() => app.Call("ConnectAllbutton_Click", null, EventArgs.Empty));
                    Assert.Contains("Connect: Do you want to connect to all systems?", seen);
                    Assert.True(f.Is_Panel_Connected[0]);
                    Assert.False(f.Is_Panel_Connected[1]);
                }
                using (var app = new TestApp(Row("P1", A, 0), Row("P2", B, 0)))
                {
                    // A True second field sets connect_on_startup, so Start itself connects the
                    // panel that answers.
                    File.WriteAllText(@"c:\iTRACE\app_setup.txt", "True;True;False;;0;a;b;c;False;False;;False;False;False;False;False;False;d;False;\n");
                    Form1 f = app.Start();
                    Assert.True(Global_Variables.connect_on_startup);
                    Assert.True(f.Is_Panel_Connected[0]);
                    Assert.False(f.Is_Panel_Connected[1]);
                }
            }
        }

        [Fact]
        public void Live_readings_and_error_inputs_show_on_the_page_tree_and_list_and_a_lost_panel_goes_grey()
        {
            using (var panel = new PanelStub(A))
            using (var other = new PanelStub(B))
            using (var app = new TestApp(Row("P1", A, 0), Row("P2", B, 0)))
            {
                Form1 f = Start(app);
                // Both panels are marked connected by hand instead of through the connect step.
                f.Is_Panel_Connected[0] = f.Is_Panel_Connected[1] = true;
                // Each value has the server's table, address, value form. Input register 72 set to
                // 123 reads as 12.3 Amp and as 12 on the progress bar, so the current is a tenth
                // of the raw value.
                panel.Set("ir 0 215", "ir 72 123", "ir 1 -5", "ir 216 40", "di 504 1", "di 576 1");
                app.Pass(); app.Pass();
                Assert.Equal("215  °F", app.Get<Label>("TempValLabel1").Text);
                Assert.Equal("12.3 Amp", app.Get<Label>("label2").Text);
                Assert.Equal(12, app.Get<ProgressBar>("progressBar1").Value);
                Assert.Equal("Manual Mode, 40  %", app.Get<Label>("Modelabel1").Text);
                Assert.Equal("-5  °F", app.Get<Label>("label8").Text);
                Assert.Equal("NO FAULTS", app.Get<Label>("label48").Text);

                // Each fault set here must reach the page labels, the page button, the P1 tree
                // node and Is_panel_in_alarm.
                panel.Set("di 0 1", "di 289 1", "di 145 1");
                app.Pass(); app.Pass();
                Assert.Equal("HI TEMP", app.Get<Label>("label48").Text);
                Assert.Equal(Color.Red, app.Get<Label>("label48").BackColor);
                Assert.Equal("GFI" + Environment.NewLine + "HI CURRENT", app.Get<Label>("label49").Text);
                Assert.Contains(app.Get<Button>("Page1button").BackColor, new[] { Color.Red, Color.Black });
                Assert.Equal(Color.Red, f.treeView1.Nodes["Acme"].Nodes["North"].Nodes["Boilers"].Nodes["P1"].ForeColor);
                Assert.True(Global_Variables.Is_panel_in_alarm[0]);

                // Clearing the same inputs returns the labels to NO FAULTS and the tree to green,
                // and clears the alarm flag.
                panel.Set("di 0 0", "di 289 0", "di 145 0");
                app.Pass(); app.Pass();
                Assert.Equal("NO FAULTS", app.Get<Label>("label49").Text);
                Assert.Equal(Color.Lime, app.Get<Label>("label48").BackColor);
                Assert.Equal(Color.Green, f.treeView1.Nodes["Acme"].ForeColor);
                Assert.False(Global_Variables.Is_panel_in_alarm[0]);

                panel.Stop();
                // After the server stops, five passes still find the panel marked connected. It
                // drops only within the next two passes, while panel B stays connected.
                for (int i = 0; i < 5; i++) app.Pass();
                Assert.True(f.Is_Panel_Connected[0]);
                app.Pass(); app.Pass();
                Assert.False(f.Is_Panel_Connected[0]);
                Assert.True(f.Is_Panel_Connected[1]);
                Assert.Equal("NOT CONNECTED", app.Get<Label>("label48").Text);
            }
        }

        [Fact]
        public void Reset_writes_the_reset_register_of_a_connected_proface_panel()
        {
            using (var panel = new PanelStub(A))
            using (var app = new TestApp(Row("P1", A, 0)))
            {
                Form1 f = Start(app);
                f.Is_Panel_Connected[0] = true;
                // After a pass, holding register 1009 holds 1 and Reset_Alarm_Flag is back to
                // false.
                app.Call("Resetbutton_Click", null, EventArgs.Empty);
                app.Pass();
                Assert.Equal(1, panel.Holds("hr", 1009));
                Assert.False(Global_Variables.Reset_Alarm_Flag);
            }
        }

        // Gives the selected panel's settings distinct values per array and loop.
        static void Fill(int p)
        {
            // There are twelve arrays, numbered k from 0. Loop i of array k gets 100*(k+1)+i. For
            // example, Send_Spt loop 1 gets 101, Hi_Load_Setpoint loop 0 gets 900 and
            // Lo_Load_Setpoint loop 0 gets 1000.
            int[][,] values = { Global_Variables.Send_Spt, Global_Variables.Default_Demand, Global_Variables.Proportional, Global_Variables.Integral,
                Global_Variables.Derivative, Global_Variables.Deadband, Global_Variables.Hi_Temp_Setpoint, Global_Variables.Lo_Temp_Setpoint,
                Global_Variables.Hi_Load_Setpoint, Global_Variables.Lo_Load_Setpoint, Global_Variables.GFI_Setpoint, Global_Variables.Proface_Temp_Calculation_Algorithm };
            for (int k = 0; k < values.Length; k++)
                for (int i = 0; i < 72; i++)
                    values[k][p, i] = 100 * (k + 1) + i;
            for (int i = 0; i < 72; i++)
            {
                // Even loops have PID and trip on, loops divisible by three are latched and
                // disabled, and only loop 1 soft-starts.
                Global_Variables.Is_PID_ON[p, i] = Global_Variables.Is_Trip_On[p, i] = i % 2 == 0;
                Global_Variables.Is_Latch_On[p, i] = Global_Variables.Send_Is_Circuit_Disabled[p, i] = i % 3 == 0;
                Global_Variables.Is_Soft_Start_On[p, i] = i == 1;
            }
            Global_Variables.Is_panel_in_manual_to_send[p, 0] = Global_Variables.Is_panel_in_manual[p, 0] = Global_Variables.Is_panel_in_manual[p, 1] = true;
            // Sensor numbers run from 1 to 216, one per index.
            for (int i = 0; i < 216; i++)
                Global_Variables.Sensor_Number[i] = i + 1;
        }

        [Fact]
        public void Send_then_read_settings_for_each_device_type()
        {
            // Register of Send_Spt loop 1, Lo_Load_Setpoint loop 0 and PID loop 0 per type.
            int[][] at = { new[] { 1, 648, 864 }, new[] { 2, 26, 3 }, new[] { 2, 1589, 793 }, new[] { 2, 269, 133 } };
            // Both rows point at A. Row 0 is marked connected, and row 1 is the one selected and
            // filled, so every send reaches the same server.
            for (int type = 0; type < 4; type++)
            {
                using (var panel = new PanelStub(A))
                using (var app = new TestApp(Row("P0", A, 0), Row("P1", A, type)))
                {
                    Form1 f = Start(app);
                    f.Is_Panel_Connected[0] = true;
                    f.selected_panel_index = 1;
                    Fill(1);
                    Global_Variables.Is_Mapping_Enabled[1] = Global_Variables.Mapping_Rule_Changed = Global_Variables.Out_Mapping_Rule_Changed = true;
                    // The pass sends the selected panel's settings and reports the outcome in
                    // transfer_complete and transfer_suceed.
                    Global_Variables.send_data_flag = true;
                    app.Pass();
                    Assert.True(Global_Variables.transfer_complete && Global_Variables.transfer_suceed);
                    // The expected values are 101 for Send_Spt loop 1, 1000 for Lo_Load_Setpoint
                    // loop 0, and 1 for loop 0's PID, which Fill switched on.
                    Assert.Equal(new[] { 101, 1000, 1 }, at[type].Select(r => panel.Holds("hr", r)));
                    // Canless channel A's Hi load register gets loop 0.
                    if (type == 1)
                        Assert.Equal(900, panel.Holds("hr", 27));
                    // A Proface send notices each changed rules file once, then clears its flag.
                    if (type == 0)
                        Assert.Equal(new object[] { 1, 1, false, false }, new object[] { panel.Holds("hr", 1012), panel.Holds("hr", 1013),
                            Global_Variables.Mapping_Rule_Changed, Global_Variables.Out_Mapping_Rule_Changed });

                    // Copies are taken before ResetGlobals so they can be compared with what the
                    // read brings back.
                    int[,] before = (int[,])Global_Variables.Lo_Load_Setpoint.Clone();
                    bool[,] trip = (bool[,])Global_Variables.Is_Trip_On.Clone();
                    TestApp.ResetGlobals();
                    // This flag makes the next pass read the settings back from the server.
                    Global_Variables.read_setpoint_settings = true;
                    app.Pass();
                    // Canless, type 1, is checked over two loops and the other types over eight,
                    // which is Row's default loop count.
                    int n = type == 1 ? 2 : 8;
                    for (int i = 0; i < n; i++)
                    {
                        Assert.Equal(before[1, i], Global_Variables.Lo_Load_Setpoint[1, i]);
                        Assert.Equal(100 + i, Global_Variables.Send_Spt[1, i]);
                        Assert.Equal(trip[1, i], Global_Variables.Is_Trip_On[1, i]);
                    }
                    Assert.True(Global_Variables.Is_PID_ON[1, 0] && !Global_Variables.Is_PID_ON[1, 1]);
                    // For types 2 and 3 the read also brings back the sensor numbers and the
                    // temperature algorithm, which is 1201 for loop 1 (100*12 + 1).
                    if (type >= 2)
                        Assert.Equal(new[] { 1, 2, 3, 1201 }, new[] { Global_Variables.Sensor_Number[0], Global_Variables.Sensor_Number[1],
                            Global_Variables.Sensor_Number[2], Global_Variables.Proface_Temp_Calculation_Algorithm[1, 1] });
                    if (type == 0)
                    {
                        Assert.True(Global_Variables.Is_panel_in_manual_to_send[1, 0] && Global_Variables.Send_Is_Circuit_Disabled[1, 3]);
                        // With the server stopped, a send still completes but reports failure.
                        panel.Stop();
                        Global_Variables.send_data_flag = true;
                        app.Pass();
                        Assert.True(Global_Variables.transfer_complete);
                        Assert.False(Global_Variables.transfer_suceed);
                    }
                    if (type == 1)
                    {
                        // A negative setting, which a Canless register can't hold, ends the worker's
                        // pass with that error, and not the program.
                        Global_Variables.Lo_Temp_Setpoint[1, 0] = -5;
                        Global_Variables.send_data_flag = true;
                        Global_Variables.transfer_complete = false;
                        var worker = app.Get<System.ComponentModel.BackgroundWorker>("backgroundWorker1");
                        // The error that WorkerError yields for this worker run must be an
                        // OverflowException.
                        Assert.IsType<OverflowException>(app.WorkerError(() => { app.Call("Start_Background_Worker"); while (worker.IsBusy) TestApp.Pump(50); }));
                        // Both flags end false after the failed pass.
                        Assert.False(Global_Variables.transfer_complete || Global_Variables.send_data_flag);
                    }
                }
            }
        }

        [Fact]
        public void Sync_sends_loop_0_settings_to_each_connected_target_and_skips_the_others()
        {
            // There is one target per device type. T0 shares address A with Source, so panels[0]
            // holds the writes for both.
            string[] addresses = { A, B, "127.0.0.13", "127.0.0.14" };
            var panels = addresses.Select(a => new PanelStub(a)).ToList();
            try
            {
                using (var app = new TestApp(new[] { Row("Source", A, 0) }.Concat(addresses.Select((a, t) => Row("T" + t, a, t)))
                    .Concat(new[] { Row("Off", "127.0.0.15", 0), Row("Silent", "127.0.0.16", 0) }).ToArray()))
                {
                    Form1 f = Start(app);
                    // Rows 0 to 4 are connected. Row 5, Off, is not connected, and row 6, Silent,
                    // has no server at all.
                    for (int i = 0; i < 5; i++) f.Is_Panel_Connected[i] = true;
                    // Marked connected but not answering: its failed writes come first and must stand.
                    f.Is_Panel_Connected[6] = true;
                    Fill(0);
                    // The source reads as in manual, so its default demand is what Canless gets.
                    panels[0].Set("di 504 1");
                    // The sync order is Silent (row 6) first, then rows 1 to 5. Off, at row 5,
                    // produces the single message box and gets nothing.
                    Global_Variables.num_of_systems_to_sync = 6;
                    Global_Variables.index_of_selected_system_to_sync[0] = 6;
                    for (int i = 1; i < 6; i++) Global_Variables.index_of_selected_system_to_sync[i] = i;
                    Global_Variables.Sync_systems_flag = true;
                    var seen = TestApp.Modal(() => app.Pass());
                    Assert.Equal(new[] { "Appl Error: Unable to connect to Off. Please open a connection to this system first." }, seen);
                    // Every loop gets loop 0's set point (100) and Lo load setpoint (1000).
                    Assert.Equal(new[] { 100, 1000 }, new[] { panels[0].Holds("hr", 7), panels[0].Holds("hr", 655) });
                    // On the Canless target, 200 is the source's default demand for loop 0, and
                    // 700, 300 and 1000 are loop 0's values from the other arrays.
                    Assert.Equal(new[] { 100, 200, 200, 700, 300, 1000, 1000 }, new[] { 2, 7, 8, 10, 13, 26, 31 }.Select(r => panels[1].Holds("hr", r)));
                    Assert.Equal(new[] { 100, 0, 700, 1000 }, new[] { 72, 1081 + 5, 1301 + 71, 1589 }.Select(r => panels[2].Holds("hr", r)));
                    Assert.Equal(new[] { 100, 1000 }, new[] { 12, 269 + 11 }.Select(r => panels[3].Holds("hr", r)));
                    // The flag stays false even though every later target accepted its writes.
                    Assert.False(Global_Variables.transfer_suceed);
                }
            }
            finally
            {
                // The servers are created outside a using block, so they are disposed here in
                // finally.
                panels.ForEach(p => p.Dispose());
            }
        }
    }
}
