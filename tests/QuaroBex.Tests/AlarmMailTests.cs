/*
 * Tests alarm logging, alarm and report mail, and audible alarms. Each test drives the program
 * through TestApp with panels from PanelStub and checks the files, mail and global flags that
 * result. MailServer runs smtp_server.py with a fresh folder of its own, and Messages reads back
 * the .eml files that land there. App_Setup writes the settings file before each start. Until
 * polls a condition while pumping messages and fails the test when the condition stays false. The
 * audible test runs the built program as a separate process on a pseudo-terminal and counts the
 * bell bytes in its output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using QuaroBex;
using Xunit;

namespace QuaroBex.Tests
{
    /// <summary>The mail stand-in (stubs/smtp_server.py; stubs/smtp_setup.sh must have run as root).</summary>
    sealed class MailServer : IDisposable
    {
        /// <summary>
        /// A new GUID per instance, so each test reads only its own messages.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "mail_" + Guid.NewGuid().ToString("N"));
        readonly Process server;

        public MailServer()
        {
            server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "\"" + Path.Combine(PanelStub.Stubs(), "smtp_server.py") + "\" " + Folder)
                { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server prints its first line; a first line not starting with
            // "listening" fails the constructor.
            Assert.StartsWith("listening", server.StandardOutput.ReadLine());
        }

        /// <summary>Waits up to ms for count messages; returns each as "To|Subject|body" (body decoded).</summary>
        public string[] Messages(int count, int ms = 15000)
        {
            // Polls every 100 ms until count files exist or ms has passed, then returns whatever
            // is there, so callers check the count; Messages(0) does not wait at all.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (Directory.GetFiles(Folder, "*.eml").Length < count && DateTime.Now < end) TestApp.Pump(100);
            // f.Length is the path's length, not the file size, so shorter names sort first: a
            // name like 9.eml comes before 10.eml, and equal lengths sort by name.
            return Directory.GetFiles(Folder, "*.eml").OrderBy(f => f.Length).ThenBy(f => f).Select(f =>
            {
                // Splits at the first blank line only, so blank lines inside the body stay in
                // parts[1]; a file with no blank line has no parts[1] and throws.
                string[] parts = File.ReadAllText(f).Split(new[] { "\r\n\r\n" }, 2, StringSplitOptions.None);
                string[] head = parts[0].Split(new[] { "\r\n" }, StringSplitOptions.None);
                // Returns the text after "Name: " on the first header line with that name, or null
                // when no line has it.
                Func<string, string> h = n => head.Where(l => l.StartsWith(n + ": ")).Select(l => l.Substring(n.Length + 2)).FirstOrDefault();
                // A base64 body is decoded as UTF-8; any other body only has its CRLF line ends
                // turned into LF.
                string body = h("Content-Transfer-Encoding") == "base64" ? Encoding.UTF8.GetString(Convert.FromBase64String(parts[1])) : parts[1].Replace("\r\n", "\n");
                return h("To") + "|" + h("Subject") + "|" + body;
            }).ToArray();
        }

        public void Dispose()
        {
            // Waiting for exit ensures the server has ended before its folder is deleted; a delete
            // failing with IOException is ignored.
            if (!server.HasExited) server.Kill();
            server.WaitForExit();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    public class AlarmMailTests
    {
        // app_setup.txt as App Setup saves it: 1 connect_on_startup, 2 send_report, 3 send_report_to,
        // 4 send_report_every, 8 use_audible_sound, 9 send_email, 10 send_email_to, 12 send_email_when_HI_TEMP.
        static void App_Setup(bool report = false, string report_to = "", bool sound = false, bool email = false, string email_to = "")
        {
            // Bools are written as True or False; the email argument fills both index 9 and index
            // 12, so turning mail on also turns on HI TEMP mail.
            File.WriteAllText(@"c:\iTRACE\app_setup.txt", string.Join(";", true, true, report, report_to, 0, "3", "2", "1",
                sound, email, email_to, false, email, false, false, false, false, "0", false, "") + "\n");
        }

        static void Until(Func<bool> done, int ms = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end) TestApp.Pump(50);
            // Checks once more after the deadline, so a condition that turns true right at the end
            // passes, and one that never does fails here instead of hanging.
            Assert.True(done());
        }

        [Fact]
        public void Alarm_log_gets_a_line_per_rise_and_none_for_a_proface_panel()
        {
            using (var canless = new PanelStub("127.0.0.41"))
            using (var proface = new PanelStub("127.0.0.42"))
            using (var app = new TestApp("Acme,North,Boilers,Pump1,6,127.0.0.41,502,1,0,1", "Acme,North,Boilers,Pump2,6,127.0.0.42,502,1,0,0"))
            {
                App_Setup();
                app.Start();
                string log = @"c:\iTRACE\Log\Alarm_Log_0.txt";
                Func<int> lines = () => File.Exists(log) ? File.ReadAllLines(log).Length : 0;
                // A log that can't be written ends the worker's pass with that error, not the
                // program; the rise is logged once it can be.
                Directory.CreateDirectory(log);
                canless.Set("di 2 1");
                proface.Set("di 2 1");
                // The action waits for circuit index 2 of the first panel to enter HI TEMP alarm,
                // then pumps 2 more seconds; the worker's error must be the access failure on the
                // directory-shaped log path.
                Assert.IsType<UnauthorizedAccessException>(app.WorkerError(() => { Until(() => Global_Variables.is_circuit_in_alarm_HI_TEMP[0, 2]); TestApp.Pump(2000); }));
                // The failed write leaves the rise unrecorded, so a later pass still treats it as
                // new.
                Assert.False(Global_Variables.was_circuit_prev_in_alarm_HI_TEMP[0, 2]);
                Directory.Delete(log);
                // One line only, even after the second panel's rise is recorded, so the second
                // panel adds nothing to this log.
                Until(() => lines() == 1 && Global_Variables.was_circuit_prev_in_alarm_HI_TEMP[1, 2]);
                // The worker's passes end without a box.
                Assert.Empty(TestApp.Modal(() => TestApp.Pump(2000)));
                // Circuit index 2 is written as 3, then the padded panel name and a timestamp; the
                // pattern fixes 14 and 13 spaces of padding.
                Assert.Matches(@"^HI TEMP 3, {14}Pump1, {13}\d{4}-\d\d-\d\d \d\d:\d\d:\d\d", File.ReadAllLines(log).Single());
                // Clearing the input must clear the recorded state before a new rise can add the
                // second line.
                canless.Set("di 2 0");
                Until(() => !Global_Variables.was_circuit_prev_in_alarm_HI_TEMP[0, 2]);
                canless.Set("di 2 1");
                Until(() => lines() == 2);
                // No log file appears for the second panel.
                Assert.False(File.Exists(@"c:\iTRACE\Log\Alarm_Log_1.txt"));
            }
        }

        [Fact]
        public void Alarm_mail_carries_the_alarm_text_once_per_rise()
        {
            using (var mail = new MailServer())
            using (var panel = new PanelStub("127.0.0.43"))
            using (var app = new TestApp("Acme,North,Boilers,Pump1,6,127.0.0.43,502,1,0,2"))
            {
                App_Setup(email: true, email_to: "crew@plant.example");
                app.Start();
                panel.Set("ir 2 85", "di 576 1", "di 2 1");
                // The mail goes to the configured address and names the panel, the 1-based circuit
                // number and the read temperature.
                Assert.Equal("crew@plant.example|Alarm detected!|This email was sent to you by iTRACE application, because System Pump1, " +
                    "Circuit #3 is in HIGH TEMP alarm. Temperature detected for that circuit is 85 °F", mail.Messages(1).Single());
                TestApp.Pump(2000);
                // Two more seconds with the alarm still up must not bring a second message;
                // Messages(1) returns at once, since one file already exists.
                Assert.Single(mail.Messages(1));
            }
        }

        [Fact]
        public void Alarm_mail_to_a_wrong_address_shows_a_box_and_sends_nothing()
        {
            using (var mail = new MailServer())
            using (var panel = new PanelStub("127.0.0.44"))
            using (var app = new TestApp("Acme,North,Boilers,Pump1,6,127.0.0.44,502,1,0,1"))
            {
                App_Setup(email: true, email_to: "not an address");
                app.Start();
                var seen = TestApp.Modal(() => { panel.Set("di 0 1"); Until(() => Global_Variables.was_circuit_prev_in_alarm_HI_TEMP[0, 0]); TestApp.Pump(1500); });
                Assert.Equal(new[] { "Wrong email: Wrong email address!" }, seen);
                Assert.True(Global_Variables.send_email);
                // Messages(0) does not wait, so this checks that no message file exists right now;
                // a bad address leaves send_email on.
                Assert.Empty(mail.Messages(0));
            }
        }

        [Fact]
        public void Alarm_mail_with_the_server_stopped_shows_the_error_and_turns_mail_off()
        {
            using (var panel = new PanelStub("127.0.0.48"))
            using (var app = new TestApp("Acme,North,Boilers,Pump1,6,127.0.0.48,502,1,0,1"))
            {
                App_Setup(email: true, email_to: "crew@plant.example");
                app.Start();
                // No MailServer runs here, so sending fails; the test waits until send_email is
                // turned off and expects exactly one error box.
                var error = TestApp.Modal(() => { panel.Set("di 0 1"); Until(() => !Global_Variables.send_email); TestApp.Pump(1500); });
                Assert.StartsWith("Error: err: ", error.Single());
            }
        }

        [Fact]
        public void Report_mails_every_circuit_of_every_panel()
        {
            using (var mail = new MailServer())
            using (var canless = new PanelStub("127.0.0.45"))
            using (var form = new PanelStub("127.0.0.46"))
            using (var app = new TestApp("Acme,North,Boilers,Pump1,2,127.0.0.45,502,1,0,1", "Acme,North,Boilers,Pump2,1,127.0.0.46,502,1,0,3"))
            {
                // Set before Start, so the first report already shows the alarm on the first
                // panel's second circuit.
                canless.Set("ir 1 85", "di 1 1");
                App_Setup(report: true, report_to: "boss@plant.example");
                app.Start();
                // One line per circuit of each panel, in panel order, tab separated under a header
                // row.
                Assert.Equal("boss@plant.example|iTRACE report|Panel Name\t Circuit #\t Status\n" +
                    "Pump1\t Circuit #1\t NO ALARMS \nPump1\t Circuit #2\t, HI TEMP ALARM  85 °C\nPump2\t Circuit #1\t NO ALARMS \n", mail.Messages(1)[0]);
            }
        }

        [Fact]
        public void Audible_alarm_beeps_while_a_panel_is_in_alarm()
        {
            using (var panel = new PanelStub("127.0.0.47"))
            using (var app = new TestApp("Acme,North,Boilers,Pump1,6,127.0.0.47,502,1,0,1"))
            {
                App_Setup(sound: true);
                // Console.Beep writes a bell to a terminal only: run the program on one (script).
                string exe = typeof(Form1).Assembly.Location;
                // The in-process app is never started; the program runs under script on a
                // pseudo-terminal in the app's folder, so its bells show up in the output.
                var info = new ProcessStartInfo("script", "-qfc \"mono '" + exe + "'\" /dev/null") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true, WorkingDirectory = app.Folder };
                info.EnvironmentVariables["TERM"] = "xterm";
                var p = Process.Start(info);
                int bells = 0;
                // A background thread counts byte 7 (BEL) in the output until the process ends.
                new System.Threading.Thread(() => { int b; while ((b = p.StandardOutput.BaseStream.ReadByte()) >= 0) if (b == 7) bells++; }) { IsBackground = true }.Start();
                try
                {
                    System.Threading.Thread.Sleep(5000);
                    // Five seconds without an alarm must produce no bell.
                    Assert.Equal(0, bells);
                    panel.Set("di 72 1");
                    // At least two bells show the beep repeats while the alarm stays up.
                    Until(() => bells >= 2, 15000);
                }
                finally
                {
                    // close_window.py is asked to close the iTRACE window; the process is killed
                    // if it has not exited 10 seconds later.
                    string script = Path.Combine(Path.GetDirectoryName(exe), "close_window.py");
                    Process.Start(new ProcessStartInfo("/usr/bin/python3", "\"" + script + "\" iTRACE") { UseShellExecute = false }).WaitForExit(15000);
                    if (!p.WaitForExit(10000)) p.Kill();
                }
            }
        }
    }
}
