using System.Windows.Forms;

namespace QuaroBex
{
    public partial class Form2 : Form
    {
        Form1 main_form;

        public Form2(Form1 form)
        {
            main_form = form;
        }
    }
}
