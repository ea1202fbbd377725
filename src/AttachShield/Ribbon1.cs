/*
 * Drives the ribbon on an Outlook compose window that turns encryption on for the open mail and
 * picks its settings. Both toggle buttons and the group's dialog launcher first check registration
 * and expiry, then unlock and decrypt the stored contacts, then pass the mail from the active
 * inspector to ShowSettingsBox. ShowSettingsBox takes its settings from the mail's own user
 * properties, from a saved contact, or from a dialog. It writes them back onto the mail and, for a
 * single recipient, saves them to the contact store. ThisAddIn._encrypt_active holds the on/off
 * state, and _mailPasswordSet records that settings are already stored on a mail.
 */
using System.Windows.Forms;

using Microsoft.Office.Tools.Ribbon;
using System;
using Microsoft.Office.Interop.Outlook;

namespace AttachShield
{
    public partial class Ribbon1
    {
        /// <summary>
        /// Each time this ribbon loads, encryption is switched off, so it stays disabled until the
        /// encrypt button is checked.
        /// </summary>
        private void Ribbon1_Load(object sender, RibbonUIEventArgs e)
        {
            ThisAddIn._encrypt_active = false;
        }

        /// <summary>
        /// Returns true only when a non-empty password ends up on mContact, whether it came from
        /// the mail, a saved contact or the dialog; showBox forces the dialog even when settings
        /// are already known.
        /// </summary>
        private bool ShowSettingsBox(MailItem thisMail, bool showBox)
        {
            bool res = false;

            ThisAddIn.UnlockContacts();
            ThisAddIn._asContactData.DecryptContacts();

            var emailAddress = AsCryptoHelper.GetPrimaryRecipientSMTPAddress(thisMail);

            AsContact mContact = new AsContact();

            // Settings already stored on this mail take precedence; these properties are the ones
            // written further down in this method.
            if (_mailPasswordSet)
            {
                mContact.SetPassword((string)thisMail.UserProperties["AttachShieldPassword"].Value);
                mContact.SetAlgorithm((string)thisMail.UserProperties["AttachShieldAlgorithm"].Value);
                mContact.SetEncryptEmail((string)thisMail.UserProperties["AttachShieldEncryptBody"].Value);
            }
            else if (ThisAddIn._asContactData.HasContact(emailAddress) && thisMail.Recipients.Count == 1)
            {
                // A saved contact is reused only when the mail has exactly one recipient, since
                // the lookup uses the primary recipient's address alone.
                mContact = ThisAddIn._asContactData.GetContact(emailAddress);
            }
            else
            {
                // With neither stored nor saved settings, the dialog is shown even when the caller
                // passed false.
                showBox = true;
            }

            if (showBox == true)
            {
                // The form receives mContact, and the settings used below are read from mContact
                // after the dialog closes.
                DialogLauncherForm mForm = new DialogLauncherForm(mContact);
                mForm.ShowDialog();
            }
            
            // With a null or empty password nothing is written to the mail, and the method returns
            // false.
            if (mContact.GetPassword() != null && mContact.GetPassword().Length > 0)
            {
                // Only create the UserProperties if they're not already there
                if (thisMail.UserProperties.Find("AttachShieldPassword", true) == null)
                {
                    // Find checks only the password property, so all four properties are added
                    // together as a set.
                    thisMail.UserProperties.Add("AttachShieldPassword", OlUserPropertyType.olText, false, OlUserPropertyType.olText);
                    thisMail.UserProperties.Add("AttachShieldAlgorithm", OlUserPropertyType.olText, false, OlUserPropertyType.olText);
                    thisMail.UserProperties.Add("AttachShieldInstructions", OlUserPropertyType.olText, false, OlUserPropertyType.olText);
                    thisMail.UserProperties.Add("AttachShieldEncryptBody", OlUserPropertyType.olText, false, OlUserPropertyType.olText);
                }

                // Update the UserProperties with the settings chosen for this mail
                thisMail.UserProperties["AttachShieldPassword"].Value = mContact.GetPassword();
                thisMail.UserProperties["AttachShieldAlgorithm"].Value = mContact.GetAlgorithm();
                thisMail.UserProperties["AttachShieldEncryptBody"].Value = mContact.GetEncryptEmail();
                thisMail.UserProperties["AttachShieldInstructions"].Value = "YES";

                // Settings are saved for a contact only when there is a single recipient, and the
                // address is lowercased before it is stored.
                if (thisMail.Recipients.Count == 1)
                {
                    ThisAddIn._asContactData.SetContact(emailAddress.ToLower(), mContact.GetAlgorithm(), mContact.GetPassword());
                    ThisAddIn._asContactData.SaveToFile();
                }

                // After this, later calls for this mail read the settings from its properties
                // instead of from a saved contact.
                _mailPasswordSet = true;
                res = true;
            }
            else
            {
                res = false;
            }

            if (res)
            {
                // The label shows whether the message body or only the attachments will be
                // encrypted.
                if (mContact.GetEncryptEmail() == "YES")
                {
                    toggleButton1.Label = "Encrypt Message";
                }
                else
                {
                    toggleButton1.Label = "Encrypt Attachments";
                }
            }

            return res;
        }

