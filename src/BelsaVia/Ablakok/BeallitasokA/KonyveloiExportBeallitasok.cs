/*
 * Lets the user choose, for each accounting export column, whether it appears and in which
 * position. There is one label and drop-down per setting from Adattar, with each drop-down's
 * SelectedIndex bound to the setting's Pozicio. A change handler keeps the chosen positions
 * unique, and saving writes the whole edited list back.
 */
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.BeallitasokA
{
    /// <summary>
    /// Ez az ablak a beállításokhoz adott ablakokkal nem egyforma logikával működik,
    /// nincs hozzá létrehozva adattartály osztály, csak simán rendeli a kapott adatokat
    /// és meghívja az adattárból a mentő és betöltő függvényeket
    /// </summary>
    public partial class KonyveloiExportBeallitasok : Form
    {
        private readonly List<KonyveloiExport> _beallitasok;
        private readonly Dictionary<KonyveloiExportOszlop, ComboBox> _comboboxok = new Dictionary<KonyveloiExportOszlop, ComboBox>();

        public KonyveloiExportBeallitasok()
        {
            InitializeComponent();
            // The list loaded here is edited in place through the bindings and later saved as a
            // whole.
            _beallitasok = Adattar.GetKonyveloiExportBeallitasok();
            for (int i = 0; i < _beallitasok.Count; i++)
            {
                // Rows are 24 pixels apart, e.g. the third setting (i = 2) has its label at y 88
                // and its drop-down at 86.
                Label _lbl = new Label() { Text = KonyveloiExport.GetKonyveloiExportOszlopNev(_beallitasok[i].Tulajdonsag), Location = new Point(15, 40 + i * 24) };
                ComboBox _cb = new ComboBox();
                // The Name carries the column's ToString() so that the change handler can tell
                // which setting the drop-down belongs to.
                _cb.Name = _beallitasok[i].Tulajdonsag.ToString();
                _cb.Location = new Point(140, 38 + i * 24);
                // Index 0 means hidden and index n means position n, so the index maps straight
                // onto Pozicio.
                _cb.Items.Add("Nem jelenik meg");
                _cb.DropDownStyle = ComboBoxStyle.DropDownList;
                for (int j = 0; j < KonyveloiExport.GetKonyveloiExportOszlopSzam(true); j++)
                {
                    _cb.Items.Add((j + 1) + ". helyen megjelenik");
                }
                _cb.DataBindings.Add("SelectedIndex", _beallitasok[i], "Pozicio");
                _cb.SelectedIndexChanged += CbSelectedIndexChanged;
                _comboboxok.Add(_beallitasok[i].Tulajdonsag, _cb);
                Controls.Add(_lbl);
                Controls.Add(_cb);
            }
        }

        private void CbSelectedIndexChanged(object sender, EventArgs e)
        {
            KonyveloiExportOszlop tulajdonsag = KonyveloiExport.GetKonyveloiExportOszlop(((ComboBox)sender).Name);
            int helyezes = ((ComboBox)sender).SelectedIndex;
            foreach (KonyveloiExport exp in _beallitasok)
            {
                // Example: if A is at 2 and B is set to 2, A's drop-down and Pozicio go to 0. That
                // reset re-enters this handler with 0, which changes nothing. The sender itself is
                // skipped through its Tulajdonsag.
                if (helyezes != 0 && exp.Tulajdonsag != tulajdonsag && helyezes == exp.Pozicio)
                {
                    _comboboxok[exp.Tulajdonsag].SelectedIndex = 0;
                    exp.Pozicio = 0;
                }
            }
        }

        private void ButtonMegseClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ButtonMentesClick(object sender, EventArgs e)
        {
            try
            {
                // On failure the message is shown and the dialog stays open with the edits kept.
                Adattar.SaveKonyveloiExportBeallitasok(_beallitasok);
                MainWindow.Sikerult("A beállításokat elmentettük");
                this.Close();
            }
            catch (Exception f)
            {
                MainWindow.HibaUzenet(f.Message);
            }

        }
    }
}
