/*
 * Console helpers for demo programs that run either interactively or from command-line arguments,
 * plus parsers for numbers, month abbreviations, timestamp strings and BCD values. The shared
 * IsCmd flag picks the mode for every Read method and ReadKey: when set, the Read methods print
 * the value already held and keep it; otherwise they replace it with console input. isBigger cuts
 * two timestamp strings into text fields and converts them through monTOInt and atoi before
 * comparing them field by field. BCDtoBinary takes its digit count and digit width from the two
 * private constants.
 */
using System;

namespace cmdFunctions
{
    public static class Cmd
    {
        /// <summary>
        /// Process-wide mode flag read by every Read method and by ReadKey; callers set it before
        /// the first read, as the demo's Main does depending on whether arguments were given.
        /// </summary>
        public static bool IsCmd
        { get; set; }

        /// <summary>
        /// Reads an optional leading '-' and then turns each character into a digit by subtracting
        /// '0', without checking that it is a digit. For example, "-42" sets mul to -1 and starts i
        /// at 1, so ret goes 4 then 42 and the result is -42. An empty array throws on str[0], and
        /// "-" alone returns 0.
        /// </summary>
        public static int atoi(Char[] str)
        {
            int ret = 0;
            int mul = 1;
            int i = 0;

            if (str[0] == '-')
            {
                mul = -1;
                i++;
            }

            for (; i < str.Length; ++i)
                ret = ret * 10 + str[i] - '0';

            return mul * ret;
        }

        /// <summary>
        /// In command mode the held value is echoed, so a scripted run still shows each answer;
        /// otherwise it is overwritten with the next console line, which is null at end of input.
        /// </summary>
        public static void ReadString(ref string val)
        {
            if (Cmd.IsCmd)
            {
                System.Console.WriteLine("{0}", val);
            }
            else
            {
                val = System.Console.ReadLine();
            }
        }
        public static void ReadInt(ref int val)
        {
            if (Cmd.IsCmd)
            {
                System.Console.WriteLine("{0}", val);
            }
            else
            {
                // A failed parse, including null or non-numeric input, stores 0 instead of
                // throwing; ReadUInt, ReadULong, ReadXULong and ReadFloat have no such catch and
                // let the parse exception reach the caller.
                try
                {
                    val = Int32.Parse(System.Console.ReadLine());
                }
                catch
                {
                    val = 0;
                }
            }
        }
        public static void ReadUInt(ref uint val)
        {
            if (Cmd.IsCmd)
            {
                System.Console.WriteLine("{0}", val);
            }
            else
            {
                val = UInt32.Parse(System.Console.ReadLine());
            }
        }
        public static void ReadULong(ref ulong val)
        {
            if (Cmd.IsCmd)
            {
                System.Console.WriteLine("{0}", val);
            }
            else
            {
                val = UInt64.Parse(System.Console.ReadLine());
            }
        }
        public static void ReadXULong(ref ulong val)
        {
            if (Cmd.IsCmd)
            {
                // The value is shown and read as hexadecimal with no prefix, so 255 prints as "ff"
                // and the input "ff" is stored as 255.
                System.Console.WriteLine("{0}", val.ToString("x"));
            }
            else
            {
                val = UInt64.Parse(System.Console.ReadLine(), System.Globalization.NumberStyles.HexNumber);
            }
        }
        public static void ReadFloat(ref float val)
        {
            if (Cmd.IsCmd)
            {
                System.Console.WriteLine("{0}", val);
            }
            else
            {
                val = float.Parse(System.Console.ReadLine());
            }
        }

        /// <summary>
        /// In command mode nothing waits, so any pause that depends on a key press runs straight
        /// through.
        /// </summary>
        public static void ReadKey()
        {
            if (Cmd.IsCmd)
            { }
            else
            {
                System.Console.ReadKey();
            }
        }



        /// <summary>
        /// Maps a three-letter English month abbreviation to 1 to 12, accepting either case for
        /// each letter, and returns 0 when nothing matches. It reads only the letters needed to
        /// tell months apart: F, S, O, N and D decide on the first letter, A checks the second, and
        /// J and M check the third, so J and M input needs three characters.
        /// </summary>
        public static int monTOInt(Char[] mon)
        {

            switch (mon[0])
            {
                case 'J':
                case 'j':
                    // J months split on the third letter, and Jan and Jun are then told apart by
                    // the second; "Jun" has third letter 'n' and second 'u' and returns 6, while
                    // "Jul" returns 7 from its third letter.
                    switch (mon[2])
                    {
                        case 'N':
                        case 'n':
                            switch (mon[1])
                            {
                                case 'A':
                                case 'a':
                                    return 1;
                                case 'U':
                                case 'u':
                                    return 6;

                            }
                            break;

                        case 'L':
                        case 'l':
                            return 7;

                    }
                    break;




                case 'F':
                case 'f':
                    return 2;

                case 'M':
                case 'm':
                    switch (mon[2])
                    {
                        case 'R':
                        case 'r':
                            return 3;

                        case 'Y':
                        case 'y':
                            return 5;


                    };
                    break;

                case 'A':
                case 'a':
                    switch (mon[1])
                    {
                        case 'P':
                        case 'p':
                            return 4;

                        case 'U':
                        case 'u':
                            return 8;
                    };
                    break;


                case 'S':
                case 's':
                    return 9;

                case 'O':
                case 'o':
                    return 10;

                case 'N':
                case 'n':
                    return 11;

                case 'D':
                case 'd':
                    return 12;

            };

            // Input that matches no case, including unmatched J, M or A words that break out of
            // their inner switch, ends here.
            return 0;



        }

