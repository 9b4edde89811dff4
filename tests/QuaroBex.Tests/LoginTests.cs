/*
 * Drives Form1's log-in flow through its buttons. Start writes the app setup record and then
 * starts the window. Click presses a Form1 button inside TestApp.Modal and records every form and
 * message box that opens. Login fills Form3's code box and presses OK. The tests check which role
 * each code in the record gives and which menus that role may open, that bad codes leave the role
 * as it was, and that App_Setup's Save writes the record the next start reads.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using QuaroBex;
using Xunit;

namespace QuaroBex.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// As the tests read this record, field 1 sets whether the list is visible, fields 4 and 5
        /// are the report recipient and interval, fields 6 to 8 are the manager, supervisor and
        /// engineer codes, and field 18 is the factory crew code.
        /// </summary>
        const string Codes = "True;False;False;;2;m3;s2;e1;False;False;;False;False;False;False;False;False;f0;False;\n";

        /// <summary>
        /// The record has to be on disk before Start, because the window reads it while it starts.
        /// </summary>
        static TestApp Start(string app_setup)
        {
            var app = new TestApp();
            File.WriteAllText(@"c:\iTRACE\app_setup.txt", app_setup);
            app.Start();
            return app;
        }

        /// <summary>
        /// Reads a private control field by name through reflection. A wrong name fails with a null
        /// reference, because GetField then returns null.
        /// </summary>
        static T Control<T>(Form f, string name)
        {
            return (T)f.GetType().GetField(name, TestApp.All).GetValue(f);
        }

        /// <summary>Clicks a button of Form1; every form that opens is named in the result, then closed.</summary>
        static List<string> Click(TestApp app, string button, System.Action<Form> on_form = null)
        {
            var seen = new List<string>();
            // The form names are added while Modal runs, so they come before the message box
            // entries Modal returns. For example, Login yields Form3 followed by the password
            // message.
            seen.AddRange(TestApp.Modal(() => app.Get<Button>(button).PerformClick(), DialogResult.Cancel, f =>
            {
                seen.Add(f.GetType().Name);
                // Run after the tick returns, so the next ticks can answer the boxes the form shows.
                f.BeginInvoke((MethodInvoker)(() =>
                {
                    if (on_form != null) on_form(f);
                    // A form that the callback already closed, such as Form3 after OK, keeps the
                    // result it got.
                    if (f.Visible) f.DialogResult = DialogResult.Cancel;
                }));
            }));
            return seen;
        }

        static List<string> Login(TestApp app, string code)
        {
            return Click(app, "LogInbutton", f =>
            {
                // OK is the step that checks the code and shows the correct or incorrect message.
                Control<TextBox>(f, "textBox1").Text = code;
                Control<Button>(f, "OKbutton").PerformClick();
            });
        }

        [Fact]
        public void Each_code_logs_in_its_role_and_opens_its_menus()
        {
            using (var app = Start(Codes))
            {
                // With no one logged in, App setup is refused with a single message box and no
                // form opens.
                Assert.Equal(new[] { "Please Log in: Your security level is too low!" }, Click(app, "AppSetupbutton"));
                foreach (var r in new[] { "m3 manager", "s2 supervisor", "e1 engineer", "f0 factory_crew" })
                {
                    string role = r.Split(' ')[1];
                    // Manager and factory crew are the only two roles that Sync and Connect all
                    // admit. Supervisor and engineer get the refusal text instead.
                    bool manager = role == "manager" || role == "factory_crew";
                    Assert.Equal(new[] { "Form3", "Password correct: Logged in as " + role }, Login(app, r.Split(' ')[0]));
                    Assert.Equal(role, app.Form.logged_as);
                    // Setup and App setup open for every role, including engineer.
                    Assert.Equal(new[] { "Setup_Form" }, Click(app, "Setupbutton"));
                    Assert.Equal(new[] { "App_Setup" }, Click(app, "AppSetupbutton"));
                    Assert.Equal(new[] { manager ? "Sync_Form" : "Please Log in: To access Sync menu you must be logged as manager." }, Click(app, "Syncbutton"));
                    Assert.Equal(new[] { manager ? "Connect: Do you want to connect to all systems?" : "Please Log in: To access this menu you must be logged as manager." }, Click(app, "ConnectAllbutton"));
                }
            }
        }

        [Fact]
        public void Wrong_or_empty_code_is_refused_and_role_kept()
        {
            // No factory crew code in the file: an empty entry must not match it.
            using (var app = Start(Codes.Replace("f0", "")))
            {
                string refused = "Password incorrect: Wrong code, please try again.";
                Assert.Equal(new[] { "Form3", refused }, Login(app, "wrong"));
                Assert.Equal(new[] { "Form3", refused }, Login(app, ""));
                // Neither a wrong code nor an empty one moves the role away from its start value,
                // none.
                Assert.Equal("none", app.Form.logged_as);
                // With f0 removed, the factory crew field is empty, so f0 is refused as well.
                Assert.Equal(new[] { "Form3", refused }, Login(app, "f0"));
                Login(app, "e1");
                // The failed m4 comes after e1 succeeded, so the role stays engineer and does not
                // fall back to none.
                Login(app, "m4");
                Assert.Equal("engineer", app.Form.logged_as);
            }
        }

        [Fact]
        public void Saved_settings_are_in_the_file_and_loaded_at_the_next_start()
        {
            // refused_file is captured inside the callback, between the refused save and the
            // accepted one.
            string saved, refused_file = null;
            using (var app = Start(Codes))
            {
                Login(app, "m3");
                var seen = Click(app, "AppSetupbutton", f =>
                {
                    Control<CheckBox>(f, "panel_visible_checkBox").Checked = false;
                    Control<TextBox>(f, "send_report_to_textBox").Text = "boss@example.com";
                    // An interval that is not a number makes Save show an error and leave the file
                    // untouched, as the comparison with Codes below shows.
                    Control<TextBox>(f, "send_report_every_textBox").Text = "two";
                    Control<Button>(f, "Savebutton").PerformClick();
                    refused_file = File.ReadAllText(@"c:\iTRACE\app_setup.txt");
                    // The second save uses a whole number and a new manager code, so fields 1, 4,
                    // 5 and 6 of the record change.
                    Control<TextBox>(f, "send_report_every_textBox").Text = "5";
                    Control<TextBox>(f, "level3_code_textBox").Text = "m9";
                    Control<Button>(f, "Savebutton").PerformClick();
                });
                Assert.Equal(new[] { "App_Setup", "App Setup: The report interval must be a whole number of hours." }, seen);
                Assert.Equal(Codes, refused_file);
                // Unchecking the box does not hide the list in the running window; the list is
                // hidden only at the next start.
                Assert.True(app.Form.listBox1.Visible);
                saved = File.ReadAllText(@"c:\iTRACE\app_setup.txt");
                // TrimEnd removes the trailing line break.
                Assert.Equal("False;False;False;boss@example.com;5;m9;s2;e1;False;False;;False;False;False;False;False;False;f0;False;", saved.TrimEnd());
            }
            using (var app = Start(saved))
            {
                Assert.False(app.Form.listBox1.Visible);
                Assert.Equal("boss@example.com", Global_Variables.send_report_to);
                Assert.Equal(5, Global_Variables.send_report_every);
                // The saved manager code m9 logs in as manager at the new start.
                Assert.Equal(new[] { "Form3", "Password correct: Logged in as manager" }, Login(app, "m9"));
            }
        }
    }
}
