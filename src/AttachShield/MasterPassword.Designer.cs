namespace AttachShield
{
  partial class MasterPassword
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.label_password = new System.Windows.Forms.Label();
      this.textBox_password = new System.Windows.Forms.TextBox();
      this.button_OK = new System.Windows.Forms.Button();
      this.button_Cancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // label_password
      // 
      this.label_password.AutoSize = true;
      this.label_password.Location = new System.Drawing.Point(12, 15);
      this.label_password.Name = "label_password";
      this.label_password.Size = new System.Drawing.Size(91, 13);
      this.label_password.TabIndex = 3;
      this.label_password.Text = "Master password:";
      // 
      // textBox_password
      // 
      this.textBox_password.Location = new System.Drawing.Point(110, 12);
      this.textBox_password.Name = "textBox_password";
      this.textBox_password.Size = new System.Drawing.Size(200, 20);
      this.textBox_password.TabIndex = 0;
      this.textBox_password.UseSystemPasswordChar = true;
      // 
      // button_OK
      // 
      this.button_OK.Location = new System.Drawing.Point(154, 44);
      this.button_OK.Name = "button_OK";
      this.button_OK.Size = new System.Drawing.Size(75, 23);
      this.button_OK.TabIndex = 1;
      this.button_OK.Text = "OK";
      this.button_OK.UseVisualStyleBackColor = true;
      this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
      // 
      // button_Cancel
      // 
      this.button_Cancel.Location = new System.Drawing.Point(235, 44);
      this.button_Cancel.Name = "button_Cancel";
      this.button_Cancel.Size = new System.Drawing.Size(75, 23);
      this.button_Cancel.TabIndex = 2;
      this.button_Cancel.Text = "Cancel";
      this.button_Cancel.UseVisualStyleBackColor = true;
      this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
      // 
      // MasterPassword
      // 
      this.AcceptButton = this.button_OK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(322, 79);
      this.Controls.Add(this.label_password);
      this.Controls.Add(this.textBox_password);
      this.Controls.Add(this.button_OK);
      this.Controls.Add(this.button_Cancel);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MasterPassword";
      this.Text = "AttachShield: Master Password";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label label_password;
    private System.Windows.Forms.TextBox textBox_password;
    private System.Windows.Forms.Button button_OK;
    private System.Windows.Forms.Button button_Cancel;
  }
}
