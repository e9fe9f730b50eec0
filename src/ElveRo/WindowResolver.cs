/*
 * Prints one page of an invoice. `ChangeDatabase` stores the copy index and the invoice in static
 * fields and shares the invoice with `BuilderTree`. It then attaches `OnPrintPage` but does not
 * call `Print`, so the caller must start printing afterwards. `OnPrintPage` threads a running line
 * counter through `BuilderTree` helpers and the local `DrawItemHeader` and `DrawItems`. Each step
 * returns the last line it used, and every y position is computed as `BuilderTree.mq.Y` plus
 * `BuilderTree.mp` times that counter. `HasMorePages` is never set, so each print produces a
 * single page.
 */
namespace ElveRo
{
    using BelsaVia.Szamlak;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Drawing.Text;
    using System.Linq;

    internal class WindowResolver
    {
        /// <summary>
        /// Copy number printed in the copy-information lines.
        /// </summary>
        private static int copyIndex;
        private static Szamla invoice;

        public static void ChangeDatabase(Szamla szamla, PrintDocument printDocument, int copy, bool flag)
        {
            WindowResolver.copyIndex = copy;
            invoice = szamla;
            LineInvoker.dn.Alignment = StringAlignment.Far;
            LineInvoker.dp.Alignment = StringAlignment.Center;
            // Assigned before any page event, so `BuilderTree` already holds this invoice when
            // `OnPrintPage` calls into it.
            BuilderTree.mw = invoice;
            Attach(printDocument);
        }

        /// <summary>
        /// Replaces the print controller and attaches the handler. If the same document is passed
        /// again, the handler is attached again.
        /// </summary>
        private static void Attach(PrintDocument printDocument)
        {
            printDocument.PrintController = new StandardPrintController();
            printDocument.PrintPage += new PrintPageEventHandler(WindowResolver.OnPrintPage);
        }

