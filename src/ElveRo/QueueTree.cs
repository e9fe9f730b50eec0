/*
 * Edits one currency in a dialog: fields are filled from the given Penznem, and on save the edited
 * values are written back into that same object, which is passed to Adattar.ValutaModositas before
 * the dialog closes.
 */
using System;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;


namespace ElveRo
{
	/// <summary>
	/// Valuta adatainak módosítása.
	/// </summary>
	internal partial class QueueTree : Form
	{
		private readonly Penznem _penznem;

		public QueueTree(Penznem penznem)
		{
			InitializeComponent();
			_penznem = penznem;
			ErtekTextBox.Text = _penznem.Arfolyam.ToString();
			JelTextBox.Text = _penznem.Jel;
			NevTextBox.Text = _penznem.Nev;
			TizedesTextBox.Text = _penznem.Tizedesjegy.ToString();
			// For the forint only the decimals stay editable.
			if (penznem.IsForint)
			{
				ErtekTextBox.Enabled = false;
				JelTextBox.Enabled = false;
				NevTextBox.Enabled = false;
			}
			NevTextBox.Select();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			try
			{
				// Jel and Nev are written before the numbers are parsed, so a FormatException
				// leaves them changed on the object while the dialog stays open for correction.
				_penznem.Jel = JelTextBox.Text;
				_penznem.Nev = NevTextBox.Text;
        _penznem.Tizedesjegy = Convert.ToInt32(TizedesTextBox.Text);
				_penznem.Arfolyam = Convert.ToDouble(ErtekTextBox.Text);
				Adattar.ValutaModositas(_penznem);
				Close();
			}
			catch (ArtException ex)
			{
				MainWindow.Figyelmeztet(LogicClass.TRANSCATIONERRORERROR + ex.Message);
			}
			catch (FormatException)
			{
				MainWindow.Figyelmeztet(LogicClass.MUVELETI_ERTEK_HIBAS_ERROR);
			}

		}

		private void button2_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void TizedesTextBox_TextChanged(object sender, EventArgs e)
		{
			// Each change is reformatted through MainWindow.Szamformatum and written back into the
			// box.
			TizedesTextBox.Text = MainWindow.Szamformatum(TizedesTextBox.Text);
		}
	}
}
