/*
 * Windows Forms dialog that sends one chosen file to one of six ImportExport routines, picked by
 * the selected tab's index and the radio buttons on that tab. The browse button fills a disabled
 * path box through ImportExport.GetOpenFileName. The import button reads that path and the tab's
 * options, then calls the matching routine, and shows any ArtException through
 * MainWindow.HibaUzenet. The sample button uses the same index switch to request a sample file.
 * Both switches depend on the order in which InitializeComponent adds the tab pages.
 */
using System;
using System.Windows.Forms;

namespace BelsaVia.Ablakok
{
    /// <summary>
    /// Import window whose tabs each select one import kind. One shared file path, sample button
    /// and import button serve all tabs.
    /// </summary>
    internal class RendszerAdatokImportja : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnMintaFile;
        private System.Windows.Forms.TextBox txbFileName;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnTalloz;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.RadioButton rbSZJ;
        private System.Windows.Forms.RadioButton rbVTSZ;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tpKeszletBovites;
        private System.Windows.Forms.RadioButton rbtnUjtermek;
        private System.Windows.Forms.RadioButton rbtnLetezo;
        private System.Windows.Forms.TabControl tbcTabok;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.RadioButton _rbGyariKodAlapjanFrissites;
        private System.Windows.Forms.RadioButton _rbCikkszamAlapjanFrissites;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox _letezo_termeket_frissit;

        /// <summary>
        /// Passes false, so the window opens on the first tab and no picker is shown.
        /// </summary>
        public RendszerAdatokImportja() : this(false)
        {
        }
        /// <summary>
        /// With true, the window opens on the stock tab with existing products selected and shows
        /// the file picker at once.
        /// </summary>
        public RendszerAdatokImportja(bool letezoTermekImport)
        {
            // Must run first, because the tab control, radio buttons and path box used below are
            // created there.
            InitializeComponent();
            
            if (letezoTermekImport) {
                // The tab is set before the picker opens, so the picker receives false (tab index
                // is not 0).
                this.tbcTabok.SelectedIndex = 1;
                this.rbtnLetezo.Checked = true;
                this.BtnTallozClick(this, null);
            }
        }

        #region Gui események
        /// <summary>
        /// Example: selecting index 1, the stock-extension page, gives b false and disables all
        /// three buttons; any other page enables them again.
        /// </summary>
        internal void TbcTabokSelectedIndexChanged(object sender, EventArgs e)
        {
            // The sample, browse and import buttons are enabled on every tab except the
            // stock-extension tab.
            bool b=tbcTabok.SelectedTab != tpKeszletBovites;
            btnMintaFile.Enabled= b;
            btnTalloz.Enabled = b;
            btnImport.Enabled = b;            
        }

        private void BtnMintaFileClick(object sender, EventArgs e)
        {
            // Case numbers follow the order the tabs are added to tbcTabok, not the
            // TabPage.TabIndex values. Reordering the tabs changes which import runs.
            switch (tbcTabok.SelectedIndex) {
                case 0:
                    // The flag is true while article-number updating is selected and false when
                    // factory-code updating is selected.
                    ImportExport.CsopModMintatGeneral(this._rbCikkszamAlapjanFrissites.Checked);
                    break;
                case 1:
                    if (rbtnLetezo.Checked) {
                        ImportExport.ProposeMintaFajl(ImportTipus.Letezokeszlet);
                    } else if (rbtnUjtermek.Checked) {
                        ImportExport.ProposeMintaFajl(ImportTipus.Ujkeszlet);
                    } else {
                        MainWindow.HibaUzenet("Ilyen típusú mintafájl nem létezik!");
                    }
                    break;
                case 2:
                    ImportExport.ProposeMintaFajl(ImportTipus.Partnerek);                    
                    break;
                case 3:
                    ImportExport.ProposeMintaFajl(ImportTipus.Vtszszj);
                    break;
                case 4:
                    ImportExport.ProposeMintaFajl(ImportTipus.Kapcsolattartok);
                    break;
                case 5: // Partner termék kedvezmény
                    ImportExport.ProposeMintaFajl(ImportTipus.PartnerTermekKedvezmeny);
                    break;
            }                        
        }
        
