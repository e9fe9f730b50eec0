/*
 * Prints a single-page list of documents on the receipt printer chosen in the user settings. The
 * documents are sorted by issue date and held in a static list. A print-page handler then draws a
 * title, the first document's store name, the preparer and the current time, one row per document,
 * and a rounded grand total.
 */
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace BelsaVia.Nyomtatas
{
    class AdougyiBizonylatokNyomtatasa
    {
        static List<AbsztraktSzamla> _bizonylatok = new List<AbsztraktSzamla>();
        internal static void nyomtatas(List<AbsztraktSzamla> bizonylatok)
        {
            // The sorted list is kept in a static field because the page handler receives only the
            // print event, not the list.
            _bizonylatok = bizonylatok.OrderBy(o => o.Kelt).ToList();
            PrintDocument pd = Nyomtato.MonoSzoveghelyJavitas(new PrintDocument());
            pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.BlokkNyomtato;
            // PrintPage fires once, because the handler never sets HasMorePages, so every document
            // lands on the same page however many there are.
            pd.PrintPage += new PrintPageEventHandler(pd_PrintBizonylatokPage);
            pd.Print();
        }

        private static void pd_PrintBizonylatokPage(object sender, PrintPageEventArgs e)
        {
            Point topMargin = new Point(5, 5);
            int sorMagassag = BlokkNyomtatoStatic.LineHeight;
            int hanyadiSor = 0;
            // hanyadiSor is a row counter: each post-increment uses the current row and moves on,
            // so the y position is row times row height.
            BlokkNyomtatoStatic.SorelvalasztoVonalatNyomtat(e, (hanyadiSor++) * sorMagassag);
            e.Graphics.DrawString("BIZONYLAT LISTA", FormazasiBeallitasok.Bold16, Brushes.Black, new PointF(e.PageBounds.Width / 2, (hanyadiSor++) * sorMagassag), FormazasiBeallitasok.CenterAlign);
            hanyadiSor++;
            BlokkNyomtatoStatic.SorelvalasztoVonalatNyomtat(e, (hanyadiSor++) * sorMagassag);

            // At least one document is required, since the store name is read from the first one.
            e.Graphics.DrawString($"{_bizonylatok[0].Uzletadatok.uzletnev}", FormazasiBeallitasok.Bold14, Brushes.Black, new PointF(e.PageBounds.Width / 2, (hanyadiSor++) * sorMagassag), FormazasiBeallitasok.CenterAlign);
            hanyadiSor++;
            BlokkNyomtatoStatic.szovegNyomtatasa($"Készítette:    {MainWindow.CurrentApp.User.TeljesNev}", e, hanyadiSor++, FormazasiBeallitasok.LeftAlign);
            BlokkNyomtatoStatic.szovegNyomtatasa($"Dátum:    {DateTime.Now.ToShortDateString()} {DateTime.Now.ToShortTimeString()}", e, hanyadiSor++, FormazasiBeallitasok.LeftAlign);
            BlokkNyomtatoStatic.SorelvalasztoVonalatNyomtat(e, topMargin.X + (hanyadiSor++) * sorMagassag);
            hanyadiSor += 2;
            double osszesen = 0;
            // From here on rows are 9 units tall; the assignment also changes the shared
            // BlokkNyomtatoStatic.LineHeight, which keeps that value after this page.
            BlokkNyomtatoStatic.LineHeight = sorMagassag = 9;
            foreach (var bizonylat in _bizonylatok)
            {

                // Each document takes two rows: the text at one row, then a separator line at the
                // following row.
                BlokkNyomtatoStatic.SorKetSzelereNyomtat(e, hanyadiSor++, FormazasiBeallitasok.Normal8, $"{bizonylat.SorszamTeljes} - {EnumHelper<Szamlatipus>.GetEnumDescription(bizonylat.Tipus.ToString())}", bizonylat.TeljesOsszeg.ToString() + " Ft");
                hanyadiSor++;
                BlokkNyomtatoStatic.SorelvalasztoVonalatNyomtat(e, hanyadiSor * sorMagassag);
                osszesen += bizonylat.teljesosszeg;

            }
            hanyadiSor++;
            // Math.Round with no mode rounds halves to even, so a sum of 1234.5 prints as 1234 Ft.
            e.Graphics.DrawString($"{ Math.Round(osszesen)} Ft", FormazasiBeallitasok.Bold14, Brushes.Black, new PointF(e.PageBounds.Width / 2, (hanyadiSor++) * sorMagassag + 5), FormazasiBeallitasok.CenterAlign);
            hanyadiSor++;
            hanyadiSor++;
            BlokkNyomtatoStatic.SorelvalasztoVonalatNyomtat(e, topMargin.X + (hanyadiSor++) * sorMagassag);

        }


    }


}
