/*
 * Small console helpers for the demo programs: a mode switch, integer parsing from characters,
 * prompt-style readers, a month-name decoder, a date-string comparison and a BCD decoder. The
 * IsCmd flag, set by the caller, decides whether each Read method takes a value from the console
 * or only prints the value it was handed, so it should be set before any reader is used. isBigger
 * uses monTOInt and atoi to split two fixed-layout date strings into fields and compare them from
 * month down to seconds.
 */
using System;
using System.Globalization;
using System.Runtime;

namespace cmdFunctions
{
    public static class Cmd
    {
        /// <summary>
        /// When true, every Read method prints the current value instead of reading one, and
        /// ReadKey returns at once, so a run started with arguments does not wait for keyboard
        /// input.
        /// </summary>
        public static bool IsCmd { get; set; } // This is to run the code either as visual studio application, or as a command line

        /// <summary>
        /// Builds the number by accumulating num*10 plus each digit, with an optional leading
        /// minus; for "-42" the sign becomes -1, num goes to 4 then 42, and -42 is returned. The
        /// array needs at least one element, because str[0] is read before any length check.
        /// </summary>
        public static int atoi(char[] str)
        {
            int num = 0;
            int sign = 1;
            int i = 0;

            if (str[0] == '-')
            {
                sign = -1;
                i++;
            }
            while (i < str.Length)
            {
                // Subtracting '0' turns the character code into its digit value, so '7' adds 7
                // after the earlier digits are shifted by ten.
                num = num * 10 + str[i] - '0';
                i++;
            }
            return (sign * num);
        }
        // The message alert will be displayed
        public static void ReadString(ref string val)
        {
            // In command-line mode the string is only printed and left unchanged; otherwise the
            // console line replaces it, and that line is null at end of input.
            if (IsCmd)
            {
                System.Console.WriteLine("{0}", val);
            }
            else
            {
                val = System.Console.ReadLine();
            }
        }

