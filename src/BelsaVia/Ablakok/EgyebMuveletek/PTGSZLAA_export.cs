/*
 * Exports a chosen cash-receiving location's invoices for a date range into a PTGSZLAH import
 * file. The form fills the location list from the database and defaults the range to the previous
 * calendar month. The export button checks that the terms box is ticked and a location is chosen,
 * then builds an invoice filter from the dates and the option boxes. It asks for a file name,
 * loads the matching invoices and optionally drops buyers that have a tax number. The final write
 * goes to PTGSZLAA_Export.ExportSzamlak, and the returned count is reported.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
namespace BelsaVia.Ablakok.EgyebMuveletek
{
    class PTGSZLAA_export : Form
    {
        private System.ComponentModel.IContainer components;
        private Label label2;
        private Label label3;
        private ComboBox penzatvetelihelyek;
        private Button uj_penzatvetelihelybutton;
        private Label label1;
        private DateTimePicker kezdodatum;
        private DateTimePicker zarodatum;
        private Button button2;
        private CheckBox cbxElfogad;
        private CheckBox cbxNincsAdoszam;
        private GroupBox groupBox1;
        private CheckBox cbxkeszpenzes;
        private CheckBox cbx900alatt;

        public PTGSZLAA_export()
        {
            InitializeComponent();
            DateTime now = DateTime.Today;
            // Picks the first day of the previous month, so on 15 March the start becomes 1
            // February; because the ValueChanged handler is already wired, this assignment can
            // itself move the end date.
            this.kezdodatum.Value = new DateTime(now.Year, now.Month, 1).AddMonths(-1);
            // Sets the end to the last day of the start's month (28 or 29 February in the
            // example), so the default range covers exactly one whole month.
            this.zarodatum.Value = new DateTime(kezdodatum.Value.Year, kezdodatum.Value.Month, DateTime.DaysInMonth(kezdodatum.Value.Year, kezdodatum.Value.Month));
            this.refreshPenzatveteliHelyek();
        }

        private void kezdodatum_ValueChanged(object sender, EventArgs e)
        {
            // Every change of the start date overwrites any end date the user picked with the last
            // day of the new start month, so the end must be set after the start.
            this.zarodatum.Value = new DateTime(kezdodatum.Value.Year, kezdodatum.Value.Month, DateTime.DaysInMonth(kezdodatum.Value.Year, kezdodatum.Value.Month));
        }

        private void uj_penzatvetelihelybutton_Click(object sender, EventArgs e)
        {
            PTGSZLAA_ujpenzatvetelihely a = new PTGSZLAA_ujpenzatvetelihely();
            a.ShowDialog();
            // Reloads after the modal dialog closes so that a newly added location shows up in the
            // list.
            this.refreshPenzatveteliHelyek();
        }

        private void refreshPenzatveteliHelyek()
        {
            List<PenzatveteliHely> helyek = Adattar.getPenzatveteliHelyekFromDB();
            // Rebinding replaces the whole list, so the previous selection is not kept.
            this.penzatvetelihelyek.DataSource = helyek;
            this.penzatvetelihelyek.DisplayMember = "uzletnev";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.refreshPenzatveteliHelyek();
        }

        private void button2_Click(object sender, EventArgs e)
        { 
            //feltételek ellenőrzése!!!
            if(!cbxElfogad.Checked){
                MainWindow.HibaUzenet("A folytatáshoz el kell fogadnia a felhasználási feltételeket!");return;
            }
            if (penzatvetelihelyek.SelectedItem == null)
            {
                MainWindow.HibaUzenet("A folytatáshoz válassza ki a pénzátvételi helyet!");return;
            }
            SzamlaSzuro szuro = new SzamlaSzuro();
            szuro.KeltTol = this.kezdodatum.Value;
            szuro.KeltIg = this.zarodatum.Value;
            // The selected location's warehouses limit which invoices are collected.
            szuro.Raktarak = ((PenzatveteliHely)penzatvetelihelyek.SelectedItem).raktarak;
            szuro.Tipusok = new List<Szamlatipus>();
            szuro.Tipusok.Add(Szamlatipus.szamla);
            szuro.Tipusok.Add(Szamlatipus.sztornoszamla);
            szuro.Tipusok.Add(Szamlatipus.visszaru);
            szuro.Tipusok.Add(Szamlatipus.pozitivsztornoszamla);
            szuro.Tipusok.Add(Szamlatipus.helyesbitoszamla);
            szuro.Tipusok.Add(Szamlatipus.helyesbitosztorno);
            szuro.Tipusok.Add(Szamlatipus.elolegszamla);
            if (cbx900alatt.Checked)
            {
                // Only applied while the box is ticked; unticked leaves the filter without an
                // amount limit.
                szuro.MaxOsszeg = 900000.0;
            }
            if (cbxkeszpenzes.Checked)
            {
                szuro.FizetesiMod = FizetesiMod.Keszpenz;
            }
            List<AbsztraktSzamla> szamlak = new List<AbsztraktSzamla>();
            //fájlmentési oldal megnyitása
            SaveFileDialog a = new SaveFileDialog();
            a.Filter = "PTGSZLAH nyomtatvány import fájl |*.imp";
            // Suggested name is the location name plus both dates as yyyyMMdd, for example
            // PTGSZLAH_Bolt_20240201-20240229; cancelling the dialog ends the handler with no
            // message.
            a.FileName = "PTGSZLAH_" + ((PenzatveteliHely)penzatvetelihelyek.SelectedItem).uzletnev + "_" + kezdodatum.Value.ToString("yyyyMMdd") + "-" + zarodatum.Value.ToString("yyyyMMdd");
            int exportaltszamla = 0;
            if (a.ShowDialog() == DialogResult.OK)
            {
                string fajlnev = a.FileName;
                try
                {
                    BelsaVia.Alaposztalyok.Varakoztatas.start();
                    szamlak = Adattar.GetSzamlak_OLD(szuro, true);
                    if(cbxNincsAdoszam.Checked){
                        // Walks backwards so that removing an item does not shift the
                        // still-unvisited indexes and skip an invoice.
                        for (int i = szamlak.Count - 1; i >= 0; i--)
                        {
                            AbsztraktSzamla s = szamlak[i];
                            // A tax number counts as present when anything but whitespace remains
                            // after trimming.
                            if(s.Vevo.Adoszam.Trim() != ""){
                                szamlak.Remove(s);
                            }
                        }
                    
                    }
                    
                    exportaltszamla = BelsaVia.Alaposztalyok.PTGSZLAA_Export.ExportSzamlak(szamlak, (PenzatveteliHely)penzatvetelihelyek.SelectedItem, kezdodatum.Value, zarodatum.Value, fajlnev);
                }
                catch (IOException)
                {
                    BelsaVia.Alaposztalyok.Varakoztatas.end();
                    MainWindow.HibaUzenet("A folyamat nem fér hozzá a megadott fájlhoz!");
                }
                catch (Exception)
                {
                    BelsaVia.Alaposztalyok.Varakoztatas.end();
                }
                finally
                {
                    // Runs on success and on failure alike, so the user always gets either the
                    // error or the exported count.
                    BelsaVia.Alaposztalyok.Varakoztatas.end();
                    if(exportaltszamla <= 0){
                        MainWindow.HibaUzenet("Nem sikerült egyetlen számlát sem exportálni!");
                    }else{
                        MainWindow.Informacio("Számla export eredménye","A művelet befejeződött, összesen " + exportaltszamla.ToString() + " számlát sikerült exportálni!");
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three filter boxes start ticked, while the terms box starts unticked, so export is
        /// refused until the user ticks it.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new Label();
            this.label3 = new Label();
            this.penzatvetelihelyek = new ComboBox();
            this.uj_penzatvetelihelybutton = new Button();
            this.label1 = new Label();
            this.kezdodatum = new DateTimePicker();
            this.zarodatum = new DateTimePicker();
            this.button2 = new Button();
            this.cbxElfogad = new CheckBox();
            this.cbxNincsAdoszam = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.cbx900alatt = new CheckBox();
            this.cbxkeszpenzes = new CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(749, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Ennek a funkciónak a használatával exportálhatja  számláit PTGSZLAH nyomtatvánnyal kompatibilis formátumban, pénzátvételi helyenkénti csoportosításban";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Pénzátvételi hely:";
            // 
            // penzatvetelihelyek
            // 
            this.penzatvetelihelyek.DisplayMember = "uzletnev";
            this.penzatvetelihelyek.DropDownStyle = ComboBoxStyle.DropDownList;
            this.penzatvetelihelyek.Location = new System.Drawing.Point(15, 78);
            this.penzatvetelihelyek.Name = "penzatvetelihelyek";
            this.penzatvetelihelyek.Size = new System.Drawing.Size(314, 21);
            this.penzatvetelihelyek.TabIndex = 4;
            this.penzatvetelihelyek.ValueMember = "uzletnev";
            // 
            // uj_penzatvetelihelybutton
            // 
            this.uj_penzatvetelihelybutton.Location = new System.Drawing.Point(335, 77);
            this.uj_penzatvetelihelybutton.Name = "uj_penzatvetelihelybutton";
            this.uj_penzatvetelihelybutton.Size = new System.Drawing.Size(104, 23);
            this.uj_penzatvetelihelybutton.TabIndex = 5;
            this.uj_penzatvetelihelybutton.Text = "Új hozzáadása";
            this.uj_penzatvetelihelybutton.UseVisualStyleBackColor = true;
            this.uj_penzatvetelihelybutton.Click += new EventHandler(this.uj_penzatvetelihelybutton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Időszak:";
            // 
            // kezdodatum
            // 
            this.kezdodatum.Location = new System.Drawing.Point(15, 136);
            this.kezdodatum.Name = "kezdodatum";
            this.kezdodatum.Size = new System.Drawing.Size(209, 20);
            this.kezdodatum.TabIndex = 7;
            this.kezdodatum.ValueChanged += new EventHandler(this.kezdodatum_ValueChanged);
            // 
            // zarodatum
            // 
            this.zarodatum.Location = new System.Drawing.Point(230, 136);
            this.zarodatum.Name = "zarodatum";
            this.zarodatum.Size = new System.Drawing.Size(209, 20);
            this.zarodatum.TabIndex = 8;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(499, 272);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(104, 23);
            this.button2.TabIndex = 9;
            this.button2.Text = "Export";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // cbxElfogad
            // 
            this.cbxElfogad.AutoSize = true;
            this.cbxElfogad.Location = new System.Drawing.Point(15, 276);
            this.cbxElfogad.Name = "cbxElfogad";
            this.cbxElfogad.Size = new System.Drawing.Size(285, 17);
            this.cbxElfogad.TabIndex = 10;
            this.cbxElfogad.Text = "Tudomásul veszem és elfogadom a használat feltételeit";
            this.cbxElfogad.UseVisualStyleBackColor = true;
            // 
            // cbxNincsAdoszam
            // 
            this.cbxNincsAdoszam.AutoSize = true;
            this.cbxNincsAdoszam.Checked = true;
            this.cbxNincsAdoszam.CheckState = CheckState.Checked;
            this.cbxNincsAdoszam.Location = new System.Drawing.Point(10, 21);
            this.cbxNincsAdoszam.Name = "cbxNincsAdoszam";
            this.cbxNincsAdoszam.Size = new System.Drawing.Size(243, 17);
            this.cbxNincsAdoszam.TabIndex = 11;
            this.cbxNincsAdoszam.Text = "Csak adószámmal nem rendelkező vásárlóktól";
            this.cbxNincsAdoszam.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbxkeszpenzes);
            this.groupBox1.Controls.Add(this.cbx900alatt);
            this.groupBox1.Controls.Add(this.cbxNincsAdoszam);
            this.groupBox1.Location = new System.Drawing.Point(15, 174);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(588, 90);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Adatgyűjtés az alábbi feltételekkel";
            // 
            // cbx900alatt
            // 
            this.cbx900alatt.AutoSize = true;
            this.cbx900alatt.Checked = true;
            this.cbx900alatt.CheckState = CheckState.Checked;
            this.cbx900alatt.Location = new System.Drawing.Point(10, 44);
            this.cbx900alatt.Name = "cbx900alatt";
            this.cbx900alatt.Size = new System.Drawing.Size(264, 17);
            this.cbx900alatt.TabIndex = 12;
            this.cbx900alatt.Text = "Csak 900 ezer Forintot nem meghaladó vásárlások";
            this.cbx900alatt.UseVisualStyleBackColor = true;
            // 
            // cbxkeszpenzes
            // 
            this.cbxkeszpenzes.AutoSize = true;
            this.cbxkeszpenzes.Checked = true;
            this.cbxkeszpenzes.CheckState = CheckState.Checked;
            this.cbxkeszpenzes.Location = new System.Drawing.Point(10, 67);
            this.cbxkeszpenzes.Name = "cbxkeszpenzes";
            this.cbxkeszpenzes.Size = new System.Drawing.Size(199, 17);
            this.cbxkeszpenzes.TabIndex = 14;
            this.cbxkeszpenzes.Text = "Csak készpénzes fizetéses eladások";
            this.cbxkeszpenzes.UseVisualStyleBackColor = true;
            // 
            // PTGSZLAA_export
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(858, 514);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbxElfogad);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.zarodatum);
            this.Controls.Add(this.kezdodatum);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.uj_penzatvetelihelybutton);
            this.Controls.Add(this.penzatvetelihelyek);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Name = "PTGSZLAA_export";
            this.Text = "PTGSZLAH Export";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
