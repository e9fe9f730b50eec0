/*
 * Item window for the RMA document. The base form collects the items, and this class builds a
 * GyartoiGaranciaUj from them for preview, saving and printing. CreateGarlista is shared by the
 * preview and close buttons, and it rewrites every item's remark from two print options before
 * building. Closing saves first, then prints, and closes the window only if both steps succeed.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla.GarancialisLista
{
    class UjBizonylatGarlistaTermekek : UjSzamlaAbstractTermekek
    {
        private System.ComponentModel.IContainer components = null;
        private CheckBox _cbxBizonylatszammal;
        private CheckBox _cbxTermeknevvel;

        public UjBizonylatGarlistaTermekek()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The single issue date fills all three date parameters, and cash and forint are fixed.
        /// btnAfatartalomNullazasa and ckbRaktarjegyNyomtatasa are hidden.
        /// </summary>
        public UjBizonylatGarlistaTermekek(Alaposztalyok.Partner p, DateTime kelt, Szamlak.SzamlaNyelv nyelv, UzletAdatok uzlet, Alaposztalyok.Raktar raktar)
            : base(p, kelt, kelt, kelt, FizetesiMod.Keszpenz, Alaposztalyok.Penznem.Forint, Szamlatipus.gyartoigarancia, "", nyelv, uzlet, raktar)
        {
            InitializeComponent();
            this.Text = "RMA készítése";
            btnTetelmegjegyzes.Visible = true;
            btnNyomtatasiElonezet.Visible = true;
            btnAfatartalomNullazasa.Visible = false;
            ckbRaktarjegyNyomtatasa.Visible = false;
        }

        protected override void BtnLezarClick(object sender, EventArgs e)
        {
            if (lstSzamlaTetelek.Count > 0)
            {
                try
                {
                    // Built inside the try, so a discount that is not a whole number is reported.
                    Alaposztalyok.GyartoiGaranciaUj garSzamla = this.CreateGarlista();

                    // elmentjük a bizonylatot
                    try
                    {
                        // The id returned by AddSzamla is set on the document before printing, so
                        // the printed document carries it.
                        garSzamla.Azonosito = Adattar.AddSzamla(garSzamla).Azon;
                    }
                    catch (DatabaseException ex)
                    {
                        MainWindow.HibaUzenet("Az RMA mentése sikertelen\n" + ex.Message);
                        // A failed save keeps the window open and skips printing. Other exceptions
                        // from the save go to the outer catch.
                        return;
                    }

                    // a bizonylatot kinyomtatjuk
                    try
                    {
                        // The copy count is nudPeldanyszam rounded to an int; the last argument is
                        // the state of _rbPDFNyomtatas.
                        Nyomtato.SzamlatNyomtat(garSzamla, Convert.ToInt32(nudPeldanyszam.Value), true, false, false, _rbPDFNyomtatas.Checked);
                    }
                    catch (Exception ex)
                    {
                        MainWindow.HibaUzenet("Nem sikerült a nyomtatás!\n" + ex.Message);
                        // The document is already saved at this point. Disabling the button keeps
                        // the window open and stops another click from saving the same items
                        // again.
                        btnSzLezar.Enabled = false;
                    }

                    if (btnSzLezar.Enabled)
                    {
                        closereason = CloseReason.None;
                        this.Close();
                    }
                }
                catch (Exception ex)
                {
                    MainWindow.HibaUzenet("Hiba az RMA lezárása során!\n" + ex.Message);
                }
            }
            else
            {
                MainWindow.HibaUzenet("Üres listával nem lehet lezárni a bizonylatot!");
            }
        }

        protected override void BtnNyomtatasiElonezetClick(object sender, EventArgs e)
        {
            try
            {
                Alaposztalyok.GyartoiGaranciaUj garSzamla = this.CreateGarlista();
                
                // nyomtatási előnézet
                Nyomtato.ShowPrintPreviewSzamla(garSzamla);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        private Alaposztalyok.GyartoiGaranciaUj CreateGarlista()
        {
            // Empty or non-integer text makes ToInt32 throw, so both callers wrap this method in a
            // try.
            int km = Convert.ToInt32(this.txbSzKedvezmenyTeljesSzamlara.Text);

            foreach(Szamlak.SzamlaTetel t in this.lstSzamlaTetelek)
            {
                // Remarks are rebuilt from scratch, so a preview followed by closing does not
                // append the same text twice.
                t.TetelMegjegyzes = "";

                if(this._cbxBizonylatszammal.Checked)
                {
                    t.TetelMegjegyzes += "Érkezett: " + Adattar.getUtolsoBeszerzesBizonylatszam(t.Tetel, this.partner) + ", ";
                }

                if (this._cbxTermeknevvel.Checked)
                {
                    t.TetelMegjegyzes += t.Tetel.Megnevezes + ", ";
                }

                // Trimming removes the trailing separator. With both boxes checked, "Érkezett: X,
                // Name, " becomes "Érkezett: X, Name"; with neither checked, the remark stays
                // empty.
                t.TetelMegjegyzes = t.TetelMegjegyzes.Trim(new char[] { ' ', ';', ',' });
            }

            // ToList gives the document a new list holding the same item objects, so the remarks
            // set above go with it.
            return new Alaposztalyok.GyartoiGaranciaUj(
                this.lstSzamlaTetelek.ToList<Szamlak.SzamlaTetel>(),
                this.kelt, MainWindow.CurrentApp.User, this.partner, this.extraMegjegyzes,
                this._uzletAdatok, this._raktar);
        }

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
            this._cbxBizonylatszammal = new System.Windows.Forms.CheckBox();
            this._cbxTermeknevvel = new System.Windows.Forms.CheckBox();
            this.grpBoxTermekAdatok.SuspendLayout();
            this.pnTop.SuspendLayout();
            this.pnBottom.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPeldanyszam)).BeginInit();
            this._gpNyomtatasiAdatok.SuspendLayout();
            this._panelPDFNyomtatas.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gpNyomtatasiAdatok
            // 
            this._gpNyomtatasiAdatok.Controls.Add(this._cbxTermeknevvel);
            this._gpNyomtatasiAdatok.Controls.Add(this._cbxBizonylatszammal);
            this._gpNyomtatasiAdatok.Controls.SetChildIndex(this.ckbForditottAfa, 0);
            this._gpNyomtatasiAdatok.Controls.SetChildIndex(this.cbxSzNyomtatasArakkal, 0);
            this._gpNyomtatasiAdatok.Controls.SetChildIndex(this.ckbRaktarjegyNyomtatasa, 0);
            this._gpNyomtatasiAdatok.Controls.SetChildIndex(this._panelSzamlakep, 0);
            this._gpNyomtatasiAdatok.Controls.SetChildIndex(this._panelPDFNyomtatas, 0);
            this._gpNyomtatasiAdatok.Controls.SetChildIndex(this._cbxBizonylatszammal, 0);
            this._gpNyomtatasiAdatok.Controls.SetChildIndex(this._cbxTermeknevvel, 0);
            // 
            // _cbxBizonylatszammal
            // 
            this._cbxBizonylatszammal.AutoSize = true;
            this._cbxBizonylatszammal.Checked = true;
            this._cbxBizonylatszammal.CheckState = System.Windows.Forms.CheckState.Checked;
            this._cbxBizonylatszammal.Location = new System.Drawing.Point(6, 35);
            this._cbxBizonylatszammal.Name = "_cbxBizonylatszammal";
            this._cbxBizonylatszammal.Size = new System.Drawing.Size(187, 17);
            this._cbxBizonylatszammal.TabIndex = 118;
            this._cbxBizonylatszammal.Text = "Érkezési bizonylatszámokkal";
            this._cbxBizonylatszammal.UseVisualStyleBackColor = true;
            // 
            // _cbxTermeknevvel
            // 
            this._cbxTermeknevvel.AutoSize = true;
            this._cbxTermeknevvel.Location = new System.Drawing.Point(6, 19);
            this._cbxTermeknevvel.Name = "_cbxTermeknevvel";
            this._cbxTermeknevvel.Size = new System.Drawing.Size(106, 17);
            this._cbxTermeknevvel.TabIndex = 118;
            this._cbxTermeknevvel.Text = "Terméknévvel";
            this._cbxTermeknevvel.UseVisualStyleBackColor = true;
            // 
            // UjBizonylatGarlistaTermekek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 605);
            this.Name = "UjBizonylatGarlistaTermekek";
            this.Text = "UjBizonylatGarlistaTermekek";
            this.grpBoxTermekAdatok.ResumeLayout(false);
            this.grpBoxTermekAdatok.PerformLayout();
            this.pnTop.ResumeLayout(false);
            this.pnBottom.ResumeLayout(false);
            this.pnBottom.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudPeldanyszam)).EndInit();
            this._gpNyomtatasiAdatok.ResumeLayout(false);
            this._gpNyomtatasiAdatok.PerformLayout();
            this._panelPDFNyomtatas.ResumeLayout(false);
            this._panelPDFNyomtatas.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
