// Plays Outlook's part for the add-in, through the stand-ins in stubs/: the installer's registry
// values, Outlook with the add-in loaded, one compose mail made from the command line, the ribbon
// clicks it names, and the send. What was sent is written to the output folder.
//
//   Example.exe --to ADDRESS[;ADDRESS] [--attach FILE]... [--body TEXT] [--click LABEL]... [--out FOLDER]
//
// A label is a ribbon control's ("Encrypt Attachments", "Encryption Settings") or the group's
// ("AttachShield", for its dialog launcher).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Win32;
using Forms = System.Windows.Forms;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        string to = "", body = "", output = "sent";
        List<string> attachments = new List<string>(), clicks = new List<string>();
        for (int i = 0; i < args.Length; i += 2)
        {
            string value = i + 1 < args.Length ? args[i + 1] : null;
            if (args[i] == "--to" && value != null) to = value;
            else if (args[i] == "--attach" && value != null) attachments.Add(Path.GetFullPath(value));
            else if (args[i] == "--body" && value != null) body = value;
            else if (args[i] == "--click" && value != null) clicks.Add(value);
            else if (args[i] == "--out" && value != null) output = value;
            else
            {
                Console.Error.WriteLine("usage: Example.exe --to ADDRESS [--attach FILE]... [--body TEXT] [--click LABEL]... [--out FOLDER]");
                return 2;
            }
        }

        // The installer's part: where the add-in keeps its files and the day it was installed. A value
        // already there stays.
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Office\Outlook\Addins\AttachShield"))
        {
            if (key.GetValue("INSTALLPATH") == null)
                key.SetValue("INSTALLPATH", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AttachShield"));
            if (key.GetValue("INSTALLDATE") == null)
                key.SetValue("INSTALLDATE", DateTime.Today.ToString("yyyy-MM-dd"));
            Directory.CreateDirectory((string)key.GetValue("INSTALLPATH"));
        }

        Application outlook = new Application();
        AttachShield.ThisAddIn addIn = new AttachShield.ThisAddIn();
        addIn.Load(outlook);

        MailItem mail = (MailItem)outlook.CreateItem(OlItemType.olMailItem);
        mail.To = to;
        mail.Body = body;
        foreach (string file in attachments)
            mail.Attachments.Add(file);
        mail.Display();

        OfficeRibbon ribbon = RibbonReadOnlyCollection.Opened(outlook.ActiveInspector())[0];
        foreach (string label in clicks)
        {
            Console.WriteLine("click: " + label);
            if (!ribbon.PerformClick(label))
            {
                Console.Error.WriteLine("No ribbon control shows the label " + label);
                return 2;
            }
            // Like Outlook, keep the add-in's windows working until the person has closed them.
            while (Forms.Application.OpenForms.Count > 0)
            {
                Forms.Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        mail.Send();
        addIn.Unload();
        if (!mail.Sent)
        {
            Console.WriteLine("not sent");
            return 1;
        }
        Directory.CreateDirectory(output);
        for (int i = 1; i <= mail.Attachments.Count; i++)
        {
            string file = Path.Combine(output, mail.Attachments[i].FileName);
            mail.Attachments[i].SaveAsFile(file);
            Console.WriteLine("attachment: " + file);
        }
        File.WriteAllText(Path.Combine(output, "body.txt"), mail.Body);
        Console.WriteLine("body: " + Path.Combine(output, "body.txt"));
        return 0;
    }
}
