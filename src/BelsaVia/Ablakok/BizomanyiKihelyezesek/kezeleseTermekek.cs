/*
 * Item form that finishes the invoice for the invoiced part of a consignment. The constructor
 * loads the items to invoice and hides product selection, so only the invoice list remains.
 * Closing builds the invoice and passes it, with the stay, return and placement lists, to the
 * shared close routine under LezarTipusok.bizomanyibolSzamla.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Zen.Barcode;


namespace BelsaVia.Ablakok.BizomanyiKihelyezesek
{
    class kezeleseTermekek : UjSzamlaAbstractTermekek
    {
        private readonly List<SzamlaTetel> bizbanMarad;
        private readonly List<SzamlaTetel> visszarak;
        private readonly List<SzamlaTetel> szamlaz;
        private readonly bool raktarbaHelyezesrolNyomtat;
        private readonly bool visszahelyezesrolNyomtat;
        private readonly List<BizomanyiKihelyezes> bizomanyiKihelyezesek;
        private DateTime keltI;
        private Raktar raktar;
        private Partner BizomanyiPartner;
        /// <summary>
        /// The parameter order must match the object array built in kezeleseSzamla.btnTovabb_Click.
        /// partnerI is assigned to partner afterwards; when it is null, the close and preview paths
        /// fall back to BizomanyiPartner.
        /// </summary>
        public kezeleseTermekek(List<SzamlaTetel> bizbanMaradI, List<SzamlaTetel> visszarakRaktarbaI, List<SzamlaTetel> szamlazI, Raktar raktarI, Partner bizomanyipartner, Partner partnerI,
            DateTime kelt, DateTime teljhat, DateTime fizhat, FizetesiMod fizmod, Penznem penznem, Szamlatipus SzamlaType, List<BizomanyiKihelyezes> bizomanyiKihelyezesI,
            SzamlaNyelv nyelv, bool visszahelyezesrolNyomtat, bool raktarbaHelyezesrolNyomtat, UzletAdatok uzletAdatok)
            : base(bizomanyipartner,kelt,teljhat,fizhat,fizmod,penznem,SzamlaType,null,nyelv,uzletAdatok,raktarI) 
        {
            this.visszahelyezesrolNyomtat = visszahelyezesrolNyomtat;
            this.raktarbaHelyezesrolNyomtat = raktarbaHelyezesrolNyomtat;
            this.bizomanyiKihelyezesek = bizomanyiKihelyezesI;
            bizbanMarad = bizbanMaradI;
            visszarak = visszarakRaktarbaI;
            szamlaz = szamlazI;
            this.partner = partnerI;
            this.BizomanyiPartner = bizomanyipartner;
            this.raktar = raktarI;
            foreach (SzamlaTetel sz in szamlaz)
            {
                // Every item to invoice is added to the invoice list up front, so the user only
                // reviews them.
                hozzaad(sz, true, true, false);
            }
            keltI = kelt;
            this.TeljHat = teljhat;
            this.fizHat = fizhat;
            fizetesModja = fizmod;
            this.penznem = penznem;
            // Hides the product grid, the product data box and the item tools, and docks the
            // invoice grid to fill the top panel.
            termekDgw.Visible = false;
            grpBoxTermekAdatok.Visible = false;
            btnDGWTorol.Visible = false;
            btnTetelekBeolvasasa.Visible = false;
            panel2.Size = new Size(974, 70);
            pnTop.Dock = DockStyle.Fill;
            dgwSzamla.Parent = pnTop;
            dgwSzamla.Location = new Point(0, 0);
            dgwSzamla.Dock = DockStyle.Fill;
            txbSzKedvezmenyTeljesSzamlara.Visible = false;
            lbSzazalekTeljesSzamlara.Visible = false;
            lbKedvezmenyTeljesSzamlar.Visible = false;
            btnNyomtatasiElonezet.Visible = true;
            Size = new Size(720,290);
        }

        protected override void BtnLezarClick(object sender, EventArgs e)
        {
            try
            {
                // The hidden discount box is parsed as an integer; non-numeric text throws and is
                // reported by the catch below.
                int kedvezmeny = Convert.ToInt32(txbSzKedvezmenyTeljesSzamlara.Text);
                int peldanyszam = Convert.ToInt32(nudPeldanyszam.Value);
                Szamla sz = szamlaFelepiteseAdatokbol(lstSzamlaTetelek, kedvezmeny, partner == null ? BizomanyiPartner : partner, kelt, TeljHat, fizHat, fizetesModja,
                    penznem, extraMegjegyzes, nyelv, false, true, SzamlaTetelNyomtatasiTipus.szamla, _egyeniSzamlaTulajdonsagok, _uzletAdatok, raktar, false, false, null);
                // Along with the invoice, the stay, return, invoice and placement lists, both
                // print flags and BizomanyiPartner go to the shared close routine.
                AbsztraktSzamla abzsz = BtnLezarSzamlaElkeszitese(sz, null, peldanyszam, null, null, null, Adattar.LezarTipusok.bizomanyibolSzamla, bizbanMarad, visszarak, szamlaz,
                    bizomanyiKihelyezesek, ckbRaktarjegyNyomtatasa.Checked, false, visszahelyezesrolNyomtat, raktarbaHelyezesrolNyomtat, NyomtatasTipus.A4es, null, _rbPDFNyomtatas.Checked, null, BizomanyiPartner, false);
                SzamlahozPenztarKezelese(abzsz);
                // closereason is reset to None just before Close, as in termekek.BtnLezarClick.
                closereason = CloseReason.None;
                Close();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A számla elkészítése nem sikerült! " + ex.Message);
            }

        }

        protected override void BtnNyomtatasiElonezetClick(object sender, EventArgs e)
        {
            try
            {
                int kedvezmeny = Convert.ToInt32(txbSzKedvezmenyTeljesSzamlara.Text);
                // The preview is built from the result of CloneSzamlaTetelList and takes the
                // reverse VAT flag from its checkbox, whereas closing passes false.
                Szamla sz = szamlaFelepiteseAdatokbol(SzamlaTetel.CloneSzamlaTetelList(lstSzamlaTetelek), kedvezmeny, partner == null ? BizomanyiPartner : partner, kelt, TeljHat, fizHat, fizetesModja,
                    penznem, extraMegjegyzes, nyelv, ckbForditottAfa.Checked, true, SzamlaTetelNyomtatasiTipus.szamla, _egyeniSzamlaTulajdonsagok, _uzletAdatok, raktar, false, false, null);
                Nyomtato.ShowPrintPreviewSzamla(sz);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }
    }
}
