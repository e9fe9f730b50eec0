/*
 * Provides a form for changing many products at once. It builds on the product search form it
 * derives from and adds a select-all checkbox and a bottom panel where the user picks a field
 * (cbMezo), an operation (cbMuvelet) and a value (txbErtek). The constructor fills both combo
 * boxes. BtnModositClick then sends the chosen operation, matched by its displayed text, to one
 * helper, which hands the selected products to Adattar. GetTermekTulajdonsagok turns the field
 * combo's position back into a termekTulajdonsagok value, relying on the last twelve entries being
 * the own properties e1 to e12, and after the dispatch the grid is reloaded.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Controls;


#endregion

namespace BelsaVia.Ablakok.Termekek
{
    /// <summary>
    /// Termékek csoporsodmódosítási felülete.
    /// </summary>
    internal class termekekCsoportosModositasa : termekekKeresese
    {
        /// <summary>
        /// Bottom panel holding the field and operation combos, the value box and the modify
        /// button; the constructor docks it and attaches the button's click handler.
        /// </summary>
        readonly TermekekCsoportosModositasaPanel tcsmp = new TermekekCsoportosModositasaPanel();
        /// <summary>
        /// Created in the constructor and placed on termekekKereseseGp1 in front of its other
        /// controls.
        /// </summary>
        readonly CheckBox ckbOsszesetKijelol;
        /// <summary>
        /// Maps each operation code to the text shown in cbMuvelet. BtnModositClick switches on
        /// that text, so a name changed here must be changed in its case label too.
        /// </summary>
        internal Dictionary<termekTulajdonsagokModositasai, string> termektulajdonsagokModositasanakNevei =
            new Dictionary<termekTulajdonsagokModositasai, string>();

        public termekekCsoportosModositasa() : base(false, false, false, true)
        {
            // Any exception during setup is swallowed, so the form still opens, possibly with
            // partly filled combos and without the default selections set at the end.
            try
            {
                Text = "Termékek csoportos módosítása";
                ckbOsszesetKijelol = new CheckBox();
                ckbOsszesetKijelol.Text = "Összes kijelölése";
                ckbOsszesetKijelol.Name = "ckbOsszesetKijelol";
                ckbOsszesetKijelol.Location = new Point(620, 35);
                ckbOsszesetKijelol.Size = new Size(120, 20);
                termekekKereseseGp1.Controls.Add(ckbOsszesetKijelol);
                ckbOsszesetKijelol.BringToFront();
                ckbOsszesetKijelol.CheckedChanged += CkbOsszesetKijelolCheckedChanged;
                tcsmp.Dock = DockStyle.Bottom;
                Controls.Add(tcsmp);
                tcsmp.btnModosit.Click += BtnModositClick;
                // Index 0 of the field combo is the 'Nincs' placeholder, which
                // GetTermekTulajdonsagok rejects with ArgumentNullException.
                tcsmp.cbMezo.Items.Add("Nincs");
                foreach (termekTulajdonsagok t in Enum.GetValues(typeof(termekTulajdonsagok)))
                {
                    // aktualisraktar is never offered, so it takes no position in the list that
                    // GetTermekTulajdonsagok counts through.
                    if (t != termekTulajdonsagok.aktualisraktar)
                    {
                        // Names starting with 'e' are shown by their user-defined name as a
                        // string. Every other value is added as the enum value itself, which lets
                        // GetTermekTulajdonsagok cast the selected item back.
                        if (t.ToString().Substring(0, 1) != "e")
                            tcsmp.cbMezo.Items.Add(t);
                        else
                        {
                            // The number after the 'e' is one-based: e5 gives 5 and reads element
                            // 4 of the own-property list. A remainder that is not a number would
                            // throw here and end the setup through the empty catch.
                            int egyeni = Convert.ToInt32(t.ToString().Substring(1, t.ToString().Length - 1));
                            tcsmp.cbMezo.Items.Add(Adattar.getEgyeniTermektulajdonsagok()[egyeni - 1]);
                        }
                    }
                }
                termektulajdonsagokModositasanakNevei.Add(termekTulajdonsagokModositasai.nincs, "Nincs");
                termektulajdonsagokModositasanakNevei.Add(
                    termekTulajdonsagokModositasai.szazalekosCsokkentes,
                    "Százalékos csökkentés");
                termektulajdonsagokModositasanakNevei.Add(
                    termekTulajdonsagokModositasai.szazalekosNoveles,
                    "Százalékos növelés");
                termektulajdonsagokModositasanakNevei.Add(termekTulajdonsagokModositasai.nullazas, "Nullázás");
                termektulajdonsagokModositasanakNevei.Add(
                    termekTulajdonsagokModositasai.tartalomMegvaltoztatasa,
                    "Tartalom megváltoztatása");
                termektulajdonsagokModositasanakNevei.Add(
                    termekTulajdonsagokModositasai.legyenAkcios,
                    "Legyen akciós");
                termektulajdonsagokModositasanakNevei.Add(
                    termekTulajdonsagokModositasai.neLegyenAkcios,
                    "Ne legyen akciós");
                termektulajdonsagokModositasanakNevei.Add(
                    termekTulajdonsagokModositasai.webaruhazbamenjen,
                    "Webáruházba menjen");
                termektulajdonsagokModositasanakNevei.Add(
                    termekTulajdonsagokModositasai.webaruhazbanemenjen,
                    "Webáruházba ne menjen");
                termektulajdonsagokModositasanakNevei.Add(
                    termekTulajdonsagokModositasai.kedvezmenykategoriaModositasa,
                    "Kedvezménykategória módosítása");
                termektulajdonsagokModositasanakNevei.Add(
                    termekTulajdonsagokModositasai.afatartalomMegvaltoztatasa,
                    "ÁFA tartalom módosítása");
                termektulajdonsagokModositasanakNevei.Add(
                    termekTulajdonsagokModositasai.NettoListaarKerekitesEgeszre,
                    "Nettó listaár kerekítése egészre");
                termektulajdonsagokModositasanakNevei.Add(
                    termekTulajdonsagokModositasai.kerekitesEgeszre,
                    "Bruttó listaár kerekítése egészre");
                termektulajdonsagokModositasanakNevei.Add(
                    termekTulajdonsagokModositasai.NettoListaarKerekitesTizesre,
                    "Nettó listaár kerekítése tízesre");
                termektulajdonsagokModositasanakNevei.Add(
                    termekTulajdonsagokModositasai.kerekitesTizre,
                    "Bruttó listaár kerekítése tízesre");
                termektulajdonsagokModositasanakNevei.Add(
                    termekTulajdonsagokModositasai.NettoListaarKerekitesOtosre,
                    "Nettó listaár kerekítése ötösre");
                termektulajdonsagokModositasanakNevei.Add(
                    termekTulajdonsagokModositasai.BruttoListaarKerekitesOtosre,
                    "Bruttó listaár kerekítése ötösre");
                termektulajdonsagokModositasanakNevei.Add(
                    termekTulajdonsagokModositasai.NettoListaarAzArkepzesAlapja,
                    "Nettó legyen az árképzés alapja");
                termektulajdonsagokModositasanakNevei.Add(
                    termekTulajdonsagokModositasai.BruttoListaarAzArkepzesAlapja,
                    "Bruttó legyen az árképzés alapja");
                termektulajdonsagokModositasanakNevei.Add(
                    termekTulajdonsagokModositasai.TermekLegyenLathatatla,
                    "Termék legyen láthatatlan");
                termektulajdonsagokModositasanakNevei.Add(
                    termekTulajdonsagokModositasai.TermekLegyenLathato,
                    "Termék legyen látható");
                termektulajdonsagokModositasanakNevei.Add(
                    termekTulajdonsagokModositasai.Leltarozando,
                    "Legyen Leltározandó");
                termektulajdonsagokModositasanakNevei.Add(
                    termekTulajdonsagokModositasai.NemLeltarozando,
                    "NE legyen Leltározandó");
                // The operation combo lists the names in the order the dictionary enumerates them.
                // BtnModositClick treats index 0 as 'Nincs' and SzazalekosModositas treats index 1
                // as the decrease, so those two entries must stay first.
                foreach (var kvp in termektulajdonsagokModositasanakNevei)
                {
                    tcsmp.cbMuvelet.Items.Add(kvp.Value);
                }

                tcsmp.cbMuvelet.SelectedIndex = 0;
                tcsmp.cbMezo.SelectedIndex = 0;
            }
            catch
            {
            }
        }

        void CkbOsszesetKijelolCheckedChanged(object sender, EventArgs e)
        {
            // Unchecking clears the grid's selection and checking selects every row; no product
            // data is changed.
            if (!ckbOsszesetKijelol.Checked) _termekSzuroFront.DGW.KijelolesekMegszuntetese();
            else _termekSzuroFront.DGW.MindetKijeloli();
        }

        /// <summary>
        /// Eldönti, hogy milyen módosítást szeretne végrehajtani a felhasználó a terméken.
        /// </summary>
        internal void BtnModositClick(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is 'Nincs', so nothing runs and the grid is not reloaded.
                if (tcsmp.cbMuvelet.SelectedIndex == 0)
                {
                    MainWindow.HibaUzenet("Válasszon ki érvényes műveletet");
                    return;
                }

                // A text without a case falls through to the reload without changing anything.
                // Both percentage cases call the same method, which tells them apart by
                // SelectedIndex.
                switch (tcsmp.cbMuvelet.Text)
                {
                    case "Százalékos csökkentés":
                        SzazalekosModositas();
                        break;
                    case "Százalékos növelés":
                        SzazalekosModositas();
                        break;
                    case "Nullázás":
                        Nullazas();
                        break;
                    case "Tartalom megváltoztatása":
                        TartalomMegvaltoztatasa();
                        break;
                    case "Legyen akciós":
                        LegyenVMilyenTulajdonsag(termekTulajdonsagokModositasai.legyenAkcios);
                        break;
                    case "Ne legyen akciós":
                        LegyenVMilyenTulajdonsag(termekTulajdonsagokModositasai.neLegyenAkcios);
                        break;
                    case "Webáruházba menjen":
                        LegyenVMilyenTulajdonsag(termekTulajdonsagokModositasai.webaruhazbamenjen);
                        break;
                    case "Webáruházba ne menjen":
                        LegyenVMilyenTulajdonsag(termekTulajdonsagokModositasai.webaruhazbanemenjen);
                        break;
                    case "Legyen Leltározandó":
                        LegyenVMilyenTulajdonsag(termekTulajdonsagokModositasai.Leltarozando);
                        break;
                    case "NE legyen Leltározandó":
                        LegyenVMilyenTulajdonsag(termekTulajdonsagokModositasai.NemLeltarozando);
                        break;
                    case "Kedvezménykategória módosítása":
                        KedvezmenykategoriaModositasa();
                        break;
                    case "ÁFA tartalom módosítása":
                        AfaTartalomModositasa();
                        break;
                    // Gross rounding to whole numbers and to tens goes through Kerekites with a
                    // precision of 0 or -1. The net variants and gross rounding to fives go
                    // through ListaarKerekitese instead.
                    case "Bruttó listaár kerekítése egészre":
                        Kerekites(0);
                        break;
                    case "Bruttó listaár kerekítése tízesre":
                        Kerekites(-1);
                        break;
                    case "Nettó listaár kerekítése ötösre":
                        ListaarKerekitese(termekTulajdonsagokModositasai.NettoListaarKerekitesOtosre);
                        break;
                    case "Bruttó listaár kerekítése ötösre":
                        ListaarKerekitese(termekTulajdonsagokModositasai.BruttoListaarKerekitesOtosre);
                        break;
                    case "Nettó listaár kerekítése egészre":
                        ListaarKerekitese(termekTulajdonsagokModositasai.NettoListaarKerekitesEgeszre);
                        break;
                    case "Nettó listaár kerekítése tízesre":
                        ListaarKerekitese(termekTulajdonsagokModositasai.NettoListaarKerekitesTizesre);
                        break;
                    case "Nettó legyen az árképzés alapja":
                        ArkepzesAlapjatModosit(true);
                        break;
                    case "Bruttó legyen az árképzés alapja":
                        ArkepzesAlapjatModosit(false);
                        break;
                    case "Termék legyen láthatatlan":
                        // 'láthatatlan' passes true and 'látható' passes false into the parameter
                        // named lathato; Adattar.LathatosagModosit decides what the flag means.
                        TermekLathatosaganakModositas(true);
                        break;
                    case "Termék legyen látható":
                        TermekLathatosaganakModositas(false);
                        break;
                }

                // Runs after every dispatched case, including those whose helper caught and
                // reported its own error.
                TermekSzuroFront.updateDgw(false);
            }
            catch (Exception exception)
            {
                // Shows exceptions a helper does not catch itself, such as anything other than
                // ArgumentNullException thrown in TartalomMegvaltoztatasa.
                MainWindow.HibaUzenet(exception.Message);
            }
        }

        /// <summary>
        /// Changes the pricing basis of the products selected in termekDgw1. Only errors are
        /// reported; there is no success message and the panel's choices are not reset.
        /// </summary>
        void ArkepzesAlapjatModosit(bool netto)
        {
            try
            {
                Adattar.ArkepzesAlapjatModosit(termekDgw1.KijeloltTermekek, netto);
            }
            catch (Exception exception)
            {
                MainWindow.HibaUzenet(exception.Message);
            }
        }

        /// <summary>
        /// Passes the products selected in termekDgw1 and the flag to Adattar.LathatosagModosit.
        /// Like ArkepzesAlapjatModosit, it reports only errors and leaves the panel as it is.
        /// </summary>
        void TermekLathatosaganakModositas(bool lathato)
        {
            try
            {
                Adattar.LathatosagModosit(termekDgw1.KijeloltTermekek, lathato);
            }
            catch (Exception exception)
            {
              MainWindow.HibaUzenet(exception.Message);
            }
        }

        /// <summary>
        /// Maps the field combo's SelectedIndex back to a field. Indices 1 to Count-13 hold enum
        /// values and are cast directly, and the last twelve hold own-property names and are
        /// translated by position. Index 0 or no selection (-1) throws ArgumentNullException, which
        /// callers catch to ask for a valid field.
        /// </summary>
        termekTulajdonsagok GetTermekTulajdonsagok()
        {
            if (tcsmp.cbMezo.SelectedIndex > 0 && tcsmp.cbMezo.SelectedIndex < tcsmp.cbMezo.Items.Count - 12)
                return (termekTulajdonsagok) tcsmp.cbMezo.SelectedItem;
            else if (tcsmp.cbMezo.SelectedIndex > 0)
            {
                // Counts back from the end of the list: with 40 items, index 39 gives 13-1 = 12
                // (e12) and index 28 gives 13-12 = 1 (e1).
                int eindex = 13 - (tcsmp.cbMezo.Items.Count - tcsmp.cbMezo.SelectedIndex);
                switch (eindex)
                {
                    case 12:
                        return termekTulajdonsagok.e12;
                    case 11:
                        return termekTulajdonsagok.e11;
                    case 10:
                        return termekTulajdonsagok.e10;
                    case 9:
                        return termekTulajdonsagok.e9;
                    case 8:
                        return termekTulajdonsagok.e8;
                    case 7:
                        return termekTulajdonsagok.e7;
                    case 6:
                        return termekTulajdonsagok.e6;
                    case 5:
                        return termekTulajdonsagok.e5;
                    case 4:
                        return termekTulajdonsagok.e4;
                    case 3:
                        return termekTulajdonsagok.e3;
                    case 2:
                        return termekTulajdonsagok.e2;
                    case 1:
                        return termekTulajdonsagok.e1;
                }
            }
            else throw new ArgumentNullException();

            TermekSzuroFront.updateDgw(false);
            return termekTulajdonsagok.afabesorolas;
        }

        /// <summary>
        /// Parses the value box as a number with the current culture, looks up the VAT key with
        /// that rate and applies it to the selected products. A bad number, a failed lookup and a
        /// failed update all show the same VAT prompt.
        /// </summary>
        void AfaTartalomModositasa()
        {
            try
            {
                Adattar.csopMod(termekTulajdonsagokModositasai.afatartalomMegvaltoztatasa, TermekSzuroFront.DGW.KijeloltTermekek,
                    Adattar.GetAfaKulcsByErtek(Convert.ToDouble(tcsmp.txbErtek.Text)));
                MainWindow.Sikerult("A módosítások sikeresen megtörténtek!");
                tcsmp.cbMezo.SelectedIndex = 0;
                tcsmp.cbMuvelet.SelectedIndex = 0;
                tcsmp.txbErtek.Text = "";
            }
            catch (Exception)
            {
                MainWindow.HibaUzenet("Adjon meg megfelelő ÁFA értéket a mezőbe!");
            }
        }

        /// <summary>
        /// Looks up the discount category by the identifier typed in the value box. On failure, the
        /// message from the lookup or the update is appended to the prompt.
        /// </summary>
        void KedvezmenykategoriaModositasa()
        {
            try
            {
                Adattar.csopMod(termekTulajdonsagokModositasai.kedvezmenykategoriaModositasa, TermekSzuroFront.DGW.KijeloltTermekek,
                    Adattar.GetKedvezmenyKategoriaByAzon(tcsmp.txbErtek.Text));
                MainWindow.Sikerult("A módosítások sikeresen megtörténtek!");
                tcsmp.cbMezo.SelectedIndex = 0;
                tcsmp.cbMuvelet.SelectedIndex = 0;
                tcsmp.txbErtek.Text = "";
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Adjon meg megfelelő kedvezménykategóriát!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Rounds the gross list price. The operation code is kerekitesEgeszre in both cases, so
        /// only the precision string ('0' or '-1') tells them apart. Errors are shown, but there is
        /// no success message and no panel reset.
        /// </summary>
        void Kerekites(int pontossag)
        {
            try
            {
                Adattar.csopMod(termekTulajdonsagokModositasai.kerekitesEgeszre, TermekSzuroFront.DGW.KijeloltTermekek,
                        termekTulajdonsagok.listaar, pontossag.ToString());
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        /// <summary>
        /// One Adattar call serves all four net and gross rounding modes, and the mode is passed
        /// along unchanged. Only errors are reported.
        /// </summary>
        void ListaarKerekitese(termekTulajdonsagokModositasai kerekitesiMod)
        {
            try
            {
                Adattar.KereketisBruttoListaarOtosre(TermekSzuroFront.DGW.KijeloltTermekek, kerekitesiMod);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        /// <summary>
        /// The on/off operations (sale, webshop, inventory) need no field or value, so only the
        /// operation code and the selected products are passed.
        /// </summary>
        void LegyenVMilyenTulajdonsag(termekTulajdonsagokModositasai tulajdonsag)
        {
            try
            {
                Adattar.csopMod(tulajdonsag, TermekSzuroFront.DGW.KijeloltTermekek);
                MainWindow.Sikerult("A módosítások sikeresen megtörténtek!");
                tcsmp.cbMezo.SelectedIndex = 0;
                tcsmp.cbMuvelet.SelectedIndex = 0;
                tcsmp.txbErtek.Text = "";
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        /// <summary>
        /// Sets the chosen field of every selected product to the text in the value box. Only a
        /// missing field is handled here; other exceptions reach BtnModositClick's handler.
        /// </summary>
        void TartalomMegvaltoztatasa()
        {
            try
            {
                // Turns a decimal comma into a dot before a price is stored; the text fields (photo,
                // own properties) keep their commas. The box itself is rewritten, so the user sees
                // the changed text if the call fails.
                termekTulajdonsagok mezo = GetTermekTulajdonsagok();
                if (mezo != termekTulajdonsagok.fenykep1 && mezo < termekTulajdonsagok.e1)
                    tcsmp.txbErtek.Text = tcsmp.txbErtek.Text.Replace(',', '.');
                // GetTermekTulajdonsagok is called a second time here; while the combo is
                // unchanged it returns the same field as above.
                Adattar.csopMod(termekTulajdonsagokModositasai.tartalomMegvaltoztatasa, TermekSzuroFront.DGW.KijeloltTermekek,
                    GetTermekTulajdonsagok(), tcsmp.txbErtek.Text);
                MainWindow.Sikerult("A módosítások sikeresen megtörténtek!");
                tcsmp.cbMezo.SelectedIndex = 0;
                tcsmp.cbMuvelet.SelectedIndex = 0;
                tcsmp.txbErtek.Text = "";
            }
            catch (ArgumentNullException)
            {
                MainWindow.HibaUzenet("Válasszon ki megfelelő mezőt!");
            }
        }

        /// <summary>
        /// Changes the chosen field by a percentage given in the value box. The number is parsed
        /// before the field is checked, so an unparsable value is reported first.
        /// </summary>
        void SzazalekosModositas()
        {
            try
            {
                double ertek = Convert.ToDouble(tcsmp.txbErtek.Text);

                try
                {
                    // Index 1 is the decrease, and any other index reaching here is taken as an
                    // increase.
                    if (tcsmp.cbMuvelet.SelectedIndex == 1)
                        Adattar.csopMod(termekTulajdonsagokModositasai.szazalekosCsokkentes, TermekSzuroFront.DGW.KijeloltTermekek,
                            GetTermekTulajdonsagok(), ertek);
                    else
                        Adattar.csopMod(termekTulajdonsagokModositasai.szazalekosNoveles, TermekSzuroFront.DGW.KijeloltTermekek,
                            GetTermekTulajdonsagok(), ertek);
                    MainWindow.Sikerult("A módosítások sikeresen megtörténtek!");
                    tcsmp.cbMezo.SelectedIndex = 0;
                    tcsmp.cbMuvelet.SelectedIndex = 0;
                    tcsmp.txbErtek.Text = "";
                }
                catch (ArgumentNullException)
                {
                    // A missing field is reported here. Any other exception from the update goes
                    // to the outer handler and shows the number prompt.
                    MainWindow.HibaUzenet("Válasszon ki megfelelő mezőt!");
                }
            }
            catch (Exception)
            {
                MainWindow.HibaUzenet("Adjon meg megfelelő számértéket!");
            }
        }

        /// <summary>
        /// Clears the chosen field on the selected products. The index check gives a readable
        /// message instead of GetTermekTulajdonsagok's ArgumentNullException, and either way the
        /// text follows the generic error line.
        /// </summary>
        void Nullazas()
        {
            try
            {
                if (tcsmp.cbMezo.SelectedIndex == 0) throw new Exception("Adjon meg érvényes nullázandó mezőt!");
                Adattar.csopMod(termekTulajdonsagokModositasai.nullazas, TermekSzuroFront.DGW.KijeloltTermekek,
                    GetTermekTulajdonsagok());
                MainWindow.Sikerult("A módosítások sikeresen megtörténtek!");
                tcsmp.cbMezo.SelectedIndex = 0;
                tcsmp.cbMuvelet.SelectedIndex = 0;
                tcsmp.txbErtek.Text = "";
            }
            catch (Exception exception)
            {
                MainWindow.HibaUzenet("Hiba a művelet elvégzése során!\n" + exception.Message);
            }
        }
    }
}
