/*
 * Shows the lines of a web-shop order as invoice items and closes them into a finished invoice.
 * The constructor copies each order line into the list with the order's currency and adds a
 * partial-fulfilment checkbox. On closing, the form may ask for a missing tax number, marks paid
 * orders in the note, builds and makes the invoice, and may shrink and store the order again with
 * what is left. It then may open the warranty dialog, handles the cash register and can email the
 * PDF. LEZAR runs the same closing from code, and the preview builds the same invoice without
 * making it.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal class ujSzamlaWebaruhazRendelesbolTermekek : UjSzamlaSzamlaTermekek
    {
        private CheckBox cbxReszteljesites;
        private readonly WebaruhazRendeles _rendeles;
        /// <summary>
        /// Set only once an invoice has been made, and read after a failure to decide whether
        /// closing may be tried again.
        /// </summary>
        public AbsztraktSzamla Elkeszultszamla;
        /// <summary>
        /// When true, closing skips the tax number prompt for partners who have none.
        /// </summary>
        public bool hideAdoszambekeres = false;

        public ujSzamlaWebaruhazRendelesbolTermekek(Partner partner, DateTime kelt, DateTime teljhat, DateTime fizhat, FizetesiMod fizmod, Penznem penznem, string elozoSzamlaSorszama, WebaruhazRendeles rendeles, List<AbsztraktSzamla> kivalasztotElolegek, SzamlaNyelv nyelv, UzletAdatok uzletAdatok, Raktar raktar) : base(partner, kelt, teljhat, fizhat, fizmod, penznem, Szamlatipus.szamla, elozoSzamlaSorszama, null, null, null, null, 0, nyelv, kivalasztotElolegek, uzletAdatok, raktar)
        {
            _rendeles = rendeles;
            foreach (SzamlaTetel tetel in rendeles.Tetelek)
            {
                // Each order line takes the order's currency before it is added to the list.
                tetel.Penznem = rendeles.penznem;
                hozzaad(tetel, false,false,false);
            }
            _egyeniSzamlaTulajdonsagok=rendeles.Tulajdonsagok;
            Text = "Beérkező rendelésből számla";
            btnNyomtatasiElonezet.Visible = true;
            _btnTulajdonsagok.Visible = true;
            btnTetelmegjegyzes.Visible = true;
            cbxReszteljesites = new CheckBox();
            pnBottom.Controls.Add(cbxReszteljesites);
            cbxReszteljesites.AutoSize = true;
            cbxReszteljesites.Location = new System.Drawing.Point(919, 6);
            cbxReszteljesites.Name = "cbxReszteljesites";
            cbxReszteljesites.Size = new System.Drawing.Size(92, 17);
            cbxReszteljesites.TabIndex = 121;
            cbxReszteljesites.Text = "Részteljesítés";
            cbxReszteljesites.UseVisualStyleBackColor = true;
            _ckbUzletbenMarad.Visible = false;
        }

        private void SetMasodlagosSzamlakep(object sender, EventArgs e)
        {
            // The second item-print option is turned off for receipt or simplified printing. If it
            // was chosen, the first option is selected instead.
            var enabled = !(_rbBlokkNyomtatas.Checked || _rbEgyszerusitettNyomtatas.Checked);
            RbSzamlatetelSzamlaNyomtatas2.Enabled = enabled;
            if (RbSzamlatetelSzamlaNyomtatas2.Checked && !enabled)
            {
                RbSzamlatetelSzamlaNyomtatas2.Checked = false;
                RbSzamlatetelSzamlaNyomtatas.Checked = true;
            }
        }
        public void LEZAR(int peldany=-1)
        {
            // The default of -1 keeps the copy count shown on the form. Any value of 0 or more
            // replaces it before the same handler as the close button runs.
            if (peldany>-1)
            {
                nudPeldanyszam.Value = peldany;
            }
            BtnLezarClick(null, null);
        }
        protected override void BtnLezarClick(object sender, EventArgs e)
        {
            if (lstSzamlaTetelek.Count > 0)
            {
                try
                {
                    // An OK with text saves the tax number to the partner. Cancel aborts the
                    // closing, and any other result goes on without a tax number.
                    if (partner.Adoszam=="" && !hideAdoszambekeres)
                    {
                        Adoszambekeres ke = new Adoszambekeres();
                        ke.ShowDialog();
                        if (ke.DialogResult == DialogResult.OK && ke._adoszam.Text!="")
                        {
                            partner.Adoszam = ke._adoszam.Text;
                            Adattar.modifyPartner(partner);
                        }
                        if (ke.DialogResult==DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    if (_rendeles.Fizetve)
                    {
                        addSzamlaMegjegyzes("*** FIZETVE *** TOVÁBBI PÉNZÜGYI TELJESÍTÉST NEM IGÉNYEL" + Environment.NewLine);
                    }
                    // The button is turned off before the invoice is made, so a second click
                    // cannot start another closing.
                    btnSzLezar.Enabled = false;
                    var peldany = Convert.ToInt32(nudPeldanyszam.Value);
                    // Discount text that is not a whole number throws, and the outer catch reports
                    // it before anything is made.
                    int kedvezenny2 = Convert.ToInt32(txbSzKedvezmenyTeljesSzamlara.Text);
                    // The invoice note opens with the order identifier, followed by any extra
                    // note.
                    var szamla = szamlaFelepiteseAdatokbol(lstSzamlaTetelek, kedvezenny2, partner, kelt, TeljHat, fizHat, fizetesModja, penznem, "Rendelésazonosító: " + _rendeles.Azon.ToString() + Environment.NewLine + extraMegjegyzes, nyelv, ckbForditottAfa.Checked, true, SzamlaTetelNyomtatasiTipus.szamla, _egyeniSzamlaTulajdonsagok, _uzletAdatok, _raktar);
                    var abszszlaszamla = BtnLezarSzamlaElkeszitese(szamla, peldany, _rendeles, GetNyomtatasTipus(), ckbRaktarjegyNyomtatasa.Checked, _rbPDFNyomtatas.Checked, _elolegSzamlak);
                    Elkeszultszamla = abszszlaszamla;

                    // ha kérték a részteljesítést, akkor csak a ténylegesen teljesített mennyiséget vonjuk le, 0, akkor pedig az törlődjön
                    if (cbxReszteljesites.Checked)
                    {
                        // The invoiced quantity is subtracted from the order lines with the same
                        // article number, in turn, until it is used up. For example, ordered 5 and
                        // invoiced 3 leaves 2. Any line seen at 0 or below is removed; the inner
                        // loop enumerates a copy, so it may go on after a removal.
                        WebaruhazRendeles uj = _rendeles;
                        // uj is the same object as _rendeles, so the order lines are changed in
                        // place.
                        foreach (SzamlaTetel teljesitett in szamla.Tetelek)
                        {
                            var maradek = teljesitett.Mennyiseg;
                            foreach (var tetel in new List<SzamlaTetel>(uj.Tetelek))
                            {
                                if (teljesitett.Tetel.Cikkszam == tetel.Tetel.Cikkszam && maradek > 0)
                                {
                                    // Example: invoicing 7 of one article against order lines of 5
                                    // and 4 first empties and removes the 5-line, leaving 2 to
                                    // subtract. The 4-line then drops to 2.
                                    var levon = Math.Min(maradek, tetel.Mennyiseg);
                                    tetel.Mennyiseg -= levon;
                                    maradek -= levon;
                                }

                                if (tetel.Mennyiseg <= 0)
                                {
                                    uj.Tetelek.Remove(tetel);
                                    // Once an emptied line is removed, the scan for this invoiced
                                    // line stops if nothing is left to subtract.
                                    if (maradek <= 0) break;
                                }
                            }
                        }
                        // The order is stored again with a prefixed note, even when every line was
                        // removed.
                        uj.Megjegyzes = uj.Azon.ToString() + ". rendelés részteljesítése" + Environment.NewLine + uj.Megjegyzes;
                        Adattar.AddRendeles(uj);
                    }
                    if (MainWindow.CurrentApp.FelhasznaloiBeallitasok.tizezerfelettjotallas)
                    {
                        foreach (var item in abszszlaszamla.Tetelek)
                        {
                            // The warranty dialog opens at most once, when any line has a gross
                            // value of at least 10000.
                            if (item.BruttoErtek >= 10000.0)
                            {
                                JotallasiTetelek jot = new JotallasiTetelek(abszszlaszamla as Szamla);
                                jot.ShowDialog();
                                break;
                            }
                        }
                    }
               
                    closereason = CloseReason.None;
                    Close();
                    // The cash register is handled after the window has closed, using the invoice
                    // that was made.
                    SzamlahozPenztarKezelese(abszszlaszamla);
                    if (_sendPDF.Checked && szamla.Vevo.Email.Trim() != "")
                    {
                        // A failed email is only reported, because the invoice has already been
                        // made.
                        try
                        {
                            PDFnyomtatas.PDFkuldeseugyfelnekAzonnal(szamla, true);
                        }
                        catch (Exception ex)
                        {
                            MainWindow.HibaUzenet("A bizonylatot nem sikerült elküldeni e-mailben: " + ex.Message);
                        }
                    }
                    else if (_sendPDF.Checked)
                    {
                        // Reached when sending was requested but the customer's email is blank.
                        MainWindow.HibaUzenet("Az ügyfélnek nem sikerült elküldeni a számlát: Hibás email cím: " + szamla.Vevo.Email.Trim());
                    }
                }
                catch (Exception exception3)
                {
                    MainWindow.HibaUzenet("A lezárás sikertelen!\n" + exception3.Message);
                    // Closing may be retried only while no invoice was made.
                    btnSzLezar.Enabled = Elkeszultszamla == null;
                }
            }
            else
            {
                MainWindow.HibaUzenet("Üres listával nem lehet lezárni a számlát!");
            }
        }

        protected NyomtatasTipus GetNyomtatasTipus()
        {
            // The A4 option takes precedence over the receipt option. With neither checked,
            // simplified printing is used.
            if (_rbA4EsNyomtatas.Checked)
            {
                return NyomtatasTipus.A4es;
            }

            if (_rbBlokkNyomtatas.Checked)
            {
                return NyomtatasTipus.BlokkNyomtatas;
            }

            return NyomtatasTipus.Egyszerusitett;
        }

        private void InitializeComponent()
        {
            grpBoxTermekAdatok.SuspendLayout();
            pnTop.SuspendLayout();
            pnBottom.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(nudPeldanyszam)).BeginInit();
            _gpNyomtatasiAdatok.SuspendLayout();
            _panelPDFNyomtatas.SuspendLayout();
            SuspendLayout();
            // 
            // pnTop
            // 
            pnTop.Size = new System.Drawing.Size(1179, 320);
            // 
            // pnBottom
            // 
            pnBottom.Size = new System.Drawing.Size(1179, 132);
            pnBottom.Controls.SetChildIndex(lbSzAfa, 0);
            pnBottom.Controls.SetChildIndex(lbSzNetto, 0);
            pnBottom.Controls.SetChildIndex(txbSzBruttoOsszeg, 0);
            pnBottom.Controls.SetChildIndex(txbSzAfaOsszeg, 0);
            pnBottom.Controls.SetChildIndex(lbSzBrutto, 0);
            pnBottom.Controls.SetChildIndex(btnMegse, 0);
            pnBottom.Controls.SetChildIndex(txbSzNettoOsszeg, 0);
            pnBottom.Controls.SetChildIndex(btnSzLezar, 0);
            pnBottom.Controls.SetChildIndex(btnFizModChange, 0);
            pnBottom.Controls.SetChildIndex(btnMegjegyzes, 0);
            pnBottom.Controls.SetChildIndex(grpBoxTermekAdatok, 0);
            pnBottom.Controls.SetChildIndex(lbPeldanyszam, 0);
            pnBottom.Controls.SetChildIndex(btnTetelekBeolvasasa, 0);
            pnBottom.Controls.SetChildIndex(btnTetelmegjegyzes, 0);
            pnBottom.Controls.SetChildIndex(nudPeldanyszam, 0);
            pnBottom.Controls.SetChildIndex(btnDGWTorol, 0);
            pnBottom.Controls.SetChildIndex(btnNyomtatasiElonezet, 0);
            pnBottom.Controls.SetChildIndex(_btnTulajdonsagok, 0);
            pnBottom.Controls.SetChildIndex(_gpNyomtatasiAdatok, 0);
            pnBottom.Controls.SetChildIndex(btnAfatartalomNullazasa, 0);
            pnBottom.Controls.SetChildIndex(btnEllenorzes, 0);
            // 
            // panel2
            // 
            panel2.Size = new System.Drawing.Size(1179, 605);
            // 
            // pnFill
            // 
            pnFill.Size = new System.Drawing.Size(1179, 320);
            btnNyomtatasiElonezet.Click += BtnNyomtatasiElonezetClick;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(1179, 605);
            Name = "ujSzamlaWebaruhazRendelesbolTermekek";
            grpBoxTermekAdatok.ResumeLayout(false);
            grpBoxTermekAdatok.PerformLayout();
            pnTop.ResumeLayout(false);
            pnBottom.ResumeLayout(false);
            pnBottom.PerformLayout();
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(nudPeldanyszam)).EndInit();
            _gpNyomtatasiAdatok.ResumeLayout(false);
            _gpNyomtatasiAdatok.PerformLayout();
            _panelPDFNyomtatas.ResumeLayout(false);
            _panelPDFNyomtatas.PerformLayout();
            ResumeLayout(false);
        }

        protected override void BtnNyomtatasiElonezetClick(object sender, EventArgs e)
        {
            // The preview builds the invoice from the same data as closing. It neither makes the
            // invoice nor changes the order.
            if (lstSzamlaTetelek.Count == 0)
            {
                MainWindow.HibaUzenet("A számla üres! Előbb adjon hozzá terméket!");
                return;
            }
            try
            {
                string masPenznemNev = null;
                if (Adattar.UzletAdatok.MasPenznemaSzamlan.HasValue)
                {
                    Penznem penznem = Adattar.GetPenznemByAzon(Adattar.UzletAdatok.MasPenznemaSzamlan.Value);
                    masPenznemNev = penznem.Nev;
                }

                // Discount text that is not a whole number throws here, and the catch below shows
                // the message.
                var kedvezmeny2 = Convert.ToInt32(txbSzKedvezmenyTeljesSzamlara.Text);
                var szamla = szamlaFelepiteseAdatokbol(lstSzamlaTetelek, kedvezmeny2, partner, kelt, TeljHat, fizHat, fizetesModja, penznem, "Rendelésazonosító: " + _rendeles.Azon.ToString() + Environment.NewLine + extraMegjegyzes, nyelv, ckbForditottAfa.Checked, true, SzamlaTetelNyomtatasiTipus.szamla, _egyeniSzamlaTulajdonsagok, _uzletAdatok, _raktar);
                Nyomtato.ShowPrintPreviewSzamla(szamla);
            }
            catch (Exception exception2)
            {
                MainWindow.HibaUzenet(exception2.Message);
            }
        }
    }
}
