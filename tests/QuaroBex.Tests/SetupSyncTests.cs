using System.Linq;
using System.Windows.Forms;
using QuaroBex;
using Xunit;

namespace QuaroBex.Tests
{
    public class SetupSyncTests
    {
        static T Field<T>(Form f, string name)
        {
            return (T)f.GetType().GetField(name, TestApp.All).GetValue(f);
        }

        // Runs a step that opens message boxes after Modal's timer tick has returned, so they get answered.
        static void Later(Form form, System.Action step)
        {
            form.BeginInvoke(step);
        }

        [Fact]
        public void Send_to_an_unanswering_panel_times_out_withdraws_and_close_asks()
        {
            using (var app = new TestApp("Acme,North,Boilers,Panel1,2,127.0.0.29,502,1,0,0"))
            {
                Form1 f = app.Start();
                f.logged_as = "manager";
                Global_Variables.Send_Spt[0, 1] = 150;
                DataGridView grid = null;
                var seen = TestApp.Modal(() => app.Get<Button>("Setupbutton").PerformClick(), DialogResult.Yes, form =>
                {
                    grid = Field<DataGridView>(form, "dataGridView1");
                    Assert.Equal(2, grid.Rows.Count);
                    Assert.Equal(150, grid.Rows[1].Cells[1].Value);
                    grid.Rows[0].Cells[1].Value = 77;
                    Later(form, () =>
                    {
                        Field<Button>(form, "Sendbutton").PerformClick();
                        Field<Button>(form, "Closebutton").PerformClick();
                    });
                });
                Assert.Equal(new[] { "Communication Error: The panel did not answer.",
                    "Changes Not Sent: Changes were made and not sent to the panel. Close anyway?" }, seen);
                Assert.Equal(77, Global_Variables.Send_Spt[0, 0]);
                Assert.False(Global_Variables.send_data_flag);
            }
        }

        [Fact]
        public void Sync_lists_the_other_panels_and_sends_nothing_when_none_is_ticked()
        {
            using (var app = new TestApp("Acme,North,Boilers,Panel1,2,127.0.0.29,502,1,0,0",
                "Acme,North,Boilers,Panel2,2,127.0.0.28,502,1,0,0", "Acme,North,Boilers,Panel3,2,127.0.0.27,502,1,0,0"))
            {
                Form1 f = app.Start();
                f.logged_as = "manager";
                f.listBox1.SelectedIndex = 1;
                var seen = TestApp.Modal(() => app.Get<Button>("button20").PerformClick(), DialogResult.OK, form =>
                {
                    var list = Field<CheckedListBox>(form, "checkedListBox1");
                    Assert.Equal(new[] { "Panel1", "Panel3" }, list.Items.Cast<string>());
                    Later(form, () =>
                    {
                        Field<Button>(form, "Syncbutton").PerformClick();
                        form.DialogResult = DialogResult.Cancel;
                    });
                });
                Assert.Equal(new[] { "Sync: No panel is ticked, nothing was sent." }, seen);
                Assert.False(Global_Variables.Sync_systems_flag);
            }
        }
    }
}
