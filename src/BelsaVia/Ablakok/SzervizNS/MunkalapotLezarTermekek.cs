/*
 * Second step of closing a worksheet with an invoice: the invoice item form, filled from the
 * worksheet's items. The constructor passes the worksheet number on to the base form and adds one
 * invoice line per item. On closing, the discount is validated and the invoice is built from the
 * list, with a note made from the worksheet number and its printable custom properties. It is then
 * finalized and handed to cash handling before the form closes.
 */
using System;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.SzervizNS
{
    internal class MunkalapotLezarTermekek : UjSzamlaAbstractTermekek
    {
        private readonly Munkalap munkalap;
        private DateTime kelt;

        public MunkalapotLezarTermekek(Partner partner, DateTime kelt, DateTime teljhat, DateTime fizhat,
            FizetesiMod fizmod, Penznem penznem, Szamlatipus SzamlaType, Munkalap munkalap, SzamlaNyelv nyelv,
            UzletAdatok uzletAdatok, Raktar raktar)
            : base(partner, kelt, teljhat, fizhat, fizmod, penznem, SzamlaType, munkalap.Sorszam.ToString(), nyelv,
                uzletAdatok, raktar)
        {
            this.munkalap = munkalap;

            foreach (var termek in munkalap.Tetelek)
            {
                // Each Tetelek entry holds the product as Key and the quantity as Value.
                SzamlaTetel st = new SzamlaTetel(termek.Key, termek.Value);
                hozzaad(st, true, true, false);
            }

            this.kelt = kelt;
            TeljHat = teljhat;
            fizHat = fizhat;
            fizetesModja = fizmod;
            this.penznem = penznem;
        }

        protected override void BtnLezarClick(object sender, EventArgs e)
        {
            //Példányszám
            var peldanyszam = Convert.ToInt32(nudPeldanyszam.Value);
            // Discount text that is not an integer is reported and the form stays open.
            int kedvezmeny;
            if (!int.TryParse(txbSzKedvezmenyTeljesSzamlara.Text, out kedvezmeny))
            {
                MainWindow.HibaUzenet("Érvénytelen kedvezmény érték!");
                return;
            }

            // The note passed is the worksheet summary followed by extraMegjegyzes.
            var szamla = szamlaFelepiteseAdatokbol(lstSzamlaTetelek, kedvezmeny, partner, kelt, TeljHat, fizHat,
                fizetesModja, penznem, MegjegyzestElkeszit(munkalap) + extraMegjegyzes, nyelv, //Számla megjegyzése
                ckbForditottAfa.Checked, true, SzamlaTetelNyomtatasiTipus.szamla, _egyeniSzamlaTulajdonsagok,
                _uzletAdatok, _raktar, false, false, null); //Tipus
            
            AbsztraktSzamla abszSzamla = BtnLezarSzamlaElkeszitese(szamla, munkalap, peldanyszam, ckbRaktarjegyNyomtatasa.Checked, _rbPDFNyomtatas.Checked);
            SzamlahozPenztarKezelese(abszSzamla);
            closereason = System.Windows.Forms.CloseReason.None;
            Close();
        }

        private string MegjegyzestElkeszit(Munkalap munkalap)
        {
            string megj = string.Empty;

            // E.g. number 12 and one printable property A with value B give "Munkalap sorszáma:
            // 12; A: B;\n"; properties not marked for printing are left out.
            megj += "Munkalap sorszáma: " + munkalap.Sorszam.ToString() + "; ";

            foreach (var egyeniTulajdonsg in munkalap.EgyeniTulajdonsagok)
            {
                if (egyeniTulajdonsg.Key.MegjelenikNyomtatason)
                    megj += egyeniTulajdonsg.Key.Megnevezes + ": " + egyeniTulajdonsg.Value + ";";
            }

            return megj + "\n";
        }
    }
}
