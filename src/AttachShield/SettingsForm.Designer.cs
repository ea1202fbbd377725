namespace AttachShield
{
  partial class SettingsForm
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.buttonReset = new System.Windows.Forms.Button();
      this.label_minutes = new System.Windows.Forms.Label();
      this.textBox_cacheTimeout = new System.Windows.Forms.TextBox();
      this.textBox_masterPassword = new System.Windows.Forms.TextBox();
      this.label_cacheTimeout = new System.Windows.Forms.Label();
      this.label_masterPassword = new System.Windows.Forms.Label();
      this.checkBox_masterPass = new System.Windows.Forms.CheckBox();
      this.checkBox_lastPass = new System.Windows.Forms.CheckBox();
      this.checkBox_savePass = new System.Windows.Forms.CheckBox();
      this.checkBox_autoDisplay = new System.Windows.Forms.CheckBox();
      this.checkBox_defaultEncrypt = new System.Windows.Forms.CheckBox();
      this.checkBox_instructions = new System.Windows.Forms.CheckBox();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.radioButton_ZIPENCRYPT = new System.Windows.Forms.RadioButton();
      this.radioButton_AES256ENCRYPT = new System.Windows.Forms.RadioButton();
      this.textBox1 = new System.Windows.Forms.TextBox();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.button3 = new System.Windows.Forms.Button();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.labelLicenseKey = new System.Windows.Forms.Label();
      this.labelLicenseEmail = new System.Windows.Forms.Label();
      this.labelLicenseOwner = new System.Windows.Forms.Label();
      this.labelLicenseType = new System.Windows.Forms.Label();
      this.button_OK = new System.Windows.Forms.Button();
      this.button_Cancel = new System.Windows.Forms.Button();
      this.button_Defaults = new System.Windows.Forms.Button();
      this.tabControl1.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.tabPage2.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.SuspendLayout();
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Controls.Add(this.tabPage2);
      this.tabControl1.Location = new System.Drawing.Point(6, 5);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(395, 370);
      this.tabControl1.TabIndex = 0;
      // 
      // tabPage1
      // 
      this.tabPage1.Controls.Add(this.groupBox2);
      this.tabPage1.Controls.Add(this.groupBox1);
      this.tabPage1.Controls.Add(this.textBox1);
      this.tabPage1.Location = new System.Drawing.Point(4, 22);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage1.Size = new System.Drawing.Size(387, 344);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = "Settings";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.buttonReset);
      this.groupBox2.Controls.Add(this.label_minutes);
      this.groupBox2.Controls.Add(this.textBox_cacheTimeout);
      this.groupBox2.Controls.Add(this.textBox_masterPassword);
      this.groupBox2.Controls.Add(this.label_cacheTimeout);
      this.groupBox2.Controls.Add(this.label_masterPassword);
      this.groupBox2.Controls.Add(this.checkBox_masterPass);
      this.groupBox2.Controls.Add(this.checkBox_lastPass);
      this.groupBox2.Controls.Add(this.checkBox_savePass);
      this.groupBox2.Controls.Add(this.checkBox_autoDisplay);
      this.groupBox2.Controls.Add(this.checkBox_defaultEncrypt);
      this.groupBox2.Controls.Add(this.checkBox_instructions);
      this.groupBox2.Location = new System.Drawing.Point(12, 97);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(364, 234);
      this.groupBox2.TabIndex = 1;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Email settings";
      // 
      // buttonReset
      // 
      this.buttonReset.Location = new System.Drawing.Point(291, 163);
      this.buttonReset.Name = "buttonReset";
      this.buttonReset.Size = new System.Drawing.Size(56, 22);
      this.buttonReset.TabIndex = 13;
      this.buttonReset.Text = "Reset";
      this.buttonReset.UseVisualStyleBackColor = true;
      this.buttonReset.Visible = false;
      this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
      // 
      // label_minutes
      // 
      this.label_minutes.AutoSize = true;
      this.label_minutes.Enabled = false;
      this.label_minutes.Location = new System.Drawing.Point(204, 194);
      this.label_minutes.Name = "label_minutes";
      this.label_minutes.Size = new System.Drawing.Size(44, 13);
      this.label_minutes.TabIndex = 12;
      this.label_minutes.Text = "Minutes";
      // 
      // textBox_cacheTimeout
      // 
      this.textBox_cacheTimeout.Enabled = false;
      this.textBox_cacheTimeout.Location = new System.Drawing.Point(125, 190);
      this.textBox_cacheTimeout.Name = "textBox_cacheTimeout";
      this.textBox_cacheTimeout.Size = new System.Drawing.Size(71, 20);
      this.textBox_cacheTimeout.TabIndex = 11;
      this.textBox_cacheTimeout.TextChanged += new System.EventHandler(this.textBox_cacheTimeout_TextChanged);
      // 
      // textBox_masterPassword
      // 
      this.textBox_masterPassword.Enabled = false;
      this.textBox_masterPassword.Location = new System.Drawing.Point(125, 164);
      this.textBox_masterPassword.Name = "textBox_masterPassword";
      this.textBox_masterPassword.Size = new System.Drawing.Size(160, 20);
      this.textBox_masterPassword.TabIndex = 10;
      this.textBox_masterPassword.UseSystemPasswordChar = true;
      this.textBox_masterPassword.TextChanged += new System.EventHandler(this.textBox_masterPassword_TextChanged);
      // 
      // label_cacheTimeout
      // 
      this.label_cacheTimeout.AutoSize = true;
      this.label_cacheTimeout.Enabled = false;
      this.label_cacheTimeout.Location = new System.Drawing.Point(32, 194);
      this.label_cacheTimeout.Name = "label_cacheTimeout";
      this.label_cacheTimeout.Size = new System.Drawing.Size(81, 13);
      this.label_cacheTimeout.TabIndex = 9;
      this.label_cacheTimeout.Text = "Cache timeout: ";
      // 
      // label_masterPassword
      // 
      this.label_masterPassword.AutoSize = true;
      this.label_masterPassword.Enabled = false;
      this.label_masterPassword.Location = new System.Drawing.Point(32, 167);
      this.label_masterPassword.Name = "label_masterPassword";
      this.label_masterPassword.Size = new System.Drawing.Size(93, 13);
      this.label_masterPassword.TabIndex = 8;
      this.label_masterPassword.Text = "Master password: ";
      // 
      // checkBox_masterPass
      // 
      this.checkBox_masterPass.AutoCheck = false;
      this.checkBox_masterPass.AutoSize = true;
      this.checkBox_masterPass.Location = new System.Drawing.Point(15, 141);
      this.checkBox_masterPass.Name = "checkBox_masterPass";
      this.checkBox_masterPass.Size = new System.Drawing.Size(310, 17);
      this.checkBox_masterPass.TabIndex = 7;
      this.checkBox_masterPass.Text = "Use a master password to access password manager cache";
      this.checkBox_masterPass.UseVisualStyleBackColor = true;
      this.checkBox_masterPass.Click += new System.EventHandler(this.checkBox_masterPass_Click);
      // 
      // checkBox_lastPass
      // 
      this.checkBox_lastPass.AutoSize = true;
      this.checkBox_lastPass.Location = new System.Drawing.Point(15, 72);
      this.checkBox_lastPass.Name = "checkBox_lastPass";
      this.checkBox_lastPass.Size = new System.Drawing.Size(320, 17);
      this.checkBox_lastPass.TabIndex = 6;
      this.checkBox_lastPass.Text = "Automatically use last entered contact password for encryption";
      this.checkBox_lastPass.UseVisualStyleBackColor = true;
      this.checkBox_lastPass.CheckedChanged += new System.EventHandler(this.checkBox_lastPass_CheckedChanged);
      // 
      // checkBox_savePass
      // 
      this.checkBox_savePass.AutoSize = true;
      this.checkBox_savePass.Location = new System.Drawing.Point(15, 95);
      this.checkBox_savePass.Name = "checkBox_savePass";
      this.checkBox_savePass.Size = new System.Drawing.Size(329, 17);
      this.checkBox_savePass.TabIndex = 5;
      this.checkBox_savePass.Text = "Save entered passwords for future use in the password manager";
      this.checkBox_savePass.UseVisualStyleBackColor = true;
      this.checkBox_savePass.CheckedChanged += new System.EventHandler(this.checkBox_savePass_CheckedChanged);
      // 
      // checkBox_autoDisplay
      // 
      this.checkBox_autoDisplay.AutoSize = true;
      this.checkBox_autoDisplay.Location = new System.Drawing.Point(15, 118);
      this.checkBox_autoDisplay.Name = "checkBox_autoDisplay";
      this.checkBox_autoDisplay.Size = new System.Drawing.Size(291, 17);
      this.checkBox_autoDisplay.TabIndex = 2;
      this.checkBox_autoDisplay.Text = "Automatically display message contents upon decryption";
      this.checkBox_autoDisplay.UseVisualStyleBackColor = true;
      this.checkBox_autoDisplay.CheckedChanged += new System.EventHandler(this.checkBox_autoDisplay_CheckedChanged);
      // 
      // checkBox_defaultEncrypt
      // 
      this.checkBox_defaultEncrypt.AutoSize = true;
      this.checkBox_defaultEncrypt.Location = new System.Drawing.Point(15, 49);
      this.checkBox_defaultEncrypt.Name = "checkBox_defaultEncrypt";
      this.checkBox_defaultEncrypt.Size = new System.Drawing.Size(278, 17);
      this.checkBox_defaultEncrypt.TabIndex = 1;
      this.checkBox_defaultEncrypt.Text = "Display the decrypt reading pane for encrypted emails";
      this.checkBox_defaultEncrypt.UseVisualStyleBackColor = true;
      this.checkBox_defaultEncrypt.CheckedChanged += new System.EventHandler(this.checkBox_defaultEncrypt_CheckedChanged);
      // 
      // checkBox_instructions
      // 
      this.checkBox_instructions.AutoSize = true;
      this.checkBox_instructions.Location = new System.Drawing.Point(15, 26);
      this.checkBox_instructions.Name = "checkBox_instructions";
      this.checkBox_instructions.Size = new System.Drawing.Size(334, 17);
      this.checkBox_instructions.TabIndex = 0;
      this.checkBox_instructions.Text = "Append decrypt instructions to emails with encrypted attachments";
      this.checkBox_instructions.UseVisualStyleBackColor = true;
      this.checkBox_instructions.CheckedChanged += new System.EventHandler(this.checkBox_instructions_CheckedChanged);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.radioButton_ZIPENCRYPT);
      this.groupBox1.Controls.Add(this.radioButton_AES256ENCRYPT);
      this.groupBox1.Location = new System.Drawing.Point(10, 14);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(366, 74);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Encryption settings";
      // 
      // radioButton_ZIPENCRYPT
      // 
      this.radioButton_ZIPENCRYPT.AutoSize = true;
      this.radioButton_ZIPENCRYPT.Location = new System.Drawing.Point(18, 44);
      this.radioButton_ZIPENCRYPT.Name = "radioButton_ZIPENCRYPT";
      this.radioButton_ZIPENCRYPT.Size = new System.Drawing.Size(302, 17);
      this.radioButton_ZIPENCRYPT.TabIndex = 1;
      this.radioButton_ZIPENCRYPT.Text = "Legacy ZIP Encryption: Weaker, ZIP Standard Encryption ";
      this.radioButton_ZIPENCRYPT.UseVisualStyleBackColor = true;
      this.radioButton_ZIPENCRYPT.CheckedChanged += new System.EventHandler(this.radioButton_ZIPENCRYPT_CheckedChanged);
      // 
      // radioButton_AES256ENCRYPT
      // 
      this.radioButton_AES256ENCRYPT.AutoSize = true;
      this.radioButton_AES256ENCRYPT.Checked = true;
      this.radioButton_AES256ENCRYPT.Location = new System.Drawing.Point(18, 24);
      this.radioButton_AES256ENCRYPT.Name = "radioButton_AES256ENCRYPT";
      this.radioButton_AES256ENCRYPT.Size = new System.Drawing.Size(335, 17);
      this.radioButton_AES256ENCRYPT.TabIndex = 0;
      this.radioButton_AES256ENCRYPT.TabStop = true;
      this.radioButton_AES256ENCRYPT.Text = "AES-256 Encryption: US Government Standard Strong Encryption";
      this.radioButton_AES256ENCRYPT.UseVisualStyleBackColor = true;
      this.radioButton_AES256ENCRYPT.CheckedChanged += new System.EventHandler(this.radioButton_AES256ENCRYPT_CheckedChanged);
      // 
      // textBox1
      // 
      this.textBox1.BackColor = System.Drawing.SystemColors.MenuBar;
      this.textBox1.Enabled = false;
      this.textBox1.Location = new System.Drawing.Point(241, 298);
      this.textBox1.Name = "textBox1";
      this.textBox1.ReadOnly = true;
      this.textBox1.Size = new System.Drawing.Size(116, 20);
      this.textBox1.TabIndex = 4;
      this.textBox1.Text = "SecureFolder.zip";
      this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
      // 
      // tabPage2
      // 
      this.tabPage2.Controls.Add(this.button3);
      this.tabPage2.Controls.Add(this.groupBox3);
      this.tabPage2.Location = new System.Drawing.Point(4, 22);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage2.Size = new System.Drawing.Size(387, 344);
      this.tabPage2.TabIndex = 1;
      this.tabPage2.Text = "License";
      this.tabPage2.UseVisualStyleBackColor = true;
      // 
      // button3
      // 
      this.button3.Location = new System.Drawing.Point(6, 124);
      this.button3.Name = "button3";
      this.button3.Size = new System.Drawing.Size(133, 23);
      this.button3.TabIndex = 3;
      this.button3.Text = "Register AttachShield";
      this.button3.UseVisualStyleBackColor = true;
      this.button3.Click += new System.EventHandler(this.button3_Click);
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.labelLicenseKey);
      this.groupBox3.Controls.Add(this.labelLicenseEmail);
      this.groupBox3.Controls.Add(this.labelLicenseOwner);
      this.groupBox3.Controls.Add(this.labelLicenseType);
      this.groupBox3.Location = new System.Drawing.Point(7, 10);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(373, 106);
      this.groupBox3.TabIndex = 0;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "License information";
      // 
      // labelLicenseKey
      // 
      this.labelLicenseKey.AutoSize = true;
      this.labelLicenseKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelLicenseKey.Location = new System.Drawing.Point(6, 84);
      this.labelLicenseKey.Name = "labelLicenseKey";
      this.labelLicenseKey.Size = new System.Drawing.Size(200, 13);
      this.labelLicenseKey.TabIndex = 3;
      this.labelLicenseKey.Text = "License Key: 12345-12345-12345-12345";
      // 
      // labelLicenseEmail
      // 
      this.labelLicenseEmail.AutoSize = true;
      this.labelLicenseEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelLicenseEmail.Location = new System.Drawing.Point(6, 65);
      this.labelLicenseEmail.Name = "labelLicenseEmail";
      this.labelLicenseEmail.Size = new System.Drawing.Size(196, 13);
      this.labelLicenseEmail.TabIndex = 2;
      this.labelLicenseEmail.Text = "License Email: alex.sample@mail.example";
      // 
      // labelLicenseOwner
      // 
      this.labelLicenseOwner.AutoSize = true;
      this.labelLicenseOwner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelLicenseOwner.Location = new System.Drawing.Point(6, 45);
      this.labelLicenseOwner.Name = "labelLicenseOwner";
      this.labelLicenseOwner.Size = new System.Drawing.Size(144, 13);
      this.labelLicenseOwner.TabIndex = 1;
      this.labelLicenseOwner.Text = "License Owner: Alex Sample";
      // 
      // labelLicenseType
      // 
      this.labelLicenseType.AutoSize = true;
      this.labelLicenseType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelLicenseType.Location = new System.Drawing.Point(6, 24);
      this.labelLicenseType.Name = "labelLicenseType";
      this.labelLicenseType.Size = new System.Drawing.Size(226, 13);
      this.labelLicenseType.TabIndex = 0;
      this.labelLicenseType.Text = "License Type: AttachShield Community Edition";
      // 
      // button_OK
      // 
      this.button_OK.Location = new System.Drawing.Point(243, 385);
      this.button_OK.Name = "button_OK";
      this.button_OK.Size = new System.Drawing.Size(75, 23);
      this.button_OK.TabIndex = 1;
      this.button_OK.Text = "OK";
      this.button_OK.UseVisualStyleBackColor = true;
      this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
      // 
      // button_Cancel
      // 
      this.button_Cancel.Location = new System.Drawing.Point(323, 385);
      this.button_Cancel.Name = "button_Cancel";
      this.button_Cancel.Size = new System.Drawing.Size(75, 23);
      this.button_Cancel.TabIndex = 2;
      this.button_Cancel.Text = "Cancel";
      this.button_Cancel.UseVisualStyleBackColor = true;
      this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
      // 
      // button_Defaults
      // 
      this.button_Defaults.Location = new System.Drawing.Point(13, 384);
      this.button_Defaults.Name = "button_Defaults";
      this.button_Defaults.Size = new System.Drawing.Size(111, 23);
      this.button_Defaults.TabIndex = 7;
      this.button_Defaults.Text = "Restore Defaults";
      this.button_Defaults.UseVisualStyleBackColor = true;
      this.button_Defaults.Click += new System.EventHandler(this.button_Defaults_Click);
      // 
      // SettingsForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(405, 416);
      this.Controls.Add(this.button_Defaults);
      this.Controls.Add(this.button_Cancel);
      this.Controls.Add(this.button_OK);
      this.Controls.Add(this.tabControl1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SettingsForm";
      this.Text = "AttachShield: Settings";
      this.Load += new System.EventHandler(this.SettingsForm_Load);
      this.tabControl1.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.tabPage1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.tabPage2.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button button_OK;
    private System.Windows.Forms.Button button_Cancel;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.RadioButton radioButton_AES256ENCRYPT;
    private System.Windows.Forms.RadioButton radioButton_ZIPENCRYPT;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Label labelLicenseOwner;
    private System.Windows.Forms.Label labelLicenseType;
    private System.Windows.Forms.Button button3;
    private System.Windows.Forms.Label labelLicenseKey;
    private System.Windows.Forms.CheckBox checkBox_defaultEncrypt;
    private System.Windows.Forms.CheckBox checkBox_instructions;
    private System.Windows.Forms.CheckBox checkBox_autoDisplay;
    private System.Windows.Forms.CheckBox checkBox_savePass;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.Button button_Defaults;
    private System.Windows.Forms.CheckBox checkBox_lastPass;
    private System.Windows.Forms.CheckBox checkBox_masterPass;
    private System.Windows.Forms.TextBox textBox_cacheTimeout;
    private System.Windows.Forms.TextBox textBox_masterPassword;
    private System.Windows.Forms.Label label_cacheTimeout;
    private System.Windows.Forms.Label label_masterPassword;
    private System.Windows.Forms.Label label_minutes;
    private System.Windows.Forms.Button buttonReset;
    private System.Windows.Forms.Label labelLicenseEmail;
  }
}
