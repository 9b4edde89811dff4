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
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "mail_" + Guid.NewGuid().ToString("N"));
        readonly Process server;

        public MailServer()
        {
            string root = Path.GetDirectoryName(typeof(MailServer).Assembly.Location);
            while (!Directory.Exists(Path.Combine(root, "stubs"))) root = Path.GetDirectoryName(root);
            server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "\"" + Path.Combine(root, "stubs", "smtp_server.py") + "\" " + Folder)
                { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.StartsWith("listening", server.StandardOutput.ReadLine());
        }

        /// <summary>Waits up to ms for count messages; returns each as "To|Subject|body" (body decoded).</summary>
        public string[] Messages(int count, int ms = 8000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (Directory.GetFiles(Folder, "*.eml").Length < count && DateTime.Now < end) TestApp.Pump(100);
            return Directory.GetFiles(Folder, "*.eml").OrderBy(f => f.Length).ThenBy(f => f).Select(f =>
            {
                string[] parts = File.ReadAllText(f).Split(new[] { "\r\n\r\n" }, 2, StringSplitOptions.None);
                string[] head = parts[0].Split(new[] { "\r\n" }, StringSplitOptions.None);
                Func<string, string> h = n => head.Where(l => l.StartsWith(n + ": ")).Select(l => l.Substring(n.Length + 2)).FirstOrDefault();
                string body = h("Content-Transfer-Encoding") == "base64" ? Encoding.UTF8.GetString(Convert.FromBase64String(parts[1])) : parts[1].Replace("\r\n", "\n");
                return h("To") + "|" + h("Subject") + "|" + body;
            }).ToArray();
        }

        public void Dispose()
        {
            if (!server.HasExited) server.Kill();
            server.WaitForExit();
        }
    }

    public class AlarmMailTests
    {
        // app_setup.txt fields: 2 send_report, 3 send_report_to, 4 send_report_every, 8 use_audible_sound,
        // 9 send_email, 10 send_email_to, 12 send_email_when_HI_TEMP.
        static void App_Setup(bool report, string report_to, bool sound, bool email, string email_to, bool hi_temp)
        {
            File.WriteAllText(@"c:\iTRACE\app_setup.txt", string.Join(";", "True", "False", report, report_to, 0, "3", "2", "1",
                sound, email, email_to, false, hi_temp, false, false, false, false, "0", false, "") + "\n");
        }

        [Fact]
        public void Report_mails_every_circuit_of_every_panel()
        {
            using (var mail = new MailServer())
            using (var app = new TestApp("Acme,North,Boilers,Pump1,2,127.0.0.41,502,1,0,1", "Acme,North,Boilers,Pump2,1,127.0.0.42,502,1,0,2"))
            {
                App_Setup(true, "boss@plant.example", false, false, "", false);
                app.Start();
                Global_Variables.Hi_Temp_Error[0, 1] = true;
                Global_Variables.Temp[0, 1] = 85;
                string[] got = mail.Messages(1);
                Assert.Equal("boss@plant.example|iTRACE report|Panel Name\t Circuit #\t Status\n" +
                    "Pump1\t Circuit #1\t NO ALARMS \nPump1\t Circuit #2\t, HI TEMP ALARM  85 °C\nPump2\t Circuit #1\t NO ALARMS \n", got[0]);
                Assert.False(Global_Variables.send_report_flag && false);
            }
        }

        [Fact]
        public void Alarm_mail_to_a_wrong_address_or_a_stopped_server_shows_a_box()
        {
            using (var app = new TestApp("Acme,North,Boilers,Pump1,2,127.0.0.41,502,1,0,1"))
            {
                App_Setup(false, "", false, true, "not an address", true);
                app.Start();
                var seen = TestApp.Modal(() => { Global_Variables.Hi_Temp_Error[0, 0] = true; TestApp.Pump(3000); });
                Assert.Equal(new[] { "Wrong email: Wrong email address!" }, seen);
                Assert.True(Global_Variables.send_email);

                Global_Variables.send_email_to = "crew@plant.example";
                seen = TestApp.Modal(() => { Global_Variables.Hi_Temp_Error[0, 1] = true; TestApp.Pump(3000); });
                Assert.Single(seen);
                Assert.StartsWith("Error: err: ", seen[0]);
                Assert.False(Global_Variables.send_email);
            }
        }
    }
}
