using System.Windows.Forms;

namespace BelsaVia.Ablakok.Beallitas
{
    partial class termekDGWOszlopai
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgwOszlopok;
        private System.Windows.Forms.CheckedListBox cklbOszlopok;
        private System.Windows.Forms.Button btnSave;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.dgwOszlopok = new System.Windows.Forms.DataGridView();
            this.cklbOszlopok = new System.Windows.Forms.CheckedListBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.cklbSzamlaTetelek = new System.Windows.Forms.CheckedListBox();
            this.dgwSzamlaTetelek = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxElsodleges = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxMasodlagos = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnPipakatTorol = new System.Windows.Forms.Button();
            this.btnPipakatTorolSzamlatetel = new System.Windows.Forms.Button();
            this.gpArkategoria = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.rbNetto = new System.Windows.Forms.RadioButton();
            this.rbBrutto = new System.Windows.Forms.RadioButton();
            this.ckbTermekdijjalSzamoljon = new System.Windows.Forms.CheckBox();
            this._btnSaveMindenkinek = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgwOszlopok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwSzamlaTetelek)).BeginInit();
            this.gpArkategoria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgwOszlopok
            // 
            this.dgwOszlopok.AllowUserToAddRows = false;
            this.dgwOszlopok.AllowUserToDeleteRows = false;
            this.dgwOszlopok.AllowUserToOrderColumns = true;
            this.dgwOszlopok.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgwOszlopok.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwOszlopok.Location = new System.Drawing.Point(13, 172);
            this.dgwOszlopok.Name = "dgwOszlopok";
            this.dgwOszlopok.Size = new System.Drawing.Size(1261, 69);
            this.dgwOszlopok.TabIndex = 0;
            // 
            // cklbOszlopok
            // 
            this.cklbOszlopok.CheckOnClick = true;
            this.cklbOszlopok.ColumnWidth = 160;
            this.cklbOszlopok.FormattingEnabled = true;
            this.cklbOszlopok.Location = new System.Drawing.Point(12, 12);
            this.cklbOszlopok.MultiColumn = true;
            this.cklbOszlopok.Name = "cklbOszlopok";
            this.cklbOszlopok.Size = new System.Drawing.Size(795, 154);
            this.cklbOszlopok.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnSave.Location = new System.Drawing.Point(801, 520);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(99, 43);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Mentés";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cklbSzamlaTetelek
            // 
            this.cklbSzamlaTetelek.CheckOnClick = true;
            this.cklbSzamlaTetelek.ColumnWidth = 160;
            this.cklbSzamlaTetelek.FormattingEnabled = true;
            this.cklbSzamlaTetelek.Location = new System.Drawing.Point(13, 272);
            this.cklbSzamlaTetelek.MultiColumn = true;
            this.cklbSzamlaTetelek.Name = "cklbSzamlaTetelek";
            this.cklbSzamlaTetelek.Size = new System.Drawing.Size(795, 169);
            this.cklbSzamlaTetelek.TabIndex = 3;
            // 
            // dgwSzamlaTetelek
            // 
            this.dgwSzamlaTetelek.AllowUserToAddRows = false;
            this.dgwSzamlaTetelek.AllowUserToDeleteRows = false;
            this.dgwSzamlaTetelek.AllowUserToOrderColumns = true;
            this.dgwSzamlaTetelek.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgwSzamlaTetelek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwSzamlaTetelek.Location = new System.Drawing.Point(17, 447);
            this.dgwSzamlaTetelek.Name = "dgwSzamlaTetelek";
            this.dgwSzamlaTetelek.Size = new System.Drawing.Size(1261, 69);
            this.dgwSzamlaTetelek.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 256);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(369, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "A számlához hozzáadott tételek megjelenése, szélessége és oszlopsorrendje:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 526);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(136, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Termékek sorbarendezése:";
            // 
            // cbxElsodleges
            // 
            this.cbxElsodleges.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxElsodleges.FormattingEnabled = true;
            this.cbxElsodleges.Location = new System.Drawing.Point(156, 522);
            this.cbxElsodleges.Name = "cbxElsodleges";
            this.cbxElsodleges.Size = new System.Drawing.Size(121, 21);
            this.cbxElsodleges.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(283, 526);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "majd";
            // 
            // cbxMasodlagos
            // 
            this.cbxMasodlagos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMasodlagos.FormattingEnabled = true;
            this.cbxMasodlagos.Location = new System.Drawing.Point(318, 522);
            this.cbxMasodlagos.Name = "cbxMasodlagos";
            this.cbxMasodlagos.Size = new System.Drawing.Size(121, 21);
            this.cbxMasodlagos.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(445, 525);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "szerint.";
            // 
            // btnPipakatTorol
            // 
            this.btnPipakatTorol.Location = new System.Drawing.Point(894, 128);
            this.btnPipakatTorol.Name = "btnPipakatTorol";
            this.btnPipakatTorol.Size = new System.Drawing.Size(75, 23);
            this.btnPipakatTorol.TabIndex = 11;
            this.btnPipakatTorol.Text = "Pipákat töröl";
            this.btnPipakatTorol.UseVisualStyleBackColor = true;
            this.btnPipakatTorol.Click += new System.EventHandler(this.btnPipakatTorol_Click);
            // 
            // btnPipakatTorolSzamlatetel
            // 
            this.btnPipakatTorolSzamlatetel.Location = new System.Drawing.Point(890, 272);
            this.btnPipakatTorolSzamlatetel.Name = "btnPipakatTorolSzamlatetel";
            this.btnPipakatTorolSzamlatetel.Size = new System.Drawing.Size(75, 23);
            this.btnPipakatTorolSzamlatetel.TabIndex = 12;
            this.btnPipakatTorolSzamlatetel.Text = "Pipákat töröl";
            this.btnPipakatTorolSzamlatetel.UseVisualStyleBackColor = true;
            this.btnPipakatTorolSzamlatetel.Click += new System.EventHandler(this.btnPipakatTorolSzamlatetel_Click);
            // 
            // gpArkategoria
            // 
            this.gpArkategoria.Controls.Add(this.label5);
            this.gpArkategoria.Controls.Add(this.numericUpDown1);
            this.gpArkategoria.Controls.Add(this.rbNetto);
            this.gpArkategoria.Controls.Add(this.rbBrutto);
            this.gpArkategoria.Location = new System.Drawing.Point(813, 12);
            this.gpArkategoria.Name = "gpArkategoria";
            this.gpArkategoria.Size = new System.Drawing.Size(156, 95);
            this.gpArkategoria.TabIndex = 13;
            this.gpArkategoria.TabStop = false;
            this.gpArkategoria.Text = "Árkategóriák";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(145, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Megjelenő kategóriák száma:";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(10, 58);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(53, 20);
            this.numericUpDown1.TabIndex = 14;
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // rbNetto
            // 
            this.rbNetto.AutoSize = true;
            this.rbNetto.Location = new System.Drawing.Point(12, 19);
            this.rbNetto.Name = "rbNetto";
            this.rbNetto.Size = new System.Drawing.Size(51, 17);
            this.rbNetto.TabIndex = 1;
            this.rbNetto.TabStop = true;
            this.rbNetto.Text = "Nettó";
            this.rbNetto.UseVisualStyleBackColor = true;
            // 
            // rbBrutto
            // 
            this.rbBrutto.AutoSize = true;
            this.rbBrutto.Location = new System.Drawing.Point(69, 19);
            this.rbBrutto.Name = "rbBrutto";
            this.rbBrutto.Size = new System.Drawing.Size(53, 17);
            this.rbBrutto.TabIndex = 0;
            this.rbBrutto.TabStop = true;
            this.rbBrutto.Text = "Bruttó";
            this.rbBrutto.UseVisualStyleBackColor = true;
            // 
            // ckbTermekdijjalSzamoljon
            // 
            this.ckbTermekdijjalSzamoljon.AutoSize = true;
            this.ckbTermekdijjalSzamoljon.Location = new System.Drawing.Point(549, 524);
            this.ckbTermekdijjalSzamoljon.Name = "ckbTermekdijjalSzamoljon";
            this.ckbTermekdijjalSzamoljon.Size = new System.Drawing.Size(224, 17);
            this.ckbTermekdijjalSzamoljon.TabIndex = 14;
            this.ckbTermekdijjalSzamoljon.Text = "Számla készítéskor termékdíjjal számoljon";
            this.ckbTermekdijjalSzamoljon.UseVisualStyleBackColor = true;
            // 
            // _btnSaveMindenkinek
            // 
            this._btnSaveMindenkinek.BackColor = System.Drawing.Color.DarkSalmon;
            this._btnSaveMindenkinek.Location = new System.Drawing.Point(1011, 522);
            this._btnSaveMindenkinek.Name = "_btnSaveMindenkinek";
            this._btnSaveMindenkinek.Size = new System.Drawing.Size(99, 43);
            this._btnSaveMindenkinek.TabIndex = 2;
            this._btnSaveMindenkinek.Text = "Mentés minden felhasználóhoz";
            this._btnSaveMindenkinek.UseVisualStyleBackColor = false;
            this._btnSaveMindenkinek.Click += new System.EventHandler(this._btnSaveMindenkinek_Click);
            // 
            // termekDGWOszlopai
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1285, 696);
            this.Controls.Add(this.ckbTermekdijjalSzamoljon);
            this.Controls.Add(this.gpArkategoria);
            this.Controls.Add(this.btnPipakatTorolSzamlatetel);
            this.Controls.Add(this.btnPipakatTorol);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbxMasodlagos);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbxElsodleges);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgwSzamlaTetelek);
            this.Controls.Add(this.cklbSzamlaTetelek);
            this.Controls.Add(this._btnSaveMindenkinek);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cklbOszlopok);
            this.Controls.Add(this.dgwOszlopok);
            this.Name = "termekDGWOszlopai";
            this.Text = "Termékek táblázat oszlopainak beállítása";
            ((System.ComponentModel.ISupportInitialize)(this.dgwOszlopok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwSzamlaTetelek)).EndInit();
            this.gpArkategoria.ResumeLayout(false);
            this.gpArkategoria.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private CheckedListBox cklbSzamlaTetelek;
        private DataGridView dgwSzamlaTetelek;
        private Label label1;
        private Label label2;
        private ComboBox cbxElsodleges;
        private Label label3;
        private ComboBox cbxMasodlagos;
        private Label label4;
        private Button btnPipakatTorol;
        private Button btnPipakatTorolSzamlatetel;
        private GroupBox gpArkategoria;
        private RadioButton rbNetto;
        private RadioButton rbBrutto;
        private Label label5;
        private NumericUpDown numericUpDown1;
        private CheckBox ckbTermekdijjalSzamoljon;
        private Button _btnSaveMindenkinek;
    }
}
