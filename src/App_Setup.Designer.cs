namespace QuaroBex
{
    partial class App_Setup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel_visible_checkBox = new System.Windows.Forms.CheckBox();
            this.connect_on_startup_checkBox = new System.Windows.Forms.CheckBox();
            this.use_audible_sound_checkBox = new System.Windows.Forms.CheckBox();
            this.send_report_checkBox = new System.Windows.Forms.CheckBox();
            this.send_email_checkBox = new System.Windows.Forms.CheckBox();
            this.send_email_when_GFI_checkBox = new System.Windows.Forms.CheckBox();
            this.send_email_when_HI_TEMP_checkBox = new System.Windows.Forms.CheckBox();
            this.send_email_when_LO_TEMP_checkBox = new System.Windows.Forms.CheckBox();
            this.send_email_when_HI_CURRENT_checkBox = new System.Windows.Forms.CheckBox();
            this.send_email_when_LO_CURRENT_checkBox = new System.Windows.Forms.CheckBox();
            this.send_email_when_SENSOR_checkBox = new System.Windows.Forms.CheckBox();
            this.send_email_when_COM_ERROR_checkBox = new System.Windows.Forms.CheckBox();
            this.send_report_to_textBox = new System.Windows.Forms.TextBox();
            this.send_report_every_textBox = new System.Windows.Forms.TextBox();
            this.level3_code_textBox = new System.Windows.Forms.TextBox();
            this.level2_code_textBox = new System.Windows.Forms.TextBox();
            this.level1_code_textBox = new System.Windows.Forms.TextBox();
            this.level0_code_textBox = new System.Windows.Forms.TextBox();
            this.send_email_to_textBox = new System.Windows.Forms.TextBox();
            this.send_report_to_label = new System.Windows.Forms.Label();
            this.send_report_every_label = new System.Windows.Forms.Label();
            this.level3_code_label = new System.Windows.Forms.Label();
            this.level2_code_label = new System.Windows.Forms.Label();
            this.level1_code_label = new System.Windows.Forms.Label();
            this.level0_code_label = new System.Windows.Forms.Label();
            this.send_email_to_label = new System.Windows.Forms.Label();
            this.send_email_when_label = new System.Windows.Forms.Label();
            this.Savebutton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // panel_visible_checkBox
            //
            this.panel_visible_checkBox.AutoSize = true;
            this.panel_visible_checkBox.Location = new System.Drawing.Point(20, 20);
            this.panel_visible_checkBox.Name = "panel_visible_checkBox";
            this.panel_visible_checkBox.TabIndex = 0;
            this.panel_visible_checkBox.Text = "Show the panel list";
            this.panel_visible_checkBox.UseVisualStyleBackColor = true;
            //
            // connect_on_startup_checkBox
            //
            this.connect_on_startup_checkBox.AutoSize = true;
            this.connect_on_startup_checkBox.Location = new System.Drawing.Point(20, 50);
            this.connect_on_startup_checkBox.Name = "connect_on_startup_checkBox";
            this.connect_on_startup_checkBox.TabIndex = 1;
            this.connect_on_startup_checkBox.Text = "Connect to all panels on startup";
            this.connect_on_startup_checkBox.UseVisualStyleBackColor = true;
            //
            // use_audible_sound_checkBox
            //
            this.use_audible_sound_checkBox.AutoSize = true;
            this.use_audible_sound_checkBox.Location = new System.Drawing.Point(20, 80);
            this.use_audible_sound_checkBox.Name = "use_audible_sound_checkBox";
            this.use_audible_sound_checkBox.TabIndex = 2;
            this.use_audible_sound_checkBox.Text = "Use audible sound";
            this.use_audible_sound_checkBox.UseVisualStyleBackColor = true;
            //
            // send_report_checkBox
            //
            this.send_report_checkBox.AutoSize = true;
            this.send_report_checkBox.Location = new System.Drawing.Point(20, 110);
            this.send_report_checkBox.Name = "send_report_checkBox";
            this.send_report_checkBox.TabIndex = 3;
            this.send_report_checkBox.Text = "Send report";
            this.send_report_checkBox.UseVisualStyleBackColor = true;
            //
            // send_email_checkBox
            //
            this.send_email_checkBox.AutoSize = true;
            this.send_email_checkBox.Location = new System.Drawing.Point(380, 20);
            this.send_email_checkBox.Name = "send_email_checkBox";
            this.send_email_checkBox.TabIndex = 4;
            this.send_email_checkBox.Text = "Send e-mail";
            this.send_email_checkBox.UseVisualStyleBackColor = true;
            //
            // send_email_when_GFI_checkBox
            //
            this.send_email_when_GFI_checkBox.AutoSize = true;
            this.send_email_when_GFI_checkBox.Location = new System.Drawing.Point(400, 110);
            this.send_email_when_GFI_checkBox.Name = "send_email_when_GFI_checkBox";
            this.send_email_when_GFI_checkBox.TabIndex = 5;
            this.send_email_when_GFI_checkBox.Text = "GFI";
            this.send_email_when_GFI_checkBox.UseVisualStyleBackColor = true;
            //
            // send_email_when_HI_TEMP_checkBox
            //
            this.send_email_when_HI_TEMP_checkBox.AutoSize = true;
            this.send_email_when_HI_TEMP_checkBox.Location = new System.Drawing.Point(400, 135);
            this.send_email_when_HI_TEMP_checkBox.Name = "send_email_when_HI_TEMP_checkBox";
            this.send_email_when_HI_TEMP_checkBox.TabIndex = 6;
            this.send_email_when_HI_TEMP_checkBox.Text = "High temperature";
            this.send_email_when_HI_TEMP_checkBox.UseVisualStyleBackColor = true;
            //
            // send_email_when_LO_TEMP_checkBox
            //
            this.send_email_when_LO_TEMP_checkBox.AutoSize = true;
            this.send_email_when_LO_TEMP_checkBox.Location = new System.Drawing.Point(400, 160);
            this.send_email_when_LO_TEMP_checkBox.Name = "send_email_when_LO_TEMP_checkBox";
            this.send_email_when_LO_TEMP_checkBox.TabIndex = 7;
            this.send_email_when_LO_TEMP_checkBox.Text = "Low temperature";
            this.send_email_when_LO_TEMP_checkBox.UseVisualStyleBackColor = true;
            //
            // send_email_when_HI_CURRENT_checkBox
            //
            this.send_email_when_HI_CURRENT_checkBox.AutoSize = true;
            this.send_email_when_HI_CURRENT_checkBox.Location = new System.Drawing.Point(400, 185);
            this.send_email_when_HI_CURRENT_checkBox.Name = "send_email_when_HI_CURRENT_checkBox";
            this.send_email_when_HI_CURRENT_checkBox.TabIndex = 8;
            this.send_email_when_HI_CURRENT_checkBox.Text = "High current";
            this.send_email_when_HI_CURRENT_checkBox.UseVisualStyleBackColor = true;
            //
            // send_email_when_LO_CURRENT_checkBox
            //
            this.send_email_when_LO_CURRENT_checkBox.AutoSize = true;
            this.send_email_when_LO_CURRENT_checkBox.Location = new System.Drawing.Point(400, 210);
            this.send_email_when_LO_CURRENT_checkBox.Name = "send_email_when_LO_CURRENT_checkBox";
            this.send_email_when_LO_CURRENT_checkBox.TabIndex = 9;
            this.send_email_when_LO_CURRENT_checkBox.Text = "Low current";
            this.send_email_when_LO_CURRENT_checkBox.UseVisualStyleBackColor = true;
            //
            // send_email_when_SENSOR_checkBox
            //
            this.send_email_when_SENSOR_checkBox.AutoSize = true;
            this.send_email_when_SENSOR_checkBox.Location = new System.Drawing.Point(400, 235);
            this.send_email_when_SENSOR_checkBox.Name = "send_email_when_SENSOR_checkBox";
            this.send_email_when_SENSOR_checkBox.TabIndex = 10;
            this.send_email_when_SENSOR_checkBox.Text = "Sensor error";
            this.send_email_when_SENSOR_checkBox.UseVisualStyleBackColor = true;
            //
            // send_email_when_COM_ERROR_checkBox
            //
            this.send_email_when_COM_ERROR_checkBox.AutoSize = true;
            this.send_email_when_COM_ERROR_checkBox.Location = new System.Drawing.Point(400, 260);
            this.send_email_when_COM_ERROR_checkBox.Name = "send_email_when_COM_ERROR_checkBox";
            this.send_email_when_COM_ERROR_checkBox.TabIndex = 11;
            this.send_email_when_COM_ERROR_checkBox.Text = "Communication error";
            this.send_email_when_COM_ERROR_checkBox.UseVisualStyleBackColor = true;
            //
            // send_report_to_label
            //
            this.send_report_to_label.AutoSize = true;
            this.send_report_to_label.Location = new System.Drawing.Point(20, 143);
            this.send_report_to_label.Name = "send_report_to_label";
            this.send_report_to_label.Text = "Send report to:";
            //
            // send_report_every_label
            //
            this.send_report_every_label.AutoSize = true;
            this.send_report_every_label.Location = new System.Drawing.Point(20, 173);
            this.send_report_every_label.Name = "send_report_every_label";
            this.send_report_every_label.Text = "Every (hours):";
            //
            // level3_code_label
            //
            this.level3_code_label.AutoSize = true;
            this.level3_code_label.Location = new System.Drawing.Point(20, 213);
            this.level3_code_label.Name = "level3_code_label";
            this.level3_code_label.Text = "Manager code:";
            //
            // level2_code_label
            //
            this.level2_code_label.AutoSize = true;
            this.level2_code_label.Location = new System.Drawing.Point(20, 243);
            this.level2_code_label.Name = "level2_code_label";
            this.level2_code_label.Text = "Supervisor code:";
            //
            // level1_code_label
            //
            this.level1_code_label.AutoSize = true;
            this.level1_code_label.Location = new System.Drawing.Point(20, 273);
            this.level1_code_label.Name = "level1_code_label";
            this.level1_code_label.Text = "Engineer code:";
            //
            // level0_code_label
            //
            this.level0_code_label.AutoSize = true;
            this.level0_code_label.Location = new System.Drawing.Point(20, 303);
            this.level0_code_label.Name = "level0_code_label";
            this.level0_code_label.Text = "Factory crew code:";
            //
            // send_email_to_label
            //
            this.send_email_to_label.AutoSize = true;
            this.send_email_to_label.Location = new System.Drawing.Point(380, 53);
            this.send_email_to_label.Name = "send_email_to_label";
            this.send_email_to_label.Text = "Send e-mail to:";
            //
            // send_email_when_label
            //
            this.send_email_when_label.AutoSize = true;
            this.send_email_when_label.Location = new System.Drawing.Point(380, 88);
            this.send_email_when_label.Name = "send_email_when_label";
            this.send_email_when_label.Text = "Send an e-mail on:";
            //
            // send_report_to_textBox
            //
            this.send_report_to_textBox.Location = new System.Drawing.Point(150, 140);
            this.send_report_to_textBox.Name = "send_report_to_textBox";
            this.send_report_to_textBox.Size = new System.Drawing.Size(180, 20);
            this.send_report_to_textBox.TabIndex = 12;
            //
            // send_report_every_textBox
            //
            this.send_report_every_textBox.Location = new System.Drawing.Point(150, 170);
            this.send_report_every_textBox.Name = "send_report_every_textBox";
            this.send_report_every_textBox.Size = new System.Drawing.Size(60, 20);
            this.send_report_every_textBox.TabIndex = 13;
            //
            // level3_code_textBox
            //
            this.level3_code_textBox.Location = new System.Drawing.Point(150, 210);
            this.level3_code_textBox.Name = "level3_code_textBox";
            this.level3_code_textBox.Size = new System.Drawing.Size(120, 20);
            this.level3_code_textBox.TabIndex = 14;
            //
            // level2_code_textBox
            //
            this.level2_code_textBox.Location = new System.Drawing.Point(150, 240);
            this.level2_code_textBox.Name = "level2_code_textBox";
            this.level2_code_textBox.Size = new System.Drawing.Size(120, 20);
            this.level2_code_textBox.TabIndex = 15;
            //
            // level1_code_textBox
            //
            this.level1_code_textBox.Location = new System.Drawing.Point(150, 270);
            this.level1_code_textBox.Name = "level1_code_textBox";
            this.level1_code_textBox.Size = new System.Drawing.Size(120, 20);
            this.level1_code_textBox.TabIndex = 16;
            //
            // level0_code_textBox
            //
            this.level0_code_textBox.Location = new System.Drawing.Point(150, 300);
            this.level0_code_textBox.Name = "level0_code_textBox";
            this.level0_code_textBox.Size = new System.Drawing.Size(120, 20);
            this.level0_code_textBox.TabIndex = 17;
            //
            // send_email_to_textBox
            //
            this.send_email_to_textBox.Location = new System.Drawing.Point(510, 50);
            this.send_email_to_textBox.Name = "send_email_to_textBox";
            this.send_email_to_textBox.Size = new System.Drawing.Size(180, 20);
            this.send_email_to_textBox.TabIndex = 18;
            //
            // Savebutton
            //
            this.Savebutton.Location = new System.Drawing.Point(590, 310);
            this.Savebutton.Name = "Savebutton";
            this.Savebutton.Size = new System.Drawing.Size(100, 35);
            this.Savebutton.TabIndex = 19;
            this.Savebutton.Text = "Save";
            this.Savebutton.UseVisualStyleBackColor = true;
            this.Savebutton.Click += new System.EventHandler(this.Savebutton_Click);
            //
            // App_Setup
            //
            this.ClientSize = new System.Drawing.Size(710, 360);
            this.Controls.Add(this.panel_visible_checkBox);
            this.Controls.Add(this.connect_on_startup_checkBox);
            this.Controls.Add(this.use_audible_sound_checkBox);
            this.Controls.Add(this.send_report_checkBox);
            this.Controls.Add(this.send_email_checkBox);
            this.Controls.Add(this.send_email_when_GFI_checkBox);
            this.Controls.Add(this.send_email_when_HI_TEMP_checkBox);
            this.Controls.Add(this.send_email_when_LO_TEMP_checkBox);
            this.Controls.Add(this.send_email_when_HI_CURRENT_checkBox);
            this.Controls.Add(this.send_email_when_LO_CURRENT_checkBox);
            this.Controls.Add(this.send_email_when_SENSOR_checkBox);
            this.Controls.Add(this.send_email_when_COM_ERROR_checkBox);
            this.Controls.Add(this.send_report_to_label);
            this.Controls.Add(this.send_report_every_label);
            this.Controls.Add(this.level3_code_label);
            this.Controls.Add(this.level2_code_label);
            this.Controls.Add(this.level1_code_label);
            this.Controls.Add(this.level0_code_label);
            this.Controls.Add(this.send_email_to_label);
            this.Controls.Add(this.send_email_when_label);
            this.Controls.Add(this.send_report_to_textBox);
            this.Controls.Add(this.send_report_every_textBox);
            this.Controls.Add(this.level3_code_textBox);
            this.Controls.Add(this.level2_code_textBox);
            this.Controls.Add(this.level1_code_textBox);
            this.Controls.Add(this.level0_code_textBox);
            this.Controls.Add(this.send_email_to_textBox);
            this.Controls.Add(this.Savebutton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "App_Setup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "App Setup";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox panel_visible_checkBox;
        private System.Windows.Forms.CheckBox connect_on_startup_checkBox;
        private System.Windows.Forms.CheckBox use_audible_sound_checkBox;
        private System.Windows.Forms.CheckBox send_report_checkBox;
        private System.Windows.Forms.CheckBox send_email_checkBox;
        private System.Windows.Forms.CheckBox send_email_when_GFI_checkBox;
        private System.Windows.Forms.CheckBox send_email_when_HI_TEMP_checkBox;
        private System.Windows.Forms.CheckBox send_email_when_LO_TEMP_checkBox;
        private System.Windows.Forms.CheckBox send_email_when_HI_CURRENT_checkBox;
        private System.Windows.Forms.CheckBox send_email_when_LO_CURRENT_checkBox;
        private System.Windows.Forms.CheckBox send_email_when_SENSOR_checkBox;
        private System.Windows.Forms.CheckBox send_email_when_COM_ERROR_checkBox;
        private System.Windows.Forms.TextBox send_report_to_textBox;
        private System.Windows.Forms.TextBox send_report_every_textBox;
        private System.Windows.Forms.TextBox level3_code_textBox;
        private System.Windows.Forms.TextBox level2_code_textBox;
        private System.Windows.Forms.TextBox level1_code_textBox;
        private System.Windows.Forms.TextBox level0_code_textBox;
        private System.Windows.Forms.TextBox send_email_to_textBox;
        private System.Windows.Forms.Label send_report_to_label;
        private System.Windows.Forms.Label send_report_every_label;
        private System.Windows.Forms.Label level3_code_label;
        private System.Windows.Forms.Label level2_code_label;
        private System.Windows.Forms.Label level1_code_label;
        private System.Windows.Forms.Label level0_code_label;
        private System.Windows.Forms.Label send_email_to_label;
        private System.Windows.Forms.Label send_email_when_label;
        private System.Windows.Forms.Button Savebutton;
    }
}
