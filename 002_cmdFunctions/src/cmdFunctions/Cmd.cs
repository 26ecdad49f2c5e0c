/*
 * Console input helpers and small parsers for the demo programs. The static IsCmd flag switches
 * every Read method between two modes. When it is false, each method reads a console line and
 * parses it into the ref argument. When it is true, the argument keeps its preset value and is
 * only echoed, so a caller that filled values from command-line arguments runs without prompts.
 * IsCmd must be set before the first Read call. atoi and monTOInt turn characters into numbers,
 * isBigger uses both to order two fixed-layout timestamps, and BCDtoBinary unpacks packed decimal
 * digits.
 */
using System;
using System.Globalization;

namespace cmdFunctions
{
    public static class Cmd
    {
        /// <summary>
        /// Shared by all Read methods and ReadKey; Program.Main sets it to true when any
        /// command-line argument is given and to false otherwise.
        /// </summary>
        public static bool IsCmd { get; set; }

        /// <summary>
        /// Parses a decimal integer with an optional leading '-'; every later character is taken as
        /// a digit by subtracting 48, the code of '0'. Example: "-42" sets sign to -1, res goes 4
        /// then 42, and the result is -42. An empty array throws IndexOutOfRangeException at
        /// str[0], and a value past Int32 range wraps in the default unchecked context.
        /// </summary>
        public static int atoi(char[] str)
        {
            int res = 0;
            int i;
            int sign = 1;

            if (str[0] == '-')
            {
                sign = -1;

                // Also update index of first digit
                i = 1;
            }
            else
                i = 0;

            // Iterate through all digits of input string and update result
            for (; i < str.Length; ++i)
                res = res * 10 + ((int)str[i] - 48);

            // Return result with sign
            return sign * res;
        }

        /// <summary>
        /// In command-line mode val keeps its preset value and is only printed; otherwise it is
        /// replaced by the next console line, which is null at end of input.
        /// </summary>
        public static void ReadString(ref string val)
        {
            if (IsCmd)
            {
                Console.WriteLine(string.Format("{0}", val));
            }
            else
            {
                val = Console.ReadLine();
            }
        }

        /// <summary>
        /// Unlike the other numeric readers, any parse failure (empty, non-numeric or out-of-range
        /// text) is caught and becomes 0 instead of throwing.
        /// </summary>
        public static void ReadInt(ref int val)
        {
            if (IsCmd)
            {
                Console.WriteLine(string.Format("{0}", val));
            }
            else
            {
                try
                {
                    val = Int32.Parse(Console.ReadLine());
                }
                catch
                {
                    val = 0;
                }
            }
        }

        public static void ReadUInt(ref uint val)
        {
            if (IsCmd)
            {
                Console.WriteLine(string.Format("{0}", val));
            }
            else
            {
                // Parse failures propagate to the caller: FormatException for non-numeric text,
                // OverflowException for negative or too-large input.
                val = UInt32.Parse(Console.ReadLine());
            }
        }

        public static void ReadULong(ref UInt64 val)
        {
            if (IsCmd)
            {
                Console.WriteLine(string.Format("{0}", val));
            }
            else
            {
                val = UInt64.Parse(Console.ReadLine());
            }
        }

        /// <summary>
        /// Both modes use hexadecimal: the echo prints lowercase hex, and input such as "ff" or
        /// "FF" parses to 255 through NumberStyles.HexNumber, which does not accept a "0x" prefix.
        /// </summary>
        public static void ReadXULong(ref UInt64 val)
        {
            if (IsCmd)
            {
                Console.WriteLine(string.Format("{0}", val.ToString("x")));
            }
            else
            {
                val = UInt64.Parse(Console.ReadLine(), NumberStyles.HexNumber);
            }
        }

        public static void ReadFloat(ref float val)
        {
            if (IsCmd)
            {
                Console.WriteLine(string.Format("{0}", val));
            }
            else
            {
                // float.Parse uses the current culture, so the accepted decimal separator depends
                // on system settings.
                val = float.Parse(Console.ReadLine());
            }
        }

        /// <summary>
        /// Waits for a key only in interactive mode; in command-line mode it returns at once so
        /// unattended runs are not blocked.
        /// </summary>
        public static void ReadKey()
        {
            if (IsCmd)
            {

            }
            else
            {
                Console.ReadKey();
            }
        }

