/*
 * Builds and saves an invoice from a web shop order, in a form derived from ActivityCollection.
 * The constructor loads the order's items into the form and adds a checkbox. ChangeDatabase can be
 * reached directly or through UpdateMenuItem(int); it creates the invoice with two
 * AssemblyHelper.UpdateMenuItem calls, keeps it in bcw, may deduct the invoiced quantities from
 * the order and save the order, may show the JotallasiTetelek dialog, then closes the form.
 * EditForm builds the same document from the same arguments but hands it to EmulatorSite.EditForm
 * instead of saving. Both paths refuse to run while ara holds no items.
 */
namespace ElveRo
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using BelsaVia;
    using BelsaVia.Alaposztalyok;
    using BelsaVia.Szamlak;

    internal class DiskType : ActivityCollection
    {
        private CheckBox cbxRendelesFrissitese;
        private readonly WebaruhazRendeles webaruhazRendeles;
        /// <summary>
        /// Null until ChangeDatabase has created an invoice, then holds that invoice; nothing in
        /// this class resets it.
        /// </summary>
        public AbsztraktSzamla bcw;

        public DiskType(Partner partner, System.DateTime teljesites, DateTime fizetesiHatarido, DateTime kelt, BelsaVia.FizetesiMod fizetesiMod, Penznem penznem, string szoveg, WebaruhazRendeles rendeles,
            List<AbsztraktSzamla> szamlak, SzamlaNyelv nyelv, BelsaVia.UzletAdatok uzletAdatok, Raktar raktar)
            : base(partner, teljesites, fizetesiHatarido, kelt, fizetesiMod, penznem, Szamlatipus.szamla, szoveg, null, null, null, null, 0, nyelv, szamlak, uzletAdatok, raktar)
        {
            this.webaruhazRendeles = rendeles;

            // Each order item takes the order's currency before it is passed to the inherited
            // UpdateMenuItem overload with all three flags false.
            foreach (SzamlaTetel tetel in rendeles.Tetelek)
            {
                tetel.Penznem = rendeles.penznem;
                UpdateMenuItem(tetel, false, false, false);
            }

            // arm is passed unchanged into both invoice builders below, in ChangeDatabase and in
            // EditForm.
            this.arm = rendeles.Tulajdonsagok;
            this.Text = ImageToken.ChangeDatabase(334911);
            this.ast.Visible = true;
            this.asu.Visible = true;
            this.asr.Visible = true;

            // Only ChangeDatabase reads this checkbox; its checked state decides whether the
            // order's quantities are reduced and the order is saved again.
            this.cbxRendelesFrissitese = new System.Windows.Forms.CheckBox();
            this.asg.Controls.Add(this.cbxRendelesFrissitese);
            this.cbxRendelesFrissitese.AutoSize = true;
            this.cbxRendelesFrissitese.Location = new System.Drawing.Point(919, 6);
            this.cbxRendelesFrissitese.Name = ImageToken.ChangeDatabase(335208);
            this.cbxRendelesFrissitese.Size = new System.Drawing.Size(92, 17);
            this.cbxRendelesFrissitese.TabIndex = 121;
            this.cbxRendelesFrissitese.Text = ImageToken.ChangeDatabase(333325);
            this.cbxRendelesFrissitese.UseVisualStyleBackColor = true;
            this.bhn.Visible = false;

        }

        /// <summary>
        /// Runs the save path from code. A sorszam of 0 or more is written into ass, which
        /// ChangeDatabase reads back as the collective number; the default of -1 leaves ass as it
        /// is.
        /// </summary>
        public void UpdateMenuItem(int sorszam = -1)
        {
            if (sorszam > -1)
            {
                this.ass.Value = sorszam;
            }
            this.ChangeDatabase(null, null);
        }

        /// <summary>
        /// Save handler; when ara is empty it only shows a message.
        /// </summary>
        protected override void ChangeDatabase(Object sender, EventArgs e)
        {
            if (ara.Count > 0)
            {
                try
                {
                    // arw stays disabled after a successful save; only the catch block can turn it
                    // back on.
                    this.arw.Enabled = false;
                    // Convert.ToInt32 throws a FormatException for non-numeric text in ass or asl,
                    // and that lands in the catch block before anything is created.
                    int gyujtosorszam = Convert.ToInt32(ass.Value);
                    int szam_azonosito = Convert.ToInt32(this.asl.Text);
                    // The first step builds the Szamla from the form's fields; its text is a fixed
                    // prefix, the order's Azon, a line break, then aqv.
                    BelsaVia.Szamlak.Szamla szamla = AssemblyHelper.UpdateMenuItem(ara, szam_azonosito,
                        this.arc, this.aqz, this.arj,
                        this.aqx, this.aqy, this.ard, ImageToken.ChangeDatabase(334966) + this.webaruhazRendeles.Azon + System.Environment.NewLine + aqv,
                        this.arb, this.asp.Checked, true, SzamlaTetelNyomtatasiTipus.szamla, this.arm, this.aqr, this.aqs, false, false, null);
                    // The second step turns that Szamla into the finished invoice, using the
                    // collective number, the order and the print type chosen by UpdateMenuItem().
                    AbsztraktSzamla elkeszultSzamla = AssemblyHelper.UpdateMenuItem(szamla,
                        gyujtosorszam, this.webaruhazRendeles, this.UpdateMenuItem(), this.asm.Checked,
                        this.asy.Checked, this.bhm
                    );
                    // bcw is set right after creation, so a failure in any later step still leaves
                    // it non-null and the catch block keeps saving disabled.
                    this.bcw = elkeszultSzamla;
                    if (this.cbxRendelesFrissitese.Checked)
                    {
                        WebaruhazRendeles rendeles = this.webaruhazRendeles;
                        // Each invoiced item is subtracted from every order item with the same
                        // Cikkszam; for example, an order quantity of 5 with 3 invoiced leaves 2,
                        // while 5 invoiced leaves 0 and that line is removed.
                        foreach (SzamlaTetel tetel in szamla.Tetelek)
                        {
                            foreach (SzamlaTetel tetel2 in rendeles.Tetelek)
                            {
                                if (tetel.Tetel.Cikkszam == tetel2.Tetel.Cikkszam)
                                {
                                    tetel2.Mennyiseg -= tetel.Mennyiseg;
                                }
                                // This test runs for every order item visited, whether it matched
                                // or not. The break after Remove leaves the inner loop at once, so
                                // the list is not enumerated further after it changes.
                                if (tetel2.Mennyiseg <= 0)
                                {
                                    rendeles.Tetelek.Remove(tetel2);
                                    break;
                                }
                            }
                        }
						
                        // The note is prefixed before Adattar.BatchBuildMemory saves the order,
                        // and the items saved are the ones left after the deduction.
                        rendeles.Megjegyzes = rendeles.Azon + ImageToken.ChangeDatabase(333160) + Environment.NewLine + rendeles.Megjegyzes;
                        Adattar.BatchBuildMemory(rendeles);
                    }

                    // With the tizezerfelettjotallas user setting on, the dialog opens at most
                    // once, at the first item whose BruttoErtek is 10000 or more; items of 9999
                    // and 10000 open it once, at the second item.
                    if (BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.tizezerfelettjotallas)
                    {
                        foreach (SzamlaTetel tetel in elkeszultSzamla.Tetelek)
                        {
                            if (tetel.BruttoErtek >= 10000)
                            {
                                BelsaVia.Ablakok.ujSzamla.JotallasiTetelek jotallasiTetelek = new BelsaVia.Ablakok.ujSzamla.JotallasiTetelek(elkeszultSzamla as BelsaVia.Szamlak.Szamla);
                                jotallasiTetelek.ShowDialog();
                                break;
                            }
                        }
                    }

                    // aqq is reset before Close, and the final AssemblyHelper.UpdateMenuItem call
                    // on the invoice runs only after the form has been closed.
                    this.aqq = CloseReason.None;

                    this.Close();
                    AssemblyHelper.UpdateMenuItem(elkeszultSzamla);
                }
                catch (Exception ex)
                {
                    BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(335005) + ex.Message);
                    // Saving may be retried only while no invoice was made; a made one is not
                    // made twice.
                    this.arw.Enabled = this.bcw == null;
                }
            }
            else
            {
                BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(305220));
            }
        }

        /// <summary>
        /// Picks the print type from two checkboxes. bhj wins when both are checked, and
        /// Egyszerusitett is the result when neither is checked.
        /// </summary>
        protected NyomtatasTipus UpdateMenuItem()
        {
            if (this.bhj.Checked)
            {
                return NyomtatasTipus.A4es;
            }
            if (this.variablePosition.Checked)
            {
                return NyomtatasTipus.BlokkNyomtatas;
            }
            return NyomtatasTipus.Egyszerusitett;
        }

        /// <summary>
        /// Builds the document the same way as ChangeDatabase's first step but saves nothing and
        /// leaves bcw untouched.
        /// </summary>
        protected override void EditForm(Object sender, EventArgs e)
        {
            if (this.ara.Count == 0)
            {
                BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(335123));
                return;
            }

            try
            {
                string currPenznemNev = null;
                if (Adattar.ChangeDatabase.MasPenznemaSzamlan.HasValue)
                {
                    Penznem currPenznem = Adattar.epa(Adattar.ChangeDatabase.MasPenznemaSzamlan.Value);
                    currPenznemNev = currPenznem.Nev;
                }

                // Non-numeric text in asl throws here, and only the exception's message is shown.
                int szam_azonosito = Convert.ToInt32(this.asl.Text);

                var proforma = AssemblyHelper.UpdateMenuItem(this.ara, szam_azonosito, this.arc, this.aqz, this.arj, this.aqx, this.aqy, this.ard, ImageToken.ChangeDatabase(334966) + this.webaruhazRendeles.Azon + System.Environment.NewLine + aqv,
                this.arb, this.asp.Checked, true, SzamlaTetelNyomtatasiTipus.szamla, this.arm, this.aqr, this.aqs, false, false, null);

                EmulatorSite.EditForm((AbsztraktSzamla)proforma);
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.eya(ex.Message);
            }
        }
    }
}
