using System;
using System.Windows.Forms;

namespace QuaroBex
{
    public partial class Form2 : Form
    {
        Form1 main_form;

        /// <summary>
        /// Form1 also builds this form unseen, on the worker thread, for its Modbus methods, so
        /// the constructor only builds the controls; the fields are filled in Form2_Load.
        /// </summary>
        public Form2(Form1 form)
        {
            main_form = form;
            InitializeComponent();
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            comboBox1.SelectedIndex = 0;
            // Delete is offered only when editing the panel selected in the list box.
            button3.Visible = main_form.system_edit_flag;
            if (main_form.system_edit_flag == true)
            {
                int index = main_form.listBox1.SelectedIndex;
                this.Text = "Edit System";
                textBox1.Text = main_form.Get_Company(index);
                textBox2.Text = main_form.Get_Facility(index);
                textBox3.Text = main_form.Get_Department(index);
                textBox4.Text = main_form.Get_System_Name(index);
                textBox5.Text = Convert.ToString(main_form.Get_Num_Of_Loops(index));
                textBox6.Text = main_form.Get_IP_Address(index);
                textBox7.Text = Convert.ToString(main_form.Get_Port_Num(index));
                textBox8.Text = main_form.list[index].slave_ID;
                textBox9.Text = Convert.ToString(main_form.Get_Comm_Type(index));
                comboBox1.SelectedIndex = main_form.Get_Device_Type(index);
            }
        }

        // OK: adds the panel, or applies the edit to the selected one.
        private void button1_Click(object sender, EventArgs e)
        {
            int loops, port, group;
            try
            {
                // Int16, as read() parses them, so what is saved reads back the same.
                loops = Convert.ToInt16(textBox5.Text);
                port = Convert.ToInt16(textBox7.Text);
                Convert.ToInt16(textBox8.Text);
                group = Convert.ToInt16(textBox9.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("Number of loops, port, slave ID and group must be whole numbers.", "Appl Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string company = textBox1.Text;
            string facility = textBox2.Text;
            string department = textBox3.Text;
            string name = textBox4.Text;
            string address = textBox6.Text;
            string slave_id = textBox8.Text;
            int device = comboBox1.SelectedIndex;
            if (main_form.system_edit_flag == false)
            {
                // The clash codes of Replace_item_in_a_list: 1 path, 2 address, 3 slave ID.
                int clash = 0;
                if (main_form.Check_if_Same_Panel_already_exist(company, facility, department, name))
                    clash = 1;
                else if (main_form.Check_if_IPaddress_exist(address))
                    clash = 2;
                else if (main_form.Check_if_Modbus_ID_exist(slave_id))
                    clash = 3;
                if (Show_Clash(clash, company, facility, department, name, address, slave_id))
                    return;
                int index = main_form.Get_number_of_systems();
                main_form.AddSystem(new ELBENOR_System(index + 1, company, facility, department, name, loops, address, port, slave_id, group, device));
                main_form.AddSystem(name);
                main_form.Save(Make_Line(index, company, facility, department, name, loops, address, port, slave_id, group, device), index);
                main_form.populateBaseNodes();
            }
            else
            {
                int index = main_form.listBox1.SelectedIndex;
                int answer = main_form.Replace_item_in_a_list(index, company, facility, department, name, loops, address, port, slave_id, group, device);
                if (Show_Clash(answer, company, facility, department, name, address, slave_id))
                    return;
                main_form.Save(Make_Line(index, company, facility, department, name, loops, address, port, slave_id, group, device), index);
                // Replace_item_in_a_list rebuilds only the tree.
                main_form.listBox1.Items[index] = name;
            }
            this.DialogResult = DialogResult.OK;
        }

        // Delete: drops the selected panel from the list, the list box, setup.txt and the tree.
        private void button3_Click(object sender, EventArgs e)
        {
            int index = main_form.listBox1.SelectedIndex;
            string name = main_form.Get_System_Name(index);
            main_form.Remove_item_from_list(index);
            main_form.Remove_selected_system_from_listbox(name);
            main_form.Save("", index);
            main_form.Clear_Tree_View_Nodes();
            main_form.populateBaseNodes();
            this.DialogResult = DialogResult.OK;
        }

        // Names the clash (1 path, 2 address, 3 slave ID) in a message; false when there is none.
        bool Show_Clash(int clash, string company, string facility, string department, string name, string address, string slave_id)
        {
            string text;
            if (clash == 1)
                text = "A panel named " + name + " already exists in " + company + " / " + facility + " / " + department + ".";
            else if (clash == 2)
                text = "IP address " + address + " is already used by another panel.";
            else if (clash == 3)
                text = "Slave ID " + slave_id + " is already used by another panel.";
            else
                return false;
            MessageBox.Show(text, "Appl Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return true;
        }

        // One setup.txt line in read()'s field order; the number is the file line.
        string Make_Line(int index, string company, string facility, string department, string name, int loops, string address, int port, string slave_id, int group, int device)
        {
            return (index + 1) + "," + company + "," + facility + "," + department + "," + name + "," + loops + "," + address + "," + port + "," + slave_id + "," + group + "," + device;
        }
    }
}
