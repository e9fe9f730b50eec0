using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.AdatbazisMuveletek;
using BelsaVia.Szamlak;
using Npgsql;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace BelsaVia
{
    internal class ImportExport
    {
        #region MINTAFÁJLOK TARTALMA

        /// <summary>
        /// Sample for the partner-discount import, in the column order ImPartnerTermekKedvezmeny
        /// reads: product code, partner id, value. The first sample row gives a plain value of
        /// 1500, and the second gives "10%", which the importer stores as 10 with the percentage
        /// flag set.
        /// </summary>
        private static readonly String[] PartnerEgyediArakFejlec = new String[] { "Cikkszam", "PartnerAzonosito", "Kedvezmeny" };
        private static readonly String[] PartnerEgyediArakMintaSor1 = new String[] { "12345", "400", "1500" };
        private static readonly String[] PartnerEgyediArakMintaSor2 = new String[] { "12346", "400", "10%" };

        /// <summary>
        /// The contact sample rows follow the KapcsolattartokAdatai order: partner id, name, phone,
        /// email, position and other. The second row leaves the last two fields empty, which
        /// ImKapcsolattartok accepts because it requires only the first four fields.
        /// </summary>
        private static readonly String[] KapcsolattartoMintaSor1 = new String[]
            { "1861", "Kapcsolattarto Tamás", "0670/1234567", "tamas@kapcsolattarto.example", "recepciós", "egyéb megjegyzés" };

        private static readonly String[] KapcsolattartoMintaSor2 = new String[]
            { "1862", "Kapcsolattarto Lajos", "0670/1234568", "lajos@kapcsolattarto.example", "", "" };

        /// <summary>
        /// The partner-modification sample follows the PartnerModositas enum order, with the
        /// existing partner id first. The second row leaves that id empty, and
        /// CreatePartnerFromArray then leaves Azonosito unset.
        /// </summary>
        private static readonly String[] PartnerModositasMintaSor1 = new String[]{"2839" //azonosito
                                        , "0"//arkategoria
                                        , "Teszt Bt2." //partnernev
                                        , "1063" //iranyitoszam
                                        , "Budapest" //varos
                                        , "Alma u. 12-20" //utcahazszam
                                        , "56412315" //adoszam
                                        , "" //partnercsoportok
                                        , "Bács-Kiskun" //megye
                                        , "06-1-1234-567" //telefonszam
                                        , "06-1-1234-567" //mobil
                                        , "06-30-1234-567" //fax
                                        , "alma@almafa.example" //email
                                        , "fnev" //intfnev
                                        , "jelszo" //intjelszo
                                        , "azon" //partnerazonosito
                                        , "" //megjegyzes
                                        , "i" //gyarto
                                        , "n" //bizomanyi
                                        , "n" //cimlistabanszerepel
                                        , "n" //atutalassalfizethet
                                        , "n" //akciosarakrajogosult
                                        , "1135" //szallitasicimiranyitoszam
                                        , "Teszt cegnev2" //szallitasicimcegnev
                                        , "Nev" //szallitasicimnev
                                        , "Budapest" //szallitasicimvaros
                                        , "Gömb u. 23." //szallitasicimcim
                                        , "orszag" //orszag
                                        , "65431" //bankszamlaszam
                                        , "2"//atutalasinapszam
                                    };

        private static readonly String[] PartnerModositasMintaSor2 = new String[]{String.Empty //azonosito
                                        , "0"//arkategoria
                                        , "Teszt Bt2." //partnernev
                                        , "1063" //iranyitoszam
                                        , "Budapest" //varos
                                        , "Alma u. 12-20" //utcahazszam
                                        , "56412315" //adoszam
                                        , "" //partnercsoportok
                                        , "Bács-Kiskun" //megye
                                        , "06-1-1234-567" //telefonszam
                                        , "06-1-1234-567" //mobil
                                        , "06-30-1234-567" //fax
                                        , "alma@almafa.example" //email
                                        , "fnev" //intfnev
                                        , "jelszo" //intjelszo
                                        , "azon" //partnerazonosito
                                        , "" //megjegyzes
                                        , "i" //gyarto
                                        , "n" //bizomanyi
                                        , "n" //cimlistabanszerepel
                                        , "n" //atutalassalfizethet
                                        , "n" //akciosarakrajogosult
                                        , "1135" //szallitasicimiranyitoszam
                                        , "Teszt cegnev2" //szallitasicimcegnev
                                        , "Nev" //szallitasicimnev
                                        , "Budapest" //szallitasicimvaros
                                        , "Gömb u. 23." //szallitasicimcim
                                        , "orszag" //orszag
                                        , "65431" //bankszamlaszam
                                        , "2"//atutalasinapszam
                                    };

        /// <summary>
        /// Header row for the group-modification sample. It has 32 entries, and the two sample rows
        /// below have the same length. TermekEgyeniTulajdonsagokatVerzioSzerintTombokbeRakja copies
        /// it, drops any header that mentions custom properties and appends the twelve
        /// custom-property placeholders.
        /// </summary>
        private static readonly String[] TermekAdatFejlecSor = new String[] { "Cikkszám", "Vonalkód", "Gyárikód", "Garancia", "Megnevezés", "Fénykép", "Fénykép2", "Bruttólistaár", "Termékdíj", "Internetesár", "Akciósár", "Áfabesorolás", "Akciós", "Akciókezdete", "Akcióvége", "Webáruházbamehet", "Minkészlet", " Maxkészlet", "vtszszj", "Mennyiségiegység", "Kedvezménykategória", "KAT1", "KAT2", "KAT3", "KAT4", "KAT5", "KAT6", "KAT7", "KAT8", "KAT9", "KAT10", "Státusz" };
        /// <summary>
        /// The first sample row marks the product as on sale and web-shop visible and gives a
        /// status text; the second row is the same but leaves the status empty.
        /// </summary>
        private static readonly String[] TermekAdatMintaSor1 = new String[] { "CSZ0000001", "", "", "", "", "", "", "", "", "", "", "", "i", "", "", "i", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "Elérhető" };
        private static readonly String[] TermekAdatMintaSor2 = new String[] { "CSZ0000002", "", "", "", "", "", "", "", "", "", "", "", "i", "", "", "i", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };

        /// <summary>
        /// Sample for moving stock between warehouses: a header row, a row naming the source and
        /// target warehouses, and then product code and quantity rows.
        /// </summary>
        private static readonly String[] MozgatasRaktarakMintaFejlec = new String[] { "Honnan", "Hova" };
        private static readonly String[] MozgatasRaktarakMintaRaktarak = new String[] { "Raktárnév1", "Raktárnév2" };
        private static readonly String[] MozgatasRaktarakMintaSor1 = new String[] { "CIKKSZAM01", "2" };
        private static readonly String[] MozgatasRaktarakMintaSor2 = new String[] { "CIKKSZAM02", "15" };

        /// <summary>
        /// The first sample row gives only a product code and a quantity, while the next two fill
        /// all five header columns.
        /// </summary>
        private static readonly String[] TermekRendeleseMintaFejlec = new String[] { "Cikkszam", "Mennyiseg", "GyariSzam", "Megnevezes", "MennyisegiEgyseg" };
        private static readonly String[] TermekRendeleseMintaSor1 = new String[] { "CIKKSZAM01", "15" };
        private static readonly String[] TermekRendeleseMintaSor2 = new String[] { "ujCikkszam", "11", "ujgyariszam", "ujtermek", "db" };
        private static readonly String[] TermekRendeleseMintaSor3 = new String[] { "ujCikkszam2", "1", "gyariszam2", "ujtermek2", "db" };

        /// <summary>
        /// Sample consignment header. Its eleven names and their order match the keys of
        /// BizomanyiOszlopsorrendetFeltolt, because ImBizomanyiKihelyezes skips the header and
        /// reads every row by fixed position.
        /// </summary>
        private static readonly String[] BizomanyiMintasorFejlec = new String[] { "Felhasználó", "Vevő", "Kelt", "KedvezménySzázalékTeljesBizományira", "KihelyezésIdőpontja", "Termék", "Mennyiség", "RaktárNév", "NettóEladásiÁr", "ÁfakulcsNeve", "PénznemJele" };
        private static readonly String[] BizomanyiMintasor1 = new String[] { "admin", "MINTA KFT", "2009-12-04", "0", "2009-12-06", "CIKKSZAM01", "1", "Főraktár", "100", "Áfakulcs2", "HUF" };
        private static readonly String[] BizomanyiMintasor2 = new String[] { "admin", "MINTA2 KFT", "2009-12-06", "0", "2009-12-09", "VONALKOD02", "1", "Főraktár", "1000", "Áfakulcs1", "HUF" };

        /// <summary>
        /// Existing-stock sample with ten values in the LetezoKeszletAdatok order. The serial
        /// numbers are joined by a semicolon, which is the separator KeszletBovites splits on.
        /// </summary>
        private static readonly String[] LetezoKeszletMintaSor1 = new String[] { "CSZ0000001", "2007-10-01", "Samsung", "Főraktár", "AS-258623", "", "HUF", "5500", "AFRD14448454;FKUI525244451", "5" };
        /// <summary>
        /// Written as the third line of the existing-stock sample. Its first cell contains
        /// "kötelező", so KeszletBovites stops reading there when a sample file is loaded
        /// unchanged.
        /// </summary>
        private static readonly String[] LetezoKeszletKotelezo = new String[] { "kötelező mező", "kötelező mező", "kötelező mező", "kötelező mező", "kötelező mező", "nem kötelező", "nem kötelező", "kötelező mező", "nem kötelező", "kötelező mező" };
        private static readonly String[] LetezoKeszletMegjegyzes = new String[] { "", "", "", "", "", "nettó érték", "nettó érték", "több gyári szám pontosvesszővel elválasztva" };
        /// <summary>
        /// Required-field markers for the new-stock sample, matched to columns by position.
        /// TermekEgyeniTulajdonsagokatVerzioSzerintTombokbeRakja copies as many entries from it as
        /// the sample row it is given has, so the group-modification sample takes only its first
        /// 32.
        /// </summary>
        private static readonly String[] UjKeszletKotelezoSor = new String[]
                                     { "kötelező adat", "kötelező adat", "kötelező adat", "kötelező adat", "nem kötelező", "kötelező",
                                        "kötelező adat", "kötelező adat", "kötelező adat", "nem kötelező", "nem kötelező", "nem kötelező", "kötelező adat",
                                        "nem kötelező", "nem kötelező", "kötelező adat", "nem kötelező", "nem kötelező", "nem kötelező",
                                        "kötelező adat (egyéni árak használata esetén a kedvezménykategória neve: egyéni ekkor minden ár kitöltése kötelező)", "nem kötelező",
                                        "nem kötelező", "nem kötelező", "nem kötelező", "nem kötelező", "nem kötelező", "nem kötelező",
                                        "nem kötelező", "nem kötelező", "nem kötelező", "kötelező adat", "kötelező adat", "nem kötelező", "nem kötelező", "nem kötelező", "kötelező adat", 
                                        "nem kötelező", "nem kötelező", "nem kötelező", "nem kötelező", "nem kötelező", "nem kötelező", "nem kötelező", "nem kötelező", "nem kötelező", "nem kötelező",
                                        "nem kötelező", "nem kötelező", "nem kötelező, pontosvesszővel elválasztva", "kötelező adat", "kötelező adat" 
                                    };

        /// <summary>
        /// Sample new-stock row with 51 values, one per key of OszlopSorrendUjKeszletImport and in
        /// the same order: columns 0 to 19 are receipt and product data, 20 to 29 are KAT1 to
        /// KAT10, 36 to 47 are the twelve custom properties and 48 to 50 are serial numbers, sale
        /// flag and status.
        /// </summary>
        private static readonly String[] UjKeszletMintaSor1 = new String[]{"2009-11-10" //Dátum
                                        , "Beszállító cég" //Beszállító
                                        , "Főraktár" //Raktár
                                        , "biz-258623" //Bizonylatszám
                                        , String.Empty //Valutás ár
                                        , "HUF" //Pénznem
                                        , "12000" //Nettó tényleges beszerzési ár
                                        , "100" //Mennyiség
                                        , "CSZ0000001" //Cikkszám
                                        , "2856871243" //Vonalkód
                                        , "" //Gyárikód
                                        , "12" //Garancia
                                        , "terméknév" //Megnevezés
                                        , "fenykep.gif" //Fénykép
                                        , "fenykep2.jpg" //Fénykép2
                                        , "15000" //Bruttó listaár
                                        , "" //Bruttó termékdíj
                                        , ""//Bruttó internetes ár
                                        , ""//Bruttó akciós ár
                                        , "nincs kedv."//Kedvezménykategória
                                        , "", "", "", "", "", "", "", "", "", "" //KAT1..10
                                        , "25" //Áfa besorolás
                                        , "i" //WebáruházbaMehet
                                        , "16" //Minimum készlet
                                        , "10" //Maximum készlet
                                        , "87.03" //Vtszszj
                                        , "db" //Mennyiségi egység
                                        , "", "", "", "", "", "", "", "", "", "", "", "" //Egyéni tulajdonság 1-12
                                        , "G2542154;H54154555;" //Gyári számok
                                        , "i" //Akciós
                                        , "Elérhető" //Termékstátusz
                                        };

        /// <summary>
        /// Placeholder headers for the twelve custom product properties. They are appended after
        /// the regular headers of the group-modification sample.
        /// </summary>
        private static readonly String[] UjKeszletEgyeniTulokSor = { "egyeni1", "egyeni2", "egyeni3", "egyeni4", "egyeni5", "egyeni6", "egyeni7", "egyeni8", "egyeni9", "egyeni10", "egyeni11", "egyeni12" };

        /// <summary>
        /// Partner sample with 29 values in the PartnerAdatai order, so the price category sits at
        /// index 26. CreatePartnerFromArray starts reading contacts at column 29, right after these
        /// values.
        /// </summary>
        private static readonly String[] PartnerMintaSor1 = new String[]{"Teszt Bt." //partnernev
                                        , "1063" //iranyitoszam
                                        , "Budapest" //varos
                                        , "Alma u. 12-20" //utcahazszam
                                        , "" //adoszam
                                        , "" //partnercsoportok
                                        , "" //megye
                                        , "" //telefonszam
                                        , "" //mobil
                                        , "" //fax
                                        , "" //email
                                        , "" //intfnev
                                        , "" //intjelszo
                                        , "" //partnerazonosito
                                        , "123" //megjegyzes
                                        , "i" //gyarto
                                        , "n" //bizomanyi
                                        , "n" //cimlistabanszerepel
                                        , "n" //atutalassalfizethet
                                        , "n" //akciosarakrajogosult
                                        , "" //szallitasicimiranyitoszam
                                        , "" //szallitasicimcegnev
                                        , "" //szallitasicimnev
                                        , "" //szallitasicimvaros
                                        , "" //szallitasicimcim
                                        , "" //orszag
                                        , "4" //arkategoria
                                        , "65431" //bankszamlaszam
                                        , "2" //atutalasinapszam
                                        };

        /// <summary>
        /// Required-field row for the partner sample, aligned with PartnerMintaSor1. Its first cell
        /// contains "kötelező", so ImPartnerek stops reading at this row when the sample is loaded.
        /// </summary>
        private static readonly String[] PartnerKotelezo = new String[]{"kötelező adat" //partnernev
                                        , "kötelező adat" //iranyitoszam
                                        , "kötelező adat" //varos
                                        , "kötelező adat" //utcahazszam
                                        , "kötelező adat" //adoszam
                                        , "nem kötelező" //partnercsoportok
                                        , "nem kötelező" //megye
                                        , "nem kötelező" //telefonszam
                                        , "nem kötelező" //mobil
                                        , "nem kötelező" //fax
                                        , "nem kötelező" //email
                                        , "nem kötelező" //intfnev
                                        , "nem kötelező" //intjelszo
                                        , "nem kötelező" //partnerazonosito
                                        , "nem kötelező" //megjegyzes
                                        , "nem kötelező" //gyarto
                                        , "kötelező adat" //bizomanyi
                                        , "kötelező adat" //cimlistabanszerepel
                                        , "kötelező adat" //atutalassalfizethet
                                        , "kötelező adat" //akciosarakrajogosult
                                        , "kötelező adat" //szallitasicimiranyitoszam
                                        , "nem kötelező" //szallitasicimcegnev
                                        , "nem kötelező" //szallitasicimnev
                                        , "nem kötelező" //szallitasicimvaros
                                        , "nem kötelező" //szallitasicimcim
                                        , "nem kötelező" //orszag
                                        , "nem kötelező" //arkategoria
                                        , "nem kötelező" //bankszamlaszam
                                        , "kötelező adat" //atutalasinapszam
                                        };

        #endregion

        /// <summary>
        /// The only instance state of the class. The private constructor sets it and
        /// UjTermekekWorkerThreadMethod reads it as the file to import.
        /// </summary>
        private readonly String _fajlNameParameterForBackgroundThread;

        /// <summary>
        /// Every element of the XML return form is created in this namespace, both the root in
        /// NAVImpExport and every child in AppendChildNode.
        /// </summary>
        private const String NyomtatvanyNamespace = "http://www.apeh.hu/abev/nyomtatvanyok/2005/01";

        #region Mezőpozíciók

        /// <summary>
        /// Filled once by the static constructor, and read by the new-stock import and the sample
        /// writer. ProposeMintaFajl builds the sample header by enumerating this dictionary, so it
        /// depends on the entries coming back in the order they were added.
        /// </summary>
        private static readonly Dictionary<String, Int32> OszlopSorrendUjKeszletImport = new Dictionary<String, Int32>();

        /// <summary>
        /// Starts empty and is filled by BizomanyiOszlopsorrendetFeltolt on the first consignment
        /// import, which rebuilds it whenever it has fewer than eleven entries.
        /// </summary>
        private static Dictionary<String, Int32> _bizomanyiOszlopsorrend = new Dictionary<String, Int32>();

        #endregion

        /// <summary>
        /// Writes every product with its computed purchase prices, discount category and stock
        /// columns into a new xlsx sheet named with the current date. A cancelled save dialog ends
        /// the method before any query runs.
        /// </summary>
        public static void exportTermekek2Excel()
        {
            // The default name contains the short date of the current culture, so its separators
            // also end up in the proposed file name.
            String fileName = GetSaveFileName("Termék export " + DateTime.Now.ToShortDateString() + ".xlsx");

            if (fileName == null)
            {
                return;
            }

            try
            {
                // The wait indicator is started here and closed both in the catch and in the
                // finally block.
                Varakoztatas.start();

                DataTable tabla = new DataTable();
                // The first join computes a weighted average purchase price per product over
                // undeleted purchases with a positive quantity, rounded to two decimals. For
                // example, 2 units at 100 and 3 at 200 give (200 + 600) / 5 = 160. Because every
                // join is a LEFT JOIN, products without purchases, a last purchase price, a
                // category or stock still appear, with those columns null.
                using (NpgsqlDataReader dr = DBCore.Query(
                    "SELECT * FROM termekek " +
                    "LEFT JOIN ( SELECT termekazon, " +
                    "round(to_number(trim(to_char(SUM(tenylegesbeszar*mennyiseg)/SUM(mennyiseg),'9999999990D99')),'9999999990D99'),2) as atlagbeszar " +
                    "FROM beszerzesek " +
                    "WHERE mennyiseg>0 AND torolt=false " +
                    "GROUP BY termekazon " +
                    "ORDER BY termekazon) as beszerzesek ON beszerzesek.termekazon=termekek.azon " +
                    "LEFT JOIN ( SELECT v_utolsobeszar.termekazon, beszar as utolsobeszar FROM v_utolsobeszar ) as utbesz ON utbesz.termekazon= termekek.azon " +
                    "LEFT JOIN kedvezmenykategoriak ON kedvezmenykategoriak.azon=termekek.kedvezmenykategoriaazon " +
                    "LEFT JOIN keszlet_bnx ON keszlet_bnx.termekazon=termekek.azon"))
                {
                    // The reader is disposed by the using block once DataTable.Load has copied
                    // every row into memory.
                    tabla.Load(dr);
                }

                // Deleting an existing file first makes ExcelPackage start from an empty workbook
                // instead of opening the old one and adding a second sheet to it.
                if (File.Exists(fileName))
                    File.Delete(fileName);
                using (var pckg = new ExcelPackage(new FileInfo(fileName)))
                {
                    var sheet = pckg.Workbook.Worksheets.Add("Termék export " + DateTime.Now.ToShortDateString());
                    // The true argument writes the DataTable column names into row 1, so the data
                    // starts in row 2.
                    sheet.Cells["A1"].LoadFromDataTable(tabla, true);
                    pckg.Save();
                }

                Varakoztatas.end();
                MainWindow.Sikerult("A termékek exportálása befejeződött!");
            }
            catch (Exception ex)
            {
                Varakoztatas.end();
                MainWindow.HibaUzenet("A művelet nem sikerült: " + ex.Message);
            }
            finally
            {
                Varakoztatas.end();
            }
        }

        /// <summary>
        /// Conert items from xlsx to csv
        /// </summary>
        /// <param name="sourcefile">Source file name</param>
        /// <param name="targetFile">Target filename</param>
        public static void ConvertToCsv(string sourcefile, string targetFile)
        {
            // Reads only the first worksheet of the workbook and copies its used range, from cell
            // (1,1) to the Dimension end, row by row into a UTF-8 text file. The output is
            // tab-separated, which is what TabSepInput expects when CsopmodFeltolt reads the
            // converted file.
            var excelPackage = new ExcelPackage(new FileInfo(sourcefile)); // Sourcefile is another argument
            ExcelWorksheet excelWorksheet = excelPackage.Workbook.Worksheets[1];
            // The used range is taken from the sheet's Dimension, so empty rows and columns inside
            // that range are still written, as runs of tabs.
            int columnCount = excelWorksheet.Dimension.End.Column;
            int rowCount = excelWorksheet.Dimension.End.Row;
            using (StreamWriter sr = new StreamWriter(targetFile, false, Encoding.UTF8))
            {
                for (int i = 1; i <= rowCount; i++)
                {
                    for (int j = 1; j <= columnCount; j++)
                    {
                        // Every cell, including the last one in the row, is followed by a tab, so
                        // each line ends with a tab. A null cell adds only the tab, because
                        // concatenating null gives an empty string.
                        sr.Write(excelWorksheet.Cells[i, j].Value + "\t");
                    }

                    sr.Write(System.Environment.NewLine); // End of record
                }
            }
        }
        /// <summary>
        /// Visszaadja, hogy melyik (magyar) cimre fordított oszlophoz a megadott értéket kell hozzárendelni.
        /// For example: Megnevezes => megnevezes
        /// </summary>
        /// <param name="mezonev">Az oszlop magyar neve</param>
        /// <returns></returns>
        public static string termekInputSzotar(string mezonev)
        {
            // Headers are compared in lower case, so every alias below must be written in lower
            // case to match. For example "Bruttó" becomes "bruttó" and maps to "bruttoar".
            mezonev = mezonev.ToLower();

            // The alias table, including the custom-property names read from Adattar, is rebuilt
            // on every call, and importSzamlatetelekFromExcel calls this method for every cell.
            // There is no alias for the quantity column, so that import finds it only under a
            // header spelled "mennyiseg" in any case.
            Dictionary<string, List<string>> dictionary = new Dictionary<string, List<string>>();
            dictionary.Add("cikkszam", new List<string>() {"cikkszám"});
            dictionary.Add("gyarikod", new List<string>() { "gyárikód" });
            dictionary.Add("tajekoztatoar1", new List<string>() { "internetesar", "internetesár", "webesár", "webesar" });
            dictionary.Add("kedvezmenykategoriaazon", new List<string>() { "kedvezmenykategoria", "kedvezménykategória" });
            dictionary.Add("webaruhazbamehet", new List<string>() { "webáruházbamehet", "webremehet" });
            dictionary.Add("bruttoar", new List<string>() { "bruttóár", "brutto", "bruttó" });
            dictionary.Add("nettoar", new List<string>() { "nettóár", "netto", "nettó" });
            dictionary.Add("termekstatusz", new List<string>() { "termékstátusz" });
            dictionary.Add("megnevezes", new List<string>() { "megnevezés", "terméknév"});
            dictionary.Add("vonalkod", new List<string>() { "vonalkód" });
            dictionary.Add("rendelesiegyseg", new List<string>() { "rendelésiegység" });

            //Egyéni tulajdonságok
            foreach (EgyeniTermekTulajdonsag egyenitulajdons in Adattar.getEgyeniTermektulajdonsagok())
            {
                // Custom properties are mapped by their lower-case name to "e" + (azon + 1), for
                // example id 0 gives "e1".
                dictionary.Add("e" + (egyenitulajdons.azon + 1).ToString(), new List<string>() { egyenitulajdons.Nev.ToLower() });
            }


            // Returns the first internal name whose alias list holds the header. A header with no
            // match is returned lower-cased.
            foreach (KeyValuePair<string, List<string>> keyvalue in dictionary)
            {
                // A header is matched only against whole alias entries, and the dictionary is
                // walked in insertion order, so the first internal name whose list contains it
                // wins.
                if (keyvalue.Value.Contains(mezonev))
                {
                    return keyvalue.Key;
                }
            }
            // An unknown header comes back lower-cased; importTermekAdatokFromExcel then uses it
            // as a database column name as it stands.
            return mezonev;
        }

        /// <summary>
        /// Importál számlasorokat egy excel fájlból
        /// </summary>
        /// <param name="sourcefile"></param>
        /// <param name="arkategoria">Árkategória sorszáma vagy a 0 ha nem kell módosítani (listaár marad)</param>
        /// <returns></returns>
        public static List<SzamlaTetel> importSzamlatetelekFromExcel(string sourcefile, int arkategoria = 0)
        {
            //Valós számlasorok, még hiányos adatokkal. Ha minden mező rendben van benne, akkor mehet a számlába.
            List<SzamlaTetel> szamlasorok = new List<SzamlaTetel>();

            // The wait indicator stays on during the whole read; the catch and the finally block
            // both close it.
            Varakoztatas.start();

            try
            {
                // Worksheets[1] is the first sheet of the workbook. Row 1 supplies the headers and
                // data rows start at row 2.
                var excelPackage = new ExcelPackage(new FileInfo(sourcefile)); // Sourcefile is another argument
                ExcelWorksheet excelWorksheet = excelPackage.Workbook.Worksheets[1];
                int columnCount = excelWorksheet.Dimension.End.Column;
                // The last used row and column decide the loop bounds, so trailing formatted but
                // empty rows are also visited.
                int rowCount = excelWorksheet.Dimension.End.Row;

                for (int i = 2; i <= rowCount; i++) // Without Headerrow
                {
                    // A new value bag for each row. Its keys are the translated header names, and
                    // every column other than the product code goes into it.
                    Ertekek ertekek = new Ertekek();
                    string cikkszam = "";
                    for (int j = 1; j <= columnCount; j++)
                    {
                        // Header names are looked up for every cell, so row 1 must have a value in
                        // every used column or the call throws.
                        string szotarbanneve = excelWorksheet.Cells[1, j].Value.ToString().ToLower();
                        szotarbanneve = termekInputSzotar(szotarbanneve);

                        object ertek;
                        
                        //ha a cella erteke ugyanaz, mint az azt megjeleniteni utasitott formatum
                        //akkor vegyuk azt a cellaerteket.
                        try
                        {
                             // The displayed text is kept when it differs from the raw value, for
                             // example a formatted number or date. Otherwise the typed value is
                             // kept.
                             ertek = excelWorksheet.Cells[i, j].Text.ToString() == excelWorksheet.Cells[i, j].Value.ToString() ? excelWorksheet.Cells[i, j].Value : excelWorksheet.Cells[i, j].Text;
                        }
                        catch(Exception ex)
                        {
                            //a value atvitele stringbe sikertelen: üres cella, az oszlop ebben a sorban nincs megadva
                            continue;
                        }

                        if (szotarbanneve == "cikkszam")
                        {
                            // The product code is kept separately, trimmed, and not added to the
                            // value bag.
                            cikkszam = ertek.ToString().Trim();
                        }
                        else { ertekek.Add(szotarbanneve, ertek); }

                    }

                    string hibak = "";

                    // Replaced by the looked-up product below; the empty instance is never added
                    // to the result.
                    Termek t = new Termek();
                    if (cikkszam != "")
                    {
                        try
                        {
                            // An unknown product code is reported and only that row is skipped;
                            // the rest of the file is still read.
                            t = Adattar.GetTermekByCikkszam(cikkszam);
                        }
                        catch (Exception)
                        {
                            hibak += "Nincs "+cikkszam+" cikkszámú termék!";
                            MainWindow.HibaUzenet(hibak);
                            continue;
                        }

                        //originalis szamlasor letrehozasa
                        SzamlaTetel szamlasor = new SzamlaTetel(t, double.Parse(ertekek["mennyiseg"].ToString()));
                        
                        // A price category replaces the list price. Gross or net price columns in
                        // the file are applied afterwards and take precedence.
                        if (arkategoria != 0)
                        {
                            // A non-zero category replaces the list price with the product's price
                            // in that category; 0 leaves the price that the item constructor set.
                            szamlasor.SetBruttoAr(t.kategoriasAr(arkategoria, null));
                        }

                        if (ertekek.ContainsKey("penznem"))
                        {
                            // The currency column holds a currency name, which is resolved through
                            // Adattar.
                            szamlasor.SetPenznem(Adattar.GetPenznemByName(ertekek["penznem"].ToString()));
                        }
                        if (ertekek.ContainsKey("megnevezes"))
                        {
                            szamlasor.Tetel.Megnevezes = ertekek["megnevezes"].ToString();
                        }
                        // The gross price is set before the net price, so when a row has both
                        // columns, SetNettoAr runs last.
                        if (ertekek.ContainsKey("bruttoar"))
                        {
                            // double.Parse uses the current culture, so the decimal separator in
                            // the file must match the machine's settings.
                            szamlasor.SetBruttoAr(double.Parse(ertekek["bruttoar"].ToString()));
                        }
                        if (ertekek.ContainsKey("nettoar"))
                        {
                            szamlasor.SetNettoAr(double.Parse(ertekek["nettoar"].ToString()));
                        }

                        //a beolvasott sorokat brutto alapon fogjuk kiszámolni, ezért nem
                        //szabad beolvasni a fájlból a brutto osszes-t.
                        szamlasorok.Add(szamlasor);
                    }
                    else
                    {
                        // Any row with an empty product code aborts the whole import.
                        throw new Exception("Nem található a Cikkszám oszlop! Ellenőrizze az oszlopfejlécet!");
                    }

                    if (hibak != "")
                    {
                        MainWindow.HibaUzenet(hibak);
                    }

                }
            }
            catch (Exception ex) { Varakoztatas.end(); MainWindow.HibaUzenet("A feldolgozás során hiba lépett fel: " + ex.Message); }
            finally
            {
                Varakoztatas.end();
            }

            // Returns whatever was collected, so after an exception the list holds the rows read
            // before the failing row, and the user has already seen an error message.
            return szamlasorok;
        }

        /// <summary>
        /// Updates products in place from an xlsx sheet. The first row holds database column names
        /// or their aliases, and each later row is matched to a product by its code through a map
        /// loaded once at the start. An "egyéni" category makes the KAT columns go into the
        /// product's own discount-category row instead of the product row.
        /// </summary>
        public static void importTermekAdatokFromExcel(string sourcefile)
        {
            Varakoztatas.start();

            try
            {
                // The result window collects one line per processed row; every f.info call below
                // writes to it.
                ImportExportInformacio f = (ImportExportInformacio) MainWindow.CurrentApp.MDIShow
                                                (typeof (ImportExportInformacio), "Termékek jellemzőinek frissítése XLSX fájlból: " + sourcefile);

                var excelPackage = new ExcelPackage(new FileInfo(sourcefile)); // Sourcefile is another argument
                ExcelWorksheet excelWorksheet = excelPackage.Workbook.Worksheets[1];
                int columnCount = excelWorksheet.Dimension.End.Column;
                int rowCount = excelWorksheet.Dimension.End.Row;
                // Maps product code to product id. It is filled from a single query before the
                // loop, so each row costs no lookup query of its own.
                Dictionary<string, int> cikkszamID = new Dictionary<string, int>();

                //cikkszam alapján id-k
                if (cikkszamID.Count == 0)
                {
                    using (
                        NpgsqlDataReader dr = DBCore.ExecuteSelect("cikkszam,azon", "termekek", "", true))
                    {
                        while (dr.Read())
                        {
                            try
                            {
                                // Duplicate product codes throw on Add and are swallowed, so the
                                // first id read is kept.
                                cikkszamID.Add(dr["cikkszam"].ToString(), (int)(dr["azon"]));
                            }
                            catch (Exception ex)
                            {
                                //duplikált cikkszámok esetén az első marad
                            }
                        }
                    }
                }
                

                // Row 1 holds the headers; data rows start at 2.
                for (int i = 2; i <= rowCount; i++) // Without Headerrow
                {
                    // ertekek collects product-table columns and egyenitulek collects the custom
                    // category's KAT values; both are new for each row.
                    Ertekek ertekek = new Ertekek();
                    Ertekek egyenitulek = new Ertekek();
                    bool egyeniVanBenne = false;
                    string cikkszam = "";
                    for (int j = 1; j <= columnCount; j++)
                    {
                        // An empty header cell ends the usable columns: the column limit shrinks
                        // so later columns are ignored on this row and on every later row.
                        if (excelWorksheet.Cells[1, j].Value == null)
                        {
                            columnCount = j - 1;
                            continue;
                        }
                        string szotarbanneve = excelWorksheet.Cells[1, j].Value.ToString().ToLower();
                        if (szotarbanneve.Trim() == "")
                            continue;
                        // Headers starting with "x" are treated as commented out and ignored.
                        if (szotarbanneve.Substring(0, 1).ToUpper() == "X")//kikommentezett mezők simán kihagyása
                            continue;
                       
                        szotarbanneve = termekInputSzotar(szotarbanneve);

                        object ertek;
                        
                        //ha a cella erteke ugyanaz, mint az azt megjeleniteni utasitott formatum
                        //akkor vegyuk azt a cellaerteket.

                        if (excelWorksheet.Cells[i, j].Value != null && excelWorksheet.Cells[i, j].Text.ToString() == excelWorksheet.Cells[i, j].Value.ToString())
                        {
                            ertek = excelWorksheet.Cells[i, j].Value;
                        }
                        else
                        {
                            ertek = excelWorksheet.Cells[i, j].Text;
                        }

                        if (szotarbanneve == "cikkszam")
                        {
                            cikkszam = ertek.ToString().Trim();
                        }
                        else if (szotarbanneve == "kedvezmenykategoriaazon")
                            {
                                if (ertek.ToString().ToLower() != "egyéni")
                                {
                                    ertekek.Add("kedvezmenykategoriaazon",ertek.ToString());
                                }
                                else
                                {
                                    egyeniVanBenne = true;
                                }
                            }
                        else if (egyeniVanBenne && szotarbanneve.Substring(0,Math.Min(3,szotarbanneve.Length)).ToLower() == "kat")
                        {
                            // KAT values are parsed with double.Parse in the current culture; a
                            // bad value throws out of the column loop and ends the import through
                            // the outer catch.
                            egyenitulek.Add(szotarbanneve.ToLower(), double.Parse(ertek.ToString()));
                        }
                        else
                        {
                            // The two status texts with accents are turned into their stored
                            // codes; any other status text is written unchanged.
                            if (szotarbanneve == "termekstatusz")
                            {
                                switch (ertek.ToString().ToLower())
                                {
                                    case "elérhető":
                                    {
                                        ertek = "elerheto";
                                        break;
                                    }
                                    case "rendelhető":
                                    {
                                        ertek = "rendelheto";
                                        break;
                                    }
                                }
                            }
                            // Every remaining translated header becomes a column name in the
                            // update, so headers that do not translate to a real column of the
                            // products table make the update fail for every row.
                            ertekek.Add(szotarbanneve, ertek);
                        }

                    }

                    string hibak = "";

                    // A row without a product code ends the whole import with a message about the
                    // missing code column.
                    if (cikkszam != "")
                    {
                        int tid = 0;
                        try
                        {
                            // A code missing from the map is reported for this row and the row is
                            // skipped.
                            tid = cikkszamID[cikkszam];
                        }
                        catch (Exception ex)
                        {
                            f.info("", cikkszam, (i).ToString()+ ". sor: Nincs " + cikkszam + " cikkszámú termék!");
                            continue;
                        }

                        try
                        {
                            // Custom prices are written only when this row's category is "egyéni"
                            // and at least one KAT column reached egyenitulek.
                            if (egyeniVanBenne && egyenitulek.Count > 0)
                            {
                                try
                                {
                                    // The query throws when no custom category row exists for this
                                    // product id. The catch then creates the row with all ten
                                    // categories at 0 before the update below.
                                    DBCore.Scalar("SELECT 1 from kedvezmenykategoriak WHERE azon='" + tid.ToString() + "'::varchar(32)");
                                }
                                catch (Exception ex)
                                {
                                    //Nincs még ilyen kedvezménykategória
                                    Ertekek ml = new Ertekek();
                                    // The new custom category row uses the product id as its key,
                                    // is flagged as custom and starts with all ten categories at
                                    // 0; the update that follows then sets the KAT values from the
                                    // file.
                                    ml.Add("azon", tid);
                                    ml.Add("egyeni", true);
                                    for (int ki = 1; ki <= 10; ki++)
                                    {
                                        ml.Add("kat" + ki, 0);
                                    }
                                    DBCore.ExecuteInsert("kedvezmenykategoriak", ml);

                                }
                                //itt már tuti léteznie kell
                                DBCore.ExecuteUpdate("kedvezmenykategoriak", egyenitulek, tid);
                                
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure in the custom-category step is recorded but does not stop
                            // the product update below.
                            hibak += "EGYÉNI ÁR HIBA: " + ex.Message;
                        }

                        try
                        {
                            if (egyeniVanBenne)
                            {
                                // A custom category is linked by the product's own id, which is
                                // the key used for the category row above.
                                ertekek.Add("kedvezmenykategoriaazon", tid);
                            }
                            if (ertekek.Count > 0)
                            {
                                // A row with no columns other than the product code and no custom
                                // category makes no product update.
                                DBCore.ExecuteUpdate("termekek", ertekek, tid);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Both error texts are joined into one message for the row.
                            hibak += "TERMÉKJELLEMZŐ HIBA: " + ex.Message;
                        }

                    }
                    else
                    {
                        throw new Exception("Nem található a Cikkszám oszlop! Ellenőrizze az oszlopfejlécet!");
                    }

                    if (hibak != "")
                    {
                        // A failure on the first data row asks whether to continue. Later failures
                        // are just logged.
                        if (i == 2 && !MainWindow.Biztosan("Hiba volt a fájl első sorában! Folytatja a betöltést?"))
                            throw new Exception("A műveletet a felhasználó megszakította: " + hibak);

                        // Errors on later rows are only logged, with the sheet row number first.
                        f.info("", cikkszam, (i).ToString() + ". sor: "+hibak);
                        
                    }
                    else
                    {
                        f.info("", cikkszam, (i).ToString() + ". sor: Termékjellemzők sikeresen módosítva!");
                    }

                }
            }
            catch (Exception ex) { Varakoztatas.end(); MainWindow.HibaUzenet("A feldolgozás során hiba lépett fel: " + ex.Message); }
            finally
            {
                Varakoztatas.end();
            }
        }

        public static void SaveDialogDGVToExcel(DataGridView _dgv, string tag)
        {
            // A cancelled dialog gives null, and ExportDGVToExcel then shows its empty-name
            // message instead of writing anything.
            String fileName = GetSaveFileName(tag + ".xlsx");
            ExportDGVToExcel(_dgv, fileName);
        }

        /// <summary>
        /// Writes the visible columns of a grid, in on-screen order, into a new xlsx file with one
        /// sheet; header texts go in row 1 and grid row i goes in sheet row i + 2.
        /// </summary>
        public static void ExportDGVToExcel(DataGridView dgv, string fileName)
        {
            if (String.IsNullOrEmpty(fileName) || dgv == null)
            {
                // Shows a message instead of throwing, so callers get no signal that nothing was
                // written.
                MessageBox.Show("A fájlnév vagy a táblázat nem lehet üres.");
                return;
            }

            try
            {
                // Deleting first gives a fresh workbook, so the fixed sheet name "Statisztika"
                // cannot clash with an old sheet of that name.
                if (File.Exists(fileName))
                    File.Delete(fileName);
                using (var pckg = new ExcelPackage(new FileInfo(fileName)))
                {
                    var sheet = pckg.Workbook.Worksheets.Add("Statisztika");

                    // Holds column indexes, not display positions; the sheet column k + 1 receives
                    // grid column cols[k].
                    int[] cols = VisibleColsInOrder(dgv);

                    //Fejléc
                    for (int i = 0; i < cols.Length; i++)
                    {
                        // Sheet columns are 1-based, so grid position 0 becomes column A.
                        string cellAddress = ExcelCellAddress.GetColumnLetter(i + 1) + "1";
                        sheet.Cells[cellAddress].Value = dgv.Columns[cols[i]].HeaderText;
                    }
                    //Egyebek

                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        for (int k = 0; k < cols.Length; k++)
                        {
                            DataGridViewColumn column = dgv.Columns[cols[k]];

                            string cellAddress = ExcelCellAddress.GetColumnLetter(k + 1) + (i + 2);
                            // Cell values are written with their own types, so numbers and dates
                            // stay typed in the sheet.
                            sheet.Cells[cellAddress].Value = dgv.Rows[i].Cells[cols[k]].Value;

                            // Format the cell depending on its type
                            if (column.ValueType == typeof(DateTime))
                            {
                                // Only columns declared as DateTime get a date format; every other
                                // value keeps the sheet's default format.
                                sheet.Cells[cellAddress].Style.Numberformat.Format = "yyyy-mm-dd hh:mm:ss";
                            }
                        }
                    }

                    pckg.Save();
                    // The confirmation is shown inside the using block, after the save has
                    // finished.
                    MessageBox.Show("Az exportálás befejeződött!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("A művelet nem sikerült: " + ex.Message);
            }

        }

        /// <summary>
        /// Writes the items of one invoice into a new sheet with twelve fixed columns, A to L, one
        /// row per item from row 2. The proposed file name is the invoice's full serial number.
        /// </summary>
        public static void ExportSzamlaToExcel(AbsztraktSzamla szamla)
        {
            String fileName = GetSaveFileName(szamla.SorszamTeljes + ".xlsx");

            if (fileName == null)
            {
                return;
            }

            try
            {

                // The old file is removed so the package starts from an empty workbook.
                if (File.Exists(fileName))
                    File.Delete(fileName);
                using (var pckg = new ExcelPackage(new FileInfo(fileName)))
                {
                    var sheet = pckg.Workbook.Worksheets.Add("Számlatételek");

                    //Fejléc

                    sheet.Cells["A1"].Value = "Cikkszám";
                    sheet.Cells["B1"].Value = "Megnevezés";
                    sheet.Cells["C1"].Value = "Mennyiség";
                    sheet.Cells["D1"].Value = "Mennyiségi egység";
                    sheet.Cells["E1"].Value = "Nettó ár";
                    sheet.Cells["F1"].Value = "Bruttó ár";
                    sheet.Cells["G1"].Value = "Nettó összes";
                    sheet.Cells["H1"].Value = "ÁFA";
                    sheet.Cells["I1"].Value = "ÁFA érték összes";
                    sheet.Cells["J1"].Value = "Bruttó érték összes";
                    sheet.Cells["K1"].Value = "Pénznem";
                    sheet.Cells["L1"].Value = "Vonalkód";
                    //Egyebek
                    for (int i = 0; i < szamla.Tetelek.Count; i++)
                    {
                        // Each item's row is i + 2 because row 1 holds the headers.
                        sheet.Cells["A" + (i + 2)].Value = szamla.Tetelek[i].Tetel.Cikkszam;
                        sheet.Cells["B" + (i + 2)].Value = szamla.Tetelek[i].Tetel.Megnevezes;
                        sheet.Cells["C" + (i + 2)].Value = szamla.Tetelek[i].Mennyiseg;
                        // Unit, VAT and currency names are read through their objects, so an item
                        // with any of them null makes the export fail with the message below.
                        sheet.Cells["D" + (i + 2)].Value = szamla.Tetelek[i].Tetel.MennyisegiEgyseg.Nev;
                        sheet.Cells["E" + (i + 2)].Value = szamla.Tetelek[i].NettoAr;
                        sheet.Cells["F" + (i + 2)].Value = szamla.Tetelek[i].BruttoErtek;
                        sheet.Cells["G" + (i + 2)].Value = szamla.Tetelek[i].NettoErtekOsszesen;
                        sheet.Cells["H" + (i + 2)].Value = szamla.Tetelek[i].Afa.Nev;
                        sheet.Cells["I" + (i + 2)].Value = szamla.Tetelek[i].AfaErtekOsszesen;
                        sheet.Cells["J" + (i + 2)].Value = szamla.Tetelek[i].BruttoErtekOsszesen;
                        sheet.Cells["K" + (i + 2)].Value = szamla.Tetelek[i].Penznem.Nev;
                        sheet.Cells["L" + (i + 2)].Value = szamla.Tetelek[i].Tetel.Vonalkod;
                    }

                    pckg.Save();

                    Varakoztatas.end();
                    MainWindow.Sikerult("A számla exportálása befejeződött!");
                }
            }
            catch (Exception ex)
            {
                Varakoztatas.end();
                MainWindow.HibaUzenet("A művelet nem sikerült: " + ex.Message);
            }
            finally
            {
                Varakoztatas.end();
            }
        }

        /// <summary>
        /// Turns a 1-based column number into spreadsheet column letters for building cell
        /// addresses.
        /// </summary>
        private static class ExcelCellAddress
        {
            public static string GetColumnLetter(int index)
            {
                // Zero or a negative index skips the loop and returns an empty string.
                int dividend = index;
                string columnName = String.Empty;

                while (dividend > 0)
                {
                    // Converts a 1-based column index to spreadsheet letters. For example 28 gives
                    // "AB": (28-1)%26 = 1, which is "B", and then (28-1)/26 = 1, which is "A".
                    int modulo = (dividend - 1) % 26;
                    columnName = Convert.ToChar(65 + modulo).ToString() + columnName;
                    // Subtracting the remainder before dividing makes multiples of 26 come out
                    // right: 26 gives modulo 25, which is "Z", and then (26 - 25) / 26 = 0 ends
                    // the loop.
                    dividend = (dividend - modulo) / 26;
                }

                return columnName;
            }
        }

        /// <summary>
        /// Imports per-partner product prices or discounts from a tab-separated file with the
        /// columns product code, partner id and value. All rows are collected first, and the valid
        /// ones are saved together in one call at the end.
        /// </summary>
        public static void ImPartnerTermekKedvezmeny(String fajlnev)
        {
            TabSepInput szoveg;
            BindingList<PartnerEgyediTermekKedvezmeny> halmaz = new BindingList<PartnerEgyediTermekKedvezmeny>();
            try
            {

                szoveg = new TabSepInput(fajlnev);
                // This first read takes the header line, which is not used.
                string[] result = szoveg.SortOlvas();
                ImportExportInformacio f = (ImportExportInformacio) MainWindow.CurrentApp.MDIShow
                                                (typeof(ImportExportInformacio), "Partner Termék Kedvezmények importálása a következő helyről: " + fajlnev);
                // Each later line is one price rule; rows that fail lookup or parsing are logged
                // and left out.
                while ((result = szoveg.SortOlvas()) != null)
                {
                    try
                    {
                        //{ "Cikkszam", "PartnerAzonosito", "Kedvezmeny" };
                        PartnerEgyediTermekKedvezmeny ptm = new PartnerEgyediTermekKedvezmeny()
                                                            {
                                                                Termek = Adattar.GetTermekByCikkszam(result[0]),
                                                                Partner = Adattar.getPartnerByAzonosito(Int32.Parse(result[1])),
                                                                Ar = result[2].Contains("%") ? Double.Parse(result[2].Remove(result[2].Length-1)) : Double.Parse(result[2]), 
                                                                Szazalek = result[2].Contains("%")
                                                            };
                        halmaz.Add(ptm);
                    }
                    catch
                    {
                        // The log line names the product code from the row's first field.
                        f.info("Hiba", result[0], " Termék felvétele nem sikerült");
                    }

                }

                // Saved even when some rows failed; a failure here, or in opening the file, shows
                // a single general error message.
                Adattar.SaveKedvezmeny(halmaz.ToList());

            }
            catch (Exception)
            {
                MainWindow.HibaUzenet("A Partner Egyedi Árak importálása nem sikerült!");
            }
        }

        /// <summary>
        /// Imports contacts from a tab-separated file in the KapcsolattartokAdatai column order.
        /// Each row is saved as soon as it is parsed, so a failure on one row does not undo earlier
        /// rows.
        /// </summary>
        public static void ImKapcsolattartok(String fajlnev)
        {
            try
            {
                TabSepInput szoveg = new TabSepInput(fajlnev);
                // The header line is read and thrown away; columns are taken by position.
                string[] result = szoveg.SortOlvas();
                ImportExportInformacio f = (ImportExportInformacio)MainWindow.CurrentApp.MDIShow(typeof(ImportExportInformacio), "Kapcsolattartók importálása a következő helyről: " + fajlnev);
                while ((result = szoveg.SortOlvas()) != null)
                {
                    Kapcsolattarto kapcs = new Kapcsolattarto();
                    try
                    {
                        // { "partnerazonosito", "kapcsolattartonev", "telefonszam", "emailcim", "beosztas", "egyeb" };
                        if (result.GetLength(0) < 4)
                        {
                            f.info(result[1], string.Empty, " Nincs minden adat megadva");
                            continue;
                        }
                        // Name, phone and email are the required first columns after the partner
                        // id; position and other are filled only when the row is long enough.
                        kapcs.Nev = result[1];
                        kapcs.Telefonszam = result[2];
                        kapcs.Emailcim = result[3];
                        if (result.Length > 4)
                        {
                            kapcs.Beosztas = result[4];
                        }
                        if (result.Length > 5)
                        {
                            kapcs.Egyeb = result[5];
                        }
                        // The partner is resolved from the id in column 0; a non-numeric id or a
                        // failed lookup lands in the catch and the row is logged as not added.
                        kapcs.Partner = Adattar.getPartnerByAzonosito(Convert.ToInt32(result[0]));
                        // The contact is saved right away, before the next row is read.
                        Adattar.addKapcsolattarto(kapcs);
                        f.info(kapcs.Nev, kapcs.Partner.Partnernev, " Sikeresen felvéve");
                    }
                    catch
                    {
                        f.info(kapcs.Nev, string.Empty, " Felvétele nem sikerült");
                    }
                }
            }
            catch (Exception)
            {
                MainWindow.HibaUzenet("A kapcsolattartók felvétele nem sikerült!");
            }
        }

        /// <summary>
        /// Exports every contact in the same six-column order that ImKapcsolattartok reads, so the
        /// file can be imported again.
        /// </summary>
        public static void KapcsolattartokExportja()
        {
            String fileName = GetSaveFileName("osszes kapcsolattarto.txt");

            if (fileName == null)
            {
                return;
            }

            TabSepOutput stream = null;
            try
            {
                stream = new TabSepOutput(fileName);
                // The header is the KapcsolattartokAdatai member names, which follow the column
                // order of GetKapcsolattartokAdatai.
                stream.SortKiir(Enum.GetNames(typeof (KapcsolattartokAdatai)));
                foreach (var k in Adattar.getKapcsolattartok())
                {
                    // Each entry's Value is the contact; the partner column is written as the
                    // partner's id.
                    stream.SortKiir(GetKapcsolattartokAdatai(k.Value));
                }

            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Sikertelen kapcsolattartó export:\n" + ex.Message);
            }
            finally
            {
                try
                {
                    // Closing happens in finally, and errors from Close are ignored.
                    if (stream != null)
                        stream.Close();
                }
                catch (Exception ex)
                {
                }
            }
        }

        private static String[] GetKapcsolattartokAdatai(Kapcsolattarto k)
        {
            // A contact with no partner makes this throw, which ends the export with the error
            // message.
            return new String[]{k.Partner.Azonosito.ToString(), k.Nev, k.Telefonszam,
                            k.Emailcim, k.Beosztas, k.Egyeb};
        }

        internal static void KonyveloExportNAV(List<AbsztraktSzamla> szamlak, ExportTipus tipus)
        {
            // NAV export: one row per item, items with no note data skipped, in the NAV column
            // order.
            KonyveloiExport(szamlak, tipus, true, true, Alaposztalyok.KonyveloiExport.GetNAVMegjelenesiSorrendben());
        }

        internal static void KonyveloiExport(List<AbsztraktSzamla> szamlak, ExportTipus tipus, Boolean szamlatetelenkent)
        {
            // Accountant export, either one row per item or one per invoice, in the column order
            // that matches that mode.
            KonyveloiExport(szamlak, tipus, szamlatetelenkent, false, Alaposztalyok.KonyveloiExport.GetMegjelenokSorrendben(szamlatetelenkent));
        }

        /// <summary>
        /// Builds the XML return form entirely in memory, page by page, and only then asks where to
        /// save it; cancelling the dialog discards the document. The taxpayer and contact data come
        /// from the stored NAV settings, and the year, quarter and sequence number come from the
        /// caller.
        /// </summary>
        internal static void NAVImpExport(List<AbsztraktSzamla> szamlak, String ev, String negyedev, String sorszam)
        {
            NAVBeallitasok beallitasok = Adattar.GetNAVBeallitasok();

            XmlDocument xmldoc = new XmlDocument();
            XmlNode deklaracio = xmldoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xmldoc.AppendChild(deklaracio);

            // The root element is created in the form namespace, and AppendChildNode puts every
            // child there too.
            XmlElement nyomtatvanyok = xmldoc.CreateElement("", "nyomtatvanyok", NyomtatvanyNamespace);
            xmldoc.AppendChild(nyomtatvanyok);

            // The abev block holds fixed values written the same way for every export.
            XmlElement abev = AppendChildNode(xmldoc, nyomtatvanyok, "abev", null);
            AppendChildNode(xmldoc, abev, "hibakszama", "0");
            AppendChildNode(xmldoc, abev, "hash", "e9f6d38936e20df309fb4c07542d42cc2c1307ed");
            AppendChildNode(xmldoc, abev, "programverzio", "v.2.22.0");

            // The form information block identifies the form type and the taxpayer.
            XmlElement nyomtatvany = AppendChildNode(xmldoc, nyomtatvanyok, "nyomtatvany", null);
            XmlElement informacio = AppendChildNode(xmldoc, nyomtatvany, "nyomtatvanyinformacio", null);
            AppendChildNode(xmldoc, informacio, "nyomtatvanyazonosito", "ESZIG");
            AppendChildNode(xmldoc, informacio, "nyomtatvanyverzio", "3.0");
            XmlElement adozo = AppendChildNode(xmldoc, informacio, "adozo", null);
            AppendChildNode(xmldoc, adozo, "nev", beallitasok.AdatszolgaltatoNev);
            AppendChildNode(xmldoc, adozo, "adoszam", beallitasok.AdatszolgaltatoAdoszam);
            AppendChildNode(xmldoc, informacio, "megjegyzes", "");

            XmlElement mezok = AppendChildNode(xmldoc, nyomtatvany, "mezok", null);
            // Each mezo element carries its value as text and its field id in the eazon attribute;
            // the fixed fields below are filled from the settings and the method's parameters.
            AppendChildNode(xmldoc, mezok, "mezo", "11", "eazon", "0A0001C001A");
            AppendChildNode(xmldoc, mezok, "mezo", beallitasok.AdatszolgaltatoAdoszam, "eazon", "0A0001E001A");
            AppendChildNode(xmldoc, mezok, "mezo", beallitasok.AdatszolgaltatoNev, "eazon", "0A0001E002A");
            AppendChildNode(xmldoc, mezok, "mezo", beallitasok.AdatszolgaltatoIrszam, "eazon", "0A0001E003A");
            AppendChildNode(xmldoc, mezok, "mezo", beallitasok.AdatszolgaltatoVaros, "eazon", "0A0001E004A");
            AppendChildNode(xmldoc, mezok, "mezo", beallitasok.AdatszolgaltatoUtca, "eazon", "0A0001E005A");
            AppendChildNode(xmldoc, mezok, "mezo", beallitasok.AdatszolgaltatoHazszam, "eazon", "0A0001E006A");
            AppendChildNode(xmldoc, mezok, "mezo", beallitasok.AdatszolgaltatoEmeletAjto, "eazon", "0A0001E007A");
            AppendChildNode(xmldoc, mezok, "mezo", beallitasok.UgyintezoNev, "eazon", "0A0001E008A");
            AppendChildNode(xmldoc, mezok, "mezo", beallitasok.UgyintezoTelszam, "eazon", "0A0001E009A");
            AppendChildNode(xmldoc, mezok, "mezo", ev, "eazon", "0A0001E010A");
            AppendChildNode(xmldoc, mezok, "mezo", negyedev, "eazon", "0A0001E011A");
            AppendChildNode(xmldoc, mezok, "mezo", sorszam, "eazon", "0A0001E012A");
            // Placeholder fields for the page count and the last page's row count. They are
            // created now so they keep their position in the document, and their text is appended
            // after the loop.
            XmlElement lapokSzama = AppendChildNode(xmldoc, mezok, "mezo", "", "eazon", "0A0001E013A");
            XmlElement utolsoLapSorai = AppendChildNode(xmldoc, mezok, "mezo", "", "eazon", "0A0001E014A");

            //laponként legfeljebb 15 tétel
            int lap = 1;
            int sor = 0;
            // Every invoice's items are walked in list order, so the page and row of each item
            // follow the order of the invoices passed in.
            foreach (AbsztraktSzamla szamla in szamlak)
            {
                foreach (SzamlaTetel tetel in szamla.Tetelek)
                {
                    // Items with no note data are left out of the return entirely, so they count
                    // toward neither the page count nor the row count.
                    if (tetel.SzamlatetelMegjegyzes.UresAdatok)
                        continue;

                    // Each page holds at most 15 rows. When the sixteenth item arrives, a new page
                    // starts and the row counter restarts at 1.
                    if (sor > 14)
                    {
                        lap++;
                        sor = 0;
                    }
                    sor++;

                    // The field id prefix combines a four-digit page number and a four-digit row
                    // number. For example page 2, row 3 gives "0B0002C0003", and the column letter
                    // plus "A" is appended to it.
                    String elotag = "0B" + lap.ToString().PadLeft(4, '0') + "C" + sor.ToString().PadLeft(4, '0');
                    // The date text depends on the current culture's short date format; only its
                    // dots are removed.
                    AppendChildNode(xmldoc, mezok, "mezo", szamla.Kelt.ToShortDateString().Replace(".", string.Empty), "eazon", elotag + "AA");
                    AppendChildNode(xmldoc, mezok, "mezo", szamla.SorszamTeljes, "eazon", elotag + "BA");
                    // Hyphens are removed from the buyer's tax number before it is written.
                    AppendChildNode(xmldoc, mezok, "mezo", szamla.Vevo.Adoszam.Replace("-", string.Empty), "eazon", elotag + "CA");
                    AppendChildNode(xmldoc, mezok, "mezo", szamla.Vevo.Partnernev, "eazon", elotag + "DA");
                    AppendChildNode(xmldoc, mezok, "mezo", szamla.Vevo.Varos, "eazon", elotag + "EA");
                    // Note columns F to K take the item's note values in the order 1, 0, 2, 3, 4,
                    // 5, so the first two note values are written in swapped columns.
                    AppendChildNode(xmldoc, mezok, "mezo", tetel.SzamlatetelMegjegyzes.Megjegyzesek[1], "eazon", elotag + "FA");
                    AppendChildNode(xmldoc, mezok, "mezo", tetel.SzamlatetelMegjegyzes.Megjegyzesek[0], "eazon", elotag + "GA");
                    AppendChildNode(xmldoc, mezok, "mezo", tetel.SzamlatetelMegjegyzes.Megjegyzesek[2], "eazon", elotag + "HA");
                    AppendChildNode(xmldoc, mezok, "mezo", tetel.SzamlatetelMegjegyzes.Megjegyzesek[3], "eazon", elotag + "IA");
                    AppendChildNode(xmldoc, mezok, "mezo", tetel.SzamlatetelMegjegyzes.Megjegyzesek[4], "eazon", elotag + "JA");
                    AppendChildNode(xmldoc, mezok, "mezo", tetel.SzamlatetelMegjegyzes.Megjegyzesek[5], "eazon", elotag + "KA");
                    // Quantity is written with the current culture's number format.
                    AppendChildNode(xmldoc, mezok, "mezo", tetel.Mennyiseg.ToString(), "eazon", elotag + "LA");
                }
            }

            // Writes one header block per page, numbered from "0B0001". The B005A field gets the
            // zero-based index i, not the page number.
            for (int i = 0; i < lap; i++)
            {
                // Page header prefix. The page number is padded to four digits, for example page 1
                // gives "0B0001".
                String elotag = "0B" + (i + 1).ToString().PadLeft(4, '0');
                // Each page repeats the taxpayer name, year, quarter and tax number under its own
                // page prefix.
                AppendChildNode(xmldoc, mezok, "mezo", beallitasok.AdatszolgaltatoNev, "eazon", elotag + "B001A");
                AppendChildNode(xmldoc, mezok, "mezo", ev, "eazon", elotag + "B002A");
                AppendChildNode(xmldoc, mezok, "mezo", negyedev, "eazon", elotag + "B003A");
                AppendChildNode(xmldoc, mezok, "mezo", beallitasok.AdatszolgaltatoAdoszam, "eazon", elotag + "B004A");
                AppendChildNode(xmldoc, mezok, "mezo", i.ToString(), "eazon", elotag + "B005A");
            }

            // These two fields were created empty near the top and are filled only here, once
            // paging is finished. At this point sor is the row count of the last page and lap is
            // the total page count.
            utolsoLapSorai.AppendChild(xmldoc.CreateTextNode(sor.ToString()));
            lapokSzama.AppendChild(xmldoc.CreateTextNode(lap.ToString()));

            try
            {
                // The file name proposal carries the year, quarter and sequence number, for
                // example "SZIGSZ EXPORT 2009-4-1.xml" for year 2009, quarter 4 and sequence 1.
                String fileName = GetSaveFileName("SZIGSZ EXPORT " + ev + "-" + negyedev + "-" + sorszam + ".xml");
                if (fileName == null)
                {
                    return;
                }

                // The XmlWriter writes through this UTF-8 stream with tab indentation; the writer
                // is closed before the stream so its buffered output is flushed first.
                StreamWriter sw = new StreamWriter(fileName, false, Encoding.UTF8);
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = Encoding.UTF8;
                settings.Indent = true;
                settings.IndentChars = "\t";
                XmlWriter writer = XmlWriter.Create(sw, settings);
                xmldoc.Save(writer);
                writer.Close();
                sw.Close();
            }
            catch (Exception ex)
            {
                // Save errors are rethrown as a plain Exception with a prefixed message, so the
                // caller has to handle them.
                throw new Exception("Az export elkészítése közben hiba lépett fel!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Shorthand for an element without an attribute.
        /// </summary>
        private static XmlElement AppendChildNode(XmlDocument xmldoc, XmlElement parentTag, String newTagName, String value)
        {
            return AppendChildNode(xmldoc, parentTag, newTagName, value, null, null);
        }

        /// <summary>
        /// Creates a child element in the form namespace, with optional text and one optional
        /// attribute, appends it to parentTag and returns it so that later nodes can be nested
        /// under it or text can be added to it.
        /// </summary>
        private static XmlElement AppendChildNode(XmlDocument xmldoc, XmlElement parentTag, String newTagName, String value, String attributeName, String attributeValue)
        {
            // Every element goes into the form namespace, so child elements do not get an empty
            // xmlns that would break the document's namespace.
            XmlElement elem = xmldoc.CreateElement("", newTagName, NyomtatvanyNamespace);
            // A null value creates no text node, while an empty string creates an empty one; the
            // page-count fields start with an empty text node and get a second one appended later.
            if (value != null)
            {
                XmlText szoveg = xmldoc.CreateTextNode(value);
                elem.AppendChild(szoveg);
            }
            if (attributeName != null)
            {
                XmlAttribute attr = xmldoc.CreateAttribute(attributeName);
                attr.Value = attributeValue;
                elem.Attributes.Append(attr);
            }
            parentTag.AppendChild(elem);
            return elem;
        }

        /// <summary>
        /// Shared writer for the accountant and NAV exports. The file name is chosen by mode and
        /// type: tab gives .txt and csv gives .csv. The header comes from sorrend, and then one row
        /// per invoice or per item follows, each cell filled according to the column's kind.
        /// </summary>
        internal static void KonyveloiExport(List<AbsztraktSzamla> szamlak, ExportTipus tipus, Boolean szamlatetelenkent, Boolean csakNAV, List<Alaposztalyok.KonyveloiExport> sorrend)
        {
            String fileName = GetSaveFileName((csakNAV ? "navexport." : "konyveloiexport.") + (tipus == ExportTipus.tab ? "txt" : tipus.ToString()));

            // Both null and an empty name from the dialog end the export without creating a file.
            if (String.IsNullOrEmpty(fileName))
            {
                return;
            }

            // The stream is given the export type along with the file name.
            TabSepOutput stream = new TabSepOutput(fileName, tipus);
            stream.SortKiir(KonyveloiExportFejlecSor(sorrend));

            foreach (AbsztraktSzamla szamla in szamlak)
            {
                // Starts true for each invoice; an invoice with no items writes no row at all.
                Boolean kiirhato = true;
                // a copy: the totals read below (TeljesOsszeg with no stored total) sort the item list itself
                foreach (SzamlaTetel tetel in new List<SzamlaTetel>(szamla.Tetelek))
                {
                    if (szamlatetelenkent)
                    {
                        // In per-item mode every item is written. Otherwise only the first item of
                        // each invoice is written, because kiirhato is cleared after each write.
                        kiirhato = true;
                    }
                    // In NAV mode, items with empty note data are skipped. Because a skipped item
                    // leaves kiirhato unchanged, in per-invoice mode the next item that is not
                    // skipped can still give the invoice's single row.
                    if (kiirhato && !(tetel.SzamlatetelMegjegyzes.UresAdatok && csakNAV))
                    {
                        // One cell per configured column, in sorrend order, so header and rows
                        // always line up.
                        String[] sor = new String[sorrend.Count];
                        int k = 0;
                        foreach (var oszlop in sorrend)
                        {
                            // Quantity, date, tax number, address, type name and the paid flag are
                            // computed explicitly; note columns come from the item by index, and
                            // every other column is read from the invoice by reflection.
                            if (oszlop.Tulajdonsag == KonyveloiExportOszlop.Mennyiseg)
                            {
                                sor[k++] = tetel.Mennyiseg.ToString();
                            }
                            else if (oszlop.Tulajdonsag == KonyveloiExportOszlop.Kelt)
                            {
                                sor[k++] = szamla.Kelt.ToShortDateString();
                            }
                            else if (oszlop.Tulajdonsag == KonyveloiExportOszlop.VevoAdoszama)
                            {
                                sor[k++] = szamla.Vevo.Adoszam;
                            }
                            else if (oszlop.Tulajdonsag == KonyveloiExportOszlop.VevoCime)
                            {
                                sor[k++] = szamla.Vevo.CimetKonkatenal();
                            }
                            else if (oszlop.Tulajdonsag == KonyveloiExportOszlop.TipusNev)
                            {
                                sor[k++] = szamla.TipusNev();
                            }
                            else if (oszlop.Tulajdonsag == KonyveloiExportOszlop.Kiegyenlitett)
                            {
                                // The paid flag is written as "igen" or "nem".
                                sor[k++] = szamla.Kiegyenlitett ? "igen" : "nem";
                            }
                            else if (oszlop.Szamlateteles)
                            {
                                // Per-item columns take the value at this column's note index from
                                // the item's note list.
                                sor[k++] = tetel.SzamlatetelMegjegyzes.Megjegyzesek[oszlop.SzamlatetelesIndex];
                            }
                            else
                            {
                                try
                                {
                                    // Reflection looks up an invoice property whose name equals
                                    // the enum member name, so renaming either side silently
                                    // empties that column.
                                    PropertyInfo pi = szamla.GetType().GetProperty(oszlop.Tulajdonsag.ToString());
                                    String ertek = pi.GetValue(szamla, null).ToString();
                                    sor[k++] = ertek;
                                }
                                catch (Exception)
                                {
                                    // An invoice property that is missing or null leaves the cell
                                    // empty, but the column still advances.
                                    k++;
                                }
                            }
                        }
                        // The row is written only after every column has been filled.
                        stream.SortKiir(sor);
                        kiirhato = false;
                    }
                }
            }

            // Closing writes out the file; it runs only when the loop finished without an
            // exception.
            stream.Close();
        }

        /// <summary>
        /// Header texts come from GetKonyveloiExportOszlopNev, one per column in sorrend order.
        /// </summary>
        private static String[] KonyveloiExportFejlecSor(List<Alaposztalyok.KonyveloiExport> sorrend)
        {
            String[] fejlec = new String[sorrend.Count];
            int i = 0;
            foreach (var oszlop in sorrend)
            {
                fejlec[i] = Alaposztalyok.KonyveloiExport.GetKonyveloiExportOszlopNev(oszlop.Tulajdonsag);
                i++;
            }
            return fejlec;
        }

        private enum KapcsolattartokAdatai
        {
            /// <summary>
            /// The member names are the header row of the contact export and sample, in the column
            /// order of GetKapcsolattartokAdatai and ImKapcsolattartok.
            /// </summary>
            partnerazonosito, kapcsolattartonev, telefonszam, emailcim, beosztas, egyeb
        }

        #region Típusok

        private enum PartnerEgyediArak
        {
            /// <summary>
            /// Three columns in the same order as the partner-discount sample header.
            /// </summary>
            TermekAzonosito, PartnerAzonosito, Kedvezmeny
        }

        private enum PartnerModositas
        {
            /// <summary>
            /// Columns of the partner-modification file. The order matches the
            /// PartnerModositasMintaSor rows, and the azonosito and arkategoria columns are the
            /// only ones OszlopokSorrendje does not report as missing.
            /// </summary>
            azonosito,
            arkategoria,
            partnernev,
            iranyitoszam,
            varos,
            utcahazszam,
            adoszam,
            partnercsoportok,
            megye,
            telefonszam,
            mobil,
            fax,
            email,
            intfnev,
            intjelszo,
            partnerazonosito,
            megjegyzes,
            gyarto,
            bizomanyi,
            cimlistabanszerepel,
            atutalassalfizethet,
            akciosarakrajogosult,
            szallitasicimiranyitoszam,
            szallitasicimcegnev,
            szallitasicimnev,
            szallitasicimvaros,
            szallitasicimcim,
            orszag,
            bankszamlaszam,
            atutalasinapszam
        }

        internal enum ExportTipus
        {
            /// <summary>
            /// The member name is used as the file extension, except that tab gives .txt.
            /// </summary>
            csv,
            tab
        }


        private enum termekArAdatok
        {
            /// <summary>
            /// Price fields of a product by name.
            /// </summary>
            kod,
            bruttolistaar,
            termekdij,
            internetesAr,
            akciosar
        }

        /* A leírások az import/export fájlok oszlopfejlécei, ezért csak magyarok lehetnek. */
        internal enum TermekAdatok
        {
            /// <summary>
            /// OszlopokSorrendje matches header texts against these descriptions; CsopmodFeltolt
            /// accepts any subset, and TermekAdatokatFrissit applies only the columns that were
            /// found. "e1" to "e12" fill EgyeniTulajdonsagok[0] to [11].
            /// </summary>
            [Description("Cikkszám")] cikkszam,
            [Description("Vonalkód")] vonalkod,
            [Description("Gyárikód")] gyarikod,
            [Description("Garancia")] garancia,
            [Description("Megnevezés")] megnevezes,
            [Description("Fénykép")] fenykep,
            [Description("Fénykép2")] fenykep2,
            [Description("Bruttólistaár")] bruttolistaar,
            [Description("Termékdíj")] termekdij,
            [Description("Internetesár")] internetesar,
            [Description("Akciósár")] akciosar,
            [Description("Kedvezménykategória")] kedvezmenykategoria,
            [Description("Áfabesorolás")] afabesorolas,
            [Description("Akciós")] akcios,
            [Description("Akciókezdete")] akciokezdete,
            [Description("Akcióvége")] akciovege,
            [Description("Webáruházbamehet")] webaruhazbamehet,
            [Description("Minkészlet")] minkeszlet,
            [Description("Maxkészlet")] maxkeszlet,
            [Description("Vtszszj")] vtszszj,
            [Description("Mennyiségiegység")] mennyisegiegyseg,
            //egyéni tulajdonságok
            [Description("e1")] egyeni1,
            [Description("e2")] egyeni2,
            [Description("e3")] egyeni3,
            [Description("e4")] egyeni4,
            [Description("e5")] egyeni5,
            [Description("e6")] egyeni6,
            [Description("e7")] egyeni7,
            [Description("e8")] egyeni8,
            [Description("e9")] egyeni9,
            [Description("e10")] egyeni10,
            [Description("e11")] egyeni11,
            [Description("e12")] egyeni12,
            /// <summary>
            /// The KAT columns are applied by header only when the product already has a custom
            /// category; otherwise TermekAdatokatFrissit reads ten values by position after the
            /// category column.
            /// </summary>
            [Description("KAT1")] arKategoria1,
            [Description("KAT2")] arKategoria2,
            [Description("KAT3")] arKategoria3,
            [Description("KAT4")] arKategoria4,
            [Description("KAT5")] arKategoria5,
            [Description("KAT6")] arKategoria6,
            [Description("KAT7")] arKategoria7,
            [Description("KAT8")] arKategoria8,
            [Description("KAT9")] arKategoria9,
            [Description("KAT10")] arKategoria10,
            /// <summary>
            /// These values have a header name and can be mapped from a file, but
            /// TermekAdatokatFrissit has no branch for them, so their columns are accepted and
            /// ignored.
            /// </summary>
            [Description("Fogyás")] fogyas,
            [Description("Összeskészlet")] osszesKeszlet,
            [Description("Rendelésalatt")] rendelesAlatt,
            [Description("Termékcsoportok")] termekCsoportok,
            [Description("Státusz")] statusz

        }

        private enum LetezoKeszletAdatok
        {
            /// <summary>
            /// Column names of the existing-stock import in the same order as its sample rows;
            /// KeszletBovites requires all ten headers.
            /// </summary>
            cikkszam, datum, beszallito, raktar, bizonylatszam, valutasar, penznem, tenylegesbeszerzesiar, gyariszamok, mennyiseg
        }

        private enum PartnerAdatai
        {
            /// <summary>
            /// Column order of the full partner export and the partner sample. Its 29 members are
            /// why CreatePartnerFromArray starts the contact groups at column 29.
            /// </summary>
            partnernev,
            iranyitoszam,
            varos,
            utcahazszam,
            adoszam,
            partnercsoportok,
            megye,
            telefonszam,
            mobil,
            fax,
            email,
            intfnev,
            intjelszo,
            partnerazonosito,
            megjegyzes,
            gyarto,
            bizomanyi,
            cimlistabanszerepel,
            atutalassalfizethet,
            akciosarakrajogosult,
            szallitasicimiranyitoszam,
            szallitasicimcegnev,
            szallitasicimnev,
            szallitasicimvaros,
            szallitasicimcim,
            orszag,
            arkategoria,
            bankszamlaszam,
            atutalasinapszam
        }

        private enum toroltBeszerzesek
        {
            /// <summary>
            /// Header of the deleted-receipts export, in the same order as the values of
            /// GetBeszerzesData.
            /// </summary>
            Azonosito,
            Beszallito,
            BizonylatSzam,
            Datum,
            TenylegesBeszAr,
            HivatalosBeszAr,
            Mennyiseg,
            Raktar,
            Termek
        }

        #endregion

        #region Funkciók

        /// <summary>
        /// Strict mapping: every enum value except arkategoria and azonosito must have a matching
        /// column.
        /// </summary>
        private static Dictionary<TFelsorolas, Int32> OszlopokSorrendje<TFelsorolas>(String[] adatok)
        {
            return OszlopokSorrendje<TFelsorolas>(adatok, true);
        }

        /// <summary>
        /// Az oszlopfejlécek alapján visszaadja, hogy a felsorolás egyes értékei melyik oszlopban vannak.
        /// </summary>
        /// <typeparam name="TFelsorolas"></typeparam>
        /// <param name="adatok"></param>
        /// <param name="szigoru">Minden oszlopnak szerepelnie kell</param>
        /// <returns></returns>
        private static Dictionary<TFelsorolas, Int32> OszlopokSorrendje<TFelsorolas>(String[] adatok, Boolean szigoru)
        {
            // Maps each enum value to its zero-based column index. For example the header
            // "Cikkszám", "Megnevezés" gives cikkszam → 0 and megnevezes → 1.
            Dictionary<TFelsorolas, Int32> sorrend = new Dictionary<TFelsorolas, int>();
            Int32 hibak = 0;
            String hibaTulaj = string.Empty;
            // Each header cell is tried in turn; cells that match no description, and repeats of a
            // header already mapped, are collected as faulty instead of stopping the scan.
            for (int i = 0; i < adatok.Length; i++)
            {
                try
                {
                    // Headers are matched by the enum value's Description. A duplicate header
                    // makes Add throw, and that header is then reported as faulty.
                    sorrend.Add(EnumHelper<TFelsorolas>.GetValueFromDescription(adatok[i]), i);
                }
                catch (Exception)
                {
                    hibaTulaj += ", " + adatok[i];
                    hibak++;
                }
            }

            // Strict mode requires at least as many recognised headers as the enum has values. The
            // "arkategoria" and "azonosito" values are then excluded from the list of missing
            // columns.
            if (szigoru && adatok.Length - hibak < Enum.GetNames(typeof(TFelsorolas)).Length) //minden tulajdonsagon vegig kell menni
            {
                //minden beolvasott tulajdonsagon vegig ment, de nem kapott valamit
                String nincs = string.Empty;
                foreach (TFelsorolas tulaj in Enum.GetValues(typeof(TFelsorolas)))
                {
                    // These two columns are optional in the partner import, so they are never
                    // reported as missing.
                    if (tulaj.ToString() != "arkategoria" && tulaj.ToString() != PartnerModositas.azonosito.ToString()
                        && !sorrend.ContainsKey(tulaj))
                        nincs += ", " + tulaj;
                }
                // Only after the scan are the faulty and missing columns joined into one message,
                // with the leading ", " cut off by Substring(2).
                var hibastring = string.Empty;
                if (hibaTulaj.Length > 2)
                    hibastring += "\nA következő oszlopok hibásak:\n" + hibaTulaj.Substring(2);
                if (nincs.Length > 2)
                    hibastring += "\nA következő oszlopok nem találhatók:\n" + nincs.Substring(2);
                if (hibastring != string.Empty)
                    throw new ArtException(hibastring);
            }
            // Lenient mode accepts missing columns, but any header that matches no enum
            // description aborts the import.
            if (!szigoru && hibaTulaj.Length > 2)
                throw new ArtException("\nA következő oszlopok nem társíthatók egyetlen tulajdonsághoz sem:\n" + hibaTulaj.Substring(2));

            // In lenient mode the result may lack any value, so callers must check ContainsKey
            // before reading a column.
            return sorrend;
        }

        /// <summary>
        /// Shows a save dialog prepared from the proposed name and returns the chosen path, or null
        /// when the user cancels; callers test the result for null before writing.
        /// </summary>
        public static String GetSaveFileName(String defaultName)
        {
            string ext = Path.GetExtension(defaultName);

            //SaveFileDialog létrehozása
            SaveFileDialog dlg = new SaveFileDialog();

            // The starting folder is the directory part of the proposed name; the proposed names
            // used in this class have none, so this is usually empty.
            dlg.InitialDirectory = Path.GetDirectoryName(defaultName);
            if (defaultName != null)
                dlg.FileName = Path.GetFileNameWithoutExtension(defaultName); //default file name
            // Path.GetExtension includes the dot, so the "txt" comparison never matches. An empty
            // extension still gets the tab-separated filter.
            if (String.IsNullOrEmpty(ext) || ext == "txt")
            {
                dlg.Filter = "Tabulátorral tagolt fájlok (*.txt)|*.txt"; // filter files by extension
            }
            else if (ext == ".xlsx")
            {
                dlg.Filter = "Microsoft Excel 2013 munkafüzet (*.xlsx)|*.xlsx"; // filter files by extension
            }
            else
            {
                dlg.Filter = "Fájl (*"+ext+")|*"+ext+""; // filter files by extension
            }
            
            dlg.AddExtension = true;
            dlg.CheckPathExists = true;
            dlg.SupportMultiDottedExtensions = true;

            // If the user don't cancel this modal
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The full path the user chose or confirmed.
                return dlg.FileName;
            }

            return null;
        }

        /// <summary>
        /// Shows an open dialog for an import file after checking the current user's import right;
        /// the result is the chosen path or null on cancel.
        /// </summary>
        public static String GetOpenFileName(Boolean Exceltis=false)
        {
            if (!MainWindow.CurrentApp.User.JogosultsagKategoria.GetJogosultsagok()[JogosultsagAltalanos.AdatokImportalasa])
            {
                // The permission check throws before any dialog appears, so a user without the
                // import right never gets to choose a file.
                throw new Exception("Önnek nincs joga file-ból importálni!");
            }

            OpenFileDialog ofd = new OpenFileDialog();

            // Set filter options and filter index.           
            if (Exceltis)
            {
                // With Exceltis the dialog offers xlsx first and tab-separated text second;
                // otherwise it offers only text files.
                ofd.Filter = "Microsoft Excel fájlok (*.xlsx)|*.xlsx|Tabulátorral tagolt fájlok (*.txt)|*.txt";
            }
            else
            {
                ofd.Filter = "Tabulátorral tagolt fájlok (*.txt)|*.txt";
            }
            
            ofd.CheckFileExists = true;
            ofd.AddExtension = true;
            ofd.CheckPathExists = true;
            ofd.FilterIndex = 0;
            ofd.Multiselect = false;
            // Only one existing file can be chosen.
            ofd.ReadOnlyChecked = true;
            ofd.SupportMultiDottedExtensions = true;
            ofd.ValidateNames = true;

            // Call the ShowDialog method to show the dialog box.
            ofd.Title = "Válassza ki a megnyitandó fájlt";

            // Process input if the user clicked OK.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                return ofd.FileName;
            }

            return null;
        }

        /// <summary>
        /// Writes the visible columns of a grid to a tab-separated file: the header texts, then one
        /// line per grid row in display order.
        /// </summary>
        public static void ExDGW(String fileName, DataGridView dgw)
        {
            TabSepOutput out1 = null;
            try
            {
                out1 = new TabSepOutput(fileName);
                int[] cols = VisibleColsInOrder(dgw);
                String[] headers = GetHeaders(dgw, cols);
                out1.SortKiir(headers);
                foreach (DataGridViewRow row in dgw.Rows)
                {
                    out1.SortKiir(GetRowData(row, cols));
                }
            }
            catch (Exception ex)
            {
                // Any error is rethrown as an ArtException carrying the original message; the file
                // is still closed by the finally block.
                throw new ArtException(ex.Message);
            }
            finally
            {
                try
                {
                    if (out1 != null)
                        out1.Close();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        /// <summary>
        /// Visible == true cols with display index
        /// </summary>
        private static int[] VisibleColsInOrder(DataGridView dgv)
        {
            // Collects the indexes of the visible columns, which are then sorted into on-screen
            // order.
            List<int> il = new List<int>(dgv.Columns.Count);
            foreach (DataGridViewColumn c in dgv.Columns)
            {
                if (c.Visible)
                    il.Add(c.Index);
            }
            // Visible columns are ordered by display position, not by their index in the
            // collection.
            il.Sort(new Comparison<int>(delegate(int a, int b)
           {
               // DisplayIndex is the on-screen position, so columns the user has dragged keep
               // their visible order in the export.
               return dgv.Columns[a].DisplayIndex.CompareTo(dgv.Columns[b].DisplayIndex);
           }
               )
               );
            return il.ToArray();
        }

        private static String[] GetHeaders(DataGridView dgw, int[] cols)
        {
            String[] headers = new String[cols.Length];
            for (int i = 0; i < cols.Length; i++)
            {
                // Header texts are taken in the same order as the data cells.
                headers[i] = dgw.Columns[cols[i]].HeaderText;
            }
            return headers;
        }

        private static String[] GetRowData(DataGridViewRow row, int[] cols)
        {
            // One text per exported column, in the same order as the headers.
            String[] rowp = new String[cols.Length];
            for (int i = 0; i < cols.Length; i++)
            {
                DataGridViewCell cell = row.Cells[cols[i]];
                if (cell.Value == null)
                {
                    // Empty cells become empty strings so every line keeps the same number of
                    // fields.
                    rowp[i] = String.Empty;
                }
                else
                {
                    // Tabs and line breaks are removed from cell text so each row stays on one
                    // tab-separated line.
                    rowp[i] = System.Text.RegularExpressions.Regex.Replace(cell.Value.ToString(), @"\t|\n|\r", "");
                }

            }
            return rowp;
        }

        /// <summary>
        /// Writes a sample file for the chosen import type: a header line, one or more example rows
        /// and, for most types, a row describing which columns are required. The header and rows
        /// come from the static arrays and enums in this class, so their order matches what the
        /// matching importer reads.
        /// </summary>
        public static void ProposeMintaFajl(ImportTipus tipus)
        {
            String fileName = GetSaveFileName(tipus.ToString() + " import minta.txt");

            if (fileName == null)
            {
                return;
            }

            TabSepOutput stream = null;

            try
            {
                stream = new TabSepOutput(fileName);

                switch (tipus)
                {
                    case ImportTipus.Ujkeszlet:
                        {
                            String[] kotelezo, ujsor1, ujsor2, ujfejlec;
                            // Fills the sample row and required row for the new-stock layout; the
                            // returned length is the new header's size.
                            Int32 hossz = TermekEgyeniTulajdonsagokatVerzioSzerintTombokbeRakja(out kotelezo, out ujsor1, out ujsor2, out ujfejlec, UjKeszletMintaSor1, null, null, true);
                            ujfejlec = new string[hossz];
                            // The header is rebuilt in the column order of the new-stock import.
                            // "Egyéni tulajdonság N" keys are replaced with the configured name of
                            // custom property N.
                            int i = 0;
                            
                            foreach (var item in OszlopSorrendUjKeszletImport)
                            {
                                if(!item.Key.Contains("Egyéni"))
                                    ujfejlec[i] = item.Key;
                                else
                                {
                                    //Nev szakasz leszedése "Egyéni tulajdonság" és leszámozása
                                    string egyenitulajneve = item.Key.Substring(19);
                                    int azonegyeni = Int32.Parse(egyenitulajneve);
                                    ujfejlec[i] = Adattar.getEgyeniTermektulajdonsagok()[azonegyeni-1].Nev;
                                    
                                }
                                i++;
                            }

                            stream.SortKiir(ujfejlec);
                            // The sample row comes before the required row, so an import of the
                            // unchanged sample reads one data row and then stops at the "kötelező"
                            // marker.
                            stream.SortKiir(ujsor1);
                            stream.SortKiir(kotelezo);
                            break;
                        }

                    case ImportTipus.Letezokeszlet:
                        {
                            // The header is the enum member names, which are what the
                            // existing-stock import matches against.
                            stream.SortKiir(Enum.GetNames(typeof(LetezoKeszletAdatok)));
                            stream.SortKiir(LetezoKeszletMintaSor1);
                            stream.SortKiir(LetezoKeszletKotelezo);
                            stream.SortKiir(LetezoKeszletMegjegyzes);
                            break;
                        }

                    case ImportTipus.Partnerek:
                        {
                            // The sample row is copied value by value into a new array of the same
                            // length.
                            Int32 hossz = PartnerMintaSor1.Length;
                            
                            String[] ujsor1 = new String[hossz];
                            String[] ujfejlec = new String[hossz];

                            for (int i = 0; i < hossz; i++)
                            {
                                ujsor1[i] = PartnerMintaSor1[i];
                            }

                            int j = 0;
                            foreach (string tul in Enum.GetNames(typeof(PartnerAdatai)))//PartnerAdatai = Partnereknél esetünkben használt ENUM
                            {
                                if (tul != "arkategoria" || tul != "utolsoModositas" || tul != "utolsoSzamlairas")
                                {
                                    ujfejlec[j] = tul;
                                    j++;
                                }
                            }

                            

                            // Header, then the sample row, then the required row, whose first cell
                            // starts with "kötelező".
                            stream.SortKiir(ujfejlec);
                            stream.SortKiir(ujsor1);
                            stream.SortKiir(PartnerKotelezo);
                            break;
                        }
                    case ImportTipus.Csopmodfeltolt:
                        {
                            //Termékekfilter + Termekcsoportmódosító adatbetöltés
                            String[] ujFejlec, ujsor1, ujsor2, kotelezo;
                            // For the product layout the arrays hold the 32 regular columns plus
                            // the 12 custom-property placeholders, 44 in all, with no extra
                            // price-category columns.
                            TermekEgyeniTulajdonsagokatVerzioSzerintTombokbeRakja(out kotelezo, out ujsor1, out ujsor2, out ujFejlec, TermekAdatMintaSor1, TermekAdatMintaSor2, TermekAdatFejlecSor, false);
                            // The required row is reset. Column 0, the product code, is required,
                            // and index 18 gets the custom-price note. KotelezoketGeneral then
                            // marks every other column that has a header as optional.
                            kotelezo = new String[kotelezo.Length];
                            kotelezo[0] = "kötelező";
                            kotelezo[18] = "nem kötelező (egyéni árak használata esetén a kedvezménykategória neve: egyéni ekkor minden ár kitöltése kötelező)";
                            KotelezoketGeneral(ref kotelezo, ujFejlec);
                            stream.SortKiir(ujFejlec);
                            stream.SortKiir(ujsor1);
                            stream.SortKiir(ujsor2);
                            stream.SortKiir(kotelezo);
                            // The instruction line is written after the required row, so an
                            // importer that stops at the "kötelező" marker never reads it.
                            stream.WriteLine("\nA fájl csak azokat az oszlopokat tartalmazza amiben a megváltoztatni kívánt adat van. A többi, nem használt oszlopot ki kell törölni!!!");
                            break;
                        }
                    case ImportTipus.MozgatasRaktarakKozott:
                        {
                            // Header with the two direction names, then the warehouse-name row,
                            // then two product lines with quantities.
                            stream.SortKiir(MozgatasRaktarakMintaFejlec);
                            stream.SortKiir(MozgatasRaktarakMintaRaktarak);
                            stream.SortKiir(MozgatasRaktarakMintaSor1);
                            stream.SortKiir(MozgatasRaktarakMintaSor2);
                            break;
                        }
                    case ImportTipus.TermekRendelese:
                        {
                            stream.SortKiir(TermekRendeleseMintaFejlec);
                            stream.SortKiir(TermekRendeleseMintaSor1);
                            stream.SortKiir(TermekRendeleseMintaSor2);
                            stream.SortKiir(TermekRendeleseMintaSor3);
                            break;
                        }
                    case ImportTipus.PartnerModositas:
                        {
                            // The modification sample's header is the PartnerModositas member
                            // names, followed by one row for an existing partner and one without
                            // an id.
                            stream.SortKiir(Enum.GetNames(typeof(PartnerModositas)));
                            stream.SortKiir(PartnerModositasMintaSor1);
                            stream.SortKiir(PartnerModositasMintaSor2);
                            break;
                        }
                    case ImportTipus.Vtszszj:
                        {
                            // Each value holds an embedded tab, so each line is written as a code
                            // and a description, the two fields ImVtszszj reads.
                            stream.SortKiir(new String[] { "11101100\tSzínes videó monitor katódsugárcsovel, a képernyo szélesség/magasság aránya kisebb, mint 1,5" });
                            stream.SortKiir(new String[] { "85311010\tBetörést vagy tüzet jelzo riasztókészülék polgári repüléshez" });
                            break;
                        }
                    case ImportTipus.Kapcsolattartok:
                        {
                            // Contact sample: header from the enum names and two example rows.
                            stream.SortKiir(Enum.GetNames(typeof(KapcsolattartokAdatai)));
                            stream.SortKiir(KapcsolattartoMintaSor1);
                            stream.SortKiir(KapcsolattartoMintaSor2);
                            break;
                        }
                    case ImportTipus.Bizomanyi:
                        {
                            // The consignment sample header is written too, but
                            // ImBizomanyiKihelyezes skips the first line and reads by fixed
                            // position.
                            stream.SortKiir(BizomanyiMintasorFejlec);
                            stream.SortKiir(BizomanyiMintasor1);
                            stream.SortKiir(BizomanyiMintasor2);
                            break;
                        }
                    case ImportTipus.PartnerTermekKedvezmeny:
                        {
                            stream.SortKiir(PartnerEgyediArakFejlec);
                            stream.SortKiir(PartnerEgyediArakMintaSor1);
                            stream.SortKiir(PartnerEgyediArakMintaSor2);
                            break;
                        }
                    default:
                        // An unlisted type is reported through the same message as a write error.
                        throw new ArtException("Ismeretlen mintafájl-típus: " + tipus.ToString());
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A fájl mentése a kijelölt helyre nem lehetséges!\n" + ex.Message);
            }
            finally
            {
                try
                {
                    // Close errors are ignored so they cannot hide an earlier error message.
                    if (stream != null)
                        stream.Close();
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Writes the group-modification sample with either the product code or the factory code as
        /// the key column. For example, with cikkszamAlapjan false, index 2 is marked "kötelező";
        /// after the swap, column 0 is the factory code marked required and column 2 is the product
        /// code marked optional.
        /// </summary>
        internal static void CsopModMintatGeneral(Boolean cikkszamAlapjan)
        {
            String fileName = GetSaveFileName("csopmod import minta.txt");

            if (fileName == null)
            {
                return;
            }

            TabSepOutput stream = new TabSepOutput(fileName);

            //Termékekfilter + Termekcsoportmódosító adatbetöltés
            String[] ujFejlec, ujsor1, ujsor2, kotelezo;
            // Same 44-column layout as the group-modification case of ProposeMintaFajl.
            TermekEgyeniTulajdonsagokatVerzioSzerintTombokbeRakja(out kotelezo, out ujsor1, out ujsor2, out ujFejlec, TermekAdatMintaSor1, TermekAdatMintaSor2, TermekAdatFejlecSor, false);
            kotelezo = new String[kotelezo.Length];
            // Only the chosen key column is marked required: 0 for the product code or 2 for the
            // factory code. Those two columns are then swapped so the key column comes first.
            kotelezo[cikkszamAlapjan ? 0 : 2] = "kötelező";
            kotelezo[18] = "nem kötelező (egyéni árak használata esetén a kedvezménykategória neve: egyéni ekkor minden ár kitöltése kötelező)";
            KotelezoketGeneral(ref kotelezo, ujFejlec);

            //0 = cikkszám, 2 = gyárikód
            CserelTombben(ujFejlec, 0, 2);
            CserelTombben(ujsor1, 0, 2);
            CserelTombben(ujsor2, 0, 2);
            CserelTombben(kotelezo, 0, 2);
                
            stream.SortKiir(ujFejlec);
            stream.SortKiir(ujsor1);
            stream.SortKiir(ujsor2);
            stream.SortKiir(kotelezo);
            stream.WriteLine("\nA fájl csak azokat az oszlopokat tartalmazza amiben a megváltoztatni kívánt adat van. A többi, nem használt oszlopot ki kell törölni!!!");

            // The stream is closed only on this path; no exception handling surrounds the writes.
            stream.Close();
        }

        /// <summary>
        /// Swaps two entries in place; arrays are passed by reference, so the caller sees the
        /// change.
        /// </summary>
        private static void CserelTombben(string[] termekAdatFejlec, int i, int j)
        {
            String temp = termekAdatFejlec[i];
            termekAdatFejlec[i] = termekAdatFejlec[j];
            termekAdatFejlec[j] = temp;
        }

        /// <summary>
        /// Marks every column that has a header but no requirement text yet as optional, leaving
        /// already set entries alone. fejlec must be at least as long as kotelezo.
        /// </summary>
        private static void KotelezoketGeneral(ref string[] kotelezo, String[] fejlec)
        {
            for (int i = 0; i < kotelezo.Length; i++)
            {
                if (string.IsNullOrEmpty(kotelezo[i]) && !string.IsNullOrEmpty(fejlec[i]))
                    kotelezo[i] = "nem kötelező";
            }
        }

        /// <summary>
        /// Allocates four arrays of the same length for a sample layout and fills them: the header
        /// (only when one is given), the sample rows and the required-field texts. The length is
        /// the sample row plus the twelve custom-property columns, plus the price categories when
        /// arkategoriakkal is set, and it is also returned.
        /// </summary>
        private static Int32 TermekEgyeniTulajdonsagokatVerzioSzerintTombokbeRakja(out string[] kotelezo, out String[] ujsor1, out String[] ujsor2, out String[] ujfejlec, String[] ujKeszletMintaSor1, String[] ujKeszletMintaSor2, String[] fejlec, Boolean arkategoriakkal)
        {
            // Array length is the sample row plus the 12 custom-property columns, plus 10 when
            // price categories are included.
            Int32 hossz = ujKeszletMintaSor1.Length + UjKeszletEgyeniTulokSor.Length + (arkategoriakkal ? KedvezmenyKategoria.KATEGORIAK_SZAMA : 0);
            ujsor1 = new String[hossz];
            ujsor2 = new String[hossz];
            ujfejlec = new String[hossz];
            kotelezo = new String[hossz];

            int j = 0;
            if (fejlec != null)
            {
                ujfejlec = new String[hossz];

                // Headers containing "egyeni" or "egyéni" are dropped and the 12 custom-property
                // placeholders are appended after the rest.
                foreach (var item in fejlec)
                {
                    if (!item.ToLower().Contains("egyeni") && !item.ToLower().Contains("egyéni"))
                    {
                        ujfejlec[j] = item;
                        j++;
                    }
                }

                // The placeholders go right after the kept headers, so their positions depend on
                // how many headers were dropped.
                foreach (var item in UjKeszletEgyeniTulokSor)
                {
                    ujfejlec[j] = item;
                    j++;
                }

            }
            for (int i = 0; i < ujKeszletMintaSor1.Length; i++)
            {
                // Copies the required-field text from the new-stock list by position, so that list
                // must be at least as long as the sample row passed in.
                kotelezo[i] = UjKeszletKotelezoSor[i];
                ujsor1[i] = ujKeszletMintaSor1[i];
                // With no second sample the second row stays an array of nulls.
                if (ujKeszletMintaSor2 != null)
                {
                    ujsor2[i] = ujKeszletMintaSor2[i];
                }
            }
            return hossz;
        }

        /// <summary>
        /// Adds tariff or statistical codes from a tab-separated file: every line with at least two
        /// fields gives a code and a description, and the flag decides which kind is stored. There
        /// is no header line, so the first line is imported too.
        /// </summary>
        public static void ImVtszszj(String fajlnev, Boolean vtsz)
        {
            try
            {
                TabSepInput szoveg = new TabSepInput(fajlnev);
                string[] result;
                while ((result = szoveg.SortOlvas()) != null)
                {
                    // Shorter lines are skipped without a log entry, and any exception ends the
                    // import without a message.
                    if (result.Length >= 2)
                        Adattar.AddVtszSzj(result[0], result[1], vtsz);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A korlátlan jelölésére használt 'H' karaktert adja vissza.
        /// </summary>
        /// <returns></returns>
        internal static char KorlatlanChar6()
        {
            // Returns the character 'H'.
            return Convert.ToChar((int)'H');
        }

        #region Partnerek import

        /// <summary>
        /// Imports or updates partners in two phases: all rows are parsed and checked first, then,
        /// after confirmation when some rows failed, the valid partners are saved and linked to
        /// their groups. Header errors are thrown to the caller before the result window opens.
        /// </summary>
        public static void ImPartnerek(String fajlnev, Boolean modositas)
        {
            TabSepInput txt = null;

            try
            {
                Int32 osszes = 0;
                Int32 hibak = 0;
                txt = new TabSepInput(fajlnev);
                // The first line is the header, which drives the strict column mapping.
                string[] result = txt.SortOlvas();
                var sorrend = OszlopokSorrendje<PartnerModositas>(result);

                ImportExportInformacio f = (ImportExportInformacio) MainWindow.CurrentApp.MDIShow
                                                (typeof(ImportExportInformacio), "Partnerek importálása a következő helyről: " + fajlnev);

                var partnerek = new List<Partner>();
                var csoportok = new Dictionary<Partner, List<PartnerCsoport>>();

                while ((result = txt.SortOlvas()) != null)
                {
                    // Lines with at least one field are processed; lines for which the reader
                    // gives an empty array are skipped.
                    if (result.Length >= 1) //ha létezik
                    {
                        // Sample files contain a "kötelező" (required) marker row after the data,
                        // and reading stops there, so the sample can be loaded as it is.
                        if (result[0].Contains("kötelező"))
                        {
                            break; //ez mintán mácsolnál
                        }

                        // Counted before parsing, so failed rows are part of the total shown at
                        // the end.
                        osszes++;
                        // Read with GetAt so a short row gives null instead of throwing while
                        // preparing the log texts.
                        String partnernev = GetAt(result, sorrend[PartnerModositas.partnernev]);
                        String partnerazonosito = GetAt(result, sorrend[PartnerModositas.partnerazonosito]);

                        try
                        {
                            Partner p = CreatePartnerFromArray(result, sorrend, modositas);
                            // Rows without all required partner data are rejected before anything
                            // is stored.
                            if (!p.adattarbanErvenyes())
                            {
                                f.info(partnernev, partnerazonosito, "A partnernek nincs minden kötelező adata kitöltve");
                                hibak++;
                                continue;
                            }
                            partnerek.Add(p);
                            // Group names are read directly by index, so a row shorter than the
                            // groups column throws here and is logged.
                            List<PartnerCsoport> csopi = GetCsoportok(result[sorrend[PartnerModositas.partnercsoportok]]);
                            // Temporary negative ids (-1, -2, ...) keep the partners distinct as
                            // dictionary keys before they are saved.
                            p.Azonosito = -(csoportok.Count + 1);
                            csoportok.Add(p, csopi);
                        }
                        catch (Exception ex)
                        {
                            f.info(partnernev, partnerazonosito, ex.Message);
                            hibak++;
                        }
                    }
                }

                // Sorts the window's log before the confirmation question.
                f.rendez();

                // Declining here ends the import before anything has been saved.
                if (hibak > 0 &&
                    !MainWindow.Biztosan(hibak + " partner nem lesz importálható.\nImportálja a fennmaradó " +
                                         (osszes - hibak) + " partnert az adatbázisba?")) return;

                foreach (var current in partnerek)
                {
                    try
                    {
                        // The same parsed partner is either modified or added, depending on the
                        // flag passed by the caller.
                        if (modositas)
                        {
                            Adattar.modifyPartner(current);
                            f.info(current.Partnernev, current.Partnerazonosito, " Sikeresen módosítva");
                        }
                        else
                        {
                            Adattar.partnertFelvesz(current);
                            f.info(current.Partnernev, current.Partnerazonosito, " Sikeresen felvéve");
                        }
                    }
                    catch (Exception ex)
                    {
                        // A save failure is logged and counted, and the loop goes on to the next
                        // partner.
                        f.info(current.Partnernev, current.Partnerazonosito, ex.Message);
                        hibak++;
                    }
                }

                // Group links are written only after every partner has been processed, using each
                // partner object's id as it stands after its save call.
                foreach (KeyValuePair<Partner, List<PartnerCsoport>> kvp in csoportok)
                {
                    foreach (PartnerCsoport pc in kvp.Value)
                    {
                        Adattar.AddPartnerToCsoport(kvp.Key.Azonosito, pc);
                    }
                }

                f.rendez();
                if (modositas)
                    MainWindow.Sikerult(String.Format("Összesen {0} partner módosítása megkísérelve.\nNem kerültek módosításra (hibásak): {1}", osszes, hibak));
                else
                    MainWindow.Sikerult(String.Format("Összesen {0} partner rögzítése megkísérelve.\nNem kerültek rögzítésre (hibásak): {1}", osszes, hibak));
            }
            catch (IOException iox)
            {
                // Only file errors are turned into an ArtException; other exceptions reach the
                // caller unchanged, and the file is closed in every case.
                throw new ArtException(iox.Message);
            }
            finally
            {
                if (txt != null)
                {
                    try
                    {
                        txt.Close();
                    }
                    catch (Exception ex)
                    {
                        
                    }
                    
                }
            }
        }

        /// <summary>
        /// Splits a comma-separated list of group names and returns the groups that exist.
        /// </summary>
        private static List<PartnerCsoport> GetCsoportok(String p)
        {
            List<PartnerCsoport> lista = new List<PartnerCsoport>();
            p = p.Trim();
            // Only the whole string is trimmed, not each piece, so "A, B" looks up "A" and " B".
            String[] paras = p.Split(new Char[] { ',' });
            for (int i = 0; i < paras.Length; i++)
            {
                if (!string.IsNullOrEmpty(paras[i]))
                {
                    PartnerCsoport pcso = Adattar.getPartnerCsoportByNev(paras[i]);
                    // Unknown group names are dropped without a message.
                    if (pcso != null)
                    {
                        lista.Add(pcso);
                    }
                }
            }

            return lista;
        }

        private static Partner CreatePartnerFromArray(String[] adatok, Dictionary<PartnerModositas, Int32> sorrend, Boolean modosit)
        {
            Partner p = new Partner();
            // A fixed offset of 0 added to every column index.
            const Int32 hozzaado = 0;

            try
            {
                // A partner starts in price category 0, which stays when the column is absent or
                // empty.
                p.Arkategoria = 0;

                // A missing price category column leaves the category at 0. A value that is not
                // numeric aborts the row with its own message.
                if (sorrend.ContainsKey(PartnerModositas.arkategoria) &&
                    adatok[sorrend[PartnerModositas.arkategoria] + hozzaado] != string.Empty)
                {
                    p.Arkategoria = int.Parse(adatok[sorrend[PartnerModositas.arkategoria] + hozzaado]);
                }
            }
            catch (Exception ex)
            {
                throw new ArtException("Az árkategória nem megfelelő: " + ex.Message);
            }


            // The id is set only when the column exists and holds a value; otherwise the new
            // Partner keeps its own default.
            if (sorrend.ContainsKey(PartnerModositas.azonosito) &&
                GetAt(adatok, sorrend[PartnerModositas.azonosito] + hozzaado) != string.Empty)
            {
                p.Azonosito = Convert.ToInt32(GetAt(adatok, sorrend[PartnerModositas.azonosito] + hozzaado));
            }
            // These columns are read through sorrend without ContainsKey; the strict mapping in
            // ImPartnerek has already required them.
            p.AtutalassalFizethet = BoolValue(GetAt(adatok, sorrend[PartnerModositas.atutalassalfizethet] + hozzaado));
            p.Akciosarakrajogosult = BoolValue(GetAt(adatok, sorrend[PartnerModositas.akciosarakrajogosult] + hozzaado));
            p.Bizomanyi = BoolValue(GetAt(adatok, sorrend[PartnerModositas.bizomanyi] + hozzaado));
            p.CimlistabanSzerepel = BoolValue(GetAt(adatok, sorrend[PartnerModositas.cimlistabanszerepel] + hozzaado));
            p.Email = GetAt(adatok, sorrend[PartnerModositas.email] + hozzaado);
            p.Partnerazonosito = GetAt(adatok, sorrend[PartnerModositas.partnerazonosito] + hozzaado);
            p.Gyarto = BoolValue(GetAt(adatok, sorrend[PartnerModositas.gyarto] + hozzaado));
            p.Irszam = GetAt(adatok, sorrend[PartnerModositas.iranyitoszam] + hozzaado);
            // The free-text contact field is always cleared; contacts come from the extra column
            // groups instead.
            p.Kapcsolattarto = string.Empty;
            p.Megjegyzes = GetAt(adatok, sorrend[PartnerModositas.megjegyzes] + hozzaado);
            p.Adoszam = GetAt(adatok, sorrend[PartnerModositas.adoszam] + hozzaado);
            p.Orszag = GetAt(adatok, sorrend[PartnerModositas.orszag] + hozzaado);
            p.Partnernev = GetAt(adatok, sorrend[PartnerModositas.partnernev] + hozzaado);
            p.Telefon = GetAt(adatok, sorrend[PartnerModositas.telefonszam] + hozzaado);
            p.Utca = GetAt(adatok, sorrend[PartnerModositas.utcahazszam] + hozzaado);
            p.Varos = GetAt(adatok, sorrend[PartnerModositas.varos] + hozzaado);
            p.Bankszamlaszam = GetAt(adatok, sorrend[PartnerModositas.bankszamlaszam] + hozzaado);

            try
            {
                // Convert.ToInt32 gives 0 for a null cell from a short row and throws on an empty
                // or non-numeric text.
                p.AtutalasiNapszam = Convert.ToInt32(GetAt(adatok, sorrend[PartnerModositas.atutalasinapszam] + hozzaado));
            }
            catch (Exception ex)
            {
                // A bad transfer-day value is tolerated unless the partner pays by transfer, in
                // which case it is rethrown.
                if (p.AtutalassalFizethet)
                    throw ex;
            }

            // Contacts are read only for new partners; a modification leaves the partner's
            // contacts alone.
            if (!modosit)
            {
                p.Kapcsolattartok = new SortedList<int, Kapcsolattarto>();
                // Contact columns start right after the 29 fixed partner columns and come in
                // groups of five: name, phone, email, position, other. For example 39 columns give
                // (39-29)/5 = 2 contacts.
                Int32 kezdo = 29;
                int kapcsok = (adatok.Length - kezdo) / 5;
                for (int ka = 0; ka < kapcsok; ka++)
                {
                    // A contact group with an empty name is skipped. Because the SortedList key is
                    // the group index, keys can then have gaps.
                    if (GetAt(adatok, kezdo + ka * 5) == string.Empty)
                    {
                        //Ha üres a név
                        continue;
                    }
                    else
                    {
                        p.Kapcsolattartok.Add(ka, new Kapcsolattarto(-1, GetAt(adatok, kezdo + ka * 5), GetAt(adatok, kezdo + ka * 5 + 1), GetAt(adatok, kezdo + ka * 5 + 2), p, GetAt(adatok, kezdo + ka * 5 + 3), GetAt(adatok, kezdo + ka * 5 + 4)));
                    }
                }

            }

            // The partner is returned unsaved; validation and saving happen in ImPartnerek.
            return p;

        }

        /// <summary>
        /// Case-insensitive yes test. Only "y", "i", "igen", "yes" and "true" count as true; null,
        /// empty and everything else count as false.
        /// </summary>
        private static Boolean BoolValue(String val)
        {
            // A short row gives null here, which counts as false.
            if (val == null)
                return false;
            String low = val.ToLower();
            foreach (String pos in new String[] { "y", "i", "igen", "yes", "true" })
                if (pos.Equals(low.ToLower())) return true;
            return false;
        }

        #endregion

        /// <summary>
        /// Exports every partner with all of their contacts to a tab-separated file. The partner
        /// list is read twice: once to find the largest contact count for the header, and once to
        /// write the rows.
        /// </summary>
        public static void OsszesPartnerExport()
        {
            //Csopmodhoz hasonló stílus
            String fileName = GetSaveFileName("osszes partner.txt");

            if (fileName == null)
            {
                return;
            }

            TabSepOutput stream = null;
            try
            {
                stream = new TabSepOutput(fileName);
                int kapcsolattartokSzamaMax = 0;
                // The first pass only measures how many contact groups the header needs.
                foreach (var p in Adattar.getPartnerek(null, true))
                {
                    // The widest contact count decides how many five-column contact groups the
                    // header gets.
                    kapcsolattartokSzamaMax = kapcsolattartokSzamaMax < p.Kapcsolattartok.Count
                                                  ? p.Kapcsolattartok.Count
                                                  : kapcsolattartokSzamaMax;
                }

                // The header starts with the 29 PartnerAdatai names.
                String[] i = Enum.GetNames(typeof(PartnerAdatai));
                // The header is extended with five columns per contact, placed after the fixed
                // partner columns.
                Array.Resize(ref i, i.Length + kapcsolattartokSzamaMax * 5);
                for (int j = 0; j < kapcsolattartokSzamaMax; j++)
                {
                    // Positions are counted back from the end of the resized array. For example,
                    // with 29 fixed names and at most 2 contacts the length is 39, and contact 1's
                    // name goes to 39 - 10 + 5 = 34.
                    i.SetValue("kapcsolattartonev", i.Length-kapcsolattartokSzamaMax*5+j*5);
                    i.SetValue("kapcsolattartotelefonszam", i.Length - kapcsolattartokSzamaMax * 5 + j * 5+1);
                    i.SetValue("kapcsolattartoemailcim", i.Length-kapcsolattartokSzamaMax*5+j*5+2);
                    i.SetValue("kapcsolattartobeosztas", i.Length-kapcsolattartokSzamaMax*5+j*5+3);
                    i.SetValue("kapcsolattartoegyeb", i.Length-kapcsolattartokSzamaMax*5+j*5+4);
                }
                stream.SortKiir(i);
                // Partners with fewer contacts produce shorter lines than the header.
                foreach (var p in Adattar.getPartnerek(null, true))
                {
                    stream.SortKiir(GetPartnerData(p));
                }

            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Sikertelen partnerexport:\n" + ex.Message);
            }
            finally
            {
                try
                {
                    if (stream != null)
                        stream.Close();
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// One row in the PartnerAdatai order, followed by five values per contact. Flags are
        /// written as "i" or "n", which BoolValue reads back as true and false.
        /// </summary>
        private static List<String> GetPartnerData(Partner p)
        {
            List<String> lista = new List<string>();

            lista.Add(p.Partnernev);
            lista.Add(p.Irszam);
            lista.Add(p.Varos);
            lista.Add(p.Utca);
            lista.Add(p.Adoszam);
            lista.Add(p.PartnerCsoportok);
            lista.Add(p.Megye);
            lista.Add(p.Telefon);
            lista.Add(p.Mobil);
            lista.Add(p.Fax);
            lista.Add(p.Email);
            lista.Add(p.InternetesFelhasznalonev);
            lista.Add(p.InternetesJelszo);
            // A null partner id is written as an empty string.
            lista.Add(p.Partnerazonosito ?? String.Empty);
            lista.Add(p.Megjegyzes);
            lista.Add(p.Gyarto ? "i" : "n");
            lista.Add(p.Bizomanyi ? "i" : "n");
            lista.Add(p.CimlistabanSzerepel ? "i" : "n");
            lista.Add(p.AtutalassalFizethet ? "i" : "n");
            lista.Add(p.Akciosarakrajogosult ? "i" : "n");
            lista.Add(p.SzallitasicimIrszam);
            lista.Add(p.SzallitasicimCegnev);
            lista.Add(p.SzallitasicimNev);
            lista.Add(p.SzallitasicimVaros);
            lista.Add(p.SzallitasicimUtca);
            lista.Add(p.Orszag);
            lista.Add(p.Arkategoria.ToString());
            lista.Add(p.Bankszamlaszam);
            lista.Add(p.AtutalasiNapszam.ToString());


            // Contacts are written in the sorted-list key order.
            foreach (KeyValuePair<int, Kapcsolattarto> kvp in p.Kapcsolattartok)
            {
                lista.Add(kvp.Value.Nev);
                lista.Add(kvp.Value.Telefonszam);
                lista.Add(kvp.Value.Emailcim);
                lista.Add(kvp.Value.Beosztas);
                lista.Add(kvp.Value.Egyeb);
            }

            return lista;

        }

        #region Beszerzés importálása

        /// <summary>
        /// Receives stock for existing products from a tab-separated file with the
        /// LetezoKeszletAdatok columns. Rows are grouped into receipt headers in memory, and every
        /// header is saved only after the whole file has been read; failed rows are logged and left
        /// out.
        /// </summary>
        public static void KeszletBovites(String fajlnev)
        {
            TabSepInput txt = null;
            try
            {
                txt = new TabSepInput(fajlnev);
                string[] result = txt.SortOlvas();
                // Strict mapping, so all ten columns must be present in the header.
                var sorrend = OszlopokSorrendje<LetezoKeszletAdatok>(result);
                var listBeszerzesTorzs = new List<BeszerzesTorzs>();

                ImportExportInformacio f = (ImportExportInformacio) MainWindow.CurrentApp.MDIShow
                                                (typeof(ImportExportInformacio), "Létező termékek bevételezése a következő fájlból: " + fajlnev);

                while ((result = txt.SortOlvas()) != null)
                {
                    // Lines with at least one field are processed.
                    if (result.Length >= 1) //ha létezik
                    {
                        if (result[0].Contains("kötelező"))
                        {
                            break; //ez mintán mácsolnál
                        }

                        try
                        {
                            // The product is looked up by code and the warehouse by name; any
                            // failure lands in the row's catch.
                            Termek termek = Adattar.GetTermekByCikkszam(result[sorrend[LetezoKeszletAdatok.cikkszam]]);
                            Raktar r =
                                Adattar.getRaktarByName(result[sorrend[LetezoKeszletAdatok.raktar]], true);
                            // The date is parsed with the current culture's rules.
                            DateTime datum = DateTime.Parse(result[sorrend[LetezoKeszletAdatok.datum]]);
                            String bizon = result[sorrend[LetezoKeszletAdatok.bizonylatszam]];
                            String beszallito = result[sorrend[LetezoKeszletAdatok.beszallito]];

                            // Forint is used unless the currency column exists and is not empty.
                            Penznem penznem = Penznem.Forint;
                            if (sorrend.ContainsKey(LetezoKeszletAdatok.penznem) &&
                                !String.IsNullOrEmpty(result[sorrend[LetezoKeszletAdatok.penznem]]))
                            {
                                penznem =
                                    Adattar.GetPenznemByName(result[sorrend[LetezoKeszletAdatok.penznem]]);
                            }

                            String valutasarSzoveg = result[sorrend[LetezoKeszletAdatok.valutasar]];
                            // An empty currency price counts as 0; a non-numeric one fails the
                            // row.
                            Double valutasar = String.IsNullOrEmpty(valutasarSzoveg) ? 0 : Double.Parse(valutasarSzoveg);
                            // Both the currency price and the actual purchase price are converted
                            // with the row's currency before they are stored, which is why the
                            // header is created in forint.
                            Double htvsar = Penznem.PenztAtvalt(valutasar, penznem, false);
                            // The actual purchase price has no default, so an empty cell fails the
                            // row.
                            Double beval = Double.Parse(result[sorrend[LetezoKeszletAdatok.tenylegesbeszerzesiar]]);
                            Double nbeval = Penznem.PenztAtvalt(beval, penznem, false);
                            Beszerzes beszerzes = new Beszerzes(termek, datum, r, htvsar, nbeval,
                                                                     Double.Parse(
                                                                         result[sorrend[LetezoKeszletAdatok.mennyiseg]]),
                                                                     bizon, beszallito, MainWindow.CurrentApp.User, penznem);
                            String sorok = result[sorrend[LetezoKeszletAdatok.gyariszamok]];
                            // Serial numbers are separated by semicolons and spaces are removed.
                            // An empty cell gives an empty list rather than a list holding one
                            // empty string.
                            List<String> ls = new List<string>(sorok.Replace(" ", "").Split(';'));
                            if (ls.Count == 1 && ls[0] == string.Empty)
                                ls = new List<string>();
                            beszerzes.Gyariszamok = ls;

                            // Receipt headers are grouped by date, document number, warehouse and
                            // supplier, with the currency always forint. Rows sharing these values
                            // become items under one receipt.
                            BeszerzesTorzs bt = GetTorzsFromList(listBeszerzesTorzs, datum, bizon, r, Penznem.Forint,
                                                                 beszallito); //mindig új BTORZS.Forintra hozunk létre, a beszerzéseket átváltjuk Ft-ra.
                            // No matching header yet, so a new one is created and collected.
                            if (bt == null)
                            {
                                bt = new BeszerzesTorzs(MainWindow.CurrentApp.User, datum, r, Penznem.Forint) //mindig új BTORZS.Forintra hozunk létre, a beszerzéseket átváltjuk Ft-ra.
                                         {
                                             BizonylatSzam = bizon,
                                             Beszallito = beszallito
                                         };
                                listBeszerzesTorzs.Add(bt);
                            }
                            // The purchase is attached to the header that matches its date,
                            // document number, warehouse and supplier.
                            bt.Beszerzesek.Add(beszerzes);
                            f.info(termek.Megnevezes, termek.Cikkszam, " Beszerzés sikeresen beolvasva, a " + bt.BizonylatSzam + " beszerzéshez hozzáaadva");
                        }
                        catch (Exception ex)
                        {
                            //Cikkszám + Bizonylatszám alapján
                            f.info(GetAt(result, sorrend[LetezoKeszletAdatok.bizonylatszam]),
                                   GetAt(result, sorrend[LetezoKeszletAdatok.cikkszam]), ex.Message);
                        }
                    }
                }

                // Receipts are saved only after the whole file has been read. A row that fails is
                // left out, but the other rows of the same receipt are still saved.
                foreach (BeszerzesTorzs beszerzesTorzs in listBeszerzesTorzs)
                {
                    Adattar.TermekBevetelezes(beszerzesTorzs, true, true);
                    f.info(beszerzesTorzs.BizonylatSzam, beszerzesTorzs.Datum.ToString(), " Beszerzés sikeresen felvéve");
                }
            }
            catch (IOException iox)
            {
                // File errors become an ArtException; other exceptions reach the caller unchanged.
                throw new ArtException(iox.Message);
            }
            finally
            {
                if (txt != null)
                {
                    txt.Close();
                }
            }
        }

        /// <summary>
        /// Finds the first collected header that matches on all five fields. For example, two rows
        /// with the same date, document number "B1", warehouse and supplier land in one header with
        /// two purchases.
        /// </summary>
        private static BeszerzesTorzs GetTorzsFromList(IEnumerable<BeszerzesTorzs> beszerzesek, DateTime datum, String bizonylatszam, Raktar raktar, Penznem penznem, String beszallito)
        {
            return
                beszerzesek.FirstOrDefault(
                    b =>
                    b.Datum == datum && b.BizonylatSzam == bizonylatszam && b.Raktar == raktar && b.Penznem == penznem &&
                    b.Beszallito == beszallito);
        }

        #endregion

        /// <summary>
        /// The instance only carries the file name; the worker method is called directly, so the
        /// import runs on the caller's thread.
        /// </summary>
        public static void UjTermekek(String fajlnev, Boolean meglevotFrissit)
        {
            ImportExport o = new ImportExport(fajlnev);
            o.UjTermekekWorkerThreadMethod(meglevotFrissit);
        }

        #region Új termékek

        private void UjTermekekWorkerThreadMethod(Boolean meglevotFrissit)
        {
            // The file name comes from the private constructor.
            String fajlnev = _fajlNameParameterForBackgroundThread;
            TabSepInput txt = null;

            try
            {
                txt = new TabSepInput(fajlnev);
                // The header line is read and thrown away; columns are located by the fixed
                // OszlopSorrendUjKeszletImport map.
                String[] result = txt.SortOlvas();
                // Stays true until the first row is received without error; it decides whether a
                // failure asks the user to continue.
                Boolean elso = true;

                ImportExportInformacio f = (ImportExportInformacio) MainWindow.CurrentApp.MDIShow
                                                (typeof(ImportExportInformacio), "Új termékek bevételezése a következő fájlból: " + fajlnev);

                Int32 osszes = 0;
                Int32 hibak = 0;
                while ((result = txt.SortOlvas()) != null)
                {
                    if (result.Length >= 1)
                    {
                        // Unlike the other imports, the marker check is done on the lower-cased
                        // text.
                        if (result[0].ToLower().Contains("kötelező"))
                        {
                            break; //ez mintán mácsolnál
                        }

                        // Counted before processing, so the total also includes skipped existing
                        // products.
                        osszes++;

                        Termek termek = null;
                        try
                        {
                            // A missing product shows up as an ArtException and leaves termek
                            // null, so the row creates a new product.
                            termek = Adattar.GetTermekByCikkszam(GetAt(result, OszlopSorrendUjKeszletImport["Cikkszám"]), true);
                        }
                        catch (ArtException arex)
                        {
                            //amikor nincs ilyen nevű terméke
                        }
                        try
                        {
                            if (termek == null)
                            {
                                // A new product is built from the row; the receipt below is the
                                // only save call made for it here.
                                termek = new Termek();
                                termek = CreateTermekFromArray(result, termek);
                            }
                            else
                            {
                                // When refreshing is off, an existing product's row is skipped
                                // silently: it is neither receipted nor counted as an error.
                                switch (meglevotFrissit)
                                {
                                    case true:
                                        {
                                            // An existing product is overwritten from the row and
                                            // saved before it is received.
                                            termek = CreateTermekFromArray(result, termek);
                                            Adattar.ModifyTermek(termek, true);
                                            break;
                                        }
                                    default:
                                        {
                                            continue;
                                        }
                                }
                            }

                            // Each row becomes its own receipt with a single purchase.
                            BeszerzesTorzs btorzs = CreateBeszerzesForUjTermekBevetelezese(result, termek);
                            Adattar.TermekBevetelezes(btorzs, false, true);
                            // Only a row that was actually received clears the first-row flag.
                            elso = false;
                            f.info(termek.Megnevezes, termek.Cikkszam, " Új termék sikeresen felvéve");
                        }
                        catch (Exception ex)
                        {
                            // The failure is counted and logged with the row's name and product
                            // code.
                            hibak++;
                            f.info(GetAt(result, OszlopSorrendUjKeszletImport["Megnevezés"]),
                                   GetAt(result, OszlopSorrendUjKeszletImport["Cikkszám"]), ex.Message);

                            // Only a failure before the first successful row asks whether to
                            // continue. After any success, errors are just logged.
                            if (elso && !MainWindow.Biztosan("Az első sor feldolgozása nem sikerült, lehetséges, hogy a többi is hibás. Szeretné folytatni a műveletet?"))
                                break;
                        }
                    }
                }

                // Sorts the log before the summary message.
                f.rendez();
                MainWindow.Sikerult(String.Format("Összesen {0} tétel rögzítése megkísérelve.\nNem kerültek rögzítésre (hibásak): {1}", osszes, hibak));
            }
            catch (IOException iox)
            {
                // File errors become an ArtException; other exceptions reach the caller unchanged.
                throw new ArtException(iox.Message);
            }
            finally
            {
                if (txt != null)
                {
                    try
                    {
                        txt.Close();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a one-item receipt from a new-stock row. The currency, currency price and actual
        /// price fall back to defaults, while the quantity and date must parse.
        /// </summary>
        private static BeszerzesTorzs CreateBeszerzesForUjTermekBevetelezese(String[] adatok, Termek t)
        {
            // Defaults used when the currency cell is empty.
            Penznem penznem = Penznem.Forint;
            Double valutasar = 0;
            // Only FormatException is caught; a row too short for these columns throws
            // IndexOutOfRangeException, and the caller fails the row.
            try
            {
                // A given currency is looked up first, so a currency-price cell that is not a
                // number leaves only the price at its default of 0; an empty one stays forint.
                if (adatok[OszlopSorrendUjKeszletImport["Pénznem"]] != string.Empty)
                    penznem = Adattar.GetPenznemByName(adatok[OszlopSorrendUjKeszletImport["Pénznem"]]);
                valutasar = Double.Parse(adatok[OszlopSorrendUjKeszletImport["Valutás ár"]]);
            }
            catch (FormatException fex)
            {
            }
            Double beval = 0;
            try
            {
                // An empty or malformed actual purchase price is recorded as 0 rather than failing
                // the row.
                beval = Double.Parse(adatok[OszlopSorrendUjKeszletImport["Nettó tényleges beszerzési ár"]]);
            }
            catch (FormatException fex_)
            {
                //nem szálljon el csak állítsa 0-ra
            }

            Double mennyiseg;
            try
            {
                // The quantity has no default; a bad value fails the row with the cell's text in
                // the message.
                mennyiseg = Double.Parse(adatok[OszlopSorrendUjKeszletImport["Mennyiség"]]);
            }
            catch (Exception ex)
            {
                throw new Exception("A mennyiség nem értelmezhető: " + adatok[OszlopSorrendUjKeszletImport["Mennyiség"]] + ex.Message, ex);
            }

            DateTime datum;
            try
            {
                // The date is parsed with the current culture's rules.
                datum = DateTime.Parse(adatok[OszlopSorrendUjKeszletImport["Dátum"]]);
            }
            catch (Exception ex)
            {
                throw new Exception("A dátum nem értelmezhető: " + adatok[OszlopSorrendUjKeszletImport["Dátum"]] + ex.Message, ex);
            }

            // The prices are passed as read, without currency conversion, and the receipt header
            // below uses the row's currency.
            var beszerz = new Beszerzes(t, datum,
                                            Adattar.getRaktarByName(adatok[OszlopSorrendUjKeszletImport["Raktár"]], true),
                                            valutasar, beval, mennyiseg,
                                            adatok[OszlopSorrendUjKeszletImport["Bizonylatszám"]], adatok[OszlopSorrendUjKeszletImport["Beszállító"]],
                                            MainWindow.CurrentApp.User, penznem);

            var gyszam = adatok[OszlopSorrendUjKeszletImport["Gyári számok (vesszővel tagolva)"]];
            if (gyszam.Length > 0)
            {
                // The serial numbers are split on semicolons after spaces are removed. For the
                // sample value "G2542154;H54154555;" this gives three entries, the last one empty;
                // only a single empty entry is dropped.
                var vesszoSeparated = gyszam.Replace(" ", "").Split(';');
                List<String> ls = new List<string>(vesszoSeparated);
                if (ls.Count == 1 && ls[0] == string.Empty)
                    ls = new List<string>();
                beszerz.Gyariszamok = ls;
            }

            // The header takes its user, date, warehouse and currency from the one purchase it
            // wraps.
            return new BeszerzesTorzs(beszerz.Felhasznalo, beszerz.Datum,
                                               beszerz.Raktar, penznem, beszerz)
                            {
                                BizonylatSzam = beszerz.BizonylatSzam,
                                Beszallito = beszerz.Beszallito
                            };
        }

        /// <summary>
        /// Fills a product from a new-stock row by the fixed column map. It serves both new
        /// products and existing ones being refreshed, and overwrites every field it handles.
        /// </summary>
        private static Termek CreateTermekFromArray(String[] adatok, Termek t)
        {
            // GetAt gives null for a short row, and the VAT lookup receives that null.
            t.AfaBesorolas = Adattar.GetAfaKulcsByNev(GetAt(adatok, OszlopSorrendUjKeszletImport["Áfa besorolás"]));

            // Only the yes words of BoolValue turn these flags on; an empty cell turns them off.
            t.Akcios = BoolValue(GetAt(adatok, OszlopSorrendUjKeszletImport["Akciós"]));

            t.WebaruhazbaMehet = BoolValue(GetAt(adatok, OszlopSorrendUjKeszletImport["WebáruházbaMehet"]));

            if (!String.IsNullOrEmpty(GetAt(adatok, OszlopSorrendUjKeszletImport["Garancia"])))
            {
                // The warranty is normalised through an integer: "012" becomes "12", and a
                // non-numeric value throws a FormatException that fails the row.
                t.Garancia = Convert.ToInt32(GetAt(adatok, OszlopSorrendUjKeszletImport["Garancia"])).ToString();
            }
            else
            {
                t.Garancia = "0";
            }

            // The product code is rewritten from the row even for an existing product.
            t.Cikkszam = GetAt(adatok, OszlopSorrendUjKeszletImport["Cikkszám"]);
            t.Fenykep = GetAt(adatok, OszlopSorrendUjKeszletImport["Fénykép"]);
            t.Fenykep2 = GetAt(adatok, OszlopSorrendUjKeszletImport["Fénykép2"]);
            t.GyariKod = GetAt(adatok, OszlopSorrendUjKeszletImport["Gyárikód"]);

            if (t.GyariKod == string.Empty)
            {
                // An empty factory code is stored as null.
                t.GyariKod = null;
            }

            String kategoria = GetAt(adatok, OszlopSorrendUjKeszletImport["Kedvezménykategória"]);
            try
            {
                // The status must match a TermekStatusz description, for example "Elérhető" from
                // the sample row.
                t.Statusz = EnumHelper<TermekStatusz>.GetValueFromDescription(GetAt(adatok, OszlopSorrendUjKeszletImport["Termékstátusz"]));
            }
            catch (Exception ex)
            {
                throw new ArtException("A termékstátusz (" + GetAt(adatok, OszlopSorrendUjKeszletImport["Termékstátusz"]) + ") formátuma nem megfelelő: " + ex.Message);
            }
            // An empty category, or one holding only quote marks, falls back to the "nincs kedv."
            // category.
            if (String.IsNullOrEmpty(kategoria.Replace("\"", "")))
                t.KedvezmenyKategoria = Adattar.GetKedvezmenyKategoriaByAzon("nincs kedv.");
            else if (kategoria.ToLower() == "egyéni")
            {
                try
                {
                    Int32 k = 0;
                    // A custom category is built with the product's own id as its identifier and
                    // needs all ten KAT columns. Any parse failure aborts the row.
                    String azon = t.Azonosito.ToString();
                    Boolean egyeni = true;
                    Double kat1 = Convert.ToDouble(GetAt(adatok, OszlopSorrendUjKeszletImport["KAT" + ++k]));
                    Double kat2 = Convert.ToDouble(GetAt(adatok, OszlopSorrendUjKeszletImport["KAT" + ++k]));
                    Double kat3 = Convert.ToDouble(GetAt(adatok, OszlopSorrendUjKeszletImport["KAT" + ++k]));
                    Double kat4 = Convert.ToDouble(GetAt(adatok, OszlopSorrendUjKeszletImport["KAT" + ++k]));
                    Double kat5 = Convert.ToDouble(GetAt(adatok, OszlopSorrendUjKeszletImport["KAT" + ++k]));
                    Double kat6 = Convert.ToDouble(GetAt(adatok, OszlopSorrendUjKeszletImport["KAT" + ++k]));
                    Double kat7 = Convert.ToDouble(GetAt(adatok, OszlopSorrendUjKeszletImport["KAT" + ++k]));
                    Double kat8 = Convert.ToDouble(GetAt(adatok, OszlopSorrendUjKeszletImport["KAT" + ++k]));
                    Double kat9 = Convert.ToDouble(GetAt(adatok, OszlopSorrendUjKeszletImport["KAT" + ++k]));
                    var kedvKat = new KedvezmenyKategoria(azon, egyeni, kat1, kat2, kat3, kat4, kat5, kat6, kat7, kat8, kat9,
                                                             Convert.ToDouble(GetAt(adatok, OszlopSorrendUjKeszletImport["KAT" + ++k])));
                    t.KedvezmenyKategoria = kedvKat;
                }
                catch (Exception ex)
                {
                    throw new Exception("A kedvezménykategóriák definiálása sikertelen! Ellenőrizze, hogy minden a 10 mezőt kitöltött-e megfelelően!");
                }
            }
            else
            {
                // Any other text is used as the key of an existing discount category.
                t.KedvezmenyKategoria = Adattar.GetKedvezmenyKategoriaByAzon(kategoria);
            }
            try
            {
                // The gross list price has no default, so an empty cell fails the row.
                t.Listaar =
                    new Ar(Double.Parse(GetAt(adatok, OszlopSorrendUjKeszletImport["Bruttó listaár"])));
            }
            catch (Exception ex)
            {
                throw new ArtException("A listaár (" + GetAt(adatok, OszlopSorrendUjKeszletImport["Bruttó listaár"]) + ") formátuma nem megfelelő: " + ex.Message);
            }

            t.Megnevezes = GetAt(adatok, OszlopSorrendUjKeszletImport["Megnevezés"]);
            // The unit is looked up by its name.
            t.MennyisegiEgyseg =
                Adattar.GetMennyisegiEgysegByNev(GetAt(adatok, OszlopSorrendUjKeszletImport["Mennyiségi egység"]));
            // The category variable is reused as a scratch string for the optional prices below.
            kategoria = GetAt(adatok, OszlopSorrendUjKeszletImport["Bruttó internetes ár"]);

            try
            {
                // An empty or missing cell gives 0; a non-numeric one fails the row.
                t.InternetesAr = (kategoria == null || string.Empty.Equals(kategoria)
                                      ? 0
                                      : Double.Parse(kategoria));
            }
            catch (Exception ex)
            {
                throw new ArtException("Az internetes ár (" + GetAt(adatok, OszlopSorrendUjKeszletImport["Bruttó internetes ár"]) + ") formátuma nem megfelelő: " + ex.Message);
            }

            kategoria = GetAt(adatok, OszlopSorrendUjKeszletImport["Bruttó akciós ár"]);
            try
            {
                t.AkciosAr = (kategoria == null || string.Empty.Equals(kategoria) ? 0 : Double.Parse(kategoria));
            }
            catch (Exception ex)
            {
                throw new ArtException("Az akciós ár (" + GetAt(adatok, OszlopSorrendUjKeszletImport["Bruttó akciós ár"]) + ") formátuma nem megfelelő: " + ex.Message);
            }

            kategoria = GetAt(adatok, OszlopSorrendUjKeszletImport["Bruttó termékdíj"]);
            try
            {
                t.Termekdij = (kategoria == null || string.Empty.Equals(kategoria) ? 0 : Double.Parse(kategoria));
            }
            catch (Exception ex)
            {
                throw new ArtException("A termékdíj (" + GetAt(adatok, OszlopSorrendUjKeszletImport["Bruttó termékdíj"]) + ") formátuma nem megfelelő: " + ex.Message);
            }

            t.Vonalkod = GetAt(adatok, OszlopSorrendUjKeszletImport["Vonalkód"]);
            // Barcode and tariff code are copied as text without checks.
            t.Vtszszj = GetAt(adatok, OszlopSorrendUjKeszletImport["Vtszszj"]);

            kategoria = GetAt(adatok, OszlopSorrendUjKeszletImport["Maximum készlet"]);
            // Stock limits are watched only when their cell is not empty. A watched limit that
            // cannot be parsed aborts the row.
            t.WatchMax = kategoria == null || string.Empty.Equals(kategoria) ? false : true;

            try
            {
                if (t.WatchMax)
                {
                    // The limit is parsed only when the cell is not empty, so an empty cell leaves
                    // the stored value and just turns the watch off.
                    t.MaxKeszlet = Double.Parse(GetAt(adatok, OszlopSorrendUjKeszletImport["Maximum készlet"]));
                }
            }
            catch (Exception ex)
            {
                throw new ArtException("A maximum készlet (" + GetAt(adatok, OszlopSorrendUjKeszletImport["Maximum készlet"]) + ") formátuma nem megfelelő: " + ex.Message);
            }

            kategoria = GetAt(adatok, OszlopSorrendUjKeszletImport["Minimum készlet"]);
            t.WatchMin = kategoria == null || string.Empty.Equals(kategoria) ? false : true;
            try
            {
                if (t.WatchMin)
                {
                    t.MinKeszlet = Double.Parse(GetAt(adatok, OszlopSorrendUjKeszletImport["Minimum készlet"]));
                }
            }
            catch (Exception ex)
            {
                throw new ArtException("A minimum készlet (" + GetAt(adatok, OszlopSorrendUjKeszletImport["Minimum készlet"]) + ") formátuma nem megfelelő: " + ex.Message);
            }
            
            // Custom properties 1 to 12 fill slots 0 to 11.
            t.EgyeniTulajdonsagok[0]=GetAt(adatok, OszlopSorrendUjKeszletImport["Egyéni tulajdonság 1"]);
            t.EgyeniTulajdonsagok[1]=GetAt(adatok, OszlopSorrendUjKeszletImport["Egyéni tulajdonság 2"]);
            t.EgyeniTulajdonsagok[2]=GetAt(adatok, OszlopSorrendUjKeszletImport["Egyéni tulajdonság 3"]);
            t.EgyeniTulajdonsagok[3]=GetAt(adatok, OszlopSorrendUjKeszletImport["Egyéni tulajdonság 4"]);
            t.EgyeniTulajdonsagok[4]=GetAt(adatok, OszlopSorrendUjKeszletImport["Egyéni tulajdonság 5"]);
            t.EgyeniTulajdonsagok[5]=GetAt(adatok, OszlopSorrendUjKeszletImport["Egyéni tulajdonság 6"]);
            t.EgyeniTulajdonsagok[6]=GetAt(adatok, OszlopSorrendUjKeszletImport["Egyéni tulajdonság 7"]);
            t.EgyeniTulajdonsagok[7]=GetAt(adatok, OszlopSorrendUjKeszletImport["Egyéni tulajdonság 8"]);
            t.EgyeniTulajdonsagok[8]=GetAt(adatok, OszlopSorrendUjKeszletImport["Egyéni tulajdonság 9"]);
            t.EgyeniTulajdonsagok[9]=GetAt(adatok, OszlopSorrendUjKeszletImport["Egyéni tulajdonság 10"]);
            t.EgyeniTulajdonsagok[10]=GetAt(adatok, OszlopSorrendUjKeszletImport["Egyéni tulajdonság 11"]);
            t.EgyeniTulajdonsagok[11]=GetAt(adatok, OszlopSorrendUjKeszletImport["Egyéni tulajdonság 12"]);
            return t;
        }

        /// <summary>
        /// Returns null instead of throwing when the row is shorter than the requested column.
        /// Callers treat that null like an empty cell.
        /// </summary>
        private static String GetAt(String[] adatok, Int32 pos)
        {
            // A negative position is not handled and throws from the array access.
            if (pos >= adatok.Length) return null;
            return adatok[pos];
        }

        #endregion

        /// <summary>
        /// Exports every product returned by the product filter to a tab-separated file, using the
        /// product's own header and row methods. The success message appears only when no error
        /// occurred.
        /// </summary>
        public static void OsszesTermekExport()
        {
            String fileName = GetSaveFileName("Termék export " + DateTime.Now.ToShortDateString() + ".txt");

            if (fileName == null)
            {
                return;
            }

            TabSepOutput stream = null;

            try
            {

                stream = new TabSepOutput(fileName);

                // The header and each row come from the same pair of Termek methods, so their
                // column order always matches.
                stream.SortKiir(Termek.getTermekTulajdonsagFejlecekForExportA());

                TermekSzuro tm = new TermekSzuro();
                List<Termek> tl = tm.getTermekek(false);
                foreach (Termek t in tl)
                {
                    stream.SortKiir(t.getTermekTulajdonsagokForExportA());
                }

            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Sikertelen termékek exportja:\n" + ex.Message);
                // Returning from the catch skips the success message; the finally block still
                // closes the file.
                return;
            }
            finally
            {
                try
                {
                    if (stream != null)
                        stream.Close();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }

            MainWindow.Sikerult("Az exportálás sikeresen befejeződött!");
        }

        /// <summary>
        /// Updates existing products from a tab-separated or xlsx file whose header names a subset
        /// of the TermekAdatok columns. Each row's product is found by the key column, only the
        /// columns present are applied, and the product is saved immediately.
        /// </summary>
        internal static void CsopmodFeltolt(String fajlnev, TermekAdatok azonOszlop)
        {
            TabSepInput txt = null;
            try
            {
                FileInfo fi = new FileInfo(fajlnev);
                
                // The extension comparison is case-sensitive, so only names ending in lower-case
                // ".xlsx" are converted.
                if(fi.Extension == ".xlsx")
                {
                    try
                    {
                        //konvertáljuk xlsx-ről csv-re
                        ConvertToCsv(fajlnev, Application.StartupPath + @"\temp_import.txt");
                        // The converted copy goes to a fixed temporary name in the program folder,
                        // overwriting the previous one, and from here on the file name refers to
                        // that copy, including in the window title.
                        fajlnev = Application.StartupPath + @"\temp_import.txt";
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Az xlsx fájl nem konvertálható: " + ex.Message);
                    }
                }


                txt = new TabSepInput(fajlnev);
                string[] result = txt.SortOlvas();
                // Lenient mapping: columns may be left out, but any header that matches no
                // description stops the import.
                var sorrend = OszlopokSorrendje<TermekAdatok>(result, false);
                if (!sorrend.ContainsKey(azonOszlop))
                {
                    throw new ArtException("Cikkszám oszlop nélkül a termékek adatai nem frissíthetők.");
                }
                ImportExportInformacio f = (ImportExportInformacio) MainWindow.CurrentApp.MDIShow
                                                (typeof(ImportExportInformacio), "Termékek jellemzőinek frissítése a következő fájlból: " + fajlnev);

                while ((result = txt.SortOlvas()) != null)
                {
                    if (result.Length >= 1) //ha létezik
                    {
                        if (result[0].Contains("kötelező"))
                        {
                            break; //ez mintán mácsolnál
                        }

                        try
                        {
                            Termek t;
                            // The product is looked up by code or by factory code, depending on
                            // the key column chosen by the caller.
                            if (azonOszlop == TermekAdatok.cikkszam)
                            {
                                t = Adattar.GetTermekByCikkszam(result[sorrend[TermekAdatok.cikkszam]]);
                            }
                            else
                            {
                                t = Adattar.GetTermekbyGyarikod(result[sorrend[TermekAdatok.gyarikod]]);
                            }

                            // Fields are applied in memory and saved only when all of them
                            // succeeded.
                            TermekAdatokatFrissit(t, sorrend, result);
                            Adattar.ModifyTermek(t, false);
                            f.info(t.Megnevezes, t.Cikkszam, " Termékjellemzők sikeresen módosítva");
                        }
                        catch (ArtException ex)
                        {
                            // Only ArtException is handled per row; any other exception leaves the
                            // loop and ends the update with the general error message.
                            f.info(GetAt(result, sorrend[azonOszlop]), GetAt(result, sorrend[azonOszlop]), ex.Message);
                        }
                    }
                }
                f.rendez();
            }
            catch (Exception ex)
            {
                // Rows processed before the error have already been saved.
                MainWindow.HibaUzenet("A frissítés nem hajtható végre: " + ex.Message);
            }
            finally
            {
                if (txt != null)
                {
                    try
                    {
                        txt.Close();
                    }
                    catch (Exception ex)
                    {
                        
                    }
                    
                }
            }
        }

        /// <summary>
        /// Applies to a product only the columns that appear in the header. Empty cells clear most
        /// text fields; the VAT class, an empty category and empty stock limits are the exceptions.
        /// </summary>
        private static void TermekAdatokatFrissit(Termek t, Dictionary<TermekAdatok, int> sorrend, String[] adatok)
        {
            if (sorrend.ContainsKey(TermekAdatok.afabesorolas))
            {
                var getValueResult = GetAt(adatok, sorrend[TermekAdatok.afabesorolas]);

                // An empty VAT cell leaves the current VAT class.
                if (!string.IsNullOrEmpty(getValueResult))
                {
                    t.AfaBesorolas = Adattar.GetAfaKulcsByNev(getValueResult);
                }
            }
            if (sorrend.ContainsKey(TermekAdatok.akcios))
            {
                // A present but empty flag cell sets the flag to false.
                t.Akcios = BoolValue(GetAt(adatok, sorrend[TermekAdatok.akcios]));
            }
            if (sorrend.ContainsKey(TermekAdatok.webaruhazbamehet))
            {
                t.WebaruhazbaMehet = BoolValue(GetAt(adatok, sorrend[TermekAdatok.webaruhazbamehet]));
            }
            if (sorrend.ContainsKey(TermekAdatok.statusz))
            {
                t.Statusz = EnumHelper<TermekStatusz>.GetValueFromDescription(GetAt(adatok, sorrend[TermekAdatok.statusz]));
            }

            if (sorrend.ContainsKey(TermekAdatok.akciokezdete))
            {
                t.AkcioKezdete = DBCore.getDate(GetAt(adatok, sorrend[TermekAdatok.akciokezdete]));
            }
            if (sorrend.ContainsKey(TermekAdatok.akciovege))
            {
                t.AkcioVege = DBCore.getDate(GetAt(adatok, sorrend[TermekAdatok.akciovege]));
            }
            if (sorrend.ContainsKey(TermekAdatok.garancia))
            {
                t.Garancia = GetAt(adatok, sorrend[TermekAdatok.garancia]);
            }
            if (sorrend.ContainsKey(TermekAdatok.fenykep))
            {
                t.Fenykep = GetAt(adatok, sorrend[TermekAdatok.fenykep]);
            }
            // When the key is the factory code, this column can change the product code.
            if (sorrend.ContainsKey(TermekAdatok.cikkszam))
            {
                t.Cikkszam = GetAt(adatok, sorrend[TermekAdatok.cikkszam]);
            }
            if (sorrend.ContainsKey(TermekAdatok.fenykep2))
            {
                t.Fenykep2 = GetAt(adatok, sorrend[TermekAdatok.fenykep2]);
            }

            if (sorrend.ContainsKey(TermekAdatok.gyarikod))
            {
                t.GyariKod = GetAt(adatok, sorrend[TermekAdatok.gyarikod]);
            }

            if (sorrend.ContainsKey(TermekAdatok.kedvezmenykategoria))
            {
                string kategoria = GetAt(adatok, sorrend[TermekAdatok.kedvezmenykategoria]);
                // The category is tested case-insensitively for "egyéni".
                if (kategoria.ToLower().Contains("egyéni"))
                {
                    // When the product already has a custom category, only the KAT columns that
                    // are present overwrite its values.
                    if (t.KedvezmenyKategoria.Egyeni)
                    {
                        if (sorrend.ContainsKey(TermekAdatok.arKategoria1))
                        {
                            // The category's values are indexed from 1 to 10, matching KAT1 to
                            // KAT10.
                            t.KedvezmenyKategoria[1] = Convert.ToDouble(GetAt(adatok, sorrend[TermekAdatok.arKategoria1]));
                        }
                        if (sorrend.ContainsKey(TermekAdatok.arKategoria2))
                        {
                            t.KedvezmenyKategoria[2] = Convert.ToDouble(GetAt(adatok, sorrend[TermekAdatok.arKategoria2]));
                        }
                        if (sorrend.ContainsKey(TermekAdatok.arKategoria3))
                        {
                            t.KedvezmenyKategoria[3] = Convert.ToDouble(GetAt(adatok, sorrend[TermekAdatok.arKategoria3]));
                        }
                        if (sorrend.ContainsKey(TermekAdatok.arKategoria4))
                        {
                            t.KedvezmenyKategoria[4] = Convert.ToDouble(GetAt(adatok, sorrend[TermekAdatok.arKategoria4]));
                        }
                        if (sorrend.ContainsKey(TermekAdatok.arKategoria5))
                        {
                            t.KedvezmenyKategoria[5] = Convert.ToDouble(GetAt(adatok, sorrend[TermekAdatok.arKategoria5]));
                        }
                        if (sorrend.ContainsKey(TermekAdatok.arKategoria6))
                        {
                            t.KedvezmenyKategoria[6] = Convert.ToDouble(GetAt(adatok, sorrend[TermekAdatok.arKategoria6]));
                        }
                        if (sorrend.ContainsKey(TermekAdatok.arKategoria7))
                        {
                            t.KedvezmenyKategoria[7] = Convert.ToDouble(GetAt(adatok, sorrend[TermekAdatok.arKategoria7]));
                        }
                        if (sorrend.ContainsKey(TermekAdatok.arKategoria8))
                        {
                            t.KedvezmenyKategoria[8] = Convert.ToDouble(GetAt(adatok, sorrend[TermekAdatok.arKategoria8]));
                        }
                        if (sorrend.ContainsKey(TermekAdatok.arKategoria9))
                        {
                            t.KedvezmenyKategoria[9] = Convert.ToDouble(GetAt(adatok, sorrend[TermekAdatok.arKategoria9]));
                        }
                        if (sorrend.ContainsKey(TermekAdatok.arKategoria10))
                        {
                            t.KedvezmenyKategoria[10] = Convert.ToDouble(GetAt(adatok, sorrend[TermekAdatok.arKategoria10]));
                        }
                        
                    }
                    else
                    {
                        try
                        {
                            // The new custom category reads the ten values from the ten columns
                            // straight after the category column, by position and not by header.
                            Int32 k = sorrend[TermekAdatok.kedvezmenykategoria];
                            String azon = "-1";
                            Boolean egyeni = true;
                            Double kat1 = Convert.ToDouble(adatok[++k]);
                            Double kat2 = Convert.ToDouble(adatok[++k]);
                            Double kat3 = Convert.ToDouble(adatok[++k]);
                            Double kat4 = Convert.ToDouble(adatok[++k]);
                            Double kat5 = Convert.ToDouble(adatok[++k]);
                            Double kat6 = Convert.ToDouble(adatok[++k]);
                            Double kat7 = Convert.ToDouble(adatok[++k]);
                            Double kat8 = Convert.ToDouble(adatok[++k]);
                            Double kat9 = Convert.ToDouble(adatok[++k]);
                            var kedvKat = new KedvezmenyKategoria(azon, egyeni, kat1, kat2, kat3, kat4, kat5, kat6, kat7, kat8, kat9, Convert.ToDouble(adatok[++k]));
                            // The constructor gets the placeholder "-1", and the id is then
                            // replaced with the product's own id.
                            kedvKat.Azonosito = t.Azonosito.ToString();
                            t.KedvezmenyKategoria = kedvKat;
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("A kedvezménykategóriák definiálása sikertelen! Ellenőrizze, hogy minden a 10 mezőt kitöltött-e megfelelően!");
                        }

                    }
                }
                else if (kategoria.Length >= 1)
                {
                    // Any other non-empty text is used as the key of an existing category; an
                    // empty cell keeps the current one.
                    t.KedvezmenyKategoria = Adattar.GetKedvezmenyKategoriaByAzon(kategoria);
                }
            }
            if (sorrend.ContainsKey(TermekAdatok.bruttolistaar))
            {
                // List price and product fee are required, so an empty cell fails the row;
                // internet and sale prices default to 0.
                t.Listaar = new Ar(AratOlvas(adatok, sorrend[TermekAdatok.bruttolistaar], "listaár", true));
            }
            if (sorrend.ContainsKey(TermekAdatok.megnevezes))
            {
                // Name, barcode and tariff code are copied as text, so an empty cell clears them.
                t.Megnevezes = GetAt(adatok, sorrend[TermekAdatok.megnevezes]);
            }
            if (sorrend.ContainsKey(TermekAdatok.mennyisegiegyseg))
            {
                t.MennyisegiEgyseg = Adattar.GetMennyisegiEgysegByNev(GetAt(adatok, sorrend[TermekAdatok.mennyisegiegyseg]));
            }
            if (sorrend.ContainsKey(TermekAdatok.internetesar))
            {
                t.InternetesAr = AratOlvas(adatok, sorrend[TermekAdatok.internetesar], "Internetes ár", false);
            }
            if (sorrend.ContainsKey(TermekAdatok.akciosar))
            {
                t.AkciosAr = AratOlvas(adatok, sorrend[TermekAdatok.akciosar], "Akciós ár", false);
            }
            if (sorrend.ContainsKey(TermekAdatok.termekdij))
            {
                t.Termekdij = AratOlvas(adatok, sorrend[TermekAdatok.termekdij], "termékdíj", true);
            }
            if (sorrend.ContainsKey(TermekAdatok.vonalkod))
            {
                t.Vonalkod = GetAt(adatok, sorrend[TermekAdatok.vonalkod]);
            }
            if (sorrend.ContainsKey(TermekAdatok.vtszszj))
            {
                t.Vtszszj = GetAt(adatok, sorrend[TermekAdatok.vtszszj]);
            }
            if (sorrend.ContainsKey(TermekAdatok.maxkeszlet))
            {
                String mennyi = GetAt(adatok, sorrend[TermekAdatok.maxkeszlet]);
                // An empty cell turns the maximum watch off and keeps the stored limit.
                t.WatchMax = mennyi == null || string.Empty.Equals(mennyi) ? false : true;
                try
                {
                    if (t.WatchMax)
                    {
                        t.MaxKeszlet = Double.Parse(GetAt(adatok, sorrend[TermekAdatok.maxkeszlet]));
                    }
                }
                catch (Exception ex)
                {
                    throw new ArtException("A maximum készlet (" + GetAt(adatok, sorrend[TermekAdatok.maxkeszlet]) + ") formátuma nem megfelelő: " + ex.Message);
                }
                
            }
            if (sorrend.ContainsKey(TermekAdatok.minkeszlet))
            {
                String mennyi = GetAt(adatok, sorrend[TermekAdatok.minkeszlet]);
                // An empty cell turns the minimum watch off and keeps the stored limit.
                t.WatchMin = mennyi == null || string.Empty.Equals(mennyi) ? false : true;
                try
                {
                    if (t.WatchMin)
                    {
                        t.MinKeszlet = Double.Parse(GetAt(adatok, sorrend[TermekAdatok.minkeszlet]));
                    }
                }
                catch (Exception ex)
                {
                    throw new ArtException("A minimum készlet (" + GetAt(adatok, sorrend[TermekAdatok.minkeszlet]) + ") formátuma nem megfelelő: " + ex.Message);
                }
                
            }
            if (sorrend.ContainsKey(TermekAdatok.egyeni1))
            {
                // Custom property columns e1 to e12 fill slots 0 to 11; an empty cell clears the
                // property.
                t.EgyeniTulajdonsagok[0] = GetAt(adatok, sorrend[TermekAdatok.egyeni1]);
            }
            if (sorrend.ContainsKey(TermekAdatok.egyeni2))
            {
                t.EgyeniTulajdonsagok[1] = GetAt(adatok, sorrend[TermekAdatok.egyeni2]);
            }
            if (sorrend.ContainsKey(TermekAdatok.egyeni3))
            {
                t.EgyeniTulajdonsagok[2] = GetAt(adatok, sorrend[TermekAdatok.egyeni3]);
            }
            if (sorrend.ContainsKey(TermekAdatok.egyeni4))
            {
                t.EgyeniTulajdonsagok[3] = GetAt(adatok, sorrend[TermekAdatok.egyeni4]);
            }
            if (sorrend.ContainsKey(TermekAdatok.egyeni5))
            {
                t.EgyeniTulajdonsagok[4] = GetAt(adatok, sorrend[TermekAdatok.egyeni5]);
            }
            if (sorrend.ContainsKey(TermekAdatok.egyeni6))
            {
                t.EgyeniTulajdonsagok[5] = GetAt(adatok, sorrend[TermekAdatok.egyeni6]);
            }
            if (sorrend.ContainsKey(TermekAdatok.egyeni7))
            {
                t.EgyeniTulajdonsagok[6] = GetAt(adatok, sorrend[TermekAdatok.egyeni7]);
            }
            if (sorrend.ContainsKey(TermekAdatok.egyeni8))
            {
                t.EgyeniTulajdonsagok[7] = GetAt(adatok, sorrend[TermekAdatok.egyeni8]);
            }
            if (sorrend.ContainsKey(TermekAdatok.egyeni9))
            {
                t.EgyeniTulajdonsagok[8] = GetAt(adatok, sorrend[TermekAdatok.egyeni9]);
            }
            if (sorrend.ContainsKey(TermekAdatok.egyeni10))
            {
                t.EgyeniTulajdonsagok[9] = GetAt(adatok, sorrend[TermekAdatok.egyeni10]);
            }
            if (sorrend.ContainsKey(TermekAdatok.egyeni11))
            {
                t.EgyeniTulajdonsagok[10] = GetAt(adatok, sorrend[TermekAdatok.egyeni11]);
            }
            if (sorrend.ContainsKey(TermekAdatok.egyeni12))
            {
                t.EgyeniTulajdonsagok[11] = GetAt(adatok, sorrend[TermekAdatok.egyeni12]);
            }

        }

        /// <summary>
        /// A required price must parse. An optional price treats null or an empty cell as 0. Either
        /// way a parse failure is reported with the field name.
        /// </summary>
        private static Double AratOlvas(String[] adatok, Int32 hol, String mezoNeve, Boolean kotelezo)
        {
            // For example, an optional "" gives 0, while a required "" fails in Double.Parse and
            // becomes an ArtException naming the field and the empty value.
            String tmp = GetAt(adatok, hol);
            try
            {

                if (kotelezo)
                {
                    return Double.Parse(tmp);
                }
                else
                {
                    // Only the optional branch treats null as 0; in the required branch null makes
                    // Double.Parse throw, which is reported the same way.
                    return (tmp == null || string.Empty.Equals(tmp)) ? 0 : Double.Parse(tmp);
                }
            }
            catch (Exception ex)
            {
                throw new ArtException(String.Format("A(z) {0} ({1}) formátuma nem megfelelő: {2}", mezoNeve, GetAt(adatok, hol),ex.Message));
            }
        }

        /// <summary>
        /// Exports the receipts that Adattar.GetBeszerzesek returns for the given range with its
        /// flag set, one line each, under the toroltBeszerzesek header.
        /// </summary>
        public static void ToroltBevetelezesekExportalasa(DateTime mikortol, DateTime meddig)
        {

            //Csopmodhoz hasonló stílus
            String fileName = GetSaveFileName("torolt_bevetelezes.txt");

            if (fileName == null)
            {
                return;
            }

            TabSepOutput stream = null;

            try
            {

                stream = new TabSepOutput(fileName);

                // The header is the enum member names, in the same order as GetBeszerzesData.
                stream.SortKiir(Enum.GetNames(typeof(toroltBeszerzesek)));

                // The list is read in full before writing starts.
                List<Beszerzes> bl = Adattar.GetBeszerzesek(mikortol, meddig, true);
                foreach (Beszerzes bes in bl)
                {
                    stream.SortKiir(GetBeszerzesData(bes));
                }

            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Sikertelen beszerzés exportálása:\n" + ex.Message);
            }
            finally
            {
                try
                {
                    if (stream != null)
                        stream.Close();
                }
                catch (Exception ex)
                {
                }
            }
        }

        private static String[] GetBeszerzesData(Beszerzes b)
        {
            // The currency price fills the column named HivatalosBeszAr. A receipt without a
            // warehouse or product throws here, and the export ends with the error message.
            return new String[]{b.Azonosito.ToString(), b.Beszallito, b.BizonylatSzam,
                            b.Datum.ToString(), b.TenylegesBeszAr.ToString(), b.ValutasAr.ToString(), b.Mennyiseg.ToString(), b.Raktar.Nev, b.Termek.Megnevezes};
        }

        /// <summary>
        /// Imports consignment placements from a tab-separated file read by fixed column positions.
        /// Each valid row becomes its own one-item placement document and is saved at once;
        /// failures are logged with the step that failed, and the final message counts successes
        /// and failures.
        /// </summary>
        public static void ImBizomanyiKihelyezes(String fajlnev, BizomanyiImportTipus tipus)
        {
            // The fixed column map is rebuilt whenever it holds fewer than the 11 expected
            // columns.
            if (_bizomanyiOszlopsorrend == null || _bizomanyiOszlopsorrend.Count < 11)//ez alapesetben 11
                BizomanyiOszlopsorrendetFeltolt();

            TabSepInput txt = null;

            try
            {
                txt = new TabSepInput(fajlnev);

                Int32 osszes = 0;
                Int32 hibak = 0;

                ImportExportInformacio f = (ImportExportInformacio) MainWindow.CurrentApp.MDIShow
                                                (typeof(ImportExportInformacio), "Bizámnyi kihelyezés importálása a következő file-ból: " + fajlnev);

                // The header line is read and thrown away.
                txt.SortOlvas();
                String[] result;
                while ((result = txt.SortOlvas()) != null)
                {
                    // hol is reset for every row and set before each lookup or parse, so the log
                    // can name the step that failed.
                    String hol = String.Empty;
                    Partner p = null;
                    Termek t = null;
                    try
                    {
                        // Every row must have all 11 columns; shorter rows are rejected before any
                        // lookup.
                        if (result.Length < 11)
                            throw new Exception("Nincs minden adat kitöltve! Az összes mező kitöltése kötelező!");

                        // hol holds the message for the step now running, so the catch can say
                        // which lookup or parse failed.
                        hol = "Felhasználó betöltése sikertelen! Ellenőrizze, hogy a megadott név pontosan egyezik-e a rendszerben létező felhasználókkal!";
                        // The user must exist under the exact user name; null is turned into an
                        // error.
                        Felhasznalo f1 = Adattar.getFelhasznaloByUserName(result[_bizomanyiOszlopsorrend["Felhasználó"]]);
                        if (f1 == null)
                            throw new Exception("A felhasználó megadása helytelen!");

                        hol = "A partner betöltése sikertelen! Ellenőrizze, hogy a megadott név pontosan egyezik-e a rendszerben létező partnerekkel!";
                        p = Adattar.getPartnerByName(result[_bizomanyiOszlopsorrend["Vevő"]]);
                        hol = "A termék betöltése sikertelen! Ellenőrizze, hogy a megadott azonosító pontosan egyezik-e a rendszerben létező termékével!";
                        // The product column is read as code, barcode or name, depending on the
                        // import type chosen by the caller.
                        if (tipus == BizomanyiImportTipus.cikkszam)
                        {
                            t = Adattar.GetTermekByCikkszam(result[_bizomanyiOszlopsorrend["Termék"]]);
                        }
                        else if (tipus == BizomanyiImportTipus.vonalkod)
                        {
                            t = Adattar.GetTermekByVonalkod(result[_bizomanyiOszlopsorrend["Termék"]]);
                        }
                        else
                        {
                            t = Adattar.GetTermekbyMegnevezes(result[_bizomanyiOszlopsorrend["Termék"]]);
                        }
                        hol = "A raktár betöltése sikertelen! Ellenőrizze, hogy a megadott név pontosan egyezik-e a rendszerben létező raktárral!";
                        Raktar r =
                            Adattar.getRaktarByName(result[_bizomanyiOszlopsorrend["RaktárNév"]], true);
                        hol = "A kelt megadása helytelen! A helyes formátum: 2009-03-04";
                        // Convert.ToDateTime follows the current culture; the message shows the
                        // expected date format.
                        DateTime kelt = Convert.ToDateTime(result[_bizomanyiOszlopsorrend["Kelt"]]);
                        hol = "A KihelyezésIdőpontja megadása helytelen! A helyes formátum: 2009-03-04";
                        DateTime kihelyezesIdopontja = Convert.ToDateTime(result[_bizomanyiOszlopsorrend["KihelyezésIdőpontja"]]);
                        hol = "A pénznem megadása helytelen! Ellenőrizze, hogy a megadott név pontosan egyezik-e a rendszerben létező pénznemekkel!";
                        Penznem penznem =
                            Adattar.GetPenznemByName(result[_bizomanyiOszlopsorrend["PénznemJele"]]);
                        hol = "Hibás a KedvezménySzázalékTeljesBizományira!";
                        Double kedvezmeny = Convert.ToDouble(result[_bizomanyiOszlopsorrend["KedvezménySzázalékTeljesBizományira"]]);
                        // The discount must not be negative, the quantity must be positive and the
                        // net price must not be negative.
                        if (kedvezmeny < 0)
                            throw new Exception("Nem lehet az érték 0-nál kisebb");
                        hol = "Hibása van megadva a mennyiség!";
                        Double mennyiseg = Convert.ToDouble(result[_bizomanyiOszlopsorrend["Mennyiség"]]);
                        if (mennyiseg <= 0)
                            throw new Exception("Nem lehet az érték 0-nál kisebb vagy egyenlő");
                        hol = "Hibás a termék nettó ára!";
                        Double neto = Convert.ToDouble(result[_bizomanyiOszlopsorrend["NettóEladásiÁr"]]);
                        if (neto < 0)
                            throw new Exception("Nem lehet az érték 0-nál kisebb");
                        hol = "Hibás az Áfakulcs megadása! Ellenőrizze, hogy a megadott név pontosan egyezik-e a rendszerben létező pénznemekkel!";
                        Afakulcs afakulcs =
                            Adattar.GetAfaKulcsByNev(result[_bizomanyiOszlopsorrend["ÁfakulcsNeve"]]);
                        hol = String.Empty;
                        // The VAT class from the row is set on the loaded product object before
                        // the item is built from it.
                        t.AfaBesorolas = afakulcs;

                        // The discount is derived from the product's net list price and the given
                        // net price, and the placement is saved with that discount.
                        Double kedvkat = SzamlaTetel.ArbolKedvezmeny(t.NettoListaar, neto);

                        // The item is built with the quantity, the currency and the discount
                        // derived just above.
                        SzamlaTetel tetel = new SzamlaTetel(t, mennyiseg, penznem,
                                                                  kedvkat, true);
                        List<SzamlaTetel> tetelek = new List<SzamlaTetel>();
                        tetelek.Add(tetel);
                        // Each row becomes its own single-item placement document for the first
                        // shop.
                        BizomanyiKihelyezes szamla =
                            new BizomanyiKihelyezes(f1, p, tetelek, kedvezmeny, kelt, kihelyezesIdopontja, r,
                                                        string.Empty, Adattar.UzletekAdatai.Values.First());
                        // Saved immediately, so rows before a later failure stay saved.
                        Adattar.AddSzamla(szamla);
                        // Here osszes counts only saved rows, so the summary's total and its error
                        // count are separate numbers.
                        osszes++;

                        // The row number in the log is the count of rows handled so far.
                        f.info((osszes + hibak).ToString() + ". tétel " + (p != null ? p.Partnernev + " - " : String.Empty), result[_bizomanyiOszlopsorrend["Termék"]],
                                   " Új tétel sikeresen felvéve");
                    }
                    catch (Exception ex)
                    {
                        hibak++;

                        f.info((osszes + hibak).ToString() + ". tétel " + (p != null ? p.Partnernev + " - " : String.Empty) + (t != null ? t.Cikkszam : String.Empty),
                                   GetAt(result, _bizomanyiOszlopsorrend["Termék"]), hol + "\n" + ex.Message);
                    }
                }

                // The summary reports the saved rows and the failed rows.
                MainWindow.Sikerult(String.Format("Összesen {0} tétel rögzítése megkísérelve.\nNem kerültek rögzítésre (hibásak): {1}", osszes, hibak));
            }
            catch (Exception exx)
            {
            }
            finally
            {
                if (txt != null)
                {
                    // Closing is not wrapped, so an error here reaches the caller.
                    txt.Close();
                }
            }
        }

        /// <summary>
        /// Fixed positions of the eleven consignment columns, matching the sample header order.
        /// </summary>
        private static void BizomanyiOszlopsorrendetFeltolt()
        {
            _bizomanyiOszlopsorrend = new Dictionary<string, Int32>();
            _bizomanyiOszlopsorrend.Add("Felhasználó", 0);
            _bizomanyiOszlopsorrend.Add("Vevő", 1);
            _bizomanyiOszlopsorrend.Add("Kelt", 2);
            _bizomanyiOszlopsorrend.Add("KedvezménySzázalékTeljesBizományira", 3);
            _bizomanyiOszlopsorrend.Add("KihelyezésIdőpontja", 4);
            _bizomanyiOszlopsorrend.Add("Termék", 5);
            _bizomanyiOszlopsorrend.Add("Mennyiség", 6);
            _bizomanyiOszlopsorrend.Add("RaktárNév", 7);
            _bizomanyiOszlopsorrend.Add("NettóEladásiÁr", 8);
            _bizomanyiOszlopsorrend.Add("ÁfakulcsNeve", 9);
            _bizomanyiOszlopsorrend.Add("PénznemJele", 10);
        }

        /// <summary>
        /// Builds the fixed column map for the new-stock import. Each key's value is its zero-based
        /// column index, so the order of these Add calls is the file layout. For example "Dátum" is
        /// 0, "Cikkszám" is 8, "KAT1".."KAT10" are 20..29, "Áfa besorolás" is 30 and
        /// "Termékstátusz" is 50. Inserting a key in the middle shifts every later column, so the
        /// sample rows and the required-field row must move with it.
        /// </summary>
        static ImportExport()
        {
            //Új készlet import oszlopsorrendje
            Int32 k = 0;
            OszlopSorrendUjKeszletImport.Add("Dátum",k++);
            OszlopSorrendUjKeszletImport.Add("Beszállító",k++);
            OszlopSorrendUjKeszletImport.Add("Raktár",k++);
            OszlopSorrendUjKeszletImport.Add("Bizonylatszám",k++);
            OszlopSorrendUjKeszletImport.Add("Valutás ár",k++);
            OszlopSorrendUjKeszletImport.Add("Pénznem",k++);
            OszlopSorrendUjKeszletImport.Add("Nettó tényleges beszerzési ár",k++);
            OszlopSorrendUjKeszletImport.Add("Mennyiség",k++);
            OszlopSorrendUjKeszletImport.Add("Cikkszám",k++);
            OszlopSorrendUjKeszletImport.Add("Vonalkód",k++);
            OszlopSorrendUjKeszletImport.Add("Gyárikód",k++);
            OszlopSorrendUjKeszletImport.Add("Garancia",k++);
            OszlopSorrendUjKeszletImport.Add("Megnevezés",k++);
            OszlopSorrendUjKeszletImport.Add("Fénykép",k++);
            OszlopSorrendUjKeszletImport.Add("Fénykép2",k++);
            OszlopSorrendUjKeszletImport.Add("Bruttó listaár",k++);
            OszlopSorrendUjKeszletImport.Add("Bruttó termékdíj",k++);
            OszlopSorrendUjKeszletImport.Add("Bruttó internetes ár",k++);
            OszlopSorrendUjKeszletImport.Add("Bruttó akciós ár",k++);
            OszlopSorrendUjKeszletImport.Add("Kedvezménykategória",k++);
            // The ten KAT columns are numbered from 1, which matches the "KAT" + ++k lookups in
            // CreateTermekFromArray.
            for (int kat = 1; kat <= 10; kat++)
            {
                OszlopSorrendUjKeszletImport.Add("KAT" + kat, k++);
            }
            OszlopSorrendUjKeszletImport.Add("Áfa besorolás",k++);
            OszlopSorrendUjKeszletImport.Add("WebáruházbaMehet",k++);
            OszlopSorrendUjKeszletImport.Add("Minimum készlet",k++);
            OszlopSorrendUjKeszletImport.Add("Maximum készlet",k++);
            OszlopSorrendUjKeszletImport.Add("Vtszszj",k++);
            OszlopSorrendUjKeszletImport.Add("Mennyiségi egység",k++);
            OszlopSorrendUjKeszletImport.Add("Egyéni tulajdonság 1",k++);
            OszlopSorrendUjKeszletImport.Add("Egyéni tulajdonság 2",k++);
            OszlopSorrendUjKeszletImport.Add("Egyéni tulajdonság 3",k++);
            OszlopSorrendUjKeszletImport.Add("Egyéni tulajdonság 4",k++);
            OszlopSorrendUjKeszletImport.Add("Egyéni tulajdonság 5",k++);
            OszlopSorrendUjKeszletImport.Add("Egyéni tulajdonság 6",k++);
            OszlopSorrendUjKeszletImport.Add("Egyéni tulajdonság 7",k++);
            OszlopSorrendUjKeszletImport.Add("Egyéni tulajdonság 8",k++);
            OszlopSorrendUjKeszletImport.Add("Egyéni tulajdonság 9",k++);
            OszlopSorrendUjKeszletImport.Add("Egyéni tulajdonság 10",k++);
            OszlopSorrendUjKeszletImport.Add("Egyéni tulajdonság 11",k++);
            OszlopSorrendUjKeszletImport.Add("Egyéni tulajdonság 12",k++);
            OszlopSorrendUjKeszletImport.Add("Gyári számok (vesszővel tagolva)",k++);
            OszlopSorrendUjKeszletImport.Add("Akciós",k++);
            OszlopSorrendUjKeszletImport.Add("Termékstátusz",k++);
        }

        /// <summary>
        /// Only UjTermekek creates instances, to carry the file name to the worker method.
        /// </summary>
        private ImportExport(String param)
        {
            // Kept in a readonly field so the worker method reads the same name it was created
            // with.
            _fajlNameParameterForBackgroundThread = param;
        }

        #endregion
    }
}
