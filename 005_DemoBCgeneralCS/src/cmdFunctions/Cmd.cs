/*
 * Console input and text-parsing helpers shared by the demo through static state. The IsCmd flag,
 * set by the caller, decides whether each Read method takes a line from the console or leaves its
 * ref argument alone and echoes it. atoi turns digit characters into an integer. monTOInt maps a
 * three-letter month abbreviation to 1-12. isBigger cuts two fixed-layout timestamp strings into
 * fields and compares them using both atoi and monTOInt. BCDtoBinary unpacks eight packed decimal
 * digits from a UInt32.
 */
using System;

namespace cmdFunctions
{
    public static class Cmd
    {
        /// <summary>
        /// Mode flag set by Main. When it is true, the Read methods only echo their current value,
        /// and ReadKey does not wait.
        /// </summary>
        public static bool IsCmd {get; set;}
        #region global variables
        /// <summary>
        /// Eight 4-bit digits make up the 32 bits of the UInt32 that BCDtoBinary unpacks.
        /// </summary>
        private static UInt32 BCD_DIGITS_IN_INT = 8;
        private static UInt32 SIZE_OF_DIGIT = 4;
        #endregion // global variables

        /// <summary>
        /// Reads an optional leading '-' and then treats every remaining character as a digit, with
        /// no validation and no overflow check. An empty array throws IndexOutOfRangeException at
        /// the sign check.
        /// </summary>
        public static Int32 atoi(Char[] str)
        {
            Int32 res = 0; /* Initialize result */
            Int32 sign = 1;
            Int32 i = 0;  /* Initialize index of first digit */

            /* If negative number, update sign and index */
            if (str[0] == '-')
            {
                sign = -1;  /* Update sign */
                i++;  /* Update index of first digit */
            }

            /* Iterate through all digits of input string and update result */
            while (i < str.Length)
            {
                // Each step shifts the result one decimal place and adds the new digit. For "-42":
                // sign becomes -1, then res goes 0 → 4 → 42, and -42 is returned.
                res = res * 10 + str[i] - '0';
                i++;
            }

            /* Return result with sign */
            return sign * res;
        }
        #region Read Input

        /// <summary>
        /// In command-line mode the caller's preset value is kept and echoed, so the output still
        /// shows what each prompt received.
        /// </summary>
        public static void ReadString(ref string val)
        {
            if (IsCmd)
            {
                Console.WriteLine("{0}", val); return;
            }
            val = Console.ReadLine();
        }

        public static void ReadInt(ref int val)
        {
            if (IsCmd)
            {
                Console.WriteLine("{0}", val); return;
            }
            // Only this reader catches parse errors. Bad or empty input gives 0, while the other
            // Read methods let Parse throw.
            try
            {
                val = Int32.Parse(Console.ReadLine());
            }
            catch
            {
                val = 0;
            }
        }

        public static void ReadUInt(ref UInt32 val)
        {
            if (IsCmd)
            {
                Console.WriteLine("{0}", val); return;
            }
            val = UInt32.Parse(Console.ReadLine());
        }

        public static void ReadULong(ref UInt64 val)
        {
            if (IsCmd)
            {
                Console.WriteLine("{0}", val); return;
            }
            val = UInt64.Parse(Console.ReadLine());
        }

        public static void ReadXULong(ref UInt64 val)
        {
            if (IsCmd)
            {
                Console.WriteLine("{0}", val.ToString("x")); return;
            }
            // Parsed as hexadecimal without a 0x prefix, so "1f" gives 31. The echo above also
            // prints the value in hex, so it matches this input form.
            val = UInt64.Parse(Console.ReadLine(), System.Globalization.NumberStyles.HexNumber);
        }

        public static void ReadFloat(ref float val)
        {
            if (IsCmd)
            {
                Console.WriteLine("{0}", val); return;
            }
            val = float.Parse(Console.ReadLine());
        }
        public static void ReadKey()
        {
            if (IsCmd)
            {
                return;
            }
            // Waits for a single key press, which is not echoed by the code here.
            Console.ReadKey();
        }

