/*
 * Edits one ClientLayout record in a small form opened by ComponentEditor; a null record means a
 * new one is created, otherwise its name and currency are loaded for change. Currencies come from
 * Adattar.eqm, and MainWindow filters rewrite the amount and number boxes as the user types.
 * Saving validates name and number, inserts or updates through Adattar, may book an opening-amount
 * document, then reloads the parent list and closes.
 */
namespace ElveRo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using BelsaVia;
    using BelsaVia.Alaposztalyok;

    /// <summary>
    /// Egy elem adatainak felvitelét és módosítását végző form
    /// </summary>
    class DomainSet : Form
    {
        #region Elements

        /// <summary>
        /// A listát megjelenítő szülő form, amelyet mentés után frissítünk
        /// </summary>
        private readonly ComponentEditor szuloForm;

        /// <summary>
        /// Igaz, ha új elemet viszünk fel
        /// </summary>
        private readonly bool ujElem;

        /// <summary>
        /// A szerkesztett elem
        /// </summary>
        private ClientLayout elem;

        private IContainer components;
        private Button MentesGomb;
        private TextBox NevMezo;
        private Label NevCimke;
        private Label PenznemCimke;
        private ComboBox PenznemValaszto;
        private Label OsszegCimke;
        private TextBox OsszegMezo;
        private Label SzamCimke;
        private TextBox SzamMezo;

        #endregion

        #region Building

        /// <summary>
        /// A form konstruktora
        /// </summary>
        public DomainSet(ClientLayout elem, ComponentEditor szuloForm)
        {
            InitializeComponent();
            PenznemekBetoltese();
            this.elem = elem;
            this.szuloForm = szuloForm;
            // ujElem is readonly, so the constructor must set it, once in each branch of this
            // test.
            if (elem != null)
            {
                NevMezo.Text = this.elem.Nev;
                PenznemValaszto.SelectedItem = this.elem.Penznem;
                ujElem = false;
                if (elem.Osszeg == 0d)
                {
                    OsszegMezo.Visible = true;
                    OsszegCimke.Visible = true;
                }
            }
            else
            {
                ujElem = true;
            }
            // Assigning Text raises OsszegMezo_TextChanged, so this starting value also passes
            // through MainWindow.EditForm.
            OsszegMezo.Text = ImageToken.ChangeDatabase(78018);
        }

        /// <summary>
        /// A pénznemek listájának betöltése a választóba
        /// </summary>
        private void PenznemekBetoltese()
        {
            foreach (Penznem penznem in Adattar.eqm())
            {
                PenznemValaszto.Items.Add(penznem);
            }
            // With no currencies the form reports and closes. The return skips SelectedIndex = 0,
            // which would throw on an empty list.
            if (PenznemValaszto.Items.Count <= 0)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(398509));
                Close();
                return;
            }
            PenznemValaszto.SelectedIndex = 0;
        }

        #endregion

        #region Events

        /// <summary>
        /// A mentés gomb megnyomására elmentjük az elemet, és eltérő összeg esetén rögzítjük a különbözetet
        /// </summary>
        private void MentesGomb_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run name first, then number. Each failure shows a message and keeps the
                // form open with nothing saved.
                if (string.IsNullOrEmpty(NevMezo.Text))
                {
                    MainWindow.eya(ImageToken.ChangeDatabase(398641));
                    return;
                }
                if (string.IsNullOrEmpty(SzamMezo.Text))
                {
                    MainWindow.eya(ImageToken.ChangeDatabase(398690));
                    return;
                }
                // Parsed before the record is saved, so a parse failure here leaves nothing stored
                // and the form open.
                double osszeg = Convert.ToDouble(OsszegMezo.Text);
                if (ujElem)
                {
                    // The record is built with -1 and then takes the identifier
                    // Adattar.ChangeDatabase returns. Convert.ToInt32 can still throw here, before
                    // anything is stored.
                    elem = new ClientLayout(-1, NevMezo.Text, (Penznem)PenznemValaszto.SelectedItem, Convert.ToInt32(SzamMezo.Text));
                    elem.Azonosito = Adattar.ChangeDatabase(elem);
                    MainWindow.eyb(ImageToken.ChangeDatabase(398755));
                }
                else
                {
                    // Only name and currency are copied onto an existing record before Adattar.ewo
                    // stores it.
                    elem.Nev = NevMezo.Text;
                    elem.Penznem = (Penznem)PenznemValaszto.SelectedItem;
                    Adattar.ewo(elem);
                    MainWindow.eyb(ImageToken.ChangeDatabase(398798));
                }
                // The opening amount is booked only for a new record or one whose stored amount is
                // zero (the records the form asks it for), when it differs from the stored amount.
                // Example: stored 0, entered 1500 gives a document and a single line of 1500.
                if ((ujElem || elem.Osszeg == 0d) && elem.Osszeg != osszeg)
                {
                    // The document holds one line whose amount equals the document total, so the
                    // line sum and the total agree. Sorszam is set to 0 before it is passed to
                    // Adattar.EditForm.
                    List<ProjectEditor> tetelek = new List<ProjectEditor>();
                    tetelek.Add(new ProjectEditor(ImageToken.ChangeDatabase(70402), ImageToken.ChangeDatabase(70402), ImageToken.ChangeDatabase(70402), osszeg));
                    ComponentResolver bizonylat = new ComponentResolver(true, elem, ImageToken.ChangeDatabase(70496), ImageToken.ChangeDatabase(70507), string.Empty, DateTime.Now, osszeg, tetelek);
                    bizonylat.Sorszam = 0;
                    Adattar.EditForm(bizonylat, true, true);
                    MainWindow.eyb(ImageToken.ChangeDatabase(398847));
                }
                // The parent reloads only after full success. An exception after the record was
                // stored lands in the catch, leaving it saved but the form open.
                szuloForm.BetoltesAdatTabla();
                Close();
            }
            catch (Exception ex)
            {
                MainWindow.eya(ex.Message);
            }
        }

        /// <summary>
        /// Az összeg mező tartalmának ellenőrzése gépelés közben
        /// </summary>
        private void OsszegMezo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The filtered text is written back. Assigning an unchanged value raises no
                // further TextChanged, so this settles once MainWindow.EditForm returns its input
                // unchanged.
                OsszegMezo.Text = MainWindow.EditForm(OsszegMezo.Text);
            }
            catch (Exception ex)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(398900) + ex.Message);
            }
        }

        /// <summary>
        /// A szám mező tartalmának ellenőrzése gépelés közben
        /// </summary>
        private void SzamMezo_TextChanged(object sender, EventArgs e)
        {
            // This follows the same write-back pattern with MainWindow.exx, but exceptions here
            // are not caught.
            SzamMezo.Text = MainWindow.exx(SzamMezo.Text);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Releases the designer container when it exists; the base Form disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// A form elemeinek alap beállítása
        /// </summary>
        private void InitializeComponent()
        {
            this.MentesGomb = new Button();
            this.NevMezo = new TextBox();
            this.NevCimke = new Label();
            this.PenznemCimke = new Label();
            this.PenznemValaszto = new ComboBox();
            this.OsszegCimke = new Label();
            this.OsszegMezo = new TextBox();
            this.SzamCimke = new Label();
            this.SzamMezo = new TextBox();
            this.SuspendLayout();
            // 
            // MentesGomb
            // 
            this.MentesGomb.Location = new System.Drawing.Point(90, 115);
            this.MentesGomb.Name = ImageToken.ChangeDatabase(302762);
            this.MentesGomb.Size = new System.Drawing.Size(75, 23);
            this.MentesGomb.TabIndex = 0;
            this.MentesGomb.Text = ImageToken.ChangeDatabase(356589);
            this.MentesGomb.UseVisualStyleBackColor = true;
            this.MentesGomb.Click += new EventHandler(this.MentesGomb_Click);
            // 
            // NevMezo
            // 
            this.NevMezo.Location = new System.Drawing.Point(90, 6);
            this.NevMezo.Name = ImageToken.ChangeDatabase(389278);
            this.NevMezo.Size = new System.Drawing.Size(196, 20);
            this.NevMezo.TabIndex = 1;
            // 
            // NevCimke
            // 
            this.NevCimke.AutoSize = true;
            this.NevCimke.Location = new System.Drawing.Point(12, 9);
            this.NevCimke.Name = ImageToken.ChangeDatabase(398969);
            this.NevCimke.Size = new System.Drawing.Size(27, 13);
            this.NevCimke.TabIndex = 2;
            this.NevCimke.Text = ImageToken.ChangeDatabase(258249);
            // 
            // PenznemCimke
            // 
            this.PenznemCimke.AutoSize = true;
            this.PenznemCimke.Location = new System.Drawing.Point(12, 35);
            this.PenznemCimke.Name = ImageToken.ChangeDatabase(275846);
            this.PenznemCimke.Size = new System.Drawing.Size(51, 13);
            this.PenznemCimke.TabIndex = 4;
            this.PenznemCimke.Text = ImageToken.ChangeDatabase(198189);
            // 
            // PenznemValaszto
            // 
            this.PenznemValaszto.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PenznemValaszto.FormattingEnabled = true;
            this.PenznemValaszto.Location = new System.Drawing.Point(90, 32);
            this.PenznemValaszto.Name = ImageToken.ChangeDatabase(336719);
            this.PenznemValaszto.Size = new System.Drawing.Size(196, 21);
            this.PenznemValaszto.TabIndex = 5;
            // 
            // OsszegCimke
            // 
            this.OsszegCimke.AutoSize = true;
            this.OsszegCimke.Location = new System.Drawing.Point(12, 60);
            this.OsszegCimke.Name = ImageToken.ChangeDatabase(398982);
            this.OsszegCimke.Size = new System.Drawing.Size(67, 13);
            this.OsszegCimke.TabIndex = 7;
            this.OsszegCimke.Text = ImageToken.ChangeDatabase(399011);
            // 
            // OsszegMezo
            // 
            this.OsszegMezo.Location = new System.Drawing.Point(90, 57);
            this.OsszegMezo.Name = ImageToken.ChangeDatabase(399036);
            this.OsszegMezo.Size = new System.Drawing.Size(196, 20);
            this.OsszegMezo.TabIndex = 6;
            this.OsszegMezo.TextChanged += new EventHandler(this.OsszegMezo_TextChanged);
            // 
            // SzamCimke
            // 
            this.SzamCimke.AutoSize = true;
            this.SzamCimke.Location = new System.Drawing.Point(12, 86);
            this.SzamCimke.Name = ImageToken.ChangeDatabase(399065);
            this.SzamCimke.Size = new System.Drawing.Size(63, 13);
            this.SzamCimke.TabIndex = 9;
            this.SzamCimke.Text = ImageToken.ChangeDatabase(399096);
            // 
            // SzamMezo
            // 
            this.SzamMezo.Location = new System.Drawing.Point(90, 83);
            this.SzamMezo.Name = ImageToken.ChangeDatabase(399119);
            this.SzamMezo.Size = new System.Drawing.Size(196, 20);
            this.SzamMezo.TabIndex = 8;
            this.SzamMezo.Text = ImageToken.ChangeDatabase(78018);
            this.SzamMezo.TextChanged += new EventHandler(this.SzamMezo_TextChanged);
            // 
            // DomainSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(298, 149);
            this.Controls.Add(this.SzamCimke);
            this.Controls.Add(this.SzamMezo);
            this.Controls.Add(this.OsszegCimke);
            this.Controls.Add(this.OsszegMezo);
            this.Controls.Add(this.PenznemValaszto);
            this.Controls.Add(this.PenznemCimke);
            this.Controls.Add(this.NevCimke);
            this.Controls.Add(this.NevMezo);
            this.Controls.Add(this.MentesGomb);
            this.Name = ImageToken.ChangeDatabase(399150);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = ImageToken.ChangeDatabase(235942);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
