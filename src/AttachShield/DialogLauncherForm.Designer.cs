namespace AttachShield
{
  partial class DialogLauncherForm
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
      this.radioButton_AES256ENCRYPT = new System.Windows.Forms.RadioButton();
      this.radioButton_ZIPENCRYPT = new System.Windows.Forms.RadioButton();
      this.checkBox_encryptEmail = new System.Windows.Forms.CheckBox();
      this.button_Settings = new System.Windows.Forms.Button();
      this.button_OK = new System.Windows.Forms.Button();
      this.button_Cancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // label_password
      // 
      this.label_password.AutoSize = true;
      this.label_password.Location = new System.Drawing.Point(12, 15);
      this.label_password.Name = "label_password";
      this.label_password.Size = new System.Drawing.Size(56, 13);
      this.label_password.TabIndex = 7;
      this.label_password.Text = "Password:";
      // 
      // textBox_password
      // 
      this.textBox_password.Location = new System.Drawing.Point(80, 12);
      this.textBox_password.Name = "textBox_password";
      this.textBox_password.Size = new System.Drawing.Size(230, 20);
      this.textBox_password.TabIndex = 0;
      this.textBox_password.UseSystemPasswordChar = true;
      // 
      // radioButton_AES256ENCRYPT
      // 
      this.radioButton_AES256ENCRYPT.AutoSize = true;
      this.radioButton_AES256ENCRYPT.Checked = true;
      this.radioButton_AES256ENCRYPT.Location = new System.Drawing.Point(15, 42);
      this.radioButton_AES256ENCRYPT.Name = "radioButton_AES256ENCRYPT";
      this.radioButton_AES256ENCRYPT.Size = new System.Drawing.Size(120, 17);
      this.radioButton_AES256ENCRYPT.TabIndex = 1;
      this.radioButton_AES256ENCRYPT.TabStop = true;
      this.radioButton_AES256ENCRYPT.Text = "AES-256 Encryption";
      this.radioButton_AES256ENCRYPT.UseVisualStyleBackColor = true;
      // 
      // radioButton_ZIPENCRYPT
      // 
      this.radioButton_ZIPENCRYPT.AutoSize = true;
      this.radioButton_ZIPENCRYPT.Location = new System.Drawing.Point(15, 65);
      this.radioButton_ZIPENCRYPT.Name = "radioButton_ZIPENCRYPT";
      this.radioButton_ZIPENCRYPT.Size = new System.Drawing.Size(140, 17);
      this.radioButton_ZIPENCRYPT.TabIndex = 2;
      this.radioButton_ZIPENCRYPT.Text = "Legacy ZIP Encryption";
      this.radioButton_ZIPENCRYPT.UseVisualStyleBackColor = true;
      // 
      // checkBox_encryptEmail
      // 
      this.checkBox_encryptEmail.AutoSize = true;
      this.checkBox_encryptEmail.Location = new System.Drawing.Point(15, 92);
      this.checkBox_encryptEmail.Name = "checkBox_encryptEmail";
      this.checkBox_encryptEmail.Size = new System.Drawing.Size(130, 17);
      this.checkBox_encryptEmail.TabIndex = 3;
      this.checkBox_encryptEmail.Text = "Encrypt the message";
      this.checkBox_encryptEmail.UseVisualStyleBackColor = true;
      // 
      // button_Settings
      // 
      this.button_Settings.Location = new System.Drawing.Point(12, 124);
      this.button_Settings.Name = "button_Settings";
      this.button_Settings.Size = new System.Drawing.Size(75, 23);
      this.button_Settings.TabIndex = 6;
      this.button_Settings.Text = "Settings";
      this.button_Settings.UseVisualStyleBackColor = true;
      this.button_Settings.Click += new System.EventHandler(this.button_Settings_Click);
      // 
      // button_OK
      // 
      this.button_OK.Location = new System.Drawing.Point(154, 124);
      this.button_OK.Name = "button_OK";
      this.button_OK.Size = new System.Drawing.Size(75, 23);
      this.button_OK.TabIndex = 4;
      this.button_OK.Text = "OK";
      this.button_OK.UseVisualStyleBackColor = true;
      this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
      // 
      // button_Cancel
      // 
      this.button_Cancel.Location = new System.Drawing.Point(235, 124);
      this.button_Cancel.Name = "button_Cancel";
      this.button_Cancel.Size = new System.Drawing.Size(75, 23);
      this.button_Cancel.TabIndex = 5;
      this.button_Cancel.Text = "Cancel";
      this.button_Cancel.UseVisualStyleBackColor = true;
      this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
      // 
      // DialogLauncherForm
      // 
      this.AcceptButton = this.button_OK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(322, 159);
      this.Controls.Add(this.label_password);
      this.Controls.Add(this.textBox_password);
      this.Controls.Add(this.radioButton_AES256ENCRYPT);
      this.Controls.Add(this.radioButton_ZIPENCRYPT);
      this.Controls.Add(this.checkBox_encryptEmail);
      this.Controls.Add(this.button_Settings);
      this.Controls.Add(this.button_OK);
      this.Controls.Add(this.button_Cancel);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DialogLauncherForm";
      this.Text = "AttachShield: Encryption";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label label_password;
    private System.Windows.Forms.TextBox textBox_password;
    private System.Windows.Forms.RadioButton radioButton_AES256ENCRYPT;
    private System.Windows.Forms.RadioButton radioButton_ZIPENCRYPT;
    private System.Windows.Forms.CheckBox checkBox_encryptEmail;
    private System.Windows.Forms.Button button_Settings;
    private System.Windows.Forms.Button button_OK;
    private System.Windows.Forms.Button button_Cancel;
  }
}
