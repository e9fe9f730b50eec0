/*
 * Holds the issuer's details for printing: name, tax numbers, bank account and bank, and a postal
 * address split into country, postcode, city and six street-level parts. The constructor fills
 * everything except the e-mail, phone and web address, which callers assign afterwards.
 * UtcaHazszam is not stored; it is rebuilt from the street parts on each read.
 */
using System.Windows.Forms;
namespace BelsaVia.Nyomtatas
{
    public class SzamlaKiallito
    {
        public string Szamlaszam { get; set; }
        public string Szamlavezeto { get; set; }
        public string Adoszam { get; set; }
        public string Nev { get; set; }
        public string Orszag { get; set; }
        public string Irszam { get; set; }
        public string Varos { get; set; }
        public string UtcaHazszam
        {
            get
            {
                // Joins the six street parts with semicolons and keeps empty slots, so each part
                // stays at a fixed position; a null part concatenates as empty, so name "Fő", type
                // "utca", number "1" and the other three null give "Fő;utca;1;;;".
                return Kozteruletneve + ";" + Kozteruletjellege + ";" + Hazszam + ";" + Epulet + ";" + Emelet + ";" + Ajto;
            }

        }
        public string Kozteruletneve { get; set; }
        public string Kozteruletjellege { get; set; }
        public string Hazszam { get; set; }
        public string Epulet { get; set; }
        public string Emelet { get; set; }
        public string Ajto { get; set; }
        public string AdoszamEU { get; set; }
        public string Emailcim { get; set; }
        public string Telefonszam { get; set; }
        public string Weblapcim { get; set; }


        public SzamlaKiallito(string Nev, string Orszag, string Irszam, string Varos, string Kozteruletneve, string Kozteruletjellege, string Hazszam, string Epulet, string Emelet, string Ajto, string Adoszam, string Szamlavezeto, string Szamlaszam, string AdoszamEU)
        {
            this.Nev = Nev;
            this.Irszam = Irszam;
            this.Varos = Varos;
            this.Kozteruletneve = Kozteruletneve;
            this.Orszag = Orszag;
            this.Kozteruletjellege = Kozteruletjellege;
            this.Hazszam = Hazszam;
            this.Epulet = Epulet;
            this.Emelet = Emelet;
            this.Ajto = Ajto;
            this.Adoszam = Adoszam;
            this.Szamlavezeto = Szamlavezeto;
            this.Szamlaszam = Szamlaszam;
            this.AdoszamEU = AdoszamEU;

        }
    }
}
