/*
 * Keeps the in-memory panel list in step with two text files under c:\iTRACE and with the form's
 * controls. read() parses setup.txt into list entries and adds each name to listBox1, so the list
 * and the listbox share indexes. It then calls populateBaseNodes, which rebuilds the
 * Company/Facility/Department/System tree from the list, while Save rewrites or appends one line
 * of setup.txt. Read_App_Setup and Save_App_Setup move the Global_Variables settings through
 * app_setup.txt as one semicolon line whose field order both methods share. Index-checked getters
 * and setters, duplicate checks and Replace_item_in_a_list edit list entries, and the remaining
 * handlers cover startup, owner drawing of the listbox, tree checking and login-gated setup.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
namespace QuaroBex
{
    public partial class Form1 : Form
    {
        /**********************************************/
        //Check Resolution
        public void resolution()
        {
            // Scales the form from a 1920x1080 design to the primary screen. Control bounds scale
            // by the width and height ratios separately, and the fonts below by the smaller one,
            // so the text still fits its label. On 1280x1024, X is 0.667 and Y is about 0.948, so
            // a 12 pt label becomes 8 pt.
            float Rx = 1920f; //your fixed resolution
            float Ry = 1080f;
            float StaticResX = Screen.PrimaryScreen.Bounds.Width / Rx;
            float StaticResY = Screen.PrimaryScreen.Bounds.Height / Ry;
            SizeF scale = new SizeF(StaticResX, StaticResY);
            // Scales the bounds of the form and its child controls by the two ratios; the fonts
            // are set separately in the lines that follow.
            this.Scale(scale);
            float StaticResFont = Math.Min(StaticResX, StaticResY);
            // Each label gets a new Font built from family and size only, so it becomes regular
            // Verdana measured in points, whatever family or style it had before. The size is read
            // from the label's current font, so a second call to this method scales it again.
            label24.Font = new System.Drawing.Font("Verdana", this.label24.Font.SizeInPoints * StaticResFont);
            label41.Font = new System.Drawing.Font("Verdana", this.label41.Font.SizeInPoints * StaticResFont);
            label39.Font = new System.Drawing.Font("Verdana", this.label39.Font.SizeInPoints * StaticResFont);
            label40.Font = new System.Drawing.Font("Verdana", this.label40.Font.SizeInPoints * StaticResFont);
            Modelabel1.Font = new System.Drawing.Font("Verdana", this.Modelabel1.Font.SizeInPoints * StaticResFont);
            label42.Font = new System.Drawing.Font("Verdana", this.label42.Font.SizeInPoints * StaticResFont);
            label43.Font = new System.Drawing.Font("Verdana", this.label43.Font.SizeInPoints * StaticResFont);
            label25.Font = new System.Drawing.Font("Verdana", this.label25.Font.SizeInPoints * StaticResFont);
            label45.Font = new System.Drawing.Font("Verdana", this.label45.Font.SizeInPoints * StaticResFont);
            label26.Font = new System.Drawing.Font("Verdana", this.label26.Font.SizeInPoints * StaticResFont);
            label27.Font = new System.Drawing.Font("Verdana", this.label27.Font.SizeInPoints * StaticResFont);
            Load1.Font = new System.Drawing.Font("Verdana", this.Load1.Font.SizeInPoints * StaticResFont);
            label47.Font = new System.Drawing.Font("Verdana", this.label47.Font.SizeInPoints * StaticResFont);
            label48.Font = new System.Drawing.Font("Verdana", this.label48.Font.SizeInPoints * StaticResFont);
            label49.Font = new System.Drawing.Font("Verdana", this.label49.Font.SizeInPoints * StaticResFont);
            label50.Font = new System.Drawing.Font("Verdana", this.label50.Font.SizeInPoints * StaticResFont);
            label51.Font = new System.Drawing.Font("Verdana", this.label51.Font.SizeInPoints * StaticResFont);
            label52.Font = new System.Drawing.Font("Verdana", this.label52.Font.SizeInPoints * StaticResFont);
            label53.Font = new System.Drawing.Font("Verdana", this.label53.Font.SizeInPoints * StaticResFont);
            label54.Font = new System.Drawing.Font("Verdana", this.label54.Font.SizeInPoints * StaticResFont);
            label31.Font = new System.Drawing.Font("Verdana", this.label31.Font.SizeInPoints * StaticResFont);
            label30.Font = new System.Drawing.Font("Verdana", this.label30.Font.SizeInPoints * StaticResFont);
            label29.Font = new System.Drawing.Font("Verdana", this.label29.Font.SizeInPoints * StaticResFont);
            label2.Font = new System.Drawing.Font("Verdana", this.label2.Font.SizeInPoints * StaticResFont);
            label12.Font = new System.Drawing.Font("Verdana", this.label12.Font.SizeInPoints * StaticResFont);
            label32.Font = new System.Drawing.Font("Verdana", this.label32.Font.SizeInPoints * StaticResFont);
            label33.Font = new System.Drawing.Font("Verdana", this.label33.Font.SizeInPoints * StaticResFont);
            label34.Font = new System.Drawing.Font("Verdana", this.label34.Font.SizeInPoints * StaticResFont);
            label35.Font = new System.Drawing.Font("Verdana", this.label35.Font.SizeInPoints * StaticResFont);
            label36.Font = new System.Drawing.Font("Verdana", this.label36.Font.SizeInPoints * StaticResFont);
            label38.Font = new System.Drawing.Font("Verdana", this.label38.Font.SizeInPoints * StaticResFont);
            label44.Font = new System.Drawing.Font("Verdana", this.label44.Font.SizeInPoints * StaticResFont);
            label3.Font = new System.Drawing.Font("Verdana", this.label3.Font.SizeInPoints * StaticResFont);
            label13.Font = new System.Drawing.Font("Verdana", this.label13.Font.SizeInPoints * StaticResFont);
            label11.Font = new System.Drawing.Font("Verdana", this.label11.Font.SizeInPoints * StaticResFont);
            label1.Font = new System.Drawing.Font("Verdana", this.label1.Font.SizeInPoints * StaticResFont);
            label7.Font = new System.Drawing.Font("Verdana", this.label7.Font.SizeInPoints * StaticResFont);
            label8.Font = new System.Drawing.Font("Verdana", this.label8.Font.SizeInPoints * StaticResFont);
            label9.Font = new System.Drawing.Font("Verdana", this.label9.Font.SizeInPoints * StaticResFont);
            label4.Font = new System.Drawing.Font("Verdana", this.label4.Font.SizeInPoints * StaticResFont);
            label14.Font = new System.Drawing.Font("Verdana", this.label14.Font.SizeInPoints * StaticResFont);
            label5.Font = new System.Drawing.Font("Verdana", this.label5.Font.SizeInPoints * StaticResFont);
            label6.Font = new System.Drawing.Font("Verdana", this.label6.Font.SizeInPoints * StaticResFont);
            Setpointlabel.Font = new System.Drawing.Font("Verdana", this.Setpointlabel.Font.SizeInPoints * StaticResFont);
            Templabel1.Font = new System.Drawing.Font("Verdana", this.Templabel1.Font.SizeInPoints * StaticResFont);
            label15.Font = new System.Drawing.Font("Verdana", this.label15.Font.SizeInPoints * StaticResFont);
            label16.Font = new System.Drawing.Font("Verdana", this.label16.Font.SizeInPoints * StaticResFont);
            label17.Font = new System.Drawing.Font("Verdana", this.label17.Font.SizeInPoints * StaticResFont);
            label18.Font = new System.Drawing.Font("Verdana", this.label18.Font.SizeInPoints * StaticResFont);
            label20.Font = new System.Drawing.Font("Verdana", this.label20.Font.SizeInPoints * StaticResFont);
            label21.Font = new System.Drawing.Font("Verdana", this.label21.Font.SizeInPoints * StaticResFont);
            label22.Font = new System.Drawing.Font("Verdana", this.label22.Font.SizeInPoints * StaticResFont);
            label23.Font = new System.Drawing.Font("Verdana", this.label23.Font.SizeInPoints * StaticResFont);
            TempValLabel1.Font = new System.Drawing.Font("Verdana", this.TempValLabel1.Font.SizeInPoints * StaticResFont);
        }
        public bool Check_if_Facility_node_exist(string company, string facility)
        {
            // True when any list entry has exactly this company and facility pair. The comparison
            // is ordinal and case-sensitive, so a facility of the same name under another company
            // does not count.
            int index = list.FindIndex(item => item.Company == company && item.Facility == facility);
            if(index >= 0)
            {
                return true;
            }
            return false;
        }
        
        public bool Check_if_Department_name_exist(string company, string facility, string department)
        {
            // Same test one level deeper: the department matches only within the given company and
            // facility.
            int index = list.FindIndex(item => item.Company == company && item.Facility == facility && item.Department == department);
            if (index >= 0)
            {
                return true;
            }
            return false;
        }
        
        public bool Check_if_Same_Panel_already_exist(string company, string facility, string department, string panel_name)
        {
            // Matches the full four-part path that populateBaseNodes uses as nested tree keys, so
            // a true result means adding this entry would land on an existing panel node.
            int index = list.FindIndex(item => item.Company == company && item.Facility == facility && 
                                        item.Department == department && item.System_Name == panel_name);
            if (index >= 0)
            {
                return true;
            }
            return false;
        }
        
        public bool Check_if_IPaddress_exist(string text)
        {
            if (list.FindIndex(item => item.Address == text) >= 0) // false if item does not exist
            {
                return true;
            }
            return false;
        }

        public bool Check_if_Modbus_ID_exist(string text)
        {
            // Compares slave_ID as text, so "1" and "01" count as different IDs even though
            // Get_Slave_ID converts both to 1.
            if (list.FindIndex(item => item.slave_ID == text) >= 0)
            {
                return true;
            }
            return false;
        }

        public void populateBaseNodes()
        {
            // Rebuilds the tree from list with one four-level path per entry: company at the root,
            // then facility, department and system name beneath it. Each node's key and text are
            // the same name. ContainsKey and IndexOfKey look only at the direct children of the
            // current level, so equal names under different parents stay separate nodes.
            int node_count = 0;
            int index = 0;
            // Clearing first means the method always rebuilds from scratch instead of merging.
            // BeginUpdate then holds off repainting until EndUpdate runs after the loop.
            treeView1.Nodes.Clear();
            treeView1.BeginUpdate();
            node_count = treeView1.Nodes.Count;
            TreeNode my_nodes;
            int num_of_systems = list.Count();
            for (int i = 0; i < num_of_systems; i++)
            {
                //Add Company Node
                if (treeView1.Nodes.ContainsKey(list[i].Company))
                {
                    // Example: entries A/F1/D1/P1 then A/F1/D2/P2. The first entry goes through
                    // the outer else and adds four nodes. The second finds A and F1, misses D2,
                    // and adds D2 with P2 under F1.
                    index = treeView1.Nodes.IndexOfKey(list[i].Company);
                    my_nodes = treeView1.Nodes[index];

                    //Add Facility Node
                    if(my_nodes.Nodes.ContainsKey(list[i].Facility))
                    {
                        // my_nodes is reassigned as the walk goes down, so each later lookup runs
                        // on the children of the node just found.
                        index = my_nodes.Nodes.IndexOfKey(list[i].Facility);
                        my_nodes = my_nodes.Nodes[index];

                        //Add Department Node
                        if(my_nodes.Nodes.ContainsKey(list[i].Department))
                        {
                            //Add panel node
                            index = my_nodes.Nodes.IndexOfKey(list[i].Department);
                            my_nodes = my_nodes.Nodes[index];
                            // A second entry with the same four names adds no node and shows an
                            // error box during the rebuild, so the tree can hold fewer panel nodes
                            // than list has entries.
                            if (my_nodes.Nodes.ContainsKey(list[i].System_Name))
                            {
                                MessageBox.Show("Same system already exist! Please specify a different name.", "Appl Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                my_nodes = my_nodes.Nodes.Add(list[i].System_Name, list[i].System_Name);
                            }
                        }
                        else
                        {
                            // The department is missing under an existing facility, so it and the
                            // system node are added as a new branch there.
                            my_nodes = my_nodes.Nodes.Add(list[i].Department, list[i].Department);
                            my_nodes = my_nodes.Nodes.Add(list[i].System_Name, list[i].System_Name);
                        }
                        
                    }
                    else
                    { 
                        // The facility is missing under an existing company, so facility,
                        // department and system are chained beneath the company.
                        my_nodes = my_nodes.Nodes.Add(list[i].Facility, list[i].Facility);
                        my_nodes = my_nodes.Nodes.Add(list[i].Department, list[i].Department);
                        my_nodes = my_nodes.Nodes.Add(list[i].System_Name, list[i].System_Name);
                    }
                                 
                }
                else
                {
                    // New company: all four levels are created in one chain, and each Add returns
                    // the new node that the next Add goes under.
                    my_nodes = treeView1.Nodes.Add(list[i].Company, list[i].Company);
                    my_nodes = my_nodes.Nodes.Add(list[i].Facility, list[i].Facility);
                    my_nodes = my_nodes.Nodes.Add(list[i].Department, list[i].Department);
                    my_nodes = my_nodes.Nodes.Add(list[i].System_Name, list[i].System_Name);
                }
            }
            // EndUpdate lets the tree paint once with all nodes in place, and Refresh forces that
            // paint right away.
            treeView1.EndUpdate();
            treeView1.Refresh();
        }

    // loads the application settings from the text file
    public void Read_App_Setup()
        {
            
            string line;
            int lineCounter = 0;
            int wordCounter = 0;
         
            // Each line is split on ';', and each field position maps to one Global_Variables
            // setting in the order Save_App_Setup writes them, so the two methods must change
            // together.
            if (File.Exists(@"c:\iTRACE\app_setup.txt"))
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(@"c:\iTRACE\app_setup.txt");
                lineCounter = 0;
                // Every line is parsed from field 0 again, so if the file has several lines, the
                // values on the later line win.
                while ((line = sr.ReadLine()) != null)
                {
                    var words = line.Split(';');
                    wordCounter = 0;
                    // A line written by Save_App_Setup ends with ';', so Split yields an extra
                    // empty word at position 19, which no case handles. A shorter line sets only
                    // the leading settings and leaves the rest as they were.
                    foreach (var word in words)
                    {
                        switch (wordCounter)
                        {
                            case 0:
                                try
                                {
                                    // Convert.ToBoolean accepts "True" or "False" in any letter
                                    // case, which matches what Convert.ToString writes for a bool.
                                    // Any other text throws, the exception is swallowed, and the
                                    // previous value stays.
                                    Global_Variables.panel_visible = System.Convert.ToBoolean(word);
                                }
                                catch (Exception)
                                { }
                                break;
                            case 1:
                                try
                                {
                                    Global_Variables.connect_on_startup = System.Convert.ToBoolean(word);
                                }
                                catch (Exception)
                                { }
                                break;
                            case 2:
                                try
                                {
                                    Global_Variables.send_report = System.Convert.ToBoolean(word);
                                }
                                catch (Exception)
                                { }
                                break;
                            case 3:
                                try
                                {
                                    Global_Variables.send_report_to = word;
                                }
                                catch (Exception)
                                { }
                                break;
                            case 4:
                                try
                                {
                                    // An empty or non-numeric word, or a number outside the Int16
                                    // range -32768 to 32767, throws and leaves send_report_every
                                    // unchanged.
                                    Global_Variables.send_report_every = System.Convert.ToInt16(word);
                                }
                                catch (Exception)
                                { }
                                break;
                            case 5:
                                try
                                {
                                    // Codes are stored as raw text. A code that contains ';' would
                                    // split into two fields and shift every later setting by one
                                    // position.
                                    Global_Variables.level3_code = word;
                                }
                                catch (Exception)
                                { }
                                break;
                            case 6:
                                try
                                {
                                    Global_Variables.level2_code = word;
                                }
                                catch (Exception)
                                { }
                                break;
                            case 7:
                                try
                                {
                                    Global_Variables.level1_code = word;
                                }
                                catch (Exception)
                                { }
                                break;
                            case 8:
                                try
                                {
                                    Global_Variables.use_audible_sound = System.Convert.ToBoolean(word);
                                }
                                catch (Exception)
                                { }
                                break;
                            case 9:
                                try
                                {
                                    Global_Variables.send_email = System.Convert.ToBoolean(word);
                                }
                                catch (Exception)
                                { }
                                break;
                            case 10:
                                try
                                {
                                    Global_Variables.send_email_to = word;
                                }
                                catch (Exception)
                                { }
                                break;
                            case 11:
                                try
                                {
                                    Global_Variables.send_email_when_GFI = System.Convert.ToBoolean(word);
                                }
                                catch (Exception)
                                { }
                                break;
                            case 12:
                                try
                                {
                                    Global_Variables.send_email_when_HI_TEMP = System.Convert.ToBoolean(word);
                                }
                                catch (Exception)
                                { }
                                break;
                            case 13:
                                try
                                {
                                    Global_Variables.send_email_when_LO_TEMP = System.Convert.ToBoolean(word);
                                }
                                catch (Exception)
                                { }
                                break;
                            case 14:
                                try
                                {
                                    Global_Variables.send_email_when_HI_CURRENT = System.Convert.ToBoolean(word);
                                }
                                catch (Exception)
                                { }
                                break;
                            case 15:
                                try
                                {
                                    Global_Variables.send_email_when_LO_CURRENT = System.Convert.ToBoolean(word);
                                }
                                catch (Exception)
                                { }
                                break;
                            case 16:
                                try
                                {
                                    Global_Variables.send_email_when_SENSOR = System.Convert.ToBoolean(word);
                                }
                                catch (Exception)
                                { }
                                break;
                            case 17:
                                try
                                {
                                    // level0_code sits at position 17, after the email flags
                                    // rather than next to the other level codes, and the save
                                    // order puts it in the same place.
                                    Global_Variables.level0_code = word;
                                }
                                catch (Exception)
                                { }
                                break;
                            case 18:
                                try
                                {
                                    Global_Variables.send_email_when_COM_ERROR = System.Convert.ToBoolean(word);
                                }
                                catch (Exception)
                                { }
                                break;
                        }
                        wordCounter++;
                    }
                    
                    lineCounter++;
                }

                sr.Close();
            }
            else
            {
                // With no file yet, the current in-memory values are written out as the new file,
                // so the next start finds it.
                Save_App_Setup();
            }
        }
        /// <summary>
        /// Writes all nineteen settings as one semicolon-terminated line and overwrites any
        /// existing app_setup.txt. A value's position in this line is the only thing that ties it
        /// to its setting in Read_App_Setup.
        /// </summary>
        public void Save_App_Setup()
        {
            string text_to_save = "";
            // The folder is created here because the StreamWriter that follows cannot create a
            // missing directory.
            if (!Directory.Exists(@"c:\iTRACE"))
            {
                Directory.CreateDirectory(@"c:\iTRACE");
            }
            System.IO.StreamWriter app = new System.IO.StreamWriter(@"c:\iTRACE\app_setup.txt");

            // bool values are written as "True" or "False", so a saved line starts like
            // True;False;True; followed by the report address.
            text_to_save += System.Convert.ToString(Global_Variables.panel_visible); text_to_save += ";";
            text_to_save += System.Convert.ToString(Global_Variables.connect_on_startup); text_to_save += ";";
            text_to_save += System.Convert.ToString(Global_Variables.send_report); text_to_save += ";";
            text_to_save += Global_Variables.send_report_to; text_to_save += ";";
            // send_report_every is written as plain decimal text, for example 15, which
            // Convert.ToInt16 reads back.
            text_to_save += System.Convert.ToString(Global_Variables.send_report_every); text_to_save += ";";
            text_to_save += Global_Variables.level3_code; text_to_save += ";";
            text_to_save += Global_Variables.level2_code; text_to_save += ";";
            text_to_save += Global_Variables.level1_code; text_to_save += ";";
            text_to_save += System.Convert.ToString(Global_Variables.use_audible_sound); text_to_save += ";";
            text_to_save += System.Convert.ToString(Global_Variables.send_email); text_to_save += ";";
            text_to_save += Global_Variables.send_email_to; text_to_save += ";";
            text_to_save += System.Convert.ToString(Global_Variables.send_email_when_GFI); text_to_save += ";";
            text_to_save += System.Convert.ToString(Global_Variables.send_email_when_HI_TEMP); text_to_save += ";";
            text_to_save += System.Convert.ToString(Global_Variables.send_email_when_LO_TEMP); text_to_save += ";";
            text_to_save += System.Convert.ToString(Global_Variables.send_email_when_HI_CURRENT); text_to_save += ";";
            text_to_save += System.Convert.ToString(Global_Variables.send_email_when_LO_CURRENT); text_to_save += ";";
            text_to_save += System.Convert.ToString(Global_Variables.send_email_when_SENSOR); text_to_save += ";";
            text_to_save += Global_Variables.level0_code; text_to_save += ";";
            text_to_save += System.Convert.ToString(Global_Variables.send_email_when_COM_ERROR); text_to_save += ";";

            // Only one line is written, so Read_App_Setup finds exactly one line on the next load.
            app.WriteLine(text_to_save);
            app.Close();
        }
        // loads the address, name, and loop count from the text file
        public void read()
        {

            // These locals are declared outside the line loop, so a field that is empty on one
            // line keeps the value parsed from the line before it.
            int word_count = 0;
            int line_count = 0;
            int val2 = 0;
            string Name_of_company = "";
            string Name_of_facility = "";
            string Name_of_department = "";
            string Name_of_system = "";
            int Num_of_loops = 0;
            string temp_var = "";
            string Address = "";
            int portnum = 0;
            string id_num = "";
            int group_num = 0;
            int val = 0;
            if (File.Exists(@"c:\iTRACE\setup.txt"))
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(@"c:\iTRACE\setup.txt");
                // The first line is read and dropped because it is the column header that Save
                // writes when it creates the file.
                string line = sr.ReadLine();
                line_count = 0;
                while ((line = sr.ReadLine()) != null)
                {
                    if (line != "")
                    {
                        var words = line.Split(',');
                        word_count = 0;
                        foreach (var word in words)
                        {
                            
                            // Empty fields are skipped but still advance word_count, so ",," keeps
                            // the later fields at their positions.
                            if (word != "")
                            {
                                switch (word_count)
                                {
                                    case 0:
                                        try
                                        {
                                            // Numeric fields go through Convert.ToInt16, so
                                            // non-numbers or values outside -32768..32767 throw,
                                            // are caught, and leave the previous value.
                                            val2 = System.Convert.ToInt16(word);

                                        }
                                        catch (Exception)
                                        {

                                        }
                                        break;
                                    case 1:
                                        Name_of_company = word;
                                        break;
                                    case 2:
                                        Name_of_facility = word;
                                        break;
                                    case 3:
                                        Name_of_department = word;
                                        break;
                                    case 4:
                                        Name_of_system = word;
                                        break;
                                    case 5:
                                        try
                                        {
                                            Num_of_loops = System.Convert.ToInt16(word);

                                        }
                                        catch (Exception)
                                        {

                                        }
                                        break;
                                    case 6:
                                        Address = word;
                                        break;
                                    case 7:
                                        try
                                        {
                                            portnum = System.Convert.ToInt16(word);

                                        }
                                        catch (Exception)
                                        {

                                        }
                                        break;
                                    case 8:
                                        id_num = word;
                                        break;
                                    case 9:
                                        try
                                        {
                                            group_num = System.Convert.ToInt16(word);
                                        }
                                        catch(Exception)
                                        {
                                        }
                                        break;

                                    case 10:
                                        try
                                        {
                                            temp_var = word;
                                            // Only the exact texts "0" to "3" set val; any other
                                            // text leaves val as it was.
                                            if (word == "0")
                                            {
                                                val = 0;
                                            }
                                            else if (word == "1")
                                            {
                                                val = 1;
                                            }
                                            else if (word == "2")
                                            {
                                                val = 2;
                                            }
                                            else if (word == "3")
                                            {
                                                val = 3;
                                            }
                                            
                                        }
                                        catch (Exception)
                                        {

                                        }
                                        break;
                                }
                            }
                            word_count++;
                        }
                        line_count++;
                        // One entry and one listbox item are added per non-empty line, in the same
                        // order, so a list index equals the matching listbox index.
                        // listBox1_MouseClick and listBox1_DrawItem rely on that.
                        list.Add(new ELBENOR_System(val2, Name_of_company, Name_of_facility, Name_of_department, Name_of_system, Num_of_loops, Address, portnum, id_num, group_num, val));
                        listBox1.Items.Add(Name_of_system);
                    }
                }

                sr.Close();
                // The tree is rebuilt once, after the whole file has been read, rather than once
                // per line.
                populateBaseNodes();
            
            }
        }
        public void Save(string text_to_save, int line_num)
        {
            string line;
            // This header is written only when the file is created, and read() drops it as the
            // first line.
            string label_line = "Company , Facility, Department, System Name, Number of loops, IP address, Port Number, Slave ID";
            int lineCounter = 0;
            if (File.Exists(@"c:\iTRACE\setup.txt"))
            {
                // setup2.txt keeps the old content while setup.txt is written anew, and the copy
                // is deleted once the rewrite ends.
                File.Copy(@"c:\iTRACE\setup.txt", @"c:\iTRACE\setup2.txt");
                // Opening the writer truncates setup.txt, which is why the old lines are read back
                // from the copy.
                StreamWriter sw = new StreamWriter(@"c:\iTRACE\setup.txt");
                StreamReader sr = new StreamReader(@"c:\iTRACE\setup2.txt");
                // Read it line by line, and if the row you are editing comes up, edit the line text
                while ((line = sr.ReadLine()) != null)
                {
                    // line_num is a list index, and the +1 skips the header. Example: line_num 2
                    // replaces file line index 3, the third data line, but only when
                    // system_edit_flag is true.
                    if (lineCounter == line_num + 1)
                    {
                        if (system_edit_flag == true)
                        {
                            line = text_to_save;
                        }

                    }
                    // lineCounter counts every line read, the header and empty lines included.
                    lineCounter++;

                    // This if statement will delete empty lines from the text file
                    if (line != "")
                    {
                        sw.WriteLine(line);
                    }
                }
                // When not editing, the new line is appended after all existing lines instead,
                // which matches a new entry added at the end of list.
                if (system_edit_flag == false)
                {
                    sw.WriteLine(text_to_save);
                }
                sw.Close();
                sr.Close();
                File.Delete(@"c:\iTRACE\setup2.txt");
            }
            else
            {
                // If the file doesn't exist, create a new one and then write to it.
                System.IO.StreamWriter sw = new System.IO.StreamWriter(@"c:\iTRACE\setup.txt");
                // The header goes first so that read(), which drops the first line, still treats
                // text_to_save as data.
                sw.WriteLine(label_line);
                sw.WriteLine(text_to_save);
                sw.Close();

            }
        }

        /********************************************/
        private void listBox1_MouseClick(object sender, MouseEventArgs e)
        {
           
            // SelectedIndex is -1 when nothing is selected, and the bounds check also covers a
            // listbox that holds more items than list.
            int systemIndex = listBox1.SelectedIndex;
            if (systemIndex < 0 || systemIndex >= list.Count)
            {
                return;
            }

            int val = list[systemIndex].ELBENOR_Type;
        }

        public int Get_number_of_systems()
        {
            // Same value as list.Count. Get_System_Name and Set_System_Name check their bounds
            // against it.
            return list.Count();
        }
        public string Get_Company(int index)
        {
            // Each getter returns an empty string or 0 for an index outside 0..Count-1 instead of
            // throwing.
            string strResult = "";

            if (list.Count > (index) && (index >= 0))
            {
                strResult = list[index].Company;
            }

            return strResult;
        }
        public void Set_Company(int index, string text)
        {
            // Each setter ignores an index outside 0..Count-1. The setters change only the list
            // entry, so the tree and listbox keep their old text until rebuilt.
            if (list.Count > index && index >= 0)
            {
                list[index].Company = text;
            }
        }
        public string Get_Facility(int index)
        {
            string strResult = "";

            if(list.Count > index && index >= 0)
            {
                strResult = list[index].Facility;
            }

            return strResult;
        }
        public void Set_Facility(int index, string text)
        {
            if (list.Count > index && index >= 0)
            {
                list[index].Facility = text;
            }
        }
        public string Get_Department(int index)
        {
            string strResult = "";

            if (list.Count > index && index >= 0)
            {
                strResult = list[index].Department;
            }

            return strResult;
        }
        public void Set_Department(int index, string text)
        {
            if (list.Count > index && index >= 0)
            {
                list[index].Department = text;
            }
        }
        public string Get_System_Name(int index)
        {
            string strResult = "";

            if (index < Get_number_of_systems() && (index >= 0))
            {
                strResult = list[index].System_Name;
            }


            return strResult;
        }
        public void Set_System_Name(int index, string text)
        {
            if (index < Get_number_of_systems() && (index >= 0))
            {
                list[index].System_Name = text;
            }
        }
        public int Get_Num_Of_Loops(int index)
        {

            if (list.Count > index && index >= 0)
            {
                return list[index].Loops;
            }
            return 0;
        }
        public void Set_Num_Of_Loops(int index, int loops)
        {


            if (list.Count > index && index >= 0)
            {
                list[index].Loops = loops;
            }
        }
        public string Get_IP_Address(int index)
        {
            string strResult = "";


            if (list.Count > index && index >= 0)
            {
                strResult = list[index].Address;
            }


            return strResult;
        }
        public void Set_IP_address(int index, string text)
        {

            if (list.Count > index && index >= 0)
            {
                list[index].Address = text;
            }
        }
        public int Get_Port_Num(int index)
        {
            int nResult = 0;

            if (list.Count > index && index >= 0)
            {
                nResult = list[index].Port;
            }


            return nResult;
        }
        public void Set_Port_Num(int index, int port)
        {

            if (list.Count > index && index >= 0)
            {
                list[index].Port = port;
            }
        }
        public int Get_Slave_ID(int index)
        {
            int nResult = 0;
            if (list.Count > index && index >= 0)
            {
                // slave_ID must hold a whole number in Int16 range, because this conversion throws
                // otherwise. Example: "07" returns 7.
                nResult = System.Convert.ToInt16(list[index].slave_ID);
            }
            return nResult;
        }
        public void Set_Slave_ID(int index, string text)
        {

            if (list.Count > index && index >= 0)
            {
                list[index].slave_ID = text;
            }
        }
        public int Get_Comm_Type(int index)
        {
            int nResult = 0;
            if (list.Count > index && index >= 0)
            {
                // A value outside the Int16 range makes the conversion throw, and the catch turns
                // that into 0, the same result an out-of-range index gives.
                try
                {
                    nResult = System.Convert.ToInt16(list[index].Communication_type);
                }
                catch
                {

                }
            }
            return nResult;
        }
        public void Set_Comm_Type(int index, int value)
        {
            if (list.Count > index && index >= 0)
            {
                list[index].Communication_type = value;
            }
        }
        public int Get_Device_Type(int index)
        {
            int nResult = 0;
            if (list.Count > index && index >= 0)
            {
                // Same rule as Get_Comm_Type: 0 for a bad index or for a value that does not fit
                // in Int16.
                try
                {
                    nResult = System.Convert.ToInt16(list[index].ELBENOR_Type);
                }
                catch
                {
                }
            }
            return nResult;
        }
        public void Set_Device_Type(int index, int value)
        {

            if (list.Count > index && index >= 0)
            {
                list[index].ELBENOR_Type = value;
            }
        }
        public void Remove_item_from_list(int index)
        {
            if (list.Count > index && index >= 0)
            {
                // Only the list entry is removed. Entries after it shift down by one, while
                // listBox1 and the tree are left unchanged.
                list.RemoveAt(index);
            }
        }
        public void AddSystem(ELBENOR_System panel)
        {
            // Appends at the end, the same position where Save appends its line when
            // system_edit_flag is false.
            list.Add(panel);
        }
        public void Clear_Tree_View_Nodes()
        {
            treeView1.Nodes.Clear();
        }
        public void Remove_selected_system_from_listbox(string text)
        {
            // Walks backwards so that RemoveAt does not skip the next item. Matching is by the
            // whole name, so "Panel1" leaves "Panel10" in place.
            for (int i = listBox1.Items.Count - 1; i >= 0; i--)
            {
                if (listBox1.Items[i].ToString() == text)
                    listBox1.Items.RemoveAt(i);
            }
        }
        public int Replace_item_in_a_list(int index, string company, string facility, string department, string system_name, int loop, string address, int port, string slave_id, int com, int device)
        {
            // Set this to 1 if name exist
            int anti_copy_flag = 0;
            // This is done because we don't want users to create 2 panels with same information.

            int num_list_items = Get_number_of_systems();
            // Returns 0 and applies the new values only when no uniqueness rule is broken.
            // Otherwise it returns 1 for a name path already in use, 2 for a taken address or 3
            // for a taken slave ID. index must be a valid list position, because list[index] is
            // read directly here.
            int indexz = list[index].Index;
            string companyz = list[index].Company;
            string facilityz = list[index].Facility;
            string departmentz = list[index].Department;
            string system_namez = list[index].System_Name;
            int loop_count_z = list[index].Loops;
            string addressz = list[index].Address;
            int portz = list[index].Port;
            string slave_idz = list[index].slave_ID;
            int comz = list[index].Communication_type;
            int devicez = list[index].ELBENOR_Type;

            // The duplicate tests run only for values that differ from the entry's own, so
            // resubmitting unchanged data never matches the entry against itself.
            if (companyz != company || facilityz != facility || departmentz != department || system_namez != system_name) // if change is made to facility, department, or panels name
            {
                if (list.Any(x => x.System_Name == system_name && x.Facility == facility && x.Department == department && x.Company == company)) // if new name already exist
                {
                    anti_copy_flag = 1;
                }
            }
           
            if(addressz != address)
            {
                if (list.Any(x => x.Address == address))
                {
                    anti_copy_flag = 2;
                }
            }
            
            if (slave_idz != slave_id)
            {
                // The checks run in order and a later failure overwrites an earlier code, so a
                // clash on both the name path and the slave ID returns 3.
                if (list.Any(x => x.slave_ID == slave_id))
                {
                    anti_copy_flag = 3;
                }
            }
            //if no duplicate was found, update the panel at its index
            if (anti_copy_flag <= 0)
            {
                anti_copy_flag = 0;
            }
            if (anti_copy_flag == 0)
            {
                // On success, Index is set to the entry's current list position.
                list[index].Index = index;
                list[index].Company = company;
                list[index].Facility = facility;
                list[index].Department = department;
                list[index].System_Name = system_name;
                list[index].Loops = loop;
                list[index].Address = address;
                list[index].Port = port;
                list[index].slave_ID = slave_id;
                list[index].Communication_type = com;
                list[index].ELBENOR_Type = device;
                // The tree is rebuilt because a change to any of the four name levels may move the
                // entry to another branch. listBox1 text is not touched here.
                Clear_Tree_View_Nodes();
                populateBaseNodes();
            }
            else
            {
                // On a duplicate, the values saved above are written back, so the entry stays as
                // it was.
                list[index].Index = indexz;
                list[index].Company = companyz;
                list[index].Facility = facilityz;
                list[index].Department = departmentz;
                list[index].System_Name = system_namez;
                list[index].Loops = loop_count_z;
                list[index].Address = addressz;
                list[index].Port = portz;
                list[index].slave_ID = slave_idz;
                list[index].Communication_type = comz;
                list[index].ELBENOR_Type = devicez;
            }


            return anti_copy_flag;
        }
        static bool RunWithTimeout(ThreadStart threadStart, TimeSpan timeout)
        {
            // Runs threadStart on a new thread and waits up to timeout, blocking the calling
            // thread for that time. It returns true if the work finished in time; otherwise it
            // aborts the thread and returns false.
            Thread workerThread = new Thread(threadStart);
            workerThread.Start();
            bool finished = workerThread.Join(timeout);
            if (!finished)
                workerThread.Abort();
            return finished;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Start_Timer runs before any settings are loaded.
            Start_Timer();
            // The settings must be read before the visibility and connect checks that follow,
            // since both use values loaded from app_setup.txt.
            Read_App_Setup();
            if (Global_Variables.panel_visible)
            {
                listBox1.Visible = true;
            }
            else
            {
                listBox1.Visible = false;
            }
            if (Global_Variables.connect_on_startup)
            {
                // Form2 is created only to call Connect_All and is disposed without being shown.
                Form2 my_form2 = new Form2(this);
                my_form2.Connect_All();
                
                
                my_form2.Dispose();
            }

            
        }

        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Owner-draw handler: each item's text color shows its panel state by listbox index.
            // Red means connected and in alarm, green means connected, and gray means not
            // connected.
            int num_of_system = Get_number_of_systems();
            // e.Index is -1 when the listbox draws with no items. The upper bound keeps e.Index
            // below MAX_NUM_SYSTEMS before it indexes the per-panel arrays.
            if (e.Index >= MAX_NUM_SYSTEMS || e.Index < 0)
            { return; }
            e.DrawBackground();

            Brush mybrush;
            // Connection is tested first, so the alarm flag of a disconnected panel is ignored and
            // the panel stays gray.
            if (Is_Panel_Connected[e.Index])
            {
                if (Global_Variables.Is_panel_in_alarm[e.Index])
                {
                    mybrush = Brushes.Red;
                }
                else
                {
                    mybrush = Brushes.Green;
                }
                
            }
            else
            {
                mybrush = Brushes.Gray;
            }
            e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), e.Font,
                   mybrush, e.Bounds, StringFormat.GenericDefault);
            e.DrawFocusRectangle();
        }

        private void Color_nodes()
        {
            int num_of_system = Get_number_of_systems();
        }
        private void SelectParents(TreeNode node, bool isChecked)
        {
            // Walks from node up to the root and gives every ancestor the same checked state.
            // Setting Checked raises the tree's check events for each ancestor it changes.
            if (node.Parent != null)
            {
                node.Parent.Checked = isChecked;
                SelectParents(node.Parent, isChecked);
            }
        }
        private void CheckChildren_ParentSelected(TreeNode node, bool isChecked)
        {
            // Depth-first over the whole subtree below node; node itself is not changed.
            foreach (TreeNode childNode in node.Nodes)
            {
                childNode.Checked = isChecked;
                if (childNode.Nodes.Count > 0)
                {
                    CheckChildren_ParentSelected(childNode, isChecked);
                }
            }
        }

        private void Expandbutton_Click(object sender, EventArgs e)
        {
            treeView1.ExpandAll();
        }

        private void Collapsebutton_Click(object sender, EventArgs e)
        {
            treeView1.CollapseAll();
        }

        private void LogInbutton_Click(object sender, EventArgs e)
        {
            Form3 mm = new Form3(this);
            // Shown modally and disposed after it closes, because a form closed from ShowDialog is
            // hidden rather than disposed.
            mm.ShowDialog();
            mm.Dispose();
        }

        private void LogOffbutton_Click(object sender, EventArgs e)
        {
            // Button2 is the default, so Enter answers No. Only Yes logs off; No and Cancel both
            // keep the session.
            DialogResult result2 = MessageBox.Show("Are you sure you want to Log off?", "Delete?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result2 == DialogResult.Yes)
            {
                // "none" is the value Setupbutton_Click tests to refuse access.
                logged_as = "none";
                MessageBox.Show("Logged off successfully!", "Password correct", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void Setupbutton_Click(object sender, EventArgs e)
        {
            if (logged_as == "none")
            {
                //This will make sure you are signed in before you can access
                MessageBox.Show("To access setup you must log in first.", "Please Log in", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // selected_panel_index must be within Is_Panel_Connected. When that panel is
            // connected, the flags are set before Setup_Form is constructed, so they are already
            // in place when it starts.
            if(Is_Panel_Connected[selected_panel_index])
            {
                Global_Variables.transfer_complete = false;
                Global_Variables.read_setpoint_settings = true;
            }
            // This flag is cleared on every opening, whether or not a panel is connected.
            Global_Variables.Change_made_and_not_applied = false;
            Setup_Form myForm = new Setup_Form(this);
            if(Is_Panel_Connected[selected_panel_index])
            {
                myForm.Show_Progress_bar();
            }
            // ShowDialog blocks until the setup form closes, and Dispose then frees it, since
            // closing a modal form does not dispose it.
            myForm.ShowDialog();
            myForm.Dispose();
        }
    }
}