        /// <summary>
        /// Maps a three-letter English month abbreviation, in any letter case, to 1–12, and returns
        /// 0 when nothing matches. A 'J' word is split on its third letter ('n', then the second
        /// letter: "Jan" 1, "Jun" 6; 'l': "Jul" 7). 'M' is split on its third letter ("Mar" 3,
        /// "May" 5) and 'A' on its second ("Apr" 4, "Aug" 8). F, S, O, N and D decide on the first
        /// letter alone, so "Sxx" still gives 9. 'J' and 'M' words need at least three characters
        /// and 'A' words two.
        /// </summary>
        public static int monTOInt(char[] mon)
        {
            if ((mon[0] == 'j') || (mon[0] == 'J'))
            {
                if ((mon[2] == 'n') || (mon[2] == 'N'))
                {
                    if ((mon[1] == 'a') || (mon[1] == 'A'))
                        return 1;
                    else if ((mon[1] == 'u') || (mon[1] == 'U'))
                        return 6;
                }
                else if ((mon[2] == 'l') || (mon[2] == 'L'))
                    return 7;
            }
            else if ((mon[0] == 'f') || (mon[0] == 'F'))
                return 2;
            else if ((mon[0] == 'm') || (mon[0] == 'M'))
            {
                if ((mon[2] == 'r') || (mon[2] == 'R'))
                    return 3;
                if ((mon[2] == 'y') || (mon[2] == 'Y'))
                    return 5;
            }
            else if ((mon[0] == 'a') || (mon[0] == 'A'))
            {
                if ((mon[1] == 'p') || (mon[1] == 'P'))
                    return 4;
                else if ((mon[1] == 'u') || (mon[1] == 'U'))
                    return 8;
            }
            else if ((mon[0] == 's') || (mon[0] == 'S'))
                return 9;
            else if ((mon[0] == 'o') || (mon[0] == 'O'))
                return 10;
            else if ((mon[0] == 'n') || (mon[0] == 'N'))
                return 11;
            else if ((mon[0] == 'd') || (mon[0] == 'D'))
                return 12;

            return 0;
        }

