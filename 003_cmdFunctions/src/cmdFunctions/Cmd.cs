/*
 * Console helpers for a program that runs either interactively or from command-line arguments,
 * plus parsers for decimal text, month names, a fixed-layout date string and packed BCD. The
 * static IsCmd flag is shared state that the caller sets first. Each Read method then either
 * replaces its ref argument with a console line or, in command mode, only prints the value it
 * already holds. isBigger relies on atoi and monTOInt for its field comparisons.
 */
using System;

namespace cmdFunctions
{
    public static class Cmd
    {
        /// <summary>
        /// Static, so one setting governs every Read method and ReadKey: true echoes values that
        /// came from arguments, false reads from the console.
        /// </summary>
        public static bool IsCmd{ get; set; }


        /// <summary>
        /// Takes an optional leading minus and treats every further character as a decimal digit,
        /// with no range or digit checks; "-42" accumulates 4, then 42, and the sign gives -42. str
        /// needs at least one element because str[0] is read first.
        /// </summary>
        public static int atoi(char[] str)
        {
            int value = 0;
            int sign = 1;
            int start = 0;
            if (str[0] == '-')
            {
                sign = -1;
                start++;
            }

            for (; start < str.Length; start++)
                value = value * 10 + (((int)str[start]) - (int)'0');
            return sign * value;

        }
        /// <summary>
        /// In command mode val is unchanged and printed; otherwise it becomes the next input line,
        /// which is null at end of input.
        /// </summary>
        public static void ReadString(ref string val)
        {
            if (IsCmd)
                Console.WriteLine("{0}", val);
            else
            {
                val = Console.ReadLine();
            }
        }
        public static void ReadInt(ref int val)
        {
            if (IsCmd)
                Console.WriteLine("{0}", val);
            else
            {
                // Unlike the other numeric readers, text that int.Parse rejects sets val to 0
                // instead of letting the exception reach the caller.
                try
                {
                    val = int.Parse(Console.ReadLine());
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
                Console.WriteLine("{0}", val);
            else
            {
                val = uint.Parse(Console.ReadLine());
            }
        }

        public static void ReadULong(ref ulong val)
        {
            if (IsCmd)
                Console.WriteLine("{0}", val);
            else
            {
                val = ulong.Parse(Console.ReadLine());
            }
        }

        /// <summary>
        /// Hexadecimal both ways: a value of 31 echoes as "1f", and typed "1f" parses back to 31.
        /// </summary>
        public static void ReadXULong(ref ulong val)
        {
            if (IsCmd)
                Console.WriteLine("{0}", val.ToString("x"));
            else
            {
                val = ulong.Parse(Console.ReadLine(), System.Globalization.NumberStyles.HexNumber);
            }
        }

        public static void ReadFloat(ref float val)
        {
            if (IsCmd)
                Console.WriteLine("{0}", val);
            else
            {
                val = float.Parse(Console.ReadLine());
            }
        }

        /// <summary>
        /// Blocks for a key press only in interactive mode, so argument-driven runs pass straight
        /// through.
        /// </summary>
        public static void ReadKey()
        {
            if (!IsCmd)
                Console.ReadKey();
        }

        /// <summary>
        /// Maps a month abbreviation to 1 through 12, ignoring case, from as few letters as needed.
        /// The first letter alone settles F, S, O, N and D, the second splits Apr from Aug, and the
        /// third splits Mar from May and Jul from Jan/Jun. For Jan and Jun the second letter then
        /// decides. Anything unmatched returns 0.
        /// </summary>
        public static int monTOInt(char[] mon)
        {
            switch (mon[0])
            {
                case 'j': case 'J':
                    switch (mon[2])
                    {
                        case 'n': case 'N': switch (mon[1]) { case 'A': case 'a': return 1; case 'U': case 'u': return 6; default: break; } break;
                        case 'l': case 'L': return 7;

                    }
                    break;
                case 'F': case 'f': return 2;
                case 'M': case 'm': switch (mon[2])
                    {
                        case 'R': case 'r': return 3;
                        case 'Y': case 'y': return 5;
                    }
                    break;
                case 'A': case 'a': switch (mon[1]) { case 'P': case 'p': return 4; case 'U': case 'u': return 8; }
                    break;
                case 's': case 'S': return 9;
                case 'O': case 'o': return 10;
                case 'N': case 'n': return 11;
                case 'D': case 'd': return 12;
            }
            return 0;

        }

        /// <summary>
        /// Expects a one- or two-digit day, a space, a three-letter month, a space, a one- or
        /// two-digit hour, a colon, two minute digits, one more character and then nine characters
        /// for atoi. In "5 Mar 9:07 " the fields are "5", "Mar", "9" and "07". A null date1 returns
        /// 0; otherwise a null date2 returns 1.
        /// </summary>
        public static int isBigger(ref string date1, ref string date2)
        {
            int date1Index = 0;
            int date2Index = 0;
            if (date1 == null)
                return 0;
            if (date2 == null)
                return 1;

            string dayText1 = date1[date1Index].ToString();
            date1Index++;
            // The day has a second digit only when the next character is not a space; either way
            // the index ends on that space before stepping past it.
            if (date1[date1Index] != ' ')
            {
                dayText1 += date1[date1Index];
                date1Index++;
            }
            date1Index++;
            string monthText1 = date1.Substring(date1Index, 3);
            date1Index += 4;
            string hourText1 = date1[date1Index].ToString();
            date1Index++;
            if (date1[date1Index] != ':')
            {
                hourText1 += date1[date1Index];
                date1Index++;
            }
            date1Index++;
            string minText1 = date1.Substring(date1Index, 2);
            date1Index += 3;
            string restText1 = date1.Substring(date1Index, 9);

            string dayText2 = date2[date2Index].ToString();
            date2Index++;
            if (date2[date2Index] != ' ')
            {
                dayText2 += date2[date2Index];
                date2Index++;
            }
            date2Index++;
            string monthText2 = date2.Substring(date2Index, 3);
            date2Index += 4;
            string hourText2 = date2[date2Index].ToString();
            date2Index++;
            if (date2[date2Index] != ':')
            {
                hourText2 += date2[date2Index];
                date2Index++;
            }
            date2Index++;
            string minText2 = date2.Substring(date2Index, 2);
            date2Index += 3;
            string restText2 = date2.Substring(date2Index, 9);

            // Checks month, day, hour, minute, then the rest: the first field that differs decides,
            // 0 when date1's is smaller and 1 when it is larger. Equal dates return 1.
            int month1 = monTOInt(monthText1.ToCharArray());
            int month2 = monTOInt(monthText2.ToCharArray());
            if (month1 < month2)
                return 0;
            if (month1 > month2)
                return 1;
            int day1 = atoi(dayText1.ToCharArray());
            int day2 = atoi(dayText2.ToCharArray());
            if (day1 < day2)
                return 0;
            if (day1 > day2)
                return 1;
            int hour1 = atoi(hourText1.ToCharArray());
            int hour2 = atoi(hourText2.ToCharArray());
            if (hour1 < hour2)
                return 0;
            if (hour1 > hour2)
                return 1;
            int min1 = atoi(minText1.ToCharArray());
            int min2 = atoi(minText2.ToCharArray());
            if (min1 < min2)
                return 0;
            if (min1 > min2)
                return 1;
            int rest1 = atoi(restText1.ToCharArray());
            int rest2 = atoi(restText2.ToCharArray());
            if (rest1 < rest2)
                return 0;
            return 1;

        }

        static uint BCD_DIGITS_IN_INT = 8;
        static uint SIZE_OF_DIGIT = 4;
        /// <summary>
        /// Reads eight four-bit digits from the low end, weighting them 1, 10, 100 and so on:
        /// 0x1234 gives 4 + 30 + 200 + 1000 = 1234. A nibble from A to F adds 10 to 15 times its
        /// weight.
        /// </summary>
        public static int BCDtoBinary(uint BCDvalue)
        {
            uint val = 0x00;
            uint factor = 1;
            for (int i = 0; i < BCD_DIGITS_IN_INT; i++)
            {
                val += (BCDvalue & 0x0F) * factor;
                BCDvalue >>= (int)SIZE_OF_DIGIT;
                factor *= 10;
            }

            return (int)val;
            
        }




    }
}
