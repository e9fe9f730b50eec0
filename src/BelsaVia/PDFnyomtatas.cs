/*
 * Sends a document to its customer as a PDF, either as an Outlook draft for the user to review or
 * directly over the store's SMTP settings. Both paths print the document through
 * Nyomtato.SzamlatNyomtat and then expect the file at StartupPath\PDF\<SorszamTeljes>.pdf, so that
 * file must exist before it is attached. Errors are caught and shown with MainWindow.HibaUzenet
 * instead of being thrown to the caller.
 */
using BelsaVia.Alaposztalyok.Email;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace BelsaVia
{
    class PDFnyomtatas
    {
        /// <summary>
        /// The PDF printer must be installed before anything is printed. Otherwise only an error
        /// message is shown.
        /// </summary>
        public static void PDFkuldeseugyfelnekOutlookkal(AbsztraktSzamla _szamla, bool arakkal = true)
        {
            if (Nyomtato.isPrinterExists("Microsoft Print to PDF"))
            {
                try
                {
                    Nyomtato.SzamlatNyomtat(_szamla, 1, arakkal, true, false, true, false, true);
                    // The file's existence is the only check that printing succeeded.
                    if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\PDF\\" + _szamla.SorszamTeljes + ".pdf"))
                        throw new Exception("A PDF készítése nem sikerült, ellenőrizze a Microsoft Print to PDF nyomtatót!");

                    Outlook.Application oApp = new Outlook.Application();

                    Outlook.MailItem oMsg = (Outlook.MailItem)oApp.CreateItem(Outlook.OlItemType.olMailItem);
                    oMsg.Subject = "Új " + _szamla.TipusNev() + " készült Önnek: " + _szamla.SorszamTeljes;
                    oMsg.Recipients.Add(_szamla.Vevo.Partnernev + " <" + _szamla.Vevo.Email + ">");
                    oMsg.BodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatHTML;

                    oMsg.HTMLBody = "Tisztelt Ügyfelünk," + "<br><br>" + "\r\n" +
                            "Az Ön részére a(z) " + _szamla.Uzletadatok.uzletnev + "(" + _szamla.Uzletadatok.CegNev + "), " + _szamla.SorszamTeljes + " sorszámmal egy " + _szamla.TipusNev() + " -t állított ki." + "<br><br>" + "\r\n\r\n" +
                            "A bizonylat kelte: <b>" + _szamla.Kelt.ToString() + "</b><br>" + "\r\n" +
                            "Fizetési határidő: <b>" + (_szamla.Header != null ? _szamla.Header.FizHat.ToShortDateString() : "") + "</b><br>" + "\r\n" +
                            "Fizetési mód: <b>" + (_szamla.Header != null ? _szamla.Header.FizetesiMod : "") + "</b><br><br>" + "\r\n\r\n\r\n" +
                            "Kérjük vegye figyelembe, hogy a mellékletben található bizonylat nem minősül elektronikus számlának, könyvelésbe csak azután tehető, hogy pénzügyileg teljesítve lett és papírra ki lett nyomtatva! " + "<br><br>" + "\r\n\r\n" +
                            "Üdvözlettel,<br>" + "\r\n" +
                            _szamla.Uzletadatok.CegNev;
                    oMsg.Attachments.Add(System.Windows.Forms.Application.StartupPath + "\\PDF\\" + _szamla.SorszamTeljes + ".pdf");

                    // Display opens the draft for the user, and the message is not sent from here.
                    oMsg.Display();
                }
                catch (Exception ex)
                {
                    MainWindow.HibaUzenet("A bizonylat küldése nem sikerült!" + Environment.NewLine + ex.Message);
                }
            }
            else
            {
                MainWindow.HibaUzenet("A bizonylat küldése nem sikerült! Nincs telepítve a Microsoft Print to PDF nyomtató!");
            }
        }

        /// <summary>
        /// Prints the document and returns the expected PDF path without checking that the file was
        /// written.
        /// </summary>
        public static string PDFkeszitese(AbsztraktSzamla _szamla, bool arakkal = true)
        {
            Nyomtato.SzamlatNyomtat(_szamla, 1, arakkal, true, false, true, false, true);
            return System.Windows.Forms.Application.StartupPath + "\\PDF\\" + _szamla.SorszamTeljes + ".pdf";
        }

        /// <summary>
        /// Unlike the Outlook path, this one does not check for the PDF printer first and relies
        /// only on the file-existence check.
        /// </summary>
        public static void PDFkuldeseugyfelnekAzonnal(AbsztraktSzamla _szamla, bool arakkal = true)
        {
            
            try
            {
                PDFkeszitese(_szamla, arakkal);
                
                if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\PDF\\" + _szamla.SorszamTeljes + ".pdf"))
                    throw new Exception("A PDF készítése nem sikerült, ellenőrizze a Microsoft Print to PDF nyomtatót!");


                // With no customer e-mail or no SMTP server set, the PDF is still created but
                // nothing is sent and no message is shown.
                if (_szamla.Vevo.Email != "" && _szamla.Uzletadatok.smtpszerver != "")
                {
                    SMTPadatok sm = new SMTPadatok(_szamla.Uzletadatok.smtpszerver, _szamla.Uzletadatok.smtpport, _szamla.Uzletadatok.smtphitelesites, _szamla.Uzletadatok.smtpfelhasznaloinev, _szamla.Uzletadatok.smtpjelszo, _szamla.Uzletadatok.smtpssl);
                    emailKuldo ek = new emailKuldo(sm);
                    email mail = new email();
                    mail.cimzett = _szamla.Vevo.Email;
                    // The sender shows the store name with the warehouse e-mail, or with smtpkuldo
                    // when the warehouse e-mail is empty.
                    mail.felado = _szamla.Uzletadatok.uzletnev + " <" + (MainWindow.CurrentApp.Raktar.email != "" ? MainWindow.CurrentApp.Raktar.email : _szamla.Uzletadatok.smtpkuldo) + ">";
                    mail.targy = "Új " + _szamla.TipusNev() + " készült Önnek: " + _szamla.SorszamTeljes;
                    mail.uzenet = "Tisztelt Ügyfelünk,<br><br>" + "\r\n" +
                    "Az Ön részére a(z) " + _szamla.Uzletadatok.uzletnev + " (" + _szamla.Uzletadatok.CegNev + "), " + _szamla.SorszamTeljes + " sorszámmal egy " + _szamla.TipusNev() + " -t állított ki." + "<br><br>" + "\r\n\r\n" +
                    "A bizonylat kelte: <b>" + _szamla.Kelt.ToString() + "</b><br>" + "\r\n" +
                    "Fizetési határidő: <b>" + (_szamla.Header != null ? _szamla.Header.FizHat.ToShortDateString() : "") + "</b><br>" + "\r\n\r\n" +
                    "Fizetési mód: <b>" + (_szamla.Header != null ? _szamla.Header.FizetesiMod : "") + "</b><br><br>" + "\r\n\r\n\r\n" +
                    "Kérjük vegye figyelembe, hogy a mellékletben található bizonylat nem minősül elektronikus számlának, könyvelésbe csak azután tehető, hogy pénzügyileg teljesítve lett és papírra ki lett nyomtatva! <br><br>" + "\r\n\r\n" +
                    "Üdvözlettel,<br>" + "\r\n" +
                    _szamla.Uzletadatok.CegNev;
                    // These key/value pairs are handed to the mail as its szotar, alongside the
                    // HTML body.
                    var szotar = new Dictionary<string, string>();
                    szotar.Add("rendelesazon", _szamla.Rendelesazonosito.ToString());
                    szotar.Add("partnernev", _szamla.Vevo.Partnernev);
                    // Takes the text after the last '@' of the sender and trims the closing '>',
                    // so "Name <x@domain>" gives "domain". Without any '@', LastIndexOf returns -1
                    // and the whole sender text, minus a trailing '>', is used.
                    szotar.Add("kuldodomain", mail.felado.Substring(mail.felado.LastIndexOf('@') + 1).TrimEnd('>'));
                    szotar.Add("cegnev", _szamla.Uzletadatok.CegNev);
                    szotar.Add("modositotta", MainWindow.CurrentApp.User.TeljesNev);
                    szotar.Add("raktar", _szamla.Raktar.Nev);
                    szotar.Add("raktarmegjegyzes", _szamla.Raktar.emailmegjegyzes);
                    mail.szotar = szotar;
                    mail.csatolmanyok.Add(System.Windows.Forms.Application.StartupPath + "\\PDF\\" + _szamla.SorszamTeljes + ".pdf");
                    ek.kuldes(mail, html: true);
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A bizonylat küldése nem sikerült!" + Environment.NewLine + ex.Message);
            }

        }
    }
}
