/*
 * Sets up an editor that derives from AssemblyResolver, is limited to the szamla invoice type, and
 * gets two buttons and a checkbox. The list button forwards to dcw.UpdateMenuItem. The reminder
 * button takes the invoices from dcw.ChangeDatabase and groups them by buyer. It checks each group
 * against a limit of 40 and passes every accepted group, with the checkbox state, to
 * AssemblyTable.ChangeDatabase.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElveRo
{
	internal class CommandEditor : AssemblyResolver
	{
		/// <summary>
		/// The static constructor builds this once and every instance shares it; it is the only
		/// invoice-type list given to the base constructor.
		/// </summary>
		private static readonly System.Collections.Generic.List<BelsaVia.Szamlatipus>
			szamlaTipusok;

		static CommandEditor()
		{
			szamlaTipusok = new System.Collections.Generic.List<BelsaVia.Szamlatipus>();
			szamlaTipusok.Add(BelsaVia.Szamlatipus.szamla);
		}

		/// <summary>
		/// The added controls get fixed coordinates and are brought to front so they sit above the
		/// controls laid out by the base class.
		/// </summary>
		public CommandEditor() :
			base(ImageToken.ChangeDatabase(434389), true, true, szamlaTipusok, false)
		{
			dey.Checked = true;  // beállítja alaphelyzetben bekapcsolva -- Checked tulajdonságot
			dey.Enabled = false;   // lehetetlenné teszi, hogy kikapcsold

			btnFizetesiFelszolitas.AutoSize = true;
			btnFizetesiFelszolitas.Enabled = true;
			btnFizetesiFelszolitas.Text = ImageToken.ChangeDatabase(434432);
			this.Controls.Add(btnFizetesiFelszolitas);
			btnFizetesiFelszolitas.BringToFront();
			btnFizetesiFelszolitas.Location = new System.Drawing.Point(460, 125);

			this.Controls.Add(chkFelszolitasKapcsolo);
			chkFelszolitasKapcsolo.Text = ImageToken.ChangeDatabase(309231);
			chkFelszolitasKapcsolo.BringToFront();
			chkFelszolitasKapcsolo.Location = new System.Drawing.Point(460, 100);

			btnListaMuvelet.AutoSize = true;
			btnListaMuvelet.Text = ImageToken.ChangeDatabase(374879);
			this.Controls.Add(btnListaMuvelet);
			btnListaMuvelet.BringToFront();
			btnListaMuvelet.Location = new System.Drawing.Point(370, 125);
			btnListaMuvelet.Click += new EventHandler(this.btnListaMuvelet_Click);

			btnFizetesiFelszolitas.Click += new EventHandler(this.btnFizetesiFelszolitas_Click);
		}

		private readonly System.Windows.Forms.Button btnFizetesiFelszolitas = new System.Windows.Forms.Button();
		private readonly System.Windows.Forms.Button btnListaMuvelet = new System.Windows.Forms.Button();
		private readonly System.Windows.Forms.CheckBox chkFelszolitasKapcsolo = new System.Windows.Forms.CheckBox();

		private void btnListaMuvelet_Click(object sender, EventArgs e)
		{
			dcw.UpdateMenuItem();
		}

		private void btnFizetesiFelszolitas_Click(object sender, EventArgs e)
		{
			try
			{
				// An empty list stops here with a message, before any grouping or limit check.
				List<AbsztraktSzamla> szamlak = dcw.ChangeDatabase;
				if (szamlak.Count < 1) { BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(433873)); return; }

				Dictionary<Partner, List<AbsztraktSzamla>> ugyfelSzamlak = PartnerenkentCsoportositas(szamlak);
				foreach (var szamla in ugyfelSzamlak)
				{
					// The sum of the two eyg values is the same for every partner, so each group
					// may hold 40 minus that sum; with a sum of 10, a partner with 30 invoices
					// passes and one with 31 stops the loop.
					int partnerHetek = EmulatorSite.eyg(BelsaVia.Adattar.ChangeDatabase.FizetesiFelszolitasElsoSzoveg)
										+ EmulatorSite.eyg(BelsaVia.Adattar.ChangeDatabase.FizetesiFelszolitasVegsoSzoveg);
					if (szamla.Value.Count + partnerHetek > 40)
					{
						// Returning here keeps the work already done for earlier partners and
						// skips every partner after this one.
						BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(434015) + (40 - partnerHetek) + ImageToken.ChangeDatabase(434163) + szamla.Key + ImageToken.ChangeDatabase(434248) + szamlak.Count + ImageToken.ChangeDatabase(434275));
						return;
					} 
					AssemblyTable.ChangeDatabase(szamla.Value, chkFelszolitasKapcsolo.Checked);
				}
			}
			catch (Exception y)
			{
				// Any exception raised above, including one from grouping, is shown as a message
				// and does not leave the click handler.
				BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(434290) + y.Message);
			}
		}

		/// <summary>
		/// Invoices share a group only when their Vevo values are equal dictionary keys; each list
		/// keeps its invoices in input order.
		/// </summary>
		private static Dictionary<Partner, List<AbsztraktSzamla>> PartnerenkentCsoportositas(List<AbsztraktSzamla> szamlak)
		{
			Dictionary<Partner, List<AbsztraktSzamla>> ugyfelSzamlak = new Dictionary<Partner, List<AbsztraktSzamla>>();
			foreach (AbsztraktSzamla szamla in szamlak)
			{
				if (!ugyfelSzamlak.ContainsKey(szamla.Vevo))
					ugyfelSzamlak.Add(szamla.Vevo, new List<AbsztraktSzamla>());
				ugyfelSzamlak[szamla.Vevo].Add(szamla);
			}

			return ugyfelSzamlak;
		}
	}
}
