/*
 * Provides the static console and parsing helpers shared by the demo. IsCmd is set once by the
 * caller and switches every Read method between two modes: in command-line mode it echoes the
 * value already in the ref argument, and otherwise it replaces that value with console input. It
 * also holds small converters: a decimal string parser, a month-name decoder, a timestamp
 * comparison built on both of those, and a BCD decoder.
 */
using System;

namespace cmdFunctions
{
    public static class Cmd
    {
        /// <summary>
        /// Must be set before any Read or ReadKey call, because each of those branches on it.
        /// </summary>
        public static bool IsCmd { get; set; }

        /// <summary>
        /// Needs at least one character, since str[0] is read unconditionally. After an optional
        /// leading '-', every character is taken as a decimal digit: "-42" gives sign -1, value 4,
        /// then 42, and returns -42. Large inputs wrap silently in unchecked int arithmetic.
        /// </summary>
        public static int atoi(char[] str)
        {
            int value = 0;
            int sign = 1;
            int idx = 0;
            if (str[0] == '-')
            {
                sign = -1;
                idx++;
            }
            for (; idx < str.Length; idx++)
                value = value * 10 + str[idx] - '0';
            return sign * value;
        } // atoi

        /// <summary>
        /// In command-line mode the ref value is printed unchanged so the output still shows an
        /// answer after each prompt.
        /// </summary>
        public static void ReadString(ref string val)
        {
            if (IsCmd)
            {
                Console.WriteLine("{0}", val);
            }
            else
            {
                val = Console.ReadLine();
            }
        }

        public static void ReadInt(ref int val)
        {
            if (IsCmd)
            {
                Console.WriteLine("{0}", val);
            }
            else
            {
                // Unlike the other readers, an unparseable line stores 0 instead of throwing.
                try { val = Int32.Parse(Console.ReadLine()); }
                catch { val = 0; }
            }
        }
        public static void ReadUInt(ref uint val)
        {
            if (IsCmd)
            {
                Console.WriteLine("{0}", val);
            }
            else
            {
                val = UInt32.Parse(Console.ReadLine());
            }
        }

        public static void ReadULong(ref ulong val)
        {
            if (IsCmd)
            {
                Console.WriteLine("{0}", val);
            }
            else
            {
                val = UInt64.Parse(Console.ReadLine());
            }
        }

        public static void ReadXULong(ref ulong val)
        {
            if (IsCmd)
            {
                Console.WriteLine("{0}", val.ToString("x"));
            }
            else
            {
                // The input is read as hexadecimal without a 0x prefix, so "1F" gives 31.
                val = UInt64.Parse(Console.ReadLine(), System.Globalization.NumberStyles.HexNumber);
            }
        }

        public static void ReadFloat(ref float val)
        {
            if (IsCmd)
            {
                Console.WriteLine("{0}", val);
            }
            else
            {
                val = Single.Parse(Console.ReadLine());
            }
        }

        /// <summary>
        /// Returns immediately in command-line mode, so pauses do not block scripted runs.
        /// </summary>
        public static void ReadKey()
        {
            if (IsCmd)
            {
                return;
            }
            else
            {
                Console.ReadKey();
            }
        }

        /// <summary>
        /// Maps three-letter English month abbreviations to 1-12 in either case, and returns 0 for
        /// unmatched text. Letters are checked only where names collide: Jan and Jun share the
        /// third letter 'n' and differ in the second, Mar and May differ in the third, and Apr and
        /// Aug differ in the second. F, S, O, N and D alone decide the month. Names starting with
        /// J, M or A must have at least three characters.
        /// </summary>
        public static int monTOInt(char[] mon)
        {
            switch (mon[0])
            {
                case 'j':
                case 'J':
                    switch (mon[2])
                    {
                        case 'n':
                        case 'N':
                            switch (mon[1])
                            {
                                case 'A':
                                case 'a': return 1;
                                case 'U':
                                case 'u': return 6;
                                default: break;
                            }
                            break;
                        case 'l':
                        case 'L': return 7;
                    }
                    break;
                case 'F':
                case 'f': return 2;
                case 'M':
                case 'm':
                    switch (mon[2])
                    {
                        case 'r':
                        case 'R': return 3;
                        case 'y':
                        case 'Y': return 5;
                    }
                    break;
                case 'A':
                case 'a':
                    switch (mon[1])
                    {
                        case 'P':
                        case 'p': return 4;
                        case 'U':
                        case 'u': return 8;
                    }
                    break;
                case 'S':
                case 's': return 9;
                case 'O':
                case 'o': return 10;
                case 'N':
                case 'n': return 11;
                case 'D':
                case 'd': return 12;
            }
            return 0;
        }

