using System;
using System.IO;
using System.Windows.Forms;
using QuaroBex;
using Xunit;

namespace QuaroBex.Tests
{
    public class PanelTests
    {
        const string A = "127.0.0.11", B = "127.0.0.12";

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
                    Assert.False(f.Is_Panel_Connected[0]);
                    f.logged_as = "manager";
                    var seen = TestApp.Modal(() => app.Call("button21_Click", null, EventArgs.Empty));
                    Assert.Contains("Connect: Do you want to connect to all systems?", seen);
                    Assert.True(f.Is_Panel_Connected[0]);
                    Assert.False(f.Is_Panel_Connected[1]);
                }
                using (var app = new TestApp(Row("P1", A, 0), Row("P2", B, 0)))
                {
                    File.WriteAllText(@"c:\iTRACE\app_setup.txt", "True;True;False;;0;a;b;c;False;False;;False;False;False;False;False;False;d;False;\n");
                    Form1 f = app.Start();
                    Assert.True(Global_Variables.connect_on_startup);
                    Assert.True(f.Is_Panel_Connected[0]);
                    Assert.False(f.Is_Panel_Connected[1]);
                }
            }
        }
    }
}
