/*
 * Manages the list of currencies: a read-only grid bound to Penznem records loaded from Adattar,
 * buttons that open the add and edit dialogs or delete the selected row, a rate refresh, a saved
 * startup-refresh setting, and a two-way converter between two chosen currencies. Each add, edit
 * or deletion is followed by RefreshArfolyamAdatok and by refilling both drop-downs, which reloads
 * _penznem from Adattar. The converter keeps one amount per side. Editing either box recomputes
 * the other from the stored rates, and _kereposAllapot stops that programmatic text update from
 * being parsed and recomputed again.
 */
using System;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using System.ComponentModel;

namespace ElveRo
{
	/// <summary>
	/// Valutaárfolyamok kezelése.
	/// </summary>
	internal partial class DatabaseEditor : Form
	{
    /// <summary>
    /// Amount on the first side (textBoxNevAtvaltV, currency in comboBoxNevAtvalt); starts at 1 so
    /// the first conversion shows the value of one unit.
    /// </summary>
    private double _aValutaErteke = 1;
    /// <summary>
    /// Amount on the second side (textBoxNevAtvaltE, currency in comboBoxNevErtekesites).
    /// </summary>
    private double _bValutaErteke;
    private BindingList<Penznem> _penznem;
    /// <summary>
    /// Set just before code writes a converter text box, so the TextChanged raised by that write
    /// only clears the flag instead of parsing and recomputing again.
    /// </summary>
    private bool _kereposAllapot = false;

    /// <summary>
    /// Parameterless callback type; buttonCikkFileFeltolt_Click passes RefreshArfolyamAdatok as one
    /// to Adattar.Arfolyamlistak.
    /// </summary>
    internal delegate void ArfolyamFrissites();

		/// <summary>
		/// Az osztályt konstruálja.
		/// </summary>
		public DatabaseEditor()
		{
			//
			// A InitializeComponent() hívása szükséges a Windows Form Designer számára.
			//
			InitializeComponent();

      // Initial list for the grid; LegordulistaFeltolt below loads it again and replaces the
      // field.
      _penznem = new BindingList<Penznem>(Adattar.GetPenznemek());

			FormFeltolt(); //Lekérjük, és a megfelelő helyre töltjük az adatokat

			// Filling each combo selects its first item, which raises SelectedIndexChanged and
			// recomputes the converter with whatever the other combo holds so far.
			LegordulistaFeltolt(comboBoxNevAtvalt); //Lekérjük, és a megfelelő helyre töltjük az adatokat
			LegordulistaFeltolt(comboBoxNevErtekesites); //Lekérjük, és a megfelelő helyre töltjük az adatokat


			if(comboBoxNevAtvalt.Items.Count > 0) 
			{
				comboBoxNevAtvalt.SelectedIndex = 0; 
			}

			if(comboBoxNevErtekesites.Items.Count > 0) 
			{
				comboBoxNevErtekesites.SelectedIndex = 0; 
			}


			textBoxNevAtvaltV.Text = "0"; 
			textBoxNevAtvaltE.Text = "0"; 

			// Shows in the second box the value of _aValutaErteke, still 1 here, converted between
			// the selected currencies; for example, rates 400 and 360 give 1 * 400 / 360, shown as
			// 1.1.
			UjrafeltoltesAtvaltas(2);

      // Set last; if the stored value is true this raises CheckedChanged, which writes the same
      // value back and saves the settings.
      AutomatikusUpdateCheckBox.Checked = MainWindow.Instance.FelhasznaloiBeallitasok.AutomatikusInditaskoriValutaarfolyamFrissites;
		}
    
