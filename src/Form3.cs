using System.Windows.Forms;

namespace QuaroBex
{
    public partial class Form3 : Form
    {
        Form1 main_form;

        public Form3(Form1 form)
        {
            main_form = form;
        }
    }
}
