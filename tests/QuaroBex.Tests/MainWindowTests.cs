/*
 * Exercises Form1's main window against panel rows that TestApp is given before start. The tests
 * cover the list box and the tree built from each row's first four fields, and the page and
 * circuit labels a pass draws for a panel that is not connected. They also cover the page buttons,
 * choosing a panel from the list or the tree, the log-in gate on the setup buttons, and a separate
 * process that must exit cleanly when its window closes. The tests set Form1 fields and
 * Global_Variables directly, and each test builds its own TestApp.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuaroBex;
using Xunit;

namespace QuaroBex.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// As PanelDialogTests reads a row, its fields are three tree levels, the panel name, the
        /// loop count, the address, the port, the slave id, one more number and the device type.
        /// </summary>
        static readonly string[] Panels = {
            "Acme,North,Boilers,Panel1,14,127.0.0.201,502,1,0,0",
            "Acme,North,Boilers,Panel2,8,127.0.0.202,502,2,0,1",
            "Beta,South,Tanks,Panel3,72,127.0.0.203,502,3,0,2" };

        [Fact]
        public void Start_lists_panels_in_list_and_tree_and_writes_app_setup()
        {
            using (var app = new TestApp(Panels))
            {
                Form1 f = app.Start();
                // The list rows are the panel names, in row order.
                Assert.Equal(new[] { "Panel1", "Panel2", "Panel3" }, f.listBox1.Items.Cast<object>().Select(o => o.ToString()));
                Assert.Equal("Panel2", f.treeView1.Nodes["Acme"].Nodes["North"].Nodes["Boilers"].Nodes["Panel2"].Text);
                Assert.NotNull(f.treeView1.Nodes["Beta"].Nodes["South"].Nodes["Tanks"].Nodes["Panel3"]);
                Assert.True(f.listBox1.Visible);
                // Start writes the app setup record, and its first field, True, matches the
                // visible list.
                Assert.StartsWith("True;", File.ReadAllText(@"c:\iTRACE\app_setup.txt"));
            }
            using (var app = new TestApp(Panels))
            {
                // This record is written after TestApp is built and before Start; its first field,
                // False, hides the list.
                File.WriteAllText(@"c:\iTRACE\app_setup.txt", "False;False;False;;0;a;b;c;False;False;;False;False;False;False;False;False;d;False;\n");
                Assert.False(app.Start().listBox1.Visible);
            }
        }

        [Fact]
        public void Pass_shows_unconnected_panel_and_disabled_circuits()
        {
            // A pass with no panels at all must run without throwing.
            using (var app = new TestApp())
            {
                app.Start();
                app.Pass();
            }
            using (var app = new TestApp(Panels))
            {
                Form1 f = app.Start();
                f.selected_panel_index = 0;
                // Page index 2 covers loops 13 to 18, which is the range the page label shows in
                // the next test.
                Global_Variables.Starting_Page_Index = 2;
                app.Pass();
                Assert.Equal("NOT CONNECTED", app.Get<Label>("label48").Text);
                Assert.Equal(System.Drawing.Color.Red, app.Get<Label>("label52").BackColor);
                // Page 2 of 14 loops holds circuits 13 and 14 only.
                Assert.Equal("Process Temperature", app.Get<Label>("label9").Text);
                // On this page, the circuits beyond the panel's 14 loops read as disabled.
                Assert.Equal(" Circuit Disabled", app.Get<Label>("label18").Text);
                Assert.Equal(" Circuit Disabled", app.Get<Label>("label45").Text);
                string[] pages = { "Page1button", "Page2button", "Page3button", "Page4button" };
                // Fourteen loops fill three pages of six, so the fourth page button is hidden.
                Assert.Equal(new[] { true, true, true, false }, pages.Select(b => app.Get<Button>(b).Visible));
                Assert.Equal(System.Drawing.Color.Gray, app.Get<Button>("Page1button").BackColor);
            }
        }

        [Fact]
        public void Page_buttons_step_wrap_and_jump()
        {
            using (var app = new TestApp(Panels))
            {
                Form1 f = app.Start();
                f.selected_panel_index = 0;
                // Left from page 0 wraps to the last page, which is index 2 for 14 loops. Right
                // from that page wraps back to 0.
                app.Get<Button>("Leftbutton").PerformClick();
                Assert.Equal(2, Global_Variables.Starting_Page_Index);
                Assert.Equal("13-18", app.Get<Label>("label55").Text);
                Assert.Equal("Loop #13", app.Get<Label>("label1").Text);
                app.Get<Button>("Rightbutton").PerformClick();
                Assert.Equal(0, Global_Variables.Starting_Page_Index);
                Assert.Equal("Load 1", app.Get<Label>("Load1").Text);
                // Page2button jumps to index 1, which holds loops 7 to 12, so label40 reads Load
                // 12.
                app.Get<Button>("Page2button").PerformClick();
                Assert.Equal(1, Global_Variables.Starting_Page_Index);
                Assert.Equal("Load 12", app.Get<Label>("label40").Text);
            }
        }

        [Fact]
        public void List_and_tree_select_a_panel()
        {
            using (var app = new TestApp(Panels))
            {
                Form1 f = app.Start();
                // Setting SelectedIndex fires the list's change handler. That handler sets
                // selected_panel_index and the group box caption.
                f.listBox1.SelectedIndex = 1;
                Assert.Equal(1, f.selected_panel_index);
                Assert.Equal("Panel2", f.groupBox1.Text);

                // Expanding the tree first gives the Panel3 node a visible position that the click
                // point can fall inside.
                app.Get<Button>("Expandbutton").PerformClick();
                TreeNode node = f.treeView1.Nodes["Beta"].Nodes["South"].Nodes["Tanks"].Nodes["Panel3"];
                Assert.True(node.Parent.IsExpanded);
                var at = new System.Drawing.Point(node.Bounds.X + 2, node.Bounds.Y + 2);
                // The handler gets a point just inside the node's bounds, as a real click would,
                // and maps that node back to panel index 2.
                app.Call("treeView1_MouseClick", f.treeView1, new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
                Assert.Equal(2, f.selected_panel_index);
                Assert.Equal("Panel3", f.groupBox1.Text);
                app.Get<Button>("Collapsebutton").PerformClick();
                Assert.False(node.Parent.IsExpanded);
            }
        }

        [Fact]
        public void Setup_commands_need_a_log_in_and_log_off_resets_it()
        {
            using (var app = new TestApp(Panels))
            {
                Form1 f = app.Start();
                f.listBox1.SelectedIndex = 0;
                // While logged_as is none, each of the three buttons shows the same refusal.
                foreach (string b in new[] { "AddSystembutton", "EditSystembutton", "Setupbutton" })
                {
                    var seen = TestApp.Modal(() => app.Get<Button>(b).PerformClick());
                    Assert.Equal(new[] { "Please Log in: To access setup you must log in first." }, seen);
                }
                // The role is set directly here rather than through Form3.
                f.logged_as = "manager";
                // Answering Yes to the confirmation lets the log off go ahead, so the role returns
                // to none.
                var asked = TestApp.Modal(() => app.Get<Button>("LogOffbutton").PerformClick(), DialogResult.Yes);
                Assert.Equal("Delete?: Are you sure you want to Log off?", asked[0]);
                Assert.Equal("none", f.logged_as);
            }
        }

        [Fact]
        public void Closing_the_window_ends_the_process()
        {
            // The program runs on a display of its own, so the close reaches its window alone.
            string display = ":" + (100 + Process.GetCurrentProcess().Id % 400);
            // For process id 1234 the display is :134 (100 + 1234 % 400). Xvfb serves that
            // display, and the finally block kills it.
            var xvfb = Process.Start(new ProcessStartInfo("Xvfb", display + " -screen 0 1920x1080x24") { UseShellExecute = false });
            using (var app = new TestApp(Panels))
            {
                string exe = typeof(Form1).Assembly.Location;
                // The program's own assembly runs under mono, with TestApp's folder as its working
                // directory.
                var start = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, WorkingDirectory = app.Folder };
                start.EnvironmentVariables["DISPLAY"] = display;
                var p = Process.Start(start);
                try
                {
                    // If the process is still running after six seconds, its window stayed up
                    // rather than exiting at start.
                    Assert.False(p.WaitForExit(6000));
                    // close_window.py, which sits beside the built program, gets iTRACE as its
                    // argument and runs on the same display.
                    var close = new ProcessStartInfo("/usr/bin/python3", "\"" + Path.Combine(Path.GetDirectoryName(exe), "close_window.py") + "\" iTRACE") { UseShellExecute = false };
                    close.EnvironmentVariables["DISPLAY"] = display;
                    Process.Start(close).WaitForExit(35000);
                    // The process must end within ten seconds of the close, with exit code 0.
                    Assert.True(p.WaitForExit(10000));
                    Assert.Equal(0, p.ExitCode);
                }
                finally
                {
                    // If an assertion failed before the program exited, it is killed here, and
                    // then the display server is killed.
                    if (!p.HasExited) p.Kill();
                    xvfb.Kill();
                }
            }
        }
    }
}
