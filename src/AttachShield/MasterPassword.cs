using System;
using System.Windows.Forms;

namespace AttachShield
{
  public partial class MasterPassword : Form
  {
    // set when the settings form asks for a new master password
    private SettingsForm _settingsForm;
    // set when the current master password is asked for, to carry it back
    private AsStringHolder _password;

    public MasterPassword(SettingsForm settingsForm_)
    {
      InitializeComponent();
      StartPosition = FormStartPosition.CenterScreen;
      _settingsForm = settingsForm_;
    }

    public MasterPassword(AsStringHolder password_)
    {
      InitializeComponent();
      StartPosition = FormStartPosition.CenterScreen;
      _password = password_;
    }

    private void button_OK_Click(object sender, EventArgs e)
    {
      if (_settingsForm != null)
      {
        _settingsForm.SetMasterPassword(textBox_password.Text);
      }
      else
      {
        _password.SetString(textBox_password.Text);
      }
      Close();
    }

    private void button_Cancel_Click(object sender, EventArgs e)
    {
      if (_settingsForm != null)
      {
        _settingsForm.ResetPasswordState();
      }
      Close();
    }
  }
}