        /// <summary>
        /// Parses two timestamps laid out as day (1-2 digits), space, three-letter month, space,
        /// hour (1-2 digits), colon, two-digit minute, one separator, then nine characters of
        /// seconds, e.g. "5 Mar 9:07:12.345678". It returns 1 when date1 is later or equal and 0
        /// when it is earlier, comparing month, then day, hour, minute and seconds. A null date1
        /// gives 0; a null date2 with a non-null date1 gives 1. Shorter strings throw
        /// IndexOutOfRangeException. Neither ref argument is changed.
        /// </summary>
        public static int isBigger(ref string date1, ref string date2)
        {
            int month1, month2;
            int day1, day2;
            int hr1, hr2;
            int min1, min2;
            double sec1, sec2;
            int idx1 = 0;
            int idx2 = 0;

            if (date1 == null)
                return 0;
            else if (date2 == null)
                return 1;

            string dy1 = date1[idx1].ToString();
            ++idx1;
            // The character after the first digit decides whether the day has one digit or two;
            // the index then skips the space either way.
            if (date1[idx1] != ' ') // a 1 or 2 digit day number
            {
                dy1 += date1[idx1].ToString();
                ++idx1;
            }
            ++idx1; // skip over the space

            string mon1 = date1[idx1].ToString();    // this is a 3 char month like Mar
            ++idx1;
            mon1 += date1[idx1].ToString();
            ++idx1;
            mon1 += date1[idx1].ToString();
            ++idx1;
            ++idx1; // to point to the hour

            string h1 = date1[idx1].ToString(); // 1 or 2 digit hr
            ++idx1;
            if (!date1[idx1].Equals(':'))
            {
                h1 += date1[idx1].ToString();
                ++idx1;
            }
            ++idx1; // point to min

            string m1 = date1[idx1].ToString(); // 2 digit min
            ++idx1;
            m1 += date1[idx1].ToString();
            ++idx1;
            // Skips the character after the minute without checking it.
            ++idx1; // point to sec

            string s1 = date1[idx1].ToString();  // float
            ++idx1;
            s1 += date1[idx1].ToString();
            ++idx1;
            s1 += date1[idx1].ToString();
            ++idx1;
            s1 += date1[idx1].ToString();
            ++idx1;
            s1 += date1[idx1].ToString();
            ++idx1;
            s1 += date1[idx1].ToString();
            ++idx1;
            s1 += date1[idx1].ToString();
            ++idx1;
            s1 += date1[idx1].ToString();
            ++idx1;
            s1 += date1[idx1].ToString();
            ++idx1;

            string dy2 = date2[idx2].ToString();
            ++idx2;
            if (date2[idx2] != ' ') // a 1 or 2 digit day number
            {
                dy2 += date2[idx2].ToString();
                ++idx2;
            }
            ++idx2; // skip over the space

            string mon2 = date2[idx2].ToString();    // this is a 3 char month like Mar
            ++idx2;
            mon2 += date2[idx2].ToString();
            ++idx2;
            mon2 += date2[idx2].ToString();
            ++idx2;
            ++idx2; // to point to the hour

            string h2 = date2[idx2].ToString(); // 1 or 2 digit hr
            ++idx2;
            if (!date2[idx2].Equals(':'))
            {
                h2 += date2[idx2].ToString();
                ++idx2;
            }
            ++idx2; // point to min

            string m2 = date2[idx2].ToString(); // 2 digit min
            ++idx2;
            m2 += date2[idx2].ToString();
            ++idx2;
            ++idx2; // point to sec

            string s2 = date2[idx2].ToString();  // float
            ++idx2;
            s2 += date2[idx2].ToString();
            ++idx2;
            s2 += date2[idx2].ToString();
            ++idx2;
            s2 += date2[idx2].ToString();
            ++idx2;
            s2 += date2[idx2].ToString();
            ++idx2;
            s2 += date2[idx2].ToString();
            ++idx2;
            s2 += date2[idx2].ToString();
            ++idx2;
            s2 += date2[idx2].ToString();
            ++idx2;
            s2 += date2[idx2].ToString();
            ++idx2;

            // The year is not part of the format, so a December stamp compares later than a
            // January one.
            month1 = monTOInt(mon1.ToCharArray());
            month2 = monTOInt(mon2.ToCharArray());
            if (month1 < month2)                    // the one with the greatest month wins
                return 0;
            if (month1 > month2)
                return 1;

            day1 = atoi(dy1.ToCharArray());    // else the day of month
            day2 = atoi(dy2.ToCharArray());
            if (day1 < day2)
                return 0;
            if (day1 > day2)
                return 1;

            hr1 = atoi(h1.ToCharArray());      // then the hour
            hr2 = atoi(h2.ToCharArray());
            if (hr1 < hr2)
                return 0;
            if (hr1 > hr2)
                return 1;

            min1 = atoi(m1.ToCharArray());     // then the minute
            min2 = atoi(m2.ToCharArray());
            if (min1 < min2)
                return 0;
            if (min1 > min2)
                return 1;

            // The nine-character seconds text goes through atoi like the other fields, and the
            // result is stored in a double.
            sec1 = atoi(s1.ToCharArray());     // then partial minute seconds
            sec2 = atoi(s2.ToCharArray());
            if (sec1 < sec2)
                return 0;

            // Equal seconds fall through to 1, so identical timestamps count as date1 being the
            // bigger one.
            return 1;
        } // isBigger


        // Function to convert BCD value to binary
        static uint BCD_DIGITS_IN_INT = 8;
        /// <summary>
        /// A 32-bit uint holds eight 4-bit BCD digits.
        /// </summary>
        static uint SIZE_OF_DIGIT = 4;
        /// <summary>
        /// Walks the eight nibbles from lowest to highest and multiplies each by a rising power of
        /// ten. For example, 0x1234 gives 4*1 + 3*10 + 2*100 + 1*1000 = 1234. The largest valid BCD
        /// input, 0x99999999, gives 99999999, which fits in an int.
        /// </summary>
        public static int BCDtoBinary(uint BCDvalue)
        {
            uint decvalue = 0;
            uint base_value = 1;

            for (int i = 0; i < BCD_DIGITS_IN_INT; i++)
            {
                decvalue = decvalue + ((BCDvalue & 0xF) * base_value);
                BCDvalue = BCDvalue >> (int)SIZE_OF_DIGIT;
                base_value = base_value * 10;
            }
            return (int)decvalue;
        }

    } // class Cmd

}