        /// <summary>
        /// Reads each date by position in this order: a one- or two-digit day ended by a space; a
        /// three-letter month; one skipped character; a one- or two-digit hour ended by ':'; two
        /// minute characters; one skipped character; then nine characters taken as the seconds. A
        /// shorter string throws IndexOutOfRangeException. Returns 1 when date1 is newer and 0 when
        /// date2 is newer.
        /// </summary>
        public static int isBigger(ref string date1, ref string date2)
        {
            int month1, month2, day1, day2, hour1, hour2, minute1, minute2;
            double second1, second2;
            string mon1, mon2, dayS1, dayS2, secS1, secS2, clockS1, clockS2, minS1, minS2;
            int d = 0;
            int j = 0;

            if (date1 == null)
                return 0;   //  Date 2 is Newer
            if (date2 == null)
                return 1;   //  Date 1 is Newer

            // d walks date1. Checking whether the character after the first is a space keeps d
            // aligned for one- or two-digit days: "5 Mar" leaves d at 2 and "15 Mar" at 3, both on
            // the month.
            dayS1 = date1[d].ToString();        //day1
            d++;
            if (date1[d] != ' ')
            {
                dayS1 += date1[d].ToString();
                d++;
            }
            // Steps over the space that ends the day.
            d++;

            mon1 = date1[d].ToString();         //mon1
            d++;
            mon1 += date1[d].ToString();
            d++;
            mon1 += date1[d].ToString();
            d++;

            // Steps over the single character after the month.
            d++;

            clockS1 = date1[d].ToString();      //hour1
            d++;
            if (date1[d] != ':')
            {
                clockS1 += date1[d].ToString();
                d++;
            }
            // d now sits on the ':' after the one or two hour digits; this step moves past it.
            d++;

            minS1 = date1[d].ToString();        //minute1
            d++;
            minS1 += date1[d].ToString();
            d++;

            // Steps over the single character between minutes and seconds.
            d++;

            secS1 = date1[d].ToString();      //second1
            d++;
            secS1 += date1[d].ToString();
            d++;
            secS1 += date1[d].ToString();
            d++;
            secS1 += date1[d].ToString();
            d++;
            secS1 += date1[d].ToString();
            d++;
            secS1 += date1[d].ToString();
            d++;
            secS1 += date1[d].ToString();
            d++;
            secS1 += date1[d].ToString();
            d++;
            secS1 += date1[d].ToString();
            d++;

            // date2 is read with the same layout, using its own index j.
            dayS2 = date2[j].ToString();        //day2
            j++;
            if (date2[j] != ' ')
            {
                dayS2 += date2[j].ToString();
                j++;
            }
            j++;

            mon2 = date2[j].ToString();         //mon2
            j++;
            mon2 += date2[j].ToString();
            j++;
            mon2 += date2[j].ToString();
            j++;

            j++;

            clockS2 = date2[j].ToString();      //hour2
            j++;
            if (date2[j] != ':')
            {
                clockS2 += date2[j].ToString();
                j++;
            }
            j++;

            minS2 = date2[j].ToString();        //minute2
            j++;
            minS2 += date2[j].ToString();
            j++;

            j++;

            secS2 = date2[j].ToString();      //second2
            j++;
            secS2 += date2[j].ToString();
            j++;
            secS2 += date2[j].ToString();
            j++;
            secS2 += date2[j].ToString();
            j++;
            secS2 += date2[j].ToString();
            j++;
            secS2 += date2[j].ToString();
            j++;
            secS2 += date2[j].ToString();
            j++;
            secS2 += date2[j].ToString();
            j++;
            secS2 += date2[j].ToString();
            j++;

            //CHECK MONTH
            month1 = monTOInt((mon1.ToCharArray()));
            // An unrecognised abbreviation gives 0, so two unrecognised months compare as equal
            // and the decision moves on to the day.
            month2 = monTOInt((mon2.ToCharArray()));

            // Fields are checked in the order month, day, hour, minute, seconds. The first field that
            // differs decides: 0 where date1 is smaller, 1 where it is larger. Equal dates give 1.
            if (month1 < month2)
            {
                return 0;   //Date 2 is Newer
            }
            if (month1 > month2)
            {
                return 1;   //Date 1 is Newer
            }

            day1 = atoi((dayS1.ToCharArray()));
            day2 = atoi((dayS2.ToCharArray()));

            if (day1 < day2)
            {
                return 0;    //Date 2 is Newer
            }
            if (day1 > day2)
            {
                return 1;   //Date 1 is Newer
            }

            hour1 = atoi((clockS1.ToCharArray()));
            hour2 = atoi((clockS2.ToCharArray()));

            if (hour1 < hour2)
            {
                return 0;   //Date 2 is Newer
            }
            if (hour1 > hour2)
            {
                return 1;   //Date 1 is Newer
            }

            minute1 = atoi((minS1.ToCharArray()));
            minute2 = atoi((minS2.ToCharArray()));

            if (minute1 < minute2)
            {
                return 0;   //Date 2 is Newer
            }
            if (minute1 > minute2)
            {
                return 1;   //Date 1 is Newer
            }

            // atoi treats each of the nine second characters as a digit; the integer results are
            // then stored in the double fields for the final comparison.
            second1 = atoi((secS1.ToCharArray()));
            second2 = atoi((secS2.ToCharArray()));

            if (second1 < second2)
            {
                return 0;   //Date 2 is Newer
            }

            return 1;   //  Date 1 is Newer
        }


        /// <summary>
        /// Eight digits of four bits each cover 8 × 4 = 32 bits, the whole UInt32.
        /// </summary>
        static UInt32 BCD_DIGITS_IN_INT = 8;
        static UInt32 SIZE_OF_DIGIT = 4;

        /// <summary>
        /// Converts packed BCD, one decimal digit per 4-bit nibble from least significant up, by
        /// adding the low nibble times the current power of ten and shifting right by four.
        /// Example: 0x00001234 adds 4×1, 3×10, 2×100 and 1×1000, giving 1234. Nibbles A–F are not
        /// rejected and add 10–15 times their weight; the largest possible sum, 15 × 11111111 =
        /// 166666665, still fits in Int32.
        /// </summary>
        public static Int32 BCDtoBinary(UInt32 BCDvalue)
        {
            UInt32 value = 0;
            UInt32 multiplier = 1;

            for (int i = 0; i < BCD_DIGITS_IN_INT; i++)
            {
                value += ((BCDvalue) & 0xF) * multiplier;
                BCDvalue >>= (int)SIZE_OF_DIGIT;
                multiplier = multiplier * 10;
            }

            return (Int32)value;
        }

    }
}