        private void BtnMegseClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Only ArtException is caught and shown, so any other exception thrown by an import
        /// routine passes on to whoever raised the click.
        /// </summary>
        private void BtnImportClick(object sender, EventArgs e)
        {
            // The path box is disabled, so only the file picker fills it.
            if (txbFileName.Text == String.Empty) {
                MainWindow.HibaUzenet("Válasszon ki egy fájlt!");
                return;
            }
            try {
                switch (tbcTabok.SelectedIndex) {
                    case 0:
                        // FileInfo.Extension includes the leading dot, which is why the comparison
                        // below is against ".xlsx".
                        System.IO.FileInfo fajl = new System.IO.FileInfo(txbFileName.Text);
                        // Extension matching is case-sensitive, so ".XLSX" takes the other branch.
                        // Only article-number updates read .xlsx through this branch.
                        if (fajl.Extension == ".xlsx" && _rbCikkszamAlapjanFrissites.Checked) {
                            ImportExport.importTermekAdatokFromExcel(txbFileName.Text);
                        } else {
                            // Example: a .csv file with factory-code updating selected arrives
                            // here with gyarikod; a .xlsx file with factory-code updating also
                            // arrives here, because the Excel branch requires the article-number
                            // option.
                            ImportExport.CsopmodFeltolt(txbFileName.Text,
                                (_rbCikkszamAlapjanFrissites.Checked ? ImportExport.TermekAdatok.cikkszam : ImportExport.TermekAdatok.gyarikod));
                        }
                        break;
                    case 1:
                        if (rbtnLetezo.Checked) {
                            ImportExport.KeszletBovites(txbFileName.Text);
                        } else if (rbtnUjtermek.Checked) {
                            // The second argument can be true only while the new-products option
                            // is checked, because the CheckedChanged handler clears the box
                            // otherwise.
                            ImportExport.UjTermekek(txbFileName.Text, _letezo_termeket_frissit.Checked);
                        } else {
                            MainWindow.HibaUzenet("Ilyen fajta termékbevételezést nem ismerek!");
                        }
                        break;
                    case 2:
                        // The second argument is fixed at false for this tab, so the dialog offers
                        // no way to change it.
                        ImportExport.ImPartnerek(txbFileName.Text, false);
                        break;
                    case 3:
                        // rbVTSZ and rbSZJ are the only radios on their page, so false here means
                        // the SZJ import was chosen.
                        ImportExport.ImVtszszj(txbFileName.Text, rbVTSZ.Checked);
                        break;
                    case 4:
                        ImportExport.ImKapcsolattartok(txbFileName.Text);
                        break;
                    case 5: // Partner egyedi áraka - kedvezmény
                        ImportExport.ImPartnerTermekKedvezmeny(txbFileName.Text);
                        break;
                }
            } catch (ArtException ex) {
                // The window stays open after the message, so the user can pick another file or
                // tab and try again.
                MainWindow.HibaUzenet("Az import művelet meghiúsult: " + ex.Message);
            }
        }

        /// <summary>
        /// Uses neither argument, which lets the constructor call it directly with a null
        /// EventArgs.
        /// </summary>
        private void BtnTallozClick(object sender, EventArgs e)
        {
            // The picker receives true only on the product-data tab.
            string FileName = ImportExport.GetOpenFileName(tbcTabok.SelectedIndex==0);
            // A null result keeps the previously chosen path.
            if (FileName == null) {
                return;
            }
            txbFileName.Text = FileName;
        }

        /// <summary>
        /// Switching options raises CheckedChanged on both radios, so this runs twice per switch.
        /// Both runs read rbtnUjtermek and reach the same final state.
        /// </summary>
        void rbtnLetezo_CheckedChanged(object sender, EventArgs e)
        {
            // Both stock radio buttons share this handler. The update checkbox is enabled only for
            // new products, and switching to existing products clears it, so UjTermekek never gets
            // a leftover true.
            this._letezo_termeket_frissit.Enabled = this.rbtnUjtermek.Checked;
            if (!this.rbtnUjtermek.Checked) {
                this._letezo_termeket_frissit.Checked = false;
            }
        }
        #endregion        

