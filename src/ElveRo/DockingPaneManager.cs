/*
 * Sets up a form for recording an invoice for a given Szamla, and on the button click registers
 * it, optionally takes cash payment and prints it. The constructor adds copy-count,
 * payment-method, block-print and fake-recording controls to the inherited bij panel. It presets
 * them from the invoice in bie and from the location selected in bil. The click handler reads
 * those controls in a fixed order: it collects the items, builds the invoice object, picks a
 * warehouse when the user's differs, registers the invoice to get a serial number and identifier,
 * then prints. It closes only if every step after registering succeeds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using BelsaVia;
using Alaposztalyok = BelsaVia.Alaposztalyok;

namespace ElveRo
{
    internal class DockingPaneManager : DeploymentScope
    {
        /// <summary>
        /// Everything after the base call reads bie and bil.SelectedItem, so the base constructor
        /// must already have set both; unboxing a null SelectedItem to KeyValuePair&lt;int,
        /// string&gt; throws.
        /// </summary>
        public DockingPaneManager(BelsaVia.Szamlak.Szamla szamla) : base(szamla, "Értékesítés", false)
        {
            this.bii.Text = "Szolgáltatás rögzítése";
            base.Text = "Szolgáltatás rögzítése";
            this.blokkNyomtatasCheckBox.AutoSize = true;
            this.blokkNyomtatasCheckBox.Text = "Blokkolt nyomattatás";
            this.bij.Controls.Add(this.blokkNyomtatasCheckBox);
            this.blokkNyomtatasCheckBox.Location = new Point(10, 34);
            this.blokkNyomtatasCheckBox.BringToFront();
            // Block printing starts ticked for szamlatomboseladas invoices, or when the location
            // chosen in bil is configured with BlokkNyomtatas; the key of the selected pair
            // indexes Adattar.ChangeDatabase.
            this.blokkNyomtatasCheckBox.Checked = (szamla.Tipus == Szamlatipus.szamlatomboseladas || Adattar.ChangeDatabase[((KeyValuePair<int, string>)this.bil.SelectedItem).Key].nyomtatasTipus == NyomtatasTipus.BlokkNyomtatas);
            this.bij.Controls.Add(this.peldanyszamUpDown);
            this.peldanyszamUpDown.Location = new Point(435, 20);
            this.peldanyszamUpDown.Name = "numericUpDown1";
            this.peldanyszamUpDown.Size = new Size(34, 20);
            this.peldanyszamUpDown.TabIndex = 6;
            this.peldanyszamUpDown.Value = 1m;
            this.bij.Controls.Add(this.peldanyszamLabel);
            this.peldanyszamLabel.AutoSize = true;
            this.peldanyszamLabel.Location = new Point(360, 22);
            this.peldanyszamLabel.Name = "label2";
            this.peldanyszamLabel.Size = new Size(69, 13);
            this.peldanyszamLabel.TabIndex = 5;
            this.peldanyszamLabel.Text = "Példányszám";
            this.fakeRogzitesCheckBox.AutoSize = true;
            this.fakeRogzitesCheckBox.Text = "Rögzítés fake-be";
            this.bij.Controls.Add(this.fakeRogzitesCheckBox);
            this.fakeRogzitesCheckBox.Location = new Point(10, 14);
            this.fakeRogzitesCheckBox.BringToFront();
            this.bij.Controls.Add(this.fizetesiModComboBox);
            this.fizetesiModComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.fizetesiModComboBox.FormattingEnabled = true;
            this.fizetesiModComboBox.Location = new Point(236, 20);
            this.fizetesiModComboBox.Name = "bFizetesiMod";
            this.fizetesiModComboBox.Size = new Size(121, 21);
            this.fizetesiModComboBox.TabIndex = 4;
            ComponentInfo.PrintNetwork(this.fizetesiModComboBox, true);
            // Preselects the invoice's own payment method; the click handler casts SelectedItem
            // back to FizetesiMod, so that is the item type the combo must hold.
            this.fizetesiModComboBox.SelectedItem = this.bie.FizetesiMod;
            // Any non-cash method gets a red bold warning under the combo; it is added once here
            // and stays even if the user switches the combo to cash.
            if (this.bie.FizetesiMod != FizetesiMod.Keszpenz)
            {
                Label label = new Label();
                label.Text = "NEM keszpénzes fizetési mód!";
                label.ForeColor = Color.Red;
                label.Font = new Font(label.Font.Name, 10f, FontStyle.Bold);
                label.Width = 500;
                label.Location = new Point(236, 42);
                this.bij.Controls.Add(label);
            }
            // Maximum is set before any Value, because NumericUpDown throws when a Value falls
            // outside Minimum..Maximum. Alapertelmezettpeldanyszam must therefore not exceed
            // Osszpeldanyszam, and both come from the Szamlatipus.szamla entry.
            this.peldanyszamUpDown.Maximum = (decimal)Adattar.ChangeDatabase.Peldanyszamok[Szamlatipus.szamla].Osszpeldanyszam;
            // A szamlatomboseladas invoice keeps the initial 1 copy; other types take the
            // configured default, e.g. default 2 with a total of 3 gives Value 2.
            if (szamla.Tipus != Szamlatipus.szamlatomboseladas)
            {
                this.peldanyszamUpDown.Value = (decimal)Adattar.ChangeDatabase.Peldanyszamok[Szamlatipus.szamla].Alapertelmezettpeldanyszam;
            }
            // An AspectDesigner invoice is forced back to one copy, overriding the default set
            // just above.
            if (szamla is AspectDesigner)
            {
                this.peldanyszamLabel.Visible = true;
                this.peldanyszamUpDown.Visible = true;
                this.peldanyszamUpDown.Value = 1m;
            }
            this.bii.Click += this.rogzitesButton_Click;
        }

        private void rogzitesButton_Click(object sender, EventArgs e)
        {
            // The inherited ChangeDatabase returns the items for the invoice, taking the
            // fake-recording flag; an empty list skips everything and shows the message at the end
            // instead.
            List<BelsaVia.Szamlak.SzamlaTetel> list = this.ChangeDatabase(this.fakeRogzitesCheckBox.Checked);
            // A single timestamp feeds all three date arguments, so they are identical.
            DateTime now = DateTime.Now;
            if (list.Count > 0)
            {
                try
                {
                    RegistrySite szamla = null;
                    // AspectDesigner invoices become a SolutionType, others a RegistrySite, with
                    // otherwise identical arguments; the location is the entry keyed by the pair
                    // selected in bil.
                    if (this.bie is AspectDesigner)
                    {
                        szamla = new SolutionType(this.bie, list, MainWindow.ChangeDatabase.ChangeDatabase, now, now, now, (FizetesiMod)this.fizetesiModComboBox.SelectedItem, this.bie.Penznem, string.Empty, Adattar.ChangeDatabase[((KeyValuePair<int, string>)this.bil.SelectedItem).Key], MainWindow.ChangeDatabase.Raktar);
                    }
                    else
                    {
                        szamla = new RegistrySite(this.bie, list, MainWindow.ChangeDatabase.ChangeDatabase, now, now, now, (FizetesiMod)this.fizetesiModComboBox.SelectedItem, this.bie.Penznem, string.Empty, Adattar.ChangeDatabase[((KeyValuePair<int, string>)this.bil.SelectedItem).Key], MainWindow.ChangeDatabase.Raktar);
                    }
                    // The checkbox decides the print type regardless of the object's own default:
                    // ticked gives BlokkNyomtatas, unticked A4es.
                    if (this.blokkNyomtatasCheckBox.Checked)
                    {
                        szamla.NyomtatasTipus = NyomtatasTipus.BlokkNyomtatas;
                    }
                    else
                    {
                        szamla.NyomtatasTipus = NyomtatasTipus.A4es;
                    }
                    Alaposztalyok.Raktar raktar = MainWindow.ChangeDatabase.Raktar;
                    // When the user's warehouse differs from the invoice's, a three-choice dialog
                    // decides. Result 0 keeps the user's, 1 takes the invoice's, and any other
                    // result returns before registration, so nothing is stored.
                    if (MainWindow.ChangeDatabase.Raktar.Azonosito != this.bie.Raktar.Azonosito)
                    {
                        BelsaVia.Ablakok.EgyebMuveletek.Valasztopanel valasztopanel = new BelsaVia.Ablakok.EgyebMuveletek.Valasztopanel("Felhasználó laktárából eltérő felhasználási helyiség!", "Felhasználó raktára: " + MainWindow.ChangeDatabase.Raktar.Nev + Environment.NewLine + "Felhasználási helyiség: " + this.bie.Raktar.Nev + Environment.NewLine, new string[]
                        {
                            MainWindow.ChangeDatabase.Raktar.Nev,
                            this.bie.Raktar.Nev,
                            "Mégse"
                        });
                        DialogResult dialogResult = valasztopanel.ShowDialog();
                        switch (valasztopanel.result)
                        {
                            case 0:
                                raktar = MainWindow.ChangeDatabase.Raktar;
                                break;
                            case 1:
                                raktar = this.bie.Raktar;
                                break;
                            default:
                                return;
                        }
                    }
                    // Registration yields the serial number and identifier, which are written onto
                    // the invoice before payment or printing uses it.
                    ContextType changeType = Adattar.ChangeDatabase(szamla);
                    szamla.Sorszam = changeType.EditForm;
                    szamla.Azonosito = changeType.ChangeDatabase;
                    // Only cash invoices open the PaneFactory dialog; its result is not inspected,
                    // so the flow continues whatever the user chose there.
                    if (szamla.FizetesiMod == FizetesiMod.Keszpenz)
                    {
                        PaneFactory paneFactory = new PaneFactory(szamla, false);
                        DialogResult dialogResult2 = paneFactory.ShowDialog();
                    }
                    // With zero copies the printer check is skipped and printing still runs with
                    // num 0.
                    int num = Convert.ToInt32(this.peldanyszamUpDown.Value);
                    bool flag = true;
                    if (num > 0)
                    {
                        PrintDocument printDocument = new PrintDocument();
                        // Without a valid default printer flag stays false: the invoice is already
                        // registered, but neither printing nor Adattar.EditForm runs and the form
                        // stays open.
                        if (!printDocument.PrinterSettings.IsValid)
                        {
                            MainWindow.eya("Nincs nyomtató! Számla mentve, kissé idő múlva próbálja a kiírást");
                            flag = false;
                        }
                    }
                    if (flag)
                    {
                        try
                        {
                            // Adattar.EditForm runs only after printing returns; if printing
                            // throws it is skipped.
                            EmulatorSite.ChangeDatabase(szamla, num, true, false);
                            Adattar.EditForm(szamla);
                        }
                        catch (Exception ex)
                        {
                            // Disabling bii both keeps the form open through the check below and
                            // stops another click from registering the invoice a second time.
                            MainWindow.eya("Nyomtatási hiba: még mindig kész a számla! Hiba: " + ex.Message);
                            this.bii.Enabled = false;
                        }
                        if (this.bii.Enabled)
                        {
                            base.Close();
                        }
                    }
                }
                catch (Exception ex2)
                {
                    // Any failure from building the invoice through registering it ends here,
                    // leaving the form open.
                    MainWindow.eya("Hiba történt" + ex2.Message);
                }
                return;
            }
            MainWindow.eya("Nem lehet ezzel a Garanciális időszakkal számlázó számlát készíteni!");
        }

        private readonly NumericUpDown peldanyszamUpDown = new NumericUpDown();

        private readonly CheckBox blokkNyomtatasCheckBox = new CheckBox();

        private readonly Label peldanyszamLabel = new Label();

        private readonly ComboBox fizetesiModComboBox = new ComboBox();

        private readonly CheckBox fakeRogzitesCheckBox = new CheckBox();
    }
}