    /// <summary>
    /// Fejléc beállítása.
    /// </summary>
    private void FormFeltolt()
    {      
      // Binds the grid to _penznem and arranges the columns looked up by the LogicClass names:
      // number, symbol, value and decimals in that order with fixed widths and headers, while the
      // type and rate-list id columns are hidden.
      dataGridViewArfolyamok.DataSource = _penznem;
      dataGridViewArfolyamok.Columns[LogicClass.TABLECOLUMNSZAM].DisplayIndex      = 0;
      dataGridViewArfolyamok.Columns[LogicClass.TABLECOLUMNSZAM].HeaderText        = LogicClass.COLUMNSZAM_NAME;
      dataGridViewArfolyamok.Columns[LogicClass.TABLECOLUMNSZAM].Width             = 70;
      dataGridViewArfolyamok.Columns[LogicClass.TABLECOLUMNJEL].DisplayIndex       = 1;
      dataGridViewArfolyamok.Columns[LogicClass.TABLECOLUMNJEL].HeaderText         = LogicClass.COLUMNJEL_NAME;
      dataGridViewArfolyamok.Columns[LogicClass.TABLECOLUMNJEL].Width              = 100;
      dataGridViewArfolyamok.Columns[LogicClass.TABLECOLUMNERTEK].DisplayIndex     = 2;
      dataGridViewArfolyamok.Columns[LogicClass.TABLECOLUMNERTEK].HeaderText       = LogicClass.COLUMNERTEK_NAME;
      dataGridViewArfolyamok.Columns[LogicClass.TABLECOLUMNERTEK].Width            = 100;
      dataGridViewArfolyamok.Columns[LogicClass.TABLECOLUMNTIZEDESJEGY].DisplayIndex = 3;
      dataGridViewArfolyamok.Columns[LogicClass.TABLECOLUMNTIZEDESJEGY].HeaderText = LogicClass.COLUMNTIZEDESJEGY_NAME;
      dataGridViewArfolyamok.Columns[LogicClass.TABLECOLUMNTIZEDESJEGY].Width      = 80;
      dataGridViewArfolyamok.Columns[LogicClass.TABLECOLUMNTIPUS].Visible          = false;
      dataGridViewArfolyamok.Columns[LogicClass.TABLECOLUMNARFOLYAMLISTA_ID].Visible = false;
    }

		/// <summary>
		/// Legördülő lista feltöltése.
		/// </summary>
		private void LegordulistaFeltolt(ComboBox obj)
		{
			// Reloads the list from Adattar into _penznem and adds each currency's Jel to the
			// given combo in list order. The field then holds this latest list, which
			// ArfolyamErteke and the deletion count read, while the grid keeps its bound list
			// until RefreshArfolyamAdatok rebinds it.
			try
			{ 
        _penznem = new BindingList<Penznem>(Adattar.GetPenznemek());
        obj.Items.Clear();
        foreach (var penznem in _penznem)
        {
          int index = obj.Items.Add(penznem.Jel);
        }
				// Clearing the items removes the selection, so choosing index 0 raises
				// SelectedIndexChanged and recomputes the converter; an empty list leaves no
				// selection.
				if(obj.Items.Count > 0) 
				{
					obj.SelectedIndex = 0; 
				}
			}
			catch (Exception ex) 
			{
        MainWindow.Figyelmeztet(LogicClass.ERRORHIBA_INFO + ex.Message);
				return;
			}
		}

    /// <summary>
    /// Frissíti az árfolyam adatokat a grid-en
    /// </summary>
    private void RefreshArfolyamAdatok()
    {
      // On failure the warning is shown and both the field and the grid keep the previous list.
      try
      {
        _penznem = new BindingList<Penznem>(Adattar.GetPenznemek());
        dataGridViewArfolyamok.DataSource = _penznem;
      }
      catch (Exception ex)
      {
        MainWindow.Figyelmeztet(LogicClass.ERRORHIBA_INFO + ex.Message);
      }
    }

    /// <summary>
    /// új valuta
    /// </summary>
    private void buttonAdd_Click(object sender, EventArgs e)
    {
      Valuta form = new Valuta();
      DialogResult res = form.ShowDialog();
      // The grid and both combos are reloaded whatever the dialog returns; refilling the combos
      // resets both to their first currency and recomputes the converter.
      RefreshArfolyamAdatok();
      LegordulistaFeltolt(comboBoxNevAtvalt);
      LegordulistaFeltolt(comboBoxNevErtekesites);
      return;
    }

