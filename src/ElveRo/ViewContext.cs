/*
 * Extends SelectionAttribute with an invoice and an invoice item. Each setter also copies fields
 * from the assigned object onto inherited members. Letrehoz builds a copy from an existing
 * SelectionAttribute.
 */
using BelsaVia.Alaposztalyok.Szamlazas;

namespace ElveRo
{
    partial class ViewContext : SelectionAttribute
    {
        BelsaVia.Szamlak.Szamla _szla;

        BelsaVia.Szamlak.SzamlaTetel _teitem;

        public BelsaVia.Szamlak.Szamla Szamla
        {
            get { return _szla; }
            // Assigning null throws when Vevo is read, after the field has already been set.
            set
            {
                _szla = value;
                Partner = _szla.Vevo;
            }
        }

        public BelsaVia.Szamlak.SzamlaTetel Teitem
        {
            get { return _teitem; }
            // Megnevezes and Cikkszam come from the item's Tetel. A null value, or a null Tetel,
            // throws after the field has already been set.
            set
            {
                _teitem = value;
                Megnevezes = _teitem.Tetel.Megnevezes;
                Cikkszam = _teitem.Tetel.Cikkszam;
            }
        }


        public static ViewContext Letrehoz(SelectionAttribute selectionAttribute)
        {
            // Members that are neither passed to the constructor nor set below keep their defaults
            // in the copy.
            ViewContext ml = new ViewContext(selectionAttribute.Azon, null, null, selectionAttribute.Bevitel, selectionAttribute.VarhatoAtadasIdeje, selectionAttribute.Gyariszam, selectionAttribute.Garancias, selectionAttribute.Haromnapostermek, selectionAttribute.HibaLeirasa, selectionAttribute.Felhasznalo, selectionAttribute.Lerendezve);
            ml.Szervizfeljegyzesek = selectionAttribute.Szervizfeljegyzesek;

            ml.GaranciasHibaVolt = selectionAttribute.GaranciasHibaVolt;
            ml.TermekJavitvaVolt = selectionAttribute.TermekJavitvaVolt;
            ml.TermekCserelveVolt = selectionAttribute.TermekCserelveVolt;
            ml.NemJavithatoVolt = selectionAttribute.NemJavithatoVolt;
            ml.JavitasiDij = selectionAttribute.JavitasiDij;
            return ml;
        }

        
    }
}
