/*
 * Abstract base form for date-range searches. It shows a product filter group and two date
 * pickers, and leaves the search to subclasses through the abstract click handler. It also offers
 * helpers that turn the filter fields into product identifiers and find a custom property name.
 */
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Keresesek
{
    abstract partial class datumraSzures : Form
    {
        bool beszerzes;
        TermekSzuroFront tszf;
        protected string[] egyeniTulok;
        private readonly TermekSzuro tsz=new TermekSzuro();

        void btnExport_Click(object sender, EventArgs e)
        {
            MainWindow.ListaExportalasa("datumraszures", termekDgw1);
        }


        public datumraSzures(string title)
        {
            InitializeComponent();
            // The group's own search button is hidden, so the form's Keresés button is the single
            // trigger.
            termekekKereseseGp1.btnKeres.Visible = false;
            Text = title;
            // The start date defaults to the first day of the current month; the end picker keeps
            // its initial value.
            dateTimePicker1.Value= new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dateTimePicker1.Select();
        }

        protected List<int> getTermekAzonositok()
        {
            // The filter is refilled from the group's text boxes, check boxes and product-group
            // combo on each call. An empty filter returns an empty list, not every product.
            TermekSzuroFront.setSzuro(tsz, termekekKereseseGp1.txbes, termekekKereseseGp1.ckbes, termekekKereseseGp1.cbTermekcsoport);
            if (!tsz.isEmpty())
                return tsz.getTermekekAzonositoi(true);
            else
                return new List<int>();
        }

        protected int isinTermekTul(string nev)
        {
            // Only the first 12 entries are searched, so egyeniTulok must be assigned and hold at
            // least 12 elements; -1 means not found.
            for (int i = 0; i < 12; i++)
            {
                if (egyeniTulok[i] == nev)
                    return i;
            }
            return -1;
        }

        protected abstract void btnKereses_Click(object sender, EventArgs e);

    }
}
