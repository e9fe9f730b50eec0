/*
 * Sends plain or HTML email over SMTP. SMTPadatok carries the server settings, and emailKuldo
 * builds one SmtpClient from them. kuldes turns an email object into a MailMessage: it fills %key%
 * placeholders from szotar, attaches the files that exist on disk and sends the message. Failures
 * are shown through MainWindow and reported by the return value instead of being thrown.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Mail;

namespace BelsaVia.Alaposztalyok.Email
{
    public class emailKuldo
    {
        private SmtpClient client;
        public emailKuldo(SMTPadatok adatok)
        {
            client = new SmtpClient();
            client.Host = adatok.szerver;
            client.Port = adatok.port;
            client.UseDefaultCredentials = false;
            client.DeliveryMethod = SmtpDeliveryMethod.Network;
            client.EnableSsl = adatok.ssl;
            client.Credentials = new NetworkCredential(adatok.felhasznaloinev, adatok.jelszo);
        }

        /// <summary>
        /// Returns false after showing an error dialog when anything throws, and true only after
        /// Send returns; the success dialog appears only when Uzenettel is set.
        /// </summary>
        public bool kuldes(email _email, bool Uzenettel = false, bool html = false)
        {
            MailMessage mail = null;
            try
            {
                mail = new MailMessage();
                mail.From = new MailAddress(_email.felado);
                mail.To.Add(new MailAddress(_email.cimzett));
                mail.Subject = _email.targy;
                if (_email.szotar.Count > 0)
                {
                    foreach (var item in _email.szotar)
                    {
                        // The replacement is written back into _email.uzenet, so the caller's
                        // object keeps the filled text. With szotar {"nev": "X"}, "%nev%" becomes
                        // "X", and a later send of the same object finds no placeholder.
                        _email.uzenet = _email.uzenet.Replace("%" + item.Key + "%", item.Value);
                    }
                }
                mail.Body = _email.uzenet;
                mail.IsBodyHtml = html;

                // Paths that do not exist are skipped without notice.
                foreach (string cs in _email.csatolmanyok)
                {
                    if (File.Exists(cs))
                    {
                        mail.Attachments.Add(new Attachment(cs));
                    }
                }

                client.Send(mail);
            }
            catch (SmtpException ex)
            {
                // SmtpException is caught before the general handler; other errors, such as a
                // FormatException from a malformed address, fall through to the next catch.
                MainWindow.HibaUzenet("SMTP hiba: " + Environment.NewLine + ex.Message);
                return false;
            }
            catch (Exception e)
            {
                MainWindow.HibaUzenet("Az email küldése nem sikerült! " + Environment.NewLine + e.Message);
                return false;
            }
            finally
            {
                // Disposing the message also releases the attachments' file handles, on success
                // and on failure alike.
                if (mail != null)
                {
                    mail.Dispose();
                }
            }

            if (Uzenettel)
            {
                MainWindow.Informacio("Email elküldve", "Az üzenetet sikeresen elküldtük a(z) " + _email.cimzett + " címre!");
            }

            return true;
        }
    }



    /// <summary>
    /// The constructor creates the dictionary and the list, so kuldes can iterate them without null
    /// checks.
    /// </summary>
    public class email
    {
        public email()
        {
            this.szotar = new System.Collections.Generic.Dictionary<string, string>();
            this.csatolmanyok = new System.Collections.Generic.List<string>();
        }

        public string cimzett { get; set; }

        public string felado { get; set; }

        public string targy { get; set; }

        public string uzenet { get; set; }

        public System.Collections.Generic.Dictionary<string, string> szotar { get; set; }

        public System.Collections.Generic.List<string> csatolmanyok { get; set; }
    }


    public class SMTPadatok
    {
        public SMTPadatok()
        {
        }
        public SMTPadatok(string szerver, int port, bool hitelesiteskell, string felhasznaloinev, string jelszo, bool ssl = false)
        {
            this.szerver = szerver;
            this.port = port;
            this.hitelesiteskell = hitelesiteskell;
            this.felhasznaloinev = felhasznaloinev;
            this.jelszo = jelszo;
            this.ssl = ssl;
        }

        public string szerver { get; set; }

        public int port { get; set; }

        public bool hitelesiteskell { get; set; }

        public string felhasznaloinev { get; set; }

        public string jelszo { get; set; }

        public bool ssl { get; set; }
    }

}
