/*
 * An AssemblyHelper form for a MenuLayout built from the current items. The constructor adds a
 * blokkNyomtatas check box whose initial state comes from the user settings. The private
 * UpdateMenuItem builds a fresh MenuLayout from the form fields on each call. EditForm hands that
 * MenuLayout to EmulatorSite.ChangeDatabase. ChangeDatabase stores it through Adattar, sends it to
 * EmulatorSite when ass is above zero and the printer is valid, and closes unless sending failed.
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
    /// Új szállítólevél készítése és meglévő szállítólevél módosítására.
    /// </summary>
    internal class DirectoryType : AssemblyHelper
    {
        /// <summary>
        /// Created in code rather than alongside the other controls; its Checked state becomes
        /// BlokkNyomtatas on each MenuLayout built.
        /// </summary>
        private readonly CheckBox blokkNyomtatas;
        /// <summary>
        /// Set by ChangeDatabase, so storing, sending and the optional asm step all work on the
        /// same MenuLayout object.
        /// </summary>
        protected MenuLayout aktualisBlokk;

        public DirectoryType(Partner vevo, DateTime szamlaKelte, DateTime keszDatum, DateTime hatarido, FizetesiMod fizmod,
                    Penznem penznem, Szamlatipus szamlatipus, string[] hottomeret, string megjegyzes, List<SzamlaTetel> _szamlaTetelek,
                    List<SzamlaTetel> betoltottTetelek, int _sorszam, UzletAdatok _uzletAdatok, Raktar raktar)
            : base(vevo, szamlaKelte, keszDatum, hatarido, fizmod, penznem, szamlatipus, megjegyzes, null, _uzletAdatok, raktar)
        {
            this.ast.Visible = true;
            this.PrintNetwork(true);

            this.asa.Visible = true;
            this.UpdateMenuItem(Szamlatipus.szallitolevel);
            this.blokkNyomtatas = new CheckBox();
            this.asv.Controls.Add(this.blokkNyomtatas);
            this.blokkNyomtatas.Location = new System.Drawing.Point(5, 32);
            this.blokkNyomtatas.Text = ImageToken.ChangeDatabase(329505);
            // The initial state comes from BlokkotSzamlatipusokhozNyomtat indexed by arh, a field
            // of the base form.
            this.blokkNyomtatas.Checked = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.BlokkotSzamlatipusokhozNyomtat[arh];
            this.blokkNyomtatas.Font = new System.Drawing.Font(ImageToken.ChangeDatabase(461), 8);

            this.Text = ImageToken.ChangeDatabase(272405);
        }

        /// <summary>
        /// Új szállítólevélet nyomtat.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void ChangeDatabase(object sender, EventArgs e)
        {
            // An empty ara list is refused with a message before anything is built or stored.
            if (ara.Count > 0)
            {
                try
                {
                    // A failure while building or storing lands in the outer catch, which shows a
                    // fixed message without the exception text.
                    this.aktualisBlokk = UpdateMenuItem();
                    ContextType t = Adattar.ChangeDatabase((Gyujtoszamla)this.aktualisBlokk);

                    try
                    {
                        // A zero ass.Value skips the printer check and the sending; the form still
                        // closes below if arw is enabled.
                        if (this.ass.Value > 0)
                        {
                            bool FutAMuvelet = true;

                            PrintDocument pd = new PrintDocument();
                            pd.PrinterSettings.PrinterName = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.SzamlaNyomtato;

                            // An invalid SzamlaNyomtato name only shows a message and clears
                            // FutAMuvelet. The item stays stored, and the form can still close.
                            if (!pd.PrinterSettings.IsValid)
                            {
                                MainWindow.eya(ImageToken.ChangeDatabase(329153));
                                FutAMuvelet = false;
                            }
                            if (FutAMuvelet)
                            {
                                try
                                {
                                    EmulatorSite.EditForm(this.aktualisBlokk, Convert.ToInt32(this.ass.Value), this.asa.Checked, false, false, this.asy.Checked);
                                    Adattar.EditForm(this.aktualisBlokk);

                                    if (this.asm.Checked)
                                    {
                                        EmulatorSite.QuoteNode(this.aktualisBlokk);
                                    }
                                }
                                catch (Exception hiba_nyomtata)
                                {
                                    // Disabling arw on a sending failure is what keeps the form
                                    // open at the check below.
                                    MainWindow.eya(ImageToken.ChangeDatabase(329377) + hiba_nyomtata.Message);
                                    this.arw.Enabled = false;
                                }
                            }

                        }
                        if (this.arw.Enabled)
                        {
                            this.aqq = CloseReason.None;
                            this.Close();
                        }
                    }
                    catch (Exception hiba)
                    {
                        MainWindow.eya(ImageToken.ChangeDatabase(329430) + hiba.Message);
                    }
                }
                catch (Exception)
                {
                    MainWindow.eya(ImageToken.ChangeDatabase(288354));
                }
            }
            else
            {
                MainWindow.eya(ImageToken.ChangeDatabase(305220));
            }
        }

        /// <summary>
        /// Elmenti a szállítólevelet.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void EditForm(object sender, EventArgs e)
        {
            try
            {
                // Building failures, such as a non-integer asl.Text, are shown with just the
                // exception message.
                MenuLayout blokk = UpdateMenuItem();
                EmulatorSite.ChangeDatabase(blokk, this.asa.Checked);
            }
            catch (Exception hiba)
            {
                MainWindow.eya(hiba.Message);
            }
        }

        /// <summary>
        /// asl.Text must parse as an int here, whereas BuilderSerializer reads it as a double.
        /// Peldanyszam takes ass.Maximum, not the chosen ass.Value.
        /// </summary>
        private MenuLayout UpdateMenuItem()
        {
            int arany = Convert.ToInt32(this.asl.Text);

            MenuLayout valami = new MenuLayout(MainWindow.ChangeDatabase.ChangeDatabase, this.arc, new List<SzamlaTetel>(SzamlaTetel.CloneSzamlaTetelList(this.ara)),
                    this.aqz, this.arj, arany, this.aqv, this.aqr, this.aqs);
            valami.BlokkNyomtatas = this.blokkNyomtatas.Checked;
            valami.Peldanyszam = Convert.ToInt32(this.ass.Maximum);

            return valami;
        }

    }
}
