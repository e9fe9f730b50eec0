namespace BelsaVia.Ablakok.EgyebMuveletek
{
    partial class LeltariKorrekcio1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnExport = new System.Windows.Forms.Button();
            this._panelTop = new System.Windows.Forms.Panel();
            this._adatgyujto = new System.Windows.Forms.Button();
            this._btnBovites = new System.Windows.Forms.Button();
            this._csakkijeloltet = new System.Windows.Forms.CheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this._nullazas = new System.Windows.Forms.Button();
            this._autosave = new System.Windows.Forms.CheckBox();
            this._csakkorrekciozando = new System.Windows.Forms.CheckBox();
            this._csakertekek = new System.Windows.Forms.CheckBox();
            this._btnkereses = new System.Windows.Forms.Button();
            this.lblGyorskereso = new System.Windows.Forms.Label();
            this.txtKereso = new System.Windows.Forms.TextBox();
            this.cbxRendezes = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btnKeszletKorrekcio = new System.Windows.Forms.Button();
            this.btnKiegyenlites = new System.Windows.Forms.Button();
            this.btnMentes = new System.Windows.Forms.Button();
            this._btnLeltar = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._cblRaktarak = new System.Windows.Forms.CheckedListBox();
            this._cbRaktarSelect = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this._panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = cellStyle;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 210);
            this.dataGridView1.Name = "dataGridView1";
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1287, 315);
            this.dataGridView1.TabIndex = 4;
            this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyUp);
            this.dataGridView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseClick);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(1188, 10);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(87, 23);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // _panelTop
            // 
            this._panelTop.Controls.Add(this._cbRaktarSelect);
            this._panelTop.Controls.Add(this._cblRaktarak);
            this._panelTop.Controls.Add(this._adatgyujto);
            this._panelTop.Controls.Add(this._btnBovites);
            this._panelTop.Controls.Add(this._csakkijeloltet);
            this._panelTop.Controls.Add(this.button2);
            this._panelTop.Controls.Add(this._nullazas);
            this._panelTop.Controls.Add(this._autosave);
            this._panelTop.Controls.Add(this._csakkorrekciozando);
            this._panelTop.Controls.Add(this._csakertekek);
            this._panelTop.Controls.Add(this._btnkereses);
            this._panelTop.Controls.Add(this.lblGyorskereso);
            this._panelTop.Controls.Add(this.txtKereso);
            this._panelTop.Controls.Add(this.cbxRendezes);
            this._panelTop.Controls.Add(this.button1);
            this._panelTop.Controls.Add(this.btnKeszletKorrekcio);
            this._panelTop.Controls.Add(this.btnKiegyenlites);
            this._panelTop.Controls.Add(this.btnMentes);
            this._panelTop.Controls.Add(this.btnExport);
            this._panelTop.Controls.Add(this._btnLeltar);
            this._panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelTop.Location = new System.Drawing.Point(0, 0);
            this._panelTop.Name = "_panelTop";
            this._panelTop.Size = new System.Drawing.Size(1287, 210);
            this._panelTop.TabIndex = 3;
            // 
            // _adatgyujto
            // 
            this._adatgyujto.Location = new System.Drawing.Point(562, 90);
            this._adatgyujto.Name = "_adatgyujto";
            this._adatgyujto.Size = new System.Drawing.Size(131, 23);
            this._adatgyujto.TabIndex = 28;
            this._adatgyujto.Text = "Beolvasás adatgyűjrőről";
            this._adatgyujto.UseVisualStyleBackColor = true;
            this._adatgyujto.Visible = false;
            this._adatgyujto.Click += new System.EventHandler(this._adatgyujto_Click);
            // 
            // _btnBovites
            // 
            this._btnBovites.Location = new System.Drawing.Point(12, 10);
            this._btnBovites.Name = "_btnBovites";
            this._btnBovites.Size = new System.Drawing.Size(85, 46);
            this._btnBovites.TabIndex = 27;
            this._btnBovites.Text = "Bővített lehetőségek...";
            this._btnBovites.UseVisualStyleBackColor = true;
            this._btnBovites.Click += new System.EventHandler(this._btnBovites_Click);
            // 
            // _csakkijeloltet
            // 
            this._csakkijeloltet.Location = new System.Drawing.Point(931, 4);
            this._csakkijeloltet.Name = "_csakkijeloltet";
            this._csakkijeloltet.Size = new System.Drawing.Size(131, 15);
            this._csakkijeloltet.TabIndex = 25;
            this._csakkijeloltet.Text = "Csak a kiválasztottak";
            this._csakkijeloltet.UseVisualStyleBackColor = true;
            this._csakkijeloltet.CheckedChanged += new System.EventHandler(this._kivalasztas_CheckedChanged);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(1188, 33);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(87, 23);
            this.button2.TabIndex = 24;
            this.button2.Text = "Előnézet";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // _nullazas
            // 
            this._nullazas.Location = new System.Drawing.Point(562, 63);
            this._nullazas.Name = "_nullazas";
            this._nullazas.Size = new System.Drawing.Size(131, 23);
            this._nullazas.TabIndex = 23;
            this._nullazas.Text = "Üres értékek nullázása";
            this._nullazas.UseVisualStyleBackColor = true;
            this._nullazas.Click += new System.EventHandler(this._nullazas_Click);
            // 
            // _autosave
            // 
            this._autosave.Checked = true;
            this._autosave.CheckState = System.Windows.Forms.CheckState.Checked;
            this._autosave.Location = new System.Drawing.Point(699, 35);
            this._autosave.Name = "_autosave";
            this._autosave.Size = new System.Drawing.Size(182, 21);
            this._autosave.TabIndex = 22;
            this._autosave.Text = "Automatikus mentés beíráskor";
            this._autosave.UseVisualStyleBackColor = true;
            // 
            // _csakkorrekciozando
            // 
            this._csakkorrekciozando.AutoSize = true;
            this._csakkorrekciozando.Location = new System.Drawing.Point(364, 93);
            this._csakkorrekciozando.Name = "_csakkorrekciozando";
            this._csakkorrekciozando.Size = new System.Drawing.Size(157, 17);
            this._csakkorrekciozando.TabIndex = 21;
            this._csakkorrekciozando.Text = "Csak leltározandó termékek";
            this._csakkorrekciozando.UseVisualStyleBackColor = true;
            // 
            // _csakertekek
            // 
            this._csakertekek.Location = new System.Drawing.Point(364, 67);
            this._csakertekek.Name = "_csakertekek";
            this._csakertekek.Size = new System.Drawing.Size(156, 22);
            this._csakertekek.TabIndex = 20;
            this._csakertekek.Text = "Csak ha van beírt érték";
            this._csakertekek.UseVisualStyleBackColor = true;
            // 
            // _btnkereses
            // 
            this._btnkereses.Enabled = false;
            this._btnkereses.Location = new System.Drawing.Point(297, 35);
            this._btnkereses.Name = "_btnkereses";
            this._btnkereses.Size = new System.Drawing.Size(63, 22);
            this._btnkereses.TabIndex = 19;
            this._btnkereses.Text = "Keresés";
            this._btnkereses.UseVisualStyleBackColor = true;
            this._btnkereses.Click += new System.EventHandler(this.button2_Click);
            // 
            // lblGyorskereso
            // 
            this.lblGyorskereso.AutoSize = true;
            this.lblGyorskereso.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGyorskereso.ForeColor = System.Drawing.Color.Blue;
            this.lblGyorskereso.Location = new System.Drawing.Point(123, 20);
            this.lblGyorskereso.Name = "lblGyorskereso";
            this.lblGyorskereso.Size = new System.Drawing.Size(66, 13);
            this.lblGyorskereso.TabIndex = 18;
            this.lblGyorskereso.Text = "Gyorskereső";
            this.lblGyorskereso.Click += new System.EventHandler(this.lblGyorskereso_Click);
            // 
            // txtKereso
            // 
            this.txtKereso.Location = new System.Drawing.Point(126, 36);
            this.txtKereso.Name = "txtKereso";
            this.txtKereso.Size = new System.Drawing.Size(171, 20);
            this.txtKereso.TabIndex = 17;
            this.txtKereso.TextChanged += new System.EventHandler(this.txtKereso_TextChanged);
            this.txtKereso.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKereso_KeyDown);
            // 
            // cbxRendezes
            // 
            this.cbxRendezes.DisplayMember = "Cikkszámra rendezés";
            this.cbxRendezes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRendezes.FormattingEnabled = true;
            this.cbxRendezes.Items.AddRange(new object[] {
            "Cikkszámra rendezés",
            "Megnevezésre rendezés"});
            this.cbxRendezes.Location = new System.Drawing.Point(126, 67);
            this.cbxRendezes.Name = "cbxRendezes";
            this.cbxRendezes.Size = new System.Drawing.Size(232, 21);
            this.cbxRendezes.TabIndex = 16;
            this.cbxRendezes.ValueMember = "Cikkszámra rendezés";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(562, 7);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(131, 23);
            this.button1.TabIndex = 15;
            this.button1.Text = "Beírt állapot törlése";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnKeszletKorrekcio
            // 
            this.btnKeszletKorrekcio.Location = new System.Drawing.Point(1063, 9);
            this.btnKeszletKorrekcio.Name = "btnKeszletKorrekcio";
            this.btnKeszletKorrekcio.Size = new System.Drawing.Size(104, 48);
            this.btnKeszletKorrekcio.TabIndex = 14;
            this.btnKeszletKorrekcio.Text = "Készlet frissítése leltár alapján";
            this.btnKeszletKorrekcio.UseVisualStyleBackColor = true;
            this.btnKeszletKorrekcio.Click += new System.EventHandler(this.btnKeszletKorrekcio_Click);
            // 
            // btnKiegyenlites
            // 
            this.btnKiegyenlites.BackColor = System.Drawing.Color.Gold;
            this.btnKiegyenlites.Location = new System.Drawing.Point(928, 20);
            this.btnKiegyenlites.Name = "btnKiegyenlites";
            this.btnKiegyenlites.Size = new System.Drawing.Size(129, 36);
            this.btnKiegyenlites.TabIndex = 13;
            this.btnKiegyenlites.Text = "Korrekció végleges lezárása";
            this.btnKiegyenlites.UseVisualStyleBackColor = false;
            this.btnKiegyenlites.Click += new System.EventHandler(this.BtnKiegyenlitesClick);
            // 
            // btnMentes
            // 
            this.btnMentes.Location = new System.Drawing.Point(562, 33);
            this.btnMentes.Name = "btnMentes";
            this.btnMentes.Size = new System.Drawing.Size(131, 23);
            this.btnMentes.TabIndex = 12;
            this.btnMentes.Text = "Beírt állapot mentése";
            this.btnMentes.UseVisualStyleBackColor = true;
            this.btnMentes.Click += new System.EventHandler(this.BtnMentesClick);
            // 
            // _btnLeltar
            // 
            this._btnLeltar.BackColor = System.Drawing.Color.DarkSeaGreen;
            this._btnLeltar.Location = new System.Drawing.Point(364, 8);
            this._btnLeltar.Name = "_btnLeltar";
            this._btnLeltar.Size = new System.Drawing.Size(87, 49);
            this._btnLeltar.TabIndex = 2;
            this._btnLeltar.Text = "Leltár";
            this._btnLeltar.UseVisualStyleBackColor = false;
            this._btnLeltar.Click += new System.EventHandler(this._btnLeltar_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Raktár";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Készlet";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 200;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Nettó érték";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 150;
            // 
            // _cblRaktarak
            // 
            this._cblRaktarak.FormattingEnabled = true;
            this._cblRaktarak.Location = new System.Drawing.Point(126, 94);
            this._cblRaktarak.Name = "_cblRaktarak";
            this._cblRaktarak.Size = new System.Drawing.Size(232, 109);
            this._cblRaktarak.TabIndex = 29;
            // 
            // _cbRaktarSelect
            // 
            this._cbRaktarSelect.AutoSize = true;
            this._cbRaktarSelect.Checked = true;
            this._cbRaktarSelect.CheckState = System.Windows.Forms.CheckState.Checked;
            this._cbRaktarSelect.Location = new System.Drawing.Point(12, 96);
            this._cbRaktarSelect.Name = "_cbRaktarSelect";
            this._cbRaktarSelect.Size = new System.Drawing.Size(87, 17);
            this._cbRaktarSelect.TabIndex = 30;
            this._cbRaktarSelect.Text = "Mindet kijelöl";
            this._cbRaktarSelect.UseVisualStyleBackColor = true;
            this._cbRaktarSelect.CheckedChanged += new System.EventHandler(this._cbRaktarSelect_CheckedChanged);
            // 
            // LeltariKorrekcio1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1287, 525);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this._panelTop);
            this.Name = "LeltariKorrekcio1";
            this.Text = "Leltári korrekció";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this._panelTop.ResumeLayout(false);
            this._panelTop.PerformLayout();
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        protected System.Windows.Forms.Panel _panelTop;
        protected System.Windows.Forms.Button _btnLeltar;
        protected System.Windows.Forms.Button btnKiegyenlites;
        protected System.Windows.Forms.Button btnMentes;
        private System.Windows.Forms.Button btnKeszletKorrekcio;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox cbxRendezes;
        private System.Windows.Forms.Button _btnkereses;
        private System.Windows.Forms.Label lblGyorskereso;
        private System.Windows.Forms.TextBox txtKereso;
        private System.Windows.Forms.CheckBox _csakertekek;
        private System.Windows.Forms.CheckBox _autosave;
        private System.Windows.Forms.Button _nullazas;
        public System.Windows.Forms.CheckBox _csakkorrekciozando;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox _csakkijeloltet;
        private System.Windows.Forms.Button _btnBovites;
        private System.Windows.Forms.Button _adatgyujto;
        private System.Windows.Forms.CheckedListBox _cblRaktarak;
        private System.Windows.Forms.CheckBox _cbRaktarSelect;
    }
}