        /// <summary>
        /// Disposes the designer container when it exists, then lets Form release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tabs are added in the order tabPage1, tpKeszletBovites, tabPage3, tabPage4, tabPage2,
        /// tabPage5, giving indexes 0 to 5 as the import and sample switches expect; for example,
        /// tabPage2 (contacts) is index 4. btnImport is the AcceptButton, so Enter starts an
        /// import.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnMintaFile = new System.Windows.Forms.Button();
            this.txbFileName = new System.Windows.Forms.TextBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnTalloz = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.rbSZJ = new System.Windows.Forms.RadioButton();
            this.rbVTSZ = new System.Windows.Forms.RadioButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.tpKeszletBovites = new System.Windows.Forms.TabPage();
            this._letezo_termeket_frissit = new System.Windows.Forms.CheckBox();
            this.rbtnUjtermek = new System.Windows.Forms.RadioButton();
            this.rbtnLetezo = new System.Windows.Forms.RadioButton();
            this.tbcTabok = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this._rbGyariKodAlapjanFrissites = new System.Windows.Forms.RadioButton();
            this._rbCikkszamAlapjanFrissites = new System.Windows.Forms.RadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tpKeszletBovites.SuspendLayout();
            this.tbcTabok.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMintaFile
            // 
            this.btnMintaFile.Location = new System.Drawing.Point(12, 169);
            this.btnMintaFile.Name = "btnMintaFile";
            this.btnMintaFile.Size = new System.Drawing.Size(108, 35);
            this.btnMintaFile.TabIndex = 4;
            this.btnMintaFile.Text = "Minta fájl";
            this.btnMintaFile.UseVisualStyleBackColor = true;
            this.btnMintaFile.Click += new System.EventHandler(this.BtnMintaFileClick);
            // 
            // txbFileName
            // 
            this.txbFileName.Enabled = false;
            this.txbFileName.Location = new System.Drawing.Point(126, 129);
            this.txbFileName.Name = "txbFileName";
            this.txbFileName.Size = new System.Drawing.Size(345, 20);
            this.txbFileName.TabIndex = 151;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(477, 128);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 35);
            this.btnImport.TabIndex = 5;
            this.btnImport.Text = "Importálás";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.BtnImportClick);
            // 
            // btnTalloz
            // 
            this.btnTalloz.Location = new System.Drawing.Point(12, 128);
            this.btnTalloz.Name = "btnTalloz";
            this.btnTalloz.Size = new System.Drawing.Size(108, 35);
            this.btnTalloz.TabIndex = 3;
            this.btnTalloz.Text = "Fájl kiválasztása";
            this.btnTalloz.UseVisualStyleBackColor = true;
            this.btnTalloz.Click += new System.EventHandler(this.BtnTallozClick);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.rbSZJ);
            this.tabPage4.Controls.Add(this.rbVTSZ);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(536, 57);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "VTSZ/SZJ";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // rbSZJ
            // 
            this.rbSZJ.AutoSize = true;
            this.rbSZJ.Location = new System.Drawing.Point(6, 29);
            this.rbSZJ.Name = "rbSZJ";
            this.rbSZJ.Size = new System.Drawing.Size(100, 17);
            this.rbSZJ.TabIndex = 1;
            this.rbSZJ.Text = "SZJ importálása";
            this.rbSZJ.UseVisualStyleBackColor = true;
            // 
            // rbVTSZ
            // 
            this.rbVTSZ.AutoSize = true;
            this.rbVTSZ.Checked = true;
            this.rbVTSZ.Location = new System.Drawing.Point(6, 6);
            this.rbVTSZ.Name = "rbVTSZ";
            this.rbVTSZ.Size = new System.Drawing.Size(109, 17);
            this.rbVTSZ.TabIndex = 0;
            this.rbVTSZ.TabStop = true;
            this.rbVTSZ.Text = "VTSZ importálása";
            this.rbVTSZ.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(536, 57);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Partnerek";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(124, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(289, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "A minta fájl megtekintéséhez kattintson a 'Minta fájl' gombra!";
            // 
            // tpKeszletBovites
            // 
            this.tpKeszletBovites.Controls.Add(this._letezo_termeket_frissit);
            this.tpKeszletBovites.Controls.Add(this.rbtnUjtermek);
            this.tpKeszletBovites.Controls.Add(this.rbtnLetezo);
            this.tpKeszletBovites.Location = new System.Drawing.Point(4, 22);
            this.tpKeszletBovites.Name = "tpKeszletBovites";
            this.tpKeszletBovites.Padding = new System.Windows.Forms.Padding(3);
            this.tpKeszletBovites.Size = new System.Drawing.Size(536, 84);
            this.tpKeszletBovites.TabIndex = 1;
            this.tpKeszletBovites.Text = "Készlet bővítés";
            this.tpKeszletBovites.UseVisualStyleBackColor = true;
            // 
            // _letezo_termeket_frissit
            // 
            this._letezo_termeket_frissit.AutoSize = true;
            this._letezo_termeket_frissit.Enabled = false;
            this._letezo_termeket_frissit.Location = new System.Drawing.Point(137, 30);
            this._letezo_termeket_frissit.Name = "_letezo_termeket_frissit";
            this._letezo_termeket_frissit.Size = new System.Drawing.Size(257, 17);
            this._letezo_termeket_frissit.TabIndex = 5;
            this._letezo_termeket_frissit.Text = "Ha létezik a cikkszám, frissítse a termékadatokat";
            this._letezo_termeket_frissit.UseVisualStyleBackColor = true;
            // 
            // rbtnUjtermek
            // 
            this.rbtnUjtermek.AutoSize = true;
            this.rbtnUjtermek.Location = new System.Drawing.Point(6, 29);
            this.rbtnUjtermek.Name = "rbtnUjtermek";
            this.rbtnUjtermek.Size = new System.Drawing.Size(96, 17);
            this.rbtnUjtermek.TabIndex = 4;
            this.rbtnUjtermek.Text = "Új termékekkel";
            this.rbtnUjtermek.UseVisualStyleBackColor = true;
            this.rbtnUjtermek.CheckedChanged += new System.EventHandler(this.rbtnLetezo_CheckedChanged);
            // 
            // rbtnLetezo
            // 
            this.rbtnLetezo.AutoSize = true;
            this.rbtnLetezo.Checked = true;
            this.rbtnLetezo.Location = new System.Drawing.Point(6, 6);
            this.rbtnLetezo.Name = "rbtnLetezo";
            this.rbtnLetezo.Size = new System.Drawing.Size(118, 17);
            this.rbtnLetezo.TabIndex = 3;
            this.rbtnLetezo.TabStop = true;
            this.rbtnLetezo.Text = "Létező termékekkel";
            this.rbtnLetezo.UseVisualStyleBackColor = true;
            this.rbtnLetezo.CheckedChanged += new System.EventHandler(this.rbtnLetezo_CheckedChanged);
            // 
            // tbcTabok
            // 
            this.tbcTabok.Controls.Add(this.tabPage1);
            this.tbcTabok.Controls.Add(this.tpKeszletBovites);
            this.tbcTabok.Controls.Add(this.tabPage3);
            this.tbcTabok.Controls.Add(this.tabPage4);
            this.tbcTabok.Controls.Add(this.tabPage2);
            this.tbcTabok.Controls.Add(this.tabPage5);
            this.tbcTabok.Location = new System.Drawing.Point(12, 12);
            this.tbcTabok.Name = "tbcTabok";
            this.tbcTabok.SelectedIndex = 0;
            this.tbcTabok.Size = new System.Drawing.Size(544, 110);
            this.tbcTabok.TabIndex = 152;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this._rbGyariKodAlapjanFrissites);
            this.tabPage1.Controls.Add(this._rbCikkszamAlapjanFrissites);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(536, 84);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Termékadatok frissítése";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // _rbGyariKodAlapjanFrissites
            // 
            this._rbGyariKodAlapjanFrissites.AutoSize = true;
            this._rbGyariKodAlapjanFrissites.Location = new System.Drawing.Point(6, 29);
            this._rbGyariKodAlapjanFrissites.Name = "_rbGyariKodAlapjanFrissites";
            this._rbGyariKodAlapjanFrissites.Size = new System.Drawing.Size(147, 17);
            this._rbGyariKodAlapjanFrissites.TabIndex = 1;
            this._rbGyariKodAlapjanFrissites.TabStop = true;
            this._rbGyariKodAlapjanFrissites.Text = "Frissítés gyári kód alapján";
            this._rbGyariKodAlapjanFrissites.UseVisualStyleBackColor = true;
            // 
            // _rbCikkszamAlapjanFrissites
            // 
            this._rbCikkszamAlapjanFrissites.AutoSize = true;
            this._rbCikkszamAlapjanFrissites.Checked = true;
            this._rbCikkszamAlapjanFrissites.Location = new System.Drawing.Point(6, 6);
            this._rbCikkszamAlapjanFrissites.Name = "_rbCikkszamAlapjanFrissites";
            this._rbCikkszamAlapjanFrissites.Size = new System.Drawing.Size(148, 17);
            this._rbCikkszamAlapjanFrissites.TabIndex = 0;
            this._rbCikkszamAlapjanFrissites.TabStop = true;
            this._rbCikkszamAlapjanFrissites.Text = "Frissítés cikkszám alapján";
            this._rbCikkszamAlapjanFrissites.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(536, 57);
            this.tabPage2.TabIndex = 4;
            this.tabPage2.Text = "Kapcsolattartók";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(124, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(289, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "A minta fájl megtekintéséhez kattintson a 'Minta fájl' gombra!";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label1);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(536, 57);
            this.tabPage5.TabIndex = 5;
            this.tabPage5.Text = "Partner egyedi árak";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(124, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(289, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "A minta fájl megtekintéséhez kattintson a 'Minta fájl' gombra!";
            // 
            // RendszerAdatokImportja
            // 
            this.AcceptButton = this.btnImport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1020, 588);
            this.Controls.Add(this.tbcTabok);
            this.Controls.Add(this.btnMintaFile);
            this.Controls.Add(this.txbFileName);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnTalloz);
            this.Name = "RendszerAdatokImportja";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Adatok importálása";
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tpKeszletBovites.ResumeLayout(false);
            this.tpKeszletBovites.PerformLayout();
            this.tbcTabok.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
