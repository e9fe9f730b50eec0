/*
 * Renders barcodes onto a print page and converts between a document type plus serial number and a
 * 13-digit code string. The public drawing overloads pass text to Code128Rendering and scale the
 * returned image into a rectangle on PrintPageEventArgs.Graphics. A private overload draws bars
 * itself from a string of width digits and prints a 13-character caption under them. A private
 * encoder turns 13 digits into a 95-character bit string of 7-bit digit patterns between start,
 * middle and end markers. The ID builder writes "0", a two-digit type code, a nine-digit
 * zero-padded serial and a check digit, and eys and eyt read the type and serial back from such a
 * string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using BelsaVia;
using GenCode128;

namespace ElveRo
{
    class Aspect
    {
        /// <summary>
        /// Chooses the barcode box from the text length, then delegates to EditForm with an
        /// explicit width and height, so the image is always stretched to that box at 20 units
        /// high.
        /// </summary>
        public static void ChangeDatabase(string previousAddress, Szamlatipus variablePosition, int valuesCache, int parentValues, PrintPageEventArgs activeId)
        {
            int offset = 0;
            // Texts of five characters or fewer get offset -100. For "12345" at x 50 the barcode
            // is drawn at x 150 with width 80, while longer texts start at x 50 with width 180.
            if (previousAddress.Length <= 5)
                offset = -100;
            EditForm(previousAddress, variablePosition, valuesCache - offset, parentValues, activeId, 180 + offset, 20);
        }

        public static void EditForm(string previousAddress, Szamlatipus variablePosition, int valuesCache, int parentValues, PrintPageEventArgs activeId, int nameHandle = 0, int activeData = 0)
        {
            // The second argument 1 and the width and height are passed straight to
            // Code128Rendering.MakeBarcodeImage, and the result is drawn at (valuesCache,
            // parentValues).
            Image image = Code128Rendering.MakeBarcodeImage(previousAddress, 1, false, nameHandle, activeData);
            // Bicubic interpolation smooths the image when it is stretched into a box of a
            // different size.
            activeId.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            // A width or height of 0, the default, keeps the image's own size on that axis; any
            // positive value stretches it to exactly that many units.
            activeId.Graphics.DrawImage(image, new Rectangle(valuesCache, parentValues, nameHandle > 0 ? nameHandle : image.Width, activeData > 0 ? activeData : image.Height));
        }

        public static void ChangeDatabase(int previousAddress, Szamlatipus variablePosition, int valuesCache, int parentValues, PrintPageEventArgs activeId)
        {
            // Renders the number's decimal text with second argument 2 and size 0, then always
            // squeezes the image into a 180 by 20 box at the given point.
            Image image = Code128Rendering.MakeBarcodeImage(previousAddress.ToString(), 2, false, 0, 0);
            activeId.Graphics.DrawImage(image, new Rectangle(valuesCache, parentValues, 180, 20));
        }

        /// <summary>
        /// Draws bars from a string whose characters alternate between gap and bar widths, starting
        /// with a gap, each unit scaled by nameHandle (2 px). Digits give their own value; at bar
        /// positions a letter stands for its alphabet position and raises the bar from 25 to 35 px.
        /// For "2a1" at x 0, the gap adds 4, 'a' draws a 1-unit bar 35 px high and adds 2, and the
        /// last gap adds 2. A letter in a gap position makes Convert.ToInt32 throw. Afterwards
        /// activeId, which needs at least 13 characters, is written below the bars.
        /// </summary>
        private static void ChangeDatabase(string previousAddress, int variablePosition, int valuesCache, PrintPageEventArgs parentValues, string activeId)
        {
            int nameHandle = 2;
            // The caption's x is fixed from the starting x before the loop moves variablePosition,
            // and textY is 25 below the top of the bars.
            int activeData = variablePosition + 25;
            int textY = valuesCache + 25;
            bool isSpace = true;
            int barHeight;
            int index = 0;
            while (index < previousAddress.Length)
            {
                string f = previousAddress[index].ToString().ToLower();
                char nextUrl = previousAddress[index].ToString().ToLower()[0];
                if (isSpace)
                {
                    variablePosition = variablePosition + Convert.ToInt32(f) * nameHandle;
                    isSpace = false;
                }
                else
                {
                    Regex letterRegex = new Regex(@"[a-z]+");
                    Match letterMatch = letterRegex.Match(f);
                    if (letterMatch.Success)
                    {
                        int charCode = Convert.ToInt32(nextUrl);
                        int baseCode = Convert.ToInt32('a');
                        // A letter becomes its position in the alphabet, 'a' to "1" and 'c' to
                        // "3", so the shared width code below handles letters and digits alike.
                        f = (charCode - baseCode + 1).ToString();
                        barHeight = 35;
                    }
                    else
                        barHeight = 25;
                    // The bar is drawn one pixel narrower than its width, while x still advances
                    // by the full width.
                    parentValues.Graphics.FillRectangle(Brushes.Black, variablePosition, valuesCache, Convert.ToInt32(f) * nameHandle - 1, barHeight);
                    variablePosition = variablePosition + Convert.ToInt32(f) * nameHandle;
                    isSpace = true;
                }
                index++;
            }
            Font font = new Font("OCR A Std", 4 * nameHandle);
            // The first caption character sits 16 px left of the others and 3 px higher.
            parentValues.Graphics.DrawString(activeId[0].ToString(), font, Brushes.Black, activeData - nameHandle * 8, textY - 3);
            // The next 12 characters step 14 px apart, and after the sixth an extra 9 px (2*2+5)
            // opens a gap in the middle.
            for (int digit = 0; digit < 12; digit++)
            {
                parentValues.Graphics.DrawString(activeId[digit + 1].ToString(), font, Brushes.Black, activeData, textY);
                activeData = activeData + nameHandle * 7;
                if (digit == 5)
                    activeData = activeData + nameHandle * 2 + 5;
            }
        }

        /// <summary>
        /// Encodes a 13-digit string as a string of '0' and '1': "101", six 7-bit patterns,
        /// "01010", six more patterns, then "101", 95 characters in all. The first digit gets no
        /// pattern of its own; it picks the _prefix row that decides which of the left six patterns
        /// are reversed. Any character that is not a digit makes Convert.ToInt32 throw.
        /// </summary>
        private static string ChangeDatabase(string previousAddress)
        {
            List<string> _codes = new List<string>();
            _codes.Add(@"0001101");
            _codes.Add(@"0011001");
            _codes.Add(@"0010011");
            _codes.Add(@"0111101");
            _codes.Add(@"0100011");
            _codes.Add(@"0110001");
            _codes.Add(@"0101111");
            _codes.Add(@"0111011");
            _codes.Add(@"0110111");
            _codes.Add(@"0001011");

            List<string> _prefix = new List<string>();
            _prefix.Add(@"000000");
            _prefix.Add(@"001011");
            _prefix.Add(@"001101");
            _prefix.Add(@"001110");
            _prefix.Add(@"010011");
            _prefix.Add(@"011001");
            _prefix.Add(@"011100");
            _prefix.Add(@"010101");
            _prefix.Add(@"010110");
            _prefix.Add(@"011010");

            List<string> _boundary = new List<string>();
            _boundary.Add(@"101");
            _boundary.Add(@"01010");
            _boundary.Add(@"101");

            if (previousAddress.Length != 13)
                throw new System.Exception(@"A streamer hossza 13 karakter!");

            double code = CalculateCheckDigit(previousAddress);
            previousAddress += code.ToString();
            string ret = _boundary[0];

            for (int i = 1; i < 13; i++)
            {
                int prefix = Convert.ToInt32(previousAddress[0].ToString());
                string val = previousAddress[i].ToString();
                int nr = Convert.ToInt32(val);
                string pattern = _codes[nr];

                if (i < 7)
                {
                    // For the left half, character i-1 of the _prefix row chosen by the first
                    // digit is '1' when that position takes the reversed pattern.
                    if (_prefix[prefix][i - 1] == '1')
                    {
                        //reverse bit sequence
                        ret += EditForm(pattern);
                    }
                    else
                        ret += pattern;
                }
                else
                {
                    // Right-half digits always use the pattern as stored.
                    ret += pattern;
                }
                //boundary middle
                if (i == 6)
                    ret += _boundary[1];
            }

            //boundary right
            ret += _boundary[2];

            return ret;
        }

        /// <summary>
        /// Returns the characters in reverse order, so "abc" becomes "cba"; an empty string returns
        /// empty.
        /// </summary>
        private static string EditForm(string previousAddress)
        {
            string ret = "";
            for (int i = 0; i < previousAddress.Length; i++)
            {
                ret += previousAddress[previousAddress.Length - 1 - i];
            }
            return ret;
        }

        /// <summary>
        /// Walks from the right end, sending the last, third-last and every second character before
        /// them to oddSum with weight 3, and the others to evenSum with weight 1.
        /// </summary>
        private static double CalculateCheckDigit(string previousAddress)
        {
            bool flag = true;
            int oddSum = 0, evenSum = 0;

            for (int i = previousAddress.Length - 1; i >= 0; i--)
            {
                if (flag)
                    oddSum += previousAddress[i];
                else
                    evenSum += previousAddress[i];
                flag = !flag;
            }

            // The outer % 10 turns a remainder of 0 into 0 instead of 10: a weighted sum of 97
            // gives (10-7)%10 = 3, and a sum of 90 gives 0.
            return (10 - (3 * oddSum + evenSum) % 10) % 10;
        }

        /// <summary>
        /// Builds a 13-character ID from "0", a two-digit type code, the serial zero-padded to nine
        /// digits and a check digit from QuoteNode. Serial 5 with szamla gives "010000000005" plus
        /// check digit "2", that is "0100000000052". Types not listed in the switch get "16".
        /// </summary>
        private static string ChangeDatabase(int previousAddress, Szamlatipus variablePosition)
        {
            string s = @"0";
            switch (variablePosition)
            {
                case Szamlatipus.bizomanyikihelyezes:
                    s += @"20";
                    break;
                case Szamlatipus.foglalas:
                    s += @"03";
                    break;
                case Szamlatipus.gyujtoszamla:
                    s += @"11";
                    break;
                case Szamlatipus.nullTipus:
                    s += @"01";
                    break;
                case Szamlatipus.proforma:
                    s += @"04";
                    break;
                case Szamlatipus.szallitolevel:
                    s += @"15";
                    break;
                case Szamlatipus.szamla:
                    s += @"10";
                    break;
                case Szamlatipus.termekminta:
                    s += @"14";
                    break;
                case Szamlatipus.visszaru:
                    s += @"12";
                    break;
                case Szamlatipus.selejtezes:
                    s += @"18";
                    break;
                default:
                    s += @"16";
                    break;
            }

            // PadLeft does not shorten a serial longer than nine digits, and the longer string
            // then makes QuoteNode throw.
            string sorszamNemazonosito = previousAddress.ToString().PadLeft(9, '0');

            s += sorszamNemazonosito;
            s += QuoteNode(s);

            return s;
        }

        /// <summary>
        /// Reads the type back from characters 1 and 2 of a 13-character ID, reversing the
        /// builder's codes, so "10" in "0100000000052" gives szamla.
        /// </summary>
        public static Szamlatipus eys(string previousAddress)
        {
            ValidateLength(previousAddress);
            string typeCode = previousAddress.Substring(1, 2);

            switch (typeCode)
            {
                case @"10":
                    return Szamlatipus.szamla;
                case @"14":
                    return Szamlatipus.termekminta;
                case @"12":
                    return Szamlatipus.visszaru;
                case @"18":
                    return Szamlatipus.selejtezes;
                case @"04":
                    return Szamlatipus.proforma;
                case @"11":
                    return Szamlatipus.gyujtoszamla;
                case @"20":
                    return Szamlatipus.bizomanyikihelyezes;
                case @"15":
                    return Szamlatipus.szallitolevel;
                case @"03":
                    return Szamlatipus.foglalas;
                case @"01":
                    return Szamlatipus.nullTipus;
                // Any unknown code, including the "16" the builder writes for unlisted types,
                // yields bizomanyikihelyezes.
                default:
                    return Szamlatipus.bizomanyikihelyezes;
            }
        }

        /// <summary>
        /// Returns the nine-digit serial that starts at index 3, so "0100000000052" gives
        /// "000000005", that is 5; the check digit is not compared.
        /// </summary>
        public static int eyt(string previousAddress)
        {
            ValidateLength(previousAddress);
            return Convert.ToInt32(previousAddress.Substring(3, 9));
        }
        
        /// <summary>
        /// Both readers throw unless the input is exactly 13 characters.
        /// </summary>
        private static void ValidateLength(string previousAddress)
        {
            if (previousAddress.Length != 13)
                throw new System.Exception(@"A streamer hossza 13 karakter!");
        }
        
        /// <summary>
        /// Computes the check digit of a 12-digit string, counting digits at odd indexes three
        /// times and those at even indexes once. For "010000000005", index 1 gives 3 and index 11
        /// gives 15, a sum of 18 with remainder 8, so the result is "2".
        /// </summary>
        private static string QuoteNode(string previousAddress)
        {
            if (previousAddress.Length != 12)
                throw new System.Exception(@"A streamer hossza 12 karakter!");

            Int32 field = 0;
            for (int i = previousAddress.Length - 1; i >= 0; i--)
            {
                if (i % 2 == 0)
                    field += Convert.ToInt32(previousAddress.Substring(i, 1));
                else
                    field += 3 * Convert.ToInt32(previousAddress.Substring(i, 1));
            }
            // temp is field modulo 10, worked out with integer division; a remainder of 0 returns
            // "0" rather than "10".
            int temp = (field - (Convert.ToInt32(field / 10) * 10));
            if (temp == 0)
                return @"0";
            return Convert.ToString(10 - temp);
        }
    }
}
