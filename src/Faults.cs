using System.Windows.Forms;

namespace QuaroBex
{
    public partial class Faults : Form
    {
        Form1 main_form;

        public Faults(Form1 form)
        {
            main_form = form;
        }
    }
}