        /// <summary>
        /// The first letter picks a group, and a second or third letter separates months that share
        /// it. Upper and lower case are both accepted.
        /// </summary>
        public static Int32 monTOInt(Char [] mon)
        {
            Char ch = mon[0];
            switch (ch)
            {
                case 'J':
                case 'j':
                    // For J, the third letter splits "Jan"/"Jun" from "Jul", and the second letter
                    // then splits "Jan" (1) from "Jun" (6). For J and M, the input needs at least
                    // three characters.
                    Char ch2 =mon[2];
                    switch (ch2)
                    {
                        case 'N':
                        case 'n':
                            switch(mon[1])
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
                    ch2 = mon[2];
                    switch (ch2)
                    {
                        case 'R':
                        case 'r':
                            return 3;
                        case 'Y':
                        case 'y':
                            return 5;
                    }
                    break;
                case 'A':
                case 'a':
                    // For A, the second letter splits "Apr" (4) from "Aug" (8).
                    ch2 = mon[1];
                    switch (ch2)
                    {
                        case 'P':
                        case 'p':
                            return 4;
                        case 'U':
                        case 'u':
                            return 8;
                    }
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
            }
            // Any input that matches no branch gives 0, which sorts before every real month in
            // isBigger.
            return 0;
        }
        /// <summary>
        /// Returns 0 when date1 is null or earlier, and otherwise returns 1. Fields are compared
        /// one after another, and the first field that differs decides.
        /// </summary>
        public static Int32 isBigger(ref string date1, ref string date2)
        {
            int i = 0, j =0;
            string day1, mon1, hr1, min1, ms1;
            string day2, mon2, hr2, min2, ms2;
            int int_month1, int_day1, int_hr1, int_min1, int_ss1, int_month2, int_day2, int_hr2, int_min2, int_ss2;
            if ((date1 == null))
            {
                return 0;
            }
            if ((date2 == null))
            {
                return 1;
            }

            // Expected layout, traced for "5 Mar 9:07:123456789": day "5" (one or two digits),
            // space, month "Mar", one skipped character, hour "9" (one or two digits), ':', minute
            // "07", one skipped character, then nine characters "123456789". A string shorter than
            // this throws IndexOutOfRangeException.
            day1= date1[i].ToString();
            i++;
            if (date1[i] != ' ')
            {
                day1 = day1 + date1[i].ToString();
                i++;
            }
            i++;
            mon1= date1[i].ToString();
            i++;
            mon1=mon1+date1[i].ToString();
            i++;
            mon1 = mon1+date1[i].ToString();
            i++;
            // Skips the separator between the month and the hour.
            i++;
            hr1 = date1[i].ToString();
            i++;
            if (!((date1[i].Equals(':'))))
            {
                hr1 = hr1 + date1[i].ToString();
                i++;
            }
            i++;
            min1 = date1[i].ToString();
            i++;
            min1 = min1 + date1[i].ToString();
            i++;
            // Skips the separator between the minutes and the final nine-character field.
            i++;
            ms1 = date1[i].ToString();
            i++;
            ms1 = ms1 + date1[i].ToString();
            i++;
            ms1= ms1 + date1[i].ToString();
            i++;
            ms1= ms1 + date1[i].ToString();
            i++;
            ms1 = ms1 + date1[i].ToString();
            i++;
            ms1 = ms1 + date1[i].ToString();
            i++;
            ms1 = ms1 + date1[i].ToString();
            i++;
            ms1 = ms1 + date1[i].ToString();
            i++;
            ms1 = ms1 + date1[i].ToString();
            i++;

            // date2 is cut up the same way with its own index j, so the two strings may differ in
            // day and hour width.
            day2 = date2[j].ToString();
            j++;
            if (date2[j] != ' ')
            {
                day2 = day2 + date2[j].ToString();
                j++;
            }
            j++;
            mon2 = date2[j].ToString();
            j++;
            mon2 = mon2 + date2[j].ToString();
            j++;
            mon2 = mon2 + date2[j].ToString();
            j++;
            j++;
            hr2 = date2[j].ToString();
            j++;
            if (!(date2[j].Equals(':')))
            {
                hr2 = hr2 + date2[j].ToString();
                j++;
            }
            j++;
            min2 = date2[j].ToString();
            j++;
            min2 = min2 + date2[j].ToString();
            j++;
            j++;
            ms2 = date2[j].ToString();
            j++;
            ms2 = ms2 + date2[j].ToString();
            j++;
            ms2 = ms2 + date2[j].ToString();
            j++;
            ms2 = ms2 + date2[j].ToString();
            j++;
            ms2 = ms2 + date2[j].ToString();
            j++;
            ms2 = ms2 + date2[j].ToString();
            j++;
            ms2 = ms2 + date2[j].ToString();
            j++;
            ms2 = ms2 + date2[j].ToString();
            j++;
            ms2 = ms2 + date2[j].ToString();
            j++;


            // Fields are compared from most to least significant: month, day, hour, minute, then
            // the nine-character field. There is no year field.
            int_month1 = monTOInt(mon1.ToCharArray());
            int_month2 = monTOInt(mon2.ToCharArray());

            if (int_month1 < int_month2)
            {
                return 0;
            }
            if (int_month1 > int_month2)
            {
                return 1;
            }
            int_day1 = atoi(day1.ToCharArray());
            int_day2 = atoi(day2.ToCharArray());
            if (int_day1 < int_day2)
            {
                return 0;
            }
            if (int_day1 > int_day2)
            {
                return 1;
            }
            int_hr1 = atoi(hr1.ToCharArray());
            int_hr2 = atoi(hr2.ToCharArray());
            if (int_hr1 < int_hr2)
            {
                return 0;
            }
            if (int_hr1 > int_hr2)
            {
                return 1;
            }
            int_min1 = atoi(min1.ToCharArray());
            int_min2 = atoi(min2.ToCharArray());
            if (int_min1 < int_min2)
            {
                return 0;
            }
            if (int_min1 > int_min2)
            {
                return 1;
            }
            // Nine decimal digits give at most 999999999, which fits in Int32.
            int_ss1 = atoi(ms1.ToCharArray());
            int_ss2 = atoi(ms2.ToCharArray());
            if (int_ss1 < int_ss2)
            {
                return 0;
            }

            // Reached when date1 is later or when every field is equal, so identical timestamps
            // give 1.
            return 1;
        }

        /// <summary>
        /// Reads the lowest 4 bits as the units digit, shifts right by one digit, and multiplies
        /// each next digit by ten times the weight of the last one, for all eight digits.
        /// </summary>
        public static Int32 BCDtoBinary(UInt32 BCDvalue)
        {
            UInt32 value_output = 0;
            UInt32 unit = 1;     // Will multiply BCDvalue digit by unit
            for (int i = 0; i < BCD_DIGITS_IN_INT; ++i)
            {
                // Example: 0x1234 gives 4×1 + 3×10 + 2×100 + 1×1000 = 1234. The largest
                // all-decimal input, 0x99999999, gives 99999999, which fits in Int32.
                value_output += (BCDvalue & 0xf) * unit;
                BCDvalue >>= (Int32)SIZE_OF_DIGIT;
                unit *= 10;
            }
            return (Int32)value_output;
        }
        #endregion
    }
}
