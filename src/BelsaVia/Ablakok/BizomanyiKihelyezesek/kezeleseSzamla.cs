/*
 * Header form for settling a consignment. It receives the items that stay on consignment, the
 * items going back to the warehouse and the items to invoice, and its layout depends on whether
 * anything is to be invoiced. With nothing to invoice, Tovabb closes the form, has Adattar record
 * the return and the new consignment placement, and prints the requested vouchers. Otherwise it
 * opens kezeleseTermekek with all the collected data to finish the invoice.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.BizomanyiKihelyezesek
{
    class kezeleseSzamla : UjSzamlaAbstractSzamla
    {
        readonly Partner _partner;
        protected Partner BizomanyiPartner;
        /// <summary>
        /// Items that stay at the partner on consignment; they are passed on unchanged to Adattar
        /// or kezeleseTermekek.
        /// </summary>
        private readonly List<SzamlaTetel> _bizBanMarad = null;
        private readonly List<BizomanyiKihelyezes> _bizomanyiKihelyezesek = null;
        readonly Raktar _raktar;
        /// <summary>
        /// Decides whether the BizomanyiVisszavetelezese returned by Adattar is printed.
        /// </summary>
        private readonly bool _raktarbaHelyezesrolBizonylatotNyomtat;
        private readonly List<SzamlaTetel> _szamlatKeszitBelol = null;
        /// <summary>
        /// Decides whether the new BizomanyiKihelyezes that Adattar returns through its out
        /// parameter is printed.
        /// </summary>
        private readonly bool _visszahelyezesrolBizonylatotNyomtat;
        private readonly List<SzamlaTetel> _visszarakRaktarba = null;

        public kezeleseSzamla(List<SzamlaTetel> bizBanMarad, List<SzamlaTetel> visszarakRaktarba, List<SzamlaTetel> szamlatKeszitBelol, Raktar raktar, Partner partner, List<BizomanyiKihelyezes> bizomanyiKihelyezes, bool visszahelyezesrolBizonylatotNyomtat, bool raktarbaHelyezesrolBizonylatotNyomtat)
            : base(Szamlatipus.szamla)
        {
            _visszahelyezesrolBizonylatotNyomtat = visszahelyezesrolBizonylatotNyomtat;
            _raktarbaHelyezesrolBizonylatotNyomtat = raktarbaHelyezesrolBizonylatotNyomtat;
            _bizomanyiKihelyezesek = bizomanyiKihelyezes;
            _bizBanMarad = bizBanMarad;
            _visszarakRaktarba = visszarakRaktarba;
            _szamlatKeszitBelol = szamlatKeszitBelol;
            BizomanyiPartner = partner;
            _raktar = raktar;
            _cbxRaktar.Visible = false;
            btnKijeloltekHasznalata.Enabled = false;
            btnClear.Enabled = true;
            btnTovabb.Enabled = true;
            txbSzamlaPartner.Text = partner.Partnernev;
            gpPartnerekSzurese.Visible = false;
            btnClear.Visible = false;
            gpSzamlaAdatai.Location = new Point(10,10);
            btnKijeloltekHasznalata.Visible = false;
            SetPartnerEddigiVasarlasaiVisible(false);
            // With nothing to invoice, only vouchers are produced, so the date, payment, currency
            // and language fields are hidden. Otherwise those fields are enabled for the invoice.
            if (szamlatKeszitBelol == null || szamlatKeszitBelol.Count == 0)
            {
                lblTeljesites.Visible = false;
                dtpSzamlaTeljesites.Visible = false;
                lblFizHatIdo.Visible = false;
                dtpSzamlaFizetesiHatarido.Visible = false;
                txbSzamlaNap.Visible = false;
                lblSzamlanap.Visible = false;
                lblFizMod.Visible = false;
                cbxSzamlaFizetesiMod.Visible = false;
                lblPenznem.Visible = false;
                cbxSzamlaPenznem.Visible = false;
                lblSzamlaNyelve.Visible = false;
                cbSzamlaNyelve.Visible = false;
            }
            else
            {
                cbxSzamlaFizetesiMod.Enabled = true;
                cbxSzamlaPenznem.Enabled = true;
                dtpSzamlaFizetesiHatarido.Enabled = true;
                dtpSzamlaKelt.Enabled = true;
                dtpSzamlaTeljesites.Enabled = true;
                txbSzamlaNap.Enabled = true;
                cbSzamlaNyelve.Visible = true;
                cbSzamlaNyelve.Enabled = true;
                lblSzamlaNyelve.Visible = true;
                lblSzamlaNyelve.Enabled = true;
            }
            // The placement-date label and picker are created at runtime and attached by setting
            // Parent, at a fixed position below the invoice fields.
            Label lblBihKihelyezDatuma = new Label();
            lblBihKihelyezDatuma.Text = "Bizományi kihelyezés dátuma\naz ott maradt termékekre:";
            lblBihKihelyezDatuma.Location = new Point(10,255);
            lblBihKihelyezDatuma.Size = new Size(lblBihKihelyezDatuma.PreferredWidth,lblBihKihelyezDatuma.PreferredHeight);
            lblBihKihelyezDatuma.Parent = this;
            DateTimePicker dtpBihKihelyezDatum = new DateTimePicker();
            dtpBihKihelyezDatum.Location = new Point(170,255);
            dtpBihKihelyezDatum.Parent = this;
            // Bank transfer is offered as a payment method only to partners allowed to pay by
            // transfer.
            if (partner.AtutalassalFizethet) cbxSzamlaFizetesiMod.Items.Add(FizetesiMod.Atutalas);
            setPartnerAtutalasos(partner);

            Size = new Size(400,320);
}

        internal override void btnTovabb_Click(object sender, EventArgs e)
        {
            // The form closes first, and the header values are then read from its properties into
            // locals before being passed on.
            Close();
            DateTime kelt = Kelt, teljHat = TeljHat, fizHat = FizHat;
            FizetesiMod fm = FizetesModja;
            Penznem penznem = Penznem;
            if (_szamlatKeszitBelol == null || _szamlatKeszitBelol.Count == 0)
            {
                try
                {
                    BizomanyiKihelyezes bom;
                    // Records the settlement without an invoice. The return voucher comes back as
                    // the result, and the new consignment placement comes back through bom.
                    BizomanyiVisszavetelezese bvisszavetes = Adattar.szamlaNelkulBizomanyitEsVisszahelyezestNyomatat(BizomanyiPartner, _bizBanMarad, kelt, "", null, _visszarakRaktarba, _szamlatKeszitBelol, _raktar, _bizomanyiKihelyezesek, _visszahelyezesrolBizonylatotNyomtat, _raktarbaHelyezesrolBizonylatotNyomtat, out bom);
                    // Each voucher is printed twice, and only when the printer check passes.
                    if (bvisszavetes != null && _raktarbaHelyezesrolBizonylatotNyomtat)
                    {
                        PrintDocument pdoc = new PrintDocument();
                        if (MainWindow.CurrentApp.NyomtatotEllenoriz(""))
                        {
                            Nyomtato.SzamlatNyomtat(bvisszavetes, -2, true, true);
                            Nyomtato.SzamlatNyomtat(bvisszavetes, -2, true, true);
                        }
                    }

                    if (_bizomanyiKihelyezesek.Count > 0 && _visszahelyezesrolBizonylatotNyomtat)
                    {
                        PrintDocument pdoc = new PrintDocument();
                        if (MainWindow.CurrentApp.NyomtatotEllenoriz(""))
                        {
                            Nyomtato.SzamlatNyomtat(bom, -1, true, true);
                            Nyomtato.SzamlatNyomtat(bom, -1, true, true);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in storing or printing is only reported, because the form is
                    // already closed by this point.
                    MainWindow.HibaUzenet(ex.Message);
                }
            }
            else
            {
                foreach (SzamlaTetel SzT in _szamlatKeszitBelol)
                {
                    SzT.SetArFrom(SzT);
                }
                // The array order must match the kezeleseTermekek constructor parameters one to
                // one. It ends with the store data looked up by the key of the selected store
                // item.
                MainWindow.CurrentApp.MDIShow(typeof(kezeleseTermekek), new object[]{_bizBanMarad, _visszarakRaktarba, _szamlatKeszitBelol, _raktar, BizomanyiPartner, Partner, kelt, TeljHat, fizHat, fm, 
                                                    penznem, SzamlaType, _bizomanyiKihelyezesek, Nyelv, _visszahelyezesrolBizonylatotNyomtat, _raktarbaHelyezesrolBizonylatotNyomtat, 
                                                    Adattar.UzletekAdatai[((KeyValuePair<int, string>)cbxUzletKivalasztasa.SelectedItem).Key]});
            }
        }
    }
}
