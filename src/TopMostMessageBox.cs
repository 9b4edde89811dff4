using System.Windows.Forms;

namespace QuaroBex
{
    /// <summary>
    /// A message box owned by a hidden top-most form, so it stays above every other window.
    /// </summary>
    public static class TopMostMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            using (Form owner = new Form())
            {
                owner.TopMost = true;
                owner.ShowInTaskbar = false;
                return MessageBox.Show(owner, text, caption, buttons);
            }
        }
    }
}
