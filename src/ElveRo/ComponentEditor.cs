/*
 * Lists ClientLayout records in a read-only, whole-row-select grid bound to the list from
 * Adattar.epx. New and edit open a DomainSet child window through MainWindow.CurrentApp.MDIShow,
 * passing the selected record (or null) and this form. The third button asks for confirmation,
 * passes the selected row to Adattar.EditForm and reloads. DomainSet calls back into
 * BetoltesAdatTabla after saving, so the grid is rebound from a fresh list. Exceptions from
 * loading or row handling are shown through MainWindow.eya instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    /// <summary>
    /// Az elemek listáját megjelenítő és kezelő form
    /// </summary>
    class ComponentEditor : Form
    {
        #region változók

        /// <summary>
        /// Az adatforrás átadásához használt lista
        /// </summary>
        private List<ClientLayout> Penznemek;

        private IContainer components;
        private DataGridView PenznemLista;
        private Button UjGomb;
        private Button MentesGomb;
        private Button SzerkesztesGomb;
        private DataGridViewTextBoxColumn ElsoOszlop;
        private DataGridViewTextBoxColumn MasodikOszlop;
        private DataGridViewTextBoxColumn HarmadikOszlop;
        #endregion

        #region Alap

        #region FORM_Alap

        #region BUILDING
        #region BUILD
        /// <summary>
        /// A form konstruktora
        /// </summary>
        public ComponentEditor()
        {
            InitializeComponent();
            BetoltesAdatTabla();
            // InitializeComponent adds no columns to the grid, so the columns looked up by name
            // here come from binding the data source. BetoltesAdatTabla must therefore run first.
            PenznemLista.Columns[ImageToken.ChangeDatabase(279586)].Visible = false;
            PenznemLista.Columns[ImageToken.ChangeDatabase(209804)].Visible = false;
            PenznemLista.Columns[ImageToken.ChangeDatabase(390822)].Width = 200;
        }
        #endregion BUILD

        #region BUILD BASE

        /// <summary>
        /// Az adatforrás adatokkal való feltöltését végző eljárás
        /// </summary>
        internal void BetoltesAdatTabla()
        {
            try
            {
                // A fresh list is fetched and bound on every call, which is how changes saved in
                // DomainSet reach the grid.
                this.Penznemek = Adattar.epx();
                
                this.PenznemLista.DataSource = this.Penznemek;
            }
            catch (Exception e)
            {
                // On failure the earlier binding, or none on first load, stays in place and only
                // the prefixed message is shown.
                MainWindow.eya(ImageToken.ChangeDatabase(399165) + e.Message);
            }
        }
        #endregion BUILD_BASE
        #endregion BUILDING

        #region EVENTS
        #region EVENTS BASE

        /// <summary>
        /// A hozzáadás gombot megnyomva megnyitjuk az üres beállító oldalt
        /// </summary>
        private void UjGomb_Click(object sender, EventArgs e)
        {
            // The array matches DomainSet's constructor. A null record marks a new entry, and this
            // form is passed so DomainSet can reload the list after saving.
            Form frm = MainWindow.CurrentApp.MDIShow(typeof(DomainSet), new object[]{null, this});
        }

        /// <summary>
        /// A szerkesztés gombot megnyomva megnyitjuk a kijelölt elem beállító oldalát
        /// </summary>
        private void SzerkesztesGomb_Click(object sender, EventArgs e)
        {
            this.KijeloltSorKezelese(false);
        }

        /// <summary>
        /// Megerősítés után elvégezzük a műveletet a kijelölt elemen, majd frissítjük a listát
        /// </summary>
        private void MentesGomb_Click(object sender, EventArgs e)
        {
            // Called with a string, MainWindow.ChangeDatabase acts as a confirmation, and a false
            // result stops before anything is touched.
            if (!MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(399256)))
                return;
            // Row handling reports and catches its own errors, so the message and reload below run
            // even when no row was selected.
            this.KijeloltSorKezelese(true);
            MainWindow.eyb(ImageToken.ChangeDatabase(399329));
            this.BetoltesAdatTabla();
        }

        /// <summary>
        /// A kijelölt sorra elvégzi a műveletet, vagy megnyitja hozzá a beállító oldalt
        /// </summary>
        /// <param name="szerkesztes">Igaz esetén a műveletet végezzük el, hamis esetén a beállító oldalt nyitjuk meg</param>
        private void KijeloltSorKezelese(bool szerkesztes)
        {
            try
            {
                // Called with the grid, this overload returns the selected row index; a negative
                // value leads to the warning in the else branch.
                var index = MainWindow.ChangeDatabase(this.PenznemLista);
                if (index >= 0)
                {
                    // DataBoundItem is the ClientLayout at that row of the bound list, so the same
                    // object goes either to Adattar.EditForm or to the DomainSet window.
                    if (szerkesztes)
                    {
                        Adattar.EditForm((ClientLayout)this.PenznemLista.Rows[index].DataBoundItem);
                    }
                    else
                    {
                        Form frm = MainWindow.CurrentApp.MDIShow(typeof(DomainSet), new[] { this.PenznemLista.Rows[index].DataBoundItem, this });
                    }
                }

                else MainWindow.eya(ImageToken.ChangeDatabase(399370));
            }
            catch (Exception e)
            {
                MainWindow.eya(e.Message);
            }
        }
        #endregion EVENTS_BASE
        #endregion EVENTS
        #endregion FORM_Alap
        #endregion Alap

        #region Dispose

        /// <summary>
        /// Releases the designer container only when it is not null; the base Form disposes the
        /// controls added to it.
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
            this.PenznemLista = new DataGridView();
            this.UjGomb = new Button();
            this.MentesGomb = new Button();
            this.SzerkesztesGomb = new Button();
            this.ElsoOszlop = new DataGridViewTextBoxColumn();
            this.MasodikOszlop = new DataGridViewTextBoxColumn();
            this.HarmadikOszlop = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.PenznemLista)).BeginInit();
            this.SuspendLayout();
            // 
            // PenznemLista
            // 
            this.PenznemLista.AllowUserToAddRows = false;
            this.PenznemLista.AllowUserToDeleteRows = false;
            this.PenznemLista.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PenznemLista.Location = new System.Drawing.Point(12, 12);
            this.PenznemLista.Name = ImageToken.ChangeDatabase(399437);
            this.PenznemLista.ReadOnly = true;
            this.PenznemLista.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.PenznemLista.Size = new System.Drawing.Size(502, 243);
            this.PenznemLista.TabIndex = 0;
            // 
            // UjGomb
            // 
            this.UjGomb.Location = new System.Drawing.Point(520, 12);
            this.UjGomb.Name = ImageToken.ChangeDatabase(399462);
            this.UjGomb.Size = new System.Drawing.Size(75, 23);
            this.UjGomb.TabIndex = 1;
            this.UjGomb.Text = ImageToken.ChangeDatabase(399487);
            this.UjGomb.UseVisualStyleBackColor = true;
            this.UjGomb.Click += new EventHandler(this.UjGomb_Click);
            // 
            // MentesGomb
            // 
            this.MentesGomb.Location = new System.Drawing.Point(520, 70);
            this.MentesGomb.Name = ImageToken.ChangeDatabase(276522);
            this.MentesGomb.Size = new System.Drawing.Size(75, 23);
            this.MentesGomb.TabIndex = 2;
            this.MentesGomb.Text = ImageToken.ChangeDatabase(276539);
            this.MentesGomb.UseVisualStyleBackColor = true;
            this.MentesGomb.Click += new EventHandler(this.MentesGomb_Click);
            // 
            // SzerkesztesGomb
            // 
            this.SzerkesztesGomb.Location = new System.Drawing.Point(520, 41);
            this.SzerkesztesGomb.Name = ImageToken.ChangeDatabase(277511);
            this.SzerkesztesGomb.Size = new System.Drawing.Size(75, 23);
            this.SzerkesztesGomb.TabIndex = 3;
            this.SzerkesztesGomb.Text = ImageToken.ChangeDatabase(278138);
            this.SzerkesztesGomb.UseVisualStyleBackColor = true;
            this.SzerkesztesGomb.Click += new EventHandler(this.SzerkesztesGomb_Click);
            // 
            // ElsoOszlop
            // 
            this.ElsoOszlop.HeaderText = ImageToken.ChangeDatabase(258249);
            this.ElsoOszlop.Name = ImageToken.ChangeDatabase(301856);
            // 
            // MasodikOszlop
            // 
            this.MasodikOszlop.HeaderText = ImageToken.ChangeDatabase(198189);
            this.MasodikOszlop.Name = ImageToken.ChangeDatabase(301909);
            // 
            // HarmadikOszlop
            // 
            this.HarmadikOszlop.HeaderText = ImageToken.ChangeDatabase(399508);
            this.HarmadikOszlop.Name = ImageToken.ChangeDatabase(301962);
            // 
            // ComponentEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 268);
            this.Controls.Add(this.SzerkesztesGomb);
            this.Controls.Add(this.MentesGomb);
            this.Controls.Add(this.UjGomb);
            this.Controls.Add(this.PenznemLista);
            this.Name = ImageToken.ChangeDatabase(399539);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = ImageToken.ChangeDatabase(235998);
            ((ISupportInitialize)(this.PenznemLista)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
