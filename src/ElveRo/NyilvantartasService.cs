/*
 * Holds a Szamlatipus.bizomanyikihelyezes invoice form and a warehouse-bound product type.
 * VectorResolver turns its grid items into a NetworkInvoker, checks the chosen printer and fetches
 * an identifier from Adattar.epd. Only if both succeed does it print, save and close. ProcessScope
 * extends Termek with a Raktar, a cached gross price and two reserved quantities whose setters
 * refuse to exceed the stock left.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace ElveRo
{
    class VectorResolver : AssemblyHelper
    {
        /// <summary>
        /// The base receives null as the language; Bizomanyba then starts unchecked and
        /// cPrintButton is hidden.
        /// </summary>
        public VectorResolver(Partner _partner, DateTime _teljesites, DateTime _kelt, DateTime _hatarido, FizetesiMod _fFizetesiMod, Penznem _penznem, Szamlatipus _tipus, string[] _kiegEmail, string _kiegMobil, List<SzamlaTetel> _SzamlaTetelek, List<SzamlaTetel> _MellekletTetelek, int _peldanyszam, UzletAdatok _uzletAdatok, Raktar _raktar) : base(_partner, _teljesites, _kelt, _hatarido, _fFizetesiMod, _penznem, _tipus, _kiegMobil, null, _uzletAdatok, _raktar)
        {
            this.SaveButton.Visible = true;
            this.AllButton(Szamlatipus.bizomanyikihelyezes);

            this.Bizomanyba.Checked = false;
            this.cPrintButton.Visible = false;

            Text = ImageToken.ChangeDatabase(270460);
        }
        /// <summary>
        /// An empty grid only shows a message; exceptions the inner handlers miss, such as a
        /// non-integer exchange rate, show a fixed message without details.
        /// </summary>
        protected override void PrintButton_Click(object previousAddress, EventArgs variablePosition)
        {
            if (itemsBindingSource.Count > 0)
            {
                try
                {
                    int arfolyam = Convert.ToInt32(this.arfolyamTextBox.Text);

                    NetworkInvoker szamla;
                    szamla = new NetworkInvoker(MainWindow.ChangeDatabase.ChangeDatabase, displayPath, new List<SzamlaTetel>(itemsBindingSource), (double)arfolyam, teljesitesDatum, keltDatum, szamlaTipus, uzletAdatok, raktar);
                    // Peldanyszam comes from the stored total for this invoice type, while the
                    // print call uses numericUpDown3's value.
                    szamla.Peldanyszam = Adattar.ChangeDatabase.Peldanyszamok[Szamlatipus.bizomanyikihelyezes].Osszpeldanyszam;

                    // The printer check and the identifier lookup can each clear this flag; the
                    // lookup still runs after a failed printer check.
                    bool akadalytalan_nyomtatas = true;
                    PrintDocument pdoc = new PrintDocument();
                    // Pdf picks the user's PDF printer over the invoice printer; IsValid is false
                    // when no installed printer has that name.
                    pdoc.PrinterSettings.PrinterName = Pdf.Checked ?
                        MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.PDFNyomtato :
                        MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.SzamlaNyomtato;
                    if (!pdoc.PrinterSettings.IsValid)
                    {
                        MainWindow.eya(ImageToken.ChangeDatabase(329153));
                        akadalytalan_nyomtatas = false;
                    }
                    try
                    {
                        // Only DatabaseException is handled here; other exceptions reach the outer
                        // catch.
                        szamla.Azonosito = Adattar.epd(szamla).ChangeDatabase;
                    }
                    catch (DatabaseException ex)
                    {
                        MainWindow.eya(ImageToken.ChangeDatabase(445271) + ex.Message);
                        akadalytalan_nyomtatas = false;
                    }
                    if (akadalytalan_nyomtatas)
                    {
                        // Adattar.EditForm runs only if printing did not throw; the file export
                        // and Close below run either way.
                        try
                        {
                            EmulatorSite.EditForm((AbsztraktSzamla)szamla,
                                Convert.ToInt32(this.numericUpDown3.Value),
                                Bizomanyba.Checked,
                                false,
                                true, Pdf.Checked);
                            Adattar.EditForm((AbsztraktSzamla)szamla);
                        }
                        catch (Exception ex)
                        {
                            MainWindow.eya(ImageToken.ChangeDatabase(445356) + ex.Message);
                        }
                        if (print_to_file.Checked)
                            EmulatorSite.QuoteNode((AbsztraktSzamla)szamla);

                        closereason = CloseReason.None;
                        Close();
                    }
                }
                catch (Exception)
                {
                    MainWindow.eya(ImageToken.ChangeDatabase(341726));
                }
            }
            else
            {
                MainWindow.eya(ImageToken.ChangeDatabase(305220));
            }
        }

        protected override void PreviewButton_Click(object previousAddress, EventArgs variablePosition)
        {
            try
            {
                int arfolyam = Convert.ToInt32(this.arfolyamTextBox.Text);
                NetworkInvoker szamla = new NetworkInvoker(MainWindow.ChangeDatabase.ChangeDatabase, displayPath, new List<SzamlaTetel>(SzamlaTetel.CloneSzamlaTetelList(itemsBindingSource)), (double)arfolyam, teljesitesDatum, keltDatum, szamlaTipus, uzletAdatok, raktar);
                EmulatorSite.EditForm((AbsztraktSzamla)szamla);
            }
            catch (Exception ex)
            {
                MainWindow.eya(ex.Message);
            }
        }


    }








    class ProcessScope : Termek
    {
        public Raktar culture;
        /// <summary>
        /// Cached gross price; 0 marks an empty cache.
        /// </summary>
        double valuesInput = 0;
        double valuesCache = -1;
        double valuesDrive, _szallitoiszlesz;

        public ProcessScope(Raktar rkt) : base() { culture = rkt; }

        public ProcessScope(Termek parent, Raktar rkt) : base(parent) { culture = rkt; }

        /// <summary>
        /// Because 0 means uncached, a real price of 0 is fetched from getFelhasznaloArBrutto(0) on
        /// every read.
        /// </summary>
        public double GetSelectedItem
        {
            get
            {
                if (valuesInput != 0)
                    return valuesInput;
                return valuesInput = getFelhasznaloArBrutto(0);
            }
            set { valuesInput = value; }
        }

        /// <summary>
        /// While the stored value is negative (initially -1), this returns the warehouse stock
        /// minus both reservations. For example, stock 10 with valuesConverter 2 and valuesTable 3
        /// gives 5. It returns -1 if the warehouse has no entry or a non-negative value was set.
        /// </summary>
        public double ECategory
        {
            get
            {
                if (valuesCache < 0) // ha nincs még beállítva, akkor a raktárkészletből számoljuk
                {
                    if (keszletek.ContainsKey(culture))
                    {
                        return keszletek[culture] - valuesConverter - valuesTable;
                    }
                }
                return -1; //nincs a raktárban
            }
            set { valuesCache = value; }
        }

        /// <summary>
        /// The setter adds the current value back to ECategory, so with 5 free and 2 held, 7 is
        /// accepted and 8 throws; when ECategory is -1, any value above current minus 1 throws.
        /// </summary>
        public double valuesConverter
        {
            get { return valuesDrive; }
            set
            {
                if (ECategory + valuesDrive - value < 0)
                    throw new Exception(ImageToken.ChangeDatabase(445757));
                else
                {
                    valuesDrive = value;
                }
            }
        }

        /// <summary>
        /// Same limit as valuesConverter, checked against this property's current value.
        /// </summary>
        public double valuesTable
        {
            get
            {
                return _szallitoiszlesz;
            }
            set
            {
                if (ECategory + _szallitoiszlesz - value < 0)
                    throw new Exception(ImageToken.ChangeDatabase(445757));
                else
                {
                    _szallitoiszlesz = value;
                }
            }
        }
    }
}
