/*
 * Sets up a multi-page invoice printout on a PrintDocument the caller supplies, then draws its
 * pages. The public ChangeDatabase resets the page counter and table state, computes the total
 * page count from the items and the extra note, and attaches the page handler; the caller prints
 * the document afterwards. Each PrintPage draws the header with the page numbers, continues the
 * item table where the previous page stopped, and adds the extra note on the last page only.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using BelsaVia.Szamlak;

namespace ElveRo
{
    class NetworkTree
    {
        private static int previousAddress;
        private static int variablePosition;

        private static DeviceResolver valuesCache;
        private static int printOption;
        /// <summary>
        /// Passed by ref into the table drawing on every page, so each page resumes the item list
        /// where the last one stopped; it is reset to 0 for each job.
        /// </summary>
        private static int parentValues;

        private Dictionary<double, List<SzamlaTetel>> TreeTraversal_Inorder = new Dictionary<double, List<SzamlaTetel>>();

        /// <summary>
        /// Extra note text, passed by ref to the page count, so that call may change it before the
        /// last page draws it.
        /// </summary>
        private static string TreeNode;

        public static void ChangeDatabase(DeviceResolver previousAddress, PrintDocument variablePosition, int valuesCache)
        {
            variablePosition.PrintController = new StandardPrintController();

            NetworkTree.variablePosition = 1;
            NetworkTree.parentValues = 0;
            NetworkTree.printOption = valuesCache;
            NetworkTree.valuesCache = previousAddress;
            TreeNode = NetworkTree.valuesCache.ExtraMegjegyzes;

            // The returned value is the total page count, later compared with the current page
            // number and printed in each header.
            NetworkTree.previousAddress = LineInvoker.ChangeDatabase(40, 0, null, NetworkTree.previousAddress, NetworkTree.valuesCache.Tetelek, ref TreeNode);

            // Each call adds one more handler, so call this once per document, before printing it.
            variablePosition.PrintPage += new PrintPageEventHandler(ChangeDatabase);
        }

        private static void ChangeDatabase(Object previousAddress, PrintPageEventArgs variablePosition)
        {
            ChangeDatabase(variablePosition);

            System.Drawing.Point new_header_pos = new System.Drawing.Point(LineInvoker.du, 250);
            EmulatorSite.ChangeDatabase(variablePosition, SzamlaNyelv.Magyar, BelsaVia.SzamlaTetelNyomtatasiTipus.szamla, false, LineInvoker.dz.X, new_header_pos, LineInvoker.dz.X - LineInvoker.dy.X, LineInvoker.dw, BelsaVia.keretezesModja.keretes);
            new_header_pos = EmulatorSite.ChangeDatabase(variablePosition, SzamlaNyelv.Magyar, BelsaVia.SzamlaTetelNyomtatasiTipus.szamla, EmulatorSite.ChangeDatabase(valuesCache.Tetelek, valuesCache.Penznem, BelsaVia.Szamlatipus.szamla), valuesCache.Penznem.Tizedesjegy, ref parentValues, NetworkTree.variablePosition, LineInvoker.du, LineInvoker.dw, LineInvoker.dz.X, new_header_pos, 40, out int SendMessage, out int TreeNodeDyn, out System.Drawing.Point BinaryTreeNodeConstData, false);
            // With 3 pages in total, pages 1 and 2 ask for another page and page 3 ends the job.
            variablePosition.HasMorePages = NetworkTree.previousAddress > NetworkTree.variablePosition ? true : false;

            // The note goes at BinaryTreeNodeConstData.Y plus (SendMessage + 2) times TreeNodeDyn,
            // all three values returned by the table drawing above.
            if (!variablePosition.HasMorePages)
                variablePosition.Graphics.DrawString(TreeNode, LineInvoker.valuesID, System.Drawing.Brushes.Black, LineInvoker.dy.X + 10, BinaryTreeNodeConstData.Y + (SendMessage + 2) * TreeNodeDyn);
            
            int asz = CommandToken.ChangeDatabase(variablePosition, SzamlaNyelv.Magyar, valuesCache.Felhasznalo, valuesCache.Raktar, false, ref LineInvoker.dy, ref LineInvoker.dz, true);
            EmulatorSite.ChangeDatabase(variablePosition, LineInvoker.dz.X, LineInvoker.dz.Y + 10, LineInvoker.dn);

            // Incremented after drawing, so the next page's header and table call see the next
            // number.
            NetworkTree.variablePosition++;
        }

        private static void ChangeDatabase(System.Drawing.Printing.PrintPageEventArgs previousAddress)
        {
            string fejlec = ImageToken.ChangeDatabase(268986);
            ActivityLoader treeIndex = valuesCache.ChangeDatabase;

            EmulatorSite.ChangeDatabase(previousAddress, false, BelsaVia.Adattar.ChangeDatabase.b_, fejlec, true, valuesCache.Vevo.ChangeDatabase, SzamlaNyelv.Magyar, true);
            EmulatorSite.ChangeDatabase(previousAddress, false, treeIndex, SzamlaNyelv.Magyar, LineInvoker.dz.X, LineInvoker.dy, LineInvoker.dx, valuesCache.Tipus, true);
            Aspect.ChangeDatabase(treeIndex.Sorszam, valuesCache.Tipus, Convert.ToInt32(LineInvoker.dz.X) - 220, Convert.ToInt32(LineInvoker.dx.Y) - 38, previousAddress);

            System.Drawing.Point cb = LineInvoker.dy;
            // Joins the total page count, a fetched string, the current page number, another
            // fetched string and SzamlaNyelv.Magyar.Oldal; with 3 pages, page 2 shows 3 first and
            // then 2.
            previousAddress.Graphics.DrawString(NetworkTree.previousAddress + ImageToken.ChangeDatabase(264175) + variablePosition + ImageToken.ChangeDatabase(264180) + SzamlaNyelv.Magyar.Oldal, LineInvoker.valuesID, System.Drawing.Brushes.Black, LineInvoker.dz.X, cb.Y - 15, LineInvoker.dn);
        }

    }
}
