/*
 * Shows cash-voucher line items as a flat grid, one row per item, gathered from a list of
 * vouchers. init fills a BindingList with every item and a dictionary from each item back to its
 * voucher, then binds the grid to the list. On the first call only, it adds unbound columns whose
 * values the CellValueNeeded handler takes from the parent voucher. The two getters read the same
 * dictionary back to get the selected voucher or all vouchers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BelsaVia.Controls
{
    /// <summary>
    /// Pénztári tételek táblába foglalása
    /// </summary>
    
    class PenztariBizonylatTetelDgw:System.Windows.Forms.DataGridView
        {
        /// <summary>
        /// Grid data source; row order follows the order of vouchers and then of their items.
        /// </summary>
        readonly BindingList<Alaposztalyok.PenztarbizonylatTetel> bizonylatTetelek= new BindingList<Alaposztalyok.PenztarbizonylatTetel>();
        /// <summary>
        /// Keyed by item instance, so an item object that appears twice makes Add throw in init.
        /// </summary>
        readonly Dictionary<Alaposztalyok.PenztarbizonylatTetel, Alaposztalyok.Penztarbizonylat> dicsBizTetelToBiz = new Dictionary<Alaposztalyok.PenztarbizonylatTetel, Alaposztalyok.Penztarbizonylat>();
        /// <summary>
        /// Columns and the handler are set up once; later init calls only rebind.
        /// </summary>
        bool first = true;
        /// <summary>
        /// Pénztári bizonylat taétel táblázatba foglalása
        /// </summary>
        /// <param name="bizonylatok"></param>
        /// <param name="idoszaki"></param>
        public void init(List<Alaposztalyok.Penztarbizonylat> bizonylatok, bool idoszaki)
        {
            
            // Both are cleared together so a new init replaces rather than appends and every bound
            // item has a dictionary entry for CellValueNeeded.
            bizonylatTetelek.Clear();
            dicsBizTetelToBiz.Clear();
            foreach (var b in bizonylatok)
            {
                foreach (var d in b.Tetelek)
                {
                    
                    dicsBizTetelToBiz.Add(d, b); 
                    bizonylatTetelek.Add(d);
                }
            }
            // Binding comes before setFewCols because it indexes columns generated from the item
            // properties while AutoGenerateColumns is still true; an absent name returns null and
            // throws.
            this.DataSource = bizonylatTetelek;
            if (first)
            {
                setFewCols();
                
                // The idoszaki flag counts only on the first call; later calls keep the first
                // column layout.
                if (!idoszaki)
                {
                    setMoreCols();
                }
                // VirtualMode makes the grid raise CellValueNeeded for the unbound columns;
                // turning off auto-generation keeps the existing columns when the grid is rebound.
                this.VirtualMode = true;
                this.AutoGenerateColumns = false;
                this.CellValueNeeded += PenztariBizonylatTetelDgw_CellValueNeeded;
                first = false;
            }
        }


        public Alaposztalyok.Penztarbizonylat getSelectedPenztarBizonylat()
        {
            // A negative index is treated as no selection and gives null.
            var rowIndex = MainWindow.GetSelectedRowId(this);
            if(rowIndex>= 0)
            {
                return dicsBizTetelToBiz[(Alaposztalyok.PenztarbizonylatTetel)this.Rows[rowIndex].DataBoundItem];
            }
            else
            {
                return null;
            }
        }
        public List<Alaposztalyok.Penztarbizonylat> getPenztarbizonylatok()
        {
            List<Alaposztalyok.Penztarbizonylat> l = new List<Alaposztalyok.Penztarbizonylat>();
            // Collects the distinct parent vouchers, e.g. voucher A with two items and B with one
            // gives three entries but the list [A, B]; a voucher without items never appears.
            foreach(var p in dicsBizTetelToBiz)
            {
                if (!l.Contains(p.Value))
                {
                    l.Add(p.Value);
                }
            }
            return l;
        }
        
        private void setMoreCols()
        {
            this.Columns["Hivatkozas"].Visible = true;
            this.Columns["Jogcim"].Visible = true;
            // Added last, so it shows after the columns ordered in setFewCols.
            this.Columns.Add("Penztar", "Pénztár");

        }
        public void setFewCols()
        {
           
            this.Columns.Add("Befizetes", "Bevétel");
            this.Columns.Add("Kifizetes", "Kiadás");
            this.Columns.Add("Sorszam", "Sorszám");
            this.Columns.Add("Kelt", "Kelt");

            this.Columns["Hivatkozas"].Visible = false;
            this.Columns["Jogcim"].Visible = false;
            this.Columns["Azon"].Visible = false;
            // The amount is hidden because it is shown split into the income and expense columns.
            this.Columns["Osszeg"].Visible = false;

            this.Columns["Kelt"].Width = 70;
            this.Columns["Kifizetes"].Width = 80;
            this.Columns["Befizetes"].Width = 80;
            this.Columns["Szoveg"].Width = 300;
            this.Columns["Sorszam"].Width = 50;
            this.Columns["Jogcim"].Width = 150;
            this.Columns["Hivatkozas"].Width = 140;
            this.Columns["Befizeto"].Width = 140;


            this.Columns["Befizetes"].DefaultCellStyle.Format = Alaposztalyok.SzamlaDgw.penzFormat;
            this.Columns["Kifizetes"].DefaultCellStyle.Format = Alaposztalyok.SzamlaDgw.penzFormat;

            this.Columns["Befizetes"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Columns["Kifizetes"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Columns["Sorszam"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;

            AutoGenerateColumns = false;
            
            // Resulting order: serial number, date, Befizeto, Szoveg, Hivatkozas, income, expense,
            // Jogcim.
            Columns["Sorszam"].DisplayIndex = 0;
            Columns["Kelt"].DisplayIndex = 1;
            
            Columns["Befizeto"].DisplayIndex = 2;
            Columns["Szoveg"].DisplayIndex = 3;
            Columns["Hivatkozas"].DisplayIndex = 4;
            Columns["Befizetes"].DisplayIndex = 5;
            Columns["Kifizetes"].DisplayIndex = 6;
            Columns["Jogcim"].DisplayIndex = 7;
        }
        private void PenztariBizonylatTetelDgw_CellValueNeeded(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            
            var b = (Alaposztalyok.PenztarbizonylatTetel) this.Rows[e.RowIndex].DataBoundItem;
            var bizonylat= dicsBizTetelToBiz[b];

            string colName = this.Columns[e.ColumnIndex].Name;
            switch (colName)
            {
                case "Befizetes":
                    {
                        // The voucher's direction picks the column, e.g. an item of 5000 on a
                        // voucher whose Befizetes is true shows 5000 under income and leaves the
                        // expense cell empty.
                        if (bizonylat.Befizetes)
                        {
                            e.Value = b.Osszeg;
                        }
                        break;

                    }
                case "Kifizetes":
                    {
                        if (!bizonylat.Befizetes)
                        {
                            e.Value = b.Osszeg;
                        }
                        break;
                    }

                case "Sorszam":
                    {
                        e.Value = bizonylat.Sorszam;
                        break;
                    }
                case "Kelt":
                    {
                        // Given as a culture-dependent text, so no column format applies to it.
                        e.Value = bizonylat.Datum.ToShortDateString();
                        break;
                    }
                case "Penztar":
                    {
                        e.Value = bizonylat.Penztar;
                        break;
                    }
                case "Befizeto":
                    {
                        e.Value = bizonylat.Befizeto;
                        break;
                    }
            }
        }
    }
}
