using System.Windows.Forms;

namespace QuaroBex
{
    public partial class Form2 : Form
    {
        public bool Read_TCP(string ip, string port, int slave_id, int loops)
        {
            return false;
        }

        public bool Write_Multiple_registers(string ip, string port, int slave_id, int loops, int start, int kind, bool first_loop)
        {
            return false;
        }

        public void Read_settings_from_selected_panel()
        {
        }

        public void Connect_All()
        {
        }
    }
}
