using System.Linq;
using System.Windows.Forms;
using QuaroBex;
using Xunit;

namespace QuaroBex.Tests
{
    /// <summary>Setup (Setupbutton) and Sync (Syncbutton) against stand-in panels on 127.0.0.21 to 29.</summary>
    public class SetupSyncTests
    {
        /// <summary>
        /// Builds a two-loop panel row on port 502, slave 1, group 0; n is appended as a digit, so
        /// Row("P1", 5, 0) gives 127.0.0.25.
        /// </summary>
        static string Row(string name, int n, int type) => "Acme,North,Boilers," + name + ",2,127.0.0.2" + n + ",502,1,0," + type;

        /// <summary>
        /// A wrong name makes GetField return null, so the call throws rather than returning a
        /// default.
        /// </summary>
        static T Field<T>(Form f, string name) => (T)f.GetType().GetField(name, TestApp.All).GetValue(f);

        // Runs a step that opens message boxes after Modal's timer tick has returned, so they get answered.
        static void Later(Form form, System.Action step) => form.BeginInvoke(step);

        // Logs in and presses Connect All, as a user does.
        static Form1 Start_Connected(TestApp app)
        {
            Form1 f = app.Start();
            f.logged_as = "manager";
            // Modal here has the default OK answer and no callback, so any dialog other than a
            // message box is cancelled.
            TestApp.Modal(() => app.Get<Button>("ConnectAllbutton").PerformClick());
            return f;
        }

        [Fact]
        public void Setup_shows_the_settings_each_device_type_holds()
        {
            // Per type: loop 0 setpoint, loop 1 hi temp alarm, loop 1 PID on, where that layout keeps them.
            string[][] held = {
                new[] { "hr 0 101", "hr 433 55", "hr 865 1" }, new[] { "hr 1 102", "hr 10 56", "hr 4 1" },
                new[] { "hr 1 103", "hr 1302 57", "hr 794 1" }, new[] { "hr 1 104", "hr 222 58", "hr 134 1" } };
            // Panel n, from 1 to 4, is given the register layout of device type n - 1, matching
            // Row("Pt", t + 1, t) below.
            var panels = Enumerable.Range(1, 4).Select(n => new PanelStub("127.0.0.2" + n)).ToList();
            try
            {
                for (int t = 0; t < 4; t++) panels[t].Set(held[t]);
                using (var app = new TestApp(Enumerable.Range(0, 4).Select(t => Row("P" + t, t + 1, t)).ToArray()))
                {
                    Form1 f = Start_Connected(app);
                    for (int t = 0; t < 4; t++)
                    {
                        // Index t picks Pt, whose stub holds 101 + t as the loop 0 setpoint and 55
                        // + t as the loop 1 alarm, with PID on only for loop 1.
                        f.listBox1.SelectedIndex = t;
                        object[] shown = null;
                        TestApp.Modal(() => app.Get<Button>("Setupbutton").PerformClick(), DialogResult.OK, form =>
                        {
                            var grid = Field<DataGridView>(form, "dataGridView1");
                            // The grid indexer is [column, row], one row per loop: column 1 is the
                            // setpoint, 7 the hi temp alarm and 13 the PID flag.
                            shown = new[] { grid.Rows.Count, grid[1, 0].Value, grid[7, 1].Value, grid[13, 0].Value, grid[13, 1].Value };
                            // The callback closes the dialog itself; the OK answer only reaches
                            // message boxes.
                            form.Close();
                        });
                        Assert.Equal(new object[] { 2, 101 + t, 55 + t, false, true }, shown);
                    }
                }
            }
            finally { panels.ForEach(p => p.Dispose()); }
        }

        [Fact]
        public void Send_writes_edited_setpoints_and_alarms_and_says_when_it_failed()
        {
            using (var panel = new PanelStub("127.0.0.25"))
            using (var app = new TestApp(Row("P1", 5, 0)))
            {
                Start_Connected(app);
                int[] held = null;
                // Yes answers all three message boxes, including the question on closing.
                var seen = TestApp.Modal(() => app.Get<Button>("Setupbutton").PerformClick(), DialogResult.Yes, form => Later(form, () =>
                {
                    var grid = Field<DataGridView>(form, "dataGridView1");
                    grid[1, 0].Value = 40; grid[1, 1].Value = 45; grid[7, 0].Value = 90; grid[10, 1].Value = 3; grid[16, 0].Value = false;
                    Field<Button>(form, "Sendbutton").PerformClick();
                    // Registers 0 and 1 take the loop setpoints, 432 the loop 0 alarm and 649 the
                    // loop 1 column 10 value; 936 must read 1 after column 16 of loop 0 was set
                    // false.
                    held = new[] { 0, 1, 432, 649, 936 }.Select(a => panel.Holds("hr", a)).ToArray();
                    // With the stub stopped the second Send fails, leaving the column 8 edit
                    // unsent, so Close asks first.
                    panel.Stop();
                    grid[8, 0].Value = 5;
                    Field<Button>(form, "Sendbutton").PerformClick();
                    Field<Button>(form, "Closebutton").PerformClick();
                }));
                Assert.Equal(new[] { 40, 45, 90, 3, 1 }, held);
                Assert.Equal(new[] { "Transfer Complete: The settings were sent to the panel.",
                    "Transfer Failed: The transfer failed: the panel did not take the settings.",
                    "Changes Not Sent: Changes were made and not sent to the panel. Close anyway?" }, seen);
            }
        }

