/*
 * Lets the user pick, item by item, how much of a document's items to ship. The constructor
 * subtracts quantities already shipped from each item, binds the list to the grid, hides most
 * price and warranty columns, and adds an editable column preset to the remaining amount. The OK
 * button copies the edited amounts back into the same item objects and closes the form with
 * DialogResult.OK. The list is used by reference, so the caller's item objects carry both the
 * subtraction and the final amounts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace BelsaVia.Ablakok.Keresesek
{
    public partial class BizonylatTeteleiKiszallitashoz : Form
    {
        /// <summary>
        /// Same list object the caller passed in; every quantity change below lands on the caller's
        /// items.
        /// </summary>
        List<BelsaVia.Szamlak.SzamlaTetel> szt;
        public BizonylatTeteleiKiszallitashoz(List<BelsaVia.Szamlak.SzamlaTetel> _szt, Dictionary<int, double> kiszallitottak)
        {
            InitializeComponent();
            szt = _szt;
            // Each key is matched against the nested Tetel.Azonosito, and its value is subtracted
            // from that item's quantity; for example, 10 ordered with 4 shipped leaves 6. A key
            // that matches no item changes nothing, and a key that matches several items reduces
            // each of them.
            if (kiszallitottak != null)
            {
                foreach (var i in kiszallitottak)
                {
                    for (int j = 0; j < szt.Count; j++)
                    {
                        if (i.Key == szt[j].Tetel.Azonosito)
                        {
                            szt[j].Mennyiseg = szt[j].Mennyiseg - i.Value;
                        }
                    }
                }
            }

            // Binding happens after the subtraction so the grid shows the remaining amounts.
            dgwInit();

            // Presets the added column to the remaining amount, so by default everything left is
            // shipped.
            foreach (DataGridViewRow dr in dgwTetelek.Rows)
            {
                dr.Cells["keszlet"].Value = dr.Cells["Mennyiseg"].Value;
            }

        }

        private void BizonylatTeteleiKiszallitashoz_Load(object sender, EventArgs e)
        {

        }

        private void dgwInit()
        {
            // Binding generates one column per item property. The name lookups below rely on those
            // property names, and a name that is not found gives null.
            dgwTetelek.DataSource = szt;

            dgwTetelek.Columns["azonosito"].Visible = false;
            dgwTetelek.Columns["KedvezmenySzazalek"].Visible = false;
            dgwTetelek.Columns["KedvezmenyTermekDijraIs"].Visible = false;
            dgwTetelek.Columns["NettoAr"].Visible = false;
            dgwTetelek.Columns["NettoEredetiAr"].Visible = false;
            dgwTetelek.Columns["Termekdij"].Visible = false;
            dgwTetelek.Columns["NettoErtekOsszesen"].Visible = false;
            dgwTetelek.Columns["AfaSzazalek"].Visible = false;
            dgwTetelek.Columns["AfaErtek"].Visible = false;
            dgwTetelek.Columns["AfaErtekOsszesen"].Visible = false;
            dgwTetelek.Columns["Penznem"].Visible = false;
            dgwTetelek.Columns["GyariSzamok"].Visible = false;
            dgwTetelek.Columns["VisszaruzottMennyiseg"].Visible = false;
            dgwTetelek.Columns["Garancia"].Visible = false;
            dgwTetelek.Columns["BruttoErtek"].Visible = false;
            dgwTetelek.Columns["BruttoErtekOsszesen"].Visible = false;
            dgwTetelek.Columns["NettoArRogzitett"].Visible = false;
            dgwTetelek.Columns["NettoArGaranciaNelkul"].Visible = false;
            dgwTetelek.Columns["NettoErtekOsszesen"].Visible = false;
            dgwTetelek.Columns["AfaErtekGaranciaNelkul"].Visible = false;
            dgwTetelek.Columns["AfaErtekOsszesenGaranciaNelkul"].Visible = false;
            dgwTetelek.Columns["BruttoErtekGaranciaNelkul"].Visible = false;
            dgwTetelek.Columns["BruttoErtekOsszesenGaranciaNelkul"].Visible = false;
            dgwTetelek.Columns["Afa"].Visible = false;
            dgwTetelek.Columns["BruttoEredetiAr"].Visible = false;
            dgwTetelek.Columns["GaranciaOsszesen"].Visible = false;
            dgwTetelek.Columns["TetelMegjegyzes"].Visible = false;
            dgwTetelek.Columns["SzazalekosGarancia"].Visible = false;
            dgwTetelek.Columns["GarancialisEvekSzama"].Visible = false;
            dgwTetelek.Columns["GarancialisFelar"].Visible = false;
            dgwTetelek.Columns["KiterjesztettGarancialiatFeltoltottekE"].Visible = false;
            dgwTetelek.Columns["Ar"].Visible = false;
            
            dgwTetelek.Columns["Mennyiseg"].HeaderText = "Ki nem szállított";
            // This unbound column is not part of the items, so its values are held only by the
            // grid rows until OK copies them back.
            dgwTetelek.Columns.Add("keszlet", "Kiszállítandó");
            dgwTetelek.Columns["keszlet"].ValueType = typeof(double);
            dgwTetelek.Columns["keszlet"].DefaultCellStyle.Font = new Font("arial", 12, FontStyle.Bold);

        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgwTetelek.Rows.Count; i++)
            {
                // Rows are matched to items by the item's own Azonosito, not by the
                // Tetel.Azonosito used in the constructor.
                int temp = int.Parse(dgwTetelek.Rows[i].Cells["Azonosito"].Value.ToString());
                foreach (BelsaVia.Szamlak.SzamlaTetel st in szt)
                {
                    if (st.Azonosito == temp)
                    {
                        // Any value that cannot be unboxed as a double, such as an empty cell,
                        // sets the quantity to 0.
                        try { st.Mennyiseg = (double)dgwTetelek.Rows[i].Cells["keszlet"].Value; } catch (Exception) { st.Mennyiseg = 0; }
                    }
                }
            }
            // Lets the code that called ShowDialog tell confirmation apart from closing the
            // window.
            DialogResult = DialogResult.OK;
            Close();
        }

        
    }
}
