/*
 * Starts the invoicing documents from the main menu, most of them in two steps. MDIShow opens a
 * header window and the handler hooks its FormClosed event. When the header closes with
 * DialogResult.OK, a second MDIShow opens the items window with values read from the header:
 * partner, dates, payment method, currency and usually the chosen shop and warehouse. FejlecUzlete
 * and FejlecRaktara read shop and warehouse from any header derived from
 * Ablakok.UjSzamlaAbstractSzamla. GyujtoszamlaFejlecUtanTetelek runs the same flow for collective
 * invoices and delivery notes. Search, delete and closing windows open in one step, often with a
 * Szamlatipus that picks the document kind.
 */
using System;
using System.Windows.Forms;
using BelsaVia.Ablakok.Gyujtoszamlak;
using BelsaVia.Ablakok.Keresesek;
using BelsaVia.Ablakok.ujSzamla;
using BelsaVia.Alaposztalyok;

namespace BelsaVia
{
    /// <summary>
    /// A számlázás menüpontjai és ikonjai (a kezelőket név szerint köti a menühöz a
    /// MainWindow.Menupontok táblája és az Ikon.IkonNevek).
    /// </summary>
    public partial class MainWindow
    {
        private void SzamlaKesziteseToolStripMenuItem2Click(object sender, EventArgs e)
        {
            // A fejléc lépés OK-val zárul (Tovább); ekkor a fejléc adataival nyílik a tételek lépése.
            ujSzamlaSzamla fejlec = (ujSzamlaSzamla)MDIShow(typeof(ujSzamlaSzamla), Szamlatipus.szamla);
            fejlec.FormClosed += (s, args) =>
            {
                // Any result other than OK opens no items window.
                if (fejlec.DialogResult != DialogResult.OK)
                    return;
                // The shop is looked up inline, exactly as FejlecUzlete does. The selected combo
                // item is unboxed to KeyValuePair<int, string> and its Key indexes
                // Adattar.UzletekAdatai; for example, key 2 gives UzletekAdatai[2]. A null
                // SelectedItem cannot be unboxed and throws, so a shop must be selected when the
                // header closes with OK.
                MDIShow(typeof(UjSzamlaSzamlaTermekek), fejlec.Partner, fejlec.Kelt, fejlec.TeljHat, fejlec.FizHat, fejlec.FizetesModja, fejlec.Penznem,
                        fejlec.SzamlaType, fejlec.ElozoSzamlaSorszama, fejlec.FelhasznalandoFoglalasok, fejlec.EldobandoFoglalasok,
                        fejlec.FelhasznalandoSzamlaMentesek, fejlec.EldobandoSzamlaMentesek, fejlec.Seconds, fejlec.Nyelv, fejlec.KivalasztottElolegek,
                        Adattar.UzletekAdatai[((System.Collections.Generic.KeyValuePair<int, string>)fejlec.cbxUzletKivalasztasa.SelectedItem).Key],
                        (Raktar)fejlec._cbxRaktar.SelectedItem);
            };
        }

        private void ArajanlatToolStripMenuItemClick(object sender, EventArgs e)
        {
            ujSzamlaArajanlatSzamla fejlec = (ujSzamlaArajanlatSzamla)MDIShow(typeof(ujSzamlaArajanlatSzamla));
            // Az árajánlat fejlécén a fizetési határidő az érvényesség dátuma.
            fejlec.FormClosed += (s, args) =>
            {
                if (fejlec.DialogResult != DialogResult.OK)
                    return;
                // Here the currency comes before the deadline, and there is no performance date or
                // payment method, unlike the invoice items step.
                MDIShow(typeof(UjSzamlaArajanlatTermekek), fejlec.Partner, fejlec.Kelt, fejlec.Penznem, fejlec.FizHat,
                        FejlecUzlete(fejlec), FejlecRaktara(fejlec));
            };
        }

        private void ArajanlatbolSzamlatNyomtatToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(ArajanlatbolSzamlatKeszit));
        }

        private void ProformaToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The proforma header gets Szamlatipus.proforma, just as the invoice header gets
            // Szamlatipus.szamla. The quote header above gets no type.
            UjSzamlaProformaSzamla fejlec = (UjSzamlaProformaSzamla)MDIShow(typeof(UjSzamlaProformaSzamla), Szamlatipus.proforma);
            fejlec.FormClosed += (s, args) =>
            {
                if (fejlec.DialogResult != DialogResult.OK)
                    return;
                MDIShow(typeof(UjSzamlaProformaTermekek), fejlec.Partner, fejlec.Kelt, fejlec.TeljHat, fejlec.FizHat, fejlec.FizetesModja, fejlec.Penznem,
                        fejlec.Nyelv, FejlecUzlete(fejlec), FejlecRaktara(fejlec));
            };
        }

        private void ProformabolSzamlatNyomtatToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Printing an invoice from a proforma opens the proforma window in one step.
            MDIShow(typeof(proforma));
        }

        private void FoglalasToolStripMenuItemClick(object sender, EventArgs e)
        {
            ujSzamlaFoglalasSzamla fejlec = (ujSzamlaFoglalasSzamla)MDIShow(typeof(ujSzamlaFoglalasSzamla));
            fejlec.FormClosed += (s, args) =>
            {
                if (fejlec.DialogResult != DialogResult.OK)
                    return;
                // The booking items step receives the header's note (Mejgegyzes) and its lists of
                // bookings to use and to drop.
                MDIShow(typeof(ujSzamlaFoglalasTermekek), fejlec.Partner, fejlec.Kelt, fejlec.TeljHat, fejlec.FizHat, fejlec.FizetesModja, fejlec.Penznem,
                        fejlec.SzamlaType, fejlec.Mejgegyzes, fejlec.ElozoSzamlaSorszama, fejlec.FelhasznalandoFoglalasok, fejlec.EldobandoFoglalasok,
                        fejlec.Seconds, FejlecUzlete(fejlec), FejlecRaktara(fejlec));
            };
        }

        private void FoglalasTorleseToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(FoglalasTorlese));
        }

        private void GyujtoszamlaKesziteseToolStripMenuItem1Click(object sender, EventArgs e)
        {
            // Same two-step flow as the delivery note below; only the Szamlatipus and the items
            // window type differ.
            GyujtoszamlaFejlecUtanTetelek(Szamlatipus.gyujtoszamla, typeof(gyujtoszamlaTermekek));
        }

        /// <summary>
        /// Gyűjtőszámla vagy szállítólevél: a fejléc (gyujtoszamlaSzamla) OK-ja után a tételek ablaka.
        /// </summary>
        private void GyujtoszamlaFejlecUtanTetelek(Szamlatipus tipus, Type tetelek)
        {
            // tipus goes to the shared header, which therefore serves both document kinds. tetelek
            // is the items window type: gyujtoszamlaTermekek or szallitolevelTermekek, depending
            // on the caller.
            gyujtoszamlaSzamla fejlec = (gyujtoszamlaSzamla)MDIShow(typeof(gyujtoszamlaSzamla), tipus);
            fejlec.FormClosed += (s, args) =>
            {
                if (fejlec.DialogResult != DialogResult.OK)
                    return;
                MDIShow(tetelek, fejlec.Partner, fejlec.Kelt, fejlec.TeljHat, fejlec.FizHat, fejlec.FizetesModja, fejlec.Penznem,
                        fejlec.SzamlaType, fejlec.Mejgegyzes, fejlec.ElozoSzamlaSorszama, fejlec.FelhasznalandoFoglalasok, fejlec.EldobandoFoglalasok,
                        fejlec.Seconds, FejlecUzlete(fejlec), FejlecRaktara(fejlec));
            };
        }

        private void GyujtoszamlaLezarasaToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The search window here, and the delete window below, also serve delivery notes. Only
            // the Szamlatipus passed tells them apart.
            MDIShow(typeof(gyujtoszamlaKeresese), Szamlatipus.gyujtoszamla);
        }

        private void GyujtoszamlaTorleseToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(gyujtoszamlaTorlese), Szamlatipus.gyujtoszamla);
        }

        private void CsoportosSzamlaToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(CsoportosSzamla));
        }

        private void SzallitolevelKesziteseToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Delivery notes reuse the collective-invoice header with Szamlatipus.szallitolevel.
            GyujtoszamlaFejlecUtanTetelek(Szamlatipus.szallitolevel, typeof(szallitolevelTermekek));
        }

        private void SzallitolevelKezeleseToolStripMenuItem1Click(object sender, EventArgs e)
        {
            MDIShow(typeof(gyujtoszamlaKeresese), Szamlatipus.szallitolevel);
        }

        private void SzallitolevelTorleseToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(gyujtoszamlaTorlese), Szamlatipus.szallitolevel);
        }

        private void SztornoszamlaKesziteseToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The reversal window receives a fixed Hungarian text as its argument.
            MDIShow(typeof(storno), "Sztornó számla készítése");
        }

        /// <summary>
        /// A helyesbítendő számlát előbb ki kell választani.
        /// </summary>
        private void HelyesbitoSzamlaToolStripMenuItemClick(object sender, EventArgs e)
        {
            SzamlaKivalasztasa kivalasztas = new SzamlaKivalasztasa();
            // ShowDialog blocks until the chooser closes. The corrective invoice opens only on OK
            // with a chosen invoice, which is passed on to it.
            if (kivalasztas.ShowDialog(this) == DialogResult.OK && kivalasztas.szamla != null)
                MDIShow(typeof(HelyesbitoSzamla), kivalasztas.szamla);
        }

        private void SzamlatombosEladasToolStripMenuItemClick(object sender, EventArgs e)
        {
            ujSzamlaSzamlatombosEladasSzamla fejlec = (ujSzamlaSzamlatombosEladasSzamla)MDIShow(typeof(ujSzamlaSzamlatombosEladasSzamla));
            fejlec.FormClosed += (s, args) =>
            {
                if (fejlec.DialogResult != DialogResult.OK)
                    return;
                // Unlike the other items steps, this one receives the header's SorszamFromTextBox
                // value.
                MDIShow(typeof(ujSzamlaSzamlatombosEladasTermekek), fejlec.Partner, fejlec.Kelt, fejlec.TeljHat, fejlec.FizHat, fejlec.FizetesModja, fejlec.Penznem,
                        fejlec.Nyelv, fejlec.SzamlaType, fejlec.SorszamFromTextBox, FejlecUzlete(fejlec), FejlecRaktara(fejlec));
            };
        }

        /// <summary>
        /// RMA (gyártói garanciális lista): a fejléc Tovább gombja maga nyitja a tételek lépését.
        /// </summary>
        private void TermekmintaToolStripMenuItemClick(object sender, EventArgs e)
        {
            ujSzamlaTermekmintaSzamla fejlec = (ujSzamlaTermekmintaSzamla)MDIShow(typeof(ujSzamlaTermekmintaSzamla));
            fejlec.FormClosed += (s, args) =>
            {
                if (fejlec.DialogResult != DialogResult.OK)
                    return;
                // Inline shop lookup as in the invoice handler, with the same precondition of a
                // selected shop.
                MDIShow(typeof(ujSzamlaTermekmintaTermekek), fejlec.Partner, fejlec.Kelt, fejlec.TeljHat, fejlec.FizHat, fejlec.FizetesModja,
                        fejlec.Penznem, fejlec.Nyelv, fejlec.SzamlaType,
                        Adattar.UzletekAdatai[((System.Collections.Generic.KeyValuePair<int, string>)fejlec.cbxUzletKivalasztasa.SelectedItem).Key],
                        (Raktar)fejlec._cbxRaktar.SelectedItem);
            };
        }

        private void RmaKesziteseToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The RMA document opens in one step, without a header window.
            MDIShow(typeof(Ablakok.ujSzamla.GarancialisLista.UjBizonylatGarlista));
        }

        private void UtemezettSzamlaToolStripMenuItemClick(object sender, EventArgs e)
        {
            UjUtemezettSzamla fejlec = (UjUtemezettSzamla)MDIShow(typeof(UjUtemezettSzamla));
            // A fejlécnek nincs tételek lépése: az OK-val zárult fejléc maga fejezi be a bizonylatírást.
            fejlec.FormClosed += (s, args) =>
            {
                if (fejlec.DialogResult == DialogResult.OK)
                    BizonylatIrastBefejez();
            };
        }

        /// <summary>
        /// A fejléc lépésben kiválasztott üzlet (a tételek lépés konstruktorának paramétere).
        /// </summary>
        private static UzletAdatok FejlecUzlete(Ablakok.UjSzamlaAbstractSzamla fejlec)
        {
            // Example: a selected item with Key 5 returns Adattar.UzletekAdatai[5]. A null
            // SelectedItem cannot be unboxed to the KeyValuePair and throws, so call this only
            // after a shop has been selected.
            return Adattar.UzletekAdatai[((System.Collections.Generic.KeyValuePair<int, string>)fejlec.cbxUzletKivalasztasa.SelectedItem).Key];
        }

        /// <summary>
        /// A fejléc lépésben kiválasztott raktár.
        /// </summary>
        private static Raktar FejlecRaktara(Ablakok.UjSzamlaAbstractSzamla fejlec)
        {
            // A reference cast: with nothing selected it returns null instead of throwing, and the
            // items window then receives a null warehouse.
            return (Raktar)fejlec._cbxRaktar.SelectedItem;
        }
    }
}
