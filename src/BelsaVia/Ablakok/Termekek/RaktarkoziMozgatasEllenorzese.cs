/*
 * Checks goods moved between stores. A code with the MOZG prefix is scanned and loads a transfer
 * whose items become grid rows, with their found counts seeded from stored values. Edits in column
 * 5 and the base class's value-entry hook both save the count through Adattar, against the first
 * loaded transfer's destination. The mozgatasok list is shared state: each load compares against
 * it for a matching source store and a repeated transfer, and button2 resets it together with the
 * grid's binding list. Row colours are recomputed after every load attempt, whether it succeeded
 * or not.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Szamlak;
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.ujSzamla;

namespace BelsaVia.Ablakok.Termekek
{
    /// <summary>
    /// Uses inherited members: the grid, the top panel, the scan box, the bound item list and the
    /// _megtalaltDarab map of found counts.
    /// </summary>
    public class RaktarkoziMozgatasEllenorzese : TetelekEllenorzese
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Transfers loaded so far, in scan order. Index 0 fixes the destination used by every
        /// save, so the order matters.
        /// </summary>
        List<BelsaVia.Alaposztalyok.RaktarkoziMozgatas> mozgatasok = new List<BelsaVia.Alaposztalyok.RaktarkoziMozgatas>();
        
        public RaktarkoziMozgatasEllenorzese()
        {
            InitializeComponent();
            // The designer height of 66 becomes 132.
            _felsopanel.Height *= 2;

            // Edits are checked and saved here before the new cell value commits.
            this.dgw.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler
                (this.dgw_CellValidating);
        }

        protected override void ujertekBeirva(SzamlaTetel szt, double megtalalt)
        {
            // Every count is stored against the destination of the first loaded transfer, so at
            // least one transfer must be loaded.
            Adattar.setMegtalaltMennyisegRaktarkoziMozgatasnak(szt, megtalalt, mozgatasok[0].Hova);
        }

        protected override void txbAzonosito_KeyDown(object sender, KeyEventArgs e)
        {
            // Only text longer than the 4-letter prefix, matched case-insensitively, is treated as
            // a transfer code. Anything else falls through to the base handler.
            if(txbAzonosito.Text.Length > 4 && txbAzonosito.Text.Substring(0, 4).ToUpper() == "MOZG")
            {
                // Other keys typed into a box with the MOZG prefix are swallowed, reaching neither
                // the loader nor the base handler.
                if (e.KeyCode == Keys.Return)
                {
                    // The remainder after the prefix must parse as an int. For example, "mozg123"
                    // loads transfer 123.
                    int Azon = int.Parse(txbAzonosito.Text.Substring(4));
                    this.loadMOZGATAS(Azon);
                    txbAzonosito.Text = "";
                }
            }
            else
            {
                base.txbAzonosito_KeyDown(sender, e);
            }
        }

        private void dgw_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only column 5 is read as the counted amount. Edits in other columns pass through
            // with no save.
            if (e.ColumnIndex == 5)
            {
                try
                {
                    // Compares the committed value with the typed text. Non-numeric input throws
                    // into the catch, which shows a message, and the edit is not cancelled.
                    double original = double.Parse(this.dgw[e.ColumnIndex, e.RowIndex].Value.ToString());
                    double szamlalt = double.Parse(e.FormattedValue.ToString());
                    // An unchanged value returns early, so nothing is written or recoloured.
                    if (original == szamlalt)
                    {
                        return;
                    }

                    SzamlaTetel szt = (SzamlaTetel)this.dgw.Rows[e.RowIndex].DataBoundItem;
                    // The local map and the store are updated together. For example, typing 3 over
                    // 5 records 3 for that product and saves 3 for the row against
                    // mozgatasok[0].Hova.
                    _megtalaltDarab[szt.Tetel] = szamlalt;
                    Adattar.setMegtalaltMennyisegRaktarkoziMozgatasnak(szt, szamlalt, mozgatasok[0].Hova);
                                        
                    // The colour comes from the typed value, since the cell has not committed yet,
                    // and then the grid is redrawn.
                    changeRowColor(this.dgw.Rows[e.RowIndex], szamlalt);
                    this.dgw.Update();
                    this.dgw.Refresh();
                }
                catch (Exception ex)
                {
                    MainWindow.HibaUzenet("Hiba a rögzítés során: " + ex.Message);
                }
            }
        }

        public void loadMOZGATAS(int mozgatasAzon)
        {
            try
            {
                BelsaVia.Alaposztalyok.RaktarkoziMozgatas mozg = Adattar.GetMozgatasRaktarakKozott(mozgatasAzon);
                // The source-store and duplicate checks compare the new transfer with those
                // already loaded. The first scan meets an empty list and skips them.
                foreach (BelsaVia.Alaposztalyok.RaktarkoziMozgatas betoltott in mozgatasok)
                {
                    // Only the first mismatch is needed. A source-store mismatch is reported
                    // before the duplicate test, so a repeated code from another store gets the
                    // store message.
                    if (betoltott.Honnan.Azonosito != mozg.Honnan.Azonosito)
                    {
                        MainWindow.HibaUzenet("Csak azonos raktárból lehet beolvasni mozgatásokat!");
                        return;
                    }
                    else if (betoltott.Azon == mozg.Azon)
                    {
                        MainWindow.HibaUzenet("Ezt a mozgatást már beolvasta egyszer!");
                        return;
                    }
                }

                // A transfer sent to a store other than the app's current one needs confirmation.
                // Declining returns before anything is added, but the finally block still
                // recolours and clears the box.
                if (mozg.Hova.Azonosito != MainWindow.CurrentApp.Raktar.Azonosito)
                {
                    if (!MainWindow.Biztosan("Ez az áru a(z) " + mozg.Hova.Nev + " raktárba lett átmozgatva! Biztosan folytatja?"))
                    {
                        return;
                    }
                }

                // The transfer is added only after every check passes, so a rejected scan leaves
                // the list and the grid unchanged.
                mozgatasok.Add(mozg);

                List<SzamlaTetel> tt = new List<SzamlaTetel>();

                foreach (var mt in mozg.Tetelek)
                {
                    // Each transfer item becomes a row holding the transfer quantity, with the
                    // transfer item's id in Azonosito.
                    tt.Add(new SzamlaTetel(mt.Termek, mt.Mennyiseg) { Azonosito = mt.RaktarkoziMozgatasTetelAzon } );
                    // Found counts are keyed by product, so a product in several transfers keeps
                    // the last transfer's value.
                    _megtalaltDarab[mt.Termek] = mt.Megtalalt;
                }
                addSzamlaTetelekToList(tt);
                // This must run before the finally block clears the box, which still holds the
                // scanned code here.
                _beolvasva.Text += " " + txbAzonosito.Text;
            }
            catch(Exception ex)
            {
                MainWindow.HibaUzenet("A művelet során hiba lépett fel: " + ex.Message);
            }
            finally
            {
                // Recolouring runs even after a rejection or error, and each cell must hold a
                // boxed double.
                foreach(DataGridViewRow dgwr in this.dgw.Rows)
                {
                    changeRowColor(dgwr, (double)dgwr.Cells["megtalaltdarab"].Value);
                }
                this.dgw.Update();
                this.dgw.Refresh();
                txbAzonosito.Text = "";
                txbAzonosito.Focus();
            }
        }
                        
        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void button2_Click(object sender, EventArgs e)
        {
            // After clearing, the next scan is treated as the first, with no store checks.
            mozgatasok = new List<BelsaVia.Alaposztalyok.RaktarkoziMozgatas>();
            // One assignment replaces the inherited binding list and rebinds the grid, so all rows
            // from earlier transfers disappear.
            dgw.DataSource = _szamlatetelek = new BindingList<SzamlaTetel>();
            dgw.Update();
            dgw.Refresh();
            txbAzonosito.Focus();
            _beolvasva.Text = "";
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab) txbAzonosito.Focus();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Releases the designer components before the base form disposes its own controls.
        /// </summary>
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
            this.label1 = new System.Windows.Forms.Label();
            this._beolvasva = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this._felsopanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _felsopanel
            // 
            this._felsopanel.Controls.Add(this.button1);
            this._felsopanel.Controls.Add(this.button2);
            this._felsopanel.Controls.Add(this._beolvasva);
            this._felsopanel.Size = new System.Drawing.Size(1242, 66);
            this._felsopanel.Controls.SetChildIndex(this._beolvasva, 0);
            this._felsopanel.Controls.SetChildIndex(this.button2, 0);
            this._felsopanel.Controls.SetChildIndex(this.button1, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Mozgatás vonalkódja";
            // 
            // _beolvasva
            // 
            this._beolvasva.AutoSize = true;
            this._beolvasva.Location = new System.Drawing.Point(501, 20);
            this._beolvasva.Name = "_beolvasva";
            this._beolvasva.Size = new System.Drawing.Size(152, 13);
            this._beolvasva.TabIndex = 8;
            this._beolvasva.Text = "Eddig beolvasott mozgatások: ";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(11, 11);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(74, 31);
            this.button2.TabIndex = 9;
            this.button2.Text = "TÖRLÉS";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(279, 11);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(92, 31);
            this.button1.TabIndex = 10;
            this.button1.Text = "Mindent átvesz";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // RaktarkoziMozgatasEllenorzese
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1242, 546);
            this.Name = "RaktarkoziMozgatasEllenorzese";
            this.Text = "Raktárközi mozgatás ellenőrzése";
            this._felsopanel.ResumeLayout(false);
            this._felsopanel.PerformLayout();
            this.ResumeLayout(false);
                        
        }

        private Label label1;
        /// <summary>
        /// Lists the scanned codes. loadMOZGATAS appends each accepted code after the designer's
        /// caption, and button2 sets it to an empty string.
        /// </summary>
        private Label _beolvasva;
        private Button button2;
        private Button button1;

        #endregion
    }
}
