/*
 * Tests the Faults, Logs and Comms buttons on a Proface and a Canless panel line. Open clicks a
 * button, reads one named control of the dialog it opens and closes it with that dialog's button1.
 * Serve starts pyftpdlib on the first panel's address so that panel's files can be fetched over
 * FTP. Fault and alarm flags are set directly in Global_Variables or on the PanelStub, and
 * app.Pass() runs before a dialog reads them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using QuaroBex;
using Xunit;

namespace QuaroBex.Tests
{
    public class FaultsLogsTests
    {
        const string Proface = "Acme,North,Boilers,Panel1,14,127.0.0.31,502,1,0,0";
        const string Canless = "Acme,North,Boilers,Panel2,2,127.0.0.32,502,2,0,1";

        /// <summary>Clicks the button and returns what the dialog it opens shows, then closes it.</summary>
        static string Open(TestApp app, string button, string control)
        {
            string text = null;
            TestApp.Modal(() => app.Get<Button>(button).PerformClick(), DialogResult.OK, f =>
            {
                Control c = f.Controls[control];
                // A ListBox gives its items joined by "|", any other control its Text; text stays
                // null when no dialog opens.
                text = c is ListBox ? string.Join("|", ((ListBox)c).Items.Cast<object>()) : c.Text;
                ((Button)f.Controls["button1"]).PerformClick();
            });
            return text;
        }

        /// <summary>Debian's pyftpdlib serving the panel's files on 127.0.0.31:21.</summary>
        static Process Serve(string folder)
        {
            Directory.CreateDirectory(folder);
            Process p = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.31 -p 21 -d " + folder) { UseShellExecute = false });
            // Waits up to 100 tries of 100 ms, about 10 seconds, for a TCP connection; if none
            // succeeds, the process is returned anyway and the test fails later.
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.31", 21).Close(); break; }
                catch (SocketException) { System.Threading.Thread.Sleep(100); }
            }
            return p;
        }

        [Fact]
        public void Faults_lists_faulted_circuits_with_their_flags_or_none()
        {
            using (var panel = new PanelStub("127.0.0.32"))
            using (var app = new TestApp(Proface, Canless))
            {
                Form1 f = app.Start();
                // Selects the Canless panel (index 1); the GFI error set next on panel 0 must not
                // appear in its faults.
                f.selected_panel_index = 1;
                f.Is_Panel_Connected[1] = true;
                Global_Variables.GFI_Error[0, 0] = true;
                app.Pass();
                Assert.Equal("No active faults", Open(app, "Faultsbutton", "listBox1"));
                // Circuit 1: HI TEMP and SENSOR; circuit 2: COMM.
                panel.Set("di 0 1", "di 360 1", "di 433 1");
                app.Pass();
                // Each faulted circuit is one item, numbered from 1, with its flags joined by ",
                // ".
                Assert.Equal("Circuit #1: HI TEMP, SENSOR|Circuit #2: COMM", Open(app, "Faultsbutton", "listBox1"));
            }
        }

        [Fact]
        public void Logs_of_canless_panel_shows_its_logged_alarms()
        {
            using (var app = new TestApp(Proface, Canless))
            {
                Form1 f = app.Start();
                f.selected_panel_index = 1;
                Assert.Equal("", Open(app, "Logsbutton", "textBox1"));
                Global_Variables.Hi_Temp_Error[1, 0] = true;
                Global_Variables.GFI_Error[1, 1] = true;
                app.Pass();
                // Circuit indices 0 and 1 appear as circuits 1 and 2, in that order, and each line
                // names the panel.
                string[] lines = Open(app, "Logsbutton", "textBox1").Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(2, lines.Length);
                Assert.StartsWith("HI TEMP 1,", lines[0]);
                Assert.StartsWith("HI GFI 2,", lines[1]);
                Assert.Contains("Panel2", lines[1]);
            }
        }

        [Fact]
        public void Logs_of_connected_proface_panel_shows_alarms_file_from_its_ftp()
        {
            using (var panel = new PanelStub("127.0.0.31"))
            using (var app = new TestApp(Proface))
            {
                string ftp = Path.Combine(app.Folder, "ftp");
                Process server = Serve(ftp);
                try
                {
                    File.WriteAllText(Path.Combine(ftp, "Alarms.dat"), "HI TEMP loop 3\n");
                    Form1 f = app.Start();
                    f.Is_Panel_Connected[0] = true;
                    // The file's text is shown unchanged, trailing newline included.
                    Assert.Equal("HI TEMP loop 3\n", Open(app, "Logsbutton", "textBox1"));
                }
                finally { server.Kill(); }
            }
        }

        [Fact]
        public void Comms_on_connected_proface_panel_fetches_the_four_mapping_files()
        {
            using (var panel = new PanelStub("127.0.0.31"))
            using (var app = new TestApp(Proface))
            {
                string ftp = Path.Combine(app.Folder, "ftp");
                Process server = Serve(ftp);
                try
                {
                    string[] names = { "ExtCbAlr.dat", "Mappings.dat", "Mappings_rules.dat", "Out_Mappings_rules.dat" };
                    foreach (string n in names) File.WriteAllText(Path.Combine(ftp, n), "map " + n);
                    Form1 f = app.Start();
                    f.Is_Panel_Connected[0] = true;
                    TestApp.Modal(() => app.Get<Button>("Commsbutton").PerformClick());
                    // Each of the four files is copied into c:\iTRACE with its content, and the
                    // fetch flag is down afterwards.
                    foreach (string n in names) Assert.Equal("map " + n, File.ReadAllText(@"c:\iTRACE\" + n));
                    Assert.False(Global_Variables.Get_Mapping_Files_Flag);
                }
                finally { server.Kill(); }
            }
        }

        [Fact]
        public void Failed_fetch_keeps_the_old_file_and_throws_nothing()
        {
            // No FTP server answers on the panel's address.
            using (var app = new TestApp(Proface))
            {
                Form1 f = app.Start();
                File.WriteAllText(@"c:\iTRACE\Alarms.dat", "old alarms");
                f.Is_Panel_Connected[0] = true;
                // With no server answering, the earlier local Alarms.dat is still shown, the fetch
                // flag is cleared and nothing is thrown.
                Assert.Equal("old alarms", Open(app, "Logsbutton", "textBox1"));
                Assert.False(Global_Variables.Get_Alarm_Files_Flag);
            }
        }
    }
}
