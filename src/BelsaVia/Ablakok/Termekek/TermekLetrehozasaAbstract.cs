/*
 * Builds a product-entry form at run time from a column layout that each subclass supplies through
 * oszlopokatLeker. The constructor creates one control per tulajdonsagMezok value, names it after
 * the enum member, and places it on a grid. Afterwards, GetControlByName is the only way the code
 * reaches those controls. The form fills the Áfa, unit and discount drop-downs from Adattar and
 * keeps the net and gross list prices in step, using the selected Afakulcs and the belsoModositas
 * guard. Subclasses implement TermeketFelvesz and can use termekAdatokKitolteseHelyes,
 * getSelectedAfakulcs and getSelectedKK to validate and read the input.
 */
using BelsaVia.Alaposztalyok;
using GLS.MyGLS.APIServiceData;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Termekek
{
    abstract class TermekLetrehozasaAbstract : Form
    {
        /// <summary>
        /// Caption for each field, keyed by enum value; every tulajdonsagMezok member has an entry,
        /// so label and checkbox creation never miss a key.
        /// </summary>
        private static readonly Dictionary<tulajdonsagMezok, string> labelName;

        /// <summary>
        /// Each member name is also the Name of the control built for it, and its prefix (txb, cbx,
        /// ckb, dtp) picks the control type, so renaming a member changes both the control kind and
        /// how GetControlByName finds it.
        /// </summary>
        internal enum tulajdonsagMezok
        {
            txbVonalkod,
            txbMegnevezes,
            txbNettoListaar,
            txbBruttoListaar,
            txbGarancia,
            txbEgyeni,
            txbVtszszj,
            txbGyariKod,
            txbInternetesAr,
            txbAkciosAr,
            txbTermekdijSzazalek,
            txbBruttoTermekdij,
            txbFenykep,
            txbFenykep2,
            txbMinimumMennyiseg,
            txbMaximumMennyiseg,
            txbCikkszam,
            txbMennyiseg,
            txbBruttoBeszArPenznem,
            txbBruttoBeszAr,
            txbNettoBeszAr,
            txbBruttoTajekoztatoAr,
            txbNettoTajekoztatoAr,
            txbBeszallito,
            txbBizonylatszam,
            txbHaszon,
            cbxMennyisegiEgyseg,
            cbxAfa,
            cbxKedvezmeny,
            cbxRaktar,
            cbxTermekBevetelezeseVmiAlapjan,
            ckbWebaruhazbaMehet,
            dtpDatum
        }

        /// <summary>
        /// Set while code writes one price box from the other, so the TextChanged that this write
        /// raises does not recompute in the opposite direction.
        /// </summary>
        private bool belsoModositas = false;
        /// <summary>
        /// True when the gross price was the last one typed successfully;
        /// cbxAfa_SelectedIndexChanged uses it to recompute from the same side.
        /// </summary>
        private bool bruttoListaar = false;

        protected Button btnVegeztem = new Button();
        protected Button btnFelvesz = new Button();
        private Button btnVtszSzjKivalasztasa = new Button();
        /// <summary>
        /// Slot i holds the text box named txbEgyeni(i+1), or null if the layout created fewer;
        /// filled by SetEgyeniTulajdonsagokGUI.
        /// </summary>
        protected TextBox[] txbEgyeniTulajdonsagok = new TextBox[12];
        private Label[] lblEgyeniTulajdonsagok = new Label[12];

        /// <summary>
        /// These three are null until the constructor looks them up after layout, so they must not
        /// be used by code that runs inside oszlopokatLeker.
        /// </summary>
        protected ComboBox cbxAfa;
        protected ComboBox cbxKedvezmeny;
        protected ComboBox cbxMennyisegiEgyseg;

        private System.ComponentModel.IContainer components;

        static TermekLetrehozasaAbstract()
        {
            // Runs once before any instance is built, so the constructor can read captions for
            // every field.
            labelName = new Dictionary<tulajdonsagMezok, string>
            {
                { tulajdonsagMezok.cbxAfa, "Áfa tartalom*" },
                { tulajdonsagMezok.cbxKedvezmeny, "Kedvezmény kategória*" },
                { tulajdonsagMezok.cbxMennyisegiEgyseg, "Mennyiségi egység*" },
                { tulajdonsagMezok.ckbWebaruhazbaMehet, "Webáruházba mehet" },
                { tulajdonsagMezok.txbBruttoListaar, "Bruttó listaár*" },
                { tulajdonsagMezok.txbEgyeni, "Egyéni" },
                { tulajdonsagMezok.txbGarancia, "Garancia (hónap)" },
                { tulajdonsagMezok.txbMegnevezes, "Megnevezés*" },
                { tulajdonsagMezok.txbNettoListaar, "Nettó listaár*" },
                { tulajdonsagMezok.txbVonalkod, "Vonalkód" },
                { tulajdonsagMezok.txbVtszszj, "VTSZ/SZJ" },
                { tulajdonsagMezok.txbGyariKod, "Gyári kód" },
                { tulajdonsagMezok.txbInternetesAr, "Internetes ár (Br.)" },
                { tulajdonsagMezok.txbAkciosAr, "Akciós ár (Br.)" },
                { tulajdonsagMezok.txbTermekdijSzazalek, "Termékdíj %-ban" },
                { tulajdonsagMezok.txbBruttoTermekdij, "Bruttó termékdíj" },
                { tulajdonsagMezok.txbFenykep, "Fénykép" },
                { tulajdonsagMezok.txbFenykep2, "Fénykép" },
                { tulajdonsagMezok.txbMinimumMennyiseg, "Minimum mennyiség" },
                { tulajdonsagMezok.txbMaximumMennyiseg, "Maximum mennyiség" },
                { tulajdonsagMezok.txbCikkszam, "Cikkszám" },
                { tulajdonsagMezok.dtpDatum, "Dátum" },
                { tulajdonsagMezok.cbxRaktar, "Raktár" },
                { tulajdonsagMezok.txbMennyiseg, "Mennyiség*" },
                { tulajdonsagMezok.txbBruttoBeszArPenznem, "Besz.ár" },
                { tulajdonsagMezok.txbBruttoBeszAr, "Bruttó beszerzési ár" },
                { tulajdonsagMezok.txbNettoBeszAr, "Nettó beszerzési ár" },
                { tulajdonsagMezok.txbBruttoTajekoztatoAr, "Bruttó tájékoztató ár" },
                { tulajdonsagMezok.txbNettoTajekoztatoAr, "Nettó tájékoztató ár" },
                { tulajdonsagMezok.txbBeszallito, "Beszállító" },
                { tulajdonsagMezok.cbxTermekBevetelezeseVmiAlapjan, "Termék bevételezése" },
                { tulajdonsagMezok.txbBizonylatszam, "Bizonylatszám" },
                { tulajdonsagMezok.txbHaszon, "Haszon %-ban" }
            };
        }

        /// <summary>
        /// Subclass overrides of oszlopokatLeker run here, before the subclass constructor body, so
        /// they must not rely on state that the subclass sets up in its own constructor.
        /// </summary>
        protected TermekLetrehozasaAbstract()
        {
            InitializeComponent();

            // The layout must include cbxAfa, cbxKedvezmeny, cbxMennyisegiEgyseg, txbNettoListaar,
            // txbBruttoListaar, txbGarancia and txbVtszszj, because the steps below dereference
            // those controls without a null check.
            var columns = oszlopokatLeker();

            int oszlop = 0;
            int pozicio = 0;

            foreach (var oszlopItem in columns)
            {
                // Rows restart at zero in each column, so after the loop pozicio is the row count
                // of the last column only.
                pozicio = 0;

                foreach (var mezo in oszlopItem)
                {
                    string mezoNev = mezo.ToString();

                    Control mezoControl = null;
                    Boolean labellel = true;

                    // The Egyeni entry expands into Termek.getTermektulajdonsagokSzama() text
                    // boxes named txbEgyeni1, txbEgyeni2 and so on, each with its own label
                    // (lblEgyeni1, and so on) and the same caption. This is checked before the txb
                    // prefix so the expansion takes priority.
                    if (mezoNev.Contains("Egyeni"))
                    {
                        for (int j = 1; j <= Termek.getTermektulajdonsagokSzama() ; j++)
                        {
                            mezoControl = new TextBox();
                            // pozicio is passed by ref, so each custom box takes the next row of
                            // the same column.
                            egyControl_Hozzaadasa(oszlop, ref pozicio, mezo, mezoNev + j, mezoControl, labellel);
                        }
                    }
                    else
                    {
                        if (mezoNev.Contains("txb"))
                        {
                            mezoControl = new TextBox();
                        }
                        else if (mezoNev.Contains("cbx"))
                        {
                            mezoControl = new ComboBox();
                            ((ComboBox)mezoControl).DropDownStyle = ComboBoxStyle.DropDownList;
                        }
                        else if (mezoNev.Contains("ckb"))
                        {
                            // A checkbox shows its caption as its own text, so no separate label
                            // is made and the box starts at x = 10 instead of 160.
                            mezoControl = new CheckBox();
                            mezoControl.Text = labelName[mezo];
                            labellel = false;
                        }
                        else if ((mezoNev.Contains("dtp")))
                        {
                            mezoControl = new DateTimePicker();
                        }
                        egyControl_Hozzaadasa(oszlop, ref pozicio, mezo, mezoNev, mezoControl, labellel);

                        // The select button is placed from the text box's position, so it can only
                        // be created after egyControl_Hozzaadasa has located the box.
                        if (mezo == tulajdonsagMezok.txbCikkszam)
                        {
                            Button kivalaszt = kivalasztGombLetrehozasa(GetControlByName(tulajdonsagMezok.txbCikkszam));
                            this.Controls.Add(kivalaszt);
                            kivalaszt.Click += btnCikkszamKivalaszt_Click;
                        }
                    }
                }
                oszlop++;
            }

            btnFelvesz.Text = "Rögzít";
            btnVegeztem.Text = "Mégse";
            btnFelvesz.BackColor = Color.DarkSeaGreen;

            btnFelvesz.Size = new Size(150, 30);
            btnVegeztem.Size = new Size(150, 30);

            btnVtszSzjKivalasztasa.Text = "Kiválaszt";

            this.Controls.Add(btnFelvesz);
            this.Controls.Add(btnVegeztem);

            // This replaces the button instance created in the field initializer with one
            // positioned next to the VTSZ/SZJ box; only this new instance is added and wired.
            btnVtszSzjKivalasztasa = kivalasztGombLetrehozasa(GetControlByName(tulajdonsagMezok.txbVtszszj));
            this.Controls.Add(btnVtszSzjKivalasztasa);

            // The buttons go below the last column's rows. For example, with 10 rows in the last
            // column, both are at y = 10 + 10 × 22 = 230.
            btnVegeztem.Location = new Point(320, 10 + pozicio * 22);
            btnFelvesz.Location = new Point(475, 10 + pozicio * 22);

            btnVegeztem.Click += btnVegeztem_Click;
            btnFelvesz.Click += btnFelvesz_Click;
            btnVtszSzjKivalasztasa.Click += btnVtszSzjKivalasztasa_Click;

            // The typed references are bound here because the combo boxes only exist after the
            // layout loop.
            cbxKedvezmeny = (ComboBox)GetControlByName(tulajdonsagMezok.cbxKedvezmeny);
            cbxAfa = (ComboBox)GetControlByName(tulajdonsagMezok.cbxAfa);
            cbxMennyisegiEgyseg = (ComboBox)GetControlByName(tulajdonsagMezok.cbxMennyisegiEgyseg);

            // Editing either list price recalculates the other one through arakatRendez.
            GetControlByName(tulajdonsagMezok.txbBruttoListaar).TextChanged += TxbBruttoListaar_TextChanged;
            GetControlByName(tulajdonsagMezok.txbNettoListaar).TextChanged += TxbNettoListaar_TextChanged;

            ((ComboBox)GetControlByName(tulajdonsagMezok.cbxAfa)).SelectedIndexChanged += cbxAfa_SelectedIndexChanged;
            GetControlByName(tulajdonsagMezok.txbGarancia).TextChanged += TermekLetrehozasaAbstract_TextChanged;

            // Each filler throws if its source list is empty, which aborts construction of the
            // form.
            afakulcsotFeltolt();
            mennyisegiEgysegeketFeltolt();
            kedvezmenyKategoriatFeltolt();

            // Must run after layout so that the txbEgyeniN and lblEgyeniN controls already exist
            // to be found by name.
            SetEgyeniTulajdonsagokGUI();
        }

        /// <summary>
        /// A megkapott vezérlő bal oldalán létre hoz egy "Kiválaszt" gombot
        /// </summary>
        /// <param name="mogotteLevo">Az a vezérlő, melynek a bal oldalán létrehozzuk a gombot</param>
        protected static Button kivalasztGombLetrehozasa(Control mogotteLevo)
        {
            // The button is not added to any container here; the caller adds it and attaches the
            // Click handler.
            Button btnRetVal = new Button();

            btnRetVal.BringToFront();

            btnRetVal.Text = "Kiválaszt";
            btnRetVal.Size = new Size() { Width = 60, Height = 20 };
            // It sits 70 px left of the target and 2 px higher. For a column-0 text box at x =
            // 160, the button spans x 90 to 150, between the label and the box.
            btnRetVal.Location = new Point() { X = mogotteLevo.Location.X - 70, Y = mogotteLevo.Location.Y - 2 };

            return btnRetVal;
        }

        /// <summary>
        /// Az űrlapon a cikkszám melletti "Kiválaszt" gombra kattintva meghívódó függvény
        /// </summary>
        private void btnCikkszamKivalaszt_Click(Object sender, EventArgs e)
        {
            cikkszamElotagKivalasztasa cikkszamKivalasztoAblak = new cikkszamElotagKivalasztasa();
            cikkszamKivalasztoAblak.ShowDialog();

            // The Cikkszam box is changed only on OK; on cancel it keeps its text.
            if (cikkszamKivalasztoAblak.DialogResult == DialogResult.OK)
            {
                CikkszamElotag kivalsztottCikkszamElotag = cikkszamKivalasztoAblak.kivalasztottCikkszamElotag;
                TextBox txbCikkszam = (TextBox)GetControlByName(tulajdonsagMezok.txbCikkszam);
                // The new article number is the prefix immediately followed by the sequence
                // string, with no separator.
                txbCikkszam.Text = kivalsztottCikkszamElotag.Elotag + kivalsztottCikkszamElotag.SorszamStr;
            }
        }

        private void TermekLetrehozasaAbstract_TextChanged(Object sender, EventArgs e)
        {
            // Strips the warranty box's text through MainWindow.JustNumber whenever it changes.
            GetControlByName(tulajdonsagMezok.txbGarancia).Text = MainWindow.JustNumber(GetControlByName(tulajdonsagMezok.txbGarancia).Text);
        }

        private void cbxAfa_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Recomputes from whichever side was typed last. For example, if a net price of 1000
            // was entered, a new rate recalculates the gross value from 1000.
            if (bruttoListaar) TxbBruttoListaar_TextChanged(this, new EventArgs());
            else TxbNettoListaar_TextChanged(this, new EventArgs());
        }

        private void TxbNettoListaar_TextChanged(Object sender, EventArgs e)
        {
            // false means the net box is the source and the gross box is derived.
            arakatRendez(false, ref bruttoListaar, (TextBox)GetControlByName(tulajdonsagMezok.txbNettoListaar),
                (TextBox)GetControlByName(tulajdonsagMezok.txbBruttoListaar));
        }

        private void TxbBruttoListaar_TextChanged(Object sender, EventArgs e)
        {
            arakatRendez(true, ref bruttoListaar, (TextBox)GetControlByName(tulajdonsagMezok.txbNettoListaar),
                (TextBox)GetControlByName(tulajdonsagMezok.txbBruttoListaar));
        }

        /// <summary>
        /// Adds a control, with an optional label, to the form at grid cell (oszlopC, pozicio) and
        /// advances pozicio by one row. Columns are 520 px apart and rows 22 px apart. A label
        /// takes 150 px, so the control starts at x = 160. For column 1, row 3, the label is at
        /// (530, 76) and the control at (680, 74).
        /// </summary>
        private void egyControl_Hozzaadasa(Int32 oszlopC, ref Int32 pozicio, tulajdonsagMezok mezo,
            string mezoNev, Control ujControl, Boolean labellel)
        {
            int x = 10;

            ujControl.Size = new Size(350, 20);
            ujControl.Name = mezoNev;

            if (labellel)
            {
                Label lbl = new Label();
                lbl.AutoSize = true;
                // Replaces the three-character prefix with lbl, so txbEgyeni1 becomes lblEgyeni1;
                // SetEgyeniTulajdonsagokGUI depends on this naming.
                lbl.Name = "lbl" + mezoNev.Substring(3);
                lbl.Text = labelName[mezo];

                this.Controls.Add(lbl);
                lbl.Location = new Point(10 + oszlopC * 520, 10 + pozicio * 22);
                lbl.BringToFront();

                x += 150;
            }

            this.Controls.Add(ujControl);
            // The control sits 2 px above its label's y position.
            ujControl.Location = new Point(x + oszlopC * 520, 8 + pozicio * 22);
            pozicio = pozicio + 1;
        }

        protected Control GetControlByName(tulajdonsagMezok name)
        {
            return GetControlByName(name.ToString());
        }

        /// <summary>
        /// Searches only the form's direct children in order and returns the first name match, or
        /// null if none matches; controls inside containers are not found.
        /// </summary>
        protected Control GetControlByName(String name)
        {
            foreach (Control control in this.Controls)
            {
                if (control.Name == name) return control;
            }

            return null;
        }

        private void SetEgyeniTulajdonsagokGUI()
        {
            // Names that were not created return null, and casting null leaves the slot empty; a
            // control created beyond the twelfth is not stored here.
            txbEgyeniTulajdonsagok[0] = (TextBox)GetControlByName("txbEgyeni1");
            txbEgyeniTulajdonsagok[1] = (TextBox)GetControlByName("txbEgyeni2");
            txbEgyeniTulajdonsagok[2] = (TextBox)GetControlByName("txbEgyeni3");
            txbEgyeniTulajdonsagok[3] = (TextBox)GetControlByName("txbEgyeni4");
            txbEgyeniTulajdonsagok[4] = (TextBox)GetControlByName("txbEgyeni5");
            txbEgyeniTulajdonsagok[5] = (TextBox)GetControlByName("txbEgyeni6");
            txbEgyeniTulajdonsagok[6] = (TextBox)GetControlByName("txbEgyeni7");
            txbEgyeniTulajdonsagok[7] = (TextBox)GetControlByName("txbEgyeni8");
            txbEgyeniTulajdonsagok[8] = (TextBox)GetControlByName("txbEgyeni9");
            txbEgyeniTulajdonsagok[9] = (TextBox)GetControlByName("txbEgyeni10");
            txbEgyeniTulajdonsagok[10] = (TextBox)GetControlByName("txbEgyeni11");
            txbEgyeniTulajdonsagok[11] = (TextBox)GetControlByName("txbEgyeni12");

            lblEgyeniTulajdonsagok[0] = (Label)GetControlByName("lblEgyeni1");
            lblEgyeniTulajdonsagok[1] = (Label)GetControlByName("lblEgyeni2");
            lblEgyeniTulajdonsagok[2] = (Label)GetControlByName("lblEgyeni3");
            lblEgyeniTulajdonsagok[3] = (Label)GetControlByName("lblEgyeni4");
            lblEgyeniTulajdonsagok[4] = (Label)GetControlByName("lblEgyeni5");
            lblEgyeniTulajdonsagok[5] = (Label)GetControlByName("lblEgyeni6");
            lblEgyeniTulajdonsagok[6] = (Label)GetControlByName("lblEgyeni7");
            lblEgyeniTulajdonsagok[7] = (Label)GetControlByName("lblEgyeni8");
            lblEgyeniTulajdonsagok[8] = (Label)GetControlByName("lblEgyeni9");
            lblEgyeniTulajdonsagok[9] = (Label)GetControlByName("lblEgyeni10");
            lblEgyeniTulajdonsagok[10] = (Label)GetControlByName("lblEgyeni11");
            lblEgyeniTulajdonsagok[11] = (Label)GetControlByName("lblEgyeni12");

            // Both arrays are passed to MainWindow.CurrentApp, which applies its own settings to
            // these controls.
            MainWindow.CurrentApp.SetEgyeniTulajdonsagokGUI(txbEgyeniTulajdonsagok, lblEgyeniTulajdonsagok);
        }

        private void afakulcsotFeltolt()
        {
            ComboBox retVal = (ComboBox)GetControlByName(tulajdonsagMezok.cbxAfa);
            List<Afakulcs> afakulcsok = Adattar.GetAfaKulcsok();

            // An empty list stops form construction with an exception telling the user to add VAT
            // rates first.
            if (afakulcsok.Count == 0)
            {
                throw new Exception("Vegyen fel áfakulcsokat!");
            }

            foreach (Afakulcs afakulcs in afakulcsok)
            {
                retVal.Items.Add(afakulcs);
            }

            // The first item is preselected, so the validation check for a missing VAT rate only
            // fails if code clears the selection.
            retVal.SelectedIndex = 0;
        }

        private void kedvezmenyKategoriatFeltolt()
        {
            ComboBox retVal = (ComboBox)GetControlByName(tulajdonsagMezok.cbxKedvezmeny);
            List<KedvezmenyKategoria> kedvezmenyKategoriak = Adattar.getKedvezmenyKategoriak();

            if (kedvezmenyKategoriak.Count == 0)
            {
                throw new Exception("Vegyen fel kedvezménykategóriát!");
            }

            foreach (KedvezmenyKategoria kedvezmenyKategoria in kedvezmenyKategoriak)
            {
                retVal.Items.Add(kedvezmenyKategoria);
            }

            retVal.SelectedIndex = 0;
        }

        private void mennyisegiEgysegeketFeltolt()
        {
            ComboBox retVal = (ComboBox)GetControlByName(tulajdonsagMezok.cbxMennyisegiEgyseg);
            List<MennyisegiEgyseg> mennyisegiEgysgek = Adattar.GetMennyisegiEgysegek();

            if (mennyisegiEgysgek.Count == 0)
            {
                throw new Exception("Vegyen fel mennyiségi egységet!");
            }

            foreach (MennyisegiEgyseg mennyisegiEgyseg in mennyisegiEgysgek)
            {
                retVal.Items.Add(mennyisegiEgyseg);
            }

            retVal.SelectedIndex = 0;
        }

        private void btnVtszSzjKivalasztasa_Click(Object sender, EventArgs e)
        {
            VtszSzjKivalasztasa vtszSzjKivalasztasa = new VtszSzjKivalasztasa();
            vtszSzjKivalasztasa.ShowDialog();

            if (vtszSzjKivalasztasa.DialogResult == DialogResult.OK)
            {
                // Assigned only on OK, with the value chosen in the dialog.
                GetControlByName(tulajdonsagMezok.txbVtszszj.ToString()).Text = vtszSzjKivalasztasa.kivalsztottVtszszj;
            }
        }

        private void btnFelvesz_Click(Object sender, EventArgs e)
        {
            // The returned product is discarded and the form stays open; subclasses decide what to
            // do with the data and whether to close.
            TermeketFelvesz();
        }

        /// <summary>
        /// Subclasses build and store the product here; termekAdatokKitolteseHelyes is available
        /// for validating first.
        /// </summary>
        protected abstract Termek TermeketFelvesz();

        private void btnVegeztem_Click(Object sender, EventArgs e)
        {
            // Closes the form without saving anything.
            Close();
        }

        /// <summary>
        /// Outer list = columns from left to right, inner list = fields from top to bottom. It is
        /// called once from the base constructor.
        /// </summary>
        internal abstract List<List<tulajdonsagMezok>> oszlopokatLeker();

        protected Afakulcs getSelectedAfakulcs()
        {
            // Returns null if nothing is selected; the cast assumes only Afakulcs items were
            // added.
            return (Afakulcs)cbxAfa.SelectedItem;
        }

        protected KedvezmenyKategoria getSelectedKK()
        {
            return (KedvezmenyKategoria)cbxKedvezmeny.SelectedItem;
        }

        /// <summary>
        /// Checks run in order, and only the first failure is reported. Only the gross price is
        /// required because entering a net price fills the gross box automatically.
        /// </summary>
        protected Boolean termekAdatokKitolteseHelyes()
        {
            TextBox txbBruttoListaar = (TextBox)GetControlByName(tulajdonsagMezok.txbBruttoListaar);

            if (GetControlByName(tulajdonsagMezok.txbMegnevezes).Text == String.Empty)
            {
                MainWindow.HibaUzenet("A megnevezés megadása kötelező!");
                return false;
            }

            if (cbxMennyisegiEgyseg.SelectedIndex < 0)
            {
                MainWindow.HibaUzenet("A mennyiségi egység megadása kötelező!");
                return false;
            }

            if (cbxKedvezmeny.SelectedIndex < 0)
            {
                MainWindow.HibaUzenet("A kedvezmény kategória megadása kötelező!");
                return false;
            }

            if (cbxAfa.SelectedIndex < 0)
            {
                MainWindow.HibaUzenet("Az áfa besorolása megadása kötelező!");
                return false;
            }

            if (txbBruttoListaar.Text == String.Empty)
            {
                MainWindow.HibaUzenet("A listaár megadása kötelező!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Does nothing while belsoModositas is set. On success, it records in ertekkeltoltendo
        /// which side was typed. On any error, it shows the message and clears both prices with the
        /// guard raised, so the clearing does not trigger another recalculation.
        /// </summary>
        protected void arakatRendez(Boolean brutto, ref Boolean ertekkeltoltendo,
            TextBox txbNetto, TextBox txbBrutto)
        {
            if (!belsoModositas)
            {
                try
                {
                    bruttoNettoAratKezel(brutto ? txbBrutto : txbNetto, brutto ? txbNetto : txbBrutto, brutto);
                    ertekkeltoltendo = brutto;
                }
                catch (Exception hiba)
                {
                    MainWindow.HibaUzenet(hiba.Message);
                    belsoModositas = true;
                    txbNetto.Text = String.Empty;
                    txbBrutto.Text = String.Empty;
                    // This line also resets the guard if an exception escaped bruttoNettoAratKezel
                    // after it had set the flag.
                    belsoModositas = false;
                }
            }
        }

        /// <summary>
        /// Sanitizes the typed box with JustDoublePositive. If it becomes empty, the other box is
        /// enabled again so the user can type there. Otherwise, the other box is disabled and set
        /// to the converted value, rounded to Termek.TIZEDESJEGYEK_SZAMA decimals.
        /// </summary>
        private void bruttoNettoAratKezel(TextBox begepelt, TextBox letiltando, Boolean brutto)
        {
            if (cbxAfa.SelectedIndex < 0)
            {
                throw new Exception("Először válasszon áfakulcsot!");
            }

            begepelt.Text = MainWindow.JustDoublePositive(begepelt.Text);

            if (begepelt.Text == String.Empty)
            {
                letiltando.Enabled = true;
            }
            else
            {
                letiltando.Enabled = false;
                // Raised before writing letiltando so that the write does not start the reverse
                // calculation.
                belsoModositas = true;
                Afakulcs selectedAfa = null;

                selectedAfa = getSelectedAfakulcs();

                double ertek = Convert.ToDouble(begepelt.Text);

                if (brutto)
                {
                    // A gross value typed by the user is converted to net using the selected rate.
                    letiltando.Text = Math.Round(selectedAfa.BruttobolNettotSzamol(ertek),
                        Termek.TIZEDESJEGYEK_SZAMA).ToString();
                }
                else
                {
                    // A net value typed by the user is converted to gross using the selected rate.
                    letiltando.Text = Math.Round(selectedAfa.NettobolBruttotSzamol(ertek),
                        Termek.TIZEDESJEGYEK_SZAMA).ToString();
                }

                belsoModositas = false;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees the container's components only on an explicit dispose, then lets the base
            // Form release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TermekLetrehozasaAbstract
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 507);
            this.Name = "TermekLetrehozasaAbstract";
            this.Text = "SzolgaltatasLetrehozasa";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
