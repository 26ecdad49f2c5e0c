/*
 * Console helpers used by the demo programs. The Read helpers either read a value from standard
 * input or, in command-line mode, print the value they were already given. The rest are a digit
 * parser, a month-name-to-number mapper, a timestamp comparer built on those two, and a
 * packed-BCD-to-binary converter. isBigger slices two text timestamps into fields, converts the
 * month with monTOInt and the numeric fields with atoi, then compares them from month down to
 * seconds. IsCmd is the only shared state, and every Read helper and ReadKey branches on it, so it
 * should be set before any of them runs.
 */
using System;
using System.Globalization;
namespace cmdFunctions
{
    public static class Cmd
    {
        /// <summary>
        /// When true, each Read helper leaves its ref argument as it is and echoes it, and ReadKey
        /// returns without waiting; when false they read from standard input.
        /// </summary>
        public static bool IsCmd { get; set; }

        /// <summary>
        /// Builds the value left to right as val*10 plus each character's code minus '0', so "-42"
        /// gives sign -1, then 4, then 42, and returns -42. An empty array throws on str[0].
        /// </summary>
        public static int atoi(char[] str)
        {
            int val = 0;
            int sign = 1;
            int i = 0;
            // Only a '-' at index 0 sets the sign, and i then skips it so the loop starts at the
            // first digit.
            if (str[0] == '-')
            {
                sign = -1;
                i++;
            }
            for (; i < str.Length; i++)
                val = val * 10 + str[i] - '0';
            return sign * val;
        }
        /// <summary>
        /// The ref parameter is both input and output. In command-line mode its current value is
        /// printed and kept; otherwise it is replaced by the next console line, which is null at
        /// end of input.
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
                // Unlike ReadUInt, ReadULong and ReadFloat, a parse failure here is caught and
                // gives 0, so a blank or non-numeric answer reads as 0 instead of throwing.
                try { val = (int.Parse(Console.ReadLine())); } catch { val = 0; }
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
                // uint.Parse throws on blank, non-numeric or negative input, and the exception
                // reaches the caller.
                val = uint.Parse(Console.ReadLine());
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
                val = ulong.Parse(Console.ReadLine());
            }
        }

        public static void ReadXULong(ref ulong val)
        {
            if (IsCmd)
            {
                // Echoes in lowercase hex without a prefix, the same form the interactive branch
                // reads; 255 prints as ff.
                Console.WriteLine("{0}", val.ToString("x"));
            }
            else
            {
                // HexNumber takes the digits 0-9 and a-f or A-F with no 0x prefix, so "ff" reads
                // as 255; a prefix or a blank line throws.
                val = ulong.Parse(Console.ReadLine(), NumberStyles.HexNumber);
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
                // float.Parse uses the current culture's decimal separator.
                val = float.Parse(Console.ReadLine());
            }
        }
        /// <summary>
        /// In command-line mode nothing is read, so a "press any key" step does not block an
        /// unattended run.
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

        /* Convert the first 3 letters of mon in a month of the year*/
        public static int monTOInt(char[] mon)
        {
            // Matches letters in either case and reads only the letters it needs. The first letter
            // alone settles F, S, O, N and D, while J and M also look at index 2 and A at index 1.
            // For "Jun", 'J' leads to index 2 'n', then index 1 'u', giving 6. Any combination
            // with no match falls through to 0.
            switch (mon[0])
            {
                case 'j':
                case 'J': // jan jun jul
                    switch (mon[2])
                    {
                        case 'N':
                        case 'n': // jan jun
                            switch (mon[1])
                            {
                                case 'A':
                                case 'a':
                                    return 1; // jan
                                case 'U':
                                case 'u':
                                    return 6; // jun
                            }
                            break;
                        case 'L':
                        case 'l':
                            return 7; // jul
                    }
                    break;
                case 'F':
                case 'f':
                    return 2;// feb
                case 'M':
                case 'm': // mar may
                    switch (mon[2])
                    {
                        case 'R':
                        case 'r':
                            return 3; // mar
                        case 'Y':
                        case 'y':
                            return 5; // may
                    }
                    break;
                case 'A':
                case 'a':// apr aug
                    switch (mon[1])
                    {
                        case 'P':
                        case 'p':
                            return 4; // apr
                        case 'U':
                        case 'u':
                            return 8; // aug
                    }
                    break;
                case 'S':
                case 's':
                    return 9; // sep
                case 'O':
                case 'o':
                    return 10;//oct
                case 'N':
                case 'n':
                    return 11;//nov
                case 'D':
                case 'd':
                    return 12;//Dec
            }
            return 0;
        }
        /// <summary>
        /// Returns 1 when date1 is the same as or later than date2, and 0 when it is earlier. A
        /// null date1 is checked first and gives 0, so two nulls also give 0; a null date2 with a
        /// non-null date1 gives 1.
        /// </summary>
        public static int isBigger(ref string date1, ref string date2)
        {
            int month1, month2, day1, day2, hour1, hour2, min1, min2;
            double sec1, sec2;

            int count1, count2;

            count1 = 0;
            count2 = 0;
            if (date1 == null) return 0;
            if (date2 == null) return 1;

            //Day1
            string day1Text = date1[count1].ToString();
            // Fields are read by position: a one- or two-digit day, a space, three month letters,
            // a space, a one- or two-digit hour, ':', two minute digits, one skipped character,
            // then nine characters of seconds. For "5 Mar 9:07:..." the day is index 0, the month
            // is 2-4, the hour is 6, index 7 is ':', the minutes are 8-9 and the seconds start at
            // 11. A shorter string throws IndexOutOfRangeException.
            count1++;
            if (date1[count1] != ' ')
            {
                day1Text += date1[count1].ToString();
                count1++;
            }
            //Month1
            count1++;
            string month1Text = date1[count1].ToString();
            count1++;
            month1Text += date1[count1].ToString();
            count1++;
            month1Text += date1[count1].ToString();
            count1++;
            //Hour1
            count1++;
            string hour1Text = date1[count1].ToString();
            count1++;
            if (!date1[count1].Equals(':'))
            {
                hour1Text += date1[count1].ToString();
                count1++;
            }
            count1++;
            //Min1
            string min1Text = date1[count1].ToString();
            count1++;
            min1Text += date1[count1].ToString();
            count1++;
            count1++;
            //Sec1
            string sec1Text = "";
            for (int n = 0; n < 9; n++)
            {
                sec1Text += date1[count1].ToString();
                count1++;
            }

            //Day2
            string day2Text = date2[count2].ToString();
            // date2 is read with its own cursor, so the two strings may differ in day and hour
            // width.
            count2++;
            if (date2[count2] != ' ')
            {
                day2Text += date2[count2].ToString();
                count2++;
            }
            //Month2
            count2++;
            string month2Text = date2[count2].ToString();
            count2++;
            month2Text += date2[count2].ToString();
            count2++;
            month2Text += date2[count2].ToString();
            count2++;
            //Hour2
            count2++;
            string hour2Text = date2[count2].ToString();
            count2++;
            if (!date2[count2].Equals(':'))
            {
                hour2Text += date2[count2].ToString();
                count2++;
            }
            count2++;
            //Min2
            string min2Text = date2[count2].ToString();
            count2++;
            min2Text += date2[count2].ToString();
            count2++;
            count2++;
            //Sec2
            string sec2Text = "";
            for (int n = 0; n < 9; n++)
            {
                sec2Text += date2[count2].ToString();
                count2++;
            }

            // The first field that differs decides the result. An unrecognised month counts as 0,
            // which makes it earlier than every named month.
            month1 = monTOInt(month1Text.ToCharArray());
            month2 = monTOInt(month2Text.ToCharArray());
            if (month1 < month2)
                return 0;
            if (month1 > month2)
                return 1;

            day1 = atoi(day1Text.ToCharArray());
            day2 = atoi(day2Text.ToCharArray());
            if (day1 < day2)
                return 0;
            if (day1 > day2)
                return 1;

            hour1 = atoi(hour1Text.ToCharArray());
            hour2 = atoi(hour2Text.ToCharArray());
            if (hour1 < hour2)
                return 0;
            if (hour1 > hour2)
                return 1;

            min1 = atoi(min1Text.ToCharArray());
            min2 = atoi(min2Text.ToCharArray());
            if (min1 < min2)
                return 0;
            if (min1 > min2)
                return 1;

            sec1 = atoi(sec1Text.ToCharArray());
            sec2 = atoi(sec2Text.ToCharArray());
            if (sec1 < sec2)
                return 0;

            // Reached when all earlier fields match and date1's seconds are not smaller, so equal
            // timestamps return 1.
            return 1;
        }
        /// <summary>
        /// Takes the low nibble as the units digit, then shifts the next nibble down and multiplies
        /// by 10 each time. For example, 0x1234 gives 4 + 3*10 + 2*100 + 1*1000 = 1234, and
        /// 0x99999999 gives 99999999.
        /// </summary>
        public static int BCDtoBinary(uint BCDvalue)
        {
            uint total = 0, multiplier = 1;
            int count;

            for (count = 0; count < BCD_DIGITS_IN_INT; count++)
            {
                total += (BCDvalue & 0x0f) * multiplier;
                BCDvalue >>= (int)SIZE_OF_DIGIT;
                multiplier *= 10;
            }

            return (int)total;
        }

        /// <summary>
        /// Eight 4-bit digits cover the 32 bits of a uint, so the loop in BCDtoBinary runs eight
        /// times and shifts by four each time.
        /// </summary>
        private static uint BCD_DIGITS_IN_INT = 0x8;
        private static uint SIZE_OF_DIGIT = 0x4;
    }
}
