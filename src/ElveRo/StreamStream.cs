/*
 * Login dialog that checks a user's password, then picks a warehouse and a default shop. The
 * constructor lists the non-hidden users and the shops and preselects the last login.
 * OkButton_Click verifies the password and the login right, then either logs in at once or calls
 * RaktarakBetoltese to fill the warehouse list. InditButton_Click resolves the chosen name back to
 * a Raktar object. Belepes ends every successful path: it saves the choices, sets User and Raktar,
 * and closes with DialogResult.OK.
 */
namespace ElveRo
{
    using BelsaVia;
    using BelsaVia.Alaposztalyok;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class StreamStream : Form
    {
        /// <summary>
        /// The dialog's results, set only through the private setters and read by the caller once
        /// DialogResult is OK.
        /// </summary>
        private BelsaVia.Felhasznalo user;
        private Raktar raktar;
        private IContainer components;
        private Button okButton;
        private Label nevLabel;
        private Label jelszoLabel;
        private TextBox jelszoTextBox;
        private Label raktarLabel;
        private ComboBox raktarComboBox;
        private Button inditButton;
        private ComboBox userComboBox;
        private ComboBox alapUzletComboBox;
        private Label alapUzletLabel;

        public StreamStream()
        {
            this.InitializeComponent();

            this.User = null;
            this.Raktar = null;
            // The warehouse step stays locked until a password has been accepted.
            this.raktarComboBox.Enabled = false;
            this.inditButton.Enabled = false;

            foreach (var felhasznalo in Adattar.GetFelhasznalok())
            {
                if (!felhasznalo.rejtett)
                {
                    this.userComboBox.Items.Add(felhasznalo);
                }
            }

            this.alapUzletComboBox.DataSource = new BindingSource(Adattar.uzletnevek, null);
            this.alapUzletComboBox.DisplayMember = "Value";
            this.alapUzletComboBox.ValueMember = "Key";

            // Preselects the last logged-in user and focuses the password box; otherwise the first
            // listed user is chosen, and with no visible users setting index 0 throws.
            BelsaVia.Felhasznalo usr = Adattar.getFelhasznaloByUserName(Beallitasok.GetInstance().LastLogin);

            if (usr != null)
            {
                this.userComboBox.SelectedItem = usr;
                this.jelszoTextBox.Select();
            }
            else
            {
                this.userComboBox.SelectedIndex = 0;
            }

            this.Text = "Webshop letöltő - " + Beallitasok.GetInstance().S;
        }

        internal BelsaVia.Felhasznalo User
        {
            get
            {
                return this.user;
            }
            private set
            {
                this.user = value;
            }
        }   

        internal Raktar Raktar
        {
            get
            {
                return this.raktar;
            }
            private set
            {
                this.raktar = value;
            }
        }

        private void Belepes(BelsaVia.Felhasznalo felhasznalo, Raktar valasztottRaktar)
        {
            // The saved login name comes from the combo box selection, not from the felhasznalo
            // argument.
            Beallitasok.GetInstance().LastLogin = (this.userComboBox.SelectedItem as BelsaVia.Felhasznalo).Username;
            if (valasztottRaktar != null)
            {
                Beallitasok.GetInstance().LastRaktar = valasztottRaktar.Nev;
            }
            // Settings are written to file before the dialog closes, so the last user and
            // warehouse are preselected next time.
            Beallitasok.FajlbaMent();
            // The shop is looked up by the key of the selected pair; unboxing throws if no shop is
            // selected.
            felhasznalo.AlapUzlet = Adattar.UzletekAdatai[((KeyValuePair<int, string>)this.alapUzletComboBox.SelectedItem).Key];
            this.User = felhasznalo;
            this.Raktar = valasztottRaktar;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The typed password is MD5-hashed before the check, and a null result is treated
                // as a wrong password.
                BelsaVia.Felhasznalo felhasznalo = JogosultsagKezelo.Bejelentkezes((this.userComboBox.SelectedItem as BelsaVia.Felhasznalo), Titkosit.GetMD5Hash(this.jelszoTextBox.Text));
                if (felhasznalo == null)
                {
                    MainWindow.HibaUzenet("Nem jó jelszót adtál meg.");
                    return;
                }
                if (JogosultsagKezelo.HasRight(felhasznalo, JogosultsagAltalanos.AktivBelephet))
                {
                    // An Azonosito of -1 logs in with no warehouse, skipping the warehouse step.
                    if (felhasznalo.Azonosito == -1)
                    {
                        this.Belepes(felhasznalo, null);
                        return;
                    }
                    this.RaktarakBetoltese(felhasznalo);
                    return;
                }
                MainWindow.HibaUzenet("A kiválasztott profil nem rendelkezik aktiválási joggal!");
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Hiba az adatbázis lekérdezésénél: " + ex.Message);
            }
        }

