/*
 * A dialog for entering a new service. The constructor loads VAT rates, discount categories and
 * units from Adattar and fills the three combo boxes. button1_Click validates the fields, looks up
 * the selected objects, creates a Szolgaltatas and stores it with Adattar.AddSzolgaltatas. On
 * success DialogResult is OK and the new object is left in ujSzolgaltatas for the caller.
 */
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal partial class ujSzamlaSzolgaltatasFelvetele : Form
    {
        private readonly List<Afakulcs> afak;
        private readonly List<KedvezmenyKategoria> kedvKatok;
        private readonly List<MennyisegiEgyseg> mennyisegiEgysegek;
        /// <summary>
        /// Assigned before the save is attempted, so it holds the new object even when
        /// AddSzolgaltatas fails; read it only after DialogResult.OK.
        /// </summary>
        internal Alaposztalyok.Szolgaltatas ujSzolgaltatas;

        public ujSzamlaSzolgaltatasFelvetele()
        {
            InitializeComponent();

            afak = Adattar.GetAfaKulcsok();
            kedvKatok = Adattar.getKedvezmenyKategoriak();
            mennyisegiEgysegek = Adattar.GetMennyisegiEgysegek();

            foreach (Afakulcs Afa in afak)
                cbxAfa.Items.Add(Afa.Mertek);

            foreach (KedvezmenyKategoria item in kedvKatok)
                cbxKedvezmeny.Items.Add(item.Azonosito);

            foreach (MennyisegiEgyseg item in mennyisegiEgysegek)
                cbxMennyEgys.Items.Add(item);

            txbMegnevezes.Select();
        }

        private void txbTermekDij_TextChanged(object sender, EventArgs e)
        {

        }

        private void txbListaar_TextChanged(object sender, EventArgs e)
        {
            txbListaar.Text = MainWindow.JustDoublePositive(txbListaar.Text);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Name and barcode are optional; VAT, discount, list price, SZJ number and unit are
            // required.
            if (cbxAfa.SelectedIndex== -1 || cbxKedvezmeny.SelectedIndex == -1 || txbListaar.Text == "" || txbSZJSzam.Text == "" || cbxMennyEgys.SelectedIndex == -1)
            {
                MainWindow.HibaUzenet("Nincs minden szükséges mező kitöltve!");
                return;
            }

            Afakulcs afa = getAfakulcsFromList();
            KedvezmenyKategoria kedvKat = getKedvkatFromList(cbxKedvezmeny.Text);
            MennyisegiEgyseg mennyisegiEgyseg = (MennyisegiEgyseg)cbxMennyEgys.SelectedItem;

            ujSzolgaltatas = new Alaposztalyok.Szolgaltatas(txbVonalkod.Text, null, txbMegnevezes.Text, Convert.ToDouble(txbListaar.Text), 0,
                afa, kedvKat, mennyisegiEgyseg, txbSZJSzam.Text);
            try
            { 
                Adattar.AddSzolgaltatas(ujSzolgaltatas, false);
            }
            catch(DatabaseException exc)
            {
                MainWindow.HibaUzenet("A szolgáltatás felvétele nem sikerült: " + exc.Message);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// cbxKedvezmeny is sorted, so the category is found by its Azonosito text rather than by
        /// index; Find returns null if none matches.
        /// </summary>
        private KedvezmenyKategoria getKedvkatFromList(string nev)
        {
            return kedvKatok.Find((KedvezmenyKategoria kk) => (kk.Azonosito == nev));
        }

        /// <summary>
        /// Parses the selected rate text back to a number and returns the first Afakulcs with an
        /// equal Mertek, or null if none matches.
        /// </summary>
        private Afakulcs getAfakulcsFromList()
        {
            double afaMertek = Convert.ToDouble(cbxAfa.Text);
            foreach (Afakulcs afa in afak)
            {
                if (afaMertek == afa.Mertek)
                    return afa;
            }

            return null;
        }
    }
}