    /// <summary>
    /// módosítás
    /// </summary>
    private void buttonEdit_Click(object sender, EventArgs e)
    {
      int KijeloltSor = MainWindow.GetSelectedRowIndex(dataGridViewArfolyamok);
      // -1 means no row is selected, and then nothing happens.
      if (KijeloltSor == -1)
      {
        return;
      }
      // Builds a new Penznem from the selected row's cells, so the edit dialog works on that new
      // object rather than on the bound list item.
      int valutaazonosito = (int)dataGridViewArfolyamok.Rows[KijeloltSor].Cells[LogicClass.TABLECOLUMNAZONOSITO].Value;
      string valutajel = dataGridViewArfolyamok.Rows[KijeloltSor].Cells[LogicClass.TABLECOLUMNPENZNEMJEL].Value.ToString();
      string valutanev = dataGridViewArfolyamok.Rows[KijeloltSor].Cells[LogicClass.TABLECOLUMNNEV].Value.ToString();
      int valutatizedesjegy = Convert.ToInt32(dataGridViewArfolyamok.Rows[KijeloltSor].Cells[LogicClass.TABLECOLUMNPENZNEMTIZEDESJEGY].Value);
      double valutaerte = Convert.ToDouble(dataGridViewArfolyamok.Rows[KijeloltSor].Cells[LogicClass.TABLECOLUMNERTEK].Value.ToString());
      Penznem p = new Penznem(valutaazonosito, valutanev, valutajel, valutaerte, valutatizedesjegy);
      QueueTree form = new QueueTree(p);
      DialogResult res = form.ShowDialog();
      // As with adding, everything is reloaded after the dialog closes, whether or not it saved.
      RefreshArfolyamAdatok();
      LegordulistaFeltolt(comboBoxNevAtvalt);
      LegordulistaFeltolt(comboBoxNevErtekesites);
      return;
    }

    private double ArfolyamErteke(String valutajel)
    {
      // Returns the rate of the first currency whose Jel equals the symbol, or 0 when none
      // matches, for example for an empty combo text.
      foreach (var penznem in _penznem)
      {
        if (penznem.Jel == valutajel)
        {
          return penznem.Arfolyam;
        }
      }
      return 0;
    }

    /// <summary>
    /// Recomputes one side through the rates: 0 derives the first amount as second * rateSecond /
    /// rateFirst, 2 derives the second as first * rateFirst / rateSecond, other values do nothing.
    /// Example with 2: 10 units at rate 400 into a currency at rate 360 gives 10 * 400 / 360 =
    /// 11.11, written with one decimal as 11.1.
    /// </summary>
    private void UjrafeltoltesAtvaltas(int obj)
    {

      if (obj == 0)
      {
        // Marks the following text box write as programmatic so its TextChanged only clears the
        // flag.
        _kereposAllapot = true;
        double a = ArfolyamErteke(comboBoxNevAtvalt.Text);
        double b = ArfolyamErteke(comboBoxNevErtekesites.Text);
        _aValutaErteke = _bValutaErteke * b / a;

        textBoxNevAtvaltV.Text = Convert.ToString(string.Format("{0:#############0.0}", _aValutaErteke));
      }
      
      if (obj == 2)
      {
        _kereposAllapot = true;
        double a = ArfolyamErteke(comboBoxNevAtvalt.Text);
        double b = ArfolyamErteke(comboBoxNevErtekesites.Text);
        _bValutaErteke = _aValutaErteke * a / b;

        textBoxNevAtvaltE.Text = Convert.ToString(string.Format("{0:#############0.0}", _bValutaErteke));
      }
    }

    private void textBoxNevAtvaltVErtekesites_TextChanged(object sender, EventArgs e)
    {
      // Empty text is ignored; a user edit is parsed with the current culture and pushed to the
      // second box, while a change made by UjrafeltoltesAtvaltas or by the reset below arrives
      // with the flag set and only clears it.
      if (textBoxNevAtvaltV.Text != "")
      {
        if (!_kereposAllapot)
        {
          try
          {
            // Set before parsing so that, if parsing fails, resetting the text to 0 below is
            // treated as programmatic too.
            _kereposAllapot = true;
            _aValutaErteke = Convert.ToDouble(textBoxNevAtvaltV.Text);
            UjrafeltoltesAtvaltas(2);
          }
          catch (System.FormatException)
          {
            MainWindow.Figyelmeztet(LogicClass.ATVALTAS_ERTEK_HIBAS_ERROR);
            // On an unparsable value the amount falls back to 1 while the box shows 0.
            _aValutaErteke = 1;
            textBoxNevAtvaltV.Text = "0";
          }
        }
        else
        {
          _kereposAllapot = false;
        }
      }
    }

