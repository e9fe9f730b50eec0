/*
 * Configures the ComponentInfo form for a given invoice type by showing aph, apu and nextUrl,
 * enabling nextUrl and disabling aoz; the parameterless constructor leaves the base form
 * unchanged.
 */
using System.Web;
using BelsaVia.Alaposztalyok;
using BelsaVia.Papirfajtak;
using BelsaVia.Vonalkod;
using BelsaVia;
using BelsaVia.Szamlak;
using BelsaVia.Fooldal;


using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;


using BelsaVia.Ablakok.ujSzamla;



namespace ElveRo
{
    class File : ComponentInfo
    {
		
        public File()
            : base()
		{
			
		}
        public File(Szamlatipus tipus)
            : base(tipus)
		{
           
            aph.Visible = true;
            nextUrl.Visible =
            apu.Visible = true;
            nextUrl.Enabled = true;
            aoz.Enabled = false;

    
		}
	}
}
