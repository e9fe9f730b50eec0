/*
 * Merges the line items of several invoices into one row per product and lets the user split each
 * product's total quantity across three buckets: eladando, eladott and jovairando. The constructor
 * clones the invoices and merges their lines by product Azonosito, then records each product's
 * original quantity and unit price. It then sets up a virtual-mode grid whose displayed values
 * come from those dictionaries. Cell edits go through MennyisegBeallitasa, which keeps eladando
 * equal to the original quantity minus the other two buckets. On save, Ervenyes checks the sums,
 * and AdatokKinyerese carves concrete item copies out of the original invoice lines for the next
 * window.
 */
namespace ElveRo {
  using BelsaVia.Controls;
  using BelsaVia.Szamlak;
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Windows.Forms;
  using ListWindow = System.Windows.Forms.Form;

  /// <summary>
  /// Számla szétválasztása
  /// </summary>
  internal class IconToken : ListWindow {
    /// <summary>
    /// Oszlopnév - mennyiségek hozzárendelése
    /// </summary>
    private readonly Dictionary<string, Dictionary<BelsaVia.Alaposztalyok.Termek, double>> oszlopErtekek;

    /// <summary>
    /// Az első számla (eladandó)
    /// </summary>
    private readonly Dictionary<BelsaVia.Alaposztalyok.Termek, double> eladando;

    /// <summary>
    /// A harmadik számla (jóváírandó)
    /// </summary>
    private readonly Dictionary<BelsaVia.Alaposztalyok.Termek, double> jovairando;

    /// <summary>
    /// A második számla (eladottnak minősülő)
    /// </summary>
    private readonly Dictionary<BelsaVia.Alaposztalyok.Termek, double> eladott;

    /// <summary>
    /// Számla tételek eredeti egységárai
    /// </summary>
    private readonly Dictionary<BelsaVia.Alaposztalyok.Termek, double> egysegarak;

    /// <summary>
    /// Az eredeti számlatételek termékenként
    /// </summary>
    private readonly Dictionary<BelsaVia.Alaposztalyok.Termek, List<BelsaVia.Szamlak.SzamlaTetel>> eredetiTetelek;

    /// <summary>
    /// Az eredeti elemek - darabszám hozzárendelése
    /// </summary>
    private readonly Dictionary<BelsaVia.Alaposztalyok.Termek, double> eredetiMennyisegek;

    /// <summary>
    /// A felosztandó számlák
    /// </summary>
    private readonly List<NetworkInvoker> szamlak;

    /// <summary>
    /// Az összevont számlatételek (a táblázat adatforrása)
    /// </summary>
    private readonly List<BelsaVia.Szamlak.SzamlaTetel> szamlaTetelek;

    /// <summary>
    /// A felosztáshoz tartozó raktár
    /// </summary>
    private readonly BelsaVia.Alaposztalyok.Raktar raktar;

    /// <summary>
    /// Mindegyik számlának ua. a vevője
    /// </summary>
    private BelsaVia.Alaposztalyok.Partner vevo;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Its back colour is set in the constructor from the user settings, after InitializeComponent
    /// has created it.
    /// </summary>
    private System.Windows.Forms.Button btnMentes;

    /// <summary>
    /// Clones of the incoming invoices, taken before any splitting. TetelekSzetosztasa later lowers
    /// quantities on the original lines, but these copies keep the starting state and are passed on
    /// unchanged to the next window.
    /// </summary>
    private readonly List<NetworkInvoker> szamlaMasolatok;

    private System.Windows.Forms.Label lblRaktarCim;
    private System.Windows.Forms.Panel pnlAlso;
    private System.Windows.Forms.Panel pnlKozep;
    /// <summary>
    /// Runs in virtual mode. Its data-bound columns are hidden, and the added columns get their
    /// values from CellValueNeeded and store edits through CellValuePushed.
    /// </summary>
    private BelsaVia.Controls.SzamlaTetelDgw dgwTetelek;
    /// <summary>
    /// The checked state of both option boxes is passed, as plain booleans, to the window opened on
    /// save. chkMasodikOpcio starts checked.
    /// </summary>
    private System.Windows.Forms.CheckBox chkElsoOpcio;
    /// <summary>
    /// Refreshed by OsszegSzoveg after each accepted quantity edit and after each unit price edit.
    /// </summary>
    private System.Windows.Forms.Label lblOsszeg;
    private System.Windows.Forms.Label lblOsszegCim;
    private System.Windows.Forms.CheckBox chkMasodikOpcio;
    private System.Windows.Forms.Label lblRaktar;
    private System.Windows.Forms.Button btnMindEladott;
    private System.Windows.Forms.Label lblInfoCim;
    private System.Windows.Forms.Label lblInfo;
    private System.Windows.Forms.Panel pnlKereses;
    private System.Windows.Forms.Label lblKereses;
    private System.Windows.Forms.TextBox txtKereses;

