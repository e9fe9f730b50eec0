/*
 * Provides a phone-number normaliser and an Excel export for parcel orders; IconTable also calls
 * the normaliser. The normaliser keeps only the digits and applies prefix rules that mostly end in
 * the 36 country code. The export loads the embedded template MPL_import_minta.xlsx. It writes
 * courier orders to the "Előrendelés" sheet and pickup-point orders to the "CaN-SPX-s adatok"
 * sheet, each from row 4 with its own row counter, and then saves to the given path. The export
 * repeats IconTable's street split, cash-on-delivery test and 5000 value floor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BelsaVia;
using BelsaVia.Szamlak;
using BelsaVia.Segedosztalyok;
using System.IO;
using BelsaVia.Adattartalmak;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace ElveRo
{ 
    class ImageEditor
    {
        /// <summary>
        /// An empty input returns a fixed placeholder number and a string with no digits returns
        /// "". Otherwise the digits pass through the prefix rules below in order. The rules read
        /// the start of the digit string with Substring, so fewer than four digits throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static string ChangeDatabase(string previousAddress)
        {
            if (previousAddress == "")
            {
                return "36201234567";
            }
            string variablePosition = string.Empty;
            // Spaces, brackets, dashes and a leading + are dropped: "+36 (30) 123-4567" gives
            // "36301234567".
            for (int i = 0; i < previousAddress.Length; i++)
            {
                if (char.IsDigit(previousAddress[i]))
                {
                    variablePosition += previousAddress[i].ToString();
                }
            }
            if (variablePosition == "")
            {
                return "";
            }
            
            // Replaces the leading "06" with "36", so "06301234567" becomes "36301234567".
            if (variablePosition.Substring(0, 2) == "06")
            {
                variablePosition = "36" + variablePosition.Substring(2);
            }

            // Strips 36 from numbers starting 3630, leaving a form the nine-digit rule below
            // restores: "06301234567" becomes "36301234567", then "301234567", then "36301234567"
            // again.
            if (variablePosition.Substring(0, 4) == "3630")
            {
                variablePosition = variablePosition.Substring(2);
            }

            // Ten digits starting 620, 623 or 630 lose their first digit and gain 36: "6201234567"
            // becomes "36201234567".
            if (variablePosition.Substring(0, 3) == "620" || variablePosition.Substring(0, 3) == "623" || variablePosition.Substring(0, 3) == "630")
            {
                if (variablePosition.Length == 10)
                {
                    variablePosition = "36" + variablePosition.Substring(1);
                }
            }
            // Nine digits starting 20, 30 or 70 gain 36: "701234567" becomes "36701234567".
            if (variablePosition.Substring(0, 2) == "20" || variablePosition.Substring(0, 2) == "30" || variablePosition.Substring(0, 2) == "70")
            {
                if (variablePosition.Length == 9)
                {
                    variablePosition = "36" + variablePosition;
                }
            }
            // Eight digits gain just 36: "12345678" becomes "3612345678"; lengths not matched by
            // any rule are returned as they are.
            if (variablePosition.Length == 8)
            {
                variablePosition = "36" + variablePosition;
            }
            // Seven digits gain 3630: "1234567" becomes "36301234567".
            if (variablePosition.Length == 7)
            {
                variablePosition = "3630" + variablePosition;
            }
            return variablePosition;
        }
        /// <summary>
        /// Fills the template and saves it to the path in variablePosition, returning "" whenever
        /// it finishes. Negative totals and streets without digits are reported through
        /// MainWindow.eyd and skipped. An unparsable weight or property 16 value throws before
        /// SaveAs, so nothing is written.
        /// </summary>
        internal static string ChangeDatabase(List<AbsztraktSzamla> previousAddress, string variablePosition)
        {
            using (ExcelPackage excelPackage = new ExcelPackage())
            {
                using (Stream packageBytes = Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("ElveRo.MPL_import_minta.xlsx"))
                {
                    excelPackage.Load(packageBytes);
                    ExcelWorksheet excelWorksheet = excelPackage.Workbook.Worksheets["Előrendelés"];
                    ExcelWorksheet excelWorksheet2 = excelPackage.Workbook.Worksheets["CaN-SPX-s adatok"];
                    // Next free row on each sheet; both start at 4 and advance only when a row is
                    // written to that sheet.
                    int value = 4;
                    int value2 = 4;
                    foreach (AbsztraktSzamla item in previousAddress)
                    {
                        // Each item's Vevo is replaced in place with the result of Adattar.eon for
                        // its Azonosito, so the caller's objects change and every customer field
                        // below comes from the new object.
                        item.Vevo = Adattar.eon(item.Vevo.Azonosito);
                        string houseNumber = "";
                        // Property 16 empty or false means courier delivery; the flag is true then, and the
                        // row goes to the "Előrendelés" sheet.
                        bool flag = string.IsNullOrEmpty(item.Tulajdonsagok[16].Ertek) || !Convert.ToBoolean(item.Tulajdonsagok[16].Ertek);
                        // A negative total gets only a note; no row is written for it.
                        if (item.TeljesOsszeg < 0.0)
                        {
                            MainWindow.eyd("Megjegyzés", "Negatív végösszegű (" + item.SorszamTeljes + " - " + item.variablePosition + ") rendelés esetén nem lehetséges az import adat generálása. Készítse el manuálisan a megfelelő adatokat a generálandó excelben.");
                            continue;
                        }
                        // Column counter, 1-based and post-incremented on every write. Rows are
                        // positional, so adding or removing a write shifts every later column out
                        // of line with the template.
                        int num = 1;
                        // Cash on delivery here needs a Szamla paid by Utanvet with
                        // item.variablePosition greater than 0.
                        bool flag2 = item is Szamla && ((Szamla)item).FizetesiMod == FizetesiMod.Utanvet && item.variablePosition > 0.0;
                        string text = item.Vevo.SzallitasicimIrszam != "" ? item.Vevo.SzallitasicimUtca : item.Vevo.Utca;
                        try
                        {
                            // Same street split as in IconTable, but a street without digits is
                            // reported and the item skipped instead of throwing.
                            houseNumber = text.Substring(0, text.IndexOfAny("1234567890".ToCharArray()));
                        }
                        catch (Exception)
                        {
                            MainWindow.eyd("Hiba", "Hiba a generálás során \n" + item.SorszamTeljes + " : " + text);
                            continue;
                        }
                        text = text.Substring(houseNumber.Length).Replace(".", "").Replace("/", "");
                        // A courier row has 39 columns: the fixed "COU" type, address, contact,
                        // parcel count, weight, description, reference, amounts, and extra columns
                        // used only when property 3 is "baccs".
                        if (flag)
                        {
                            excelWorksheet.Cells[value, num++].Value = "";
                            excelWorksheet.Cells[value, num++].Value = "COU";
                            excelWorksheet.Cells[value, num++].Value 
                                = (item.Vevo.SzallitasicimIrszam != "" ? item.Vevo.SzallitasicimIrszam : item.Vevo.Irszam) ?? "";
                            excelWorksheet.Cells[value, num++].Value 
                                = Adattar.evz(item.Vevo.SzallitasicimIrszam != "" ? item.Vevo.SzallitasicimIrszam : item.Vevo.Irszam) ?? "";
                            excelWorksheet.Cells[value, num++].Value = houseNumber.Truncate(100) ?? "";
                            excelWorksheet.Cells[value, num++].Value = text.Truncate(10) ?? "";
                            excelWorksheet.Cells[value, num++].Value
                                = (item.Vevo.SzallitasicimIrszam != "" ? item.Vevo.SzallitasicimNev : item.Vevo.Partnernev).Truncate(35) ?? "";
                            excelWorksheet.Cells[value, num++].Value 
                                = ChangeDatabase(item.Vevo.Mobil != "" ? item.Vevo.Mobil : item.Vevo.Telefon) ?? "";
                            excelWorksheet.Cells[value, num++].Value = item.Vevo.Email.Truncate(64) ?? "";
                            excelWorksheet.Cells[value, num++].Value = "";
                            excelWorksheet.Cells[value, num++].Value = "HU";
                            excelWorksheet.Cells[value, num++].Value = item.Tulajdonsagok[0].Ertek.ToString() ?? "";
                            excelWorksheet.Cells[value, num++].Value = "";
                            excelWorksheet.Cells[value, num++].Value = "";
                            excelWorksheet.Cells[value, num++].Value = "";
                            // Grams become whole kilograms, rounded half to even: 1500 gives 2 and
                            // 2500 gives 2. There is no catch here, so a bad value aborts the
                            // whole export.
                            excelWorksheet.Cells[value, num++].Value =
                                (int) Math.Round(decimal.Parse(item.Tulajdonsagok[1].Ertek) / 1000, 0);
                            excelWorksheet.Cells[value, num++].Value = item.Tulajdonsagok[17].Ertek.ToString();
                            // Only SorszamTeljes is truncated, because the method call binds
                            // before the + concatenation; Rendelesazonosito and the dot are not
                            // limited.
                            excelWorksheet.Cells[value, num++].Value =
                                item.Rendelesazonosito + "." + item.SorszamTeljes.Truncate(64);
                            excelWorksheet.Cells[value, num++].Value = "";
                            excelWorksheet.Cells[value, num++].Value = "";
                            // Amounts are written as text by double.ToString, which uses the
                            // current culture's decimal separator.
                            excelWorksheet.Cells[value, num++].Value 
                                = (flag2 ? item.TeljesOsszeg.ToString() : "0") ?? "";
                            excelWorksheet.Cells[value, num++].Value = "HUF";
                            // The declared value is floored at 5000, as in IconTable.
                            excelWorksheet.Cells[value, num++].Value 
                                = (Math.Abs(Math.Max(item.TeljesOsszeg, 5000.0))).ToString() ?? "";
                            excelWorksheet.Cells[value, num++].Value = "HUF";
                            excelWorksheet.Cells[value, num++].Value = "";
                            // Columns 26 to 39 get values only when property 3 equals "baccs";
                            // otherwise they stay empty.
                            excelWorksheet.Cells[value, num++].Value = 
                                (item.Tulajdonsagok[3].Ertek == "baccs" ? "boxberry" : "");
                            excelWorksheet.Cells[value, num++].Value = 
                                (item.Tulajdonsagok[3].Ertek == "baccs" ? "SPS" : "");
                            excelWorksheet.Cells[value, num++].Value = "";
                            excelWorksheet.Cells[value, num++].Value = "";
                            excelWorksheet.Cells[value, num++].Value = "";
                            excelWorksheet.Cells[value, num++].Value = 
                                (item.Tulajdonsagok[3].Ertek == "baccs" ? "SPS" : "");
                            excelWorksheet.Cells[value, num++].Value = "";
                            excelWorksheet.Cells[value, num++].Value = "";
                            excelWorksheet.Cells[value, num++].Value = "";
                            excelWorksheet.Cells[value, num++].Value = "";
                            excelWorksheet.Cells[value, num++].Value = 
                                (item.Tulajdonsagok[3].Ertek == "baccs" ? "0" : "");
                            excelWorksheet.Cells[value, num++].Value = 
                                (item.Tulajdonsagok[3].Ertek == "baccs" ? "HUF" : "");
                            excelWorksheet.Cells[value, num++].Value = 
                                (item.Tulajdonsagok[3].Ertek == "baccs" 
                                    ? Math.Abs(Math.Max(item.TeljesOsszeg, 5000.0)).ToString() : "");
                            excelWorksheet.Cells[value, num++].Value = 
                                (item.Tulajdonsagok[3].Ertek == "baccs" ? "HUF" : "");
                            // Advances the courier row and skips the pickup-point code below.
                            value++;
                            continue;
                        }
                        // A pickup-point row has 17 columns, starting with the location id from
                        // property 15; the reference is written twice.
                        excelWorksheet2.Cells[value2, num++].Value = "";
                        excelWorksheet2.Cells[value2, num++].Value = item.Tulajdonsagok[15].Ertek.ToString();
                        excelWorksheet2.Cells[value2, num++].Value = 
                            (item.Vevo.SzallitasicimIrszam != "" ? item.Vevo.SzallitasicimNev : item.Vevo.Partnernev).Truncate(35) ?? "";
                        excelWorksheet2.Cells[value2, num++].Value = 
                            ChangeDatabase(item.Vevo.Mobil != "" ? item.Vevo.Mobil : item.Vevo.Telefon) ?? "";
                        excelWorksheet2.Cells[value2, num++].Value = item.Vevo.Email.Truncate(64) ?? "";
                        excelWorksheet2.Cells[value2, num++].Value = "";
                        excelWorksheet2.Cells[value2, num++].Value =
                            (item.Vevo.SzallitasicimIrszam != "" ? item.Vevo.SzallitasicimIrszam : item.Vevo.Irszam) ?? "";
                        excelWorksheet2.Cells[value2, num++].Value = 
                            Adattar.evz(item.Vevo.SzallitasicimIrszam != "" ? item.Vevo.SzallitasicimIrszam : item.Vevo.Irszam) ?? "";
                        excelWorksheet2.Cells[value2, num++].Value = houseNumber.Truncate(100) ?? "";
                        excelWorksheet2.Cells[value2, num++].Value = text.Truncate(10) ?? "";
                        excelWorksheet2.Cells[value2, num++].Value = "HU";
                        excelWorksheet2.Cells[value2, num++].Value 
                            = item.Rendelesazonosito + "." + item.SorszamTeljes.Truncate(64);
                        excelWorksheet2.Cells[value2, num++].Value 
                            = item.Rendelesazonosito + "." + item.SorszamTeljes.Truncate(64);
                        excelWorksheet2.Cells[value2, num++].Value = (flag2 ? item.TeljesOsszeg.ToString() : "0") ?? "";
                        excelWorksheet2.Cells[value2, num++].Value = "HUF";
                        // Unlike the courier row, the declared value here is the raw total, with
                        // no 5000 floor.
                        excelWorksheet2.Cells[value2, num++].Value = (item.TeljesOsszeg.ToString()) ?? "";
                        excelWorksheet2.Cells[value2, num++].Value = "HUF";
                        value2++;
                    }
                    // Saved once after all items, while the template stream is still open inside
                    // both using blocks.
                    excelPackage.SaveAs(new FileInfo(variablePosition));
                }
            }
            return "";
        }
    }
}
