/*
 * Console helpers for the demo programs. A static IsCmd flag decides whether each Read method
 * prompts the console or, in command-line mode, only echoes the value it was handed, so the flag
 * must be set before any Read call. The class also holds small parsers: atoi for signed decimal
 * char arrays, monTOInt for three-letter month names, and BCDtoBinary for eight packed decimal
 * nibbles. isBigger slices two fixed-layout timestamp strings into fields and compares them field
 * by field through monTOInt and atoi.
 */
using System;

namespace cmdFunctions
{
	public static class Cmd
	{
		/// <summary>
		/// Read by every Read method and by ReadKey; true means values come from the command line,
		/// so nothing is read from the console.
		/// </summary>
		public static bool IsCmd { get; set; }
		
		
		/// <summary>
		/// Takes an optional leading '-', then folds each remaining char in as a decimal digit. For
		/// example, "-42" gives sign -1, then value 4, then 42, so the result is -42. An empty
		/// array throws at str[0].
		/// </summary>
		public static int atoi(char[] str)
		{
			int value = 0; // convert to integer
			int sign = 1;
			int pos = 0;
			if(str[0] == '-'){
				sign = -1;
				pos++;
			}
			for (; pos < str.Length; pos++)
				value = value * 10 + str[pos] - (int) '0';
			
			return sign * value;
		}
			
		// This is needed when deciding to use command line or not
		public static void ReadString(ref string val)
		{
			// In command-line mode the value the caller already set is kept and only echoed.
			if( IsCmd ){
				Console.WriteLine("{0}",val);	
			}else{
				val = Console.ReadLine();
			}
		}
		public static void ReadInt(ref int val)
		{
			if( IsCmd ){
				Console.WriteLine("{0}",val);	
			}else{
				// Any parse failure, including a null line at end of input, leaves val at 0; the
				// other Read methods let parse exceptions propagate to the caller.
				try{
					val = System.Int32.Parse(Console.ReadLine());		
				}catch{
					val = 0;
				}
			}
		}
		public static void ReadUInt(ref uint val)
		{
			if( IsCmd ){
				Console.WriteLine("{0}",val);	
			}else{
				val = System.UInt32.Parse(Console.ReadLine());
			}
		}
		public static void ReadULong(ref ulong val)
		{
			if( IsCmd ){
				Console.WriteLine("{0}",val);
				
			}else{
				val = System.UInt64.Parse(Console.ReadLine());
			}
		}
		public static void ReadXULong(ref ulong val)
		{
			if( IsCmd ){
				// Echo and input are both hexadecimal without a prefix, e.g. typing "ff" stores
				// 255 and the echo prints "ff".
				Console.WriteLine("{0}",val.ToString("x"));
				
			}else{
				val = System.UInt64.Parse(Console.ReadLine(), System.Globalization.NumberStyles.HexNumber);
			}
		}	
		public static void ReadFloat(ref float val)
		{
			if( IsCmd ){
				Console.WriteLine("{0}",val);	
			}else{
				val = System.Single.Parse(Console.ReadLine());
			}
		}
		// Wait for any key
		public static void ReadKey()
		{
			// Command-line runs never block waiting for a key.
			if( IsCmd ){	
			}else{
				Console.ReadKey();
			}
		}
		
