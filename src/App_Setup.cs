using System.Windows.Forms;

namespace QuaroBex
{
    public partial class App_Setup : Form
    {
        Form1 main_form;

        public App_Setup(Form1 form)
        {
            main_form = form;
        }
    }
}
