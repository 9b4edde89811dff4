using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace QuaroBex
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Downloads ftp://&lt;selected panel address&gt;/&lt;name&gt;.dat anonymously to c:\iTRACE\&lt;name&gt;.dat,
        /// name being the Transferring_Files_Table member. The file is written only once the whole
        /// download has arrived, so a failure leaves the old file; nothing is thrown, as that
        /// would end the monitoring pass that calls this.
        /// </summary>
        public void Get_setup_file(int file)
        {
            string name = ((Transferring_Files_Table)file).ToString() + ".dat";
            string ip = main_form.Get_IP_Address(main_form.selected_panel_index);

            try
            {
                using (WebClient client = new WebClient())
                {
                    byte[] data = client.DownloadData("ftp://" + ip + "/" + name);
                    File.WriteAllBytes("c:\\iTRACE\\" + name, data);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
