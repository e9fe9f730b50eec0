/*
 * Lists invoices, return notes, corrective invoices and advance invoices, and prints a reversal
 * for the selected one. The optional button or a grid double-click first rejects documents that
 * already had returns, or advance invoices that were already used. When the document came from
 * another store, the user is asked which store takes back the goods. Product samples follow their
 * own path. Other documents go through szamlaSztornozasa, which saves and prints the reversal and
 * opens the closing dialog for cash reversals. StronotKeszit and SztornotKeszitTorzs are static
 * and build the reversal from the original's items.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Keresesek
{
    class storno : BizonylatokKeresese
    {
        /// <summary>
        /// When checked, the VAT of every reversal item is read again from the product data instead
        /// of copied from the original.
        /// </summary>
        readonly CheckBox _ckbAfaAdatokFrisstese = new CheckBox();
        /// <summary>
        /// Sets the print type of the reversal: checked gives (NyomtatasTipus)1, unchecked 0. It
        /// starts checked when the user's invoice print setting is receipt printing.
        /// </summary>
        readonly CheckBox _ckbBlokknyomtato = new CheckBox();

        public storno(string title):base(title, false)
        {
            List<Szamlatipus> SzTipusok = new List<Szamlatipus>();
            SzTipusok.Add(Szamlatipus.szamla);
            SzTipusok.Add(Szamlatipus.visszaru);
            SzTipusok.Add(Szamlatipus.helyesbitoszamla);
            SzTipusok.Add(Szamlatipus.elolegszamla);
            
            this.SetCkblSzamlatipusChecked(SzTipusok, true);

            //blokknyomtató bipckbox
            _ckbBlokknyomtato.Text = "Blokknyomtató használata";
            _ckbBlokknyomtato.Location = new System.Drawing.Point(320, 106);
            _ckbBlokknyomtato.Height = 15;
            _ckbBlokknyomtato.AutoSize = true;
            // Added to _gpTop and brought to the front so it is drawn over the controls already
            // there.
            _gpTop.Controls.Add(_ckbBlokknyomtato);
            _ckbBlokknyomtato.BringToFront();

            if (MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtatasa == NyomtatasTipus.BlokkNyomtatas)
            {
                _ckbBlokknyomtato.Checked = true;
            }
            _ckbAfaAdatokFrisstese.AutoSize = true;
            _ckbAfaAdatokFrisstese.Text = "Áfa adatok frissítése termék adatokból";
            _gpTop.Controls.Add(_ckbAfaAdatokFrisstese);
            _ckbAfaAdatokFrisstese.Location = new System.Drawing.Point(253, 165);
            _ckbAfaAdatokFrisstese.BringToFront();
            ckbTetelesen.Visible = false;
            btnFakultativ.Text = "Sztornószámlát nyomtat";
            btnFakultativ.Visible = true;
            lblPeldanyszam.Visible = true;
            nudPeldanyszam.Visible = true;
            ckbOsszesSzamlatCheckol.Enabled = false;
            BtnZarasValtas.Visible = true;
            LblEv.Visible=true;

            this.DGWSzamlak = new SzamlaDgw(new List<AbsztraktSzamla>(), this, new System.Drawing.Point(12, 183), new System.Drawing.Size(894, 375), false);
            DGWSzamlakInitBeallitasai();
            // A double-click runs the same handler, confirmation prompt included.
            DGWSzamlak.DoubleClick += BtnFakultativClick;
            // Maximum is set before Value because NumericUpDown throws ArgumentOutOfRangeException
            // for a value above the current maximum. Both come from the shop's invoice copy
            // settings.
            this.nudPeldanyszam.Maximum = Adattar.UzletAdatok.Peldanyszamok[Szamlatipus.szamla].Osszpeldanyszam;
            this.nudPeldanyszam.Value = Adattar.UzletAdatok.Peldanyszamok[Szamlatipus.szamla].Alapertelmezettpeldanyszam;
        }

        protected override void BtnFakultativClick(object sender, EventArgs e)
        {
            // Any exception from the checks, saving or printing is caught and shown; Close is then
            // skipped and the form stays open.
            try
            {
                if (!MainWindow.Biztosan("Biztosan szeretne sztornószámlát nyomtatni?"))
                    return;
                int selectedRow = MainWindow.GetSelectedRowId(DGWSzamlak);

                AbsztraktSzamla szamlaEredeti = (AbsztraktSzamla)DGWSzamlak.Rows[selectedRow].DataBoundItem;
                // A single item with any returned quantity above zero blocks the reversal.
                if (szamlaEredeti.Tetelek.Any(szt => szt.VisszaruzottMennyiseg > 0))
                {
                    MainWindow.HibaUzenet("Ebből a számlából már volt viszáru készítve, nem sztornózható!");
                    return;
                }
                if(szamlaEredeti is ElolegSzamla && ((ElolegSzamla)szamlaEredeti).AmireFelhasznaltak!=null)
                {
                    MainWindow.HibaUzenet("Ezt a számlát már felhasználták!");
                    return;
                }
                

                // The target store defaults to the logged-in store. Only when its Azonosito
                // differs from the original's store is the user asked to choose.
                Raktar r=MainWindow.CurrentApp.Raktar;
                if(MainWindow.CurrentApp.Raktar.Azonosito != szamlaEredeti.Raktar.Azonosito)
                {
                    Ablakok.EgyebMuveletek.Valasztopanel valaszto = new EgyebMuveletek.Valasztopanel("Raktár választása", $"Jelenleg Ön a(z) {MainWindow.CurrentApp.Raktar.Nev} raktárba van bejelentkezve, az eredeti bizonylat viszont a(z) {szamlaEredeti.Raktar.Nev} raktárból lett készítve.{Environment.NewLine}Melyik raktárba legyenek visszahelyezve a termékek?", new string[] { MainWindow.CurrentApp.Raktar.Nev, szamlaEredeti.Raktar.Nev, "Mégse" });
                    valaszto.ShowDialog();
                    // 0 picks the current store and 1 the original's store. Any other value, such
                    // as the Mégse button, returns before anything is built or saved.
                    switch (valaszto.result)
                    {
                        case 0:
                            r = MainWindow.CurrentApp.Raktar;
                            break;
                        case 1:
                            r = szamlaEredeti.Raktar;
                            break;
                        default:
                            return;
                    }
                }

                // Samples get their own reversal type with the total copy count. They are printed
                // only when paid in cash, and no closing dialog follows.
                if (szamlaEredeti is Termekminta)
                {
                    Termekminta szt = termekmintaStornotKeszit((Termekminta)szamlaEredeti, _ckbAfaAdatokFrisstese.Checked, r);
                    szt.NyomtatasTipus = (NyomtatasTipus)(_ckbBlokknyomtato.Checked ? 1 : 0);

                    szt.Peldanyszam = Adattar.UzletAdatok.Peldanyszamok[Szamlatipus.szamla].Osszpeldanyszam;
                    SzamlaReturnVals answ = Adattar.Sztornoz((Termekminta)szamlaEredeti, szt);
                    // The identifier and serial number returned by saving are written back before
                    // printing, so the printed copy carries them.
                    szt.Azonosito = answ.Azon;
                    szt.Sorszam = answ.Sorszam;

                    if (szt.FizetesiMod == FizetesiMod.Keszpenz)
                    {
                        Nyomtato.SzamlatNyomtat(szt,Convert.ToInt32(nudPeldanyszam.Value), true, false);
                        Adattar.nyomtatva(szt);
                    }
                }
                else
                {
                    szamlaSztornozasa(szamlaEredeti, r);
                }
                // Reached only when every earlier step ran without an exception.
                Close();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet($"A stornó készítése nem sikerült!\n{ex.Message}");
            }
        }

        /// <summary>
        /// The cast to Szamla throws InvalidCastException for other documents, and the caller's
        /// catch shows it. The copy count and item print type are taken from the original. The
        /// spinner value only sets how many copies are printed now.
        /// </summary>
        void szamlaSztornozasa(AbsztraktSzamla stornozando,Raktar r)
        {
            Sztornoszamla szt = StronotKeszit((Szamla)stornozando, _ckbAfaAdatokFrisstese.Checked, r);
            szt.NyomtatasTipus = (NyomtatasTipus)(_ckbBlokknyomtato.Checked ? 1 : 0);

            szt.Peldanyszam = stornozando.Peldanyszam;
            szt.SzamlatetelNyotmatasiTipus = ((Szamla)stornozando).SzamlatetelNyotmatasiTipus;
            SzamlaReturnVals answ = Adattar.Sztornoz((Szamla)stornozando, szt);
            szt.Azonosito = answ.Azon;
            szt.Sorszam = answ.Sorszam;
            
            Nyomtato.SzamlatNyomtat(szt,Convert.ToInt32(nudPeldanyszam.Value), true, false);
            Adattar.nyomtatva(szt);
            
            // Non-cash reversals end here, after printing.
            if (szt.FizetesiMod != FizetesiMod.Keszpenz)
                return;
            //minden sztornozás utáni készpénzes "számlát" le kell zárni azonnal
            Ablakok.ujSzamla.SzamlaLezarasa szla = new Ablakok.ujSzamla.SzamlaLezarasa(szt, false);
            szla.ShowDialog();
        }
        
        /// <summary>
        /// Unlike StronotKeszit, all three dates are set to now, and the store is the one chosen by
        /// the user.
        /// </summary>
        Termekminta termekmintaStornotKeszit(Termekminta orig, bool afatFrissitTermekaAdatbol, Raktar raktar)
        {
            TermekmintaSztorno szt = new TermekmintaSztorno(MainWindow.CurrentApp.User, orig.Vevo, new List<SzamlaTetel>(), orig.Kedvezmeny, DateTime.Now, DateTime.Now, DateTime.Now, orig.FizetesiMod, orig.Penznem, "", orig.Nyelv, orig, orig.Uzletadatok,raktar);
            SztornotKeszitTorzs(orig, szt, afatFrissitTermekaAdatbol);            
            return szt;
        }
        /// <summary>
        /// The customer fields of orig.Vevo are overwritten in place from orig's printed copy.
        /// </summary>
        public static Sztornoszamla StronotKeszit(Szamla orig, bool afatFrissitTermekaAdatbol, Raktar raktar)
        {
            // One captured time is passed to both non-fulfilment date arguments, so they are
            // equal; the fulfilment date is copied from the original.
            DateTime now = DateTime.Now;
            Sztornoszamla szt;
            //másolt vevőadatok visszatöltése, ezeket a sztornózandó számlával tovább nyomtatjuk, és nem a sztornószámlával:
            orig.Vevo.Partnernev = orig.NyomtatottSzamla.Vevo.Nev;
            orig.Vevo.Irszam = orig.NyomtatottSzamla.Vevo.Irszam;
            orig.Vevo.Varos = orig.NyomtatottSzamla.Vevo.Varos;
            orig.Vevo.Utca = orig.NyomtatottSzamla.Vevo.UtcaHazszam;
            orig.Vevo.Adoszam = orig.NyomtatottSzamla.Vevo.Adoszam;

            // Picks the reversal type: corrective invoices get HelyesbitoSztorno, return notes
            // PozitivSztornoszamla, and all others Sztornoszamla. The corrective reversal takes
            // orig.Raktar, while the other two use the raktar argument.
            if (orig is HelyesbitoSzamla)
            {
                szt = new HelyesbitoSztorno(MainWindow.CurrentApp.User, orig.Vevo, new List<SzamlaTetel>(), orig.Kedvezmeny, now, orig.TeljesitesDatuma, now, orig.FizetesiMod, orig.Penznem, "", orig.Nyelv, orig, orig.Uzletadatok, orig.Raktar);
            }
            else if (orig is Visszaru)
            {
                szt = new PozitivSztornoszamla(MainWindow.CurrentApp.User, orig.Vevo, new List<SzamlaTetel>(), orig.Kedvezmeny, now, orig.TeljesitesDatuma, now, orig.FizetesiMod, orig.Penznem, "", orig.Nyelv, orig, orig.Uzletadatok, raktar);
            }
            else
            {
                szt = new Sztornoszamla(MainWindow.CurrentApp.User, orig.Vevo, new List<SzamlaTetel>(), orig.Kedvezmeny, now, orig.TeljesitesDatuma, now, orig.FizetesiMod, orig.Penznem, "", orig.Nyelv, orig, orig.Uzletadatok, raktar);
            }

            SztornotKeszitTorzs(orig, szt, afatFrissitTermekaAdatbol);
            return szt;
        }

        /// <summary>
        /// retval may be any Szamla, a sample reversal too. Each item is built by the
        /// original's own factory with negated prices and warranty surcharge, keeping the warranty
        /// years and line number. VAT is re-read from the product by article number only when
        /// asked.
        /// </summary>
        static void SztornotKeszitTorzs(Szamla orig, Szamla retval, bool afatFrissitTermekaAdatbol)
        {

            foreach (SzamlaTetel eredeti in orig.Tetelek)
            {
                SzamlaTetel ujtetel = orig.CreateSzamlaTetel(eredeti);
                ujtetel.SetNegativeArFrom(eredeti);

                ujtetel.GarancialisEvekSzama = eredeti.GarancialisEvekSzama;
                ujtetel.GarancialisFelar = -eredeti.GarancialisFelar;
                ujtetel.Garancia = eredeti.Garancia;
                // The line number is kept, so reversal lines match the original's lines.
                ujtetel.Sorszam = eredeti.Sorszam;
                if (afatFrissitTermekaAdatbol)
                {
                    // Looks up the product by the original item's article number; this runs only
                    // when the flag is set.
                    ujtetel.Afa = Adattar.GetTermekByCikkszam(eredeti.Tetel.Cikkszam).AfaBesorolas;
                }
                retval.Tetelek.Add(ujtetel);
            }
            // Only cash reversals get a settlement date of now, but every reversal is marked
            // settled below.
            if (retval.FizetesiMod == FizetesiMod.Keszpenz)
                retval.KiegyenlitesDatuma = DateTime.Now;

            // The reverse-charge VAT flag is copied from the original.
            retval.Forditottafa = orig.Forditottafa;
            retval.Kiegyenlitett = true;
        }
    }
}
