/*
 * Declares the payment file sources and the adapter contract that reads one file, in its own
 * encoding, into Befizetes records.
 */
using System.Collections.Generic;
using System.Text;

namespace BelsaVia

{
    public enum CsvBefizetesTipus
    {
        Barion = 0,
        CIBBank = 1,
        GPWebpay = 2,
        GLS = 3,
        MPL = 4,
        Sprinter = 5
    }


    public interface IBefizetesAdapter
    {
        Encoding FileEncoding { get; }
        List<Befizetes> FajlFeldolgozasa(string fajlEleresiUtja);
    }
}
