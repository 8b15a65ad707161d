/*
 * Compares code strings so that embedded numbers sort by magnitude. Each code is split at its
 * first run of ASCII digits into a header, the parsed number and a trailer. When both codes
 * contain digits, the numbers are rewritten zero-padded to four places before a ja-JP culture
 * comparison that ignores kana type, so "C2" sorts before "C10". When either code has no digits,
 * the raw strings are compared instead. SortOrder chooses the direction by swapping the operands.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.VisualBasic;

namespace FootingDesigner
{
    public class CodeSortComparer : IComparer<string>
    {
        #region Method
        /// <summary>
        /// Every comparison goes through this culture's CompareInfo. IgnoreKanaType makes hiragana
        /// and katakana forms of the same sound compare equal.
        /// </summary>
        private CultureInfo m_CompareInfo = new CultureInfo("ja-JP");
        private CompareOptions m_CompareOptions = CompareOptions.IgnoreKanaType;
        private SortOrder m_SortOrder = SortOrder.Ascending;

        public CodeSortComparer()
        {
        }

        public CodeSortComparer(SortOrder sortOrder)
        {
            m_SortOrder = sortOrder;
        }

        public SortOrder SortOrder
        {
            get { return m_SortOrder; }
            set { m_SortOrder = value; }
        }

        public int Compare(string code1, string code2)
        {
            string header1 = string.Empty;
            string trailer1 = string.Empty;
            int startDigit1 = -1;
            int number1 = -1;
            int endDigit1 = -1;
            // Scans for the first digit run: number1 records the index of its first digit and
            // endDigit1 the index of its last. The loop stops at the first non-digit after the
            // run, so later digits stay in the trailer. Example: "B12A3" gives header "B", value
            // 12 and trailer "A3". A null code throws here.
            for (int i = 0; i < code1.Length; i++)
            {
                if (code1[i] >= '0' && code1[i] <= '9')
                {
                    if (number1 == -1)
                    {
                        number1 = i;
                        endDigit1 = i;
                    }
                    else
                    {
                        endDigit1 = i;
                    }
                }
                else
                {
                    if ((number1 != -1) && (endDigit1 != -1)) break;
                }
            }
            // Both indexes are set together, so this is true exactly when a digit was found.
            if ((number1 != -1) && (endDigit1 != -1))
            {
                header1 = code1.Substring(0, number1);
                // A digit run too large for Int32 makes Convert.ToInt32 throw. Leading zeros are
                // dropped, so "C007" and "C7" both become "C0007" and compare equal.
                startDigit1 = Convert.ToInt32(code1.Substring(number1, endDigit1 - number1 + 1));
                if (code1.Length > endDigit1 + 1) trailer1 = code1.Substring(endDigit1 + 1);
            }

            string header2 = string.Empty;
            string trailer2 = string.Empty;
            int startDigit2 = -1;
            int number2 = -1;
            int endDigit2 = -1;
            for (int i = 0; i < code2.Length; i++)
            {
                if (code2[i] >= '0' && code2[i] <= '9')
                {
                    if (number2 == -1)
                    {
                        number2 = i;
                        endDigit2 = i;
                    }
                    else
                    {
                        endDigit2 = i;
                    }
                }
                else
                {
                    if ((number2 != -1) && (endDigit2 != -1)) break;
                }
            }
            if ((number2 != -1) && (endDigit2 != -1))
            {
                header2 = code2.Substring(0, number2);
                startDigit2 = Convert.ToInt32(code2.Substring(number2, endDigit2 - number2 + 1));
                if (code2.Length > endDigit2 + 1) trailer2 = code2.Substring(endDigit2 + 1);
            }

            if (startDigit1 != -1 && startDigit2 != -1)
            {
                // The "0000" format pads but never truncates, so it only aligns numbers below
                // 10000; 12345 stays five digits long.
                string s1 = header1 + startDigit1.ToString("0000") + trailer1;
                string s2 = header2 + startDigit2.ToString("0000") + trailer2;
                // Descending order swaps the operands, reversing the result.
                return m_SortOrder == SortOrder.Descending
                    ? m_CompareInfo.CompareInfo.Compare(s2, s1, m_CompareOptions)
                    : m_CompareInfo.CompareInfo.Compare(s1, s2, m_CompareOptions);
            }
            else
            {
                // Used when either code lacks digits, so a code with a number and one without are
                // compared as plain text.
                return m_SortOrder == SortOrder.Descending
                    ? m_CompareInfo.CompareInfo.Compare(code2, code1, m_CompareOptions)
                    : m_CompareInfo.CompareInfo.Compare(code1, code2, m_CompareOptions);
            }
        }
        #endregion
    }
}
