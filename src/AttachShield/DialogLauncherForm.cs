/*
 * Edits one contact's password, algorithm and message-encryption choice, and copies them onto the
 * AsContact only when OK is pressed; Cancel closes and leaves the contact as it was.
 */
using System;
using System.Windows.Forms;

namespace AttachShield
{
  public partial class DialogLauncherForm : Form
  {
    // edited in place; Ribbon1 judges the dialog only by the password left on it
    private AsContact _contact;

    public DialogLauncherForm(AsContact contact_)
    {
      InitializeComponent();

      StartPosition = FormStartPosition.CenterScreen;

      _contact = contact_;
      textBox_password.Text = _contact.GetPassword();
      // a contact with no algorithm yet starts from the CRYPTO setting
      string algorithm = _contact.GetAlgorithm() ?? ThisAddIn._asSettings.GetSetting("CRYPTO");
      // Any algorithm other than ZIPENC leaves the AES-256 button selected, which the designer
      // checks by default.
      radioButton_ZIPENCRYPT.Checked = (algorithm == AsContact.ZIPENC);
      // Only the exact value YES ticks the box; OK writes back YES or NO.
      checkBox_encryptEmail.Checked = (_contact.GetEncryptEmail() == "YES");
    }

    private void button_OK_Click(object sender, EventArgs e)
    {
      _contact.SetPassword(textBox_password.Text);
      _contact.SetAlgorithm(radioButton_ZIPENCRYPT.Checked ? AsContact.ZIPENC : AsContact.AES256);
      _contact.SetEncryptEmail(checkBox_encryptEmail.Checked ? "YES" : "NO");
      Close();
    }

    private void button_Cancel_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void button_Settings_Click(object sender, EventArgs e)
    {
      // Opens the shared settings as a modal window, so this dialog waits until that window
      // closes.
      SettingsForm settingsForm = new SettingsForm();
      settingsForm.syncSettings(ThisAddIn._asSettings);
      settingsForm.ShowDialog();
    }
  }
}
