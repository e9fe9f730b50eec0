/*
 * Builds the Windows Forms windows for delivery notes (Szallitolevel) and collective invoices
 * (Gyujtoszamla): creating a delivery note, searching for and deleting them, and closing several
 * of them into one regular invoice. In the closing path, gyujtoszamlaKeresese collects selected
 * rows of a single partner and opens gyujtoszamlaLezarSzamla for the header data. Its
 * btnTovabb_Click opens SzallitolevelLezarasaTermekek when the first document is a Szallitolevel,
 * and gyujtoszamlaLezarSzamlaTermekek otherwise, each preloaded with the documents' items. Their
 * BtnLezarClick builds a Szamla with szamlaFelepiteseAdatokbol and passes it with the source
 * documents to BtnLezarSzamlaElkeszitese. It then passes the result to SzamlahozPenztarKezelese
 * and closes the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Szamlak;
using BelsaVia.Alaposztalyok;
using System.Drawing;
using BelsaVia.Ablakok.Keresesek;
using BelsaVia.Ablakok.ujSzamla;
using System.Drawing.Printing;

namespace BelsaVia.Ablakok.Gyujtoszamlak
{
    /// <summary>
    /// Item window that closes a set of delivery notes into one invoice; the constructor copies
    /// every note's items into the inherited item list and records each note's full serial number
    /// in extraMegjegyzes.
    /// </summary>
    class SzallitolevelLezarasaTermekek : UjSzamlaSzamlaTermekek
    {
        /// <summary>
        /// Kept as passed in; gyujtoszamlaLezarSzamla hands over a lazy Select over its list, so
        /// each enumeration here casts that list's elements again.
        /// </summary>
        protected IEnumerable<Szallitolevel> Szallitolevelek;
        public SzallitolevelLezarasaTermekek(IEnumerable<Szallitolevel> szallitolevelek, Partner partnerI, DateTime keltI, DateTime teljHatI, DateTime fizHatI, FizetesiMod fizModI, Penznem penznemI, Szamlatipus szamlaTypeI, string elozoSzamlaSorszamaI, List<SzamlaTetel> felhasznalandoFoglalasokI, List<SzamlaTetel> eldobandoFoglalasokI, List<SzamlaMentes> felhasznalandoSzamlamentes, List<SzamlaMentes> eldobandoSzamlamentesek, int seconds, SzamlaNyelv nyelv, UzletAdatok uzletAdatok, Raktar raktar) 
            : base(partnerI, keltI, teljHatI, fizHatI, fizModI, penznemI, szamlaTypeI, elozoSzamlaSorszamaI, felhasznalandoFoglalasokI, eldobandoFoglalasokI, felhasznalandoSzamlamentes, eldobandoSzamlamentesek, seconds, nyelv, null, uzletAdatok, raktar)
        {
            Szallitolevelek = szallitolevelek;

            // Appends with += so any text already in extraMegjegyzes stays in front; two notes
            // with serials A and B add ": A;B;" followed by a newline.
            extraMegjegyzes += "Az alábbi szállítólevelek kerültek lezárásra: ";
            foreach (Szallitolevel sz in szallitolevelek) 
            {
                extraMegjegyzes += sz.SorszamTeljes + ";";
                // The merge rule for identical items is read from Adattar.UzletAdatok, not from
                // the uzletAdatok argument, and the currency is the inherited penznem.
                TeteleketPenznemAlapjanHozzaad(penznem, sz.Tetelek, Adattar.UzletAdatok.SzamlatetelekOsszevonasa);
            }
            extraMegjegyzes += "\n";
        }


        protected override void BtnLezarClick(object sender, EventArgs e)
        {
            // Copy count is read before validation, so a rejected discount still leaves nothing
            // built or saved.
            int peldanyszam = Convert.ToInt32(nudPeldanyszam.Value);
            // Discount text that is not a number is reported and the form stays open, before any
            // invoice is built.
            double szazalek;
            if (!double.TryParse(txbSzKedvezmenyTeljesSzamlara.Text, out szazalek))
            {
                MainWindow.HibaUzenet("Érvénytelen kedvezmény érték!");
                return;
            }

            // The remark goes through the static ExtraMegjegyzestEloallit of
            // gyujtoszamlaLezarSzamlaTermekek, with the notes upcast to AbsztraktSzamla.
            Szamla gyujtoszamla = szamlaFelepiteseAdatokbol(lstSzamlaTetelek, szazalek, partner, kelt, TeljHat, fizHat, fizetesModja, penznem, gyujtoszamlaLezarSzamlaTermekek.ExtraMegjegyzestEloallit(extraMegjegyzes, 
                Szallitolevelek.Select(sz => (AbsztraktSzamla)sz)), nyelv, ckbForditottAfa.Checked, true,
                SzamlaTetelNyomtatasiTipus.szamla, _egyeniSzamlaTulajdonsagok, _uzletAdatok, _raktar);
            // The source notes are passed as a Gyujtoszamla list, the same element type the
            // collective-invoice path passes; the returned document is what the cash register
            // handling below works on.
            AbsztraktSzamla sz2 = BtnLezarSzamlaElkeszitese(gyujtoszamla, peldanyszam, Szallitolevelek.Select(sz => (Gyujtoszamla)sz).ToList(), ckbRaktarjegyNyomtatasa.Checked, _rbPDFNyomtatas.Checked);
            SzamlahozPenztarKezelese(sz2);
            // closereason is reset to CloseReason.None just before Close, the same order every
            // closing path in this file uses.
            closereason = CloseReason.None;
            Close();
        }
    }

    /// <summary>
    /// Window for entering a new delivery note; besides the inherited controls it shows print
    /// preview, copy count and price-printing options, and adds a receipt-printing checkbox at run
    /// time.
    /// </summary>
    class szallitolevelTermekek : UjSzamlaAbstractTermekek
    {
        /// <summary>
        /// Holds the note last built and saved by BtnLezarClick.
        /// </summary>
        protected Szallitolevel szallitolevel;
        private readonly CheckBox ckbBlokknyomtatas;

        public szallitolevelTermekek(Partner partnerI, DateTime keltI, DateTime teljHatI, DateTime fizHatI, FizetesiMod fizModI, Penznem penznemI,
            Szamlatipus szamlaTypeI, string[] megjegyzesI, string elozoSzamlaSorszamaI,
            List<SzamlaTetel> felhasznalandoFoglalasokI, List<SzamlaTetel> eldobandoFoglalasokI, int seconds, UzletAdatok uzletAdatok, Raktar raktar) :
            base( partnerI, keltI, teljHatI, fizHatI, fizModI, penznemI, szamlaTypeI, elozoSzamlaSorszamaI, null, uzletAdatok, raktar )
        {
            btnNyomtatasiElonezet.Visible = true;
            nyomtatasiPeldanyszamGroupBoxVisible(true);
            cbxSzNyomtatasArakkal.Visible = true;
            SetPeldanyszamok(Szamlatipus.szallitolevel);
            // The checkbox is created in code and placed at (5, 32) inside _gpNyomtatasiAdatok;
            // its starting state comes from the user setting BlokkotSzamlatipusokhozNyomtat,
            // indexed by SzamlaType.
            ckbBlokknyomtatas = new CheckBox();
            _gpNyomtatasiAdatok.Controls.Add(ckbBlokknyomtatas);
            ckbBlokknyomtatas.Location = new Point(5, 32);
            ckbBlokknyomtatas.Text = "Blokk nyomtatás";
            ckbBlokknyomtatas.Checked = MainWindow.CurrentApp.FelhasznaloiBeallitasok.BlokkotSzamlatipusokhozNyomtat[SzamlaType];
            ckbBlokknyomtatas.Font = new Font("Microsoft Sans Serif", 8f);
            Text = "SZÁLLÍTÓLEVÉL";
        }

        protected override void BtnLezarClick(object sender, EventArgs e)
        {
            // An empty item list is rejected with a message and nothing is built or saved.
            if (lstSzamlaTetelek.Count > 0)
            {
                try
                {
                    // The note is built and stored with Adattar.AddSzamla before any printing, so
                    // a failed or skipped print still leaves it saved.
                    szallitolevel = szallitoleveletElkeszit();
                    Adattar.AddSzamla(szallitolevel);
                    try
                    {
                        // With a copy count of 0 no printing is attempted and the window closes
                        // directly.
                        if (nudPeldanyszam.Value > 0)
                        {
                            bool nyomtatomukodik = true;
                            PrintDocument myPrintDocument = new PrintDocument();
                            myPrintDocument.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;
                            // The printer name comes from the user settings; when
                            // PrinterSettings.IsValid is false only a message is shown, and the
                            // window still closes because btnSzLezar stays enabled.
                            if (!myPrintDocument.PrinterSettings.IsValid)
                            {
                                MainWindow.HibaUzenet("A számla nyomtatója nem elérhető, nézze meg a beállításokat és a nyomtatót, vagy később nyomtassa ki a számlát!");
                                nyomtatomukodik = false;
                            }
                            if (nyomtatomukodik)
                            {
                                try
                                {
                                    Nyomtato.SzamlatNyomtat(szallitolevel, Convert.ToInt32(nudPeldanyszam.Value),
                                        cbxSzNyomtatasArakkal.Checked, false, false, _rbPDFNyomtatas.Checked);

                                    // Adattar.nyomtatva runs only after SzamlatNyomtat returns
                                    // without an exception; the warehouse slip is printed only
                                    // when its checkbox is ticked.
                                    Adattar.nyomtatva(szallitolevel);
                                    if(ckbRaktarjegyNyomtatasa.Checked)
                                    {
                                        Nyomtato.RaktarjegyNyomtatasa(szallitolevel);
                                    }

                                    
                                }
                                catch (Exception Ex)
                                {
                                    MainWindow.HibaUzenet("Nem sikerült a nyomtatás!\n" + Ex.Message);
                                    // Disabling the close button here is what keeps the window
                                    // open at the check below; the saved note stays, and the
                                    // button can no longer be clicked.
                                    btnSzLezar.Enabled = false;
                                }
                            }
                        }

                        // The button's Enabled state doubles as the flag that decides whether the
                        // window closes.
                        if (btnSzLezar.Enabled)
                        {
                            closereason = CloseReason.None;
                            Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        MainWindow.HibaUzenet("Hiba a szállítólevél lezárása során!\n" + ex.Message);
                    }
                }
                catch (Exception)
                {
                    // Exceptions from building or saving the note, such as the discount text
                    // failing Convert.ToInt32, end up here with a conversion message.
                    MainWindow.HibaUzenet("Konverziós hiba!");
                }
            }
            else
            {
                MainWindow.HibaUzenet("Üres listával nem lehet lezárni a számlát!");
            }
        }

        /// <summary>
        /// Builds a note the same way as closing but neither saves nor prints it; any build error,
        /// such as a non-integer discount, is shown as a message.
        /// </summary>
        protected override void BtnNyomtatasiElonezetClick(object sender, EventArgs e)
        {
            try
            {
                Szallitolevel sx = szallitoleveletElkeszit();
                Nyomtato.ShowPrintPreviewSzamla(sx, cbxSzNyomtatasArakkal.Checked);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        private Szallitolevel szallitoleveletElkeszit()
        {
            // Convert.ToInt32 accepts only whole numbers: "10" gives 10, while "10.5" throws
            // FormatException, which both callers catch.
            int szazalek = Convert.ToInt32(txbSzKedvezmenyTeljesSzamlara.Text);
            // Items are cloned into a new list, so later edits in the form do not change the built
            // note.
            Szallitolevel temp = new Szallitolevel(MainWindow.CurrentApp.User, partner, 
                new List<SzamlaTetel>(SzamlaTetel.CloneSzamlaTetelList(lstSzamlaTetelek)), kelt, TeljHat, szazalek, extraMegjegyzes, _uzletAdatok, _raktar);
            temp.BlokkNyomtatas = ckbBlokknyomtatas.Checked;
            // Peldanyszam is set from the spin box's Maximum, not from its current Value.
            temp.Peldanyszam = Convert.ToInt32(nudPeldanyszam.Maximum);
            
            return temp;
        }
    }

    /// <summary>
    /// Search window reused for deletion: the type decides the title, the button text and which
    /// document type is pre-ticked, while amount and payment filters are hidden and only unclosed
    /// documents are requested.
    /// </summary>
    class gyujtoszamlaTorlese : BizonylatokKeresese
    {
        readonly Szamlatipus tipus;
        public gyujtoszamlaTorlese(Szamlatipus tipus) : base((tipus == Szamlatipus.szallitolevel ? "Szállítólevél" : "Gyűjtőszámla") + " törlése", false)
        {
            this.tipus = tipus;
            btnFakultativ.Text = (tipus == Szamlatipus.szallitolevel ? "Szállítólevél" : "Gyűjtőszámla") + " törlése";
            btnFakultativ.Visible = true;
            List<Szamlatipus> gyOsSzT = new List<Szamlatipus>();
            // Every type other than szallitolevel maps to gyujtoszamla here, whereas
            // gyujtoszamlaKeresese ticks the given type as is.
            gyOsSzT.Add(tipus == Szamlatipus.szallitolevel ? Szamlatipus.szallitolevel : Szamlatipus.gyujtoszamla);
            SetCkblSzamlatipusChecked(gyOsSzT, true);
            lblSzamlaOsszege.Visible = false;
            lblKotojel.Visible = false;
            lblFizMod.Visible = false;
            ckbLejart.Visible = false;
            txbSzamlaOsszegeTol.Visible = false;
            txbSzamlaOsszegeIg.Visible = false;
            cbFizetesiMod.Visible = false;
            cbKiegyenlitett.Visible = false;
            lblKiegyenlites.Visible = false;
            ckbTetelesen.Visible = false;
            ckbCsakLezaratlan.Checked = true;
            ckbOsszesetKijelol.Visible = true;
            ckbOsszesSzamlatCheckol.Enabled = false;

            // The grid is replaced by a fresh empty SzamlaDgw, and DGWSzamlakInitBeallitasai runs
            // only after the new grid is assigned.
            DGWSzamlak = new SzamlaDgw(new List<AbsztraktSzamla>(), this, new Point(12, 183), new Size(894, 375), true, true, true);
            DGWSzamlakInitBeallitasai();
        }

        protected override void BtnFakultativClick(object sender, EventArgs e)
        {
            try
            {
                List<int> indexek = DGWSzamlak.KijeloltSorok;
                // Requiring exactly one selected row means the loop below runs once, even though
                // the confirmation text is plural.
                if (indexek.Count != 1)
                {
                    MainWindow.HibaUzenet("Egy sornak kell kijelölve lennie!");
                    return;
                }

                if (!MainWindow.Biztosan("Biztosan törli a " + (tipus == Szamlatipus.szallitolevel ? "szállítóleveleket" : "gyűjtőszámlákat") + "?"))
                    return;

                foreach (int temp in indexek)
                {
                    Gyujtoszamla gy = (Gyujtoszamla)DGWSzamlak.Rows[temp].DataBoundItem;
                    // The runtime type picks the delete call: a Szallitolevel goes to
                    // SzallitoleveletTorol, and every other row goes to GyujtoszamlatTorol.
                    if (gy is Szallitolevel)
                    {
                        Adattar.SzallitoleveletTorol(gy as Szallitolevel);
                    }
                    else
                    {
                        Adattar.GyujtoszamlatTorol(gy);
                    }

                    MainWindow.Sikerult("Az alábbiakat töröltük: " + gy.Sorszam);
                }

                // The grid is reloaded from the data store between the wait indicator's start and
                // end.
                Varakoztatas.start();
                RefreshDatagridviewAndLoadData(null);
                Varakoztatas.end();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Nem lehet számlát készíteni, valószínűleg nem azonos partner számláit szeretné lezárni!\n" + ex.Message);
            }
        }
    }

    /// <summary>
    /// Search window for picking documents of the given type to close into one invoice; it hides
    /// the same filters as the deletion window and requests only unclosed documents.
    /// </summary>
    class gyujtoszamlaKeresese : BizonylatokKeresese
    {
        public gyujtoszamlaKeresese(Szamlatipus tipus) : base((tipus == Szamlatipus.szallitolevel ? "Szállítólevél" : "Gyűjtőszámla") + " lezárása", false)
        {
            List<Szamlatipus> gyOsSzT = new List<Szamlatipus>();
            gyOsSzT.Add(tipus);
            SetCkblSzamlatipusChecked(gyOsSzT, true);
            btnFakultativ.Text = (tipus == Szamlatipus.szallitolevel ? "Szállítólevél" : "Gyűjtőszámla") + " lezár";
            btnFakultativ.Visible = true;

            lblSzamlaOsszege.Visible = false;
            lblKotojel.Visible = false;
            lblFizMod.Visible = false;
            ckbLejart.Visible = false;
            txbSzamlaOsszegeTol.Visible = false;
            txbSzamlaOsszegeIg.Visible = false;
            cbFizetesiMod.Visible = false;
            cbKiegyenlitett.Visible = false;
            lblKiegyenlites.Visible = false;
            ckbTetelesen.Visible = false;
            ckbCsakLezaratlan.Checked = true;
            ckbOsszesetKijelol.Visible = true;
            ckbOsszesSzamlatCheckol.Enabled = false;

            DGWSzamlak = new SzamlaDgw(new List<AbsztraktSzamla>(), this, new Point(12, 183), new Size(894, 375), true, true, true);
            DGWSzamlakInitBeallitasai();
        }

        protected override void BtnFakultativClick(object sender, EventArgs e)
        {
            try
            {
                List<Gyujtoszamla> gyujto = new List<Gyujtoszamla>();
                List<int> indexek = DGWSzamlak.KijeloltSorok;
                // The first row fixes the partner and later rows are compared by Vevo.Azonosito; a
                // row counts as open when AmiLezartaAzonosito is 0 or SzamlaAmiLezarta is null.
                // Rows for partners 7, 7 and 9, all open, make the third row throw.
                foreach (int temp in indexek)
                {
                    Gyujtoszamla gy = (Gyujtoszamla) DGWSzamlak.Rows[temp].DataBoundItem;
                    if (gyujto.Count == 0 || gyujto[0].Vevo.Azonosito == gy.Vevo.Azonosito)
                    {
                        if (gy.AmiLezartaAzonosito == 0 || gy.SzamlaAmiLezarta == null)
                        {
                            gyujto.Add(gy);
                        }
                        else
                        {
                            // A closed row stops the whole selection with a message, whichever
                            // partner it belongs to.
                            MainWindow.HibaUzenet("A lezárandó számlák között van már lezárt!");
                            return;
                        }
                    }
                    else
                    {
                        if (gy.AmiLezartaAzonosito == 0 || gy.SzamlaAmiLezarta == null)
                        {
                            // The bare exception is caught below, which shows the message about
                            // mixing different partners' documents.
                            throw new Exception();
                        }
                        else
                        {
                            MainWindow.HibaUzenet("A lezárandó számlák között van már lezárt!");
                            return;
                        }
                    }
                }

                // Reaching this point means every selected row passed, so gyujto holds all of
                // them; with no selection both lists are empty and only a message is shown.
                if (indexek.Count > 0)
                {
                    
                    gyujtoszamlaLezarSzamla ujSzamla = new gyujtoszamlaLezarSzamla(gyujto);
                    // The header dialog gets the list of validated documents, and this search
                    // window closes once NewShowdialog returns.
                    MainWindow.CurrentApp.NewShowdialog(ujSzamla);
                    Close();
                }
                else
                {
                    MainWindow.HibaUzenet("Nincs kiválasztva lezárandó számla!");
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Nem lehet számlát készíteni, valószínűleg nem azonos partner számláit szeretné lezárni!\n" + ex.Message);
            }
        }

    }

    /// <summary>
    /// Header dialog for the invoice that closes the chosen documents; it reads szamlak[0], so the
    /// list must not be empty, and takes the partner from that first document.
    /// </summary>
    class gyujtoszamlaLezarSzamla : UjSzamlaAbstractSzamla
    {
        readonly List<Gyujtoszamla> gyszamlak;
        public gyujtoszamlaLezarSzamla(List<Gyujtoszamla> szamlak) : base(Szamlatipus.szamla)
        {
            btnKijeloltekHasznalata.Enabled = false;
            btnClear.Enabled = false;
            btnTovabb.Enabled = true;

            txbSzamlaPartner.Text = szamlak[0].Vevo.Partnernev;
            
            cbxSzamlaFizetesiMod.Enabled = true;
            cbxSzamlaPenznem.Enabled = true;
            dtpSzamlaFizetesiHatarido.Enabled = true;
            dtpSzamlaKelt.Enabled = true;
            dtpSzamlaTeljesites.Enabled = true;
            txbSzamlaNap.Enabled = true;
            cbSzamlaNyelve.Enabled = true;
            cbSzamlaNyelve.Visible = true;
            lblSzamlaNyelve.Visible = true;
            lblSzamlaNyelve.Enabled = true;

            gyszamlak = szamlak;
            gpPartnerekSzurese.Visible = false;
            btnClear.Visible = false;
            gpSzamlaAdatai.Location = new Point(10, 10);
            btnKijeloltekHasznalata.Visible = false;
            SetPartnerEddigiVasarlasaiVisible(false);
            Partner = gyszamlak[0].Vevo;
            // Bank transfer is added to the payment options and selected only when the partner may
            // pay by transfer.
            if (gyszamlak[0].Vevo.AtutalassalFizethet)
            {
                cbxSzamlaFizetesiMod.Items.Add(FizetesiMod.Atutalas);
                cbxSzamlaFizetesiMod.SelectedItem = FizetesiMod.Atutalas;
            }
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(400, 300);
        }

        internal override void btnTovabb_Click(object sender, EventArgs e)
        {
            // Close runs first; the header values are read from the form's properties after it.
            Close();
            DateTime kelt = Kelt;
            DateTime teljhat = TeljHat;
            DateTime fizhat = FizHat;
            FizetesiMod fizmod = FizetesModja;
            Penznem penznem = Penznem;
            // Only the first document's type decides which item window opens.
            if (gyszamlak[0] is Szallitolevel)
            {
                IEnumerable<Szallitolevel> szallitolevelek = gyszamlak.Select(gy => (Szallitolevel)gy);
                // The argument array follows the SzallitolevelLezarasaTermekek constructor order:
                // the four null lists fill the reservation and exemption parameters, 0 fills
                // seconds, and the store data is looked up by the key of the selected store entry.
                MainWindow.CurrentApp.MDIShow(typeof(SzallitolevelLezarasaTermekek), new object[] { szallitolevelek, gyszamlak[0].Vevo, kelt, teljhat, fizhat, fizmod, penznem, Szamlatipus.szamla, ElozoSzamlaSorszama, null, null, null, null, 0, Nyelv, 
                        Adattar.UzletekAdatai[((KeyValuePair<int, string>)cbxUzletKivalasztasa.SelectedItem).Key], (Raktar)_cbxRaktar.SelectedItem });
            }
            else
            {
                // This array follows the gyujtoszamlaLezarSzamlaTermekek constructor order, with
                // an empty four-element array in the megjegyzesI position and the full document
                // list as szamlak.
                MainWindow.CurrentApp.MDIShow(typeof(gyujtoszamlaLezarSzamlaTermekek), new object[] { gyszamlak[0].Vevo, kelt,
            teljhat, fizhat, fizmod, penznem, Szamlatipus.szamla, new string[4], ElozoSzamlaSorszama,
                        gyszamlak, Nyelv, Adattar.UzletekAdatai[((KeyValuePair<int, string>)cbxUzletKivalasztasa.SelectedItem).Key], (Raktar)_cbxRaktar.SelectedItem });
            }
        }
    }

    /// <summary>
    /// Item window for closing collective invoices: it loads every document's items, hides the
    /// product entry, lets the invoice grid fill the top panel, and moves the discount controls to
    /// the bottom panel.
    /// </summary>
    class gyujtoszamlaLezarSzamlaTermekek : UjSzamlaAbstractTermekek
    {
        protected List<Gyujtoszamla> gyszamlak;
        private DateTime keltI;
        private string[] megjegyzes;

        public gyujtoszamlaLezarSzamlaTermekek(Partner partner, DateTime kelt, DateTime teljhat, DateTime fizhat, FizetesiMod fizmod,
           Penznem penznem, Szamlatipus SzamlaType, string[] megjegyzesI, string elozoSzamlaSorszama, List<Gyujtoszamla> szamlak, 
           SzamlaNyelv nyelv, UzletAdatok uzletAdatok, Raktar raktar) : base(partner, kelt, teljhat, fizhat, fizmod, penznem, SzamlaType, elozoSzamlaSorszama, nyelv, uzletAdatok, raktar)
        {
            lbSzAfa.Visible = true;
            lbSzBrutto.Visible = true;
            lbSzNetto.Visible = true;
            termekDgw.Visible = false;
            megjegyzes = megjegyzesI;
            gyszamlak = szamlak;
            foreach (Gyujtoszamla gy in szamlak)
            {
                // Uses the two-argument overload, unlike the delivery-note path, which also passes
                // the store's merge setting.
                TeteleketPenznemAlapjanHozzaad(penznem, gy.Tetelek);
            }
            keltI = kelt;
            TeljHat = teljhat;
            fizHat = fizhat;
            fizetesModja = fizmod;
            this.penznem = penznem;

            grpBoxTermekAdatok.Visible = false;
            panel2.Size = new Size(974, 70);
            pnTop.Dock = System.Windows.Forms.DockStyle.Fill;
            dgwSzamla.Parent = pnTop;
            dgwSzamla.Location = new Point(0, 0);
            dgwSzamla.Dock = System.Windows.Forms.DockStyle.Fill;

            btnMegse.Visible = true;
            txbSzKedvezmenyTeljesSzamlara.Visible = true;
            lbSzazalekTeljesSzamlara.Visible = true;
            lbKedvezmenyTeljesSzamlar.Visible = true;
            txbSzKedvezmenyTeljesSzamlara.Parent = pnBottom;
            lbSzazalekTeljesSzamlara.Parent = pnBottom;
            lbKedvezmenyTeljesSzamlar.Parent = pnBottom;
            lbKedvezmenyTeljesSzamlar.Location = new Point(150, 100);
            txbSzKedvezmenyTeljesSzamlara.Location = new Point(260, 97);
            lbSzazalekTeljesSzamlara.Location = new Point(300, 100);
            btnNyomtatasiElonezet.Visible = true;
        }

        protected override void BtnNyomtatasiElonezetClick(object sender, EventArgs e)
        {
            try
            {
                Szamla temp = szamlaFelepiteseAdatokbol(SzamlaTetel.CloneSzamlaTetelList(lstSzamlaTetelek), Convert.ToDouble(txbSzKedvezmenyTeljesSzamlara.Text), partner, kelt, TeljHat, fizHat, fizetesModja, penznem, extraMegjegyzes, nyelv,
                    ckbForditottAfa.Checked, true, SzamlaTetelNyomtatasiTipus.szamla, _egyeniSzamlaTulajdonsagok, _uzletAdatok, _raktar);
                Nyomtato.ShowPrintPreviewSzamla(temp);
            }
            catch (Exception Ex)
            {
                MainWindow.HibaUzenet(Ex.Message);
            }
        }

        protected override void BtnLezarClick(object sender, EventArgs e)
        {
            int peldanyszam = Convert.ToInt32(nudPeldanyszam.Value);
            // Discount text that is not a number is reported and the form stays open.
            double szazalek;
            if (!double.TryParse(txbSzKedvezmenyTeljesSzamlara.Text, out szazalek))
            {
                MainWindow.HibaUzenet("Érvénytelen kedvezmény érték!");
                return;
            }

            Szamla gyujtoszamla = szamlaFelepiteseAdatokbol(lstSzamlaTetelek, szazalek, partner, kelt, TeljHat, fizHat, fizetesModja, penznem, ExtraMegjegyzestEloallit(extraMegjegyzes,
                gyszamlak.Select(gysz => (AbsztraktSzamla)gysz)), nyelv, ckbForditottAfa.Checked, true,
                SzamlaTetelNyomtatasiTipus.szamla, _egyeniSzamlaTulajdonsagok, _uzletAdatok, _raktar);
            // The collective invoices are passed as the source documents together with the chosen
            // copy count and print options.
            AbsztraktSzamla sz2 = BtnLezarSzamlaElkeszitese(gyujtoszamla, peldanyszam, gyszamlak, ckbRaktarjegyNyomtatasa.Checked, _rbPDFNyomtatas.Checked);
            SzamlahozPenztarKezelese(sz2);
            closereason = CloseReason.None;
            Close();
        }

        /// <summary>
        /// Builds the remark for an invoice made from closed documents; the enumerator check
        /// decides between the two branches below.
        /// </summary>
        public static string ExtraMegjegyzestEloallit(string extraMegjegyzes, IEnumerable<AbsztraktSzamla> gyszamlak)
        {
            if (gyszamlak.GetEnumerator().Current is Szallitolevel)
            {
                // Joins the full serial numbers with ", " after a fixed prefix; serials A and B
                // give the prefix followed by "A, B, ".
                string extraSorm = gyszamlak.Aggregate("A számla a következő bizonylatokat tartalmazza: ", (current, gysz) => current + (gysz.SorszamTeljes + ", "));
                // Cutting the last two characters removes the trailing ", " before ". " and the
                // original remark are appended, giving the prefix, then "A, B. ", then the remark.
                return extraSorm.Substring(0, extraSorm.Length - 2) + ". " + extraMegjegyzes;
            }
            return extraMegjegyzes;
        }
    }

    /// <summary>
    /// Header window for starting a new delivery note or collective invoice; it hides the payment
    /// method, due date, currency and day fields, shows the button for using selected items, starts
    /// with btnTovabb disabled, and takes its title from the type.
    /// </summary>
    class gyujtoszamlaSzamla : UjSzamlaAbstractSzamla
    {
        public gyujtoszamlaSzamla(Szamlatipus tipus)
            : base(tipus)
        {
            lblFizMod.Visible = false;
            cbxSzamlaFizetesiMod.Visible = false;
            lblFizHatIdo.Visible = false;
            dtpSzamlaFizetesiHatarido.Visible = false;
            lblPenznem.Visible = false;
            cbxSzamlaPenznem.Visible = false;
            txbSzamlaNap.Visible = false;
            lblSzamlanap.Visible = false;
            btnKijeloltekHasznalata.Visible = true;
            btnTovabb.Enabled = false;
            Text = tipus == Szamlatipus.szallitolevel ? "SZÁLLíTÓLEVÉL" : "GYŰJTŐSZÁMLA";
        }
    }
}
