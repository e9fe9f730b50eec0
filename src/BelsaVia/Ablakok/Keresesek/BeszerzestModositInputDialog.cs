/*
 * Applies one new document number to every purchase in the list passed in, after the user
 * confirms. The constructor only stores the list. The Modify button handler pairs each purchase
 * with the entered text and hands the list and the pairs to the data store. On success the dialog
 * closes with OK; on failure it shows the error and stays open for another try.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Keresesek
{
	internal partial class BeszerzestModositInputDialog : Form
	{
        private readonly List<Beszerzes> _beszerzesek;

		public BeszerzestModositInputDialog(List<Beszerzes> beszerzesek)
		{
			InitializeComponent();
		    _beszerzesek = beszerzesek;
		}

	    private void BtnModositClick(object sender, EventArgs e)
	    {
	        if (String.IsNullOrEmpty(_txbBizonylatszam.Text))
	        {
	            MainWindow.HibaUzenet("Töltse ki a bizonylatszám mezőt!");
	            return;
	        }

	        if (!MainWindow.Biztosan("Biztosan módosítja a beszerzést?"))
	        {
	            return;
	        }
	        var bizonylatszamok = new Dictionary<Beszerzes, String>();
	        // Every purchase is paired with the same text, giving one entry per list element.
	        _beszerzesek.ForEach(b => bizonylatszamok.Add(b, _txbBizonylatszam.Text));

	        try
	        {
	            Adattar.BeszerzestModosit(_beszerzesek, bizonylatszamok, null, null, null);
                MainWindow.Sikerult("A beszerzéseket módosítottuk!");
	            // Setting OK before closing lets the caller of a modal dialog tell success from
	            // the Cancel button's result.
	            DialogResult = DialogResult.OK;
                Close();
	        }
	        catch (Exception ex)
	        {
                MainWindow.HibaUzenet("A beszerzések módosítása sikertelen!\n" + ex.Message);
	        }
	    }

        private void BtnMegseClick(object sender, EventArgs e)
        {
            Close();
        }
	}
}
