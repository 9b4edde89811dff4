using System.Windows.Forms;

namespace QuaroBex
{
    public partial class Sync_Form : Form
    {
        Form1 main_form;

        public Sync_Form(Form1 form)
        {
            main_form = form;
        }
    }
}
