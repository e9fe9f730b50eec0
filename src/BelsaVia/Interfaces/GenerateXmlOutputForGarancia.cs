/*
 * Exports extended-warranty items as XML files, one file per invoice item.
 * DoGenerateXmlOutputforGarancia reads the settings and opens the database. It then fetches
 * invoices and returns issued in a date range through SzamlaSzuro, and passes each qualifying item
 * to GenerateXml, which builds a document and writes it under the given folder. isTorlendo,
 * vasarlasDatuma and szamlaSzamaDatuma use the invoice's runtime type to choose the delete flag,
 * number and purchase date written into the contract element. The Adattar lookups made by
 * GenerateXml run while the connection opened at the start is still open. SetGaranciatFeltoltott
 * writes the uploaded flag separately and is not called by the export.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BelsaVia.Szamlak;
using System.Xml;
using System.Text;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Interfaces 
{

    public static class GenerateXMLOutputforGarancia
    {
        
        /// <summary>
        /// Returns true once every qualifying item has been written. A failure in the settings, the
        /// query, a product lookup or a file write is passed on to the caller, and files written
        /// before it stay on disk.
        /// </summary>
        public static bool DoGenerateXmlOutputforGarancia(string path, DateTime tol, DateTime ig, string piramisTorzsszam, bool teszt)
        {
            try
            {
                // Settings are read first; if that fails, the exception skips the connect call,
                // but finally still calls AdatbazisBezar.
                if (!Beallitasok.BeallitasokOlvas())
                    throw new Exception("Beállítások olvasása nem sikerült!");
                DBCore.AdatbazisCsatlakozas();
                SzamlaSzuro szuro = new SzamlaSzuro();
                szuro.CsakAmitnemToltottekFelGaranciara = true;
                szuro.KeltTol = tol;
                szuro.KeltIg = ig;
                szuro.KeltetFigyeljen = true;
                szuro.Tipusok = new List<Szamlatipus> { Szamlatipus.szamla, Szamlatipus.visszaru };
                // Both the ordinary invoice type and the return type are requested, and the
                // foreach casts each result to Szamla.
                List<AbsztraktSzamla> szamlak = szuro.getSzamlak(true);
                foreach (Szamla szamla in szamlak)
                {
                    // An invoice that carries a storno number is skipped entirely, so none of its
                    // items is exported.
                    if (string.IsNullOrEmpty(szamla.SztornoSorszam))
                    {
                        foreach(SzamlaTetel tetel in szamla.Tetelek)
                        {
                            // Only items with at least one extra warranty year get a file; zero or
                            // a negative count produces none.
                            if(tetel.GarancialisEvekSzama>0)
                            GenerateXml(path, szamla, tetel, piramisTorzsszam, teszt);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
               throw ex;
            }
            finally
            {
                // Runs on success and on failure, so the connection is closed in both cases.
                DBCore.AdatbazisBezar();
            }
        }
        /// <summary>
        /// Sets the uploaded flag on the item row whose azon equals szamlatetelazon. Any database
        /// error is swallowed and reported as false.
        /// </summary>
        public static bool SetGaranciatFeltoltott(int szamlaazon, int szamlatetelazon)
        {
            try
            {
                DBCore.ExecuteUpdate("szamlatetelek", "feltoltottgaranciae=true", "azon =" + szamlatetelazon.ToString());
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Builds the root element with the schema location, then the user, contract, buyer,
        /// product, insurance and store elements, and saves the document. It throws if the product
        /// lookup fails and rethrows any write error.
        /// </summary>
        private static void GenerateXml(string path, Szamla szamla, SzamlaTetel tetel, string piramisTorzsszam, bool teszt )
        {

            /// XML létrehozása, a dokumentum létrehozása és a gyökérelem becsatolása
            XmlDocument xmlkesz = new XmlDocument();
            XmlNode xmldecl;
            // XML deklaráció létrehozása: verzió, kódolás
            xmldecl = xmlkesz.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            // XML deklaráció becsatolása
            xmlkesz.AppendChild(xmldecl);

            XmlElement root = xmlkesz.CreateElement("", "BSmarkabolt", "");
            // The attribute has prefix xsi in the XML Schema instance namespace, so the root
            // element carries that namespace declaration when saved.
            XmlAttribute XA = xmlkesz.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");

            XA.Value = "bsmarkabolt.xsd";
            root.Attributes.Append(XA);
            xmlkesz.AppendChild(root);


            XmlElement Termekgarancia = xmlkesz.CreateElement("", "Termékgarancia", "");
            root.AppendChild(Termekgarancia);

            XmlElement Felhasznalo = xmlkesz.CreateElement("", "Felhasználó", "");
            Termekgarancia.AppendChild(Felhasznalo);
            AddChildeNode(xmlkesz, Felhasznalo, "Piramis_törzsszám", piramisTorzsszam);
            AddChildeNode(xmlkesz, Felhasznalo, "Teszt_bejelentkezés", teszt?"1":"0");
            
            
            XmlElement Szerzodes = xmlkesz.CreateElement("", "Szerződés", "");
            Termekgarancia.AppendChild(Szerzodes);
            // The flag is 1 for the storno types and for returns, 0 for an ordinary invoice.
            AddChildeNode(xmlkesz, Szerzodes, "Törlendő", isTorlendo(szamla) ? "1" : "0");
            // For a storno or a return, the number and the purchase date come from the referenced
            // invoice, not from this document.
            AddChildeNode(xmlkesz, Szerzodes, "Számla_sorszáma", szamlaSorszamaDatuma(szamla));
            AddChildeNode(xmlkesz, Szerzodes, "Vásárlás_dátuma", vasarlasDatuma(szamla).ToString("yyyy-MM-dd"));
            

            XmlElement Vasarlo = xmlkesz.CreateElement("", "Vásárló", "");
            Szerzodes.AppendChild(Vasarlo);
            AddChildeNode(xmlkesz, Vasarlo, "Név", szamla.Vevo.Partnernev);

            XmlElement Lakcim = xmlkesz.CreateElement("", "Lakcím", "");
            Vasarlo.AppendChild(Lakcim);
            AddChildeNode(xmlkesz, Lakcim, "Irányítószám", szamla.Vevo.Irszam);
            AddChildeNode(xmlkesz, Lakcim, "Település", szamla.Vevo.Varos);
            AddChildeNode(xmlkesz, Lakcim, "Utca_házszám_emelet_ajtó", szamla.Vevo.Utca);
             

            XmlElement Vagyontargy = xmlkesz.CreateElement("", "Vagyontárgy", "");
            Szerzodes.AppendChild(Vagyontargy);
            String gy_garancia= tetel.Garancia;
            AddChildeNode(xmlkesz, Vagyontargy, "Cikk_kód", tetel.Tetel.Cikkszam);
            AddChildeNode(xmlkesz, Vagyontargy, "Kategória", tetel.Tetel.Megnevezes);
            AddChildeNode(xmlkesz, Vagyontargy, "Márka", tetel.Tetel.EgyeniTulajdonsagok[2]);
            AddChildeNode(xmlkesz, Vagyontargy, "Típus", tetel.Tetel.EgyeniTulajdonsagok[3]);
            AddChildeNode(xmlkesz, Vagyontargy, "Gyártói_garancia_hossza", gy_garancia.ToString());
            // Rounding comes before the absolute value, so an average of -1234.6 becomes -1235 and
            // is written as 1235. Math.Round here rounds halves to even.
            AddChildeNode(xmlkesz, Vagyontargy, "Nagykereskedelmi_ár", Math.Abs(Math.Round(Adattar.GetSzamlaTetelAtlagBeszerzesiAr(tetel))).ToString());
            Termek termek = Adattar.GetTermekByCikkszam(tetel.Tetel.Cikkszam);
            // A missing product stops the whole export rather than producing a file without a
            // consumer price.
            if (termek == null) throw new Exception("Nem sikerült a terméket lekérni!");
            AddChildeNode(xmlkesz, Vagyontargy, "Fogyasztói_ár", Math.Abs(Math.Round(termek.kategoriasAr(2, null))).ToString());
            
            XmlElement Szolgaltatas = xmlkesz.CreateElement("", "Biztosítás", "");
            Szerzodes.AppendChild(Szolgaltatas);
            // Total term is the manufacturer warranty text as an integer plus the extra years. "2"
            // with 3 extra years gives 5, and an empty value with 3 gives 3. Non-numeric text
            // makes Convert.ToInt32 throw.
            AddChildeNode(xmlkesz, Szolgaltatas, "Teljes_tartam", ((string.IsNullOrEmpty(gy_garancia) ? 0 : Convert.ToInt32(gy_garancia)) + tetel.GarancialisEvekSzama).ToString());
            // Unlike the prices above, the fee is only rounded, so a negative surcharge stays
            // negative.
            AddChildeNode(xmlkesz, Szolgaltatas, "Biztosítási_díj", Math.Round(tetel.GarancialisFelar).ToString());

            XmlElement Aruhaz = xmlkesz.CreateElement("", "Áruház", "");
            Szerzodes.AppendChild(Aruhaz);
            AddChildeNode(xmlkesz, Aruhaz, "Kód", "3");
            AddChildeNode(xmlkesz, Aruhaz, "Név", "Internetes értékesítés");

            
           

            // Write errors are printed to the console and passed on, so the export stops and the
            // caller gets the error, as for the other errors.
            try
            {
                // The name is made from the invoice id and the item id, so exporting the same item
                // again overwrites its earlier file.
                string TargetPath = path + "\\" + szamla.Azonosito.ToString() + "_" + tetel.Azonosito.ToString() + ".xml";
                StreamWriter swt = new StreamWriter(TargetPath, false, Encoding.UTF8);
                XmlWriterSettings xws = new XmlWriterSettings();

                xws.Encoding = System.Text.Encoding.UTF8;
                xws.Indent = true;
                xws.IndentChars = "\t";
                XmlWriter xw = XmlWriter.Create(swt, xws);
                xmlkesz.Save(xw);
                xw.Close();
                swt.Close();
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Every storno type and every return counts as a deletion.
        /// </summary>
        private static bool isTorlendo(Szamla szamla)
        {
            return szamla is Sztornoszamla || szamla is TermekmintaSztorno || szamla is HelyesbitoSztorno || szamla is Visszaru;
        }
        /// <summary>
        /// The purchase date is the closed invoice's Kelt for the storno types, the source
        /// invoice's Kelt for a return, and the document's own Kelt otherwise.
        /// </summary>
        private static DateTime vasarlasDatuma(Szamla szamla)
        {
            if (szamla is Sztornoszamla || szamla is TermekmintaSztorno || szamla is HelyesbitoSztorno)
            {
                return (szamla as Sztornoszamla).AmitLezart.Kelt;
            }
            if (szamla is Visszaru)
            {
                return (szamla as Visszaru).AmibolVisszaruzott.Kelt;

            }
            return szamla.Kelt;
        }
        /// <summary>
        /// Uses the same type dispatch as vasarlasDatuma and returns the full number,
        /// SorszamTeljes, of the chosen invoice.
        /// </summary>
        private static string szamlaSorszamaDatuma(Szamla szamla)
        {
            if (szamla is Sztornoszamla || szamla is TermekmintaSztorno || szamla is HelyesbitoSztorno)
            {
                return (szamla as Sztornoszamla).AmitLezart.SorszamTeljes;
            }
            if (szamla is Visszaru)
            {
                return (szamla as Visszaru).AmibolVisszaruzott.SorszamTeljes;

            }
            return szamla.SorszamTeljes;
        }
        /// <summary>
        /// Appends to szulo an element with no namespace that holds TextValue as one text node;
        /// special characters are escaped when the document is saved.
        /// </summary>
        private static void AddChildeNode(XmlDocument xmldoc, XmlElement szulo, string ElementName, string TextValue)
        {
            XmlElement El = xmldoc.CreateElement("", ElementName, "");
            XmlText ElValue = xmldoc.CreateTextNode(TextValue);
            El.AppendChild(ElValue);
            szulo.AppendChild(El);
        }

       
    }
}
