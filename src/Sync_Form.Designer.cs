namespace QuaroBex
{
    partial class Sync_Form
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
            this.label1 = new System.Windows.Forms.Label();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.Syncbutton = new System.Windows.Forms.Button();
            this.Closebutton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(376, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Copy the settings of the selected panel to:";
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.Location = new System.Drawing.Point(12, 32);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(376, 300);
            this.checkedListBox1.TabIndex = 1;
            // 
            // Syncbutton
            // 
            this.Syncbutton.Location = new System.Drawing.Point(172, 344);
            this.Syncbutton.Name = "Syncbutton";
            this.Syncbutton.Size = new System.Drawing.Size(100, 32);
            this.Syncbutton.TabIndex = 2;
            this.Syncbutton.Text = "Sync";
            this.Syncbutton.UseVisualStyleBackColor = true;
            this.Syncbutton.Click += new System.EventHandler(this.Syncbutton_Click);
            // 
            // Closebutton
            // 
            this.Closebutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Closebutton.Location = new System.Drawing.Point(288, 344);
            this.Closebutton.Name = "Closebutton";
            this.Closebutton.Size = new System.Drawing.Size(100, 32);
            this.Closebutton.TabIndex = 3;
            this.Closebutton.Text = "Close";
            this.Closebutton.UseVisualStyleBackColor = true;
            // 
            // Sync_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Closebutton;
            this.ClientSize = new System.Drawing.Size(400, 388);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkedListBox1);
            this.Controls.Add(this.Syncbutton);
            this.Controls.Add(this.Closebutton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Sync_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sync";
            this.Load += new System.EventHandler(this.Sync_Form_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.Button Syncbutton;
        private System.Windows.Forms.Button Closebutton;
    }
}
