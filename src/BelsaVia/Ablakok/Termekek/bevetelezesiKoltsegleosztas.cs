/*
 * Spreads an extra cost over the receipt lines stored under one document number by raising each
 * line's purchase price. Querying fills a virtual-mode grid that reads rows from beszerzesek and
 * keeps user edits in hozzaadandoErtekek. Distribution fills in the per-unit amounts by quantity,
 * by price or by a custom product property, and saving adds these amounts to the current prices.
 * Querying is disabled after a successful load until the reset button clears all three
 * collections, so each dictionary is filled only once per load.
 */
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Termekek
{
    internal partial class bevetelezesiKoltsegleosztas : Form
    {
        /// <summary>
        /// The list last returned by the query; it is passed whole to the save call.
        /// </summary>
        List<Beszerzes> beszerzesLista;
        /// <summary>
        /// Maps each grid row index, counted from 0 in query order, to its receipt line.
        /// </summary>
        readonly Dictionary<int, Beszerzes> beszerzesek = new Dictionary<int, Beszerzes>();
        /// <summary>
        /// The per-unit amount to add for each receipt line; it starts at 0 and is set by
        /// distribution or by editing the grid cell.
        /// </summary>
        readonly Dictionary<Beszerzes, double> hozzaadandoErtekek = new Dictionary<Beszerzes, double>();

        public bevetelezesiKoltsegleosztas()
        {
            InitializeComponent();
            dgwInit();
        }

        private void dgwInit()
        {
            dgwBevetelezesek.Columns.Add("Tetel", "Tétel");
            dgwBevetelezesek.Columns.Add("Mennyiseg", "Mennyiség");
            dgwBevetelezesek.Columns.Add("Egyseg", "Egység");
            dgwBevetelezesek.Columns.Add("EddigiBeszAr", "Eddigi besz.ar");
            dgwBevetelezesek.Columns.Add("HozzaadandoErtek", "Hozzáadandó érték");

            dgwBevetelezesek.Columns["Tetel"].ReadOnly = true;
            dgwBevetelezesek.Columns["Mennyiseg"].ReadOnly = true;
            dgwBevetelezesek.Columns["Egyseg"].ReadOnly = true;
            dgwBevetelezesek.Columns["EddigiBeszAr"].ReadOnly = true;

            dgwBevetelezesek.Columns["Tetel"].Width = 250;
            dgwBevetelezesek.Columns["Mennyiseg"].Width = 50;
            dgwBevetelezesek.Columns["Egyseg"].Width = 50;
            dgwBevetelezesek.Columns["EddigiBeszAr"].Width = 70;
            dgwBevetelezesek.Columns["HozzaadandoErtek"].Width = 70;

            // In virtual mode the grid stores no values; every cell is read and written through
            // the two handlers attached below.
            dgwBevetelezesek.VirtualMode = true;
            tulajdonsagokatFeltolt();

            dgwBevetelezesek.CellValueNeeded += dgwBevetelezesek_CellValueNeeded;
            dgwBevetelezesek.CellValuePushed += dgwBevetelezesek_CellValuePushed;
        }

        private void tulajdonsagokatFeltolt()
        {
            foreach (var t in Adattar.getEgyeniTermektulajdonsagok())
            {
                cbTulajdonsag.Items.Add(t.Nev);
            }
            // Selects the first property, so the combo index later matches the position in the
            // order returned by the data store.
            cbTulajdonsag.SelectedIndex = 0;
        }

        private void dgwBevetelezesek_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Writes an edited cell into the amount map. On conversion failure the message is
                // shown and the old amount stays, and a null value converts to 0.
                hozzaadandoErtekek[beszerzesek[e.RowIndex]] = Convert.ToDouble(e.Value);
            }
            catch (Exception)
            {
                MainWindow.HibaUzenet("Írjon be valós számot!");
            }
        }

        private void dgwBevetelezesek_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Rows exist only for loaded lines because users can't add rows, so every row index
            // has a key in beszerzesek.
            var column = dgwBevetelezesek.Columns[e.ColumnIndex].Name;
            switch (column)
            {
                case "Tetel":
                    e.Value = beszerzesek[e.RowIndex].Termek.Megnevezes;
                    break;
                case "Mennyiseg":
                    e.Value = beszerzesek[e.RowIndex].Mennyiseg;
                    break;
                case "Egyseg":
                    e.Value = beszerzesek[e.RowIndex].Termek.MennyisegiEgyseg.Nev;
                    break;
                case "EddigiBeszAr":
                    e.Value = beszerzesek[e.RowIndex].TenylegesBeszAr;
                    break;
                case "HozzaadandoErtek":
                    e.Value = hozzaadandoErtekek[beszerzesek[e.RowIndex]];
                    break;
            }
        }
        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            // Passes the typed text through the filter for positive decimals on each change.
            txbLeosztandoOsszeg.Text = MainWindow.JustDoublePositive(txbLeosztandoOsszeg.Text);
        }

        private void btnLeker_Click(object sender, EventArgs e)
        {
            try
            {
                beszerzesLista = Adattar.GetBeszerzesek(txbBizonylatSzam.Text);
                // When nothing is found, the controls and collections stay as they were.
                if (beszerzesLista == null || beszerzesLista.Count <= 0)
                {
                    MainWindow.HibaUzenet("Nincs ilyen bizonylatszámon tárolt beszerzés!");
                    return;
                }

                var sorid = 0;
                foreach (var b in beszerzesLista)
                {
                    hozzaadandoErtekek.Add(b, 0);
                    beszerzesek.Add(sorid, b);
                    // Adds an empty row; its cells are filled on demand by CellValueNeeded.
                    dgwBevetelezesek.Rows.Add();
                    sorid++;
                }

                btnLeker.Enabled = false;
                gpLeosztas.Enabled = true;
                btnMent.Enabled = true;
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet($"A bevételezések lekérése nem sikerült!\n{ex.Message}");
            }
        }

        private void btnLeoszt_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty or malformed text throws FormatException and shows the message below.
                var leosztando = Convert.ToDouble(txbLeosztandoOsszeg.Text);

                // A value-based split passes -2 and a property split passes the combo index.
                // Otherwise the quantity split is used, passing -1 after the user confirms.
                if (rbErtekekAlapjan.Checked)
                {
                    osszegetLeoszt(leosztando, -2);
                } else if (rbTulajdonsag.Checked)
                {
                    osszegetLeoszt(leosztando, cbTulajdonsag.SelectedIndex);
                }
                else
                {
                    if(MainWindow.Biztosan("Ha különböző mennyiségi egységeket vételezett be a leosztás nem biztos, hogy megfelelő választás! Biztosan folytatja?"))
                        osszegetLeoszt(leosztando, -1);
                }
            }
            catch (FormatException)
            {
                MainWindow.HibaUzenet("Hibás számot írt be leosztandó költségnek!");
            }
        }

        private void osszegetLeoszt(double leosztando, int miAlapjan)
        {
            // Each line's weight is its quantity times sulyozas, and the per-unit amount is the
            // total divided by the summed weight, times sulyozas. For example, 1000 by value with
            // lines of 2 units at 100 and 4 units at 50 gives a sum of 400, a factor of 2.5 and
            // amounts of 250 and 125, which adds back to 2 * 250 + 4 * 125 = 1000.
            try
            {
                double osszsuly = 0;
                double szorzo = 0;

                foreach (var hozzaad in hozzaadandoErtekek)
                {
                    osszsuly += hozzaad.Key.Mennyiseg * sulyozas(miAlapjan, hozzaad.Key);
                }
                // A zero or negative summed weight, such as all quantities being 0, changes
                // nothing and shows a message.
                if (osszsuly > 0)
                {
                    szorzo = leosztando / osszsuly;

                    foreach (var besz in beszerzesek)
                        hozzaadandoErtekek[besz.Value] = Math.Round(szorzo * sulyozas(miAlapjan, besz.Value), Penznem.Forint.Tizedesjegy);
                    // Repaints the grid so the virtual cells read the new amounts.
                    dgwBevetelezesek.Invalidate();
                }
                else
                    MainWindow.HibaUzenet("A összes mennyiség 0!");
            }
            catch (Exception)
            {
                MainWindow.HibaUzenet("Hiba történt!\nValószínűleg a megadott egyéni tulajdonság értékét nem lehet számmá konvertálni!");
            }
        }

        /// <summary>
        /// A weight of -1 gives every unit the same share. A weight of -2 weights by current
        /// purchase price, and any other value reads the product's custom property at that index
        /// and converts it to a number, which throws if it isn't numeric.
        /// </summary>
        private static double sulyozas(int miAlapjan, Beszerzes b)
        {
            if (miAlapjan == -1) //Mennyiségi arányban
                return 1;
            if (miAlapjan == -2) //értékarányosan
                return b.TenylegesBeszAr;
            return Convert.ToDouble(b.Termek.EgyeniTulajdonsagok[miAlapjan]);
        }

        private void btnMent_Click(object sender, EventArgs e)
        {
            try
            {
                var ujBeszarak = new Dictionary<Beszerzes, double>();
                foreach(var hozzaad in hozzaadandoErtekek)
                {
                    // The new price is the current actual purchase price plus the per-unit amount,
                    // so lines left at 0 keep their price.
                    ujBeszarak.Add(hozzaad.Key, hozzaad.Value + hozzaad.Key.TenylegesBeszAr);
                }
                // The other change arguments are null, so only the new prices are handed to the
                // data store; the window closes only after this succeeds.
                Adattar.BeszerzestModosit(beszerzesLista, null, ujBeszarak, null, null);
                MainWindow.Sikerult("A beszerezéseket sikeresen módosítottuk!");
                Close();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet($"A beszerzések módosítása nem sikerült!\n{ex.Message}");
            }
        }

        private void btnAlaphelyzet_Click(object sender, EventArgs e)
        {
            btnLeker.Enabled = true;
            gpLeosztas.Enabled = false;
            txbLeosztandoOsszeg.Text = string.Empty;
            dgwBevetelezesek.Rows.Clear();
            hozzaadandoErtekek.Clear();
            beszerzesek.Clear();
            // The null check covers a reset before any query.
            beszerzesLista?.Clear();
        }
    }
}
