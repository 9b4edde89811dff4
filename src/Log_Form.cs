using System.Windows.Forms;

namespace QuaroBex
{
    public partial class Log_Form : Form
    {
        Form1 main_form;

        public Log_Form(Form1 form)
        {
            main_form = form;
        }
    }
}
