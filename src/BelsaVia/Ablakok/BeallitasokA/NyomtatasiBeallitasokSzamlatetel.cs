/*
 * A Windows Forms dialog that edits, per document type, the layout of the first printed line of an
 * item and which attributes print on a second line. It builds one row per item field at runtime: a
 * label, a position combo, an alignment combo and a width box. Every later step finds a row's
 * controls by name, as a prefix plus the field's Tulajdonsag. Choosing a type, or copying from
 * another, loads that type's stored entries into the rows, shows the listed rows packed from the
 * top and hides the rest. Saving stores the second-row flags, checks total width and unique
 * positions, and then stores one entry per row under the type being edited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelsaVia.Szamlak;
using BelsaVia.Nyomtatas;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.BeallitasokA
{
    /// <summary>
    /// Edits per document type the first printed line of each item (position, alignment, width) and
    /// which attributes print on the second line.
    /// </summary>
    internal class NyomtatasiBeallitasokSzamlatetel : Form
    {
        /// <summary>
        /// Keys "1" to "12" are custom attributes and the others are fixed fields; saving writes
        /// exactly one flag per key held here.
        /// </summary>
        private readonly Dictionary<string,CheckBox> _ckbLstEgyeniTulajdonsagok = new Dictionary<string, CheckBox>();
        /// <summary>
        /// One position combo per generated row, in generation order; the duplicate check and the
        /// save both walk this list.
        /// </summary>
        private readonly List<ComboBox> _sorrend = new List<ComboBox>();
        /// <summary>
        /// Never changed after the static constructor; the layout pass works on clones of its
        /// items.
        /// </summary>
        private static readonly List<SzamlatetelNyomtatasiMezo> OsszesMezo;
        /// <summary>
        /// Holds whichever list was loaded last, by type selection or by copying; the row setup and
        /// the layout pass both read it.
        /// </summary>
        private static List<SzamlatetelNyomtatasiMezo> _kivalasztottNyomtatasBizonylathoz;
        /// <summary>
        /// Width boxes in row order; hidden rows stay in the list and count toward the width total.
        /// </summary>
        private readonly List<TextBox> _szelessegek = new List<TextBox>();
        /// <summary>
        /// Indexed by custom attribute key minus one.
        /// </summary>
        private List<EgyeniTermekTulajdonsag> _egyeniTulajdonsagok;

        private IContainer components;
        private GroupBox gpNyomtatasiSzamlatetelOszlopok;
        private Label label5;
        private Label lblSzelessegOssz;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private GroupBox gpEgyeniTulok;
        private Button button1;
        private CheckBox ckbVtszszj;
        private CheckBox ckbCikkszam;
        private CheckBox ckbMegnevezes;
        private CheckBox ckbEgyeni12;
        private CheckBox ckbEgyeni11;
        private CheckBox ckbEgyeni10;
        private CheckBox ckbEgyeni9;
        private CheckBox ckbEgyeni8;
        private CheckBox ckbEgyeni7;
        private CheckBox ckbEgyeni6;
        private CheckBox ckbEgyeni5;
        private CheckBox ckbEgyeni4;
        private CheckBox ckbEgyeni3;
        private CheckBox ckbEgyeni2;
        private CheckBox ckbEgyeni1;
        private ComboBox cbBizonylatTipus;
        private ComboBox cbBizonylatTipusMasol;
        private Button btnBeallitasokatMasol;
        private CheckBox ckbGarancia;
        private CheckBox cbxtermekdij;
        private CheckBox ckbVonalkod;
        private CheckBox cbxGyarikod;

        static NyomtatasiBeallitasokSzamlatetel()
        {
            // Loaded once per application domain, not on each opening of the window; used as the
            // full field set when hiding rows.
            OsszesMezo = Adattar.GetSzamlatetelNyomtatasa(SzamlaTetelNyomtatasiTipus.szamla);
        }

        public NyomtatasiBeallitasokSzamlatetel()
        {
           InitializeComponent();
            // These handlers must be attached after InitializeComponent, which creates the boxes.
            // Only these four boxes lock a first-row field; the others change only the second row.
            ckbCikkszam.CheckedChanged += CkbCikkszamCheckedChanged;
            ckbVonalkod.CheckedChanged += CkbCikkszamCheckedChanged;
            ckbMegnevezes.CheckedChanged += CkbCikkszamCheckedChanged;
            ckbVtszszj.CheckedChanged+= CkbCikkszamCheckedChanged;

            // The rows must exist before the next two calls: setting the second-row checkboxes and
            // selecting a type both look up row controls by name.
            SzamlatetelNyomtatasiBeallitasokFormotGeneral();
            MasodikSorBeallitasinakFormotBeallit();
            // This differs from the index set during generation, so SelectedIndexChanged fires and
            // loads the invoice settings into the rows.
            cbBizonylatTipus.SelectedItem= MainWindow.GetDescription(SzamlaTetelNyomtatasiTipus.szamla);
            // Overrides the designer's colour for the save button with the user's setting.
            button1.BackColor = MainWindow.CurrentApp.FelhasznaloiBeallitasok.LezargombSzine;
        }
        /// <summary>
        /// Copies the loaded entries into the rows without changing visibility. Fields the type
        /// does not list keep their old values until TulajdonsagokSorrendjetBeallit resets them.
        /// For example, an entry with Pozicio 3 and Igazitas 2 selects "3. helyen jelenik meg" and
        /// "Jobbra".
        /// </summary>
        private void SzamlatetelNyomtatasiBeallitasokBeallit()
        {
            foreach (var sNm in _kivalasztottNyomtatasBizonylathoz)
            {
                if(HasznaltSzamlatetelTulajdonsag(sNm.Tulajdonsag))
                {
                    // Every listed field must also be in the invoice set, because rows exist only
                    // for those fields; otherwise cb is null here.
                    ComboBox cb = (ComboBox) getControlByName(gpNyomtatasiSzamlatetelOszlopok.Controls, "cb" + sNm.Tulajdonsag);
                    // Pozicio must lie between 0 and the property count, and Igazitas between 0
                    // and 2 (left, center, right); otherwise SelectedIndex throws.
                    cb.SelectedIndex = sNm.Pozicio;

                    ComboBox cbi = (ComboBox)getControlByName(gpNyomtatasiSzamlatetelOszlopok.Controls, "cbIgazitas" + sNm.Tulajdonsag);
                    cbi.SelectedIndex = sNm.Igazitas;

                    TextBox txb = (TextBox)getControlByName(gpNyomtatasiSzamlatetelOszlopok.Controls, "txb" + sNm.Tulajdonsag);
                    // Writing the text runs TxbTextChanged, which recomputes the remaining width.
                    txb.Text = sNm.Szelesseg.ToString();
                }
            }
        }
        /// <summary>
        /// Unticking re-enables the row but still resets its position to 0, so the user must choose
        /// a position again.
        /// </summary>
        private void CkbCikkszamCheckedChanged(object sender, EventArgs e)
        {
            // Wired only to CheckBox events, so the cast holds.
            var ckb = (CheckBox)sender;
            // Strips "ckb", so the rest must equal the Tulajdonsag of a generated row, or the
            // lookups below return null.
            string name = ckb.Name.Substring(3);
            TextBox txb = (TextBox)getControlByName(gpNyomtatasiSzamlatetelOszlopok.Controls, "txb" + name);
            ComboBox cb = (ComboBox)getControlByName(gpNyomtatasiSzamlatetelOszlopok.Controls, "cb" + name);
            ComboBox cbi = (ComboBox)getControlByName(gpNyomtatasiSzamlatetelOszlopok.Controls, "cbIgazitas" + name);

            // A field ticked for the second row is taken off the first: position "not shown"
            // zeroes its width, and its row is locked.
            cb.SelectedIndex = 0;
            txb.Enabled = !ckb.Checked;
            cb.Enabled = !ckb.Checked;
            cbi.Enabled = !ckb.Checked;

        }
        /// <summary>
        /// Fills the key-to-checkbox map before applying stored flags, so the lookups below can
        /// succeed. It runs once per window; a second call would throw on duplicate keys.
        /// </summary>
        private void MasodikSorBeallitasinakFormotBeallit()
        {
            _egyeniTulajdonsagok = Adattar.getEgyeniTermektulajdonsagok();
	        // The numeric keys match the suffix of the ckbEgyeni control names, which the caption
	        // lookup below relies on.
	        _ckbLstEgyeniTulajdonsagok.Add("1", ckbEgyeni1);
	        _ckbLstEgyeniTulajdonsagok.Add("2", ckbEgyeni2);
	        _ckbLstEgyeniTulajdonsagok.Add("3", ckbEgyeni3);
	        _ckbLstEgyeniTulajdonsagok.Add("4", ckbEgyeni4);
	        _ckbLstEgyeniTulajdonsagok.Add("5", ckbEgyeni5);
	        _ckbLstEgyeniTulajdonsagok.Add("6", ckbEgyeni6);
	        _ckbLstEgyeniTulajdonsagok.Add("7", ckbEgyeni7);
	        _ckbLstEgyeniTulajdonsagok.Add("8", ckbEgyeni8);
	        _ckbLstEgyeniTulajdonsagok.Add("9", ckbEgyeni9);
	        _ckbLstEgyeniTulajdonsagok.Add("10", ckbEgyeni10);
	        _ckbLstEgyeniTulajdonsagok.Add("11", ckbEgyeni11);
	        _ckbLstEgyeniTulajdonsagok.Add("12", ckbEgyeni12);
            _ckbLstEgyeniTulajdonsagok.Add("megnevezes", ckbMegnevezes);
            _ckbLstEgyeniTulajdonsagok.Add("garancia", ckbGarancia);
            _ckbLstEgyeniTulajdonsagok.Add("cikkszam", ckbCikkszam);
            _ckbLstEgyeniTulajdonsagok.Add("vtszszj", ckbVtszszj);
            _ckbLstEgyeniTulajdonsagok.Add("termekdij", cbxtermekdij);
            _ckbLstEgyeniTulajdonsagok.Add("vonalkod", ckbVonalkod);
            _ckbLstEgyeniTulajdonsagok.Add("gyarikod", cbxGyarikod);

            // Boxes whose key is not stored keep their designer state, unchecked.
            Dictionary<string, bool> ckbLstErtekek = Adattar.szamlanMegjelenoEgyeniTulajdonsagok();

            foreach (var kvp in ckbLstErtekek)
            {
                // Every stored key must be one of the keys added above, or the indexer throws
                // KeyNotFoundException. Setting Checked on the four wired boxes runs
                // CkbCikkszamCheckedChanged.
                _ckbLstEgyeniTulajdonsagok[kvp.Key].Checked = kvp.Value;
                // Searches only the second-row group, where the custom boxes live.
                Control egyeni = getControlByName(gpEgyeniTulok.Controls,"ckbEgyeni"+kvp.Key);
                if (egyeni != null)
                {
                    // Numeric keys are 1-based: key "3" takes the name at index 2. Named keys find
                    // no "ckbEgyeni" control and keep their designer text.
                    egyeni.Text = _egyeniTulajdonsagok[Convert.ToInt32(kvp.Key) - 1].Nev;
                }
            }
        }
        /// <summary>
        /// Fills both type lists, then creates one row for each invoice field that is used. Rows
        /// are created once and are never removed; later type changes only move, show or hide them.
        /// </summary>
        private void SzamlatetelNyomtatasiBeallitasokFormotGeneral()
        {
            // Both lists receive the same eight types in the same order, as description strings.
            BizonylatTipusokkalCbtFeltolt(cbBizonylatTipus);
            BizonylatTipusokkalCbtFeltolt(cbBizonylatTipusMasol);

            // The index is set before the handler is attached, so no settings load here; the load
            // happens when the constructor selects the invoice type.
            cbBizonylatTipus.SelectedIndex = 0;
            cbBizonylatTipus.SelectedIndexChanged += CbBizonylatTipusSelectedIndexChanged;
            // Only the edited-type list gets these two types; the copy source list stops at the
            // eight shared types, so they cannot be copied from.
            cbBizonylatTipus.Items.Add(MainWindow.GetDescription(SzamlaTetelNyomtatasiTipus.termekrendelese));
	        cbBizonylatTipus.Items.Add(MainWindow.GetDescription(SzamlaTetelNyomtatasiTipus.raktarkozimozgatas));

            // The copy source starts at the first added type and always has a selection
            // afterwards.
            cbBizonylatTipusMasol.SelectedIndex = 0;

            // Rows are built from the invoice field set; other types reuse these controls by name.
            List<SzamlatetelNyomtatasiMezo> mNyomtatas = Adattar.GetSzamlatetelNyomtatasa(SzamlaTetelNyomtatasiTipus.szamla);
            // The property count only sets how many positions each combo offers.
            Type theType = typeof(MegjelenitettSzamlaTetel);
            PropertyInfo[] properties = theType.GetProperties();
            int i = 0;
            foreach (var tMezo in mNyomtatas)
            {
                if (!HasznaltSzamlatetelTulajdonsag(tMezo.Tulajdonsag))
                    continue;
                // Rows are 25 px apart starting at y = 60, so row 3 sits at y = 135. Labels get +3
                // to line up with the combo text.
                int h = 60 + (i * 25);
                Label lb = new Label();
                lb.Name = "lb" + tMezo.Tulajdonsag;
                lb.Text = MegjelenitettSzamlaTetel.GetDisplayNameOfProperties(tMezo.Tulajdonsag);
                gpNyomtatasiSzamlatetelOszlopok.Controls.Add(lb);
                lb.Location = new Point(10, h + 3);

                ComboBox cb = new ComboBox();
                cb.Name = "cb" + tMezo.Tulajdonsag;
                gpNyomtatasiSzamlatetelOszlopok.Controls.Add(cb);
                cb.Location = new Point(150, h);
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.Width = 150;
                _sorrend.Add(cb);

                cb.Items.Add("Nem jelenik meg");
                // Index 0 means "not shown" and index n means position n, so SelectedIndex is
                // stored as the position. With 20 public properties there are 21 items.
                for (int k = 0; k < properties.Length; )
                {
                    cb.Items.Add((++k).ToString() + ". helyen jelenik meg");
                }
                // Attached after the items are added, so filling the combo raises no events.
                cb.SelectedIndexChanged += CbSelectedIndexChanged;

                ComboBox cbIgazitas = new ComboBox();
                cbIgazitas.Name = "cbIgazitas" + tMezo.Tulajdonsag;
                gpNyomtatasiSzamlatetelOszlopok.Controls.Add(cbIgazitas);
                cbIgazitas.Location = new Point(320, h);
                cbIgazitas.DropDownStyle = ComboBoxStyle.DropDownList;
                cbIgazitas.Width = 70;
                // Item order fixes the stored alignment values: 0 is left, 1 centre, 2 right.
                cbIgazitas.Items.Add("Balra");
                cbIgazitas.Items.Add("Középre");
                cbIgazitas.Items.Add("Jobbra");

                TextBox txb = new TextBox();
                txb.Name = "txb" + tMezo.Tulajdonsag;
                gpNyomtatasiSzamlatetelOszlopok.Controls.Add(txb);
                txb.Location = new Point(410, h);
                // Any write to this box, whether typed or done in code, recomputes the remaining
                // width.
                txb.TextChanged += TxbTextChanged;
                _szelessegek.Add(txb);
                
                i++;
            }
           
        }
        
        /// <summary>
        /// The items are the descriptions of the enum values, and the selection handlers turn them
        /// back into enum values with GetEnumFromDescription. The order sets index 0, the default
        /// for the copy source.
        /// </summary>
        private static void BizonylatTipusokkalCbtFeltolt(ComboBox cb)
        {
            cb.Items.Add(MainWindow.GetDescription(SzamlaTetelNyomtatasiTipus.arajanlat));
            cb.Items.Add(MainWindow.GetDescription(SzamlaTetelNyomtatasiTipus.bizomanyikihelyezes));
            cb.Items.Add(MainWindow.GetDescription(SzamlaTetelNyomtatasiTipus.proforma));
            cb.Items.Add(MainWindow.GetDescription(SzamlaTetelNyomtatasiTipus.raktarjegy));
            cb.Items.Add(MainWindow.GetDescription(SzamlaTetelNyomtatasiTipus.szallitolevel));
            cb.Items.Add(MainWindow.GetDescription(SzamlaTetelNyomtatasiTipus.szamla));
            cb.Items.Add(MainWindow.GetDescription(SzamlaTetelNyomtatasiTipus.szamla2));
            cb.Items.Add(MainWindow.GetDescription(SzamlaTetelNyomtatasiTipus.gyartoigarancia));
        }
        
        private static bool HasznaltSzamlatetelTulajdonsag(string tulajdonsag)
        {
            // These three never get a row, so every lookup by name must skip them first, or it
            // gets null.
            return !(tulajdonsag == "TermekdijEredeti" || tulajdonsag == "SzamlatetelAzon" || tulajdonsag == "Megjegyzes");
        }
        /// <summary>
        /// Lays out the rows for the loaded list: listed rows are shown and packed in list order,
        /// and the others are reset and hidden.
        /// </summary>
        private void TulajdonsagokSorrendjetBeallit()
        {
            // Starts from every field; those the selected type lists are removed below, and
            // whatever is left gets hidden.
            List<SzamlatetelNyomtatasiMezo> mNyomtatasForadalomban = new List<SzamlatetelNyomtatasiMezo>();

            foreach (var item in OsszesMezo)
            {
                mNyomtatasForadalomban.Add((SzamlatetelNyomtatasiMezo)item.Clone());
            }

            int i = 0;
            foreach (var sNm in _kivalasztottNyomtatasBizonylathoz)
            {
                if (!HasznaltSzamlatetelTulajdonsag(sNm.Tulajdonsag))
                    continue;
                // List.Remove matches through the element type's Equals.
                mNyomtatasForadalomban.Remove(sNm);

                // Visible rows are packed in the order of the selected type's list, so hidden rows
                // leave no gaps.
                int h = 60 + (i * 25);
                
                Label lb = (Label)getControlByName(gpNyomtatasiSzamlatetelOszlopok.Controls, "lb" + sNm.Tulajdonsag);

                TextBox txb = (TextBox)getControlByName(gpNyomtatasiSzamlatetelOszlopok.Controls, "txb" + sNm.Tulajdonsag);
                ComboBox cb = (ComboBox)getControlByName(gpNyomtatasiSzamlatetelOszlopok.Controls, "cb" + sNm.Tulajdonsag);
                ComboBox cbi = (ComboBox)getControlByName(gpNyomtatasiSzamlatetelOszlopok.Controls, "cbIgazitas" + sNm.Tulajdonsag);

                // A row hidden for an earlier type becomes visible again here.
                lb.Visible = true;
                txb.Visible = true;
                cb.Visible = true;
                cbi.Visible = true;

                txb.Location = new Point(410, h);
                cbi.Location = new Point(320, h);
                cb.Location = new Point(150, h);
                lb.Location = new Point(10, h + 3);

                i++;
            }

            // For example, if the invoice set has fields A, B and C and the selected type lists A
            // and C, then A stays at y = 60, C moves up to y = 85, and B is hidden with position 0
            // and width "0".
            foreach (var sNm in mNyomtatasForadalomban)
            {
                if (!HasznaltSzamlatetelTulajdonsag(sNm.Tulajdonsag))
                    continue;
                ComboBox cb = (ComboBox)getControlByName(gpNyomtatasiSzamlatetelOszlopok.Controls, "cb" + sNm.Tulajdonsag);
                // Hidden rows get position 0 and width "0", so they stay out of the width total
                // and pass the duplicate check, but they are still saved.
                cb.SelectedIndex = 0;
                cb.Visible = false;

                ComboBox cbi = (ComboBox)getControlByName(gpNyomtatasiSzamlatetelOszlopok.Controls, "cbIgazitas" + sNm.Tulajdonsag);
                cbi.Visible = false;

                TextBox txb = (TextBox)getControlByName(gpNyomtatasiSzamlatetelOszlopok.Controls, "txb" + sNm.Tulajdonsag);
                txb.Visible = false;
                txb.Text = "0";

                Label lb = (Label)getControlByName(gpNyomtatasiSzamlatetelOszlopok.Controls, "lb" + sNm.Tulajdonsag);
                lb.Visible = false;
            }
        }

        private void CbBizonylatTipusSelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo text is mapped back to the enum, so each item must be exactly a
            // GetDescription result.
            var bizonylatTipus =
                (SzamlaTetelNyomtatasiTipus)MainWindow.GetEnumFromDescription(typeof(SzamlaTetelNyomtatasiTipus),
                    (string)cbBizonylatTipus.SelectedItem);

            // Copying into these two types is blocked; the copy source list does not contain them
            // either.
            btnBeallitasokatMasol.Enabled = bizonylatTipus!=SzamlaTetelNyomtatasiTipus.termekrendelese && bizonylatTipus!=SzamlaTetelNyomtatasiTipus.raktarkozimozgatas;
            // This field is static, so every instance of the window shares it.
            _kivalasztottNyomtatasBizonylathoz = Adattar.GetSzamlatetelNyomtatasa(bizonylatTipus);
            // Values are written before the layout pass, which then resets the rows of fields the
            // type does not list.
            SzamlatetelNyomtatasiBeallitasokBeallit();
            TulajdonsagokSorrendjetBeallit();
        }
        /// <summary>
        /// Attached only to the generated position combos.
        /// </summary>
        private void CbSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            // Choosing "not shown" gives the field's width back to the remaining-width total.
            if(cb.SelectedIndex==0)
            {
                // Only position combos use this handler, so stripping "cb" yields the field name.
                TextBox txb = (TextBox)getControlByName(gpNyomtatasiSzamlatetelOszlopok.Controls, "txb" + cb.Name.Substring(2));
                // This write raises TxbTextChanged, so the remaining width updates at once.
                txb.Text = "0";
            }
        }
        /// <summary>
        /// Filters the edited box and then recomputes the total from every width box, not only the
        /// changed one.
        /// </summary>
        private void TxbTextChanged(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = MainWindow.JustNumber(((TextBox)sender).Text);

            // Hidden rows hold "0" and add nothing.
            int k = 0;
            foreach (TextBox txb in _szelessegek)
            {
                // An empty box counts as 0.
                k += Convert.ToInt32((string.IsNullOrEmpty(txb.Text)) ? "0" : txb.Text);
            }
            // 745 is the total width. Widths 300, 200 and 100 leave 145; a negative result blocks
            // the save.
            lblSzelessegOssz.Text = (745 - k).ToString();
        }

        /// <summary>
        /// Returns an empty string when both checks pass, otherwise the first failing check's
        /// message, which BtnMentClick shows. The width check runs before the position check.
        /// </summary>
        private string CheckSzamlatetelSettings()
        {
            // The label holds 745 minus the sum of all widths, as set by TxbTextChanged.
            if (Convert.ToInt32(lblSzelessegOssz.Text) < 0)
            {
                return "A szélességek összege nagyobb mint a megengedett!";
            }
            var lst = new List<int>();
            foreach (var cb in _sorrend)
            {
                // Positions above 0 must be unique; 0 ("not shown") may repeat. The message names
                // the repeated position.
                if (lst.Contains(cb.SelectedIndex))
                {
                    return "A sorrendbeállításban többször szerepel a " + cb.SelectedIndex + ".";
                }
                if (cb.SelectedIndex != 0)
                {
                    lst.Add(cb.SelectedIndex);
                }
            }

            return "";
        }
        /// <summary>
        /// Builds a complete list from the rows, one entry per position combo, and hands it to
        /// Adattar in a single call.
        /// </summary>
        private void SaveSztNyk()
        {
            List<SzamlatetelNyomtatasiMezo> sztNyk = new List<SzamlatetelNyomtatasiMezo>();

            foreach (var cb in _sorrend)
            {
                // One entry per generated row, hidden ones included, saved under the edited type.
                string name = cb.Name.Substring(2);
                var pozicio = Convert.ToInt32(((ComboBox)getControlByName(gpNyomtatasiSzamlatetelOszlopok.Controls, "cb" + name)).SelectedIndex);
                var szelessegSzoveg = getControlByName(gpNyomtatasiSzamlatetelOszlopok.Controls, "txb" + name).Text;
                // An empty width box is stored as 0.
                var szelesseg =Convert.ToInt32((string.IsNullOrEmpty(szelessegSzoveg)) ? "0" : szelessegSzoveg);
                var igazitas = Convert.ToInt32(((ComboBox)getControlByName(gpNyomtatasiSzamlatetelOszlopok.Controls, "cbIgazitas" + name)).SelectedIndex);

                sztNyk.Add(new SzamlatetelNyomtatasiMezo(name, pozicio, szelesseg, igazitas));
            }
            // The target type is read from cbBizonylatTipus, never from the copy source.
            Adattar.SaveSzamlatetelNyomtatas(sztNyk, (SzamlaTetelNyomtatasiTipus)MainWindow.GetEnumFromDescription(typeof(SzamlaTetelNyomtatasiTipus), (string)cbBizonylatTipus.SelectedItem));
        }

        /// <summary>
        /// Searches direct children only; returns null when no control has the name.
        /// </summary>
        private Control getControlByName(Control.ControlCollection collection, string name)
        {
            // A linear scan where the first control with that name wins, so row names must stay
            // unique within the group.
            foreach (Control ctr in collection)
            {
                if (ctr.Name == name)
                {
                    return ctr;
                }
            }
            return null;
        }

        /// <summary>
        /// Saves the second-row flags and then the first-row layout; any exception shows a message
        /// and keeps the window open.
        /// </summary>
        private void BtnMentClick(object sender, EventArgs e)
        {
            try
            {
                // Declining the prompt saves nothing.
                if (!MainWindow.Biztosan("Biztosan menti a beállításokat?"))
                    return;
                
                // One flag per mapped checkbox, keyed the same way as when loading.
                Dictionary<string, bool> lst = new Dictionary<string, bool>();

                foreach (KeyValuePair<string, CheckBox> kvp in _ckbLstEgyeniTulajdonsagok)
                {
                    lst.Add(kvp.Key, kvp.Value.Checked);
                }

                // This runs before the first-row check, so the second-row choices are stored even
                // when the check below rejects the save.
                Adattar.ModifySzamlanMegjelenoEgyeniTulajdonsagok(lst);
                string check = CheckSzamlatetelSettings();
                if (!string.IsNullOrEmpty(check))
                {
                    MainWindow.HibaUzenet(check);
                    return;
                }
                // Runs only after the checks pass.
                SaveSztNyk();
                MainWindow.Sikerult("A beállítások elmentése sikerült!");
                // The window closes only after both saves succeed.
                Close();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A második sor beállításainak mentése sikertelen!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Loads another type's stored layout into the rows; an error is shown as a message and the
        /// rows keep what was set before the failing step.
        /// </summary>
        private void BtnBeallitasokatMasolClick(object sender, EventArgs e)
        {
            try
            {
                // The copy list always has a selection, so SelectedItem is set here.
                SzamlaTetelNyomtatasiTipus mit =
                    (SzamlaTetelNyomtatasiTipus) MainWindow.GetEnumFromDescription(
                        typeof (SzamlaTetelNyomtatasiTipus), cbBizonylatTipusMasol.SelectedItem.ToString());
                // This only loads another type's settings into the rows. Saving writes them under
                // the type in cbBizonylatTipus.
                _kivalasztottNyomtatasBizonylathoz = Adattar.GetSzamlatetelNyomtatasa(mit);
                SzamlatetelNyomtatasiBeallitasokBeallit();
                TulajdonsagokSorrendjetBeallit();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        /// <summary>
        /// Disposes the component container when one exists; the base Form disposes the child
        /// controls, including the generated rows.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the fixed controls. The generated rows are added later to
        /// gpNyomtatasiSzamlatetelOszlopok, so that group holds both the fixed controls and the
        /// rows, and name lookups scan all of them.
        /// </summary>
        private void InitializeComponent()
        {
            gpNyomtatasiSzamlatetelOszlopok = new GroupBox();
            btnBeallitasokatMasol = new Button();
            cbBizonylatTipusMasol = new ComboBox();
            cbBizonylatTipus = new ComboBox();
            label5 = new Label();
            lblSzelessegOssz = new Label();
            label4 = new Label();
            label3 = new Label();
            label2 = new Label();
            label1 = new Label();
            gpEgyeniTulok = new GroupBox();
            ckbVonalkod = new CheckBox();
            cbxtermekdij = new CheckBox();
            ckbVtszszj = new CheckBox();
            ckbCikkszam = new CheckBox();
            ckbEgyeni12 = new CheckBox();
            ckbEgyeni11 = new CheckBox();
            ckbGarancia = new CheckBox();
            ckbMegnevezes = new CheckBox();
            ckbEgyeni10 = new CheckBox();
            ckbEgyeni9 = new CheckBox();
            ckbEgyeni8 = new CheckBox();
            ckbEgyeni7 = new CheckBox();
            ckbEgyeni6 = new CheckBox();
            ckbEgyeni5 = new CheckBox();
            ckbEgyeni4 = new CheckBox();
            ckbEgyeni3 = new CheckBox();
            ckbEgyeni2 = new CheckBox();
            ckbEgyeni1 = new CheckBox();
            button1 = new Button();
            cbxGyarikod = new CheckBox();
            gpNyomtatasiSzamlatetelOszlopok.SuspendLayout();
            gpEgyeniTulok.SuspendLayout();
            SuspendLayout();
            // 
            // gpNyomtatasiSzamlatetelOszlopok
            // 
            gpNyomtatasiSzamlatetelOszlopok.Controls.Add(btnBeallitasokatMasol);
            gpNyomtatasiSzamlatetelOszlopok.Controls.Add(cbBizonylatTipusMasol);
            gpNyomtatasiSzamlatetelOszlopok.Controls.Add(cbBizonylatTipus);
            gpNyomtatasiSzamlatetelOszlopok.Controls.Add(label5);
            gpNyomtatasiSzamlatetelOszlopok.Controls.Add(lblSzelessegOssz);
            gpNyomtatasiSzamlatetelOszlopok.Controls.Add(label4);
            gpNyomtatasiSzamlatetelOszlopok.Controls.Add(label3);
            gpNyomtatasiSzamlatetelOszlopok.Controls.Add(label2);
            gpNyomtatasiSzamlatetelOszlopok.Controls.Add(label1);
            gpNyomtatasiSzamlatetelOszlopok.Location = new Point(12, 12);
            gpNyomtatasiSzamlatetelOszlopok.Name = "gpNyomtatasiSzamlatetelOszlopok";
            gpNyomtatasiSzamlatetelOszlopok.Size = new Size(637, 560);
            gpNyomtatasiSzamlatetelOszlopok.TabIndex = 33;
            gpNyomtatasiSzamlatetelOszlopok.TabStop = false;
            gpNyomtatasiSzamlatetelOszlopok.Text = "Számlatétel első nyomtatott sorának beállításai";
            // 
            // btnBeallitasokatMasol
            // 
            btnBeallitasokatMasol.Location = new Point(401, 16);
            btnBeallitasokatMasol.Name = "btnBeallitasokatMasol";
            btnBeallitasokatMasol.Size = new Size(112, 23);
            btnBeallitasokatMasol.TabIndex = 37;
            btnBeallitasokatMasol.Text = "Beállításokat másol";
            btnBeallitasokatMasol.UseVisualStyleBackColor = true;
            btnBeallitasokatMasol.Click += BtnBeallitasokatMasolClick;
            // 
            // cbBizonylatTipusMasol
            // 
            cbBizonylatTipusMasol.DropDownStyle = ComboBoxStyle.DropDownList;
            cbBizonylatTipusMasol.FormattingEnabled = true;
            cbBizonylatTipusMasol.Location = new Point(274, 16);
            cbBizonylatTipusMasol.Name = "cbBizonylatTipusMasol";
            cbBizonylatTipusMasol.Size = new Size(121, 21);
            cbBizonylatTipusMasol.TabIndex = 36;
            // 
            // cbBizonylatTipus
            // 
            cbBizonylatTipus.DropDownStyle = ComboBoxStyle.DropDownList;
            cbBizonylatTipus.FormattingEnabled = true;
            cbBizonylatTipus.Location = new Point(6, 16);
            cbBizonylatTipus.Name = "cbBizonylatTipus";
            cbBizonylatTipus.Size = new Size(176, 21);
            cbBizonylatTipus.TabIndex = 35;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
            label5.Location = new Point(519, 16);
            label5.Name = "label5";
            label5.Size = new Size(118, 13);
            label5.TabIndex = 34;
            label5.Text = "Fennmaradó szélesség:";
            // 
            // lblSzelessegOssz
            // 
            lblSzelessegOssz.AutoSize = true;
            lblSzelessegOssz.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
            lblSzelessegOssz.Location = new Point(571, 29);
            lblSzelessegOssz.Name = "lblSzelessegOssz";
            lblSzelessegOssz.Size = new Size(60, 24);
            lblSzelessegOssz.TabIndex = 4;
            lblSzelessegOssz.Text = "label5";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(417, 40);
            label4.Name = "label4";
            label4.Size = new Size(55, 13);
            label4.TabIndex = 3;
            label4.Text = "Szélesség";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(325, 40);
            label3.Name = "label3";
            label3.Size = new Size(45, 13);
            label3.TabIndex = 2;
            label3.Text = "Igazítás";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(185, 41);
            label2.Name = "label2";
            label2.Size = new Size(43, 13);
            label2.TabIndex = 1;
            label2.Text = "Pozíció";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(25, 40);
            label1.Name = "label1";
            label1.Size = new Size(89, 13);
            label1.TabIndex = 0;
            label1.Text = "Számlatétel mező";
            // 
            // gpEgyeniTulok
            // 
            gpEgyeniTulok.Controls.Add(cbxGyarikod);
            gpEgyeniTulok.Controls.Add(ckbVonalkod);
            gpEgyeniTulok.Controls.Add(cbxtermekdij);
            gpEgyeniTulok.Controls.Add(ckbVtszszj);
            gpEgyeniTulok.Controls.Add(ckbCikkszam);
            gpEgyeniTulok.Controls.Add(ckbEgyeni12);
            gpEgyeniTulok.Controls.Add(ckbEgyeni11);
            gpEgyeniTulok.Controls.Add(ckbGarancia);
            gpEgyeniTulok.Controls.Add(ckbMegnevezes);
            gpEgyeniTulok.Controls.Add(ckbEgyeni10);
            gpEgyeniTulok.Controls.Add(ckbEgyeni9);
            gpEgyeniTulok.Controls.Add(ckbEgyeni8);
            gpEgyeniTulok.Controls.Add(ckbEgyeni7);
            gpEgyeniTulok.Controls.Add(ckbEgyeni6);
            gpEgyeniTulok.Controls.Add(ckbEgyeni5);
            gpEgyeniTulok.Controls.Add(ckbEgyeni4);
            gpEgyeniTulok.Controls.Add(ckbEgyeni3);
            gpEgyeniTulok.Controls.Add(ckbEgyeni2);
            gpEgyeniTulok.Controls.Add(ckbEgyeni1);
            gpEgyeniTulok.Location = new Point(655, 12);
            gpEgyeniTulok.Name = "gpEgyeniTulok";
            gpEgyeniTulok.Size = new Size(174, 503);
            gpEgyeniTulok.TabIndex = 67;
            gpEgyeniTulok.TabStop = false;
            gpEgyeniTulok.Text = "Számlatétel tulajdonságok megjelenése a nyomtatás második sorában";
            // 
            // ckbVonalkod
            // 
            ckbVonalkod.AutoSize = true;
            ckbVonalkod.Location = new Point(6, 114);
            ckbVonalkod.Name = "ckbVonalkod";
            ckbVonalkod.Size = new Size(71, 17);
            ckbVonalkod.TabIndex = 26;
            ckbVonalkod.Text = "Vonalkód";
            ckbVonalkod.UseVisualStyleBackColor = true;
            // 
            // cbxtermekdij
            // 
            cbxtermekdij.AutoSize = true;
            cbxtermekdij.Location = new Point(6, 154);
            cbxtermekdij.Name = "cbxtermekdij";
            cbxtermekdij.Size = new Size(74, 17);
            cbxtermekdij.TabIndex = 25;
            cbxtermekdij.Text = "Termékdíj";
            cbxtermekdij.UseVisualStyleBackColor = true;
            // 
            // ckbVtszszj
            // 
            ckbVtszszj.AutoSize = true;
            ckbVtszszj.Location = new Point(6, 54);
            ckbVtszszj.Name = "ckbVtszszj";
            ckbVtszszj.Size = new Size(78, 17);
            ckbVtszszj.TabIndex = 24;
            ckbVtszszj.Text = "VTSZ/SZJ";
            ckbVtszszj.UseVisualStyleBackColor = true;
            // 
            // ckbCikkszam
            // 
            ckbCikkszam.AutoSize = true;
            ckbCikkszam.Location = new Point(6, 74);
            ckbCikkszam.Name = "ckbCikkszam";
            ckbCikkszam.Size = new Size(71, 17);
            ckbCikkszam.TabIndex = 23;
            ckbCikkszam.Text = "Cikkszám";
            ckbCikkszam.UseVisualStyleBackColor = true;
            // 
            // ckbEgyeni12
            // 
            ckbEgyeni12.AutoSize = true;
            ckbEgyeni12.Location = new Point(6, 446);
            ckbEgyeni12.Name = "ckbEgyeni12";
            ckbEgyeni12.Size = new Size(86, 17);
            ckbEgyeni12.TabIndex = 21;
            ckbEgyeni12.Text = "checkBox12";
            ckbEgyeni12.UseVisualStyleBackColor = true;
            // 
            // ckbEgyeni11
            // 
            ckbEgyeni11.AutoSize = true;
            ckbEgyeni11.Location = new Point(6, 426);
            ckbEgyeni11.Name = "ckbEgyeni11";
            ckbEgyeni11.Size = new Size(86, 17);
            ckbEgyeni11.TabIndex = 21;
            ckbEgyeni11.Text = "checkBox11";
            ckbEgyeni11.UseVisualStyleBackColor = true;
            // 
            // ckbGarancia
            // 
            ckbGarancia.AutoSize = true;
            ckbGarancia.Location = new Point(6, 134);
            ckbGarancia.Name = "ckbGarancia";
            ckbGarancia.Size = new Size(95, 17);
            ckbGarancia.TabIndex = 22;
            ckbGarancia.Text = "Garanciális idő";
            ckbGarancia.UseVisualStyleBackColor = true;
            // 
            // ckbMegnevezes
            // 
            ckbMegnevezes.AutoSize = true;
            ckbMegnevezes.Location = new Point(6, 94);
            ckbMegnevezes.Name = "ckbMegnevezes";
            ckbMegnevezes.Size = new Size(87, 17);
            ckbMegnevezes.TabIndex = 22;
            ckbMegnevezes.Text = "Megnevezés";
            ckbMegnevezes.UseVisualStyleBackColor = true;
            // 
            // ckbEgyeni10
            // 
            ckbEgyeni10.AutoSize = true;
            ckbEgyeni10.Location = new Point(6, 407);
            ckbEgyeni10.Name = "ckbEgyeni10";
            ckbEgyeni10.Size = new Size(86, 17);
            ckbEgyeni10.TabIndex = 20;
            ckbEgyeni10.Text = "checkBox10";
            ckbEgyeni10.UseVisualStyleBackColor = true;
            // 
            // ckbEgyeni9
            // 
            ckbEgyeni9.AutoSize = true;
            ckbEgyeni9.Location = new Point(6, 387);
            ckbEgyeni9.Name = "ckbEgyeni9";
            ckbEgyeni9.Size = new Size(80, 17);
            ckbEgyeni9.TabIndex = 19;
            ckbEgyeni9.Text = "checkBox9";
            ckbEgyeni9.UseVisualStyleBackColor = true;
            // 
            // ckbEgyeni8
            // 
            ckbEgyeni8.AutoSize = true;
            ckbEgyeni8.Location = new Point(6, 367);
            ckbEgyeni8.Name = "ckbEgyeni8";
            ckbEgyeni8.Size = new Size(80, 17);
            ckbEgyeni8.TabIndex = 18;
            ckbEgyeni8.Text = "checkBox8";
            ckbEgyeni8.UseVisualStyleBackColor = true;
            // 
            // ckbEgyeni7
            // 
            ckbEgyeni7.AutoSize = true;
            ckbEgyeni7.Location = new Point(6, 347);
            ckbEgyeni7.Name = "ckbEgyeni7";
            ckbEgyeni7.Size = new Size(80, 17);
            ckbEgyeni7.TabIndex = 17;
            ckbEgyeni7.Text = "checkBox7";
            ckbEgyeni7.UseVisualStyleBackColor = true;
            // 
            // ckbEgyeni6
            // 
            ckbEgyeni6.AutoSize = true;
            ckbEgyeni6.Location = new Point(6, 327);
            ckbEgyeni6.Name = "ckbEgyeni6";
            ckbEgyeni6.Size = new Size(80, 17);
            ckbEgyeni6.TabIndex = 16;
            ckbEgyeni6.Text = "checkBox6";
            ckbEgyeni6.UseVisualStyleBackColor = true;
            // 
            // ckbEgyeni5
            // 
            ckbEgyeni5.AutoSize = true;
            ckbEgyeni5.Location = new Point(6, 307);
            ckbEgyeni5.Name = "ckbEgyeni5";
            ckbEgyeni5.Size = new Size(80, 17);
            ckbEgyeni5.TabIndex = 15;
            ckbEgyeni5.Text = "checkBox5";
            ckbEgyeni5.UseVisualStyleBackColor = true;
            // 
            // ckbEgyeni4
            // 
            ckbEgyeni4.AutoSize = true;
            ckbEgyeni4.Location = new Point(6, 287);
            ckbEgyeni4.Name = "ckbEgyeni4";
            ckbEgyeni4.Size = new Size(80, 17);
            ckbEgyeni4.TabIndex = 14;
            ckbEgyeni4.Text = "checkBox4";
            ckbEgyeni4.UseVisualStyleBackColor = true;
            // 
            // ckbEgyeni3
            // 
            ckbEgyeni3.AutoSize = true;
            ckbEgyeni3.Location = new Point(6, 269);
            ckbEgyeni3.Name = "ckbEgyeni3";
            ckbEgyeni3.Size = new Size(80, 17);
            ckbEgyeni3.TabIndex = 13;
            ckbEgyeni3.Text = "checkBox3";
            ckbEgyeni3.UseVisualStyleBackColor = true;
            // 
            // ckbEgyeni2
            // 
            ckbEgyeni2.AutoSize = true;
            ckbEgyeni2.Location = new Point(6, 249);
            ckbEgyeni2.Name = "ckbEgyeni2";
            ckbEgyeni2.Size = new Size(80, 17);
            ckbEgyeni2.TabIndex = 12;
            ckbEgyeni2.Text = "checkBox2";
            ckbEgyeni2.UseVisualStyleBackColor = true;
            // 
            // ckbEgyeni1
            // 
            ckbEgyeni1.AutoSize = true;
            ckbEgyeni1.Location = new Point(6, 229);
            ckbEgyeni1.Name = "ckbEgyeni1";
            ckbEgyeni1.Size = new Size(80, 17);
            ckbEgyeni1.TabIndex = 11;
            ckbEgyeni1.Text = "checkBox1";
            ckbEgyeni1.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            button1.BackColor = Color.Gold;
            button1.Location = new Point(655, 521);
            button1.Name = "button1";
            button1.Size = new Size(174, 51);
            button1.TabIndex = 35;
            button1.Text = "Mentés";
            button1.UseVisualStyleBackColor = false;
            button1.Click += BtnMentClick;
            // 
            // cbxGyarikod
            // 
            cbxGyarikod.AutoSize = true;
            cbxGyarikod.Location = new Point(6, 175);
            cbxGyarikod.Name = "cbxGyarikod";
            cbxGyarikod.Size = new Size(68, 17);
            cbxGyarikod.TabIndex = 27;
            cbxGyarikod.Text = "Gyárikód";
            cbxGyarikod.UseVisualStyleBackColor = true;
            // 
            // NyomtatasiBeallitasokSzamlatetel
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(844, 625);
            Controls.Add(button1);
            Controls.Add(gpEgyeniTulok);
            Controls.Add(gpNyomtatasiSzamlatetelOszlopok);
            Name = "NyomtatasiBeallitasokSzamlatetel";
            Text = "szamlatetelNyomtatasiBeallitasi";
            gpNyomtatasiSzamlatetelOszlopok.ResumeLayout(false);
            gpNyomtatasiSzamlatetelOszlopok.PerformLayout();
            gpEgyeniTulok.ResumeLayout(false);
            gpEgyeniTulok.PerformLayout();
            ResumeLayout(false);
        }
    }
}