        [Fact]
        public void Sync_copies_to_a_connected_panel_and_reports_an_unconnected_one()
        {
            using (var source = new PanelStub("127.0.0.26"))
            using (var target = new PanelStub("127.0.0.27"))
            using (var app = new TestApp(Row("P1", 6, 0), Row("P2", 7, 0), Row("P3", 8, 0)))
            {
                Form1 f = Start_Connected(app);
                // P1 is the source; P2 has a stub on .27 and P3 on .28 has none, so only P3 stays
                // unconnected.
                f.listBox1.SelectedIndex = 0;
                // These globals, set after connecting, are what the target must receive, at both
                // loops: registers 0 and 1, then 432 and 433.
                Global_Variables.Send_Spt[0, 0] = 88;
                Global_Variables.Hi_Temp_Setpoint[0, 0] = 120;
                string[] listed = null;
                var seen = TestApp.Modal(() => app.Get<Button>("Syncbutton").PerformClick(), DialogResult.OK, form =>
                {
                    var list = Field<CheckedListBox>(form, "checkedListBox1");
                    listed = list.Items.Cast<string>().ToArray();
                    list.SetItemChecked(0, true);
                    list.SetItemChecked(1, true);
                    // The click is queued so the P3 connect error and the completion box are
                    // answered in that order.
                    Later(form, () => { Field<Button>(form, "Syncbutton").PerformClick(); form.Close(); });
                });
                // The selected panel is left out.
                Assert.Equal(new[] { "P2", "P3" }, listed);
                Assert.Equal(new[] { 88, 88, 120, 120 }, new[] { 0, 1, 432, 433 }.Select(a => target.Holds("hr", a)));
                Assert.Equal(new[] { "Appl Error: Unable to connect to P3. Please open a connection to this system first.",
                    "Sync Complete: The settings were copied." }, seen);
            }
        }

        [Fact]
        public void Send_to_an_unanswering_panel_times_out_and_close_asks()
        {
            using (var app = new TestApp(Row("P1", 9, 0)))
            {
                Form1 f = app.Start();
                f.logged_as = "manager";
                // Without a connection this preset shows in the grid at row 1, column 1.
                Global_Variables.Send_Spt[0, 1] = 150;
                object shown = null;
                var seen = TestApp.Modal(() => app.Get<Button>("Setupbutton").PerformClick(), DialogResult.Yes, form =>
                {
                    var grid = Field<DataGridView>(form, "dataGridView1");
                    shown = grid[1, 1].Value;
                    grid[1, 0].Value = 77;
                    Later(form, () =>
                    {
                        Field<Button>(form, "Sendbutton").PerformClick();
                        Field<Button>(form, "Closebutton").PerformClick();
                    });
                });
                Assert.Equal(150, shown);
                Assert.Equal(new[] { "Communication Error: The panel did not answer.",
                    "Changes Not Sent: Changes were made and not sent to the panel. Close anyway?" }, seen);
                // The edit stays in Global_Variables though the send failed.
                Assert.Equal(77, Global_Variables.Send_Spt[0, 0]);
            }
        }

        [Fact]
        public void Sync_lists_the_other_panels_and_sends_nothing_when_none_is_ticked()
        {
            using (var app = new TestApp(Row("P1", 9, 0), Row("P2", 8, 0), Row("P3", 7, 0)))
            {
                Form1 f = app.Start();
                f.logged_as = "manager";
                f.listBox1.SelectedIndex = 1;
                string[] listed = null;
                var seen = TestApp.Modal(() => app.Get<Button>("Syncbutton").PerformClick(), DialogResult.OK, form =>
                {
                    listed = Field<CheckedListBox>(form, "checkedListBox1").Items.Cast<string>().ToArray();
                    Later(form, () => { Field<Button>(form, "Syncbutton").PerformClick(); form.Close(); });
                });
                Assert.Equal(new[] { "P1", "P3" }, listed);
                Assert.Equal(new[] { "Sync: No panel is ticked, nothing was sent." }, seen);
                // With nothing ticked the flag keeps its reset value, false.
                Assert.False(Global_Variables.Sync_systems_flag);
            }
        }
    }
}
