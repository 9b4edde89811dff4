using System.Windows.Forms;

namespace QuaroBex
{
    public partial class Form2 : Form
    {
        public void Get_setup_file(int file)
        {
        }
    }
}
