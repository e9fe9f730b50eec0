/*
 * Turns a consignment partner's open placements into stock held in a warehouse of its own, in
 * three steps that the buttons enforce in order. Choosing a partner enables loading, and loading
 * fills szamlak with that partner's bizomanyikihelyezes documents. Finishing is enabled only when
 * at least one was found. Each name change, including the default name set after loading, makes
 * _raktarNev_TextChanged look the name up and keep a match's id in raktarazon. Finishing reuses
 * that warehouse or creates one for the partner, then moves every loaded placement's items into
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.BizomanyiKihelyezesek.BIZK_UJ
{
    public partial class BizPartnerbolRaktar : Form
    {
       
        
        Alaposztalyok.Partner partner;
        /// <summary>
        /// 0 means no existing warehouse matches the current name; _raktarNev_TextChanged rewrites
        /// it on each edit and _befejezes_Click sets it after creating one.
        /// </summary>
        int raktarazon = 0;


        List<Szamlak.BizomanyiKihelyezes> szamlak = new List<Szamlak.BizomanyiKihelyezes>();
        public BizPartnerbolRaktar()
        {
            InitializeComponent();
            _befejezes.BackColor = MainWindow.CurrentApp.FelhasznaloiBeallitasok.LezargombSzine;
        }

        private void btnPartnerKivalasztasa_Click(object sender, EventArgs e)
        {
            Ablakok.Partnerek.partnerekKeresese pk = new Partnerek.partnerekKeresese("bizomanyi");
            pk.ShowDialog();

            if (pk.DialogResult == DialogResult.OK)
            {
                partner = pk.getSelectedPartner();
                if (partner == null)
                {
                    MainWindow.HibaUzenet("Nem sikerült partnert kiválasztani!");
                    return;
                }

                txbPartner.Text = partner.Partnernev;
                // A new partner needs a fresh load before finishing can be enabled again.
                _betoltes.Enabled = true;
                _befejezes.Enabled = false;
                _raktar_letezik.Visible = false;
            }
        }

        private void _betoltes_Click(object sender, EventArgs e)
        {
            try
            {
                Alaposztalyok.Varakoztatas.start();
                szamlak.Clear();
                Alaposztalyok.SzamlaSzuro sz = new Alaposztalyok.SzamlaSzuro();
                sz.Tipusok = new List<Szamlatipus>();
                sz.Tipusok.Add(Szamlatipus.bizomanyikihelyezes);
                sz.Vevo = partner;
                List<Szamlak.AbsztraktSzamla> szml = Adattar.GetSzamlak_OLD(sz, true);

                // The typed foreach casts each returned document; one of another type throws and
                // ends in the catch below.
                foreach (Szamlak.BizomanyiKihelyezes kihelyezes in szml)
                {
                    szamlak.Add(kihelyezes);
                }

                if (szamlak.Count <= 0)
                {
                    _kihelyezesek.Text = "Ennek a parnernek nincs kihelyezett árukészlete!";
                    _befejezes.Enabled = false;
                    return;
                }

                // For two placements the label shows the total, a blank line, then one line each
                // with number, date and amount in Ft.
                _kihelyezesek.Text = "Összes kihelyezés : " + szamlak.Count.ToString() + Environment.NewLine + Environment.NewLine;
                foreach(Szamlak.AbsztraktSzamla szamla in szamlak)
                {
                    _kihelyezesek.Text += szamla.SorszamTeljes + ", " + szamla.Kelt.ToString() + " ( " + szamla.TeljesOsszeg.ToString() + " Ft )" + Environment.NewLine;
                }

                // Assigning a changed name raises TextChanged, which checks whether a warehouse
                // with that name already exists.
                _raktarNev.Text = "BIZO " + partner.Partnernev;
                _befejezes.Enabled = true;
            }
            catch(Exception ex)
            {
                MainWindow.HibaUzenet("A kihelyezések betöltése nem sikerült: " + ex.Message);
            }
            finally
            {
                Alaposztalyok.Varakoztatas.end();
            }
        }

        private void _befejezes_Click(object sender, EventArgs e)
        {
            try
            {
               
                Alaposztalyok.Raktar raktar = new Alaposztalyok.Raktar(0, "");
                // With no known id the name is looked up again, and a warehouse is created for the
                // partner and re-read by its new id only when nothing matches. A creation failure
                // returns before any placement is touched.
                if (raktarazon == 0)
                {
                    raktar = Adattar.getRaktarByName(_raktarNev.Text, false);

                    if (raktar == null)
                    {
                        try
                        {
                            raktarazon = Adattar.addRaktar(_raktarNev.Text, "", "", "", false, true, partner.Azonosito);
                            raktar = Adattar.GetRaktarByAzon(raktarazon);
                        }
                        catch (Exception)
                        {
                            MainWindow.HibaUzenet("A raktár létrehozása nem sikerült");
                            return;
                        }
                    }
                }
                else
                {
                    raktar = Adattar.GetRaktarByAzon(raktarazon);
                }

              
                

                List<Szamlak.SzamlaTetel> tetelek = new List<Szamlak.SzamlaTetel>();
                foreach (Szamlak.BizomanyiKihelyezes szamla in szamlak)
                {
                    tetelek.AddRange(szamla.Tetelek);
                    // Each placement is handled fully before the next: it is deleted, its items
                    // are moved from its warehouse into the target, and then they are booked back
                    // through a return document. An exception part way stops the loop, with the
                    // earlier placements already converted.
                    Adattar.BizomanyiKihelyezestTorol(szamla);

                    Alaposztalyok.RaktarkoziMozgatas mozgatas = new Alaposztalyok.RaktarkoziMozgatas(MainWindow.CurrentApp.User, szamla.Raktar, raktar, DateTime.Now);
                    foreach (Szamlak.SzamlaTetel tetel in szamla.Tetelek)
                    {
                        // Each moved item is noted with the source document's number followed by
                        // bizonylatból átalakítva.
                        mozgatas.addTetel(new Alaposztalyok.RaktarkoziMozgatasTetel(tetel.Tetel, tetel.Mennyiseg, szamla.SorszamTeljes + " bizonylatból átalakítva"));
                    }
                    Adattar.mozgatRaktarakKozott(mozgatas, true, true);

                    Szamlak.BizomanyiVisszavetelezese visszav = new Szamlak.BizomanyiVisszavetelezese(MainWindow.CurrentApp.User, partner, szamla.Tetelek, DateTime.Now, szamla.Raktar, Adattar.UzletAdatok);
                    Adattar.BizomanyiKihKezRaktarbaVisszarak(szamla.Tetelek, szamla.Raktar, szamlak, visszav);

                    


                  
                }

                MainWindow.Sikerult("A Bizományos Raktár létrehozása sikerült!");
                // The form closes only after every placement has gone through.
                Close();
            }
            catch(Exception ex)
            {
                // Finishing stays off until the placements are loaded again, so converted ones are
                // not booked a second time.
                _befejezes.Enabled = false;
                MainWindow.HibaUzenet("A Bizományos Raktár létrehozása nem sikerült: " +  ex.Message);
            }
        }

        private void _raktarNev_TextChanged(object sender, EventArgs e)
        {
            // A lookup runs on every text change, keystrokes included, showing the warning and
            // keeping the id when a warehouse already has this name.
            Alaposztalyok.Raktar raktar = Adattar.getRaktarByName(_raktarNev.Text, false);

            if (raktar != null)
            {
                _raktar_letezik.Visible = true;
                this.raktarazon = raktar.Azonosito;
            }
            else
            {
                _raktar_letezik.Visible = false;
                this.raktarazon = 0;
            }
        }
    }
}