        /// <summary>
        /// Unlike the other numeric readers, a line that does not parse as an Int32 yields 0
        /// instead of an exception.
        /// </summary>
        public static void ReadInt(ref int val)
        {
            if (IsCmd)
            {
                System.Console.WriteLine("{0}", val);
            }
            else
            {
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
        /// <summary>
        /// UInt32.Parse lets malformed or negative input raise an exception to the caller.
        /// </summary>
        public static void ReadUInt(ref UInt32 val)
        {
            if (IsCmd)
            {
                System.Console.WriteLine("{0}", val);
            }
            else
            {
                val = UInt32.Parse(System.Console.ReadLine());
            }
        }
        public static void ReadULong(ref UInt64 val)
        {
            if (IsCmd)
            {
                System.Console.WriteLine("{0}", val);
            }
            else
            {
                val = UInt64.Parse(System.Console.ReadLine());
            }
        }
        /// <summary>
        /// Works in hexadecimal both ways: the value is printed as lowercase hex digits without a
        /// prefix, and input is parsed with NumberStyles.HexNumber, so "ff" reads as 255 and a "0x"
        /// prefix is rejected.
        /// </summary>
        public static void ReadXULong(ref UInt64 val)
        {
            if (IsCmd)
            {
                System.Console.WriteLine("{0}", val.ToString("x"));
            }
            else
            {
                val = UInt64.Parse(System.Console.ReadLine(), NumberStyles.HexNumber);
            }
        }
        /// <summary>
        /// float.Parse uses the current culture, so the decimal separator it expects depends on the
        /// machine's settings.
        /// </summary>
        public static void ReadFloat(ref float val)
        {
            if (IsCmd)
            {
                System.Console.WriteLine("{0}", val);
            }
            else
            {
                val = float.Parse(System.Console.ReadLine());
            }
        }

        /// <summary>
        /// Waits for one key press in interactive mode; in command-line mode it returns
        /// immediately, so a run with arguments does not stop here.
        /// </summary>
        public static void ReadKey()
        {
            if (IsCmd)
            {
            }
            else
            {
                System.Console.ReadKey();
            }
        }

        /// <summary>
        /// Eight 4-bit digits fill the 32 bits of a UInt32, which BCDtoBinary walks one nibble at a
        /// time.
        /// </summary>
        static uint BCD_DIGITS_IN_INT = 8;
        static uint SIZE_OF_DIGIT = 4;

        /// <summary>
        /// Maps a month abbreviation to 1 through 12, ignoring case, using as few letters as it
        /// needs. The first letter alone settles F, S, O, N and D. For A the second letter
        /// separates Apr from Aug, and for M the third separates Mar from May. J needs the third
        /// letter and then the second: "Jun" has third 'n' and second 'u', so it gives 6. Anything
        /// unmatched falls through to 0. J and M names need at least three characters.
        /// </summary>
        public static int monTOInt(char[] mon)
        {
            switch (mon[0])
            {
                case 'J':
                case 'j':
                    {
                        switch (mon[2])
                        {
                            case 'N':
                            case 'n':
                                {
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
                                }
                            case 'L':
                            case 'l':
                                return 7;
                        }
                        break;
                    }
                case 'F':
                case 'f':
                    return 2;
                case 'M':
                case 'm':
                    {
                        switch (mon[2])
                        {
                            case 'R':
                            case 'r':
                                return 3;
                            case 'Y':
                            case 'y':
                                return 5;
                        }
                        break;
                    }
                case 'A':
                case 'a':
                    {
                        switch (mon[1])
                        {
                            case 'P':
                            case 'p':
                                return 4;
                            case 'U':
                            case 'u':
                                return 8;
                        }
                        break;
                    }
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
            }
            return 0;
        }

        /// <summary>
        /// Compares two date strings with this layout: day (one or two digits), a space, a
        /// three-letter month, one separator, hour (one or two digits), a colon, two minute digits,
        /// one separator and nine characters of seconds. Returns 1 when date1 is later or equal and
        /// 0 when it is earlier. A null date1 gives 0; otherwise a null date2 gives 1. No year is
        /// read, and strings shorter than this layout throw IndexOutOfRangeException.
        /// </summary>
        public static int isBigger(ref string date1, ref string date2)
        {

            int i1 = 0, i2 = 0;
            //only if the returned date is not null
            if (date1 == null)
                return 0;
            //only if the req date is not null
            if (date2 == null)
                return 1;

            // The second day character is taken only when it is not a space, so "5 Mar" and "15
            // Mar" both line up; the extra increment then skips the space.
            String date = date1[i1].ToString();
            i1++;
            if (date1[i1] != ' ')
            {
                date += date1[i1].ToString();
                i1++;
            }
            ;
            i1++;

            String mon1 = date1[i1].ToString();
            i1++;
            mon1 += date1[i1].ToString();
            i1++;
            mon1 += date1[i1].ToString();
            i1++;
            i1++;

            // The hour field ends at the colon: a one-digit hour leaves the index on ':', a
            // two-digit hour moves past both digits, and the following increment skips the colon.
            String time1 = date1[i1].ToString();
            i1++;
            if (!date1[i1].Equals(':'))
            {
                time1 += date1[i1].ToString();
                i1++;
            }
            i1++;

            String min1 = date1[i1].ToString();
            i1++;
            min1 += date1[i1].ToString();
            i1++;
            i1++;

            String sec1 = date1[i1].ToString();
            i1++;
            sec1 += date1[i1].ToString();
            i1++;
            sec1 += date1[i1].ToString();
            i1++;
            sec1 += date1[i1].ToString();
            i1++;
            sec1 += date1[i1].ToString();
            i1++;
            sec1 += date1[i1].ToString();
            i1++;
            sec1 += date1[i1].ToString();
            i1++;
            sec1 += date1[i1].ToString();
            i1++;
            sec1 += date1[i1].ToString();
            i1++;

            // date2 is split with the same steps as date1, using its own index i2.
            String date_2 = date2[i2].ToString();
            i2++;
            if (date2[i2] != ' ')
            {
                date_2 += date2[i2].ToString();
                i2++;
            }
            ;
            i2++;

            String mon2 = date2[i2].ToString();
            i2++;
            mon2 += date2[i2].ToString();
            i2++;
            mon2 += date2[i2].ToString();
            i2++;
            i2++;

            String time2 = date2[i2].ToString();
            i2++;
            if (!date2[i2].Equals(':'))
            {
                time2 += date2[i2].ToString();
                i2++;
            }
            i2++;

            String min2 = date2[i2].ToString();
            i2++;
            min2 += date2[i2].ToString();
            i2++;
            i2++;

            String sec2 = date2[i2].ToString();
            i2++;
            sec2 += date2[i2].ToString();
            i2++;
            sec2 += date2[i2].ToString();
            i2++;
            sec2 += date2[i2].ToString();
            i2++;
            sec2 += date2[i2].ToString();
            i2++;
            sec2 += date2[i2].ToString();
            i2++;
            sec2 += date2[i2].ToString();
            i2++;
            sec2 += date2[i2].ToString();
            i2++;
            sec2 += date2[i2].ToString();
            i2++;

            int mon1_1 = Cmd.monTOInt(mon1.ToCharArray());
            int mon2_1 = Cmd.monTOInt(mon2.ToCharArray());

            // Fields are compared from month down to seconds, and the first field that differs
            // decides; for example date1 in March and date2 in January returns 1 at once.
            if (mon1_1 < mon2_1)
                return 0;
            else if (mon1_1 > mon2_1)
                return 1;
            else
            {
                int date1_1 = Cmd.atoi(date.ToCharArray());
                int date2_1 = Cmd.atoi(date_2.ToCharArray());

                if (date1_1 < date2_1)
                    return 0;
                else if (date1_1 > date2_1)
                    return 1;
                else
                {
                    int time1_1 = Cmd.atoi(time1.ToCharArray());
                    int time2_1 = Cmd.atoi(time2.ToCharArray());

                    if (time1_1 < time2_1)
                        return 0;
                    else if (time1_1 > time2_1)
                        return 1;
                    else
                    {
                        int min1_1 = Cmd.atoi(min1.ToCharArray());
                        int min2_1 = Cmd.atoi(min2.ToCharArray());

                        if (min1_1 < min2_1)
                            return 0;
                        else if (min1_1 > min2_1)
                            return 1;
                        else
                        {
                            // When every field ties, the else branch is taken, so equal dates
                            // return 1.
                            double sec1_1 = Cmd.atoi(sec1.ToCharArray());
                            double sec2_1 = Cmd.atoi(sec2.ToCharArray());

                            if (sec1_1 < sec2_1)
                                return 0;
                            else
                            {
                                return 1;
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Decodes packed BCD eight times over: the low nibble is weighted by the current power of
        /// ten, then the value shifts right four bits. For example, 0x1234 gives 4 + 30 + 200 +
        /// 1000 = 1234. The largest all-decimal input, 0x99999999, gives 99999999, which fits in an
        /// int.
        /// </summary>
        public static int BCDtoBinary(UInt32 BCDvalue)
        {
            UInt32 result = 0;
            UInt32 base_to_power = 1;
            for (int i = 0; i < BCD_DIGITS_IN_INT; i++)
            {
                result += (BCDvalue & 0xF) * base_to_power;
                BCDvalue >>= (int)SIZE_OF_DIGIT;
                base_to_power *= 10;
            }
            return (int)result;
        }

    }

}
