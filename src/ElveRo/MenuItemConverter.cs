/*
 * An AssemblyHelper form for a Gyujtoszamla. The constructor hides the asl group and adds a
 * blokkNyomtatas check box. The virtual QuoteNode builds a Gyujtoszamla from the form fields and
 * returns the ass.Value count through num. ChangeDatabase checks the printer chosen by
 * BlokkNyomtatas, stores the item through Adattar to get its Azonosito, sends it to EmulatorSite
 * with that count, and closes unless sending failed. EditForm only builds the item and hands it to
 * EmulatorSite.EditForm.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using ElveRo;


namespace ElveRo
{
    /// <summary>
    /// Gyűjtőszámla készítésére és módosítására
    /// </summary>
    internal class MenuItemConverter : AssemblyHelper
    {
        /// <summary>
        /// QuoteNode copies its Checked value into BlokkNyomtatas, which then chooses between
        /// BlokkNyomtato and SzamlaNyomtato.
        /// </summary>
        private readonly CheckBox blokkNyomtatas;

        string[] szalliList;

        public MenuItemConverter(Partner vevo, DateTime szamlaKelte, DateTime keszDatum, DateTime hatarido, FizetesiMod fizmod,
            Penznem penznem, Szamlatipus szamlatipus, string[] hottomeret, string megjegyzes, List<SzamlaTetel> szamlaTetelek,
            List<SzamlaTetel> betoltottTetelek, int _sorszam, UzletAdatok _uzletAdatok, Raktar raktar)
            : base(vevo, szamlaKelte, keszDatum, hatarido, fizmod, penznem, szamlatipus, megjegyzes, null, _uzletAdatok, raktar)
        {
            this.szalliList = hottomeret;

            this.Text = ImageToken.ChangeDatabase(270974);
            this.ast.Visible = true;
            this.UpdateMenuItem(true);

            // asl is hidden, yet QuoteNode still parses asl.Text as an int, so it must hold a
            // whole number.
            this.asl.Visible = false;
            this.activeData.Visible = false;
            this.pathHeader.Visible = false;

            this.UpdateMenuItem(Szamlatipus.gyujtoszamla);

            this.blokkNyomtatas = new CheckBox();
            this.asv.Controls.Add(this.blokkNyomtatas);
            this.blokkNyomtatas.Location = new System.Drawing.Point(5, 32);
            this.blokkNyomtatas.Text = ImageToken.ChangeDatabase(329505);
            this.blokkNyomtatas.Checked = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.BlokkotSzamlatipusokhozNyomtat[arh];
            // BringToFront puts the added box above the controls already in asv.
            this.blokkNyomtatas.BringToFront();
            this.blokkNyomtatas.Font = new System.Drawing.Font(ImageToken.ChangeDatabase(461), 8);
        }

        /// <summary>
        /// Új gyűjtőszámlát ment és nyomtat.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void ChangeDatabase(object sender, EventArgs e)
        {
            if (ara.Count > 0)
            {
                try
                {
                    int num;
                    // A non-integer asl.Text or any other build failure reaches the outer catch
                    // with its own message prefix.
                    Gyujtoszamla gyuj = this.QuoteNode(out num);

                    bool FutAMuvelet = true;
                    // The printer check runs only when num is above zero; with zero copies the
                    // item is still stored and the form closed.
                    if (num > 0)
                    {
                        PrintDocument pd = new PrintDocument
                        {
                            PrinterSettings =
                            {
                                PrinterName =
                                    (gyuj.BlokkNyomtatas
                                         ? MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.BlokkNyomtato
                                         : MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.SzamlaNyomtato)
                            }
                        };


                        // An invalid printer name clears FutAMuvelet, so nothing is stored or
                        // sent.
                        if (!pd.PrinterSettings.IsValid)
                        {
                            MainWindow.eya(ImageToken.ChangeDatabase(329153));
                            FutAMuvelet = false;
                        }
                    }

                    if (FutAMuvelet)
                    {
                        try
                        {
                            // Storing comes before sending, so gyuj already carries the Azonosito
                            // returned by Adattar when EmulatorSite and Adattar.EditForm receive
                            // it.
                            gyuj.Azonosito = Adattar.ChangeDatabase(gyuj).ChangeDatabase;
                            if (num > 0)
                            {
                                try
                                {
                                    // The third argument is always true here, where DirectoryType
                                    // passes asa.Checked.
                                    EmulatorSite.EditForm(gyuj, num, true, false, false, this.asy.Checked);
                                    Adattar.EditForm(gyuj);
                                }
                                catch (Exception hiba_nyomtata)
                                {
                                    // A sending failure leaves the stored item in place and
                                    // disables arw, which keeps the form open at the check below.
                                    MainWindow.eya(ImageToken.ChangeDatabase(330263) + hiba_nyomtata.Message);
                                    this.arw.Enabled = false;
                                }
                            }

                            // This step sits outside the inner try, so it runs even when sending
                            // failed.
                            if (this.asm.Checked)
                            {
                                EmulatorSite.QuoteNode(gyuj);
                            }

                            if (this.arw.Enabled)
                            {
                                this.aqq = CloseReason.None;
                                this.Close();
                            }
                        }
                        catch (DatabaseException hiba)
                        {
                            // Only DatabaseException is handled here; any other exception from
                            // storing or sending reaches the outer catch with a different prefix.
                            MainWindow.eya(ImageToken.ChangeDatabase(330374) + hiba.Message);
                        }
                    }
                }
                catch (Exception hiba)
                {
                    MainWindow.eya(ImageToken.ChangeDatabase(314998) + hiba.Message);
                }
            }
            else
            {
                MainWindow.eya(ImageToken.ChangeDatabase(305220));
            }
        }

        /// <summary>
        /// Because it is virtual, a subclass can return another Gyujtoszamla. It reads asl.Text as
        /// an int and widens it to double. Peldanyszam is set from ass.Maximum rather than the
        /// chosen value.
        /// </summary>
        protected virtual Gyujtoszamla QuoteNode(out int num)
        {
            num = Convert.ToInt32(this.ass.Value);
            int arany = Convert.ToInt32(this.asl.Text);

            Gyujtoszamla gyujtoszamla = new Gyujtoszamla(MainWindow.ChangeDatabase.ChangeDatabase, this.arc, new List<SzamlaTetel>(SzamlaTetel.CloneSzamlaTetelList(ara)), (double)arany, this.aqz, this.aqv, this.aqr, aqs);
            gyujtoszamla.BlokkNyomtatas = this.blokkNyomtatas.Checked;
            gyujtoszamla.Peldanyszam = Convert.ToInt32(this.ass.Maximum);

            return gyujtoszamla;
        }

        /// <summary>
        /// Elmenti a gyűjtőszámlát.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void EditForm(object sender, EventArgs e)
        {
            try
            {
                int num;
                Gyujtoszamla gyuj = this.QuoteNode(out num);

                EmulatorSite.EditForm(gyuj);
            }
            catch (Exception hiba)
            {
                MainWindow.eya(hiba.Message);
            }
        }
    }
}
