namespace QuaroBex
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.name1 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.Templabel1 = new System.Windows.Forms.Label();
            this.TempValLabel1 = new System.Windows.Forms.Label();
            this.Setpointlabel = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.Load1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.Modelabel1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.progressBar3 = new System.Windows.Forms.ProgressBar();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.progressBar4 = new System.Windows.Forms.ProgressBar();
            this.label21 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.progressBar5 = new System.Windows.Forms.ProgressBar();
            this.label30 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.progressBar6 = new System.Windows.Forms.ProgressBar();
            this.label39 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.LogInbutton = new System.Windows.Forms.Button();
            this.LogOffbutton = new System.Windows.Forms.Button();
            this.AddSystembutton = new System.Windows.Forms.Button();
            this.EditSystembutton = new System.Windows.Forms.Button();
            this.Setupbutton = new System.Windows.Forms.Button();
            this.Faultsbutton = new System.Windows.Forms.Button();
            this.Logsbutton = new System.Windows.Forms.Button();
            this.Commsbutton = new System.Windows.Forms.Button();
            this.Resetbutton = new System.Windows.Forms.Button();
            this.AppSetupbutton = new System.Windows.Forms.Button();
            this.Syncbutton = new System.Windows.Forms.Button();
            this.ConnectAllbutton = new System.Windows.Forms.Button();
            this.Mainbutton = new System.Windows.Forms.Button();
            this.Page1button = new System.Windows.Forms.Button();
            this.Page2button = new System.Windows.Forms.Button();
            this.Page3button = new System.Windows.Forms.Button();
            this.Page4button = new System.Windows.Forms.Button();
            this.Page5button = new System.Windows.Forms.Button();
            this.Page6button = new System.Windows.Forms.Button();
            this.Page7button = new System.Windows.Forms.Button();
            this.Page8button = new System.Windows.Forms.Button();
            this.Page9button = new System.Windows.Forms.Button();
            this.Page10button = new System.Windows.Forms.Button();
            this.Page11button = new System.Windows.Forms.Button();
            this.Page12button = new System.Windows.Forms.Button();
            this.Leftbutton = new System.Windows.Forms.Button();
            this.Rightbutton = new System.Windows.Forms.Button();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.Expandbutton = new System.Windows.Forms.Button();
            this.Collapsebutton = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Controls.Add(this.panel5);
            this.groupBox1.Controls.Add(this.panel6);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(400, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1125, 750);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.name1);
            this.panel1.Controls.Add(this.label48);
            this.panel1.Controls.Add(this.Templabel1);
            this.panel1.Controls.Add(this.TempValLabel1);
            this.panel1.Controls.Add(this.Setpointlabel);
            this.panel1.Controls.Add(this.label54);
            this.panel1.Controls.Add(this.Load1);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.Modelabel1);
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(15, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(355, 345);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 24);
            this.label1.TabIndex = 2;
            this.label1.Text = "Loop #1";
            // 
            // name1
            // 
            this.name1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.name1.Location = new System.Drawing.Point(135, 10);
            this.name1.Name = "name1";
            this.name1.Size = new System.Drawing.Size(210, 24);
            this.name1.TabIndex = 3;
            this.name1.Text = "";
            // 
            // label48
            // 
            this.label48.BackColor = System.Drawing.Color.Lime;
            this.label48.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.Location = new System.Drawing.Point(8, 40);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(337, 62);
            this.label48.TabIndex = 4;
            this.label48.Text = "NO FAULTS";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Templabel1
            // 
            this.Templabel1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Templabel1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.Templabel1.Location = new System.Drawing.Point(8, 108);
            this.Templabel1.Name = "Templabel1";
            this.Templabel1.Size = new System.Drawing.Size(337, 24);
            this.Templabel1.TabIndex = 5;
            this.Templabel1.Text = "Process Temperature";
            // 
            // TempValLabel1
            // 
            this.TempValLabel1.Font = new System.Drawing.Font("Verdana", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TempValLabel1.Location = new System.Drawing.Point(8, 132);
            this.TempValLabel1.Name = "TempValLabel1";
            this.TempValLabel1.Size = new System.Drawing.Size(337, 40);
            this.TempValLabel1.TabIndex = 6;
            this.TempValLabel1.Text = "0  °F";
            // 
            // Setpointlabel
            // 
            this.Setpointlabel.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Setpointlabel.Location = new System.Drawing.Point(8, 176);
            this.Setpointlabel.Name = "Setpointlabel";
            this.Setpointlabel.Size = new System.Drawing.Size(160, 24);
            this.Setpointlabel.TabIndex = 7;
            this.Setpointlabel.Text = "Setpoint";
            // 
            // label54
            // 
            this.label54.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label54.Location = new System.Drawing.Point(175, 176);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(170, 24);
            this.label54.TabIndex = 8;
            this.label54.Text = "0  °F";
            // 
            // Load1
            // 
            this.Load1.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Load1.Location = new System.Drawing.Point(8, 206);
            this.Load1.Name = "Load1";
            this.Load1.Size = new System.Drawing.Size(337, 24);
            this.Load1.TabIndex = 9;
            this.Load1.Text = "Load 1";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(8, 232);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(337, 25);
            this.progressBar1.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(8, 262);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(337, 24);
            this.label2.TabIndex = 11;
            this.label2.Text = "0.0 Amp";
            // 
            // Modelabel1
            // 
            this.Modelabel1.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Modelabel1.Location = new System.Drawing.Point(8, 292);
            this.Modelabel1.Name = "Modelabel1";
            this.Modelabel1.Size = new System.Drawing.Size(337, 24);
            this.Modelabel1.TabIndex = 12;
            this.Modelabel1.Text = "Auto  Mode, 0  %";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label49);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.progressBar2);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label5);
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(385, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(355, 345);
            this.panel2.TabIndex = 13;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(8, 10);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(120, 24);
            this.label11.TabIndex = 14;
            this.label11.Text = "Loop #2";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(135, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(210, 24);
            this.label10.TabIndex = 15;
            this.label10.Text = "";
            // 
            // label49
            // 
            this.label49.BackColor = System.Drawing.Color.Lime;
            this.label49.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.Location = new System.Drawing.Point(8, 40);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(337, 62);
            this.label49.TabIndex = 16;
            this.label49.Text = "NO FAULTS";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label9.Location = new System.Drawing.Point(8, 108);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(337, 24);
            this.label9.TabIndex = 17;
            this.label9.Text = "Process Temperature";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Verdana", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(8, 132);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(337, 40);
            this.label8.TabIndex = 18;
            this.label8.Text = "0  °F";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(8, 176);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(160, 24);
            this.label7.TabIndex = 19;
            this.label7.Text = "Setpoint";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(175, 176);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(170, 24);
            this.label6.TabIndex = 20;
            this.label6.Text = "0  °F";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(8, 206);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(337, 24);
            this.label4.TabIndex = 21;
            this.label4.Text = "Load 2";
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(8, 232);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(337, 25);
            this.progressBar2.TabIndex = 22;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(8, 262);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(337, 24);
            this.label3.TabIndex = 23;
            this.label3.Text = "0.0 Amp";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(8, 292);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(337, 24);
            this.label5.TabIndex = 24;
            this.label5.Text = "Auto  Mode, 0  %";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label20);
            this.panel3.Controls.Add(this.label19);
            this.panel3.Controls.Add(this.label50);
            this.panel3.Controls.Add(this.label18);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.label16);
            this.panel3.Controls.Add(this.label15);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.progressBar3);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.label14);
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Location = new System.Drawing.Point(755, 30);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(355, 345);
            this.panel3.TabIndex = 25;
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(8, 10);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(120, 24);
            this.label20.TabIndex = 26;
            this.label20.Text = "Loop #3";
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(135, 10);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(210, 24);
            this.label19.TabIndex = 27;
            this.label19.Text = "";
            // 
            // label50
            // 
            this.label50.BackColor = System.Drawing.Color.Lime;
            this.label50.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.Location = new System.Drawing.Point(8, 40);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(337, 62);
            this.label50.TabIndex = 28;
            this.label50.Text = "NO FAULTS";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label18.Location = new System.Drawing.Point(8, 108);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(337, 24);
            this.label18.TabIndex = 29;
            this.label18.Text = "Process Temperature";
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Verdana", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(8, 132);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(337, 40);
            this.label17.TabIndex = 30;
            this.label17.Text = "0  °F";
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(8, 176);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(160, 24);
            this.label16.TabIndex = 31;
            this.label16.Text = "Setpoint";
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(175, 176);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(170, 24);
            this.label15.TabIndex = 32;
            this.label15.Text = "0  °F";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(8, 206);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(337, 24);
            this.label13.TabIndex = 33;
            this.label13.Text = "Load 3";
            // 
            // progressBar3
            // 
            this.progressBar3.Location = new System.Drawing.Point(8, 232);
            this.progressBar3.Name = "progressBar3";
            this.progressBar3.Size = new System.Drawing.Size(337, 25);
            this.progressBar3.TabIndex = 34;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(8, 262);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(337, 24);
            this.label12.TabIndex = 35;
            this.label12.Text = "0.0 Amp";
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(8, 292);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(337, 24);
            this.label14.TabIndex = 36;
            this.label14.Text = "Auto  Mode, 0  %";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label29);
            this.panel4.Controls.Add(this.label28);
            this.panel4.Controls.Add(this.label51);
            this.panel4.Controls.Add(this.label27);
            this.panel4.Controls.Add(this.label26);
            this.panel4.Controls.Add(this.label25);
            this.panel4.Controls.Add(this.label24);
            this.panel4.Controls.Add(this.label22);
            this.panel4.Controls.Add(this.progressBar4);
            this.panel4.Controls.Add(this.label21);
            this.panel4.Controls.Add(this.label23);
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Location = new System.Drawing.Point(15, 390);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(355, 345);
            this.panel4.TabIndex = 37;
            // 
            // label29
            // 
            this.label29.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(8, 10);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(120, 24);
            this.label29.TabIndex = 38;
            this.label29.Text = "Loop #4";
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(135, 10);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(210, 24);
            this.label28.TabIndex = 39;
            this.label28.Text = "";
            // 
            // label51
            // 
            this.label51.BackColor = System.Drawing.Color.Lime;
            this.label51.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.Location = new System.Drawing.Point(8, 40);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(337, 62);
            this.label51.TabIndex = 40;
            this.label51.Text = "NO FAULTS";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label27.Location = new System.Drawing.Point(8, 108);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(337, 24);
            this.label27.TabIndex = 41;
            this.label27.Text = "Process Temperature";
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("Verdana", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(8, 132);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(337, 40);
            this.label26.TabIndex = 42;
            this.label26.Text = "0  °F";
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(8, 176);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(160, 24);
            this.label25.TabIndex = 43;
            this.label25.Text = "Setpoint";
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(175, 176);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(170, 24);
            this.label24.TabIndex = 44;
            this.label24.Text = "0  °F";
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(8, 206);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(337, 24);
            this.label22.TabIndex = 45;
            this.label22.Text = "Load 4";
            // 
            // progressBar4
            // 
            this.progressBar4.Location = new System.Drawing.Point(8, 232);
            this.progressBar4.Name = "progressBar4";
            this.progressBar4.Size = new System.Drawing.Size(337, 25);
            this.progressBar4.TabIndex = 46;
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(8, 262);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(337, 24);
            this.label21.TabIndex = 47;
            this.label21.Text = "0.0 Amp";
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(8, 292);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(337, 24);
            this.label23.TabIndex = 48;
            this.label23.Text = "Auto  Mode, 0  %";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label38);
            this.panel5.Controls.Add(this.label37);
            this.panel5.Controls.Add(this.label53);
            this.panel5.Controls.Add(this.label36);
            this.panel5.Controls.Add(this.label35);
            this.panel5.Controls.Add(this.label34);
            this.panel5.Controls.Add(this.label33);
            this.panel5.Controls.Add(this.label31);
            this.panel5.Controls.Add(this.progressBar5);
            this.panel5.Controls.Add(this.label30);
            this.panel5.Controls.Add(this.label32);
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Location = new System.Drawing.Point(385, 390);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(355, 345);
            this.panel5.TabIndex = 49;
            // 
            // label38
            // 
            this.label38.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.Location = new System.Drawing.Point(8, 10);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(120, 24);
            this.label38.TabIndex = 50;
            this.label38.Text = "Loop #5";
            // 
            // label37
            // 
            this.label37.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(135, 10);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(210, 24);
            this.label37.TabIndex = 51;
            this.label37.Text = "";
            // 
            // label53
            // 
            this.label53.BackColor = System.Drawing.Color.Lime;
            this.label53.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.Location = new System.Drawing.Point(8, 40);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(337, 62);
            this.label53.TabIndex = 52;
            this.label53.Text = "NO FAULTS";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label36
            // 
            this.label36.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label36.Location = new System.Drawing.Point(8, 108);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(337, 24);
            this.label36.TabIndex = 53;
            this.label36.Text = "Process Temperature";
            // 
            // label35
            // 
            this.label35.Font = new System.Drawing.Font("Verdana", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(8, 132);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(337, 40);
            this.label35.TabIndex = 54;
            this.label35.Text = "0  °F";
            // 
            // label34
            // 
            this.label34.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(8, 176);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(160, 24);
            this.label34.TabIndex = 55;
            this.label34.Text = "Setpoint";
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(175, 176);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(170, 24);
            this.label33.TabIndex = 56;
            this.label33.Text = "0  °F";
            // 
            // label31
            // 
            this.label31.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(8, 206);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(337, 24);
            this.label31.TabIndex = 57;
            this.label31.Text = "Load 5";
            // 
            // progressBar5
            // 
            this.progressBar5.Location = new System.Drawing.Point(8, 232);
            this.progressBar5.Name = "progressBar5";
            this.progressBar5.Size = new System.Drawing.Size(337, 25);
            this.progressBar5.TabIndex = 58;
            // 
            // label30
            // 
            this.label30.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(8, 262);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(337, 24);
            this.label30.TabIndex = 59;
            this.label30.Text = "0.0 Amp";
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(8, 292);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(337, 24);
            this.label32.TabIndex = 60;
            this.label32.Text = "Auto  Mode, 0  %";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label47);
            this.panel6.Controls.Add(this.label46);
            this.panel6.Controls.Add(this.label52);
            this.panel6.Controls.Add(this.label45);
            this.panel6.Controls.Add(this.label44);
            this.panel6.Controls.Add(this.label43);
            this.panel6.Controls.Add(this.label42);
            this.panel6.Controls.Add(this.label40);
            this.panel6.Controls.Add(this.progressBar6);
            this.panel6.Controls.Add(this.label39);
            this.panel6.Controls.Add(this.label41);
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Location = new System.Drawing.Point(755, 390);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(355, 345);
            this.panel6.TabIndex = 61;
            // 
            // label47
            // 
            this.label47.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.Location = new System.Drawing.Point(8, 10);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(120, 24);
            this.label47.TabIndex = 62;
            this.label47.Text = "Loop #6";
            // 
            // label46
            // 
            this.label46.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.Location = new System.Drawing.Point(135, 10);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(210, 24);
            this.label46.TabIndex = 63;
            this.label46.Text = "";
            // 
            // label52
            // 
            this.label52.BackColor = System.Drawing.Color.Lime;
            this.label52.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.Location = new System.Drawing.Point(8, 40);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(337, 62);
            this.label52.TabIndex = 64;
            this.label52.Text = "NO FAULTS";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label45
            // 
            this.label45.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label45.Location = new System.Drawing.Point(8, 108);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(337, 24);
            this.label45.TabIndex = 65;
            this.label45.Text = "Process Temperature";
            // 
            // label44
            // 
            this.label44.Font = new System.Drawing.Font("Verdana", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.Location = new System.Drawing.Point(8, 132);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(337, 40);
            this.label44.TabIndex = 66;
            this.label44.Text = "0  °F";
            // 
            // label43
            // 
            this.label43.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new System.Drawing.Point(8, 176);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(160, 24);
            this.label43.TabIndex = 67;
            this.label43.Text = "Setpoint";
            // 
            // label42
            // 
            this.label42.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new System.Drawing.Point(175, 176);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(170, 24);
            this.label42.TabIndex = 68;
            this.label42.Text = "0  °F";
            // 
            // label40
            // 
            this.label40.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.Location = new System.Drawing.Point(8, 206);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(337, 24);
            this.label40.TabIndex = 69;
            this.label40.Text = "Load 6";
            // 
            // progressBar6
            // 
            this.progressBar6.Location = new System.Drawing.Point(8, 232);
            this.progressBar6.Name = "progressBar6";
            this.progressBar6.Size = new System.Drawing.Size(337, 25);
            this.progressBar6.TabIndex = 70;
            // 
            // label39
            // 
            this.label39.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.Location = new System.Drawing.Point(8, 262);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(337, 24);
            this.label39.TabIndex = 71;
            this.label39.Text = "0.0 Amp";
            // 
            // label41
            // 
            this.label41.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.Location = new System.Drawing.Point(8, 292);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(337, 24);
            this.label41.TabIndex = 72;
            this.label41.Text = "Auto  Mode, 0  %";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.LogInbutton);
            this.panel7.Controls.Add(this.LogOffbutton);
            this.panel7.Controls.Add(this.AddSystembutton);
            this.panel7.Controls.Add(this.EditSystembutton);
            this.panel7.Controls.Add(this.Setupbutton);
            this.panel7.Controls.Add(this.Faultsbutton);
            this.panel7.Controls.Add(this.Logsbutton);
            this.panel7.Controls.Add(this.Commsbutton);
            this.panel7.Controls.Add(this.Resetbutton);
            this.panel7.Controls.Add(this.AppSetupbutton);
            this.panel7.Controls.Add(this.Syncbutton);
            this.panel7.Controls.Add(this.ConnectAllbutton);
            this.panel7.Controls.Add(this.Mainbutton);
            this.panel7.Location = new System.Drawing.Point(1540, 60);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(360, 750);
            this.panel7.TabIndex = 73;
            // 
            // LogInbutton
            // 
            this.LogInbutton.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LogInbutton.Location = new System.Drawing.Point(5, 5);
            this.LogInbutton.Name = "LogInbutton";
            this.LogInbutton.Size = new System.Drawing.Size(170, 50);
            this.LogInbutton.TabIndex = 74;
            this.LogInbutton.Text = "Log In";
            this.LogInbutton.UseVisualStyleBackColor = true;
            this.LogInbutton.Click += new System.EventHandler(this.LogInbutton_Click);
            // 
            // LogOffbutton
            // 
            this.LogOffbutton.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LogOffbutton.Location = new System.Drawing.Point(185, 5);
            this.LogOffbutton.Name = "LogOffbutton";
            this.LogOffbutton.Size = new System.Drawing.Size(170, 50);
            this.LogOffbutton.TabIndex = 75;
            this.LogOffbutton.Text = "Log Off";
            this.LogOffbutton.UseVisualStyleBackColor = true;
            this.LogOffbutton.Click += new System.EventHandler(this.LogOffbutton_Click);
            // 
            // AddSystembutton
            // 
            this.AddSystembutton.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AddSystembutton.Location = new System.Drawing.Point(5, 65);
            this.AddSystembutton.Name = "AddSystembutton";
            this.AddSystembutton.Size = new System.Drawing.Size(170, 50);
            this.AddSystembutton.TabIndex = 76;
            this.AddSystembutton.Text = "Add System";
            this.AddSystembutton.UseVisualStyleBackColor = true;
            this.AddSystembutton.Click += new System.EventHandler(this.AddSystembutton_Click);
            // 
            // EditSystembutton
            // 
            this.EditSystembutton.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EditSystembutton.Location = new System.Drawing.Point(185, 65);
            this.EditSystembutton.Name = "EditSystembutton";
            this.EditSystembutton.Size = new System.Drawing.Size(170, 50);
            this.EditSystembutton.TabIndex = 77;
            this.EditSystembutton.Text = "Edit System";
            this.EditSystembutton.UseVisualStyleBackColor = true;
            this.EditSystembutton.Click += new System.EventHandler(this.EditSystembutton_Click);
            // 
            // Setupbutton
            // 
            this.Setupbutton.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Setupbutton.Location = new System.Drawing.Point(5, 125);
            this.Setupbutton.Name = "Setupbutton";
            this.Setupbutton.Size = new System.Drawing.Size(170, 50);
            this.Setupbutton.TabIndex = 78;
            this.Setupbutton.Text = "Setup";
            this.Setupbutton.UseVisualStyleBackColor = true;
            this.Setupbutton.Click += new System.EventHandler(this.Setupbutton_Click);
            // 
            // Faultsbutton
            // 
            this.Faultsbutton.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Faultsbutton.Location = new System.Drawing.Point(185, 125);
            this.Faultsbutton.Name = "Faultsbutton";
            this.Faultsbutton.Size = new System.Drawing.Size(170, 50);
            this.Faultsbutton.TabIndex = 79;
            this.Faultsbutton.Text = "Faults";
            this.Faultsbutton.UseVisualStyleBackColor = true;
            this.Faultsbutton.Click += new System.EventHandler(this.Faultsbutton_Click);
            // 
            // Logsbutton
            // 
            this.Logsbutton.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Logsbutton.Location = new System.Drawing.Point(5, 185);
            this.Logsbutton.Name = "Logsbutton";
            this.Logsbutton.Size = new System.Drawing.Size(170, 50);
            this.Logsbutton.TabIndex = 80;
            this.Logsbutton.Text = "Logs";
            this.Logsbutton.UseVisualStyleBackColor = true;
            this.Logsbutton.Click += new System.EventHandler(this.Logsbutton_Click);
            // 
            // Commsbutton
            // 
            this.Commsbutton.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Commsbutton.Location = new System.Drawing.Point(185, 185);
            this.Commsbutton.Name = "Commsbutton";
            this.Commsbutton.Size = new System.Drawing.Size(170, 50);
            this.Commsbutton.TabIndex = 81;
            this.Commsbutton.Text = "Comms";
            this.Commsbutton.UseVisualStyleBackColor = true;
            this.Commsbutton.Click += new System.EventHandler(this.Commsbutton_Click);
            // 
            // Resetbutton
            // 
            this.Resetbutton.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Resetbutton.Location = new System.Drawing.Point(5, 245);
            this.Resetbutton.Name = "Resetbutton";
            this.Resetbutton.Size = new System.Drawing.Size(170, 50);
            this.Resetbutton.TabIndex = 82;
            this.Resetbutton.Text = "Reset";
            this.Resetbutton.UseVisualStyleBackColor = true;
            this.Resetbutton.Click += new System.EventHandler(this.Resetbutton_Click);
            // 
            // AppSetupbutton
            // 
            this.AppSetupbutton.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AppSetupbutton.Location = new System.Drawing.Point(185, 245);
            this.AppSetupbutton.Name = "AppSetupbutton";
            this.AppSetupbutton.Size = new System.Drawing.Size(170, 50);
            this.AppSetupbutton.TabIndex = 83;
            this.AppSetupbutton.Text = "App Setup";
            this.AppSetupbutton.UseVisualStyleBackColor = true;
            this.AppSetupbutton.Click += new System.EventHandler(this.AppSetupbutton_Click);
            // 
            // Syncbutton
            // 
            this.Syncbutton.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Syncbutton.Location = new System.Drawing.Point(5, 305);
            this.Syncbutton.Name = "Syncbutton";
            this.Syncbutton.Size = new System.Drawing.Size(170, 50);
            this.Syncbutton.TabIndex = 84;
            this.Syncbutton.Text = "Sync";
            this.Syncbutton.UseVisualStyleBackColor = true;
            this.Syncbutton.Click += new System.EventHandler(this.Syncbutton_Click);
            // 
            // ConnectAllbutton
            // 
            this.ConnectAllbutton.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ConnectAllbutton.Location = new System.Drawing.Point(185, 305);
            this.ConnectAllbutton.Name = "ConnectAllbutton";
            this.ConnectAllbutton.Size = new System.Drawing.Size(170, 50);
            this.ConnectAllbutton.TabIndex = 85;
            this.ConnectAllbutton.Text = "Connect All";
            this.ConnectAllbutton.UseVisualStyleBackColor = true;
            this.ConnectAllbutton.Click += new System.EventHandler(this.ConnectAllbutton_Click);
            // 
            // Mainbutton
            // 
            this.Mainbutton.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Mainbutton.Location = new System.Drawing.Point(5, 365);
            this.Mainbutton.Name = "Mainbutton";
            this.Mainbutton.Size = new System.Drawing.Size(170, 50);
            this.Mainbutton.TabIndex = 86;
            this.Mainbutton.Text = "Main";
            this.Mainbutton.UseVisualStyleBackColor = true;
            // 
            // Leftbutton
            // 
            this.Leftbutton.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Leftbutton.Location = new System.Drawing.Point(400, 825);
            this.Leftbutton.Name = "Leftbutton";
            this.Leftbutton.Size = new System.Drawing.Size(80, 40);
            this.Leftbutton.TabIndex = 87;
            this.Leftbutton.Text = "<";
            this.Leftbutton.UseVisualStyleBackColor = true;
            this.Leftbutton.Click += new System.EventHandler(this.Leftbutton_Click);
            // 
            // Page1button
            // 
            this.Page1button.BackColor = System.Drawing.Color.Lime;
            this.Page1button.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Page1button.Location = new System.Drawing.Point(490, 825);
            this.Page1button.Name = "Page1button";
            this.Page1button.Size = new System.Drawing.Size(72, 40);
            this.Page1button.TabIndex = 88;
            this.Page1button.Text = "1-6";
            this.Page1button.UseVisualStyleBackColor = false;
            this.Page1button.Click += new System.EventHandler(this.Page1button_Click);
            // 
            // Page2button
            // 
            this.Page2button.BackColor = System.Drawing.Color.Lime;
            this.Page2button.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Page2button.Location = new System.Drawing.Point(566, 825);
            this.Page2button.Name = "Page2button";
            this.Page2button.Size = new System.Drawing.Size(72, 40);
            this.Page2button.TabIndex = 89;
            this.Page2button.Text = "7-12";
            this.Page2button.UseVisualStyleBackColor = false;
            this.Page2button.Click += new System.EventHandler(this.Page2button_Click);
            // 
            // Page3button
            // 
            this.Page3button.BackColor = System.Drawing.Color.Lime;
            this.Page3button.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Page3button.Location = new System.Drawing.Point(642, 825);
            this.Page3button.Name = "Page3button";
            this.Page3button.Size = new System.Drawing.Size(72, 40);
            this.Page3button.TabIndex = 90;
            this.Page3button.Text = "13-18";
            this.Page3button.UseVisualStyleBackColor = false;
            this.Page3button.Click += new System.EventHandler(this.Page3button_Click);
            // 
            // Page4button
            // 
            this.Page4button.BackColor = System.Drawing.Color.Lime;
            this.Page4button.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Page4button.Location = new System.Drawing.Point(718, 825);
            this.Page4button.Name = "Page4button";
            this.Page4button.Size = new System.Drawing.Size(72, 40);
            this.Page4button.TabIndex = 91;
            this.Page4button.Text = "19-24";
            this.Page4button.UseVisualStyleBackColor = false;
            this.Page4button.Click += new System.EventHandler(this.Page4button_Click);
            // 
            // Page5button
            // 
            this.Page5button.BackColor = System.Drawing.Color.Lime;
            this.Page5button.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Page5button.Location = new System.Drawing.Point(794, 825);
            this.Page5button.Name = "Page5button";
            this.Page5button.Size = new System.Drawing.Size(72, 40);
            this.Page5button.TabIndex = 92;
            this.Page5button.Text = "25-30";
            this.Page5button.UseVisualStyleBackColor = false;
            this.Page5button.Click += new System.EventHandler(this.Page5button_Click);
            // 
            // Page6button
            // 
            this.Page6button.BackColor = System.Drawing.Color.Lime;
            this.Page6button.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Page6button.Location = new System.Drawing.Point(870, 825);
            this.Page6button.Name = "Page6button";
            this.Page6button.Size = new System.Drawing.Size(72, 40);
            this.Page6button.TabIndex = 93;
            this.Page6button.Text = "31-36";
            this.Page6button.UseVisualStyleBackColor = false;
            this.Page6button.Click += new System.EventHandler(this.Page6button_Click);
            // 
            // Page7button
            // 
            this.Page7button.BackColor = System.Drawing.Color.Lime;
            this.Page7button.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Page7button.Location = new System.Drawing.Point(946, 825);
            this.Page7button.Name = "Page7button";
            this.Page7button.Size = new System.Drawing.Size(72, 40);
            this.Page7button.TabIndex = 94;
            this.Page7button.Text = "37-42";
            this.Page7button.UseVisualStyleBackColor = false;
            this.Page7button.Click += new System.EventHandler(this.Page7button_Click);
            // 
            // Page8button
            // 
            this.Page8button.BackColor = System.Drawing.Color.Lime;
            this.Page8button.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Page8button.Location = new System.Drawing.Point(1022, 825);
            this.Page8button.Name = "Page8button";
            this.Page8button.Size = new System.Drawing.Size(72, 40);
            this.Page8button.TabIndex = 95;
            this.Page8button.Text = "43-48";
            this.Page8button.UseVisualStyleBackColor = false;
            this.Page8button.Click += new System.EventHandler(this.Page8button_Click);
            // 
            // Page9button
            // 
            this.Page9button.BackColor = System.Drawing.Color.Lime;
            this.Page9button.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Page9button.Location = new System.Drawing.Point(1098, 825);
            this.Page9button.Name = "Page9button";
            this.Page9button.Size = new System.Drawing.Size(72, 40);
            this.Page9button.TabIndex = 96;
            this.Page9button.Text = "49-54";
            this.Page9button.UseVisualStyleBackColor = false;
            this.Page9button.Click += new System.EventHandler(this.Page9button_Click);
            // 
            // Page10button
            // 
            this.Page10button.BackColor = System.Drawing.Color.Lime;
            this.Page10button.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Page10button.Location = new System.Drawing.Point(1174, 825);
            this.Page10button.Name = "Page10button";
            this.Page10button.Size = new System.Drawing.Size(72, 40);
            this.Page10button.TabIndex = 97;
            this.Page10button.Text = "55-60";
            this.Page10button.UseVisualStyleBackColor = false;
            this.Page10button.Click += new System.EventHandler(this.Page10button_Click);
            // 
            // Page11button
            // 
            this.Page11button.BackColor = System.Drawing.Color.Lime;
            this.Page11button.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Page11button.Location = new System.Drawing.Point(1250, 825);
            this.Page11button.Name = "Page11button";
            this.Page11button.Size = new System.Drawing.Size(72, 40);
            this.Page11button.TabIndex = 98;
            this.Page11button.Text = "61-66";
            this.Page11button.UseVisualStyleBackColor = false;
            this.Page11button.Click += new System.EventHandler(this.Page11button_Click);
            // 
            // Page12button
            // 
            this.Page12button.BackColor = System.Drawing.Color.Lime;
            this.Page12button.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Page12button.Location = new System.Drawing.Point(1326, 825);
            this.Page12button.Name = "Page12button";
            this.Page12button.Size = new System.Drawing.Size(72, 40);
            this.Page12button.TabIndex = 99;
            this.Page12button.Text = "67-72";
            this.Page12button.UseVisualStyleBackColor = false;
            this.Page12button.Click += new System.EventHandler(this.Page12button_Click);
            // 
            // Rightbutton
            // 
            this.Rightbutton.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Rightbutton.Location = new System.Drawing.Point(1405, 825);
            this.Rightbutton.Name = "Rightbutton";
            this.Rightbutton.Size = new System.Drawing.Size(80, 40);
            this.Rightbutton.TabIndex = 100;
            this.Rightbutton.Text = ">";
            this.Rightbutton.UseVisualStyleBackColor = true;
            this.Rightbutton.Click += new System.EventHandler(this.Rightbutton_Click);
            // 
            // label55
            // 
            this.label55.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label55.Location = new System.Drawing.Point(400, 875);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(200, 24);
            this.label55.TabIndex = 101;
            this.label55.Text = "1-6";
            // 
            // label56
            // 
            this.label56.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label56.Location = new System.Drawing.Point(1325, 35);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(200, 24);
            this.label56.TabIndex = 102;
            this.label56.Text = "1-6";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label57
            // 
            this.label57.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label57.Location = new System.Drawing.Point(170, 12);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(400, 36);
            this.label57.TabIndex = 103;
            this.label57.Text = "iTRACE";
            // 
            // label58
            // 
            this.label58.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label58.Location = new System.Drawing.Point(10, 60);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(370, 22);
            this.label58.TabIndex = 104;
            this.label58.Text = "Sites";
            // 
            // label59
            // 
            this.label59.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label59.Location = new System.Drawing.Point(10, 635);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(370, 22);
            this.label59.TabIndex = 105;
            this.label59.Text = "Panels";
            // 
            // Expandbutton
            // 
            this.Expandbutton.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Expandbutton.Location = new System.Drawing.Point(10, 590);
            this.Expandbutton.Name = "Expandbutton";
            this.Expandbutton.Size = new System.Drawing.Size(180, 35);
            this.Expandbutton.TabIndex = 106;
            this.Expandbutton.Text = "Expand";
            this.Expandbutton.UseVisualStyleBackColor = true;
            this.Expandbutton.Click += new System.EventHandler(this.Expandbutton_Click);
            // 
            // Collapsebutton
            // 
            this.Collapsebutton.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Collapsebutton.Location = new System.Drawing.Point(200, 590);
            this.Collapsebutton.Name = "Collapsebutton";
            this.Collapsebutton.Size = new System.Drawing.Size(180, 35);
            this.Collapsebutton.TabIndex = 107;
            this.Collapsebutton.Text = "Collapse";
            this.Collapsebutton.UseVisualStyleBackColor = true;
            this.Collapsebutton.Click += new System.EventHandler(this.Collapsebutton_Click);
            // 
            // treeView1
            // 
            this.treeView1.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeView1.Location = new System.Drawing.Point(10, 85);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(370, 500);
            this.treeView1.TabIndex = 108;
            this.treeView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseClick);
            this.treeView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDoubleClick);
            // 
            // listBox1
            // 
            this.listBox1.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 18;
            this.listBox1.Location = new System.Drawing.Point(10, 660);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(370, 328);
            this.listBox1.TabIndex = 109;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseClick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(10, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(150, 50);
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(1750, 5);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(150, 50);
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(1540, 825);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(360, 160);
            this.pictureBox3.TabStop = false;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1904, 1001);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.Leftbutton);
            this.Controls.Add(this.Page1button);
            this.Controls.Add(this.Page2button);
            this.Controls.Add(this.Page3button);
            this.Controls.Add(this.Page4button);
            this.Controls.Add(this.Page5button);
            this.Controls.Add(this.Page6button);
            this.Controls.Add(this.Page7button);
            this.Controls.Add(this.Page8button);
            this.Controls.Add(this.Page9button);
            this.Controls.Add(this.Page10button);
            this.Controls.Add(this.Page11button);
            this.Controls.Add(this.Page12button);
            this.Controls.Add(this.Rightbutton);
            this.Controls.Add(this.label55);
            this.Controls.Add(this.label56);
            this.Controls.Add(this.label57);
            this.Controls.Add(this.label58);
            this.Controls.Add(this.label59);
            this.Controls.Add(this.Expandbutton);
            this.Controls.Add(this.Collapsebutton);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox3);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "iTRACE";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
