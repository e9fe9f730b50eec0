/*
 * Holds nine string settings with no logic: seven Adatszolgaltato fields and two Ugyintezo fields.
 * Every value is null until it is set.
 */
namespace BelsaVia.Alaposztalyok
{
    class NAVBeallitasok
    {
        public string AdatszolgaltatoNev { get; set; }
        public string AdatszolgaltatoIrszam { get; set; }
        public string AdatszolgaltatoVaros { get; set; }
        public string AdatszolgaltatoUtca { get; set; }
        public string AdatszolgaltatoHazszam { get; set; }
        public string AdatszolgaltatoEmeletAjto { get; set; }
        public string AdatszolgaltatoAdoszam { get; set; }
        public string UgyintezoNev { get; set; }
        public string UgyintezoTelszam { get; set; }
    }
}
