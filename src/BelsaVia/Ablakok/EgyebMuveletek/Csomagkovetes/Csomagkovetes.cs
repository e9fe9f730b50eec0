/*
 * Shows the tracking events of one package, looked up by order or invoice ID, in a grid and fills
 * the header labels from the newest event. The constructors store the IDs and refresh right away.
 * The refresh keeps the last event in `utolso`, which the e-mail button later sends to the order's
 * partner. Clicking a header label copies its text, and clicking the link label opens it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Alaposztalyok.Email;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.EgyebMuveletek.Csomagkovetes
{
	public partial class csomagkovetes : Form
    {
        /// <summary>
        /// Set only by the refresh, so it stays null if the parameterless constructor is used and
        /// no refresh follows.
        /// </summary>
        Csomagadat utolso;
		public csomagkovetes()
        {
			InitializeComponent();
        }
		int rendelesazon = -1, szamlaazon = -1;
		public csomagkovetes(int Rendelesazon, int Szamlaazon = -1) : this()
        {
			this.rendelesazon = Rendelesazon;
			this.szamlaazon = Szamlaazon;
			// The refresh runs inside the constructor, so when there is no tracking data the
			// exception reaches whoever creates the form.
			frissites_Click(null, null);
		}
		public csomagkovetes(AbsztraktSzamla Szamla) : this()
        {
			this.szamlaazon = Szamla.Azonosito;
			frissites_Click(null, null);
		}
		void frissites_Click(object sender, EventArgs e)
        {
			BindingList<Csomagadat> csomagadatok = new BindingList<Csomagadat>(Adattar.getCsomagkovetesAdatok(rendelesazon, szamlaazon));
			if(csomagadatok.Count<=0)
            {
				Close(); throw new Exception("Nincs nyomkövetési info");
			}
			// The newest event is taken to be the last one returned by the data store, so the
			// header depends on that order.
			utolso = csomagadatok.Last();
			_lblUtolsoStatusz.Text = utolso.Esemeny;
			_lblSzallito.Text = utolso.Szallito;
			_lblCsomagszam.Text = utolso.Csomagszam;

			// Only this exact carrier name gets a tracking URL, built from the package number. For
			// every other carrier the link text is cleared.
			if(utolso.Szallito=="SPRINTER Futárszolgálat Kft.")
			{
				_lblLink.Text = "https://portal.pickpackpont.hu/customerTracking/?bc=" + utolso.Csomagszam;
			}
            else
            {
				_lblLink.Text = "";
            }
			_dgv.DataSource = csomagadatok;
			// These columns are generated from the bound `Csomagadat` properties, so the names
			// must match those properties.
			_dgv.Columns["Rendelesazonosito"].Visible = false;
			_dgv.Columns["Szamlaazonosito"].Visible = false;
		}

		private void _lblCsomagszam_Click(object sender, EventArgs e)
		{
            // This handler is shared by the package number, carrier and status labels, and it
            // copies whichever label was clicked.
            Label s = sender as Label;
            Clipboard.SetText(s.Text);
        }

        private void _lblLink_Click(object sender, EventArgs e)
        {
			Label s = sender as Label;
			MainWindow.OpenLink(s.Text);
		}

        private void _btnNyomkovetes_Click(object sender, EventArgs e)
        {
            WebaruhazRendeles rendeles = Adattar.getRendelesMindennel(rendelesazon);
            // `&&` binds tighter than `||`, so the method returns when the partner has no e-mail
            // or the user declines the prompt. The prompt appears only when an SMTP server is set.
            if(rendeles.Partner.Email=="" || Adattar.UzletAdatok.smtpszerver != "" && !MainWindow.Biztosan("Szeretne e-mailt küldeni a nyomkövetési adatokkal?"))
            {
                return;
            }
            emailACsomagrol(rendeles, utolso);
        }
        public static void emailACsomagrol(WebaruhazRendeles rendeles, Csomagadat csomag)
        {
            if (rendeles.Partner.Email == "" || Adattar.UzletAdatok.smtpszerver == "")
            {
                return;
            }
            SMTPadatok s = new SMTPadatok(Adattar.UzletAdatok.smtpszerver, Adattar.UzletAdatok.smtpport, Adattar.UzletAdatok.smtphitelesites, Adattar.UzletAdatok.smtpfelhasznaloinev, Adattar.UzletAdatok.smtpjelszo, Adattar.UzletAdatok.smtpssl);
            emailKuldo K = new emailKuldo(s);
            email e = new email();
            e.cimzett = rendeles.Partner.Email;
            e.felado = MainWindow.CurrentApp.Raktar.email != "" ? MainWindow.CurrentApp.Raktar.email : Adattar.UzletAdatok.smtpkuldo;
            e.targy = rendeles.Azon + ". számú rendelés nyomkövetése";
            e.uzenet = Adattar.UzletAdatok.sablonwebesrendelesstatusmodosult + Environment.NewLine + "Szállító: " + csomag.Szallito + Environment.NewLine + "Csomagszám: " + csomag.Csomagszam + Environment.NewLine + "Nyomkövetési állapot: " + csomag.Esemeny;

            Dictionary<string, string> szotar = new Dictionary<string, string>();
            szotar.Add("rendelesazon", rendeles.Azon.ToString());
            szotar.Add("partnernev", rendeles.partnerNev);
            szotar.Add("statusz", EnumHelper<rendelesStatusz>.GetEnumDescription(rendeles.statusz.ToString()));
            // The sender address must contain '@'; the domain is the part after the first one.
            szotar.Add("kuldodomain", e.felado.Split('@')[1]);
            szotar.Add("cegnev", Adattar.UzletAdatok.CegNev);
            szotar.Add("modositotta", MainWindow.CurrentApp.User.TeljesNev);
            szotar.Add("raktar", rendeles.Raktar.Nev);
            szotar.Add("raktarmegjegyzes", MainWindow.CurrentApp.Raktar.emailmegjegyzes);
            e.szotar = szotar;

            K.kuldes(e, true, false);
        }
    }
}