    /// <summary>
    /// Throws on an empty list because the warehouse is read from element zero. The foreach also
    /// casts every element to NetworkInvoker.
    /// </summary>
    public IconToken(System.Collections.Generic.List<BelsaVia.Szamlak.AbsztraktSzamla> szamlaLista) {
      this.szamlaMasolatok =  new System.Collections.Generic.List<NetworkInvoker>();
      oszlopErtekek = new Dictionary<string, Dictionary<BelsaVia.Alaposztalyok.Termek, double>>();
      eladando = new Dictionary<BelsaVia.Alaposztalyok.Termek, double>();
      jovairando = new Dictionary<BelsaVia.Alaposztalyok.Termek, double>();
      eladott = new Dictionary<BelsaVia.Alaposztalyok.Termek, double>();
      egysegarak = new Dictionary<BelsaVia.Alaposztalyok.Termek, double>();
      eredetiTetelek = new Dictionary<BelsaVia.Alaposztalyok.Termek, List<BelsaVia.Szamlak.SzamlaTetel>>();
      eredetiMennyisegek = new Dictionary<BelsaVia.Alaposztalyok.Termek, double>();
      szamlaTetelek = new List<BelsaVia.Szamlak.SzamlaTetel>();
      // The controls must exist before the warehouse label is written and before the grid is
      // configured.
      InitializeComponent();
      raktar = szamlaLista[0].Raktar;
      lblRaktar.Text = raktar.ToString();
      szamlak = new List<NetworkInvoker>();
      foreach (NetworkInvoker szamla in szamlaLista) {
        szamlak.Add(szamla);
        // A clone is kept next to each original, because the originals' line quantities are
        // consumed during the final split.
        this.szamlaMasolatok.Add((NetworkInvoker)szamla.Clone());
      }
      // Fills szamlaTetelek with one merged clone per product. The loop below depends on this, so
      // the call must stay before it.
      TetelekOsszevonasa(szamlak);
      btnMentes.BackColor = BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.LezargombSzine;
      foreach (BelsaVia.Szamlak.SzamlaTetel sztetel in szamlaTetelek) {
        try {
          // A merged line already holds the quantity summed over all invoices, so this records the
          // product's total. For example, lines of 3 and 2 give 5.
          if (!eredetiMennyisegek.ContainsKey(sztetel.Tetel)) {
            eredetiMennyisegek.Add(sztetel.Tetel, sztetel.Mennyiseg);
          }
          if (!egysegarak.ContainsKey(sztetel.Tetel)) {
            //A megadott ár bruttó. Nettóra átszámítani nem tudjuk mert akár 80% osztási eredménnyel számol a program. De így lehet, hogy centekre is szeretne osztani 
            //nem tudjuk decimálisan megkötni az értékeket. Marad a kerekítés
            egysegarak.Add(sztetel.Tetel, sztetel.BruttoErtek);
          }
        } catch {
          
        }
      }
      // Sorting only changes the row order of the grid source. The dictionaries are keyed by
      // product, so their lookups are unaffected.
      GroupManager txComparer = new GroupManager();
      szamlaTetelek.Sort(txComparer);
      // Runs last, because the grid binds to szamlaTetelek and reads every dictionary filled
      // above.
      GridBeallitasa();
    }

    /// <summary>
    /// A számlák tételeinek összevonása termékenként
    /// </summary>
    /// <param name="szamlaLista"></param>
    private void TetelekOsszevonasa(IEnumerable<NetworkInvoker> szamlaLista) {
      // The buyer is taken from the first invoice only. The other invoices' buyers are not read.
      bool bFirst = true;
      foreach (NetworkInvoker szamla in szamlaLista) {
        if (bFirst) {
          vevo = szamla.Vevo; bFirst = false;
        }
        // Each original line is either added to an existing merged line, matched by product
        // Azonosito, or cloned as a new merged line.
        foreach (BelsaVia.Szamlak.SzamlaTetel sztetel in szamla.Tetelek) {
          if (!MeglevoTetelhezAd(sztetel)) {
            try {
              // The clone is what the grid shows and what MeglevoTetelhezAd adds to, so the
              // original invoice line keeps its own quantity.
              BelsaVia.Szamlak.SzamlaTetel newSztetel = (BelsaVia.Szamlak.SzamlaTetel)sztetel.Clone();

              if (!eredetiTetelek.ContainsKey(newSztetel.Tetel)) {
                eredetiTetelek.Add(newSztetel.Tetel, new List<BelsaVia.Szamlak.SzamlaTetel>());
                // The uncloned original is stored, because TetelekSzetosztasa later draws the
                // split quantities from these lines.
                eredetiTetelek[newSztetel.Tetel].Add(sztetel);
              }

              szamlaTetelek.Add(newSztetel);
              // eladando starts with the quantity of the line that created the merged entry.
              // eladott and jovairando start at zero.
              if (!eladando.ContainsKey(newSztetel.Tetel)) {
                eladando.Add(newSztetel.Tetel, newSztetel.Mennyiseg);
              } else {
                eladando[newSztetel.Tetel] += newSztetel.Mennyiseg;
              }

              if (!eladott.ContainsKey(newSztetel.Tetel))
                eladott.Add(newSztetel.Tetel, 0d);

              if (!jovairando.ContainsKey(newSztetel.Tetel))
                jovairando.Add(newSztetel.Tetel, 0d);
            } catch {
              
            }
          }
        }
      }
    }

