/*
 * Draws Code 128 barcodes onto a print page through two barcode libraries, and builds and parses
 * the 13-digit document codes that combine a document type and a serial number. A code is "0", a
 * two-digit type code, the serial padded to nine digits and a weighted check digit.
 * GetSzamlatipusFromVonalkod and GetSorszamFromVonalkod read that layout back after a shared
 * length check. A separate group of private helpers turns a 13-digit EAN string into a run-length
 * string of alternating white and black bar widths, then paints it with rectangles and digit text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

using Font = System.Drawing.Font;

using Zen.Barcode;
using System.Text.RegularExpressions;

namespace BelsaVia.Nyomtatas
{
    class Barcode
    {
        /// <summary>
        /// Short serials get a narrower image. With five or fewer characters plusz is -100, so the
        /// barcode moves 100 units right and shrinks to 80 wide (180 - 100). Longer serials stay at
        /// 180 wide at the given x, and the height is 20 either way.
        /// </summary>
        public static void PrintBarcode(string sorszam, Szamlatipus tipus, int xpos, int ypos, PrintPageEventArgs ev)
        {
            int plusz = 0;
            if (sorszam.Length <= 5)
            {
                plusz = -100;
            }
            PrintBarcode(sorszam, tipus, xpos - plusz, ypos, ev, 180 + plusz, 20);
        }

        public static void PrintBarcode(string data, Szamlatipus tipus, int xpos, int ypos, PrintPageEventArgs ev, int width = 0, int height = 0)
        {
            // A width or height of zero or less falls back to 150 or 30. DrawImage then stretches
            // the rendered image to fill this rectangle, whatever size it was rendered at.
            Rectangle rect = new Rectangle(xpos, ypos, width > 0 ? width : 150, height > 0 ? height : 30);
            BarcodeDraw zen = BarcodeDrawFactory.GetSymbology(BarcodeSymbology.Code128);
            Image kep = zen.Draw(data, 2, 1);
            ev.Graphics.DrawImage(kep, rect);
        }

        /// <summary>
        /// Renders the serial's decimal text with the GenCode128 library and stretches it into a
        /// fixed 180 by 20 box.
        /// </summary>
        public static void PrintBarcode(int sorszam, Szamlatipus tipus, int xpos, int ypos, PrintPageEventArgs ev)
        {
            Image kep = GenCode128.Code128Rendering.MakeBarcodeImage(sorszam.ToString(), 2, false, 0, 0);
            ev.Graphics.DrawImage(kep, new Rectangle(xpos, ypos, 180, 20));
        }

        /// <summary>
        /// Paints a bar string from BarcodeEncodeEan. Characters alternate white then black,
        /// starting with white, and each digit is a width in modules of adjBarcodeSize (2) units. A
        /// letter in a black position stands for its 1-based alphabet index and marks a taller
        /// guard bar, 35 instead of 25. For example "9a1a" skips 18, draws a tall bar, skips 2,
        /// then draws another tall bar. sorszam needs at least 13 characters for the text.
        /// </summary>
        private static void BarcodeOutimage(string bars, int xpos, int ypos, PrintPageEventArgs ev, string sorszam)
        {
            int adjBarcodeSize = 2;
            int txtposx = xpos + 25;
            int txtposy = ypos + 25;
            bool barpart = true;
            for (int i = 0; i < bars.Length; i++)
            {
                string bar = bars[i].ToString().ToLower();
                char karakter = bars[i].ToString().ToLower()[0];
                if (barpart)
                {
                    // fehér
                    xpos += Convert.ToInt32(bar) * adjBarcodeSize;
                    barpart = false;
                }
                else 
                {
                    // fekete
                    int magassag = 25;

                    Regex rxBetuMeglevoje = new Regex("[a-z]");
                    Match eredmeny = rxBetuMeglevoje.Match(bar);
                    if (eredmeny.Success)
                    {
                        int asciiDecimalisErtek = Convert.ToInt32(karakter);
                        int asciiDecimalisErtekSzam = Convert.ToInt32('a');
                        // 'a' becomes 1, 'b' 2 and so on, so the letter gives a width while
                        // flagging the bar as a guard.
                        int helyiertek = asciiDecimalisErtek - asciiDecimalisErtekSzam + 1;
                        bar = helyiertek.ToString();
                        magassag = 35;
                    }
                    else
                    {
                        magassag = 25;
                    }

                    // One unit less than the run width is filled, which leaves a one-unit gap
                    // before the next run.
                    ev.Graphics.FillRectangle(Brushes.Black, xpos, ypos, Convert.ToInt32(bar) * adjBarcodeSize - 1, magassag);

                    xpos += Convert.ToInt32(bar) * adjBarcodeSize;
                    barpart = true;
                }
            }

            Font drawFont = new Font("arial", 4 * adjBarcodeSize);
            // The first digit sits left of the bars, 16 units before the other digits and 3 units
            // higher.
            ev.Graphics.DrawString(sorszam[0].ToString(), drawFont, Brushes.Black, txtposx - adjBarcodeSize * 8, txtposy - 3);
            // The other 12 digits are spaced 14 units apart, with 9 extra units after the sixth to
            // clear the centre guard.
            for (int i = 0; i < 12; i++)
            {
                ev.Graphics.DrawString(sorszam[i + 1].ToString(), drawFont, Brushes.Black, txtposx, txtposy);
                txtposx += adjBarcodeSize * 7;
                if (i == 5)
                {
                    txtposx += adjBarcodeSize * 2 + 5;
                }
            }
        }

        /// <summary>
        /// codes holds the four run widths of each digit. parities holds, per leading digit, which
        /// of the six left-hand digits use the reversed pattern. guards holds the start, centre and
        /// end guards. The start guard ends on a black run, so left-hand codes are read white
        /// first. The centre guard ends on white, so right-hand codes are read black first, which
        /// inverts them without a second table.
        /// </summary>
        private static string BarcodeEncodeEan(string ean)
        {
            List<string> codes = new List<string>();
            codes.Add("3211");
            codes.Add("2221");
            codes.Add("2122");
            codes.Add("1411");
            codes.Add("1132");
            codes.Add("1231");
            codes.Add("1114");
            codes.Add("1312");
            codes.Add("1213");
            codes.Add("3112");

            List<string> parities = new List<string>();
            parities.Add("000000");
            parities.Add("001011");
            parities.Add("001101");
            parities.Add("001110");
            parities.Add("010011");
            parities.Add("011001");
            parities.Add("011100");
            parities.Add("010101");
            parities.Add("010110");
            parities.Add("011010");

            List<string> guards = new List<string>();
            guards.Add("9a1a");
            guards.Add("1a1a1");
            guards.Add("a1a");

            if (ean.Length != 13)
            {
                throw new Exception("A kódolandó számsorozat nem 13 hosszú!");
            }

            // From here ean is one character longer than the input, with the computed check value
            // at the end.
            double hashedResult = BarcodeGenEanSum(ean);
            ean += hashedResult.ToString();

            string results = guards[0];
            // Positions 1 to 12 become bars, while position 0 only selects the parity row. A
            // leading 1 selects "001011", so the third, fifth and sixth digits are reversed:
            // "3211" for 0 becomes "1123".
            for (int i = 1; i < 13; i++)
            {
                int countryIndex = Convert.ToInt32(ean[0].ToString());
                string numberToGenerate = ean[i].ToString();
                int numberToGenerateIndex = Convert.ToInt32(numberToGenerate);
                string code = codes[numberToGenerateIndex];

                if (i < 7 && parities[countryIndex][i - 1] == '1')
                {
                    results += Strrev(code);
                }
                else
                {
                    results += code;
                }

                if (i == 6)
                {
                    results += guards[1];
                }
            }

            results += guards[2];

            return results;
        }

        private static string Strrev(string str)
        {
            string result = "";
            for (int i = 0; i < str.Length; i++)
            {
                result += str[str.Length - 1 - i];
            }

            return result;
        }

        /// <summary>
        /// Walks backwards from the last position. The last position, the third from last and every
        /// other one from there are weighted 3, and the rest are weighted 1. The outer % 10 turns a
        /// remainder of 0 into 0 rather than 10.
        /// </summary>
        private static double BarcodeGenEanSum(string ean)
        {
            bool odd = true;
            int evenNumbers = 0;
            int oddNumbers = 0;
            for (int i = ean.Length - 1; i >= 0; i--)
            {
                if (odd)
                {
                    evenNumbers += ean[i];
                }
                else
                {
                    oddNumbers += ean[i];
                }
                odd = !odd;
            }
            double result = 3 * evenNumbers + oddNumbers;
            return (10 - result % 10) % 10;
        }

        /// <summary>
        /// Builds a 13-character code. For szamla with serial 1234 the base is "001000001234", its
        /// check digit is 7, and the result is "0010000012347". PadLeft never truncates, so a
        /// serial of ten digits makes the string longer than 12 and CalculateCheckDigit throws.
        /// </summary>
        private static string GenerateVonalkodSzam(int sorszam, Szamlatipus tipus)
        {
            string vonalkod = "0";
            switch (tipus)
            {
                case Szamlatipus.bizomanyikihelyezes:
                    vonalkod += "35";
                    break;
                case Szamlatipus.foglalas:
                    vonalkod += "60";
                    break;
                case Szamlatipus.gyujtoszamla:
                    vonalkod += "25";
                    break;
                case Szamlatipus.nullTipus:
                    vonalkod += "99";
                    break;
                case Szamlatipus.proforma:
                    vonalkod += "20";
                    break;
                case Szamlatipus.szallitolevel:
                    vonalkod += "50";
                    break;
                case Szamlatipus.szamla:
                    vonalkod += "01";
                    break;
                case Szamlatipus.termekminta:
                    vonalkod += "02";
                    break;
                case Szamlatipus.visszaru:
                    vonalkod += "15";
                    break;
                case Szamlatipus.selejtezes:
                    vonalkod += "65";
                    break;
                default:
                    vonalkod += "00";
                    break;
            }

            string sorszamSzovegkent = sorszam.ToString().PadLeft(9, '0');
            vonalkod += sorszamSzovegkent;
            vonalkod += CalculateCheckDigit(vonalkod);
            return vonalkod;
        }

        /// <summary>
        /// Reads the type from characters 1 and 2, mirroring the codes written by
        /// GenerateVonalkodSzam.
        /// </summary>
        public static Szamlatipus GetSzamlatipusFromVonalkod(string vonalkod)
        {
            MegfeleloeAVonalkodEllenorzese(vonalkod);
            switch (vonalkod.Substring(1, 2))
            {
                case "01":
                    return Szamlatipus.szamla;
                case "02":
                    return Szamlatipus.termekminta;
                case "15":
                    return Szamlatipus.visszaru;
                case "65":
                    return Szamlatipus.selejtezes;
                case "20":
                    return Szamlatipus.proforma;
                case "25":
                    return Szamlatipus.gyujtoszamla;
                case "35":
                    return Szamlatipus.bizomanyikihelyezes;
                case "50":
                    return Szamlatipus.szallitolevel;
                case "60":
                    return Szamlatipus.foglalas;
                case "99":
                    return Szamlatipus.nullTipus;
                // Unknown codes, including the "00" written for unlisted types, come back as
                // bizomanyikihelyezes instead of throwing.
                default:
                    return Szamlatipus.bizomanyikihelyezes;
            }
        }

        /// <summary>
        /// Takes the nine serial digits between the type code and the check digit. Leading zeros
        /// drop out in the conversion, so "0010000012347" yields 1234.
        /// </summary>
        public static int GetSorszamFromVonalkod(string vonalkod)
        {
            MegfeleloeAVonalkodEllenorzese(vonalkod);
            return Convert.ToInt32(vonalkod.Substring(3, 9));
        }

        /// <summary>
        /// Both parsers call this first, so a wrong length throws here before Substring reads
        /// positions that may not exist.
        /// </summary>
        private static void MegfeleloeAVonalkodEllenorzese(string vonalkod)
        {
            if (vonalkod.Length != 13)
            {
                throw new Exception("A vonalkód nem megfelelő hosszú!");
            }
        }

        /// <summary>
        /// Weights the 12 digits from the left: even indexes count once, odd indexes three times.
        /// helyiErtek is the sum modulo 10, and the result is 10 minus it, or 0 when it is 0. For
        /// "001000001234" the sum is 5 + 3 × 6 = 23, so the remainder is 3 and the digit is 7.
        /// </summary>
        private static string CalculateCheckDigit(string sorszam)
        {
            if (sorszam.Length != 12)
            {
                throw new Exception("A sorszámnak már 12 hosszúnak kell lennie!");
            }

            int sum = 0;
            for (int i = sorszam.Length - 1; i >= 0; i--)
            {
                if (i % 2 == 0)
                {
                    sum += Convert.ToInt32(sorszam.Substring(i, 1));
                }
                else
                {
                    sum += 3 * Convert.ToInt32(sorszam.Substring(i, 1));
                }
            }

            int helyiErtek = sum - (Convert.ToInt32(sum / (10))) * 10;
            if (helyiErtek == 0)
            {
                return "0";
            }
            else
            {
                return Convert.ToString(10 - helyiErtek);
            }
        }
    }
}
