using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Termekek
{
    /// <summary>
    /// Egy termék fényképei: nagyban a kiválasztott kép, alatta a termék két képének kicsinyített
    /// változata; a kicsire kattintva az lesz a nagy kép.
    /// </summary>
    public partial class termekFenykepei : Form
    {
        public termekFenykepei(Termek termek)
        {
            InitializeComponent();
            pbKep1.Click += KisKepClick;
            pbKep2.Click += KisKepClick;
            loadTermek(termek);
        }

        /// <summary>
        /// Betölti a képfájlt a PictureBox-ba. A fájlt nem tartja nyitva (memóriába másolja), így az
        /// később cserélhető vagy törölhető. Hiányzó vagy hibás fájlnál a PictureBox üres lesz.
        /// </summary>
        public static void loadKep(string utvonal, PictureBox pb)
        {
            if (pb == null)
            {
                return;
            }
            Image regi = pb.Image;
            pb.Image = null;
            try
            {
                if (!string.IsNullOrEmpty(utvonal) && File.Exists(utvonal))
                {
                    using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(utvonal)))
                    using (Image kep = Image.FromStream(ms))
                    {
                        pb.Image = new Bitmap(kep);
                    }
                }
            }
            catch (Exception)
            {
                pb.Image = null;
            }
            if (regi != null)
            {
                regi.Dispose();
            }
        }

        /// <summary>
        /// A megadott termék képeit mutatja; a nagy kép az első fénykép.
        /// </summary>
        public void loadTermek(Termek termek)
        {
            if (termek == null)
            {
                return;
            }
            Text = "Fényképek: " + termek.Megnevezes;
            // A nagy kép a kicsik egyikét mutatja, amelyeket a betöltés eldob.
            pbNagy.Image = null;
            string mappa = MainWindow.CurrentApp.FelhasznaloiBeallitasok.KepekUtvonala;
            loadKep(string.IsNullOrEmpty(termek.Fenykep) ? null : mappa + termek.Fenykep, pbKep1);
            loadKep(string.IsNullOrEmpty(termek.Fenykep2) ? null : mappa + termek.Fenykep2, pbKep2);
            NagyKep(pbKep1.Image ?? pbKep2.Image);
            lblNincsKep.Visible = pbKep1.Image == null && pbKep2.Image == null;
        }

        private void NagyKep(Image kep)
        {
            pbNagy.Image = kep;
        }

        private void KisKepClick(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            if (pb != null && pb.Image != null)
            {
                NagyKep(pb.Image);
            }
        }
    }
}
