namespace QuaroBex
{
    partial class Setup_Form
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

        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Sendbutton = new System.Windows.Forms.Button();
            this.Closebutton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 60;
            this.dataGridView1.Size = new System.Drawing.Size(1476, 600);
            this.dataGridView1.TabIndex = 0;
            // One column per setting, in the order the Send button copies them back.
            string[] headers = { "Circuit Name", "Setpoint", "Default Demand", "Proportional", "Integral", "Derivative",
                "Deadband", "Hi Temp Alarm", "Lo Temp Alarm", "Hi Load Alarm", "Lo Load Alarm", "GFI Alarm",
                "Soft Start", "PID", "Trip", "Latch", "Disabled", "Manual" };
            for (int i = 0; i < headers.Length; i++)
            {
                System.Windows.Forms.DataGridViewColumn column;
                if (i < 12)
                    column = new System.Windows.Forms.DataGridViewTextBoxColumn();
                else
                    column = new System.Windows.Forms.DataGridViewCheckBoxColumn();
                if (i > 0 && i < 12)
                    column.ValueType = typeof(int);
                column.HeaderText = headers[i];
                column.Width = (i == 0) ? 160 : (i < 12) ? 90 : 60;
                this.dataGridView1.Columns.Add(column);
            }
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView1_CurrentCellDirtyStateChanged);
            // 
            // Sendbutton
            // 
            this.Sendbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Sendbutton.Location = new System.Drawing.Point(1272, 624);
            this.Sendbutton.Name = "Sendbutton";
            this.Sendbutton.Size = new System.Drawing.Size(100, 32);
            this.Sendbutton.TabIndex = 1;
            this.Sendbutton.Text = "Send";
            this.Sendbutton.UseVisualStyleBackColor = true;
            this.Sendbutton.Click += new System.EventHandler(this.Sendbutton_Click);
            // 
            // Closebutton
            // 
            this.Closebutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Closebutton.Location = new System.Drawing.Point(1388, 624);
            this.Closebutton.Name = "Closebutton";
            this.Closebutton.Size = new System.Drawing.Size(100, 32);
            this.Closebutton.TabIndex = 2;
            this.Closebutton.Text = "Close";
            this.Closebutton.UseVisualStyleBackColor = true;
            this.Closebutton.Click += new System.EventHandler(this.Closebutton_Click);
            // 
            // Setup_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1500, 668);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.Sendbutton);
            this.Controls.Add(this.Closebutton);
            this.Name = "Setup_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Setup_Form_FormClosing);
            this.Load += new System.EventHandler(this.Setup_Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button Sendbutton;
        private System.Windows.Forms.Button Closebutton;
    }
}