        private void RaktarakBetoltese(BelsaVia.Felhasznalo felhasznalo)
        {
            // This throw is outside the try below, so it reaches OkButton_Click's catch and is
            // reported there as a database error; the empty-list throw inside the try is reported
            // by this method's own catch.
            if (felhasznalo.RaktarJogok == null)
            {
                throw new ArtException("Ön nem rendelkezik raktárjogosultsággal.");
            }
            try
            {
                List<Raktar> list = new List<Raktar>();
                // Only warehouses whose right flag is true are offered.
                foreach (KeyValuePair<Raktar, bool> keyValuePair in felhasznalo.RaktarJogok)
                {
                    if (keyValuePair.Value)
                    {
                        list.Add(keyValuePair.Key);
                    }
                }
                if (list.Count == 0)
                {
                    throw new ArtException("Ön nem rendelkezik raktárjogosultsággal.");
                }
                // One warehouse and one shop leave nothing to choose, so the login completes at
                // once and the controls show that warehouse read-only.
                if (list.Count == 1)
                {
                    if (this.alapUzletComboBox.Items.Count == 1)
                    {
                        this.Belepes(felhasznalo, list[0]);
                        this.userComboBox.Enabled = false;
                        this.jelszoTextBox.Enabled = false;
                        this.okButton.Enabled = false;
                        this.raktarComboBox.Enabled = true;
                        this.inditButton.Enabled = true;
                        this.Height = 225 + 40;
                        this.raktarLabel.Text = "Raktár:";
                        this.raktarComboBox.Items.Add(list[0].Nev);
                        this.raktarComboBox.SelectedIndex = 0;
                        this.raktarComboBox.Enabled = false;
                        this.User = felhasznalo;
                        this.inditButton.Focus();
                        return;
                    }
                }
                this.userComboBox.Enabled = false;
                this.jelszoTextBox.Enabled = false;
                this.okButton.Enabled = false;
                this.raktarComboBox.Enabled = true;
                this.inditButton.Enabled = true;
                // 225 + 30 = 255 pixels reveals the warehouse, shop and continue rows, which start
                // at y 115, below the designer's 110-pixel client height.
                this.Height = 225 + 30;
                foreach (Raktar raktar in list)
                {
                    this.raktarComboBox.Items.Add(raktar.Nev);
                }
                // A saved default shop is used when FindString finds it, otherwise the first shop;
                // without a saved one, the user's own shop name is searched and a miss leaves
                // index -1.
                if (Beallitasok.GetInstance().alapuzlet != "")
                {
                    this.alapUzletComboBox.SelectedIndex = this.alapUzletComboBox.FindString(Beallitasok.GetInstance().alapuzlet) == -1 ? 0 : this.alapUzletComboBox.FindString(Beallitasok.GetInstance().alapuzlet);
                }
                else
                {
                    this.alapUzletComboBox.SelectedIndex = this.alapUzletComboBox.FindString(felhasznalo.AlapUzlet.uzletnev);
                }
                if (this.raktarComboBox.Items.Count > 0)
                {
                    this.raktarComboBox.SelectedIndex = 0;
                }
                try
                {
                    // FindString matches the first item beginning with the text, so a saved name
                    // North selects North Depot; no match or any exception falls back to the first
                    // warehouse.
                    this.raktarComboBox.SelectedIndex = this.raktarComboBox.FindString(Beallitasok.GetInstance().LastRaktar) == -1 ? 0 : this.raktarComboBox.FindString(Beallitasok.GetInstance().LastRaktar);
                }
                catch
                {
                    this.raktarComboBox.SelectedIndex = 0;
                }
                this.User = felhasznalo;
                this.inditButton.Focus();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Nem sikerült betölteni a raktárakat: " + ex.Message);
            }
        }