    private void comboBoxNevAtvalt_SelectedIndexChanged(object sender, EventArgs e)
    {
      // A currency change on either side keeps the first amount and recomputes the second.
      UjrafeltoltesAtvaltas(2);
    }

    private void textBoxNevAtvaltEErtekesites_TextChanged(object sender, EventArgs e)
    {
      // Mirrors the first box's handler, recomputing the first amount through
      // UjrafeltoltesAtvaltas(0); its parse failure resets the first side, not this box.
      if (textBoxNevAtvaltE.Text != "")
      {
        if (!_kereposAllapot)
        {
          try
          {
            _kereposAllapot = true;
            _bValutaErteke = Convert.ToDouble(textBoxNevAtvaltE.Text);
            UjrafeltoltesAtvaltas(0);
          }
          catch (System.FormatException)
          {
            MainWindow.Figyelmeztet(LogicClass.ATVALTAS_ERTEK_HIBAS_ERROR);
            _aValutaErteke = 1;
            textBoxNevAtvaltV.Text = "0";
          }
        }
        else
        {
          _kereposAllapot = false;
        }
      }
    }
    private void comboBoxNevErtekesites_SelectedIndexChanged(object sender, EventArgs e)
    {
      UjrafeltoltesAtvaltas(2);
    }

    /// <summary>
    /// törlés
    /// </summary>
    private void buttonDelete_Click(object sender, EventArgs e)
    {
      // Deletion needs at least two currencies, a selected row whose name is not
      // LogicClass.FORINT, and a confirmation. An ArtException from the deletion is reported, yet
      // the grid and combos are reloaded either way.
      if (_penznem.Count > 1)
      {
        int KijeloltSor = MainWindow.GetSelectedRowIndex(dataGridViewArfolyamok);
        if (KijeloltSor != -1)
        {
          if (dataGridViewArfolyamok.Rows[KijeloltSor].Cells[LogicClass.TABLECOLUMNNEV].Value.ToString() != LogicClass.FORINT)
          {
            if (MainWindow.Megerosites())
            {
              try
              {
                Adattar.ValutaTorles((int)dataGridViewArfolyamok.Rows[KijeloltSor].Cells[LogicClass.TABLECOLUMNAZONOSITO].Value);
              }
              catch (ArtException ex)
              {
                MainWindow.Figyelmeztet(LogicClass.VALUTATORLES_ERROR + ex.Message);
              }
              RefreshArfolyamAdatok();
              LegordulistaFeltolt(comboBoxNevAtvalt);
              LegordulistaFeltolt(comboBoxNevErtekesites);
              return;
            }
          }
        }
        // Reached with no selection, a forint row or a declined confirmation; only the forint case
        // warns.
        if (KijeloltSor != -1 && dataGridViewArfolyamok.Rows[KijeloltSor].Cells[LogicClass.TABLECOLUMNNEV].Value.ToString() == LogicClass.FORINT)
        {
          MainWindow.Figyelmeztet(LogicClass.FORINT_NEM_TOROLHETO_ERROR);
          return;
        }
      }
      else
      {
        MainWindow.Figyelmeztet(LogicClass.UTOLSO_VALUTA_NEM_TOROLHETO_ERROR);
      }
    }

    /// <summary>
    /// Frissíti az árfolyamlistákat, majd újratölti a grid-et.
    /// </summary>
    private void buttonCikkFileFeltolt_Click(object sender, EventArgs e)
    {
      // The success message is shown once Adattar.Arfolyamlistak returns without throwing.
      ArfolyamFrissites VFeltoltes = RefreshArfolyamAdatok;
      Adattar.Arfolyamlistak(VFeltoltes);
      MainWindow.InformaciosUzenetKi(LogicClass.PENZNEMUPDATEOK_INFO);
    }



    private void AutomatikusUpdateCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      // Each toggle stores the choice in the shared user settings and saves them immediately.
      MainWindow.Instance.FelhasznaloiBeallitasok.AutomatikusInditaskoriValutaarfolyamFrissites = AutomatikusUpdateCheckBox.Checked;
      Adattar.Felhasznaloibeallitasokmentese(MainWindow.Instance.FelhasznaloiBeallitasok);
    }

  }
}
