using System;
using System.IO;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace AttachShield
{
	public partial class SettingsForm : Form
	{
    private AsSettings _asSettings;

    // this is only used to prevent the master password bool checkbox from launching the master password dialog
    // instead of the settings form being initialized
    private bool _initializing = true;
    // cache the password here, because we encrypt the contacts with a newly enabled master password
    private string _tpass = "";


		public SettingsForm()
		{
      InitializeComponent();




      StartPosition = FormStartPosition.CenterScreen;

      if (ThisAddIn._registered)
      {
        button3.Enabled = false;
        labelLicenseType.Text = "License Type: " + AsCryptoHelper.ProductIdToString(ThisAddIn._license_type);
        labelLicenseOwner.Text = "License Owner: " + ThisAddIn._license_owner_name;
        labelLicenseEmail.Text = "License Email: " + ThisAddIn._license_owner_email;
        labelLicenseKey.Text = "License Key: " + ThisAddIn._license_key;
      }
      else
      {
        labelLicenseType.Text = "License Type: AttachShield Community Edition";
        labelLicenseOwner.Text = "License Owner: (none)";
        labelLicenseEmail.Text = "License Email: (none)";
        labelLicenseKey.Text = "License Key: (none)";
      }
    }



    private void SettingsForm_Load(object sender, EventArgs e)
    {
      syncControls();
    }


    private void syncControls()
    {
      // crypto
      if (_asSettings.GetSetting("CRYPTO") == AsContact.AES256)
      {
        radioButton_AES256ENCRYPT.Checked = true;
        // Each Checked change raises the radio handlers, which write CRYPTO back.
        radioButton_ZIPENCRYPT.Checked = false;
      }
      else
      {
        radioButton_ZIPENCRYPT.Checked = true;
        radioButton_AES256ENCRYPT.Checked = false;
      }

      // Assigning Checked raises CheckedChanged, so each of these lines writes the same value back
      // through SetSetting.
      checkBox_instructions.Checked = (_asSettings.GetSetting("INSTRUCTIONS") == "YES") ? true : false;
      checkBox_defaultEncrypt.Checked = (_asSettings.GetSetting("AUTOENCRYPT") == "YES") ? true : false;
      checkBox_autoDisplay.Checked = (_asSettings.GetSetting("AUTODISPLAY") == "YES") ? true : false;
      checkBox_savePass.Checked = (_asSettings.GetSetting("SAVEPASS") == "YES") ? true : false;
      checkBox_lastPass.Checked = (_asSettings.GetSetting("LASTPASS") == "YES") ? true : false;

      // only set the master password controls if the password is set... don't have a better way to do
      // a 3-state checkbox apparently
      if (_asSettings.HasMasterPassword())
      {
        MasterPasswordControlsEnable();
      }

      // once all clicks are thrown and the controls initialized (by calling MasterPasswordControlsEnable), 
      // allow the mpass checkbox to launch the master password dialog
      _initializing = false;
    }



    /// <summary>
    /// Must be called before the form is shown. Load runs syncControls, which reads _asSettings at
    /// once.
    /// </summary>
    public void syncSettings(AsSettings asSettings_)
    {
      _asSettings = asSettings_;
    }



    private void button_Cancel_Click(object sender, EventArgs e)
    {
      // as I understand it we have to revert the changes made before closing the form
      _asSettings.RevertToFile();
      ActiveForm.Close();
    }


    private void button_OK_Click(object sender, EventArgs e)
    {
      // write the settings
      _asSettings.SaveToFile();

      // re-encrypt the contacts file using the new master password
      if (_asSettings.HasMasterPassword() && (_tpass.Length > 0))
      {
        // _tpass is filled only by SetMasterPassword during this form's life. Without a new
        // password the contacts file is not rewritten.
        ThisAddIn._asContactData.SaveToFile(_tpass);
      }

      ActiveForm.Close();
    }

    // master password manager stuff is weird and needed a separate method to work well
    public void ResetPasswordState()
    {
      // Public so other forms can clear the box. Setting Checked in code does not raise Click, so
      // no dialog opens.
      checkBox_masterPass.Checked = false;
    }



    private void textBox1_TextChanged(object sender, EventArgs e)
    {

    }


    // checkbox settings handled here
    private void checkBox_instructions_CheckedChanged(object sender, EventArgs e)
    {
      _asSettings.SetSetting("INSTRUCTIONS", checkBox_instructions.Checked ? "YES" : "NO");
    }

    private void checkBox_defaultEncrypt_CheckedChanged(object sender, EventArgs e)
    {
      _asSettings.SetSetting("AUTOENCRYPT", checkBox_defaultEncrypt.Checked ? "YES" : "NO");
    }    

    private void checkBox_autoDisplay_CheckedChanged(object sender, EventArgs e)
    {
      _asSettings.SetSetting("AUTODISPLAY", checkBox_autoDisplay.Checked ? "YES" : "NO");
    }

    private void checkBox_savePass_CheckedChanged(object sender, EventArgs e)
    {
      _asSettings.SetSetting("SAVEPASS", checkBox_savePass.Checked ? "YES" : "NO");
    }

    private void checkBox_lastPass_CheckedChanged(object sender, EventArgs e)
    {
      _asSettings.SetSetting("LASTPASS", checkBox_lastPass.Checked ? "YES" : "NO");
    }



    private void radioButton_AES256ENCRYPT_CheckedChanged(object sender, EventArgs e)
    {
      _asSettings.SetSetting("CRYPTO", AsContact.AES256);
    }

    private void radioButton_ZIPENCRYPT_CheckedChanged(object sender, EventArgs e)
    {
      _asSettings.SetSetting("CRYPTO", AsContact.ZIPENC);
    }


    private void textBox_cacheTimeout_TextChanged(object sender, EventArgs e)
    {
      _asSettings.SetSetting("MASTERTIMEOUT", textBox_cacheTimeout.Text);
    }



    /// <summary>
    /// AutoCheck is off in the designer, so a click never toggles the box and Checked still holds
    /// the state from before the click. Unchecked means start a master password; checked means
    /// offer a reset.
    /// </summary>
    private void checkBox_masterPass_Click(object sender, EventArgs e)
    {
      if (checkBox_masterPass.Checked == false)
      {
        if (_initializing == false)
        {
          // launch the master password dialog from the settings form
          MasterPassword mpForm = new MasterPassword(this);
          // Show is modeless, so the next line runs before a password is entered. The dialog
          // reports back through SetMasterPassword.
          mpForm.Show();

          // hack the checkbox check state because it's inverted
          checkBox_masterPass.Checked = true;
        }
      }
      else
      {
        // reset the master password, only if they say OK
        if (MasterPasswordReset() == true)
        {
          checkBox_masterPass.Checked = false;
        }
      }
    }

    // callback method for new/cached password dialogs
    public void SetMasterPassword(string password_)
    {
      _asSettings.SetMasterPassword(password_);

      // take care of the textboxes
      _tpass = password_;
      textBox_masterPassword.Text = password_;
      // This raises textBox_cacheTimeout_TextChanged, which stores 120 as MASTERTIMEOUT.
      textBox_cacheTimeout.Text = "120";

      // if this is being called from the checkbox, enable all the controls 
      if (checkBox_masterPass.Checked == true)
      {
        MasterPasswordControlsEnable();
      }
    }

    private void button_Defaults_Click(object sender, EventArgs e)
    {
      // do the master password reset thing
      if (_asSettings.HasMasterPassword() == true)
      {
        // Declining the reset keeps every setting. The controls are re-synced either way.
        if (MasterPasswordReset() == true)
        {
          _asSettings.SetDefaults();
        }
      }
      else  // no confirm necessary, ya feel
      {
        _asSettings.SetDefaults();
      }

      // whatever you chose the controls need updating
      syncControls();
    }

    private void textBox_masterPassword_TextChanged(object sender, EventArgs e)
    {

    }

    private void buttonReset_Click(object sender, EventArgs e)
    {
      MasterPasswordReset();
    }


    // side effect to delete the user's data file if confirmed... this returns true/false
    // depending on if user accepts or declines
    private bool MasterPasswordReset()
    {
      if (MessageBox.Show("Are you sure you wish to reset the Master Password? (stored passwords will be removed)"
                            , "Master Password Reset"
                            , MessageBoxButtons.YesNo) == DialogResult.Yes)
      {
        // Both files are removed before the in-memory master password goes back to its install
        // value. File.Delete does not throw when a file is already missing.
        File.Delete(ThisAddIn._settingsFile);
        File.Delete(ThisAddIn._contactsFile);
        ThisAddIn._asContactData.LoadFromFile(ThisAddIn._contactsFile);

        // put back the initial master password, then clear and disable the master password controls
        _asSettings.SetMasterPassword("AsInitialInstallPassword");
        MasterPasswordControlsDisable();

        return true;
      }
      else
      {
        return false;
      }
    }

    private void MasterPasswordControlsEnable()
    {
      // stupid 3-state won't AutoCheck without firing
      checkBox_masterPass.Checked = true;

      textBox_cacheTimeout.Enabled    = true;
      label_cacheTimeout.Enabled      = true;
      label_minutes.Enabled           = true;
      label_masterPassword.Enabled    = true;
      textBox_masterPassword.Enabled  = true;

      buttonReset.Visible             = true;

      
      // This assignment and the fallback below both raise TextChanged, so an empty stored timeout
      // is saved as 120.
      textBox_cacheTimeout.Text       = _asSettings.GetSetting("MASTERTIMEOUT");
      
      if (textBox_cacheTimeout.Text.Length == 0)
      {
        textBox_cacheTimeout.Text = "120";
      }
      
      // Only the stored length is shown, never the password itself. A length of 8 gives
      // "********".
      textBox_masterPassword.Text     = new string('*', _asSettings.GetMasterPasswordLength());
    }

    private void MasterPasswordControlsDisable()
    {
      textBox_masterPassword.Text     = "";
      // Clearing this box raises TextChanged and stores an empty MASTERTIMEOUT.
      textBox_cacheTimeout.Text       = "";

      
      textBox_masterPassword.Enabled  = false;
      textBox_cacheTimeout.Enabled    = false;
      label_cacheTimeout.Enabled      = false;
      label_minutes.Enabled           = false;
      label_masterPassword.Enabled    = false;
      label_cacheTimeout.Enabled      = false;
      
      checkBox_masterPass.Checked     = false;

      buttonReset.Visible             = false;

    }

    private void button3_Click(object sender, EventArgs e)
    {
      RegisterForm regForm = new RegisterForm();
      // ShowDialog blocks, so _registered below reflects the result of registration.
      regForm.ShowDialog();   // modal

      if (ThisAddIn._registered)
      {
        button3.Enabled = false;
        labelLicenseType.Text = "License Type: " + AsCryptoHelper.ProductIdToString(ThisAddIn._license_type);
        labelLicenseOwner.Text = "License Owner: " + ThisAddIn._license_owner_name;
        labelLicenseEmail.Text = "License Email: " + ThisAddIn._license_owner_email;
        labelLicenseKey.Text = "License Key: " + ThisAddIn._license_key;
      }
    }
  }





  // simple class that can pass around reference strings
  public class AsStringHolder
  {
    /// <summary>
    /// Wraps a string so several holders of one instance see the same value after SetString.
    /// </summary>
    public string _thisString;

    public AsStringHolder(string text_)
    {
      _thisString = text_;
    }

    public void SetString(string text_)
    {
      _thisString = text_;
    }

    public string GetString()
    {
      return _thisString;
    }
  }
}
