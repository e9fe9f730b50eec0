/*
 * Sets up the termekminta variant of the ComponentInfo form: it shows aph, disables aoz, hides app
 * and apf, and takes its title from ImageToken.ChangeDatabase.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using BelsaVia;
using BelsaVia.Szamlak;
using BelsaVia.Papirfajtak;
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.ujSzamla;


namespace ElveRo
{
	internal class Assembly : ComponentInfo
	{
        
		
        public Assembly()
            : base(Szamlatipus.termekminta)
		{

                    aph.Visible = true;

                    aoz.Enabled = false;

                    app.Visible =
                        apf.Visible = false;

                    this.Text = ImageToken.ChangeDatabase(341869);

        }
	}
}
