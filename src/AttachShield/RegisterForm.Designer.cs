namespace AttachShield
{
  partial class RegisterForm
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
      this.label_key = new System.Windows.Forms.Label();
      this.textBox_key = new System.Windows.Forms.TextBox();
      this.button_Register = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // label_key
      // 
      this.label_key.AutoSize = true;
      this.label_key.Location = new System.Drawing.Point(12, 15);
      this.label_key.Name = "label_key";
      this.label_key.Size = new System.Drawing.Size(65, 13);
      this.label_key.TabIndex = 2;
      this.label_key.Text = "License key:";
      // 
      // textBox_key
      // 
      this.textBox_key.Location = new System.Drawing.Point(84, 12);
      this.textBox_key.Name = "textBox_key";
      this.textBox_key.Size = new System.Drawing.Size(226, 20);
      this.textBox_key.TabIndex = 0;
      // 
      // button_Register
      // 
      this.button_Register.Location = new System.Drawing.Point(235, 44);
      this.button_Register.Name = "button_Register";
      this.button_Register.Size = new System.Drawing.Size(75, 23);
      this.button_Register.TabIndex = 1;
      this.button_Register.Text = "Register";
      this.button_Register.UseVisualStyleBackColor = true;
      this.button_Register.Click += new System.EventHandler(this.button_Register_Click);
      // 
      // RegisterForm
      // 
      this.AcceptButton = this.button_Register;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(322, 79);
      this.Controls.Add(this.label_key);
      this.Controls.Add(this.textBox_key);
      this.Controls.Add(this.button_Register);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "RegisterForm";
      this.Text = "AttachShield: Register";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label label_key;
    private System.Windows.Forms.TextBox textBox_key;
    private System.Windows.Forms.Button button_Register;
  }
}
