/*
 * A document picker built on the document search form: the constructors tick either only the
 * invoice type or eight more document types as well, and show the optional action button. Picking
 * a grid row stores its bound document in Kivalasztott, sets DialogResult to OK and closes the
 * form, so the caller should read Kivalasztott only after an OK result. The two-argument
 * constructor also adds a button that opens the item dialog for the selected document before the
 * form closes.
 */
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.Keresesek
{
    internal class BizonylatKivalasztasa : BizonylatokKeresese
    {
        /// <summary>
        /// Holds the bound item of the selected grid row; it stays null until a row has been
        /// picked.
        /// </summary>
        internal AbsztraktSzamla Kivalasztott;

        public BizonylatKivalasztasa(bool csakSzamla)
        {
            btnFakultativ.Text = "Számla kiválasztása";
            var tipusok = new System.Collections.Generic.List<Szamlatipus>();
            // With csakSzamla false, eight more document types are ticked besides the invoice;
            // with true, only the invoice type is ticked.
            if (!csakSzamla)
            {
                tipusok.Add(Szamlatipus.bizomanyikihelyezes);
                tipusok.Add(Szamlatipus.foglalas);
                tipusok.Add(Szamlatipus.gyujtoszamla);
                tipusok.Add(Szamlatipus.proforma);
                tipusok.Add(Szamlatipus.szallitolevel);
                tipusok.Add(Szamlatipus.sztornoszamla);
                tipusok.Add(Szamlatipus.visszaru);
                tipusok.Add(Szamlatipus.arajanlat);
            }
            tipusok.Add(Szamlatipus.szamla);
            // Ticks the collected document types in the base form's type list.
            SetCkblSzamlatipusChecked(tipusok, true);
            btnFakultativ.Visible = true;
            this.ckbTetelesen.Visible = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Does the same setup as the one-argument constructor and adds an item-reading button; the
        /// tetelkivalasztas value itself is not read.
        /// </summary>
        public BizonylatKivalasztasa(bool csakSzamla, bool tetelkivalasztas)
        {
            btnFakultativ.Text = "Számla kiválasztása";
            var tipusok = new System.Collections.Generic.List<Szamlatipus>();
            if (!csakSzamla)
            {
                tipusok.Add(Szamlatipus.bizomanyikihelyezes);
                tipusok.Add(Szamlatipus.foglalas);
                tipusok.Add(Szamlatipus.gyujtoszamla);
                tipusok.Add(Szamlatipus.proforma);
                tipusok.Add(Szamlatipus.szallitolevel);
                tipusok.Add(Szamlatipus.sztornoszamla);
                tipusok.Add(Szamlatipus.visszaru);
                tipusok.Add(Szamlatipus.arajanlat);
            }
            tipusok.Add(Szamlatipus.szamla);
            SetCkblSzamlatipusChecked(tipusok, true);
            btnFakultativ.Visible = true;
            this.ckbTetelesen.Visible = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

            // The button sits 70 pixels to the right of btnSzamlaKivalasztasa, at a fixed vertical
            // position of 97.
            System.Windows.Forms.Button btnTetelekKIvalasztasa = new System.Windows.Forms.Button()
            {
                Location = new System.Drawing.Point(btnSzamlaKivalasztasa.Location.X + 70, 97),
                Name = "btnTetelekKIvalasztasa",
                AutoSize = true,
                TabIndex = 16,
                Text = "Tételek beolvasása",
                UseVisualStyleBackColor = true
            };
            btnTetelekKIvalasztasa.Click += btnTetelekKIvalasztasaClick;
            _gpTop.Controls.Add(btnTetelekKIvalasztasa);
        }

        private void btnTetelekKIvalasztasaClick(object sender, System.EventArgs e)
        {
            // A negative index means no row is selected, and then the click does nothing.
            int index = MainWindow.GetSelectedRowId(DGWSzamlak);
            if (index >= 0)
            {
                // Kivalasztott is set before the item dialog opens, so it stays set even if that
                // dialog is cancelled.
                Kivalasztott = (AbsztraktSzamla)DGWSzamlak.Rows[index].DataBoundItem;
                // Looks up the quantities stored for the document's identifier, keyed by int, and
                // passes them to the item dialog with the document's items.
                System.Collections.Generic.Dictionary<int, double> kiszallitottak = Adattar.GetKiszallitott(Kivalasztott.Azonosito.ToString());
                var form = new BizonylatTeteleiKiszallitashoz(Kivalasztott.Tetelek, kiszallitottak);
                form.ShowDialog();
                // This form returns OK only if the item dialog also returned OK.
                if (form.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
        }

        protected override void BtnFakultativClick(object sender, System.EventArgs e)
        {
            try
            {
                int index = MainWindow.GetSelectedRowId(DGWSzamlak);
                if (index >= 0)
                {
                    Kivalasztott = (AbsztraktSzamla)DGWSzamlak.Rows[index].DataBoundItem;
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
                else
                {
                    // The exception is caught just below, so a missing selection only shows this
                    // text in an error message.
                    throw new System.Exception("Válasszon ki számlát a táblázatból.");
                }
            }
            catch (System.Exception ex)
            {
                MainWindow.HibaUzenet("A számla készítése nem sikerült!\n" + ex.Message);
            }
        }
    }
}