        private void InditButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The combo holds only names, so the name is matched against each warehouse from
                // Adattar.GetRaktarak to recover the Raktar object; the first match logs in.
                string text = this.raktarComboBox.SelectedItem.ToString();
                foreach (Raktar raktar in Adattar.GetRaktarak(false))
                {
                    if (raktar.Nev == text)
                    {
                        this.Belepes(this.User, raktar);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Nem sikerült betölteni a raktárat: " + ex.Message);
            }
            // Reached when no warehouse name matches or after an error message; the exception
            // leaves this handler.
            throw new ArtException("Nem sikerült betölteni a raktárat");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only user, password and OK fit the initial client area, and OK is the accept button, so
        /// Enter submits the password.
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new Button();
            this.nevLabel = new Label();
            this.jelszoLabel = new Label();
            this.jelszoTextBox = new TextBox();
            this.raktarLabel = new Label();
            this.raktarComboBox = new ComboBox();
            this.inditButton = new Button();
            this.userComboBox = new ComboBox();
            this.alapUzletComboBox = new ComboBox();
            this.alapUzletLabel = new Label();
            this.SuspendLayout();
            this.okButton.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.okButton.Location = new Point(108, 72);
            this.okButton.Name = "bokay";
            this.okButton.Size = new Size(132, 30);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "Rendben";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.OkButton_Click);
            this.nevLabel.AutoSize = true;
            this.nevLabel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.nevLabel.Location = new Point(23, 21);
            this.nevLabel.Name = "nevlabel";
            this.nevLabel.Size = new Size(67, 16);
            this.nevLabel.TabIndex = 1;
            this.nevLabel.Text = "Felhasználó";
            this.jelszoLabel.AutoSize = true;
            this.jelszoLabel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.jelszoLabel.Location = new Point(23, 51);
            this.jelszoLabel.Name = "jelszolabel";
            this.jelszoLabel.Size = new Size(47, 16);
            this.jelszoLabel.TabIndex = 2;
            this.jelszoLabel.Text = "Jelszó";
            this.jelszoTextBox.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.jelszoTextBox.Location = new Point(109, 45);
            this.jelszoTextBox.Name = "jelsotextbox";
            this.jelszoTextBox.PasswordChar = '*';
            this.jelszoTextBox.Size = new Size(181, 26);
            this.jelszoTextBox.TabIndex = 4;
            this.raktarLabel.AutoSize = true;
            this.raktarLabel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.raktarLabel.Location = new Point(23, 121);
            this.raktarLabel.Name = "raktarlabel";
            this.raktarLabel.Size = new Size(48, 16);
            this.raktarLabel.TabIndex = 5;
            this.raktarLabel.Text = "Raktár";
            this.raktarComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.raktarComboBox.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.raktarComboBox.FormattingEnabled = true;
            this.raktarComboBox.Location = new Point(109, 115);
            this.raktarComboBox.Name = "raktarcombobox";
            this.raktarComboBox.Size = new Size(182, 28);
            this.raktarComboBox.TabIndex = 6;
            this.inditButton.BackColor = Color.DarkSeaGreen;
            this.inditButton.Location = new Point(108, 174);
            this.inditButton.Name = "indit_button";
            this.inditButton.Size = new Size(132, 30);
            this.inditButton.TabIndex = 7;
            this.inditButton.Text = "Folytatás";
            this.inditButton.UseVisualStyleBackColor = false;
            this.inditButton.Click += new EventHandler(this.InditButton_Click);
            this.userComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.userComboBox.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.userComboBox.FormattingEnabled = true;
            this.userComboBox.Location = new Point(109, 15);
            this.userComboBox.Name = "aluser";
            this.userComboBox.Size = new Size(181, 28);
            this.userComboBox.TabIndex = 8;
            this.alapUzletComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.alapUzletComboBox.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.alapUzletComboBox.FormattingEnabled = true;
            this.alapUzletComboBox.Location = new Point(109, 145);
            this.alapUzletComboBox.Name = "alapomborveveszam";
            this.alapUzletComboBox.Size = new Size(182, 28);
            this.alapUzletComboBox.TabIndex = 10;
            this.alapUzletLabel.AutoSize = true;
            this.alapUzletLabel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.alapUzletLabel.Location = new Point(23, 151);
            this.alapUzletLabel.Name = "alapomborveveszam_label";
            this.alapUzletLabel.Size = new Size(38, 16);
            this.alapUzletLabel.TabIndex = 9;
            this.alapUzletLabel.Text = "Üzlet";
            base.AcceptButton = this.okButton;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(322, 110);
            base.Controls.Add(this.alapUzletComboBox);
            base.Controls.Add(this.alapUzletLabel);
            base.Controls.Add(this.userComboBox);
            base.Controls.Add(this.inditButton);
            base.Controls.Add(this.raktarComboBox);
            base.Controls.Add(this.raktarLabel);
            base.Controls.Add(this.jelszoTextBox);
            base.Controls.Add(this.jelszoLabel);
            base.Controls.Add(this.nevLabel);
            base.Controls.Add(this.okButton);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "WebshopHozzaferes";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Rendben";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
