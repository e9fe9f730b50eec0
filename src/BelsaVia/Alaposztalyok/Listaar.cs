/*
 * Builds display labels for price categories. The names are loaded from Adattar once in the static
 * constructor, so later changes to the stored names are not seen by this class. fillList adds
 * category 0 first, then categories 1 to KedvezmenyKategoria.KATEGORIAK_SZAMA, each labelled with
 * its number and name.
 */
using System.Collections;
using System.Collections.Generic;

namespace BelsaVia.Alaposztalyok
{
    class Listaar
    {
        static readonly List<Arkategoria> listaarak;

        static Listaar()
        {
            listaarak = Adattar.GetTermekArkategoriaElnevezesek();
        }

        /// <summary>
        /// Searches linearly by Azonosito. An unknown id gives an empty string, which appears as
        /// "()" in the fillList label.
        /// </summary>
        public static string Elnevezes(int kategoria)
        {
            foreach (Arkategoria elem in listaarak)
                if (elem.Azonosito == kategoria)
                    return elem.Nev;
            return "";
        }

        public static void fillList(IList lista)
        {
            lista.Add("0. kategória (listaár)");
            for (int i = 1; i <= KedvezmenyKategoria.KATEGORIAK_SZAMA; i++)
                lista.Add(i + ". kategória (" + Elnevezes(i) + ")");
        }
    }
}
