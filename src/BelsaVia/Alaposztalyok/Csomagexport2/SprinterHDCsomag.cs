/*
 * Builds and prints a Sprinter home-delivery label. The constructor fills fixed carrier data and
 * copies the sender, amounts, barcode, weight, order code and recipient address from a Parcel and
 * its ParcelResult. It also maps the transit-time code to display text. Nyomtat then draws the
 * page in fixed positions: logo and carrier note, sender block, COD, barcode and DataMatrix,
 * package details, direction box, recipient block and remark. The subclass SprinterFXCsomag
 * changes Iranyszam, utanvetMegjelenhet and the two recipient properties after this constructor
 * runs, and Nyomtat reads those values.
 */
using BelsaVia.Nyomtatas;
using BelsaVia.PartnerPudoService;
using DataMatrix.net;
using System.Drawing;
using System.Drawing.Printing;
using Ionic.Zip;

namespace BelsaVia.Alaposztalyok.Csomagexport2
{
    class SprinterHDCsomag : AbsztraktCsomag
    {
        public SprinterHDCsomag(Parcel p, ParcelResult pr, Cimadat felado)
        {
            Felado = felado;
            Szallito.Nev = "Sprinter Futárszolgálat Kft.";
            Szallito.Iranyitoszam = "1097";
            Szallito.Varos = "Budapest";
            Szallito.Utca = "Táblás utca";
            Szallito.Hazszam = "39";
            Szallito.Telefon = "+3618812615";
            UtanvetOsszeg = p.PriceAtDelivery;
            Ertek = p.PackagePrice;
            // A null description becomes "", which the `Megjegyzes != ""` check in Nyomtat depends
            // on to skip the remark.
            Megjegyzes = p.Description != null ? p.Description : "";
            Vonalkod = pr.NewBarCode;
            Tomeg = p.PackageWeight;            
            Szamlaazonosito = p.AutorizationCode;
            Iranyszam = "HD " + pr.DirectionNumber;            
            SzallitoMegjegyzes = "Küldeményét a SPRINTER Futárszolgálat Kft. (1097 Budapest, Táblás utca 39. Tel:+3618812615 info@sprinter.hu www.sprinter.hu) szállította. Észrevétel esetén kérjük, keresse ügyfélszolgálatunkat!";
            Cimzett.Nev = p.CustomerName;
            Cimzett.Iranyitoszam = p.CustomerPostalCode;
            Cimzett.Utca = p.CustomerAddress;
            Cimzett.Hazszam = p.CustomerStreetNumber;
            Cimzett.Varos = p.CustomerCity;
            Cimzett.Telefon = p.CustomerPhone;
            Cimzett.email = p.CustomerEmail;
            // A count of 0 or less becomes 1; 3 stays 3.
            Csomagszam = p.ParcelCount > 1 ? p.ParcelCount : 1;
            // Only codes 0 to 5 are mapped; any other code leaves SzallitasiIdo unchanged.
            if (p.TransitTime == 0)
                SzallitasiIdo = "Délelőtt 9 előtti";
            if (p.TransitTime == 1)
                SzallitasiIdo = "9 és 12 óra között";
            if (p.TransitTime == 2)
                SzallitasiIdo = "1 munkanap";
            if (p.TransitTime == 3)
                SzallitasiIdo = "2 munkanap";
            if (p.TransitTime == 4)
                SzallitasiIdo = "3 munkanap";
            if (p.TransitTime == 5)
                SzallitasiIdo = "5 munkanap";
        }
        /// <summary>
        /// This class never assigns these, so CimzettRejtett stays false and the full recipient
        /// address prints unless a subclass sets them.
        /// </summary>
        public string CimzettEgyebAdatok { get; protected set; }
        public bool CimzettRejtett { get; protected set; }

