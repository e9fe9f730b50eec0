using System;

namespace GenCode128
{
    /// <summary>
    /// The symbol values of Code 128 (code sets A and B): which code set a character belongs to,
    /// start, shift, code-set switch and stop values, and the bar/space pattern of every value.
    /// </summary>
    public static class Code128Code
    {
        public enum CodeSetAllowed
        {
            CodeA,
            CodeB,
            CodeABC
        }

        private const int cSHIFT = 98;
        private const int cCODEA = 101;
        private const int cCODEB = 100;
        private const int cSTARTA = 103;
        private const int cSTARTB = 104;
        private const int cSTOP = 106;

        /// <summary>
        /// Widths of bar, space, bar, ... in modules for each symbol value 0-106 (106 is the stop
        /// pattern, with its final bar).
        /// </summary>
        public static readonly int[][] Patterns = new int[][]
        {
            new[] {2, 1, 2, 2, 2, 2}, new[] {2, 2, 2, 1, 2, 2}, new[] {2, 2, 2, 2, 2, 1}, new[] {1, 2, 1, 2, 2, 3}, new[] {1, 2, 1, 3, 2, 2}, new[] {1, 3, 1, 2, 2, 2},
            new[] {1, 2, 2, 2, 1, 3}, new[] {1, 2, 2, 3, 1, 2}, new[] {1, 3, 2, 2, 1, 2}, new[] {2, 2, 1, 2, 1, 3}, new[] {2, 2, 1, 3, 1, 2}, new[] {2, 3, 1, 2, 1, 2},
            new[] {1, 1, 2, 2, 3, 2}, new[] {1, 2, 2, 1, 3, 2}, new[] {1, 2, 2, 2, 3, 1}, new[] {1, 1, 3, 2, 2, 2}, new[] {1, 2, 3, 1, 2, 2}, new[] {1, 2, 3, 2, 2, 1},
            new[] {2, 2, 3, 2, 1, 1}, new[] {2, 2, 1, 1, 3, 2}, new[] {2, 2, 1, 2, 3, 1}, new[] {2, 1, 3, 2, 1, 2}, new[] {2, 2, 3, 1, 1, 2}, new[] {3, 1, 2, 1, 3, 1},
            new[] {3, 1, 1, 2, 2, 2}, new[] {3, 2, 1, 1, 2, 2}, new[] {3, 2, 1, 2, 2, 1}, new[] {3, 1, 2, 2, 1, 2}, new[] {3, 2, 2, 1, 1, 2}, new[] {3, 2, 2, 2, 1, 1},
            new[] {2, 1, 2, 1, 2, 3}, new[] {2, 1, 2, 3, 2, 1}, new[] {2, 3, 2, 1, 2, 1}, new[] {1, 1, 1, 3, 2, 3}, new[] {1, 3, 1, 1, 2, 3}, new[] {1, 3, 1, 3, 2, 1},
            new[] {1, 1, 2, 3, 1, 3}, new[] {1, 3, 2, 1, 1, 3}, new[] {1, 3, 2, 3, 1, 1}, new[] {2, 1, 1, 3, 1, 3}, new[] {2, 3, 1, 1, 1, 3}, new[] {2, 3, 1, 3, 1, 1},
            new[] {1, 1, 2, 1, 3, 3}, new[] {1, 1, 2, 3, 3, 1}, new[] {1, 3, 2, 1, 3, 1}, new[] {1, 1, 3, 1, 2, 3}, new[] {1, 1, 3, 3, 2, 1}, new[] {1, 3, 3, 1, 2, 1},
            new[] {3, 1, 3, 1, 2, 1}, new[] {2, 1, 1, 3, 3, 1}, new[] {2, 3, 1, 1, 3, 1}, new[] {2, 1, 3, 1, 1, 3}, new[] {2, 1, 3, 3, 1, 1}, new[] {2, 1, 3, 1, 3, 1},
            new[] {3, 1, 1, 1, 2, 3}, new[] {3, 1, 1, 3, 2, 1}, new[] {3, 3, 1, 1, 2, 1}, new[] {3, 1, 2, 1, 1, 3}, new[] {3, 1, 2, 3, 1, 1}, new[] {3, 3, 2, 1, 1, 1},
            new[] {3, 1, 4, 1, 1, 1}, new[] {2, 2, 1, 4, 1, 1}, new[] {4, 3, 1, 1, 1, 1}, new[] {1, 1, 1, 2, 2, 4}, new[] {1, 1, 1, 4, 2, 2}, new[] {1, 2, 1, 1, 2, 4},
            new[] {1, 2, 1, 4, 2, 1}, new[] {1, 4, 1, 1, 2, 2}, new[] {1, 4, 1, 2, 2, 1}, new[] {1, 1, 2, 2, 1, 4}, new[] {1, 1, 2, 4, 1, 2}, new[] {1, 2, 2, 1, 1, 4},
            new[] {1, 2, 2, 4, 1, 1}, new[] {1, 4, 2, 1, 1, 2}, new[] {1, 4, 2, 2, 1, 1}, new[] {2, 4, 1, 2, 1, 1}, new[] {2, 2, 1, 1, 1, 4}, new[] {4, 1, 3, 1, 1, 1},
            new[] {2, 4, 1, 1, 1, 2}, new[] {1, 3, 4, 1, 1, 1}, new[] {1, 1, 1, 2, 4, 2}, new[] {1, 2, 1, 1, 4, 2}, new[] {1, 2, 1, 2, 4, 1}, new[] {1, 1, 4, 2, 1, 2},
            new[] {1, 2, 4, 1, 1, 2}, new[] {1, 2, 4, 2, 1, 1}, new[] {4, 1, 1, 2, 1, 2}, new[] {4, 2, 1, 1, 1, 2}, new[] {4, 2, 1, 2, 1, 1}, new[] {2, 1, 2, 1, 4, 1},
            new[] {2, 1, 4, 1, 2, 1}, new[] {4, 1, 2, 1, 2, 1}, new[] {1, 1, 1, 1, 4, 3}, new[] {1, 1, 1, 3, 4, 1}, new[] {1, 3, 1, 1, 4, 1}, new[] {1, 1, 4, 1, 1, 3},
            new[] {1, 1, 4, 3, 1, 1}, new[] {4, 1, 1, 1, 1, 3}, new[] {4, 1, 1, 3, 1, 1}, new[] {1, 1, 3, 1, 4, 1}, new[] {1, 1, 4, 1, 3, 1}, new[] {3, 1, 1, 1, 4, 1},
            new[] {4, 1, 1, 1, 3, 1}, new[] {2, 1, 1, 4, 1, 2}, new[] {2, 1, 1, 2, 1, 4}, new[] {2, 1, 1, 2, 3, 2}, new[] {2, 3, 3, 1, 1, 1, 2}
        };

