/*
 * Turns a text string into Code 128 symbol values. The output is a start code chosen from the
 * first two characters, then the codes Code128Code gives for each byte, then a modulo-103 checksum
 * and the stop code. The constructor does the conversion once, and Codes returns that array.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace GenCode128
{
    public class Code128Content
    {
        private int[] mCodeList;

        public Code128Content(string AsciiData)
        {
            mCodeList = StringToCode128(AsciiData);
        }

        public int[] Codes
        {
            get { return mCodeList; }
        }

        /// <summary>
        /// Strings of zero or one character get a space appended, so the start-set vote always sees
        /// two bytes. A null string throws at the Length check. ASCII encoding turns non-ASCII
        /// characters into '?'.
        /// </summary>
        private int[] StringToCode128(string AsciiData)
        {
            //fix for empty string in values
            if (AsciiData.Length <= 1)
            {
                AsciiData = AsciiData + " ";
            }
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(AsciiData);
            //first code
            Code128Code.CodeSetAllowed startCodesA = bytes.Length > 0 ? Code128Code.CodesetAllowedForChar(bytes[0]) : Code128Code.CodeSetAllowed.CodeABC;
            //second code: to decide which start code to choose
            Code128Code.CodeSetAllowed startCodesB = bytes.Length > 1 ? Code128Code.CodesetAllowedForChar(bytes[1]) : Code128Code.CodeSetAllowed.CodeABC;
            CodeSet startSet = GetBestStartSet(startCodesA, startCodesB);

            ArrayList al = new ArrayList(bytes.Length + 3);
            al.Add(Code128Code.StartCodeForCodeSet(startSet));

            for (int i = 0; i < bytes.Length; i++)
            {
                int dataByte = bytes[i];
                int nextDataByte = i + 1 < bytes.Length ? bytes[i + 1] : -1;
                // startSet is passed by ref, so each call sees the code set left by the previous
                // character. nextDataByte is -1 for the last byte.
                al.AddRange(Code128Code.CodesForChar(dataByte, nextDataByte, ref startSet));
            }

            // The start code is weighted 1 and each later code by its position; the checksum and
            // stop code are not in the list yet. For [104, 33, 34]: 104 + 33 + 68 = 205, and 205 %
            // 103 = 102.
            int checksum = (int)al[0];
            for (int i = 1; i < al.Count; i++)
            {
                checksum += i * ((int)al[i]);
            }
            checksum = checksum % 103;
            al.Add(checksum);
            //checksum end

            al.Add(Code128Code.StopCode());
            return al.ToArray(typeof(int)) as int[];
        }
        /// <summary>
        /// Each character needing set A scores +1 and each needing set B scores -1. Only a positive
        /// total picks A, so one A with one B, or two characters allowed in any set, starts in B.
        /// </summary>
        private CodeSet GetBestStartSet(Code128Code.CodeSetAllowed csa1, Code128Code.CodeSetAllowed csa2)
        {
            //voting system - woula also work for multiple strings
            int scoreA = 0;
            //score
            scoreA += (csa1 == Code128Code.CodeSetAllowed.CodeA) ? 1 : 0;
            scoreA += (csa1 == Code128Code.CodeSetAllowed.CodeB) ? -1 : 0;
            scoreA += (csa2 == Code128Code.CodeSetAllowed.CodeA) ? 1 : 0;
            scoreA += (csa2 == Code128Code.CodeSetAllowed.CodeB) ? -1 : 0;

            if (scoreA > 0)
                return CodeSet.CodeA;

            return CodeSet.CodeB;
        }
    }
}
