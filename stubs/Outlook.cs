// Stand-in for Microsoft.Office.Interop.Outlook (Outlook, a host program that can't run here,
// reached through COM interop that no registry here serves). Only the members SiWaWa calls. No mail
// server is rebuilt: Send writes the message and a copy of each attachment into the folder
// SiWaWa-Outbox under the temp folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType { olMailItem = 0 }

    public enum OlAttachmentType { olByValue = 1 }

    public class Application
    {
        public object CreateItem(OlItemType itemType)
        {
            return new MailItem();
        }
    }

    public class Recipient
    {
        public string Address { get; internal set; }

        public bool Resolve()
        {
            return Address != null && Address.Contains("@");
        }
    }

    public class Recipients : List<Recipient>
    {
        public new Recipient Add(string address)
        {
            Recipient recipient = new Recipient { Address = address };
            base.Add(recipient);
            return recipient;
        }
    }

    public class Attachment
    {
        public string Source { get; internal set; }
    }

    public class Attachments : List<Attachment>
    {
        public Attachment Add(object source, object type, object position, object displayName)
        {
            Attachment attachment = new Attachment { Source = (string)source };
            base.Add(attachment);
            return attachment;
        }
    }

    public class MailItem
    {
        public Recipients Recipients { get; } = new Recipients();
        public Attachments Attachments { get; } = new Attachments();
        public string Subject { get; set; } = "";
        public string Body { get; set; } = "";

        /// <summary>
        /// Der Ordner, in den Send die Nachrichten schreibt.
        /// </summary>
        public static string Outbox
        {
            get { return Path.Combine(Path.GetTempPath(), "SiWaWa-Outbox"); }
        }

        public void Save()
        {
        }

        /// <summary>
        /// Schreibt die Nachricht und ihre Anhänge in einen neuen Unterordner der Outbox.
        /// </summary>
        public void Send()
        {
            if (Recipients.Count == 0 || Recipients.Any(r => !r.Resolve()))
            {
                throw new InvalidOperationException("Outlook does not recognize one or more names.");
            }
            string ordner = Path.Combine(Outbox, DateTime.Now.ToString("yyyyMMdd_HHmmss_fff"));
            Directory.CreateDirectory(ordner);
            File.WriteAllText(Path.Combine(ordner, "message.txt"),
                "To: " + string.Join("; ", Recipients.Select(r => r.Address)) + Environment.NewLine
                + "Subject: " + Subject + Environment.NewLine + Environment.NewLine + Body + Environment.NewLine);
            foreach (Attachment attachment in Attachments)
            {
                File.Copy(attachment.Source, Path.Combine(ordner, Path.GetFileName(attachment.Source)), true);
            }
        }
    }
}
