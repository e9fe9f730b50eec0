// Stand-in for the parts of Outlook's COM object model (Microsoft.Office.Interop.Outlook) that PDFnyomtatas uses, which the
// decompiled interop files in src/Microsoft/Office/Interop/Outlook lack: Application, MailItem, OlItemType,
// Recipient, Attachment. Outlook is a Windows program; here Display() writes the mail as an unsent .eml draft (HTML body,
// recipients, attachments) and opens it with the desktop's mail program (xdg-open).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Mail;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem = 0
    }

    public interface Recipient
    {
        string Name { get; }
    }

    public interface Attachment
    {
        string PathName { get; }
    }

    public interface MailItem : _MailItem
    {
    }

    public class Application
    {
        /// <summary>
        /// Only mail items can be created.
        /// </summary>
        public object CreateItem(OlItemType ItemType)
        {
            if (ItemType != OlItemType.olMailItem)
                throw new NotSupportedException(ItemType.ToString());
            return new Level();
        }

        private class Cimzett : Recipient
        {
            public string Name { get; set; }
        }

        private class Csatolmany : Attachment
        {
            public string PathName { get; set; }
        }

        private class Cimzettek : Recipients
        {
            public readonly List<Cimzett> Lista = new List<Cimzett>();

            public Recipient Add(string Name)
            {
                Cimzett c = new Cimzett { Name = Name };
                Lista.Add(c);
                return c;
            }

            public IEnumerator GetEnumerator()
            {
                return Lista.GetEnumerator();
            }
        }

        private class Csatolmanyok : Attachments
        {
            public readonly List<Csatolmany> Lista = new List<Csatolmany>();

            /// <summary>
            /// Type, Position and DisplayName are ignored, and Source is kept only as a file path.
            /// Outlook also takes an Outlook item as Source and shows DisplayName as the
            /// attachment's name.
            /// </summary>
            public Attachment Add(object Source, object Type = null, object Position = null, object DisplayName = null)
            {
                Csatolmany cs = new Csatolmany { PathName = Convert.ToString(Source) };
                Lista.Add(cs);
                return cs;
            }

            public IEnumerator GetEnumerator()
            {
                return Lista.GetEnumerator();
            }
        }

        private class Level : MailItem
        {
            private readonly Cimzettek cimzettek = new Cimzettek();
            private readonly Csatolmanyok csatolmanyok = new Csatolmanyok();

            public Attachments Attachments { get { return csatolmanyok; } }
            public string Subject { get; set; }
            public string HTMLBody { get; set; }
            public Recipients Recipients { get { return cimzettek; } }
            public OlBodyFormat BodyFormat { get; set; }

            /// <summary>
            /// Saves the draft as an .eml file (marked X-Unsent) in the temp folder and opens it.
            /// </summary>
            public void Display(object Modal = null)
            {
                // Modal is ignored, and the method returns once xdg-open has been started;
                // Outlook's Display(true) waits until the mail window is closed.
                string mappa = Path.Combine(Path.GetTempPath(), "outlook-vazlat-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(mappa);
                using (MailMessage mail = new MailMessage())
                {
                    mail.From = new MailAddress(Environment.UserName + "@" + Environment.MachineName);
                    foreach (Cimzett c in cimzettek.Lista)
                        mail.To.Add(c.Name);
                    mail.Subject = Subject ?? string.Empty;
                    mail.Body = HTMLBody ?? string.Empty;
                    mail.IsBodyHtml = BodyFormat == OlBodyFormat.olFormatHTML;
                    mail.BodyEncoding = System.Text.Encoding.UTF8;
                    mail.SubjectEncoding = System.Text.Encoding.UTF8;
                    mail.Headers.Add("X-Unsent", "1");
                    foreach (Csatolmany cs in csatolmanyok.Lista)
                        mail.Attachments.Add(new System.Net.Mail.Attachment(cs.PathName));
                    using (SmtpClient kuldo = new SmtpClient())
                    {
                        kuldo.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                        kuldo.PickupDirectoryLocation = mappa;
                        kuldo.Send(mail);
                    }
                }
                string[] fajlok = Directory.GetFiles(mappa, "*.eml");
                if (fajlok.Length == 1)
                    Process.Start("xdg-open", "\"" + fajlok[0] + "\"");
            }
        }
    }
}
