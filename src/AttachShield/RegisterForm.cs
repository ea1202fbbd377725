/*
 * Closes only when AsCryptoHelper.WriteRegistrationFile reports success; otherwise the form stays
 * open for another key.
 */
using System;
using System.Windows.Forms;

namespace AttachShield
{
  public partial class RegisterForm : Form
  {
    public RegisterForm()
    {
      InitializeComponent();
      StartPosition = FormStartPosition.CenterScreen;
    }

    private void button_Register_Click(object sender, EventArgs e)
    {
      if (AsCryptoHelper.WriteRegistrationFile(textBox_key.Text))
      {
        Close();
      }
    }
  }
}
