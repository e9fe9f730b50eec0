/*
 * Windows Forms dialog for editing an existing user. The constructor loads the given Felhasznalo
 * into text boxes, combo boxes, check boxes, a warehouse grid and a cash-register panel. Módosít
 * builds a new Felhasznalo from those controls and saves it through Adattar. The grid runs in
 * virtual mode, so its Eladhat column reads from and toggles the RaktarJogok dictionary of the
 * user object passed in. Saving checks the two passwords match, requires at least one sellable
 * warehouse, stores the user and its cash registers, then refreshes the parent list; the dialog
 * closes only if all of that succeeds.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.Beallitas;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Beallitas
{
    internal class felhasznaloModosit : Form
    {
        /// <summary>
        /// The caller's own object, not a copy, so warehouse-right toggles in the grid change the
        /// caller's instance directly.
        /// </summary>
        private readonly Felhasznalo intermediateUser;
        private readonly felhasznalok szuloForm;
        private readonly int userId;
        private string oldUsername = string.Empty;
        /// <summary>
        /// Becomes true once the first password box is edited after loading, and is passed to
        /// Adattar.modifyUser together with the rebuilt user.
        /// </summary>
        private bool passwordModificationToo = false;
        private BindingList<Raktar> raktarak;

        private IContainer components = null;
        private Button btnMegse;
        private Button btnModosit;
        private TextBox txbJelszo2;
        private Label label6;
        private TextBox txbJelszo;
        private Label label3;
        private DataGridView dgvRaktarak;
        private TextBox txbNev;
        private TextBox txbAzonosito;
        private Label label2;
        private Label label1;
        private ComboBox _cbJogosultsagKategoria;
        private Label _lblJogosultsagKategoria;
        private Label label4;
        private NumericUpDown _udmaxkedvezmeny;
        private Label label5;
        private CheckBox cbxRejtett;
        private CheckBox cbxArkatModosithat;
        private Label label7;
        private ComboBox _cbxkiallito;
        private Label lblPenztarak;
        private Panel pnlPenztarak;

        public felhasznaloModosit(felhasznalok szulo, Felhasznalo kicsodat)

        {
            InitializeComponent();
            // Without the user-rights permission the dialog still opens and shows the data, but
            // the save button is disabled.
            if (!JogosultsagKezelo.HasRight(MainWindow.CurrentApp.User, JogosultsagAltalanos.FelhasznaloiJogosultsagok))
            {
                btnModosit.Enabled = false;
            }
            // The combo lists the shop names (Value) and holds the int key (Key), which
            // createUserFromInput uses to look up the full shop data.
            _cbxkiallito.DataSource = new BindingSource(Adattar.uzletnevek, null);
            _cbxkiallito.DisplayMember = "Value";
            _cbxkiallito.ValueMember = "Key";
            userId = kicsodat.Azonosito;
            szuloForm = szulo;
            oldUsername = kicsodat.Username;
            intermediateUser = kicsodat;
            felhasznaloMegjelenitese();
            dgwInit();
            felhasznalok.penztarakMegjelenitese(pnlPenztarak, intermediateUser);
            _cbJogosultsagKategoria.DataSource = Adattar.GetJogosultsagKategoriak();
            _cbJogosultsagKategoria.SelectedItem = intermediateUser.JogosultsagKategoria;
            // Attached only after felhasznaloMegjelenitese has filled the password boxes, so
            // loading the stored password does not set passwordModificationToo.
            txbJelszo.TextChanged += txbJelszo_TextChanged;
            txbAzonosito.Select();
        }

        private void txbJelszo_TextChanged(object sender, EventArgs e)
        {
            passwordModificationToo = true;
        }

        private void dgwInit()
        {
            raktarak = new BindingList<Raktar>(Adattar.GetRaktarak(false));
            dgvRaktarak.DataSource = raktarak;
            DataGridViewCheckBoxColumn eladhatCol =
                new DataGridViewCheckBoxColumn();
            eladhatCol.Name = "eladhat";
            eladhatCol.HeaderText = "Eladhat";
            eladhatCol.DisplayIndex = 2;
            eladhatCol.Width = 50;
            dgvRaktarak.Columns.Add(eladhatCol);
            dgvRaktarak.Columns["Azonosito"].Visible = false;
            dgvRaktarak.Columns["Nev"].HeaderText = "Raktár";
            dgvRaktarak.Columns["Megjegyzes"].Visible = false;
            dgvRaktarak.Columns["Nev"].DisplayIndex = 1;
            dgvRaktarak.Columns["Nev"].Width = 120;
            // In virtual mode the unbound eladhat column gets its values from CellValueNeeded
            // instead of storing them in the cells.
            dgvRaktarak.VirtualMode = true;
        }

        private void felhasznaloMegjelenitese()
        {
            txbAzonosito.Text = intermediateUser.Username;
            txbNev.Text = intermediateUser.TeljesNev;
            // Both boxes get the same stored value, so the match check in mod passes when the
            // password is left untouched.
            txbJelszo.Text = intermediateUser.Jelszo;
            txbJelszo2.Text = intermediateUser.Jelszo;
            _udmaxkedvezmeny.Value = intermediateUser.MaximumKedvezmeny;
            if (intermediateUser.AlapUzlet != null)
            {
                _cbxkiallito.SelectedValue = intermediateUser.AlapUzlet.azon;
            }
            cbxArkatModosithat.Checked = intermediateUser.ArkatModosithat;
            cbxRejtett.Checked = intermediateUser.rejtett;
        }

        private bool mod(bool passwordModificationToo)
        {
            if (txbJelszo.Text != txbJelszo2.Text)
            {
                MainWindow.HibaUzenet("A beírt jelszavak nem egyeznek meg!");
                return false;
            }
            try
            {
                Felhasznalo user = createUserFromInput();
                if (!validate(user))
                {
                    return false;
                }
                Adattar.modifyUser(user, passwordModificationToo);
                felhasznalok.penztarakMentese(pnlPenztarak, user);
                // felhasznalok szuloje
                if (szuloForm != null)
                {
                    szuloForm.Frissit();
                }

                return true; // siker
            }
            catch (ArtException e)
            {
                MainWindow.HibaUzenet("A felhasználót nem sikerült módosítani\n" + e.Message);
                return false;
            }
        }

        private Felhasznalo createUserFromInput()
        {
            Dictionary<Raktar, bool> rjogok = new Dictionary<Raktar, bool>();
            foreach (DataGridViewRow row in dgvRaktarak.Rows)
            {
                // In virtual mode, reading Value raises CellValueNeeded, so this yields the user's
                // RaktarJogok entry; a null value counts as no right.
                bool eladhat = (row.Cells["eladhat"].Value != null && (bool)row.Cells["eladhat"].Value);
                rjogok.Add((Raktar)row.DataBoundItem, eladhat);
            }
            // The password text is always hashed with MD5; when it was not edited this is the
            // stored value, and passwordModificationToo stays false.
            Felhasznalo toBeSaved = new Felhasznalo(txbAzonosito.Text, txbNev.Text,
                Titkosit.GetMD5Hash(txbJelszo.Text),
                (JogosultsagKategoria)_cbJogosultsagKategoria.SelectedItem, rjogok, (int)_udmaxkedvezmeny.Value, cbxRejtett.Checked, cbxArkatModosithat.Checked);
            // The selected KeyValuePair's int key indexes UzletekAdatai; with no selection the
            // unboxing cast throws, and mod does not catch that, so it reaches the general catch
            // in btnModosit_Click.
            toBeSaved.AlapUzlet = Adattar.UzletekAdatai[((KeyValuePair<int, string>)_cbxkiallito.SelectedItem).Key];
            // The saved object keeps the original id even if the username text was changed.
            toBeSaved.Azonosito = userId;

            return toBeSaved;
        }

        private void btnMegse_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnModosit_Click(object sender, EventArgs e)
        {
            // Exceptions other than ArtException escape mod and land here; the form stays open
            // after the message.
            try
            {
                if (mod(passwordModificationToo))
                {
                    Close();
                }
            }
            catch (Exception)
            {
                MainWindow.HibaUzenet("Hiba történt a felhasználó adatainak módosítása során, ezért azok valószínűleg elvesztek!");
            }

        }

        private bool validate(Felhasznalo f)
        {
            // At least one warehouse must be sellable: with three warehouses all unchecked,
            // ContainsValue(true) is false and saving stops with this message.
            if (!f.RaktarJogok.ContainsValue(true))
            {
                MainWindow.HibaUzenet("A felhasználónak legalább 1 raktárhoz kell, hogy legyen eladási joga.\n"
                    + "Tipp: szükség esetén fossza meg a felhasználót a számlakészítési jogtól.");
                return false;
            }
            return true;
        }

        private void dgvRaktarak_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataGridViewColumn column = dgvRaktarak.Columns[e.ColumnIndex];
            if (column.Name == "eladhat")
            {
                Raktar r = (Raktar)dgvRaktarak.Rows[e.RowIndex].DataBoundItem;
                if (intermediateUser == null)
                {
                    return;
                }
                // Reads the right from the loaded user's dictionary keyed by the row's Raktar, not
                // from any cell storage.
                e.Value = intermediateUser.RaktarJogok[r];
            }
        }

        private void dgvRaktarak_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewColumn column = dgvRaktarak.Columns[e.ColumnIndex];
            if (column.Name == "eladhat")
            {
                Raktar r = (Raktar)dgvRaktarak.Rows[e.RowIndex].DataBoundItem;
                if (intermediateUser == null)
                {
                    return;
                }
                // Flips the stored right in the dictionary; on the next read, the grid shows the
                // new value through CellValueNeeded.
                intermediateUser.RaktarJogok[r] = intermediateUser.RaktarJogok[r] ? false : true;
            }
        }

        /// <summary>
        /// Left empty so that grid data errors do not show the DataGridView's default error dialog.
        /// </summary>
        private void dgvRaktarak_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: AcceptButton makes Enter trigger Módosít, and CancelButton plus
        /// DialogResult.Cancel make Escape close the dialog without saving.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnMegse = new Button();
            this.btnModosit = new Button();
            this.txbJelszo2 = new TextBox();
            this.label6 = new Label();
            this.txbJelszo = new TextBox();
            this.label3 = new Label();
            this.dgvRaktarak = new DataGridView();
            this.txbNev = new TextBox();
            this.txbAzonosito = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this._cbJogosultsagKategoria = new ComboBox();
            this._lblJogosultsagKategoria = new Label();
            this.label4 = new Label();
            this._udmaxkedvezmeny = new NumericUpDown();
            this.label5 = new Label();
            this.cbxRejtett = new CheckBox();
            this.cbxArkatModosithat = new CheckBox();
            this.label7 = new Label();
            this._cbxkiallito = new ComboBox();
            this.lblPenztarak = new Label();
            this.pnlPenztarak = new Panel();
            ((ISupportInitialize)(this.dgvRaktarak)).BeginInit();
            ((ISupportInitialize)(this._udmaxkedvezmeny)).BeginInit();
            this.SuspendLayout();
            // 
            // btnMegse
            // 
            this.btnMegse.DialogResult = DialogResult.Cancel;
            this.btnMegse.Location = new Point(400, 83);
            this.btnMegse.Name = "btnMegse";
            this.btnMegse.Size = new Size(75, 23);
            this.btnMegse.TabIndex = 16;
            this.btnMegse.Text = "Mégse";
            this.btnMegse.UseVisualStyleBackColor = true;
            this.btnMegse.Click += new EventHandler(this.btnMegse_Click);
            // 
            // btnModosit
            // 
            this.btnModosit.Location = new Point(400, 109);
            this.btnModosit.Name = "btnModosit";
            this.btnModosit.Size = new Size(75, 23);
            this.btnModosit.TabIndex = 15;
            this.btnModosit.Text = "Módosít";
            this.btnModosit.UseVisualStyleBackColor = true;
            this.btnModosit.Click += new EventHandler(this.btnModosit_Click);
            // 
            // txbJelszo2
            // 
            this.txbJelszo2.Location = new Point(148, 85);
            this.txbJelszo2.Name = "txbJelszo2";
            this.txbJelszo2.PasswordChar = '*';
            this.txbJelszo2.Size = new Size(163, 20);
            this.txbJelszo2.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 87);
            this.label6.Name = "label6";
            this.label6.Size = new Size(56, 13);
            this.label6.TabIndex = 29;
            this.label6.Text = "Jelszó újra";
            // 
            // txbJelszo
            // 
            this.txbJelszo.Location = new Point(148, 59);
            this.txbJelszo.Name = "txbJelszo";
            this.txbJelszo.PasswordChar = '*';
            this.txbJelszo.Size = new Size(163, 20);
            this.txbJelszo.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 61);
            this.label3.Name = "label3";
            this.label3.Size = new Size(36, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Jelszó";
            // 
            // dgvRaktarak
            // 
            this.dgvRaktarak.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRaktarak.Location = new Point(8, 283);
            this.dgvRaktarak.Name = "dgvRaktarak";
            this.dgvRaktarak.Size = new Size(467, 298);
            this.dgvRaktarak.TabIndex = 24;
            this.dgvRaktarak.CellContentClick += new DataGridViewCellEventHandler(this.dgvRaktarak_CellContentClick);
            this.dgvRaktarak.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dgvRaktarak_CellValueNeeded);
            this.dgvRaktarak.DataError += new DataGridViewDataErrorEventHandler(this.dgvRaktarak_DataError);
            // 
            // txbNev
            // 
            this.txbNev.Location = new Point(148, 33);
            this.txbNev.Name = "txbNev";
            this.txbNev.Size = new Size(163, 20);
            this.txbNev.TabIndex = 2;
            // 
            // txbAzonosito
            // 
            this.txbAzonosito.Location = new Point(148, 7);
            this.txbAzonosito.Name = "txbAzonosito";
            this.txbAzonosito.Size = new Size(163, 20);
            this.txbAzonosito.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 35);
            this.label2.Name = "label2";
            this.label2.Size = new Size(27, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Név";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(55, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Azonosító";
            // 
            // _cbJogosultsagKategoria
            // 
            this._cbJogosultsagKategoria.DropDownStyle = ComboBoxStyle.DropDownList;
            this._cbJogosultsagKategoria.FormattingEnabled = true;
            this._cbJogosultsagKategoria.Location = new Point(148, 111);
            this._cbJogosultsagKategoria.Name = "_cbJogosultsagKategoria";
            this._cbJogosultsagKategoria.Size = new Size(163, 21);
            this._cbJogosultsagKategoria.TabIndex = 31;
            // 
            // _lblJogosultsagKategoria
            // 
            this._lblJogosultsagKategoria.AutoSize = true;
            this._lblJogosultsagKategoria.Location = new Point(12, 113);
            this._lblJogosultsagKategoria.Name = "_lblJogosultsagKategoria";
            this._lblJogosultsagKategoria.Size = new Size(110, 13);
            this._lblJogosultsagKategoria.TabIndex = 32;
            this._lblJogosultsagKategoria.Text = "Jogosultság kategória";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 168);
            this.label4.Name = "label4";
            this.label4.Size = new Size(129, 13);
            this.label4.TabIndex = 33;
            this.label4.Text = "Max. adható kedvezmény";
            // 
            // _udmaxkedvezmeny
            // 
            this._udmaxkedvezmeny.Location = new Point(148, 165);
            this._udmaxkedvezmeny.Name = "_udmaxkedvezmeny";
            this._udmaxkedvezmeny.Size = new Size(51, 20);
            this._udmaxkedvezmeny.TabIndex = 34;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(201, 168);
            this.label5.Name = "label5";
            this.label5.Size = new Size(15, 13);
            this.label5.TabIndex = 35;
            this.label5.Text = "%";
            // 
            // cbxRejtett
            // 
            this.cbxRejtett.AutoSize = true;
            this.cbxRejtett.Location = new Point(148, 214);
            this.cbxRejtett.Name = "cbxRejtett";
            this.cbxRejtett.Size = new Size(327, 17);
            this.cbxRejtett.TabIndex = 36;
            this.cbxRejtett.Text = "A felhasználó legyen inaktív (nem jelenik meg bejelentkezéskor)";
            this.cbxRejtett.UseVisualStyleBackColor = true;
            // 
            // cbxArkatModosithat
            // 
            this.cbxArkatModosithat.AutoSize = true;
            this.cbxArkatModosithat.Location = new Point(148, 191);
            this.cbxArkatModosithat.Name = "cbxArkatModosithat";
            this.cbxArkatModosithat.Size = new Size(139, 17);
            this.cbxArkatModosithat.TabIndex = 37;
            this.cbxArkatModosithat.Text = "Árkategóriát módosíthat";
            this.cbxArkatModosithat.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(12, 141);
            this.label7.Name = "label7";
            this.label7.Size = new Size(113, 13);
            this.label7.TabIndex = 39;
            this.label7.Text = "Alapértelmezett kiállító";
            // 
            // _cbxkiallito
            // 
            this._cbxkiallito.DropDownStyle = ComboBoxStyle.DropDownList;
            this._cbxkiallito.FormattingEnabled = true;
            this._cbxkiallito.Location = new Point(148, 138);
            this._cbxkiallito.Name = "_cbxkiallito";
            this._cbxkiallito.Size = new Size(163, 21);
            this._cbxkiallito.TabIndex = 38;
            // 
            // lblPenztarak
            // 
            this.lblPenztarak.AutoSize = true;
            this.lblPenztarak.Location = new Point(482, 267);
            this.lblPenztarak.Name = "lblPenztarak";
            this.lblPenztarak.Size = new Size(117, 13);
            this.lblPenztarak.TabIndex = 40;
            this.lblPenztarak.Text = "Pénztár pénznemenként";
            // 
            // pnlPenztarak
            // 
            this.pnlPenztarak.AutoScroll = true;
            this.pnlPenztarak.BorderStyle = BorderStyle.FixedSingle;
            this.pnlPenztarak.Location = new Point(482, 283);
            this.pnlPenztarak.Name = "pnlPenztarak";
            this.pnlPenztarak.Size = new Size(242, 298);
            this.pnlPenztarak.TabIndex = 41;
            // 
            // felhasznaloModosit
            // 
            this.AcceptButton = this.btnModosit;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnMegse;
            this.ClientSize = new Size(736, 593);
            this.Controls.Add(this.pnlPenztarak);
            this.Controls.Add(this.lblPenztarak);
            this.Controls.Add(this.label7);
            this.Controls.Add(this._cbxkiallito);
            this.Controls.Add(this.cbxArkatModosithat);
            this.Controls.Add(this.cbxRejtett);
            this.Controls.Add(this.label5);
            this.Controls.Add(this._udmaxkedvezmeny);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._lblJogosultsagKategoria);
            this.Controls.Add(this._cbJogosultsagKategoria);
            this.Controls.Add(this.txbJelszo2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txbJelszo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dgvRaktarak);
            this.Controls.Add(this.txbNev);
            this.Controls.Add(this.txbAzonosito);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnMegse);
            this.Controls.Add(this.btnModosit);
            this.Name = "felhasznaloModosit";
            this.Text = "Felhasználó adatainak módosítása";
            ((ISupportInitialize)(this.dgvRaktarak)).EndInit();
            ((ISupportInitialize)(this._udmaxkedvezmeny)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