        /// <summary>
        /// Returns 1 unless a field of date1 is smaller than the same field of date2. Fields are
        /// checked in the order month, day, date, hour, then the nine-character "min" field. The
        /// first field that differs decides: smaller returns 0, larger returns 1. A null date1
        /// gives 0; otherwise a null date2 gives 1.
        /// </summary>
        public static int isBigger(ref string date1, ref string date2)
        {
            if (date1 == null) return 0;
            if (date2 == null) return 1;
            // Fields are cut by position from text shaped like "12 Mar 9:05:123456789": a one- or
            // two-digit day, a separator, three month letters, a separator, a one- or two-digit
            // hour, a separator, two minute digits, a separator and nine trailing digits. A
            // shorter string throws IndexOutOfRangeException.
            int i = 0, j = 0;
            string day1 = date1[i].ToString();

            i++;
            // Only the separators after the day and after the hour are tested, to tell one-digit
            // values from two-digit ones; every other separator position is skipped without being
            // read.
            if (date1[i] != ' ')
            {
                day1 += date1[i].ToString();
                i++;
            }
            i++;
            string month1 = date1[i].ToString(); i++;
            month1 += date1[i].ToString(); i++;
            month1 += date1[i].ToString(); i++;
            i++;
            string hour1 = date1[i].ToString(); i++;
            if (date1[i] != ':')
            {
                hour1 += date1[i].ToString();
                i++;
            }
            i++;
            string min1 = date1[i].ToString(); i++;
            min1 += date1[i].ToString(); i++;
            i++;
            string sec1 = date1[i].ToString(); i++;
            sec1 += date1[i].ToString(); i++;
            sec1 += date1[i].ToString(); i++;
            sec1 += date1[i].ToString(); i++;
            sec1 += date1[i].ToString(); i++;
            sec1 += date1[i].ToString(); i++;
            sec1 += date1[i].ToString(); i++;
            sec1 += date1[i].ToString(); i++;
            sec1 += date1[i].ToString(); i++;

            string day2 = date2[j].ToString();

            j++;
            if (date2[j] != ' ')
            {
                day2 += date2[j].ToString();
                j++;
            }
            j++;
            string month2 = date2[j].ToString(); j++;
            month2 += date2[j].ToString(); j++;
            month2 += date2[j].ToString(); j++;
            j++;
            string hour2 = date2[j].ToString(); j++;
            if (date2[j] != ':')
            {
                hour2 += date2[j].ToString();
                j++;
            }
            j++;
            string min2 = date2[j].ToString(); j++;
            min2 += date2[j].ToString(); j++;
            j++;
            string sec2 = date2[j].ToString(); j++;
            sec2 += date2[j].ToString(); j++;
            sec2 += date2[j].ToString(); j++;
            sec2 += date2[j].ToString(); j++;
            sec2 += date2[j].ToString(); j++;
            sec2 += date2[j].ToString(); j++;
            sec2 += date2[j].ToString(); j++;
            sec2 += date2[j].ToString(); j++;
            sec2 += date2[j].ToString(); j++;

            // Month text goes through monTOInt, so an unrecognised month counts as 0 and sorts
            // before January.
            int month1_int = monTOInt(month1.ToCharArray());
            int month2_int = monTOInt(month2.ToCharArray());
            if (month1_int < month2_int)
                return 0;
            if (month1_int > month2_int)
                return 1;

            int day1_int = atoi(day1.ToCharArray());
            int day2_int = atoi(day2.ToCharArray());
            if (day1_int < day2_int)
                return 0;
            if (day1_int > day2_int)
                return 1;

            int hour1_int = atoi(hour1.ToCharArray());
            int hour2_int = atoi(hour2.ToCharArray());
            if (hour1_int < hour2_int)
                return 0;
            if (hour1_int > hour2_int)
                return 1;

            int min1_int = atoi(min1.ToCharArray());
            int min2_int = atoi(min2.ToCharArray());
            if (min1_int < min2_int)
                return 0;
            if (min1_int > min2_int)
                return 1;

            // Nine digits are at most 999,999,999, which fits in the int that atoi returns before
            // it is widened to double.
            double sec1_int = atoi(sec1.ToCharArray());
            double sec2_int = atoi(sec2.ToCharArray());
            // Equal timestamps reach the final return and give 1, so the result means "not
            // smaller" rather than strictly larger.
            if (sec1_int < sec2_int)
                return 0;


            return 1;

        }
        /// <summary>
        /// Eight four-bit digits fill the 32 bits of a uint.
        /// </summary>
        private static uint BCD_DIGITS_IN_INT = 8;
        private static uint SIZE_OF_DIGIT = 4;

        /// <summary>
        /// Adds each low nibble times the current power of ten, then shifts the next nibble down.
        /// For example, 0x1234 gives 4*1 + 3*10 + 2*100 + 1*1000 = 1234. Eight digits give at most
        /// 99,999,999, which fits in int.
        /// </summary>
        public static int BCDtoBinary(uint BCDvalue)
        {
            uint decvalue = 0;
            uint base_value = 1;

            for (int i = 0; i < BCD_DIGITS_IN_INT; i++)
            {
                decvalue += (BCDvalue & 0x0f) * base_value;
                BCDvalue = BCDvalue >> (int)SIZE_OF_DIGIT;
                base_value = base_value * 10;
            }

            return (int)decvalue;
        }
    }
}
