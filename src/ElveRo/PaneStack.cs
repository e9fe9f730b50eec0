/*
 * Dialog that builds a Szolgaltatas from typed fields and three lists loaded from Adattar, stores
 * it and closes with OK. The constructor loads VAT rates, discount categories and units once into
 * readonly lists and fills the combos with rates as Mertek values, categories as names and units
 * as objects. On click the handler checks the required fields, maps the combo selections back to
 * list entries and saves. Callers read the result from bht after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia;
using Alaposztalyok = BelsaVia.Alaposztalyok;

namespace ElveRo
{
    internal class PaneStack : Form
    {
        public PaneStack()
        {
            this.InitializeComponent();
            // The lists are kept so that combo text can be mapped back to objects on save.
            this.afakulcsok = Adattar.eqe();
            this.kedvezmenyKategoriak = Adattar.eqh();
            this.mennyisegiEgysegek = Adattar.eqj();
            using (List<Alaposztalyok.Afakulcs>.Enumerator enumerator = this.afakulcsok.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Alaposztalyok.Afakulcs afakulcs = enumerator.Current;
                    this.afaComboBox.Items.Add(afakulcs.Mertek);
                }
            }
            using (List<Alaposztalyok.KedvezmenyKategoria>.Enumerator enumerator2 = this.kedvezmenyKategoriak.GetEnumerator())
            {
                while (enumerator2.MoveNext())
                {
                    Alaposztalyok.KedvezmenyKategoria kedvezmenyKategoria = enumerator2.Current;
                    this.kedvezmenyComboBox.Items.Add(kedvezmenyKategoria.ChangeDatabase);
                }
            }
            using (List<Alaposztalyok.MennyisegiEgyseg>.Enumerator enumerator3 = this.mennyisegiEgysegek.GetEnumerator())
            {
                while (enumerator3.MoveNext())
                {
                    Alaposztalyok.MennyisegiEgyseg mennyisegiEgyseg = enumerator3.Current;
                    this.mennyisegiEgysegComboBox.Items.Add(mennyisegiEgyseg);
                }
            }
            this.megnevezesTextBox.Select();
        }

        /// <summary>
        /// Each edit passes the discount text through MainWindow.EditForm and writes the result
        /// back; if that changes the text, this handler runs again with the new value.
        /// </summary>
        private void kedvezmenyTextBox_TextChanged(object sender, EventArgs e)
        {
            this.kedvezmenyTextBox.Text = MainWindow.EditForm(this.kedvezmenyTextBox.Text);
        }

        private void rogzitesButton_Click(object sender, EventArgs e)
        {
            // Required are a VAT rate, a discount category, a unit, discount text and Bővebben
            // text; name and Azonosító may be empty. Any gap gives one generic message and keeps
            // the dialog open.
            if (this.afaComboBox.SelectedIndex != -1 && this.kedvezmenyComboBox.SelectedIndex != -1 && this.kedvezmenyTextBox.Text != "" && this.bovebbenTextBox.Text != "" && this.mennyisegiEgysegComboBox.SelectedIndex != -1)
            {
                // VAT rate and category are looked up from the combo text, while the unit is the
                // selected object itself.
                Alaposztalyok.Afakulcs afakulcs = this.KivalasztottAfakulcs();
                Alaposztalyok.KedvezmenyKategoria kedvezmenyKategoria = this.KedvezmenyKategoriaKeres(this.kedvezmenyComboBox.Text);
                Alaposztalyok.MennyisegiEgyseg mennyisegiEgyseg = (Alaposztalyok.MennyisegiEgyseg)this.mennyisegiEgysegComboBox.SelectedItem;
                this.bht = new Alaposztalyok.Szolgaltatas(this.azonositoTextBox.Text, null, this.megnevezesTextBox.Text, Convert.ToDouble(this.kedvezmenyTextBox.Text), 0.0, afakulcs, kedvezmenyKategoria, mennyisegiEgyseg, this.bovebbenTextBox.Text);
                // A database error is reported and the dialog stays open with bht cleared, so it
                // never closes with OK after a failed save.
                try
                {
                    Adattar.ChangeDatabase(this.bht, false);
                }
                catch (DatabaseException ex)
                {
                    MainWindow.eya("Adatbázishiba:" + ex.Message);
                    this.bht = null;
                    return;
                }
                base.DialogResult = DialogResult.OK;
                base.Close();
                return;
            }
            MainWindow.eya("Nem megfelelően adtál meg adatot!");
        }

        /// <summary>
        /// Returns the first category whose name equals nev, or null when none does; with duplicate
        /// names the first in list order wins.
        /// </summary>
        private Alaposztalyok.KedvezmenyKategoria KedvezmenyKategoriaKeres(string nev)
        {
            return this.kedvezmenyKategoriak.Find(k => k.ChangeDatabase == nev);
        }

        /// <summary>
        /// Parses the combo text back to a number and returns the first rate with an exactly equal
        /// Mertek, or null. E.g. an item shown as "27" parses to 27.0 and matches a rate of 27.
        /// </summary>
        private Alaposztalyok.Afakulcs KivalasztottAfakulcs()
        {
            double num = Convert.ToDouble(this.afaComboBox.Text);
            using (List<Alaposztalyok.Afakulcs>.Enumerator enumerator = this.afakulcsok.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Alaposztalyok.Afakulcs afakulcs = enumerator.Current;
                    if (num == afakulcs.Mertek)
                    {
                        return afakulcs;
                    }
                }
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rogzitesButton = new Button();
            this.megnevezesTextBox = new TextBox();
            this.megnevezesLabel = new Label();
            this.szazalekLabel = new Label();
            this.kedvezmenyLabel = new Label();
            this.kedvezmenyTextBox = new TextBox();
            this.afaLabel = new Label();
            this.afaComboBox = new ComboBox();
            this.afaKulcsLabel = new Label();
            this.kedvezmenyComboBox = new ComboBox();
            this.kedvezmenySzazalekLabel = new Label();
            this.mennyisegiEgysegComboBox = new ComboBox();
            this.mennyisegiEgysegLabel = new Label();
            this.bovebbenLabel = new Label();
            this.bovebbenTextBox = new TextBox();
            this.azonositoTextBox = new TextBox();
            this.azonositoLabel = new Label();
            base.SuspendLayout();
            this.rogzitesButton.Location = new global::System.Drawing.Point(419, 91);
            this.rogzitesButton.Name = "statuszbutton";
            this.rogzitesButton.Size = new global::System.Drawing.Size(101, 23);
            this.rogzitesButton.TabIndex = 9;
            this.rogzitesButton.Text = "Cikk statikusba rögzítése";
            this.rogzitesButton.UseVisualStyleBackColor = true;
            this.rogzitesButton.Click += this.rogzitesButton_Click;
            this.megnevezesTextBox.Location = new global::System.Drawing.Point(115, 10);
            this.megnevezesTextBox.Name = "TBMegnevezes";
            this.megnevezesTextBox.Size = new global::System.Drawing.Size(129, 20);
            this.megnevezesTextBox.TabIndex = 3;
            this.megnevezesLabel.AutoSize = true;
            this.megnevezesLabel.Location = new global::System.Drawing.Point(16, 13);
            this.megnevezesLabel.Name = "label2";
            this.megnevezesLabel.Size = new global::System.Drawing.Size(68, 13);
            this.megnevezesLabel.TabIndex = 5;
            this.megnevezesLabel.Text = "Megnevezés";
            this.szazalekLabel.AutoSize = true;
            this.szazalekLabel.Location = new global::System.Drawing.Point(504, 41);
            this.szazalekLabel.Name = "label4";
            this.szazalekLabel.Size = new global::System.Drawing.Size(16, 13);
            this.szazalekLabel.TabIndex = 245;
            this.szazalekLabel.Text = "%";
            this.kedvezmenyLabel.AutoSize = true;
            this.kedvezmenyLabel.Location = new global::System.Drawing.Point(256, 41);
            this.kedvezmenyLabel.Name = "label6";
            this.kedvezmenyLabel.Size = new global::System.Drawing.Size(69, 13);
            this.kedvezmenyLabel.TabIndex = 244;
            this.kedvezmenyLabel.Text = "Kedvezmény";
            this.kedvezmenyTextBox.Location = new global::System.Drawing.Point(381, 38);
            this.kedvezmenyTextBox.Name = "TBKedvezmeny";
            this.kedvezmenyTextBox.Size = new global::System.Drawing.Size(117, 20);
            this.kedvezmenyTextBox.TabIndex = 6;
            this.kedvezmenyTextBox.TextChanged += this.kedvezmenyTextBox_TextChanged;
            this.afaLabel.AutoSize = true;
            this.afaLabel.Location = new global::System.Drawing.Point(233, 67);
            this.afaLabel.Name = "label8";
            this.afaLabel.Size = new global::System.Drawing.Size(15, 13);
            this.afaLabel.TabIndex = 253;
            this.afaLabel.Text = "Áfa";
            this.afaComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.afaComboBox.FormattingEnabled = true;
            this.afaComboBox.Location = new global::System.Drawing.Point(115, 64);
            this.afaComboBox.Name = "AFA";
            this.afaComboBox.Size = new global::System.Drawing.Size(112, 21);
            this.afaComboBox.TabIndex = 4;
            this.afaKulcsLabel.AutoSize = true;
            this.afaKulcsLabel.Location = new global::System.Drawing.Point(16, 67);
            this.afaKulcsLabel.Name = "label15";
            this.afaKulcsLabel.Size = new global::System.Drawing.Size(67, 13);
            this.afaKulcsLabel.TabIndex = 252;
            this.afaKulcsLabel.Text = "ÁFA kulcs %";
            this.kedvezmenyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.kedvezmenyComboBox.FormattingEnabled = true;
            this.kedvezmenyComboBox.Location = new global::System.Drawing.Point(381, 10);
            this.kedvezmenyComboBox.Name = "Kedvezmeny";
            this.kedvezmenyComboBox.Size = new global::System.Drawing.Size(139, 21);
            this.kedvezmenyComboBox.Sorted = true;
            this.kedvezmenyComboBox.TabIndex = 5;
            this.kedvezmenySzazalekLabel.AutoSize = true;
            this.kedvezmenySzazalekLabel.Location = new global::System.Drawing.Point(256, 13);
            this.kedvezmenySzazalekLabel.Name = "label5";
            this.kedvezmenySzazalekLabel.Size = new global::System.Drawing.Size(72, 13);
            this.kedvezmenySzazalekLabel.TabIndex = 255;
            this.kedvezmenySzazalekLabel.Text = "Kedvezmény %";
            this.mennyisegiEgysegComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mennyisegiEgysegComboBox.FormattingEnabled = true;
            this.mennyisegiEgysegComboBox.Location = new global::System.Drawing.Point(381, 64);
            this.mennyisegiEgysegComboBox.Name = "MennyisegiEgyseg";
            this.mennyisegiEgysegComboBox.Size = new global::System.Drawing.Size(139, 21);
            this.mennyisegiEgysegComboBox.TabIndex = 7;
            this.mennyisegiEgysegLabel.AutoSize = true;
            this.mennyisegiEgysegLabel.Location = new global::System.Drawing.Point(256, 67);
            this.mennyisegiEgysegLabel.Name = "label4";
            this.mennyisegiEgysegLabel.Size = new global::System.Drawing.Size(104, 13);
            this.mennyisegiEgysegLabel.TabIndex = 257;
            this.mennyisegiEgysegLabel.Text = "Mennyiségi egység";
            this.bovebbenLabel.AutoSize = true;
            this.bovebbenLabel.Location = new global::System.Drawing.Point(16, 92);
            this.bovebbenLabel.Name = "label1";
            this.bovebbenLabel.Size = new global::System.Drawing.Size(57, 13);
            this.bovebbenLabel.TabIndex = 258;
            this.bovebbenLabel.Text = "Bővebben";
            this.bovebbenTextBox.Location = new global::System.Drawing.Point(115, 92);
            this.bovebbenTextBox.Name = "TBBovebbenFront";
            this.bovebbenTextBox.Size = new global::System.Drawing.Size(129, 20);
            this.bovebbenTextBox.TabIndex = 8;
            this.azonositoTextBox.Location = new global::System.Drawing.Point(115, 36);
            this.azonositoTextBox.Name = "TBAzonosito";
            this.azonositoTextBox.Size = new global::System.Drawing.Size(129, 20);
            this.azonositoTextBox.TabIndex = 259;
            this.azonositoLabel.AutoSize = true;
            this.azonositoLabel.Location = new global::System.Drawing.Point(16, 36);
            this.azonositoLabel.Name = "label3";
            this.azonositoLabel.Size = new global::System.Drawing.Size(52, 13);
            this.azonositoLabel.TabIndex = 260;
            this.azonositoLabel.Text = "Azonosító";
            base.AcceptButton = this.rogzitesButton;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(533, 126);
            base.Controls.Add(this.azonositoTextBox);
            base.Controls.Add(this.azonositoLabel);
            base.Controls.Add(this.bovebbenTextBox);
            base.Controls.Add(this.bovebbenLabel);
            base.Controls.Add(this.mennyisegiEgysegLabel);
            base.Controls.Add(this.mennyisegiEgysegComboBox);
            base.Controls.Add(this.kedvezmenyComboBox);
            base.Controls.Add(this.kedvezmenySzazalekLabel);
            base.Controls.Add(this.afaLabel);
            base.Controls.Add(this.afaComboBox);
            base.Controls.Add(this.afaKulcsLabel);
            base.Controls.Add(this.szazalekLabel);
            base.Controls.Add(this.kedvezmenyLabel);
            base.Controls.Add(this.kedvezmenyTextBox);
            base.Controls.Add(this.megnevezesTextBox);
            base.Controls.Add(this.megnevezesLabel);
            base.Controls.Add(this.rogzitesButton);
            this.Name = "StatikusCikk";
            this.Text = "Szolgáltatás rögzítése statikus törzsbe";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Filled once in the constructor; the combo items are derived from these lists.
        /// </summary>
        private readonly List<Alaposztalyok.Afakulcs> afakulcsok;

        private readonly List<Alaposztalyok.KedvezmenyKategoria> kedvezmenyKategoriak;

        private readonly List<Alaposztalyok.MennyisegiEgyseg> mennyisegiEgysegek;

        /// <summary>
        /// Set to the new service just before saving and cleared when saving fails, so it holds a
        /// value only after the dialog closes with DialogResult.OK.
        /// </summary>
        internal Alaposztalyok.Szolgaltatas bht;

        private global::System.ComponentModel.IContainer components;

        private Button rogzitesButton;

        private TextBox megnevezesTextBox;

        private Label megnevezesLabel;

        private Label szazalekLabel;

        private Label kedvezmenyLabel;

        private TextBox kedvezmenyTextBox;

        private Label afaLabel;

        private ComboBox afaComboBox;

        private Label afaKulcsLabel;

        private ComboBox kedvezmenyComboBox;

        private Label kedvezmenySzazalekLabel;

        private ComboBox mennyisegiEgysegComboBox;

        private Label mennyisegiEgysegLabel;

        private Label bovebbenLabel;

        private TextBox bovebbenTextBox;

        private TextBox azonositoTextBox;

        private Label azonositoLabel;
    }
}
