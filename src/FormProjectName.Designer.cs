namespace SpeechToolV4
{
    partial class FormProjectName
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
            this.textBoxProjectName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1Ok = new System.Windows.Forms.Button();
            this.button2Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxProjectName
            // 
            this.textBoxProjectName.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.textBoxProjectName.Location = new System.Drawing.Point(150, 34);
            this.textBoxProjectName.MaxLength = 38;
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.Size = new System.Drawing.Size(291, 20);
            this.textBoxProjectName.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 39);
            this.label1.TabIndex = 1;
            this.label1.Text = "Project name: (This will be\r\nused as folder name and \r\nproject file name.)";
            // 
            // button1Ok
            // 
            this.button1Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1Ok.Location = new System.Drawing.Point(261, 75);
            this.button1Ok.Name = "button1Ok";
            this.button1Ok.Size = new System.Drawing.Size(87, 29);
            this.button1Ok.TabIndex = 2;
            this.button1Ok.Text = "Ok";
            this.button1Ok.UseVisualStyleBackColor = true;
            this.button1Ok.Click += new System.EventHandler(this.button1Ok_Click);
            // 
            // button2Cancel
            // 
            this.button2Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2Cancel.Location = new System.Drawing.Point(354, 75);
            this.button2Cancel.Name = "button2Cancel";
            this.button2Cancel.Size = new System.Drawing.Size(87, 29);
            this.button2Cancel.TabIndex = 3;
            this.button2Cancel.Text = "Cancel";
            this.button2Cancel.UseVisualStyleBackColor = true;
            this.button2Cancel.Click += new System.EventHandler(this.button2Cancel_Click);
            // 
            // FormProjectName
            // 
            this.AcceptButton = this.button1Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2Cancel;
            this.ClientSize = new System.Drawing.Size(462, 125);
            this.ControlBox = false;
            this.Controls.Add(this.button2Cancel);
            this.Controls.Add(this.button1Ok);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxProjectName);
            this.Name = "FormProjectName";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Speech tool project name";
            this.Load += new System.EventHandler(this.FormProjectName_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBoxProjectName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1Ok;
        private System.Windows.Forms.Button button2Cancel;
    }
}