        public override void Nyomtat(PrintPageEventArgs e)
        {
            SprinterHDCsomag scs = this;
            // The logo is optional and is skipped when absent.
            if (Logo != null)
                e.Graphics.DrawImage(Logo, 60, 100, 100, 90);
            e.Graphics.DrawString(scs.SzallitoMegjegyzes, FormazasiBeallitasok.Normal6, Brushes.Black, new RectangleF(245.0f, 370f, 330f, 50f));
            e.Graphics.DrawImage(new Bitmap(Properties.Resources.sprinter_cimke_ikonok), new RectangleF(30f, 200f, 168f, 60f));
            // Each sender line is drawn at y = sorszam * offset with sorszam post-incremented, so
            // the six lines land at 12, 24, 36, 48, 60 and 72.
            int sorszam = 1;
            // -
            int offset = 12;
            e.Graphics.DrawString("Feladó: " + scs.Felado.Nev, FormazasiBeallitasok.Bold8, Brushes.Black, 10f, sorszam++ * offset);
            e.Graphics.DrawString(scs.Felado.Nev2, FormazasiBeallitasok.Bold8, Brushes.Black, 10f, sorszam++ * offset);
            e.Graphics.DrawString(scs.Felado.Iranyitoszam + " " + scs.Felado.Varos, FormazasiBeallitasok.Normal8, Brushes.Black, 10f, sorszam++ * offset);
            e.Graphics.DrawString(scs.Felado.Utca + " " + scs.Felado.Hazszam, FormazasiBeallitasok.Normal8, Brushes.Black, 10f, sorszam++ * offset);
            e.Graphics.DrawString(scs.Felado.Telefon, FormazasiBeallitasok.Normal8, Brushes.Black, 10f, sorszam++ * offset);
            e.Graphics.DrawString("Partnerkód: " + scs.Felado.KOD, FormazasiBeallitasok.Normal8, Brushes.Black, 10f, sorszam++ * offset);
            // This flag also gates the count, weight and value line below; the FX subclass turns
            // it off.
            if (utanvetMegjelenhet)
                e.Graphics.DrawString("Utánvét:       " + scs.UtanvetOsszeg.ToString() + " Ft", FormazasiBeallitasok.Bold14, Brushes.Black, 250f, 160f);

            // The same Vonalkod is printed three ways: as a linear barcode, as readable text under
            // it and as a DataMatrix square at the left.
            Barcode.PrintBarcode(scs.Vonalkod, Szamlatipus.nullTipus, 260, 15, e, 300, 40);
            e.Graphics.DrawString(scs.Vonalkod, FormazasiBeallitasok.Normal10, Brushes.Black, 330f, 60f);
            var encoder = new DmtxImageEncoder();
            e.Graphics.DrawImage(encoder.EncodeImage(scs.Vonalkod, 10), new RectangleF(50f, 280f, 110f, 110f));

            if (utanvetMegjelenhet)
                e.Graphics.DrawString(scs.Csomagszam.ToString() + " db, " + scs.Tomeg.ToString() + " kg, Áruérték: " + scs.Ertek.ToString() + " Ft", FormazasiBeallitasok.Normal10, Brushes.Black, 250f, 80f);
            e.Graphics.DrawString(scs.SzallitasiIdo, FormazasiBeallitasok.Normal10, Brushes.Black, 250f, 100f);
            e.Graphics.DrawString("Megrendelés kód: " + scs.Szamlaazonosito, FormazasiBeallitasok.Normal10, Brushes.Black, 250f, 140f);
            // The box width grows by 17 per character of the label, so "HD 12" (5 characters)
            // gives a box 85 wide.
            e.Graphics.DrawRectangle(Pens.Black, 240, 190, scs.Iranyszam.Length * 17, 35);
            e.Graphics.DrawString(scs.Iranyszam, FormazasiBeallitasok.Bold16, Brushes.Black, 250f, 195f);
            // Frames the recipient area from x 240 to 570 and y 225 to 365.
            e.Graphics.DrawRectangle(Pens.Black, 240, 225, 330, 140);

            // The recipient lines restart at row 17 with a 14-unit step, so the first line sits at
            // y 238, just inside the frame.
            sorszam = 17;
            offset = 14;
            e.Graphics.DrawString("Címzett: " + scs.Cimzett.Nev, FormazasiBeallitasok.Bold10, Brushes.Black, 250f, sorszam++ * offset);
            e.Graphics.DrawString(scs.Cimzett.Nev2, FormazasiBeallitasok.Bold8, Brushes.Black, 250f, sorszam++ * offset);
            // The hidden branch replaces three address lines with a single line made of
            // CimzettEgyebAdatok and the city.
            if (!scs.CimzettRejtett)
            {
                e.Graphics.DrawString(scs.Cimzett.Iranyitoszam + " " + scs.Cimzett.Varos, FormazasiBeallitasok.Normal8, Brushes.Black, 250f, sorszam++ * offset);
                e.Graphics.DrawString(scs.Cimzett.Utca + " " + scs.Cimzett.Hazszam, FormazasiBeallitasok.Normal8, Brushes.Black, 250f, sorszam++ * offset);
                e.Graphics.DrawString(scs.Cimzett.Telefon, FormazasiBeallitasok.Normal8, Brushes.Black, 250f, sorszam++ * offset);
            }
            else
            {
                e.Graphics.DrawString(scs.CimzettEgyebAdatok + " " + scs.Cimzett.Varos, FormazasiBeallitasok.Normal8, Brushes.Black, 250f, sorszam++ * offset);
            }
            // Leaves one blank row before the remark. With the full address the remark starts at y
            // 322 (row 23); in the hidden case it starts at y 294 (row 21).
            sorszam++;
            if (scs.Megjegyzes != "")
                e.Graphics.DrawString(scs.Megjegyzes, FormazasiBeallitasok.Bold9, Brushes.Black, new RectangleF(250, sorszam++ * offset, 300, 60));
        }

        public override string getTrackingLink()
        {
            // The barcode is appended unencoded to the query string.
            return @"https://portal.pickpackpont.hu/customerTracking/?bc=" + Vonalkod;
        }
        public override string SzallitasiMod { get { return "SPRINTER HD"; } }
    }
}