		/// <summary>
		/// Matches case-insensitively on up to three letters. For example, "Jun" goes J, then third
		/// letter 'n', then second letter 'u', giving 6. An unrecognized name returns 0. A name
		/// starting with J or M needs at least three chars, and one starting with A needs two, or
		/// the indexing throws.
		/// </summary>
		public static int monTOInt (char[] mon)
		{
			switch (mon[0])
			{
				case 'j':
				case 'J':
					if (mon[2] == 'N' || mon[2] == 'n')
					{
						if (mon[1] == 'A' || mon[1] == 'a')
							return 1;
						if (mon[1] == 'U' || mon[1] == 'u')
							return 6;
					}
					if (mon[2] == 'L' || mon[2] == 'l')
						return 7;
					break;
				case 'f':
				case 'F':
					return 2;
				case 'm':
				case 'M':
					if (mon[2] == 'R' || mon[2] == 'r')
						return 3;
					if (mon[2] == 'Y' || mon[2] == 'y')
						return 5;
					break;
				case 'a':
				case 'A':
					if (mon[1] == 'P' || mon[1] == 'p')
						return 4;
					if (mon[1] == 'U' || mon[1] == 'u')
						return 8;
					break;
				case 's':
				case 'S':
					return 9;
				case 'o':
				case 'O':
					return 10;
				case 'n':
				case 'N':
					return 11;
				case 'd':
				case 'D':
					return 12;
			}
			return 0;
		}
		
		
		// in here 1 = true and 0 = false...
		public static int isBigger(ref string date1, ref string date2)
		{
			int k = 0;
			int l = 0;

			if (date1 == null)
				return 0;
			if (date2 == null)
				return 1;

			String sDay1 = date1[k].ToString();
			k++;
			// A one-digit day is detected by the space after it, e.g. "5 Jan" gives "5" and leaves
			// k on 'J'.
			if (date1[k] != ' ')
			{
				sDay1 += date1[k].ToString();
				k++;
			}
			k++;

			String sMon = date1[k].ToString();
			k++;
			sMon += date1[k].ToString();
			k++;
			sMon += date1[k].ToString();
			k++;
			k++;

			String sHour = date1[k].ToString();
			k++;
			// The hour works the same way: in "9:07" the ':' at k marks a one-digit hour.
			if (!(date1[k] == ':'))
			{
				sHour += date1[k].ToString();
				k++;
			}
			k++;

			String sMin = date1[k].ToString();
			k++;
			sMin += date1[k].ToString();
			k++;
			k++;

			String sSeconds = date1[k].ToString();
			k++;
			sSeconds += date1[k].ToString();
			k++;
			sSeconds += date1[k].ToString();
			k++;
			sSeconds += date1[k].ToString();
			k++;
			sSeconds += date1[k].ToString();
			k++;
			sSeconds += date1[k].ToString();
			k++;
			sSeconds += date1[k].ToString();
			k++;
			sSeconds += date1[k].ToString();
			k++;
			sSeconds += date1[k].ToString();
			k++;


			l = 0;
			String sDay2 = date2[l].ToString();
			l++;
			if (date2[l] != ' ')
			{
				sDay2 += date2[l].ToString();
				l++;
			}
			l++;

			String sMon2 = date2[l].ToString();
			l++;
			sMon2 += date2[l].ToString();
			l++;
			sMon2 += date2[l].ToString();
			l++;
			l++;

			String sHour2 = date2[l].ToString();
			l++;
			if (!(date2[l] == ':'))
			{
				sHour2 += date2[l].ToString();
				l++;
			}
			l++;

			String sMin2 = date2[l].ToString();
			l++;
			sMin2 += date2[l].ToString();
			l++;
			l++;

            String sSeconds2 = date2[l].ToString();
			l++;
			sSeconds2 += date2[l].ToString();
			l++;
			sSeconds2 += date2[l].ToString();
			l++;
			sSeconds2 += date2[l].ToString();
			l++;
			sSeconds2 += date2[l].ToString();
			l++;
			sSeconds2 += date2[l].ToString();
			l++;
			sSeconds2 += date2[l].ToString();
			l++;
			sSeconds2 += date2[l].ToString();
			l++;
			sSeconds2 += date2[l].ToString();
			l++;


			//this is where we compare
			int nMon1, nMon2, nDay1, nDay2, nMin1, nMin2, nHour1, nHour2;
			double nSeconds1, nSeconds2;
			
			
			// Fields are compared in order: month, then day, then hour, minute and the seconds
			// text. The first field that differs decides: 0 when date1's is smaller, 1 when it is
			// larger. Equal dates return 1.
			if ((nMon1 = monTOInt(sMon.ToCharArray())) < (nMon2 = monTOInt(sMon2.ToCharArray())))
				return 0;
			if (nMon1 > nMon2)
				return 1;
			
			if ((nDay1 = atoi(sDay1.ToCharArray())) < (nDay2 = atoi(sDay2.ToCharArray())))
				return 0;
			if (nDay1 > nDay2)
				return 1;
			
			if ((nHour1 = atoi(sHour.ToCharArray())) < (nHour2 = atoi(sHour2.ToCharArray())))
				return 0;
			if (nHour1 > nHour2)
				return 1;
			
			if ((nMin1 = atoi(sMin.ToCharArray())) < (nMin2 = atoi(sMin2.ToCharArray())))
				return 0;
			if (nMin1 > nMin2)
				return 1;
			
			if ((nSeconds1 = atoi(sSeconds.ToCharArray())) < (nSeconds2 = atoi(sSeconds2.ToCharArray())))
				return 0;
			
			return 1;
		}
		
		
		
		
		/// <summary>
		/// Eight 4-bit digits fill the 32 bits of a uint.
		/// </summary>
		private static uint BCD_DIGITS_IN_INT = 8;
		private const int  SIZE_OF_DIGIT		= 4;			// a BCD digit is 4 bits
		/// <summary>
		/// Adds the low nibble times 1, 10, 100 and so on, shifting right four bits each pass. For
		/// example, 0x1234 gives 4 + 30 + 200 + 1000 = 1234. A nibble above 9 simply adds its
		/// value, so 0xA gives 10. The largest all-decimal input, 0x99999999, gives 99999999, which
		/// fits in an int.
		/// </summary>
		public static int BCDtoBinary (uint BCDvalue)
		{
			int size;
			uint n, x=0, @decimal, multiplier;

			multiplier = 1;

			for(size=0; size<BCD_DIGITS_IN_INT; size++)
			{
				@decimal = (BCDvalue & 0x0f);
				n = @decimal * multiplier;
				x += n;
				BCDvalue = (uint)(BCDvalue >> SIZE_OF_DIGIT);
				multiplier *= 10;
			}

			return (int)x;
		}


	}
}