        /// <summary>
        /// Order on the page: header and buyer, dates and payment method, item header, items, a
        /// separator, one line per tax-rate summary, the total, `QuoteNode`, optional copy
        /// information and finally the user's name.
        /// </summary>
        private static void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            int line = BuilderTree.ChangeDatabase(e, invoice.Uzletadatok.b_, invoice.Vevo.ChangeDatabase, ImageToken.ChangeDatabase(266947));
            // Both date arguments are passed as `DateTime.MinValue`.
            line = BuilderTree.ChangeDatabase(e, line, invoice.Kelt, invoice.SorszamTeljes, DateTime.MinValue, DateTime.MinValue, invoice.FizetesiMod);
            line = DrawItemHeader(e, line);
            line = DrawItems(e, line, invoice.l_.Szamlatetelek, invoice.Penznem.Tizedesjegy);
            line++;
            e.Graphics.DrawString(BuilderTree.mt, BuilderTree.parentValues, Brushes.Black, (float)BuilderTree.mq.X, (float)(BuilderTree.mq.Y + (BuilderTree.mp * ++line)));
            // Folds over the summary list with the current line as the seed. Each call draws one
            // rate-and-gross-value line and returns the new line; an empty list leaves `line`
            // unchanged.
            line = invoice.l_.Osszegzes.OsszegzesLista.Aggregate<FileSerializer, int>(line, (current, summary) => BuilderTree.ChangeDatabase(e, current, BuilderTree.parentValues, ImageToken.ChangeDatabase(485117) + summary.Afakulcs + ImageToken.ChangeDatabase(248973), summary.BruttoErtek.ToString()));
            line++;
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266990), BuilderTree.parentValues, Brushes.Black, (float)BuilderTree.mq.X, (float)(BuilderTree.mq.Y + (BuilderTree.mp * ++line)));
            // The amount sits on the same line as the caption drawn just before it, right-aligned
            // at `mr.X` because `dn` was set to Far. It is the total followed by the currency
            // symbol.
            e.Graphics.DrawString(invoice.TeljesOsszeg + ImageToken.ChangeDatabase(795) + invoice.Penznem.Jel, BuilderTree.valuesCache, Brushes.Black, (float)BuilderTree.mr.X, (float)(BuilderTree.mq.Y + (BuilderTree.mp * line)), LineInvoker.dn);
            line++;
            // The result of `QuoteNode` is not used, so the lines after it are placed from `line`
            // alone.
            BuilderTree.QuoteNode(e, line);
            // Skipped when `peldanyinfoelhagyasa` is true. Otherwise a centred caption goes 5
            // lines down, followed 3 lines later by the total copy count and `copyIndex`, and then
            // a status line built from `copyIndex` and the count printed so far.
            if (!invoice.Uzletadatok.peldanyinfoelhagyasa)
            {
                line += 4;
                e.Graphics.DrawString(ImageToken.ChangeDatabase(267011), BuilderTree.parentValues, Brushes.Black, (float)((BuilderTree.mr.X - BuilderTree.mq.X) / 2), (float)(BuilderTree.mq.Y + (BuilderTree.mp * ++line)), LineInvoker.dp);
                line += 3;
                e.Graphics.DrawString(ImageToken.ChangeDatabase(267076) + invoice.l_.NyomtatandoOsszPeldany + ImageToken.ChangeDatabase(249165) + copyIndex, BuilderTree.parentValues, Brushes.Black, (float)BuilderTree.mq.X, (float)(BuilderTree.mq.Y + (BuilderTree.mp * line)), LineInvoker.dq);
                line++;
                e.Graphics.DrawString(BuilderTree.ChangeDatabase(copyIndex, invoice.EddigKinyomtatvaEredeti), BuilderTree.parentValues, Brushes.Black, (float)BuilderTree.mq.X, (float)(BuilderTree.mq.Y + (BuilderTree.mp * line)), LineInvoker.dq);
            }
            line++;
            // Right-aligned on the line after the last one used, so it moves up when the copy
            // information is skipped.
            e.Graphics.DrawString(ImageToken.ChangeDatabase(267095) + invoice.Felhasznalo.TeljesNev, BuilderTree.parentValues, Brushes.Black, (float)BuilderTree.mr.X, (float)(BuilderTree.mq.Y + (BuilderTree.mp * line)), LineInvoker.dn);
        }

        /// <summary>
        /// Draws the items in `Sorszam` order and returns the last line used. An empty sequence
        /// returns `line` unchanged.
        /// </summary>
        private static int DrawItems(PrintPageEventArgs e, int line, IEnumerable<ContextSerializer> items, int decimals)
        {
            foreach (ContextSerializer item in from i in items orderby i.Sorszam select i)
            {
                // The number, code and name line is drawn by `BuilderTree`, which returns the line
                // it ended on. The value row below therefore follows it even when the text takes
                // more than one line.
                int no = BuilderTree.ChangeDatabase(item.Sorszam + ImageToken.ChangeDatabase(264180) + item.Cikkszam + ImageToken.ChangeDatabase(10139) + item.Megnevezes, e, ++line, LineInvoker.dq);
                line = no;
                // The unit price is rounded to the currency's `decimals` places; for example,
                // 12.3456 with 2 gives 12.35. Quantity, gross value and tax rate are
                // right-aligned, while the unit starts just past the quantity at + 0x69 (105).
                e.Graphics.DrawString(Math.Round(item.BruttoEgysegar, decimals).ToString(), BuilderTree.activeData, Brushes.Black, (float)(BuilderTree.mq.X + 10), (float)(BuilderTree.mq.Y + (BuilderTree.mp * ++line)));
                e.Graphics.DrawString(item.Mennyiseg.ToString(), BuilderTree.activeData, Brushes.Black, (float)(BuilderTree.mq.X + 100), (float)(BuilderTree.mq.Y + (BuilderTree.mp * line)), LineInvoker.dn);
                e.Graphics.DrawString(item.MennyEgyseg, BuilderTree.activeData, Brushes.Black, (float)(BuilderTree.mq.X + 0x69), (float)(BuilderTree.mq.Y + (BuilderTree.mp * line)));
                e.Graphics.DrawString(item.BruttoErtek.ToString(), BuilderTree.activeData, Brushes.Black, (float)(BuilderTree.mq.X + 220), (float)(BuilderTree.mq.Y + (BuilderTree.mp * line)), LineInvoker.dn);
                e.Graphics.DrawString(item.Afa + ImageToken.ChangeDatabase(248973), BuilderTree.activeData, Brushes.Black, (float)BuilderTree.mr.X, (float)(BuilderTree.mq.Y + (BuilderTree.mp * line)), LineInvoker.dn);
            }
            return line;
        }

        /// <summary>
        /// Draws a separator, a caption line, a row of column captions and another separator,
        /// advancing `line` by exactly 4 and returning it.
        /// </summary>
        private static int DrawItemHeader(PrintPageEventArgs e, int line)
        {
            e.Graphics.DrawString(BuilderTree.mt, BuilderTree.parentValues, Brushes.Black, (float)BuilderTree.mq.X, (float)(BuilderTree.mq.Y + (BuilderTree.mp * ++line)));
            e.Graphics.DrawString(ImageToken.ChangeDatabase(267110), BuilderTree.nameHandle, Brushes.Black, (float)(BuilderTree.mq.X + 5), (float)(BuilderTree.mq.Y + (BuilderTree.mp * ++line)));
            e.Graphics.DrawString(ImageToken.ChangeDatabase(267151), BuilderTree.nameHandle, Brushes.Black, (float)(BuilderTree.mq.X + 15), (float)(BuilderTree.mq.Y + (BuilderTree.mp * ++line)));
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266445), BuilderTree.nameHandle, Brushes.Black, (float)(BuilderTree.mq.X + 70), (float)(BuilderTree.mq.Y + (BuilderTree.mp * line)));
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266458), BuilderTree.nameHandle, Brushes.Black, (float)(BuilderTree.mq.X + 120), (float)(BuilderTree.mq.Y + (BuilderTree.mp * line)));
            e.Graphics.DrawString(ImageToken.ChangeDatabase(84229), BuilderTree.nameHandle, Brushes.Black, (float)(BuilderTree.mq.X + 190), (float)(BuilderTree.mq.Y + (BuilderTree.mp * line)));
            e.Graphics.DrawString(ImageToken.ChangeDatabase(267168), BuilderTree.nameHandle, Brushes.Black, (float)BuilderTree.mr.X, (float)(BuilderTree.mq.Y + (BuilderTree.mp * line)), LineInvoker.dn);
            e.Graphics.DrawString(BuilderTree.mt, BuilderTree.parentValues, Brushes.Black, (float)BuilderTree.mq.X, (float)(BuilderTree.mq.Y + (BuilderTree.mp * ++line)));
            return line;
        }
    }
}