        /// <summary>
        /// Control characters (below 32) exist only in code set A, lower-case letters and the
        /// characters after them (96 and above) only in code set B, the rest in both.
        /// </summary>
        public static CodeSetAllowed CodesetAllowedForChar(int CharAscii)
        {
            if (CharAscii >= 32 && CharAscii <= 95)
                return CodeSetAllowed.CodeABC;
            return CharAscii < 32 ? CodeSetAllowed.CodeA : CodeSetAllowed.CodeB;
        }

        public static bool CharCompatibleWithCodeset(int CharAscii, CodeSet currcs)
        {
            CodeSetAllowed csa = CodesetAllowedForChar(CharAscii);
            return csa == CodeSetAllowed.CodeABC
                || (csa == CodeSetAllowed.CodeA && currcs == CodeSet.CodeA)
                || (csa == CodeSetAllowed.CodeB && currcs == CodeSet.CodeB);
        }

        public static int StartCodeForCodeSet(CodeSet cs)
        {
            return cs == CodeSet.CodeA ? cSTARTA : cSTARTB;
        }

        public static int StopCode()
        {
            return cSTOP;
        }

        /// <summary>
        /// The values for one character in the current code set. A character that the set lacks
        /// is preceded by a SHIFT when the next character fits the current set (or there is none),
        /// otherwise by a switch to the other set, which then stays in force (CurrCodeSet changes).
        /// </summary>
        public static int[] CodesForChar(int CharAscii, int LookAheadAscii, ref CodeSet CurrCodeSet)
        {
            int[] result;
            int shifter = -1;

            if (!CharCompatibleWithCodeset(CharAscii, CurrCodeSet))
            {
                if (LookAheadAscii != -1 && !CharCompatibleWithCodeset(LookAheadAscii, CurrCodeSet))
                {
                    // switch code set for good
                    if (CurrCodeSet == CodeSet.CodeA)
                    {
                        shifter = cCODEB;
                        CurrCodeSet = CodeSet.CodeB;
                    }
                    else
                    {
                        shifter = cCODEA;
                        CurrCodeSet = CodeSet.CodeA;
                    }
                    result = new int[] { shifter, CodeValueForChar(CharAscii, CurrCodeSet) };
                }
                else
                {
                    // shift for this one character only
                    CodeSet other = CurrCodeSet == CodeSet.CodeA ? CodeSet.CodeB : CodeSet.CodeA;
                    result = new int[] { cSHIFT, CodeValueForChar(CharAscii, other) };
                }
            }
            else
            {
                result = new int[] { CodeValueForChar(CharAscii, CurrCodeSet) };
            }

            return result;
        }

        /// <summary>
        /// Code set A: 32-95 are values 0-63, control characters 0-31 are values 64-95.
        /// Code set B: 32-127 are values 0-95.
        /// </summary>
        public static int CodeValueForChar(int CharAscii, CodeSet cs)
        {
            if (cs == CodeSet.CodeA && CharAscii < 32)
                return CharAscii + 64;
            return CharAscii - 32;
        }
    }
}
