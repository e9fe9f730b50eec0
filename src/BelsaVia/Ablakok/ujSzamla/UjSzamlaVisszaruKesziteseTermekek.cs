/*
 * Builds a return invoice (Visszaru) from the lines chosen on an existing invoice, then saves it,
 * closes it and prints it. The constructor adds print-mode, copy-count, VAT-refresh and
 * payment-method controls to the bottom panel and presets them from the original invoice and the
 * selected shop. On click, buttonKivalasz collects the lines and builds the return. If the current
 * warehouse differs from the original's, the user picks one. The return is then saved through
 * Adattar.AddSzamla, cash returns go through the closing dialog, and the return is printed; the
 * form closes only after a successful print.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia.Szamlak;
using System.Drawing;
using BelsaVia.Alaposztalyok;
using System.Drawing.Printing;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal class UjSzamlaVisszaruKesziteseTermekek : SzamlatetelMennyisegiKivalasztasaSzamlabol
    {
        private readonly NumericUpDown _nudPeldanyszam = new NumericUpDown();
        private readonly CheckBox _cbBlokknyomtato = new CheckBox();
        private readonly Label _lblPeldanyszam = new Label();
        private readonly ComboBox _cbFizetesiMod = new ComboBox();
        private readonly CheckBox _ckbAfaAdatokFrisstese = new CheckBox();
        public UjSzamlaVisszaruKesziteseTermekek(Szamla kezelendoSzamla) : base(kezelendoSzamla, "Kiválasztott mennyiség",false)
        {
            _buttonKivalaszt.Text = "Viszáru készítése a kiválasztottakból";
            Text = "Viszáru készítése";
            _cbBlokknyomtato.AutoSize = true;
            _cbBlokknyomtato.Text = "Blokknyomtató használata";
            _panelBottom.Controls.Add(_cbBlokknyomtato);
            _cbBlokknyomtato.Location = new Point(10, 34);
            _cbBlokknyomtato.BringToFront();
            // Receipt printing is preset when the original is a szamlatomboseladas invoice or the
            // shop selected in cbxUzletKivalasztasa prints receipts; the shop key is taken from
            // the selected KeyValuePair item.
            _cbBlokknyomtato.Checked = kezelendoSzamla.Tipus == Szamlatipus.szamlatomboseladas || Adattar.UzletekAdatai[((KeyValuePair<int,string>)cbxUzletKivalasztasa.SelectedItem).Key].nyomtatasTipus == NyomtatasTipus.BlokkNyomtatas;
            _panelBottom.Controls.Add(_nudPeldanyszam);
            _nudPeldanyszam.Location = new Point(435, 20);
            _nudPeldanyszam.Name = "nudPeldanyszam";
            _nudPeldanyszam.Size = new System.Drawing.Size(34, 20);
            _nudPeldanyszam.TabIndex = 6;
            _nudPeldanyszam.Value = 1;
            _panelBottom.Controls.Add(_lblPeldanyszam);
            _lblPeldanyszam.AutoSize = true;
            _lblPeldanyszam.Location = new Point(360, 22);
            _lblPeldanyszam.Name = "lblPeldanyszam";
            _lblPeldanyszam.Size = new System.Drawing.Size(69, 13);
            _lblPeldanyszam.TabIndex = 5;
            _lblPeldanyszam.Text = "Példányszám";
            _ckbAfaAdatokFrisstese.AutoSize = true;
            _ckbAfaAdatokFrisstese.Text = "Áfa adatok frissítése termék adatokból";
            _panelBottom.Controls.Add(_ckbAfaAdatokFrisstese);
            _ckbAfaAdatokFrisstese.Location = new Point(10, 14);
            _ckbAfaAdatokFrisstese.BringToFront();
            _panelBottom.Controls.Add(_cbFizetesiMod);
            _cbFizetesiMod.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbFizetesiMod.FormattingEnabled = true;
            _cbFizetesiMod.Location = new System.Drawing.Point(236, 20);
            _cbFizetesiMod.Name = "cbFizetesiMod";
            _cbFizetesiMod.Size = new System.Drawing.Size(121, 21);
            _cbFizetesiMod.TabIndex = 4;
            // Fills the payment list, then preselects the original invoice's payment method so the
            // return defaults to it.
            UjSzamlaAbstractSzamla.fizetesiModotFeltoltAtutalasNelkul(_cbFizetesiMod,true);
            _cbFizetesiMod.SelectedItem = KezelendoSzamla.FizetesiMod;
            // For any non-cash original, a red bold warning label is added below the payment list.
            if (KezelendoSzamla.FizetesiMod != FizetesiMod.Keszpenz)
            {
                Label figyelmeztetes = new Label();
                figyelmeztetes.Text = "A visszáruzandó számla fizetési módja nem készpénz volt!";
                figyelmeztetes.ForeColor = Color.Red;
                figyelmeztetes.Font = new Font(figyelmeztetes.Font.Name, 10, FontStyle.Bold);
                figyelmeztetes.Width = 500;
                figyelmeztetes.Location = new Point(236, 42);
                _panelBottom.Controls.Add(figyelmeztetes);
            }

            // The copy count is capped by the configured total for the szamla type. Invoices that
            // are not szamlatomboseladas then take its default count, and SzamlatombosEladas
            // instances are reset to 1 below.
            _nudPeldanyszam.Maximum = Adattar.UzletAdatok.Peldanyszamok[Szamlatipus.szamla].Osszpeldanyszam;
            if (kezelendoSzamla.Tipus != Szamlatipus.szamlatomboseladas)
            {
                _nudPeldanyszam.Value = Adattar.UzletAdatok.Peldanyszamok[Szamlatipus.szamla].Alapertelmezettpeldanyszam;
            }

            if(KezelendoSzamla is SzamlatombosEladas)
            {
                _lblPeldanyszam.Visible = true;
                _nudPeldanyszam.Visible = true;
                _nudPeldanyszam.Value = 1;
            }
            _buttonKivalaszt.Click += new System.EventHandler(buttonKivalasz);
        }
        private void buttonKivalasz(object sender, EventArgs e)
        {
            // Lines to return, collected with the VAT refresh flag; an empty list ends in the
            // error message at the bottom.
            List<SzamlaTetel> visszaruSzamlaTetelek = TeteleketKigyujt(_ckbAfaAdatokFrisstese.Checked);
            // One timestamp is taken so that the three date arguments of the return are identical.
            DateTime now = DateTime.Now;
            if (visszaruSzamlaTetelek.Count > 0)
            {
                try
                {

                    Visszaru Visszaru = null;
                    // Both constructors take the same arguments; only the runtime type of the
                    // original decides whether the SzamlatombosEladasVisszaru subclass is used.
                    if(KezelendoSzamla is SzamlatombosEladas)
                    {
                        Visszaru = new SzamlatombosEladasVisszaru(KezelendoSzamla, visszaruSzamlaTetelek, MainWindow.CurrentApp.User, now, now, now, (FizetesiMod)_cbFizetesiMod.SelectedItem, KezelendoSzamla.Penznem,
                            string.Empty, Adattar.UzletekAdatai[((KeyValuePair<int, string>)cbxUzletKivalasztasa.SelectedItem).Key], MainWindow.CurrentApp.Raktar);
                    }
                    else
                    {
                        Visszaru = new Visszaru(KezelendoSzamla, visszaruSzamlaTetelek, MainWindow.CurrentApp.User, now, now, now, (FizetesiMod)_cbFizetesiMod.SelectedItem, KezelendoSzamla.Penznem,
                            string.Empty, Adattar.UzletekAdatai[((KeyValuePair<int, string>)cbxUzletKivalasztasa.SelectedItem).Key], MainWindow.CurrentApp.Raktar);
                    }

                    if (_cbBlokknyomtato.Checked)
                    {
                        Visszaru.NyomtatasTipus = NyomtatasTipus.BlokkNyomtatas;
                    }
                    else
                    {
                        Visszaru.NyomtatasTipus = NyomtatasTipus.A4es;
                    }
                    Raktar beirandoRaktar = MainWindow.CurrentApp.Raktar;
                    // When the user is logged into a different warehouse than the original's, they
                    // choose: 0 keeps the current one, 1 takes the original's, and anything else
                    // (Mégse or closing the dialog) returns before anything is saved, leaving the
                    // form open.
                    if (MainWindow.CurrentApp.Raktar.Azonosito != KezelendoSzamla.Raktar.Azonosito)
                    {
                        BelsaVia.Ablakok.EgyebMuveletek.Valasztopanel kivalaszto = new EgyebMuveletek.Valasztopanel("Raktár választása", "Jelenleg Ön a(z) "+ MainWindow.CurrentApp.Raktar.Nev + " raktárba van bejelentkezve, " +
                            "az eredeti bizonylat viszont a(z) " + KezelendoSzamla.Raktar.Nev + " raktárból lett készítve." + Environment.NewLine + "Melyik raktárba legyenek visszahelyezve a termékek?",
                            new string[] { MainWindow.CurrentApp.Raktar.Nev, KezelendoSzamla.Raktar.Nev, "Mégse" });
                        kivalaszto.ShowDialog();
                        switch (kivalaszto.result)
                        {
                            case 0:
                                beirandoRaktar = MainWindow.CurrentApp.Raktar;
                                break;
                            case 1:
                                beirandoRaktar = KezelendoSzamla.Raktar;
                                break;
                            default:
                                return;
                        }
                    }
                    // The returned items go back into the chosen warehouse.
                    Visszaru.Raktar = beirandoRaktar;

                    // Saving yields the serial number and id, which are copied onto the return
                    // before it is closed or printed.
                    SzamlaReturnVals felvetelVissza = Adattar.AddSzamla(Visszaru);
                    Visszaru.Sorszam = felvetelVissza.Sorszam;
                    Visszaru.Azonosito = felvetelVissza.Azon;

                    // Only cash returns go through the SzamlaLezarasa dialog here; other payment
                    // methods skip it.
                    if(Visszaru.FizetesiMod == FizetesiMod.Keszpenz)
                    {
                        SzamlaLezarasa lezarasa = new SzamlaLezarasa(Visszaru, false);
                        lezarasa.ShowDialog();
                    }
                    // With a count above 0, the default printer is checked first. With 0 that
                    // check is skipped and nyomtat stays true, so the print call below still runs
                    // with a count of 0.
                    int peldanyszam = Convert.ToInt32(_nudPeldanyszam.Value);
                    bool nyomtat = true;
                    if (peldanyszam > 0)
                    {
                        PrintDocument d = new PrintDocument();
                        if (!d.PrinterSettings.IsValid)
                        {
                            MainWindow.HibaUzenet("A számla nyomtatója nem elérhető, nézze meg a beállításokat és a nyomtatót, vagy később nyomtassa ki a számlát!");
                            nyomtat = false;
                            // The return is already saved: the button is disabled, as after a
                            // failed print, so it is not saved twice.
                            _buttonKivalaszt.Enabled = false;
                        }
                    }
                    if (nyomtat)
                    {
                        try
                        {
                            // Adattar.nyomtatva is reached only if SzamlatNyomtat did not throw.
                            Nyomtato.SzamlatNyomtat(Visszaru, peldanyszam, true, false);
                            Adattar.nyomtatva(Visszaru);
                        }
                        catch (Exception ex)
                        {
                            // On a print failure the return stays saved; disabling the button
                            // stops it being saved a second time and keeps the form from closing
                            // below.
                            MainWindow.HibaUzenet("Nem sikerült a nyomtatás, de a Viszáru számlát már lezártuk!\n" + ex.Message);
                            _buttonKivalaszt.Enabled = false;
                        }
                        // The form closes only when printing succeeded; after a print failure the
                        // button is disabled and the form stays open.
                        if (_buttonKivalaszt.Enabled)
                        {
                            Close();
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Errors from building, saving or the closing dialog end up here, and the form
                    // stays open.
                    MainWindow.HibaUzenet("Hiba a számla lezárása során!\n" + ex.Message);
                }
            }
            else
            {
                MainWindow.HibaUzenet("Nem írt be pozitív mennyiségét a viszárura megjelölt számlatétel mellé!");
            }
        }
    }
}