        private void showRegisterForm()
        {
            MessageBox.Show("You must register AttachShield to continue using this feature", "Register AttachShield", 
                MessageBoxButtons.OK, MessageBoxIcon.Warning);

            RegisterForm registerForm = new RegisterForm();
            registerForm.Show();

            // Both toggles are unchecked so that the ribbon does not look active after the
            // register prompt.
            toggleButton1.Checked = false;
            toggleButton2.Checked = false;
        }

        private void toggleButton1_Click(object sender, RibbonControlEventArgs e)
        {
            // Checked already holds the state after the click, so an uncheck only turns encryption
            // off.
            if (!toggleButton1.Checked)
            {
                ThisAddIn._encrypt_active = false;
            }
            else
            {
                ThisAddIn._encrypt_active = true;
                if (!ThisAddIn._registered && ThisAddIn._expired)
                {
                    showRegisterForm();
                    return;
                }
                Inspector myInspector = Globals.ThisAddIn.Application.ActiveInspector();
                MailItem thisMail = (MailItem)myInspector.CurrentItem;
                // If the contacts cannot be unlocked, the flag and the button are both reset to
                // off.
                if (!ThisAddIn.UnlockContacts())
                {
                    ThisAddIn._encrypt_active = false;
                    toggleButton1.Checked = false;
                    return;
                }
                ThisAddIn._asContactData.DecryptContacts();
                
                // The dialog opens here only when no settings are known, and the toggle stays on
                // only if a password was set.
                if (ShowSettingsBox(thisMail, false) == true)
                {
                    ThisAddIn._encrypt_active = true;
                    toggleButton1.Checked = true;
                }
                else
                {
                    ThisAddIn._encrypt_active = false;
                    toggleButton1.Checked = false;
                }
            }
        }

        private void toggleButton2_Click(object sender, RibbonControlEventArgs e)
        {
            if (!ThisAddIn._registered && ThisAddIn._expired)
            {
                showRegisterForm();
                return;
            }
            // This button acts like a push button: it does its work only when checked and is
            // unchecked straight after, so every click opens the dialog.
            if (toggleButton2.Checked)
            {
                if (ThisAddIn.UnlockContacts() == true)
                {
                    ThisAddIn._asContactData.DecryptContacts();
                    Inspector myInspector = Globals.ThisAddIn.Application.ActiveInspector();
                    MailItem thisMail = (MailItem)myInspector.CurrentItem;
                    ShowSettingsBox(thisMail, true);
                }
                toggleButton2.Checked = false;
            }
        }

        /// <summary>
        /// Behaves like the settings button but always shows the dialog and has no toggle state to
        /// reset.
        /// </summary>
        private void DialogLauncherClick(object sender, RibbonControlEventArgs e)
        {
            if (!ThisAddIn._registered && ThisAddIn._expired)
            {
                showRegisterForm();
                return;
            }
            if (ThisAddIn.UnlockContacts() == true)
            {
                ThisAddIn._asContactData.DecryptContacts();
                Inspector myInspector = Globals.ThisAddIn.Application.ActiveInspector();
                MailItem thisMail = (MailItem)myInspector.CurrentItem;
                ShowSettingsBox(thisMail, true);
            }
        }

        /// <summary>
        /// Stays false until ShowSettingsBox stores a password on a mail.
        /// </summary>
        private bool _mailPasswordSet = false;
    }
}
