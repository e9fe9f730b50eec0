/*
 * Supplies the HTML fragments for a document's item block: a column header, and a row template
 * whose {Path} and {Path:format} placeholders HtmlGenerator fills once per SzamlaTetel. It also
 * supplies the CSS inserted at {TetelCSS}. The layout is chosen by exact type: Arajanlat gets five
 * columns, and every other type gets seven columns plus a second line holding the item name.
 */
using BelsaVia.Szamlak;
using System;

namespace BelsaVia.HTMLnyomtatas
{
    internal class TetelFactory
    {
        /// <summary>
        /// Compares with ==, so a subclass of Arajanlat receives the seven-column layout. The
        /// header must keep the same column count as the matching row template from
        /// getSzamlaTelekTorzs, because the flex columns line up only when the counts agree.
        /// </summary>
        internal string getBizonylatTetelFejlec(Type type)
        {
            string Html;
            if (type == typeof(Arajanlat))
            {
                Html = @"<div class=""tetelsor tetel-fejlec"">
                    <div class=""felsosor"">
                        <div class=""oszlop"">Cikkszám</div>
                        <div class=""oszlop"">Termék</div>
                        <div class=""oszlop right-align"">Mennyiség</div>
                        <div class=""oszlop right-align"">Nettó Egységár</div>
                        <div class=""oszlop right-align"">Bruttó összesen</div>
                    </div>
                </div>";
            }
            else
            {
                Html = @"<div class=""tetelsor tetel-fejlec"">
                    <div class=""felsosor"">
                        <div class=""oszlop"">Cikkszám</div>
                        <div class=""oszlop right-align"">Mennyiség</div>
                        <div class=""oszlop right-align"">Nettó Ár</div>
                        <div class=""oszlop right-align"">Nettó Érték</div>
                        <div class=""oszlop right-align"">ÁFA</div>
                        <div class=""oszlop right-align"">ÁFA érték</div>
                        <div class=""oszlop right-align"">Bruttó érték</div>
                    </div>
                    <div class=""alsosor"">Tételadatok</div>
                </div>";
            }
            return Html;
        }

        /// <summary>
        /// Paths are resolved against each SzamlaTetel, so {Tetel.Cikkszam} reads the item's Tetel
        /// and then its Cikkszam. N2 prints two decimals with group separators in the current
        /// culture, for example 1234.5 as 1,234.50 under en-US.
        /// </summary>
        public string getSzamlaTelekTorzs(Type type)
        {
            string Html;
            if (type == typeof(Arajanlat))
            {
                Html = @"<div class=""tetelsor tetel-fejlec"">
                    <div class=""felsosor"">
                        <div class=""oszlop"">{Tetel.Cikkszam}</div>
                        <div class=""oszlop"">{Tetel.Megnevezes}</div>
                        <div class=""oszlop right-align"">{Mennyiseg} {Tetel.MennyisegiEgyseg}</div>
                        <div class=""oszlop right-align"">{NettoAr:N2}</div>
                        <div class=""oszlop right-align"">{BruttoErtekOsszesen:N2}</div>
                    </div>
                </div>";
            }
            else
            {
                // {Afa.Nev:N2} applies N2 only if Nev is IFormattable; otherwise its plain text is
                // printed.
                Html = @"<div class=""tetelsor"">
                    <div class=""felsosor"">
                        <div class=""oszlop"">{Tetel.Cikkszam}</div>
                        <div class=""oszlop right-align"">{Mennyiseg} {Tetel.MennyisegiEgyseg}</div>
                        <div class=""oszlop right-align"">{NettoAr:N2}</div>
                        <div class=""oszlop right-align"">{NettoErtekOsszesen:N2}</div>
                        <div class=""oszlop right-align"">{Afa.Nev:N2}</div>
                        <div class=""oszlop right-align"">{AfaErtekOsszesen:N2}</div>
                        <div class=""oszlop right-align"">{BruttoErtekOsszesen:N2}</div>
                    </div>
                    <div class=""alsosor"">
                        {Tetel.Megnevezes}
                    </div>
                </div>";
            }

            return Html;
        }

        /// <summary>
        /// Goes into the page through {TetelCSS} before the generic placeholder pass. Each opening
        /// brace here is followed by whitespace rather than a word character, so that pass leaves
        /// the rules intact. First columns take twice the width of the others.
        /// </summary>
        public static string getCSS()
        {
            return @".tetel-fejlec, .tetelsor {
  border-bottom: 1px solid gray; /* Minden tételsor alá vonal */
  padding-bottom: 2px; /* Kis térköz a sor tartalma és az alatta lévő vonal között */
}

.tetelsor {
  margin: 3px 0; /* Felül és alul egyenletes margó minden tetelsor esetén */
}

.felsosor, .alsosor {
  display: flex;
  justify-content: space-between;
  align-items: center;
}

.oszlop {
  flex: 1;
  text-align: left;
  padding: 0 4px; /* Kis belső térköz az oszlopok szövege körül */
}

.right-align {
  text-align: right;
}

.alsosor {
  padding: 2px;
}

/* Az első oszlop szélességének finomítása, ha szükséges */
.oszlop:first-child {
  flex: 2; /* Nagyobb hely az első oszlop számára */
}

/* Az oszlopok közötti jobb elválasztás érdekében */
.felsosor .oszlop {
  
}

.felsosor .oszlop:last-child {
  border-right: none; /* Az utolsó oszlop jobb oldalán ne legyen vonal */
}

";
        }
    }
}
