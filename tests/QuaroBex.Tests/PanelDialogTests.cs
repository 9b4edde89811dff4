/*
 * Tests the dialogs Form1 opens to add, edit and delete panels. Dialog presses a Form1 button,
 * fills the dialog's nine text boxes and its device type combo box, presses a named button, and
 * collects every message box along the way. Each test checks the same change in three places: the
 * list box rows, the tree under the row's first three fields, and setup.txt, where every line
 * after the first holds a running number and the row. Refused entries must leave all three places
 * unchanged, and an accepted entry must survive a restart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuaroBex;
using Xunit;

namespace QuaroBex.Tests
{
    public class PanelDialogTests
    {
        /// <summary>
        /// This is the panel file. After its first line, each line reads as a number, a comma, and
        /// the panel row.
        /// </summary>
        const string Setup = @"c:\iTRACE\setup.txt";
        /// <summary>
        /// Panel1 and Panel10 share a name prefix, which the delete test relies on.
        /// </summary>
        static readonly string[] Panels = {
            "Acme,North,Boilers,Panel1,14,127.0.0.51,502,1,0,0",
            "Acme,North,Boilers,Panel10,8,127.0.0.52,502,2,0,1",
            "Beta,South,Tanks,Panel2,72,127.0.0.53,502,3,0,2" };

        // Opens the dialog with the button, fills its boxes (textBox1..9 in field order, then the
        // device type), presses OK or Delete; a dialog still open after a refusal is cancelled.
        static List<string> Dialog(Form1 f, string open, string press, params string[] values)
        {
            // The Form1 button is fetched by reflection and clicked inside Modal, with OK as
            // Modal's default result.
            return TestApp.Modal(() => ((Button)typeof(Form1).GetField(open, TestApp.All).GetValue(f)).PerformClick(), DialogResult.OK, d =>
            {
                for (int i = 0; i < values.Length; i++)
                {
                    // A null value leaves that box as the dialog filled it, which lets the edit
                    // tests change only some fields.
                    if (values[i] == null) continue;
                    if (i < 9) d.Controls["textBox" + (i + 1)].Text = values[i];
                    else ((ComboBox)d.Controls["comboBox1"]).SelectedIndex = int.Parse(values[i]);
                }
                // The press is deferred until this callback has returned, so the message boxes the
                // handler shows can be answered.
                d.BeginInvoke(new Action(() =>
                {
                    ((Button)d.Controls[press]).PerformClick();
                    // A result still at None after the press means the handler refused and kept
                    // the dialog open.
                    if (d.DialogResult == DialogResult.None) d.DialogResult = DialogResult.Cancel;
                }));
            });
        }

        static string[] Rows(Form1 f) { return f.listBox1.Items.Cast<object>().Select(o => o.ToString()).ToArray(); }
        /// <summary>
        /// Skip(1) drops the file's first line, which is not a panel row.
        /// </summary>
        static string[] Lines() { return File.ReadAllLines(Setup).Skip(1).ToArray(); }

        [Fact]
        public void Add_two_panels_under_one_facility_keeps_them_after_restart()
        {
            string saved;
            using (var app = new TestApp())
            {
                Form1 f = app.Start();
                f.logged_as = "manager";
                // An empty result means no message box appeared, so the add was accepted.
                Assert.Empty(Dialog(f, "AddSystembutton", "button1", "Acme", "North", "Boilers", "Panel1", "14", "127.0.0.51", "502", "1", "0", "0"));
                // The first two levels are the same but the third is new, so North gains a second
                // child, Pumps.
                Assert.Empty(Dialog(f, "AddSystembutton", "button1", "Acme", "North", "Pumps", "Panel2", "8", "127.0.0.52", "502", "2", "1", "3"));
                Assert.Equal(new[] { "Panel1", "Panel2" }, Rows(f));
                Assert.Equal(2, f.treeView1.Nodes["Acme"].Nodes["North"].Nodes.Count);
                // Lines are numbered from 1 in the order the panels were added.
                Assert.Equal(new[] { "1,Acme,North,Boilers,Panel1,14,127.0.0.51,502,1,0,0", "2,Acme,North,Pumps,Panel2,8,127.0.0.52,502,2,1,3" }, Lines());
                saved = File.ReadAllText(Setup);
            }
            using (var app = new TestApp())
            {
                // The saved file goes into the new TestApp's folder before Start, and Start loads
                // the panels from it.
                File.WriteAllText(Setup, saved);
                Form1 f = app.Start();
                Assert.Equal(new[] { "Panel1", "Panel2" }, Rows(f));
                Assert.NotNull(f.treeView1.Nodes["Acme"].Nodes["North"].Nodes["Pumps"].Nodes["Panel2"]);
                // The device type 3 and the address come from the reloaded second line.
                Assert.Equal(3, f.Get_Device_Type(1));
                Assert.Equal("127.0.0.52", f.Get_IP_Address(1));
            }
        }

        [Fact]
        public void Add_refuses_taken_path_address_or_slave_id_and_bad_numbers()
        {
            using (var app = new TestApp(Panels))
            {
                Form1 f = app.Start();
                f.logged_as = "manager";
                string before = File.ReadAllText(Setup);
                // Each of the four adds breaks one rule: the taken path Acme/North/Boilers/Panel1,
                // the third panel's address, the third panel's slave id 3, and a loop count that
                // is not a number.
                var seen = Dialog(f, "AddSystembutton", "button1", "Acme", "North", "Boilers", "Panel1", "4", "127.0.0.60", "502", "9", "0", "0");
                seen.AddRange(Dialog(f, "AddSystembutton", "button1", "Acme", "North", "Boilers", "New", "4", "127.0.0.53", "502", "9", "0", "0"));
                seen.AddRange(Dialog(f, "AddSystembutton", "button1", "Acme", "North", "Boilers", "New", "4", "127.0.0.60", "502", "3", "0", "0"));
                seen.AddRange(Dialog(f, "AddSystembutton", "button1", "Acme", "North", "Boilers", "New", "four", "127.0.0.60", "502", "9", "0", "0"));
                Assert.Equal(4, seen.Count);
                Assert.Contains("Panel1 already exists", seen[0]);
                Assert.Contains("127.0.0.53", seen[1]);
                Assert.Contains("Slave ID 3", seen[2]);
                Assert.Contains("whole numbers", seen[3]);
                // No refused add changes the panel list, the list box or the file.
                Assert.Equal(3, f.list.Count);
                Assert.Equal(3, f.listBox1.Items.Count);
                Assert.Equal(before, File.ReadAllText(Setup));
            }
        }

        [Fact]
        public void Edit_renames_panel_and_refuses_another_panels_address()
        {
            using (var app = new TestApp(Panels))
            {
                Form1 f = app.Start();
                f.logged_as = "manager";
                f.listBox1.SelectedIndex = 1;
                string shown = null;
                TestApp.Modal(() => app.Get<Button>("EditSystembutton").PerformClick(), DialogResult.OK, d =>
                {
                    // Joins the nine boxes and the combo index with commas. For the second panel
                    // this rebuilds its row exactly.
                    shown = string.Join(",", Enumerable.Range(1, 9).Select(i => d.Controls["textBox" + i].Text)) + "," + ((ComboBox)d.Controls["comboBox1"]).SelectedIndex;
                    // Cancel closes the dialog without saving anything.
                    d.DialogResult = DialogResult.Cancel;
                });
                Assert.Equal(Panels[1], shown);
                // Only the name and the loop count change; the other boxes keep the selected
                // panel's values.
                Assert.Empty(Dialog(f, "EditSystembutton", "button1", null, null, null, "Heater", "20"));
                Assert.Equal(new[] { "Panel1", "Heater", "Panel2" }, Rows(f));
                // The edited line keeps its number, 2, and its position in the file.
                Assert.Equal("2,Acme,North,Boilers,Heater,20,127.0.0.52,502,2,0,1", Lines()[1]);
                Assert.NotNull(f.treeView1.Nodes["Acme"].Nodes["North"].Nodes["Boilers"].Nodes["Heater"]);
                // The old tree node is gone, and the new name sits under the same parent.
                Assert.Null(f.treeView1.Nodes["Acme"].Nodes["North"].Nodes["Boilers"].Nodes["Panel10"]);
                string before = File.ReadAllText(Setup);
                // This edit renames the panel and also takes the third panel's address, so the
                // whole edit is refused and both name and address stay as they were.
                var seen = Dialog(f, "EditSystembutton", "button1", null, null, null, "Other", null, "127.0.0.53");
                Assert.Contains("127.0.0.53 is already used", Assert.Single(seen));
                Assert.Equal("Heater", f.Get_System_Name(1));
                Assert.Equal("127.0.0.52", f.Get_IP_Address(1));
                Assert.Equal(before, File.ReadAllText(Setup));
            }
        }

        [Fact]
        public void Delete_drops_only_the_panel_with_that_whole_name()
        {
            using (var app = new TestApp(Panels))
            {
                Form1 f = app.Start();
                f.logged_as = "manager";
                f.listBox1.SelectedIndex = 0;
                // button3 is the dialog's Delete, pressed while Panel1 is selected.
                Assert.Empty(Dialog(f, "EditSystembutton", "button3"));
                // Panel10 survives even though its name begins with Panel1.
                Assert.Equal(new[] { "Panel10", "Panel2" }, Rows(f));
                Assert.Equal(new[] { "Panel10", "Panel2" }, f.list.Select(p => p.System_Name));
                Assert.Equal(new[] { "Panel10" }, f.treeView1.Nodes["Acme"].Nodes["North"].Nodes["Boilers"].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The remaining lines keep their old numbers, 2 and 3; nothing is renumbered.
                Assert.Equal(new[] { "2," + Panels[1], "3," + Panels[2] }, Lines());
            }
        }
    }
}