    /// <summary>
    /// Does a linear scan of the merged lines. On the first match by product Azonosito, it records
    /// the original line under the merged line's product and adds its quantity. It returns false
    /// when no merged line exists yet.
    /// </summary>
    private bool MeglevoTetelhezAd(BelsaVia.Szamlak.SzamlaTetel ujTetel) {
      foreach (BelsaVia.Szamlak.SzamlaTetel sztetel in szamlaTetelek) {
        if (ujTetel.Tetel.Azonosito == sztetel.Tetel.Azonosito) {
          eredetiTetelek[sztetel.Tetel].Add(ujTetel);
          // For example, a merged line of 3 plus a new line of 2 becomes 5.
          sztetel.Mennyiseg += ujTetel.Mennyiseg;
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Mentés. Levalidálja a formot. Hibanélkül meghívja a 
    /// kül. metódust.
    /// </summary>
    private void btnMentes_Click(object sender, EventArgs e) {
      // Nothing is hidden or disposed unless validation passes. Otherwise the user stays on the
      // form with a message.
      if (Ervenyes()) {
        this.Visible = false;
        dgwTetelek.Dispose();
        List<BelsaVia.Szamlak.SzamlaTetel> eladandoTetelek;
        List<BelsaVia.Szamlak.SzamlaTetel> jovairandoTetelek;
        List<BelsaVia.Szamlak.SzamlaTetel> eladottTetelek;
        // Must run before this form is disposed, because it reads the dictionaries and the
        // original lines held here.
        AdatokKinyerese(out eladandoTetelek, out jovairandoTetelek, out eladottTetelek);
        Hide();
        // The three item lists, warehouse, buyer, untouched invoice clones and both checkbox
        // states are passed positionally as constructor arguments for ToolboxService.
        Form ujAblak = BelsaVia.MainWindow.ChangeDatabase.MDIShow(typeof(ToolboxService), new object[] {
          eladandoTetelek, jovairandoTetelek, eladottTetelek, raktar, vevo, szamlaMasolatok,
          chkElsoOpcio.Checked, chkMasodikOpcio.Checked
        });
        Dispose();
        BelsaVia.MainWindow.ChangeDatabase.PublishWindow(this, new EventArgs());
      } else {
        BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(444670));
      }
    }

    /// <summary>
    /// Egyeznek-e a mennyiségek, és raktároz-e?
    /// </summary>
    /// <returns></returns>
    private bool Ervenyes() {
      // This becomes true only if some product has a nonzero eladott or jovairando quantity, so a
      // split that keeps everything in eladando is rejected.
      bool raktarozas = false;
      foreach (KeyValuePair<BelsaVia.Alaposztalyok.Termek, double> osszesitett in eredetiMennyisegek) {
        double szumma = 0;
        szumma += eladando[osszesitett.Key];//Eladandó
        szumma += eladott[osszesitett.Key];//Eladott
        szumma += jovairando[osszesitett.Key];//Jóváírt
        if (!(eladott[osszesitett.Key] == 0 && jovairando[osszesitett.Key] == 0)) raktarozas = true;
        // The three buckets must add up exactly to the original quantity. For example, an original
        // of 10 with 3, 4 and 3 passes, but 3, 4 and 2 fails. With no products, the method returns
        // false.
        if (osszesitett.Value != szumma) {
          return false;
        }
      }
      return raktarozas;
    }

    /// <summary>
    /// Adatok kinyerése
    /// </summary>
    /// <param name="eladandoTetelek"></param>
    /// <param name="jovairandoTetelek"></param>
    /// <param name="eladottTetelek"></param>
    private void AdatokKinyerese(out List<BelsaVia.Szamlak.SzamlaTetel> eladandoTetelek, out List<BelsaVia.Szamlak.SzamlaTetel> jovairandoTetelek, out List<BelsaVia.Szamlak.SzamlaTetel> eladottTetelek) {
      eladandoTetelek = new List<BelsaVia.Szamlak.SzamlaTetel>();
      jovairandoTetelek = new List<BelsaVia.Szamlak.SzamlaTetel>();
      eladottTetelek = new List<BelsaVia.Szamlak.SzamlaTetel>();
      // The order matters: each call lowers the original lines' quantities, so eladando takes from
      // the first lines, and eladott and jovairando take from what is left.
      TetelekSzetosztasa(eladando, eladandoTetelek);
      TetelekSzetosztasa(eladott, eladottTetelek);
      TetelekSzetosztasa(jovairando, jovairandoTetelek);
      // Each eladott item is matched by item Azonosito against every stored original line, and eyl
      // is called with its product's current unit price from egysegarak.
      foreach (BelsaVia.Szamlak.SzamlaTetel eladottTetel in eladottTetelek) {
        //Vajon melyik tipushoz tartozik?
        foreach (KeyValuePair<BelsaVia.Alaposztalyok.Termek, List<BelsaVia.Szamlak.SzamlaTetel>> tetel in eredetiTetelek) {
          foreach (BelsaVia.Szamlak.SzamlaTetel sztetel in tetel.Value) {
            if (sztetel.Azonosito == eladottTetel.Azonosito)
              eladottTetel.eyl(egysegarak[tetel.Key]);
          }
        }//foreach
      }//foreach
    }

    /// <summary>
    /// Walks each product's original lines in order and takes quantity from them until the bucket
    /// amount is used up. Lines already at zero are skipped. For example, with originals of 3 and 2
    /// and a bucket of 4, the whole first line is copied and set to 0, then 1 is copied from the
    /// second line, which keeps 1.
    /// </summary>
    private void TetelekSzetosztasa(Dictionary<BelsaVia.Alaposztalyok.Termek, double> mennyisegek, List<BelsaVia.Szamlak.SzamlaTetel> celLista) {
      foreach (BelsaVia.Alaposztalyok.Termek termek in mennyisegek.Keys) {
        List<BelsaVia.Szamlak.SzamlaTetel> eredeti = eredetiTetelek[termek];
        double maradek = mennyisegek[termek];
        // A bucket of zero or less produces no items for that product.
        if (maradek > 0) {
          foreach (BelsaVia.Szamlak.SzamlaTetel tetel in eredeti) {
            if (tetel.Mennyiseg > 0) {
              // When the remaining amount equals the line's quantity, the else branch runs. It
              // copies the full amount, leaves the line at 0 and stops.
              if (maradek > tetel.Mennyiseg) {
                celLista.Add((BelsaVia.Szamlak.SzamlaTetel)tetel.Clone());
                szamlaTetelek.Remove(tetel);
                maradek -= tetel.Mennyiseg;
                tetel.Mennyiseg = 0;
              } else {
                BelsaVia.Szamlak.SzamlaTetel sztetelCopy = (BelsaVia.Szamlak.SzamlaTetel)tetel.Clone();
                sztetelCopy.Mennyiseg = maradek;
                celLista.Add(sztetelCopy);
                tetel.Mennyiseg -= maradek;
                break;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Minden tétel eladottnak jelölése
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnMindEladott_Click(object sender, EventArgs e) {
      // Goes through the same path as a cell edit. For example, an original of 5 with jovairando 0
      // gives eladott 5 and eladando 0. If jovairando was 2, eladando would be 5-5-2=-3, so that
      // product is reset to eladando 5 with the other buckets at 0.
      foreach (KeyValuePair<BelsaVia.Alaposztalyok.Termek, double> tetel in eredetiMennyisegek) {
        MennyisegBeallitasa(tetel.Key, ImageToken.ChangeDatabase(442740), tetel.Value);
      }
      // Virtual-mode cells are not bound to the dictionaries, so the grid must be repainted to
      // fetch the new values.
      dgwTetelek.Invalidate();
    }

    private void GridBeallitasa() {
      #region Grid layout beallitasok
      //Datasource
      dgwTetelek.VirtualMode = true;
      // With VirtualMode on, the unbound columns added below take their values from
      // CellValueNeeded instead of storing them in the cells.
      dgwTetelek.DataSource = szamlaTetelek;

      //Oszlopok beállítása
      dgwTetelek.Columns[ImageToken.ChangeDatabase(406741)].Visible = false;
      // Every column generated from the data source is hidden and read-only. The one shown again
      // further down is the only visible bound column.
      foreach (DataGridViewColumn column in dgwTetelek.Columns) {
        column.ReadOnly = true;
        column.Visible = false;
      }

      //Oszlopok létrehozása
      //Egységár
      int egysegarIndex = dgwTetelek.Columns.Add(ImageToken.ChangeDatabase(442588), ImageToken.ChangeDatabase(270797));
      // The unit price column is typed as string and made editable. Its text is parsed back to a
      // number in CellValuePushed and when the value column is computed.
      dgwTetelek.Columns[ImageToken.ChangeDatabase(442588)].ValueType = typeof(string);
      dgwTetelek.Columns[ImageToken.ChangeDatabase(442588)].ReadOnly = false;
      //Érték
      int ertekIndex = dgwTetelek.Columns.Add(ImageToken.ChangeDatabase(442627), ImageToken.ChangeDatabase(343820));
      // The value column is computed in CellValueNeeded, so it is read-only.
      dgwTetelek.Columns[ImageToken.ChangeDatabase(442627)].ReadOnly = true;
      //Átadandó
      int atadandoIndex = dgwTetelek.Columns.Add(ImageToken.ChangeDatabase(442680), ImageToken.ChangeDatabase(442703));
      //Eladott
      int eladottIndex = dgwTetelek.Columns.Add(ImageToken.ChangeDatabase(442740), ImageToken.ChangeDatabase(442755));
      //Visszatérő
      int visszateroIndex = dgwTetelek.Columns.Add(ImageToken.ChangeDatabase(442794), ImageToken.ChangeDatabase(442817));
      //Cikkszám
      int cikkszamIndex = dgwTetelek.Columns.Add(ImageToken.ChangeDatabase(1558), ImageToken.ChangeDatabase(197907));
      //Megnevezés
      int megnevezesIndex = dgwTetelek.Columns.Add(ImageToken.ChangeDatabase(1594), ImageToken.ChangeDatabase(197929));

      //Fejlécek beállítása
      dgwTetelek.Columns[ImageToken.ChangeDatabase(1594)].Width = 270;
      // This is the single bound column made visible again after the loop above hid them all.
      dgwTetelek.Columns[ImageToken.ChangeDatabase(1575)].Width = 70; dgwTetelek.Columns[ImageToken.ChangeDatabase(1575)].Visible = true;
      dgwTetelek.Columns[ImageToken.ChangeDatabase(180682)].Width = 80;
      dgwTetelek.Columns[ImageToken.ChangeDatabase(277893)].Width = 80;
      dgwTetelek.Columns[ImageToken.ChangeDatabase(442680)].Width = 80;
      dgwTetelek.Columns[ImageToken.ChangeDatabase(442740)].Width = 80;
      dgwTetelek.Columns[ImageToken.ChangeDatabase(442794)].Width = 80;

      //Oszlopok sorrendje, és megjelenése
      int j = 0;
      dgwTetelek.Columns[ImageToken.ChangeDatabase(1558)].DisplayIndex = j++;
      dgwTetelek.Columns[ImageToken.ChangeDatabase(1594)].DisplayIndex = j++;
      dgwTetelek.Columns[ImageToken.ChangeDatabase(442588)].DisplayIndex = j++;
      dgwTetelek.Columns[ImageToken.ChangeDatabase(442627)].DisplayIndex = j++;
      dgwTetelek.Columns[ImageToken.ChangeDatabase(1575)].DisplayIndex = j++;
      dgwTetelek.Columns[ImageToken.ChangeDatabase(442740)].DisplayIndex = j++;

      dgwTetelek.Columns[ImageToken.ChangeDatabase(442680)].ValueType = typeof(double);
      dgwTetelek.Columns[ImageToken.ChangeDatabase(442740)].ValueType = typeof(double);
      dgwTetelek.Columns[ImageToken.ChangeDatabase(442794)].ValueType = typeof(double);

      //Cellastílus
      dgwTetelek.Columns[ImageToken.ChangeDatabase(442588)].DefaultCellStyle.Font = new Font(ImageToken.ChangeDatabase(265686), 12, FontStyle.Bold);
      dgwTetelek.Columns[ImageToken.ChangeDatabase(442680)].DefaultCellStyle.Font = new Font(ImageToken.ChangeDatabase(265686), 12, FontStyle.Bold);
      dgwTetelek.Columns[ImageToken.ChangeDatabase(442740)].DefaultCellStyle.Font = new Font(ImageToken.ChangeDatabase(265686), 12, FontStyle.Bold);
      dgwTetelek.Columns[ImageToken.ChangeDatabase(442794)].DefaultCellStyle.Font = new Font(ImageToken.ChangeDatabase(265686), 12, FontStyle.Bold);
      // Maps the three editable quantity columns to their bucket dictionaries, so
      // MennyisegBeallitasa can read and write a bucket by column name.
      oszlopErtekek.Add(ImageToken.ChangeDatabase(442680), eladando);
      oszlopErtekek.Add(ImageToken.ChangeDatabase(442740), eladott);
      oszlopErtekek.Add(ImageToken.ChangeDatabase(442794), jovairando);
      #endregion

      #region Validacio
      // With a handler attached, the grid does not show its own error dialog for conversion
      // errors. This handler does nothing.
      dgwTetelek.DataError += new DataGridViewDataErrorEventHandler(dgwTetelek_DataError);

      dgwTetelek.CellValueNeeded += new DataGridViewCellValueEventHandler(dgwTetelek_CellValueNeeded);
      dgwTetelek.CellValuePushed += new DataGridViewCellValueEventHandler(dgwTetelek_CellValuePushed);

      // Runs after the handlers are attached. In virtual mode, each assignment to an unbound cell
      // is routed through CellValuePushed and so into the dictionaries.
      foreach (DataGridViewRow row in dgwTetelek.Rows) {
        row.Cells[ImageToken.ChangeDatabase(442680)].Value = row.Cells[ImageToken.ChangeDatabase(1575)].Value;
        row.Cells[ImageToken.ChangeDatabase(442588)].Value = row.Cells[ImageToken.ChangeDatabase(180682)].Value;
      }
      #endregion
    }

    /// <summary>
    /// Mennyiségváltozás kezelése.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgwTetelek_CellValuePushed(object sender, DataGridViewCellValueEventArgs e) {
      try {
        int RowIndex = e.RowIndex;
        int ColumnIndex = e.ColumnIndex;
        object Value = e.Value;

        BelsaVia.Szamlak.SzamlaTetel t = (BelsaVia.Szamlak.SzamlaTetel)dgwTetelek.Rows[RowIndex].DataBoundItem;
        string CellName = dgwTetelek.Columns[ColumnIndex].Name;

        double Ertek = Convert.ToDouble(Value);

        // Called for every edited column. It has no effect unless the column is one of the three
        // quantity columns.
        MennyisegBeallitasa(t.Tetel, CellName, Ertek);

        if (CellName == ImageToken.ChangeDatabase(442588)) {//Egységár
          try {
            // A non-empty result from EditForm keeps the typed price rounded to the currency's
            // decimals, so 12.3456 with 2 decimals becomes 12.35. An empty result or an exception
            // sets the price to 1.
            string cikksor = BelsaVia.MainWindow.EditForm(Convert.ToString(Ertek));
            if (cikksor != string.Empty) {
              double ki = Ertek;
              egysegarak[((BelsaVia.Szamlak.SzamlaTetel)dgwTetelek.Rows[RowIndex].DataBoundItem).Tetel] = Math.Round(ki, t.Penznem.Tizedesjegy);
            } else {
              egysegarak[((BelsaVia.Szamlak.SzamlaTetel)dgwTetelek.Rows[RowIndex].DataBoundItem).Tetel] = 1;
            }
            lblOsszeg.Text = OsszegSzoveg();
          } catch (Exception) {
            egysegarak[((BelsaVia.Szamlak.SzamlaTetel)dgwTetelek.Rows[RowIndex].DataBoundItem).Tetel] = 1;
          }
        }
        // Repaints the grid so the dependent quantity and value cells are fetched again.
        dgwTetelek.Invalidate();
      } catch (Exception ex) {
        BelsaVia.MainWindow.eya(ex.Message);
      }
    }

    /// <summary>
    /// Editing eladott or jovairando stores the value and recomputes eladando as the original minus
    /// both. For example, an original of 10 with eladott 4 and jovairando 3 gives eladando 3.
    /// Setting eladott to 8 would give -1, so the product resets to 10, 0 and 0. A negative input
    /// resets it the same way.
    /// </summary>
    private void MennyisegBeallitasa(BelsaVia.Alaposztalyok.Termek termek, string oszlopNev, double mennyiseg) {
      if (oszlopNev == ImageToken.ChangeDatabase(442740) || oszlopNev == ImageToken.ChangeDatabase(442794)) {//Eladott vagy visszatérő cella lett módosítva
        try {
          string dr = oszlopNev;
          double arg = mennyiseg;
          if (arg < 0) {
            throw new Exception(ImageToken.ChangeDatabase(444818));
          } else {
            //Adott cella értékének beállítása
            oszlopErtekek[dr][termek] = arg;
            //Átadott cella értékének módosítása
            oszlopErtekek[ImageToken.ChangeDatabase(442680)][termek] = eredetiMennyisegek[termek] - oszlopErtekek[ImageToken.ChangeDatabase(442740)][termek] - oszlopErtekek[ImageToken.ChangeDatabase(442794)][termek];
            if (oszlopErtekek[ImageToken.ChangeDatabase(442680)][termek] < 0) {
              throw new BelsaVia.ArtException(ImageToken.ChangeDatabase(444907));
            }
            // The total label is updated only when the edit is accepted. The reset path leaves it
            // as it was.
            lblOsszeg.Text = OsszegSzoveg();
          }
        } catch (Exception) {
          oszlopErtekek[ImageToken.ChangeDatabase(442680)][termek] = eredetiMennyisegek[termek];
          oszlopErtekek[ImageToken.ChangeDatabase(442794)][termek] = 0;
          oszlopErtekek[ImageToken.ChangeDatabase(442740)][termek] = 0;
          oszlopErtekek[ImageToken.ChangeDatabase(442680)][termek] = oszlopErtekek[ImageToken.ChangeDatabase(442680)][termek];
          oszlopErtekek[ImageToken.ChangeDatabase(442794)][termek] = 0;
          oszlopErtekek[ImageToken.ChangeDatabase(442740)][termek] = 0;
        }
      } else if (oszlopNev == ImageToken.ChangeDatabase(442680)) {//Átadott
        try {
          //Ha annyi maradt ezt lehet átadni
          if ((eredetiMennyisegek[termek] - oszlopErtekek[ImageToken.ChangeDatabase(442794)][termek] - oszlopErtekek[ImageToken.ChangeDatabase(442740)][termek] >= mennyiseg) && (mennyiseg >= 0)) {
            oszlopErtekek[ImageToken.ChangeDatabase(442680)][termek] = mennyiseg;
          } else {//Ez nem jó az osszes darab van átadva
            oszlopErtekek[ImageToken.ChangeDatabase(442680)][termek] = eredetiMennyisegek[termek];
            oszlopErtekek[ImageToken.ChangeDatabase(442794)][termek] = 0;
            oszlopErtekek[ImageToken.ChangeDatabase(442740)][termek] = 0;
            oszlopErtekek[ImageToken.ChangeDatabase(442680)][termek] = oszlopErtekek[ImageToken.ChangeDatabase(442680)][termek];
            oszlopErtekek[ImageToken.ChangeDatabase(442794)][termek] = 0;
            oszlopErtekek[ImageToken.ChangeDatabase(442740)][termek] = 0;
          }
        } catch (Exception valami) {
          // A failed lookup here shows the message and closes the whole form.
          BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(445012) + valami.Message);
          this.Close();
        }
      }
    }

    private string OsszegSzoveg() {
      double szum = 0;
      // Reading an unbound cell's Value in virtual mode calls CellValueNeeded, so this sums
      // freshly computed row values.
      foreach (DataGridViewRow row in dgwTetelek.Rows) {
        szum += Convert.ToDouble(row.Cells[ImageToken.ChangeDatabase(442627)].Value);
      }
      // Uses the decimal places of the first invoice's currency for every row.
      return string.Format(LineInvoker.EditForm(szamlak[0].Penznem.Tizedesjegy), szum);
    }

    private void dgwTetelek_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e) {
      string columnName = dgwTetelek.Columns[e.ColumnIndex].Name;
      if (columnName == ImageToken.ChangeDatabase(1558)) {
        e.Value = ((BelsaVia.Szamlak.SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem).Tetel.Cikkszam;
      } else if (columnName == ImageToken.ChangeDatabase(442680)) {
        e.Value = eladando[((BelsaVia.Szamlak.SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem).Tetel];
      } else if (columnName == ImageToken.ChangeDatabase(442740)) {
        e.Value = eladott[((BelsaVia.Szamlak.SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem).Tetel];
      } else if (columnName == ImageToken.ChangeDatabase(442794)) {
        e.Value = jovairando[((BelsaVia.Szamlak.SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem).Tetel];
      } else if (columnName == ImageToken.ChangeDatabase(1594)) {
        e.Value = ((BelsaVia.Szamlak.SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem).Tetel.Megnevezes;
      } else if (columnName == ImageToken.ChangeDatabase(442588)) {
        e.Value = egysegarak[((BelsaVia.Szamlak.SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem).Tetel].ToString();
      } else if (columnName == ImageToken.ChangeDatabase(442627)) {
        // The row value is the unit price, parsed back from the price cell's text, times the
        // eladott quantity only, rounded to the first invoice's currency decimals. For example, a
        // price of 250 with eladott 3 and 0 decimals gives 750.
        e.Value = Math.Round(Convert.ToDouble(dgwTetelek.Rows[e.RowIndex].Cells[ImageToken.ChangeDatabase(442588)].Value) * eladott[((BelsaVia.Szamlak.SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem).Tetel], szamlak[0].Penznem.Tizedesjegy);
      }
    }

    private void dgwTetelek_DataError(object sender, DataGridViewDataErrorEventArgs e) {
    }

    private void txtKereses_KeyPress(object sender, KeyPressEventArgs e) {
    }

    private void txtKereses_KeyDown(object sender, KeyEventArgs e) {
      // Only Enter starts a search. Other keys are left to the text box.
      if (e.KeyCode != Keys.Return) return;
      string keresett = txtKereses.Text;
      foreach (DataGridViewRow row in dgwTetelek.Rows) {
        BelsaVia.Szamlak.SzamlaTetel csoport = (BelsaVia.Szamlak.SzamlaTetel)row.DataBoundItem;
        // string.Contains is ordinal and case-sensitive, so the search text must match the name,
        // Cikkszam, GyariKod or Vonalkod exactly as written.
        if (csoport.Tetel.Megnevezes.Contains(keresett) || csoport.Tetel.Cikkszam.Contains(keresett) || csoport.Tetel.GyariKod.Contains(keresett) || csoport.Tetel.Vonalkod.Contains(keresett)) {
          // The loop does not stop at the first hit, so the last matching row ends up as the
          // current cell, in edit mode in the eladott column.
          dgwTetelek.CurrentCell = row.Cells[ImageToken.ChangeDatabase(442740)];
          dgwTetelek.CurrentCell.Selected = true;
          bool valami = dgwTetelek.BeginEdit(true);
        }
      }
    }

    /// <summary>
    /// Clean Up any Resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Only a disposing call releases the designer components. The base call then disposes the
      // form and its controls.
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      this.btnMentes = new System.Windows.Forms.Button();
      this.lblRaktarCim = new System.Windows.Forms.Label();
      this.pnlAlso = new System.Windows.Forms.Panel();
      this.btnMindEladott = new System.Windows.Forms.Button();
      this.lblInfo = new System.Windows.Forms.Label();
      this.lblRaktar = new System.Windows.Forms.Label();
      this.chkMasodikOpcio = new System.Windows.Forms.CheckBox();
      this.lblOsszeg = new System.Windows.Forms.Label();
      this.lblOsszegCim = new System.Windows.Forms.Label();
      this.lblInfoCim = new System.Windows.Forms.Label();
      this.chkElsoOpcio = new System.Windows.Forms.CheckBox();
      this.pnlKozep = new System.Windows.Forms.Panel();
      this.pnlKereses = new System.Windows.Forms.Panel();
      this.lblKereses = new System.Windows.Forms.Label();
      this.txtKereses = new System.Windows.Forms.TextBox();
      this.dgwTetelek = new BelsaVia.Controls.SzamlaTetelDgw();
      this.pnlAlso.SuspendLayout();
      this.pnlKozep.SuspendLayout();
      this.pnlKereses.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgwTetelek)).BeginInit();
      this.SuspendLayout();
      // 
      // btnMentes
      // 
      this.btnMentes.Location = new System.Drawing.Point(791, 13);
      this.btnMentes.Name = ImageToken.ChangeDatabase(443130);
      this.btnMentes.Size = new System.Drawing.Size(92, 50);
      this.btnMentes.TabIndex = 3;
      this.btnMentes.Text = ImageToken.ChangeDatabase(328277);
      this.btnMentes.UseVisualStyleBackColor = true;
      this.btnMentes.Click += new System.EventHandler(this.btnMentes_Click);
      // 
      // lblRaktarCim
      // 
      this.lblRaktarCim.AutoSize = true;
      this.lblRaktarCim.Location = new System.Drawing.Point(10, 35);
      this.lblRaktarCim.Name = ImageToken.ChangeDatabase(502);
      this.lblRaktarCim.Size = new System.Drawing.Size(39, 13);
      this.lblRaktarCim.TabIndex = 3;
      this.lblRaktarCim.Text = ImageToken.ChangeDatabase(204003);
      // 
      // pnlAlso
      // 
      this.pnlAlso.Controls.Add(this.btnMindEladott);
      this.pnlAlso.Controls.Add(this.lblInfo);
      this.pnlAlso.Controls.Add(this.lblRaktar);
      this.pnlAlso.Controls.Add(this.chkMasodikOpcio);
      this.pnlAlso.Controls.Add(this.lblOsszeg);
      this.pnlAlso.Controls.Add(this.lblOsszegCim);
      this.pnlAlso.Controls.Add(this.lblInfoCim);
      this.pnlAlso.Controls.Add(this.chkElsoOpcio);
      this.pnlAlso.Controls.Add(this.lblRaktarCim);
      this.pnlAlso.Controls.Add(this.btnMentes);
      this.pnlAlso.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlAlso.Location = new System.Drawing.Point(0, 433);
      this.pnlAlso.Name = ImageToken.ChangeDatabase(298998);
      this.pnlAlso.Size = new System.Drawing.Size(1075, 77);
      this.pnlAlso.TabIndex = 4;
      // 
      // btnMindEladott
      // 
      this.btnMindEladott.Location = new System.Drawing.Point(397, 13);
      this.btnMindEladott.Name = ImageToken.ChangeDatabase(443271);
      this.btnMindEladott.Size = new System.Drawing.Size(108, 50);
      this.btnMindEladott.TabIndex = 9;
      this.btnMindEladott.Text = ImageToken.ChangeDatabase(443310);
      this.btnMindEladott.UseVisualStyleBackColor = true;
      this.btnMindEladott.Click += new System.EventHandler(this.btnMindEladott_Click);
      // 
      // lblInfo
      // 
      this.lblInfo.AutoSize = true;
      this.lblInfo.Font = new System.Drawing.Font(ImageToken.ChangeDatabase(461), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lblInfo.Location = new System.Drawing.Point(58, 12);
      this.lblInfo.Name = ImageToken.ChangeDatabase(296909);
      this.lblInfo.Size = new System.Drawing.Size(48, 13);
      this.lblInfo.TabIndex = 8;
      this.lblInfo.Text = ImageToken.ChangeDatabase(311385);
      // 
      // lblRaktar
      // 
      this.lblRaktar.AutoSize = true;
      this.lblRaktar.Font = new System.Drawing.Font(ImageToken.ChangeDatabase(461), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lblRaktar.Location = new System.Drawing.Point(58, 35);
      this.lblRaktar.Name = ImageToken.ChangeDatabase(304048);
      this.lblRaktar.Size = new System.Drawing.Size(54, 13);
      this.lblRaktar.TabIndex = 8;
      this.lblRaktar.Text = ImageToken.ChangeDatabase(210634);
      // 
      // chkMasodikOpcio
      // 
      this.chkMasodikOpcio.AutoSize = true;
      this.chkMasodikOpcio.Checked = true;
      this.chkMasodikOpcio.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkMasodikOpcio.Location = new System.Drawing.Point(527, 40);
      this.chkMasodikOpcio.Name = ImageToken.ChangeDatabase(443680);
      this.chkMasodikOpcio.Size = new System.Drawing.Size(201, 17);
      this.chkMasodikOpcio.TabIndex = 7;
      this.chkMasodikOpcio.Text = ImageToken.ChangeDatabase(443751);
      this.chkMasodikOpcio.UseVisualStyleBackColor = true;
      // 
      // lblOsszeg
      // 
      this.lblOsszeg.AutoSize = true;
      this.lblOsszeg.Font = new System.Drawing.Font(ImageToken.ChangeDatabase(461), 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lblOsszeg.Location = new System.Drawing.Point(889, 35);
      this.lblOsszeg.Name = ImageToken.ChangeDatabase(443345);
      this.lblOsszeg.Size = new System.Drawing.Size(25, 25);
      this.lblOsszeg.TabIndex = 6;
      this.lblOsszeg.Text = ImageToken.ChangeDatabase(78018);
      this.lblOsszeg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblOsszegCim
      // 
      this.lblOsszegCim.AutoSize = true;
      this.lblOsszegCim.Location = new System.Drawing.Point(890, 18);
      this.lblOsszegCim.Name = ImageToken.ChangeDatabase(275702);
      this.lblOsszegCim.Size = new System.Drawing.Size(104, 13);
      this.lblOsszegCim.TabIndex = 5;
      this.lblOsszegCim.Text = ImageToken.ChangeDatabase(443384);
      // 
      // lblInfoCim
      // 
      this.lblInfoCim.AutoSize = true;
      this.lblInfoCim.Location = new System.Drawing.Point(10, 12);
      this.lblInfoCim.Name = ImageToken.ChangeDatabase(296922);
      this.lblInfoCim.Size = new System.Drawing.Size(41, 13);
      this.lblInfoCim.TabIndex = 3;
      this.lblInfoCim.Text = ImageToken.ChangeDatabase(311385);
      // 
      // chkElsoOpcio
      // 
      this.chkElsoOpcio.AutoSize = true;
      this.chkElsoOpcio.Location = new System.Drawing.Point(527, 17);
      this.chkElsoOpcio.Name = ImageToken.ChangeDatabase(443826);
      this.chkElsoOpcio.Size = new System.Drawing.Size(242, 17);
      this.chkElsoOpcio.TabIndex = 4;
      this.chkElsoOpcio.Text = ImageToken.ChangeDatabase(443867);
      this.chkElsoOpcio.UseVisualStyleBackColor = true;
      // 
      // pnlKozep
      // 
      this.pnlKozep.Controls.Add(this.dgwTetelek);
      this.pnlKozep.Controls.Add(this.pnlKereses);
      this.pnlKozep.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlKozep.Location = new System.Drawing.Point(0, 0);
      this.pnlKozep.Name = ImageToken.ChangeDatabase(301843);
      this.pnlKozep.Size = new System.Drawing.Size(1075, 433);
      this.pnlKozep.TabIndex = 5;
      // 
      // pnlKereses
      // 
      this.pnlKereses.Controls.Add(this.lblKereses);
      this.pnlKereses.Controls.Add(this.txtKereses);
      this.pnlKereses.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlKereses.Location = new System.Drawing.Point(0, 0);
      this.pnlKereses.Name = ImageToken.ChangeDatabase(301416);
      this.pnlKereses.Size = new System.Drawing.Size(1075, 57);
      this.pnlKereses.TabIndex = 2;
      // 
      // lblKereses
      // 
      this.lblKereses.AutoSize = true;
      this.lblKereses.Location = new System.Drawing.Point(3, 9);
      this.lblKereses.Name = ImageToken.ChangeDatabase(295323);
      this.lblKereses.Size = new System.Drawing.Size(40, 13);
      this.lblKereses.TabIndex = 1;
      this.lblKereses.Text = ImageToken.ChangeDatabase(443421);
      // 
      // txtKereses
      // 
      this.txtKereses.Font = new System.Drawing.Font(ImageToken.ChangeDatabase(461), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.txtKereses.Location = new System.Drawing.Point(5, 26);
      this.txtKereses.Name = ImageToken.ChangeDatabase(304245);
      this.txtKereses.Size = new System.Drawing.Size(293, 26);
      this.txtKereses.TabIndex = 0;
      this.txtKereses.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKereses_KeyDown);
      this.txtKereses.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKereses_KeyPress);
      // 
      // dgwTetelek
      // 
      this.dgwTetelek.AllowUserToAddRows = false;
      this.dgwTetelek.AllowUserToDeleteRows = false;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.Font = new System.Drawing.Font(ImageToken.ChangeDatabase(461), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgwTetelek.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.dgwTetelek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle2.Font = new System.Drawing.Font(ImageToken.ChangeDatabase(461), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dgwTetelek.DefaultCellStyle = dataGridViewCellStyle2;
      this.dgwTetelek.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgwTetelek.Location = new System.Drawing.Point(0, 57);
      this.dgwTetelek.Name = ImageToken.ChangeDatabase(303818);
      this.dgwTetelek.Size = new System.Drawing.Size(1075, 376);
      this.dgwTetelek.TabIndex = 1;
      // 
      // IconToken
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1075, 510);
      this.Controls.Add(this.pnlKozep);
      this.Controls.Add(this.pnlAlso);
      this.Name = ImageToken.ChangeDatabase(445133);
      this.Text = ImageToken.ChangeDatabase(443481);
      this.pnlAlso.ResumeLayout(false);
      this.pnlAlso.PerformLayout();
      this.pnlKozep.ResumeLayout(false);
      this.pnlKereses.ResumeLayout(false);
      this.pnlKereses.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgwTetelek)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
