/*
 * Builds a settings form with one row per numbered invoice property: a caption, an editable name,
 * and a default value editor that is a checkbox for yes/no properties and a text box otherwise.
 * The constructor loads the stored properties and maps each one to its two editors in two
 * dictionaries keyed by the property object. On save, GetTulajdonsagok copies the editor contents
 * back onto those same objects and hands the loaded list to the data store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.Beállítások
{
    public partial class SzamlaTulajdonsagBeallitasok : Form
    {
        /// <summary>
        /// Both maps are filled with the same keys, so a property found in one can index the other.
        /// </summary>
        private readonly Dictionary<SzamlaTulajdonsag, Control> _megnevezesek = new Dictionary<SzamlaTulajdonsag, Control>();
        private readonly Dictionary<SzamlaTulajdonsag, Control> _alapertelmezettErtekek = new Dictionary<SzamlaTulajdonsag, Control>();

        private readonly List<SzamlaTulajdonsag> _egyeniTulajdonsagok;

        public SzamlaTulajdonsagBeallitasok()
        {
            InitializeComponent();
            _egyeniTulajdonsagok = Adattar.GetSzamlaTulajdonsagok();
            for (int i = 0; i < SzamlaTulajdonsag.SzamlaTulajdonsagokSzama; ++i)
            {
                SzamlaTulajdonsag tulajdonsag = _egyeniTulajdonsagok.FirstOrDefault(t => t.Azon == i);

                Label lbl = new Label();
                // Rows are 25 pixels apart starting at y=55, so index 2 lands at y=105; the
                // columns sit at x=10, 130 and 310.
                lbl.Location = new Point(10, 55 + i * 25);
                lbl.Text = (i + 1) + ". Tulajdonság";


                Control ertekCtrl = null;
                TextBox rovidNev = new TextBox();
                rovidNev.Location = new Point(130, 55 + i * 25);
                rovidNev.Text = tulajdonsag.Megnevezes;
                rovidNev.Width = 170;
                if (tulajdonsag.Eldontendo)
                {
                    CheckBox ertek = new CheckBox();
                    ertek.Location = new Point(310, 55 + i * 25);
                    bool eldontveErtek;
                    // When parsing fails, the error is shown and the out value is false, so the
                    // box starts unchecked.
                    if (!bool.TryParse(tulajdonsag.Ertek, out eldontveErtek))
                        MainWindow.HibaUzenet($"Nem eldöntendő érték: {tulajdonsag.Azon}:{tulajdonsag.Ertek} ");
                    ertek.Checked = Convert.ToBoolean(eldontveErtek);
                    ertekCtrl = ertek;
                }
                else
                {
                    TextBox ertek = new TextBox();
                    ertek.Location = new Point(310, 55 + i * 25);
                    ertek.Text = tulajdonsag.Ertek;
                    ertek.Width = 170;
                    ertekCtrl = ertek;
                }
                _megnevezesek.Add(tulajdonsag, rovidNev);
                _alapertelmezettErtekek.Add(tulajdonsag, ertekCtrl);

                Controls.Add(lbl);
                Controls.Add(rovidNev);
                Controls.Add(ertekCtrl);
            }
        }

        private List<SzamlaTulajdonsag> GetTulajdonsagok()
        {
            // Edits are written into the loaded objects themselves, before any save is attempted.
            // Checkbox values are stored as "True" or "False", which bool.TryParse in the
            // constructor reads back. Items of the loaded list outside the index range are
            // returned unchanged.
            for (int i = 0; i < SzamlaTulajdonsag.SzamlaTulajdonsagokSzama; ++i)
            {
                SzamlaTulajdonsag k = _alapertelmezettErtekek.Keys.First(t => t.Azon == i);
                k.SetMegnevezes(_megnevezesek[k].Text);
                k.Ertek = k.Eldontendo ? ((CheckBox)_alapertelmezettErtekek[k]).Checked.ToString()
                                       : _alapertelmezettErtekek[k].Text;
            }
            return _egyeniTulajdonsagok;
        }

        private void BtnMentesClick(object sender, EventArgs e)
        {
            try
            {
                Adattar.ModifySzamlatulajdonsagok(GetTulajdonsagok());
                MainWindow.Sikerult("A beállítások elmentése megtörtént!");
                Close();
            }
            catch (Exception ex)
            {
                // The form stays open on failure, although the in-memory objects already hold the
                // edits.
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        private void _btnMegse_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
