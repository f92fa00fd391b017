/*
 * Formats doubles as scientific notation text such as "1.23E+03". It divides or multiplies the
 * magnitude by 10 until it lies in [1,10), counting each step in the exponent. The mantissa digits
 * are copied from that value's ToString text and truncated, not rounded, to three or four
 * significant digits. KXJSF pads short mantissas with zeros and KXJSFWithoutZ does not; both share
 * the same exponent formatting.
 */
using System;

namespace DalbeTec.WinformChar
{
    /// <summary>
    /// 科学计数法
    /// </summary>
    public abstract class ScienceCount
    {
        /// <summary>
        /// 科学记数法
        /// </summary>
        public static string KXJSF(double num, int validNum)
        {
            // Infinities skip the loop and come back in their plain ToString form.
            if (double.IsInfinity(num)) return num.ToString();
            double numA = Math.Abs(num);
            int numB = 0;

            // Zero skips the loop and leaves exponent 0, so KXJSF(0, 3) gives "0.00E+00".
            while (numA >= 10 || (numA < 1 && numA != 0))
            {
                if (numA >= 10)
                {
                    numA = numA / 10;
                    numB++;
                }
                else
                {
                    numA = numA * 10;
                    numB--;
                }
            }

            // A validNum of 3 selects three digits; any other value selects four. For example
            // -1234.5 with 3 becomes mantissa 1.2345 and exponent 3, giving "-1.23E+03".
            if (validNum == 3)
            {
                return ((num >= 0 ? "" : "-") + ReturnBef3(numA, true) + "E" + ReturnAft(numB));
            }
            else
            {
                return ((num >= 0 ? "" : "-") + ReturnBef4(numA, true) + "E" + ReturnAft(numB));
            }
        }

        /// <summary>
        /// Same scaling as KXJSF; it differs only in passing false so short mantissas are not
        /// padded, for example 2.5 gives "2.5E+00" instead of "2.50E+00".
        /// </summary>
        public static string KXJSFWithoutZ(double num, int validNum) {
            if (double.IsInfinity(num)) return num.ToString();
            double numA = Math.Abs(num);
            int numB = 0;

            while (numA >= 10 || (numA < 1 && numA != 0)) {
                if (numA >= 10) {
                    numA = numA / 10;
                    numB++;
                }
                else {
                    numA = numA * 10;
                    numB--;
                }
            }

            if (validNum == 3) {
                return ((num >= 0 ? "" : "-") + ReturnBef3(numA, false) + "E" + ReturnAft(numB));
            }
            else {
                return ((num >= 0 ? "" : "-") + ReturnBef4(numA, false) + "E" + ReturnAft(numB));
            }
        }

        /// <summary>
        /// 科学记数法-返回Before-3位有效数
        /// </summary>
        private static string ReturnBef3(double bef, bool addZero)
        {
            if (bef.ToString() != null)
            {
                // The characters are indexed by position: position 0 is the leading digit,
                // position 1 the decimal mark, and the following positions are fraction digits.
                char[] origin = bef.ToString().ToCharArray();
                int length = origin.Length;
                switch (length)
                {
                    // A whole mantissa such as "5" becomes "5.00", or "5.0" without padding.
                    case 1:
                    case 2:
                        if (addZero)
                        {
                            return (origin[0] + "." + "00");
                        }
                        else
                        {
                            return (origin[0] + "." + "0");
                        }
                    case 3:
                        if (addZero)
                        {
                            return (origin[0] + "." + origin[2] + "0");
                        }
                        else
                        {
                            return (origin[0] + "." + origin[2]);
                        }
                    // Longer text is cut after two fraction digits whatever addZero says; "1.2345"
                    // gives "1.23".
                    default:
                        return (origin[0] + "." + origin[2] + origin[3]);
                }
            }
            return ("000");
        }

        /// <summary>
        /// 科学记数法-返回Before-4位有效数 
        /// </summary>
        private static string ReturnBef4(double bef, bool addZero)
        {
            if (bef.ToString() != null)
            {
                char[] origin = bef.ToString().ToCharArray();
                int length = origin.Length;
                switch (length)
                {
                    // A whole mantissa such as "5" becomes "5.000", or "5.0" without padding.
                    case 1:
                    case 2:
                        if (addZero)
                        {
                            return (origin[0] + "." + "000");
                        }
                        else
                        {
                            return (origin[0] + "." + "0");
                        }
                    case 3:
                        if (addZero)
                        {
                            return (origin[0] + "." + origin[2] + "00");
                        }
                        else
                        {
                            return (origin[0] + "." + origin[2]);
                        }
                    case 4:
                        if (addZero)
                        {
                            return (origin[0] + "." + origin[2] + origin[3] + "0");
                        }
                        else
                        {
                            return (origin[0] + "." + origin[2] + origin[3]);
                        }
                    // Longer text is cut after three fraction digits; "1.23456" gives "1.234".
                    default:
                        return (origin[0] + "." + origin[2] + origin[3] + origin[4]);
                }
            }
            return ("0000");
        }

        /// <summary>
        /// 科学记数法-返回After
        /// </summary>
        private static string ReturnAft(int aft)
        {
            if (aft.ToString() != null)
            {
                string after;
                // The width of the exponent text decides the padding: one digit gains a zero, two
                // digits gain a zero in front, and longer ones stay as they are.
                int length = (System.Math.Abs(aft)).ToString().ToCharArray().Length;
                switch (length)
                {
                    case 1:
                        after = "0" + (System.Math.Abs(aft)).ToString().ToCharArray()[0];
                        break;
                    case 2:
                        after = "0" + (System.Math.Abs(aft)).ToString().ToCharArray()[0]
                                + (System.Math.Abs(aft)).ToString().ToCharArray()[1];
                        break;
                    default:
                        after = System.Math.Abs(aft).ToString();
                        break;
                }
                // The sign is always written; for example -3 gives "-03", 12 gives "+012" and 308
                // gives "+308".
                return (aft >= 0 ? "+" : "-") + after;
            }
            return ("+000");
        }
    }
}
