/*
 * Extends the invoice-item picker with a per-item quantity column whose values live in the
 * Mennyisegek dictionary rather than in the bound items, served through the grid's CellValueNeeded
 * and CellValuePushed events. The constructor adds the columns and seeds each selectable item with
 * 0; advance items are included only when eloleggel is true. Edits to the extra column are checked
 * against each item's original quantity minus the amount already returned, and invalid input
 * resets the item to 0. TeteleketKigyujt then turns the non-zero entries into renumbered item
 * copies for subclasses.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal class SzamlatetelMennyisegiKivalasztasaSzamlabol : SzamlatetelKivalasztasaSzamlabol
    {
        /// <summary>
        /// Keys are the invoice's own SzamlaTetel objects; after every push, a value is 0 or within
        /// the allowed range.
        /// </summary>
        protected Dictionary<SzamlaTetel,double> Mennyisegek= new Dictionary<SzamlaTetel,double>();
        public SzamlatetelMennyisegiKivalasztasaSzamlabol()
        {
            
        }
        public SzamlatetelMennyisegiKivalasztasaSzamlabol(Szamla kezelendoSzamla,string dgwOszlopNev, bool eloleggel)
            : base(kezelendoSzamla,eloleggel)
        {
            dgwTetelek.CellValuePushed += DataGridView1CellValuePushed;
            dgwTetelek.CellValueNeeded += DGVTetelekCellValueNeeded;
            dgwTetelek.Columns.Add("Mennyiseg1", "Mennyiség");
            // Moves the original-quantity column to the end, so the extra column added next sits
            // right after it.
            dgwTetelek.Columns["Mennyiseg1"].DisplayIndex = dgwTetelek.Columns.Count-1;
            dgwTetelek.Columns.Add("pluszoszlop", dgwOszlopNev);
            dgwTetelek.Columns["pluszoszlop"].ValueType = typeof(double);
            dgwTetelek.Columns["pluszoszlop"].DefaultCellStyle.Font = new Font("arial", 12, System.Drawing.FontStyle.Bold);


            if (dgwTetelek.Columns.Contains("BruttoErtek1"))
                dgwTetelek.Columns["BruttoErtek1"].ReadOnly = true;
            // BruttoErtek1 stays read-only unless Adattar.IsTartozikhozzaAktivHelyesbito is true
            // for this invoice's Azonosito; only then can gross values be edited, through
            // SetBruttoAr in the push handler.
            if (dgwTetelek.Columns.Contains("BruttoErtek1") && Adattar.IsTartozikhozzaAktivHelyesbito(kezelendoSzamla.Azonosito))
            {
                dgwTetelek.Columns["BruttoErtek1"].ReadOnly = false;
                dgwTetelek.Columns["BruttoErtek1"].DefaultCellStyle.Font = new Font("arial", 12,
                    System.Drawing.FontStyle.Bold);
            }
            foreach (var tetel in kezelendoSzamla.Tetelek)
            {
                // Advance items skipped here get no dictionary entry.
                if (tetel.Tetel.Azonosito != Termek.Eloleg.Azonosito || eloleggel)
                    Mennyisegek.Add(tetel, 0.0);
            }
        }

        void DGVTetelekCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
           var sz = (SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem;
           var oszlop = dgwTetelek.Columns[e.ColumnIndex].Name;
           if (oszlop == "pluszoszlop")
           {
                // Only the extra column is served from the dictionary; other columns keep their
                // bound values.
                e.Value = Mennyisegek[sz];
           }
        }

        void DataGridView1CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                
                var sz = (SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem;
                switch (dgwTetelek.Columns[e.ColumnIndex].Name)
                {
                    case "pluszoszlop":
                        var mennyiseg = Convert.ToDouble(e.Value);
                        var eredetiMennyiseg =
                            Convert.ToDouble(dgwTetelek.Rows[e.RowIndex].Cells["mennyiseg"].Value);
                        // The cap is the absolute original quantity minus what was already
                        // returned: original 5 or -5 with 2 returned allows 0 to 3, so 4 or -1 is
                        // rejected.
                        if (((eredetiMennyiseg > 0) && (mennyiseg > eredetiMennyiseg-sz.VisszaruzottMennyiseg)) || ((eredetiMennyiseg < 0) && (mennyiseg > -eredetiMennyiseg-sz.VisszaruzottMennyiseg)) || mennyiseg<0)
                        {
                            MainWindow.HibaUzenet("A számlatételben szereplő mennyiség nem megfelelő! Ellenőrizze az értéket, eddig visszáruzott mennyiség: "+sz.VisszaruzottMennyiseg);
                            // Both the cell and the dictionary are reset, so the display and the
                            // stored quantity agree.
                            dgwTetelek.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
                            Mennyisegek[sz] = 0;    
                        }
                        else
                        {
                            Mennyisegek[sz] = mennyiseg;
                        }
                        break;
                    case "BruttoErtek1":
                        var ertek = Convert.ToDouble(e.Value);
                        sz.SetBruttoAr(ertek);
                        break;
                }
            }
            catch (Exception)
            {
                // Quantity input that cannot be converted also resets the item to 0.
                if (dgwTetelek.Columns[e.ColumnIndex].Name != "pluszoszlop")
                    return;
                dgwTetelek.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
                Mennyisegek[(SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem] = 0;
            }
        }

        protected List<SzamlaTetel> TeteleketKigyujt(bool afatFrissitTetelAlapjan)
        {
            var tetelek = new List<SzamlaTetel>();
            foreach (var kpv in Mennyisegek)
            {
                // Zero quantities are left out; negative ones cannot be stored because the push
                // handler rejects them.
                if (kpv.Value > 0)
                {
                    // Changes go to the Clone result, not to the dictionary key.
                    var tetel = (SzamlaTetel) kpv.Key.Clone();
                    if (afatFrissitTetelAlapjan)
                    {
                        // When asked, the VAT class is reloaded from the product found by the
                        // item's Cikkszam instead of keeping the one on the invoice.
                        tetel.Afa = Adattar.GetTermekByCikkszam(tetel.Tetel.Cikkszam).AfaBesorolas;
                    }
                    tetel.Mennyiseg = kpv.Value;
                    tetel.SetNegativeArFrom(kpv.Key);
                    // Numbering restarts at 1 for kept items: quantities 0, 2, 1 in enumeration
                    // order yield two items numbered 1 and 2.
                    tetel.Sorszam = tetelek.Count + 1;
                    tetelek.Add(tetel);
                }
            }
            return tetelek;
        }
    }
}
