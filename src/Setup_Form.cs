using System.Windows.Forms;

namespace QuaroBex
{
    public partial class Setup_Form : Form
    {
        Form1 main_form;

        public Setup_Form(Form1 form)
        {
            main_form = form;
        }

        public void Show_Progress_bar()
        {
        }
    }
}
