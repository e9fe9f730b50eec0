/*
 * Fills an Excel shipping export from an embedded workbook template, writing one row per
 * invoice-like document onto either a home delivery sheet or a pickup point sheet. Export walks
 * the documents in order, reloads each buyer, skips documents with a negative total or an
 * unsplittable street, and then writes a fixed sequence of cells. Phone numbers pass through
 * telszamFormazasa, which reduces them to digits with a 36 country prefix. The workbook is saved
 * only after the loop, so an exception thrown by any document means no file is written.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok.Csomagexport2;
using BelsaVia.PartnerPudoService;
using BelsaVia.Segedosztalyok;
using BelsaVia.Szamlak;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace BelsaVia
{
    class CsomagkuldoExportSprinter
    {
        /// <summary>
        /// Strips every non-digit, then rewrites common domestic forms. For example, "06 20 123
        /// 4567" becomes "06201234567" and then "36201234567". "0036201234567" loses its leading
        /// zeros, "201234567" (9 digits) gains "36", and a 7-digit "1234567" becomes "3611234567".
        /// </summary>
        internal static string telszamFormazasa(string tel)
        {
            // Only an exactly empty string gets the fixed default; text with no usable digits
            // falls through to the length check below.
            if (tel == "")
            {
                return "36201111111";
            }

            string str = String.Empty;
            for (int j = 0; j < tel.Length; j++)
            {
                if (Char.IsDigit(tel[j]))
                    str += tel[j];
            }
            // Every Substring call below reads up to 4 characters, so this length guard keeps them
            // in range.
            if (str.Trim() == "" || str.Length <= 4)
                return "";
            // The "06" rewrite runs before the "0036" check; its result starts with "36", so at
            // most one of the two applies.
            if (str.Substring(0, 2) == "06")
                str = "3" + str.Substring(1);
            if (str.Substring(0, 4) == "0036")
                str = str.Substring(2);
            // This covers a 10-digit number with a leading trunk digit before the mobile area
            // code, e.g. "6201234567" becomes "36201234567".
            if (str.Substring(0, 3) == "620" || str.Substring(0, 3) == "630" || str.Substring(0, 3) == "670")
            {
                if (str.Length == 10)
                    str = "36" + str.Substring(1);
            }
            if (str.Substring(0, 2) == "20" || str.Substring(0, 2) == "30" || str.Substring(0, 2) == "70")
            {
                if (str.Length == 9)
                    str = "36" + str;
            }
            if (str.Length == 8)
                str = "36" + str;
            if (str.Length == 7)
                str = "361" + str;
            return str;
        }

        internal static string Export(List<AbsztraktSzamla> bizonylatok, string fileName)
        {
            // The template is an embedded resource, so each call starts from a fresh copy and the
            // caller's file is produced only by SaveAs.
            using (var excelPackage = new ExcelPackage())
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("BelsaVia.Resources.sprinter_export.xlsx"))
            {
                excelPackage.Load(stream);
                // Both sheets are looked up by name, so the template must contain sheets with
                // exactly these names.
                var houndSheet = excelPackage.Workbook.Worksheets["Futárszolgálat"];
                var psp_sheet = excelPackage.Workbook.Worksheets["PickPackPont"];

                // Data rows begin at row 4 on each sheet, and each sheet keeps its own row
                // counter.
                int houndRow = 4;
                int psp_row = 4;

                foreach (var item in bizonylatok)
                {
                    // This replaces the buyer object on the caller's document with the stored
                    // partner, so the caller sees the refreshed data after the export.
                    item.Vevo = Adattar.getPartnerByAzonosito(item.Vevo.Azonosito);

                    string cim = "";
                    // Property 16 drives the split: when it is empty or converts to false the row
                    // goes to the home delivery sheet, otherwise to the pickup point sheet, which
                    // writes it as the point identifier.
                    bool pontra;
                    bool HDval = string.IsNullOrEmpty(item.Tulajdonsagok[16].Ertek) || (bool.TryParse(item.Tulajdonsagok[16].Ertek, out pontra) && !pontra);

                    // A skipped document consumes no row on either sheet.
                    if (item.TeljesOsszeg < 0)
                    {
                        MainWindow.Informacio("Negatív értékű bizonylat", "A(z) " + item.SorszamTeljes + " sorszámú bizonylat értéke: " + item.teljesosszeg + "Ft. Ezt nem lehet exportálni!");
                        continue;
                    }
                    // The column index advances once per written cell, so the column layout is set
                    // purely by the order of the statements below.
                    int s = 1;

                    // Cash on delivery applies only to a Szamla with that payment mode and a
                    // positive total; every other document exports 0 as the collectable amount.
                    var utanvet = item is Szamla szlmA && (szlmA.FizetesiMod == FizetesiMod.Utanvet) && item.teljesosszeg > 0d;

                    // A non-empty shipping postcode selects the whole shipping address; the same
                    // test later picks the postcode, city and recipient name.
                    var c = (item.Vevo.SzallitasicimIrszam != "" ? item.Vevo.SzallitasicimUtca : item.Vevo.Utca);

                    try
                    {
                        // The street name is the text before the first digit. With no digit,
                        // IndexOfAny returns -1, Substring throws, and the catch reports the
                        // document and skips it.
                        cim = c.Substring(0, c.IndexOfAny("0123456789".ToCharArray()));
                    }
                    catch
                    {
                        MainWindow.Informacio("Hibás szállítási adatok", "A(z) " + item.SorszamTeljes + " sorszámú bizonylat szállítási adata hibás: " + c);
                        continue;
                    }
                    // What follows the street name is the house number. Dots and slashes are
                    // removed.
                    c = c.Substring(cim.Length).Replace(".", "").Replace("/", "");


                    if (HDval == true)
                    {
                        //Hound
                        houndSheet.Cells[houndRow, s++].Value = "depó";
                        houndSheet.Cells[houndRow, s++].Value = "egyedi cím";
                        houndSheet.Cells[houndRow, s++].Value = (item.Vevo.SzallitasicimIrszam != "" ? item.Vevo.SzallitasicimIrszam : item.Vevo.Irszam) ?? "";
                        houndSheet.Cells[houndRow, s++].Value = Adattar.getVarosFromIranyitoszamok(item.Vevo.SzallitasicimIrszam != "" ? item.Vevo.SzallitasicimIrszam : item.Vevo.Irszam) ?? "";
                        houndSheet.Cells[houndRow, s++].Value = cim.Truncate(100) ?? "";
                        houndSheet.Cells[houndRow, s++].Value = c.Truncate(10) ?? "";
                        houndSheet.Cells[houndRow, s++].Value = (item.Vevo.SzallitasicimIrszam != "" ? item.Vevo.SzallitasicimNev : item.Vevo.Partnernev).Truncate(35) ?? "";
                        houndSheet.Cells[houndRow, s++].Value = telszamFormazasa(item.Vevo.Mobil != "" ? item.Vevo.Mobil : item.Vevo.Telefon) ?? ""; //mobil + vezetekes
                        houndSheet.Cells[houndRow, s++].Value = (item.Vevo.Email).Truncate(64) ?? "";
                        houndSheet.Cells[houndRow, s++].Value = "";
                        houndSheet.Cells[houndRow, s++].Value = "1 munkanapos";
                        houndSheet.Cells[houndRow, s++].Value = (item.Tulajdonsagok[SzamlaTulajdonsag.Darabszam].Ertek.ToString()) ?? "";
                        houndSheet.Cells[houndRow, s++].Value = "";
                        houndSheet.Cells[houndRow, s++].Value = "";
                        houndSheet.Cells[houndRow, s++].Value = "";
                        // Property 2 is parsed as a decimal, divided by 1000 and rounded with
                        // Math.Round's default to-even rule, so "2500" gives 2 and "3500" gives 4.
                        // Text that does not parse throws here, outside the try, which ends the
                        // whole export.
                        houndSheet.Cells[houndRow, s++].Value = (int)Math.Round(decimal.Parse(item.Tulajdonsagok[2].Ertek) / 1000, 0);
                        houndSheet.Cells[houndRow, s++].Value = item.Tulajdonsagok[18].Ertek.ToString();
                        houndSheet.Cells[houndRow, s++].Value = item.Rendelesazonosito.ToString() + ";" + item.SorszamTeljes.Truncate(64);
                        houndSheet.Cells[houndRow, s++].Value = "";
                        houndSheet.Cells[houndRow, s++].Value = "";
                        houndSheet.Cells[houndRow, s++].Value = (utanvet ? item.TeljesOsszeg : 0).ToString() ?? "";
                        houndSheet.Cells[houndRow, s++].Value = "HUF";
                        // The declared value is never below 5000: a total of 3200 becomes 5000,
                        // while 12000 stays 12000.
                        houndSheet.Cells[houndRow, s++].Value = Math.Abs(Math.Max(item.TeljesOsszeg, 5000)).ToString() ?? "";
                        houndSheet.Cells[houndRow, s++].Value = "HUF";
                        houndSheet.Cells[houndRow, s++].Value = "";
                        // Property 4 must equal "True" exactly, with that casing, to switch on
                        // this group of columns; otherwise they stay empty.
                        houndSheet.Cells[houndRow, s++].Value = (item.Tulajdonsagok[4].Ertek == "True" ? "Igen" : "");
                        houndSheet.Cells[houndRow, s++].Value = (item.Tulajdonsagok[4].Ertek == "True" ? "1" : "");
                        houndSheet.Cells[houndRow, s++].Value = "";
                        houndSheet.Cells[houndRow, s++].Value = "";
                        houndSheet.Cells[houndRow, s++].Value = "";
                        houndSheet.Cells[houndRow, s++].Value = (item.Tulajdonsagok[4].Ertek == "True" ? "1" : "");
                        houndSheet.Cells[houndRow, s++].Value = "";
                        houndSheet.Cells[houndRow, s++].Value = "";
                        houndSheet.Cells[houndRow, s++].Value = "";
                        houndSheet.Cells[houndRow, s++].Value = "";
                        houndSheet.Cells[houndRow, s++].Value = (item.Tulajdonsagok[4].Ertek == "True" ? "0" : "");
                        houndSheet.Cells[houndRow, s++].Value = (item.Tulajdonsagok[4].Ertek == "True" ? "HUF" : "");
                        houndSheet.Cells[houndRow, s++].Value = (item.Tulajdonsagok[4].Ertek == "True" ? Math.Abs(Math.Max(item.TeljesOsszeg, 5000)).ToString() : "");
                        houndSheet.Cells[houndRow, s++].Value = (item.Tulajdonsagok[4].Ertek == "True" ? "HUF" : "");
                        houndRow++;
                    }
                    else
                    {
                        //PSP
                        psp_sheet.Cells[psp_row, s++].Value = "";
                        // This writes the property 16 value that routed the row to this sheet.
                        psp_sheet.Cells[psp_row, s++].Value = item.Tulajdonsagok[16].Ertek.ToString();
                        psp_sheet.Cells[psp_row, s++].Value = (item.Vevo.SzallitasicimIrszam != "" ? item.Vevo.SzallitasicimNev : item.Vevo.Partnernev).Truncate(35) ?? "";
                        psp_sheet.Cells[psp_row, s++].Value = telszamFormazasa(item.Vevo.Mobil != "" ? item.Vevo.Mobil : item.Vevo.Telefon) ?? ""; //mobil + vezetekes
                        psp_sheet.Cells[psp_row, s++].Value = (item.Vevo.Email).Truncate(64) ?? "";
                        psp_sheet.Cells[psp_row, s++].Value = "";
                        psp_sheet.Cells[psp_row, s++].Value = (item.Vevo.SzallitasicimIrszam != "" ? item.Vevo.SzallitasicimIrszam : item.Vevo.Irszam) ?? "";
                        psp_sheet.Cells[psp_row, s++].Value = Adattar.getVarosFromIranyitoszamok(item.Vevo.SzallitasicimIrszam != "" ? item.Vevo.SzallitasicimIrszam : item.Vevo.Irszam) ?? "";
                        psp_sheet.Cells[psp_row, s++].Value = cim.Truncate(100) ?? "";
                        psp_sheet.Cells[psp_row, s++].Value = c.Truncate(10) ?? "";
                        psp_sheet.Cells[psp_row, s++].Value = "S";
                        // The same order reference is written to two consecutive columns.
                        psp_sheet.Cells[psp_row, s++].Value = item.Rendelesazonosito.ToString() + ";" + item.SorszamTeljes.Truncate(64);
                        psp_sheet.Cells[psp_row, s++].Value = item.Rendelesazonosito.ToString() + ";" + item.SorszamTeljes.Truncate(64);
                        psp_sheet.Cells[psp_row, s++].Value = (utanvet ? item.TeljesOsszeg : 0).ToString() ?? "";
                        psp_sheet.Cells[psp_row, s++].Value = "HUF";
                        // Unlike the home delivery sheet, the declared value here is the plain
                        // total with no 5000 minimum.
                        psp_sheet.Cells[psp_row, s++].Value = item.TeljesOsszeg.ToString() ?? "";
                        psp_sheet.Cells[psp_row, s++].Value = "HUF";
                        psp_row++;
                    }
                }

                // SaveAs writes to the given path, and the whole file is written here in one step.
                excelPackage.SaveAs(new System.IO.FileInfo(fileName));
            }
            // The return value is always an empty string; problems are reported through message
            // boxes or exceptions instead.
            return "";
        }
    }
}
