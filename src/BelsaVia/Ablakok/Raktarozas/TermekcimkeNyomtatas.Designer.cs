namespace BelsaVia.Ablakok.Raktarozas {
    partial class TermekcimkeNyomtatas {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TermekcimkeNyomtatas));
            this.keszletAlapjan = new System.Windows.Forms.CheckBox();
            this.txtCount = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.txtX = new System.Windows.Forms.TextBox();
            this._html = new System.Windows.Forms.TextBox();
            this.txtY = new System.Windows.Forms.TextBox();
            this._nyomtatas = new System.Windows.Forms.Button();
            this._mentes = new System.Windows.Forms.Button();
            this._betoltes = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cBoxPrinters = new System.Windows.Forms.ComboBox();
            this._btnVonalkod = new System.Windows.Forms.Button();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this._dgwTermekek = new System.Windows.Forms.DataGridView();
            this._btnListaTorlese = new System.Windows.Forms.Button();
            this._cikkszam = new BelsaVia.Controls.FocusedTextbox();
            ((System.ComponentModel.ISupportInitialize)(this.txtCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dgwTermekek)).BeginInit();
            this.SuspendLayout();
            // 
            // keszletAlapjan
            // 
            this.keszletAlapjan.AutoSize = true;
            this.keszletAlapjan.Location = new System.Drawing.Point(196, 68);
            this.keszletAlapjan.Name = "keszletAlapjan";
            this.keszletAlapjan.Size = new System.Drawing.Size(97, 17);
            this.keszletAlapjan.TabIndex = 201;
            this.keszletAlapjan.Text = "Készlet alapján";
            this.keszletAlapjan.UseVisualStyleBackColor = true;
            // 
            // txtCount
            // 
            this.txtCount.Location = new System.Drawing.Point(74, 65);
            this.txtCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(100, 20);
            this.txtCount.TabIndex = 200;
            this.txtCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 199;
            this.label3.Text = "Darabszám";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 96);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(66, 13);
            this.label12.TabIndex = 197;
            this.label12.Text = "Gyorskereső";
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.LightSkyBlue;
            this.button3.Location = new System.Drawing.Point(219, 111);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(47, 31);
            this.button3.TabIndex = 195;
            this.button3.Text = "...";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(1120, 12);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(109, 82);
            this.button12.TabIndex = 194;
            this.button12.Text = "Vonalkód generátor";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Visible = false;
            // 
            // txtX
            // 
            this.txtX.Location = new System.Drawing.Point(74, 12);
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(55, 20);
            this.txtX.TabIndex = 186;
            this.txtX.Text = "40";
            this.txtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _html
            // 
            this._html.Location = new System.Drawing.Point(687, 12);
            this._html.Multiline = true;
            this._html.Name = "_html";
            this._html.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this._html.Size = new System.Drawing.Size(427, 366);
            this._html.TabIndex = 185;
            this._html.Text = resources.GetString("_html.Text");
            // 
            // txtY
            // 
            this.txtY.Location = new System.Drawing.Point(154, 12);
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(55, 20);
            this.txtY.TabIndex = 187;
            this.txtY.Text = "30";
            this.txtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _nyomtatas
            // 
            this._nyomtatas.Location = new System.Drawing.Point(1120, 319);
            this._nyomtatas.Name = "_nyomtatas";
            this._nyomtatas.Size = new System.Drawing.Size(115, 59);
            this._nyomtatas.TabIndex = 190;
            this._nyomtatas.Text = "Nyomtatás";
            this._nyomtatas.UseVisualStyleBackColor = true;
            this._nyomtatas.Visible = false;
            // 
            // _mentes
            // 
            this._mentes.Location = new System.Drawing.Point(1120, 195);
            this._mentes.Name = "_mentes";
            this._mentes.Size = new System.Drawing.Size(115, 59);
            this._mentes.TabIndex = 191;
            this._mentes.Text = "Mentés";
            this._mentes.UseVisualStyleBackColor = true;
            this._mentes.Click += new System.EventHandler(this._mentes_Click);
            // 
            // _betoltes
            // 
            this._betoltes.Location = new System.Drawing.Point(1120, 130);
            this._betoltes.Name = "_betoltes";
            this._betoltes.Size = new System.Drawing.Size(115, 59);
            this._betoltes.TabIndex = 192;
            this._betoltes.Text = "Betöltés";
            this._betoltes.UseVisualStyleBackColor = true;
            this._betoltes.Click += new System.EventHandler(this._betoltes_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(8, 379);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 59);
            this.button1.TabIndex = 180;
            this.button1.Text = "Címke nyomtatása";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this._nyomtatas_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 184;
            this.label4.Text = "Méretek";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(215, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 183;
            this.label1.Text = "(mm)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(135, 15);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(14, 13);
            this.label10.TabIndex = 182;
            this.label10.Text = "X";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 41);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 13);
            this.label7.TabIndex = 188;
            this.label7.Text = "Nyomtató";
            // 
            // cBoxPrinters
            // 
            this.cBoxPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxPrinters.FormattingEnabled = true;
            this.cBoxPrinters.Location = new System.Drawing.Point(74, 38);
            this.cBoxPrinters.Name = "cBoxPrinters";
            this.cBoxPrinters.Size = new System.Drawing.Size(243, 21);
            this.cBoxPrinters.TabIndex = 189;
            // 
            // _btnVonalkod
            // 
            this._btnVonalkod.BackgroundImage = global::BelsaVia.Properties.Resources.vonalkod2;
            this._btnVonalkod.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._btnVonalkod.Location = new System.Drawing.Point(272, 91);
            this._btnVonalkod.Name = "_btnVonalkod";
            this._btnVonalkod.Size = new System.Drawing.Size(50, 50);
            this._btnVonalkod.TabIndex = 198;
            this._btnVonalkod.UseVisualStyleBackColor = true;
            this._btnVonalkod.Click += new System.EventHandler(this._btnVonalkod_Click);
            // 
            // webBrowser
            // 
            this.webBrowser.Location = new System.Drawing.Point(1246, 3);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScrollBarsEnabled = false;
            this.webBrowser.Size = new System.Drawing.Size(165, 378);
            this.webBrowser.TabIndex = 193;
            this.webBrowser.Visible = false;
            // 
            // _dgwTermekek
            // 
            this._dgwTermekek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgwTermekek.Location = new System.Drawing.Point(10, 148);
            this._dgwTermekek.Name = "_dgwTermekek";
            this._dgwTermekek.Size = new System.Drawing.Size(671, 225);
            this._dgwTermekek.TabIndex = 202;
            // 
            // _btnListaTorlese
            // 
            this._btnListaTorlese.Location = new System.Drawing.Point(284, 379);
            this._btnListaTorlese.Name = "_btnListaTorlese";
            this._btnListaTorlese.Size = new System.Drawing.Size(100, 59);
            this._btnListaTorlese.TabIndex = 180;
            this._btnListaTorlese.Text = "Lista törlése";
            this._btnListaTorlese.UseVisualStyleBackColor = true;
            this._btnListaTorlese.Click += new System.EventHandler(this._btnListaTorlese_Click);
            // 
            // _cikkszam
            // 
            this._cikkszam.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._cikkszam.Location = new System.Drawing.Point(10, 112);
            this._cikkszam.Name = "_cikkszam";
            this._cikkszam.Size = new System.Drawing.Size(209, 29);
            this._cikkszam.TabIndex = 196;
            this._cikkszam.KeyUp += new System.Windows.Forms.KeyEventHandler(this._cikkszam_KeyUp);
            // 
            // TermekcimkeNyomtatas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1447, 598);
            this.Controls.Add(this._dgwTermekek);
            this.Controls.Add(this.keszletAlapjan);
            this.Controls.Add(this.txtCount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._btnVonalkod);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.button3);
            this.Controls.Add(this._cikkszam);
            this.Controls.Add(this.button12);
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.txtX);
            this.Controls.Add(this._html);
            this.Controls.Add(this.txtY);
            this.Controls.Add(this._nyomtatas);
            this.Controls.Add(this._mentes);
            this.Controls.Add(this._betoltes);
            this.Controls.Add(this._btnListaTorlese);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cBoxPrinters);
            this.Name = "TermekcimkeNyomtatas";
            this.Text = "TC nyomtatás";
            ((System.ComponentModel.ISupportInitialize)(this.txtCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dgwTermekek)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox keszletAlapjan;
        private System.Windows.Forms.NumericUpDown txtCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button _btnVonalkod;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button button3;
        private BelsaVia.Controls.FocusedTextbox _cikkszam;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.TextBox txtX;
        private System.Windows.Forms.TextBox _html;
        private System.Windows.Forms.TextBox txtY;
        private System.Windows.Forms.Button _nyomtatas;
        private System.Windows.Forms.Button _mentes;
        private System.Windows.Forms.Button _betoltes;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cBoxPrinters;
        private System.Windows.Forms.DataGridView _dgwTermekek;
        private System.Windows.Forms.Button _btnListaTorlese;
    }
}
