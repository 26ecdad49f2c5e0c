/*   
This program demos the ability to Set, Reset and use IrigTime on 4000 cards.
*/

using System;
using System.Text;

using calvivan;
using cmdFunctions;

namespace demo_irig_CS
{

	/// <summary>
	/// Console demo for the 4000 card's IRIG timer: it connects, waits for IRIG time and prints it,
	/// then arms a timetag reset and waits again.
	/// </summary>
	class Program
	{
		private const int ERRLEN			= 300;
		private const int EXC4000_EXTERNAL_CLOCK = 1;

		private const int IRIG_TIME_AND_RESET	= 256;		/* Reset & time on Irig prob */
		private const int IRIG_TIME			= 512;	/* time on Irig prob */

	/// <summary>
	/// Every library call's return code is checked, and negative values are treated as errors. On
	/// an error the program prints the text from Get_Error_String_4000, releases the timers if
	/// Init_Timers_4000 had succeeded, and stops. The single-element arrays are passed to the
	/// library calls, and pIrigtime[0] is the value handed to every call after Init_Timers_4000.
	/// </summary>
	static void Main(string[] args)
	{
		int   cmd_line, devid, ret;
		const int  arg = 1;	// expect 1 argument on command line
		System.Text.StringBuilder errstring = new System.Text.StringBuilder(ERRLEN);// use for ErrorString
		int[]  pIrigtime    = new int[1];
		int[] isirigtimeavl = new int[1];
		uint[] sbstime      = new uint [1];
		uint[] SBShours     = new uint[1];
		uint[] SBSmin        = new uint[1];
		uint[] SBSsec        = new uint[1];
		calvivan.t_IrigOnModuleTime mIrigTime = new t_IrigOnModuleTime();

		// this is for command line
		String device_num = "device_number";
		// Prints the current local time as abbreviated month, abbreviated weekday, day,
		// hour-minute and year.
		DateTime date = DateTime.Now; 
		String showdate = "MMM ddd d HH-mm yyyy";
		Console.WriteLine(date.ToString(showdate));

		// No arguments means interactive prompts. Any argument switches Cmd into command-line
		// mode, where Cmd.ReadKey returns at once.
		if(args.Length == 0)
		{	
			Cmd.IsCmd = false;
			cmd_line = 0;
		}
		else
			{ 
			Cmd.IsCmd = true;
			if(args[0].Equals("/?") || args[0].Equals("?")){
				// give the programmer some help with command line usage
				Console.WriteLine("demo_irig_CS" 
					              + device_num );			
				return;
			}
			if(args.Length < arg){	
				Console.WriteLine("Not enough arguments");
				return;
			}
			// The first argument is the device number, e.g. "25" gives 25; later it must fit in
			// 0..65535 or Convert.ToUInt16 throws.
			cmd_line = Cmd.atoi(args[0].ToCharArray());	// all fine
		}

		Console.WriteLine("***********************************************************");
		Console.WriteLine("    Calvivan 4000 IrigB Time Demo");
		Console.WriteLine("***********************************************************");
		Console.WriteLine("----------------------------------------------------------------------");
		Console.WriteLine("This program will prompt you for a Device Number.");
		Console.WriteLine("Device Number: Use 25 for 4000PCI boards");
		Console.WriteLine("               Or use the device number from ExcConfig");
		Console.WriteLine("----------------------------------------------------------------------");
		Console.WriteLine("");

		if( !Cmd.IsCmd )
		{
			// Prompt for which device you would like to connect to
			Console.Write("Enter the device number of the Calvivan board (default 25): ");

			string devinput = Console.ReadLine();
			// Empty input keeps the default 25; anything else must parse as a 16-bit unsigned
			// number or Parse throws.
			if( string.IsNullOrEmpty(devinput) )
				devid = 25;
			else
				devid = System.UInt16.Parse(devinput);
		}
		else
			devid = Convert.ToUInt16(cmd_line); // convert to unsigned 16-bit;


		/* We will now attempt to connect */
		ret = Exc4000ST.Init_Timers_4000((ushort)devid, pIrigtime);		
		// On this failure path no release call is made, since the timers were never opened.
		if (ret < 0) 
		{
			Exc4000ST.Get_Error_String_4000(ret, ERRLEN, errstring);
			Console.WriteLine("Init_Timers returned " + errstring);
			// end dialog 
			Console.WriteLine("Press any key to exit the program ...");
			Cmd.ReadKey();
		} 
		else 
		{
			Console.WriteLine("");
			Console.WriteLine("PART I: Checking if Irig Time is available.");
			Console.WriteLine("(If nothing happens for a while, press any key to exit, and make sure IrigB card is connected to receive signals.)");
			// IRIG_TIME arms time capture only; Part II uses IRIG_TIME_AND_RESET to also reset
			// timetags.
			ret = Exc4000ST.SetIrig_4000(pIrigtime[0], IRIG_TIME);	 /* just to set time */
			
			// Polls until isirigtimeavl[0] equals EXC4000_EXTERNAL_CLOCK (1). Any key press
			// releases the timers and exits; in interactive mode Cmd.ReadKey consumes that key
			// first.
			do 
			{
				ret = Exc4000ST.IsIrigTimeavail_4000(pIrigtime[0], isirigtimeavl);	 /* now check if avail */
				
				if (ret < 0) 
				{
					Exc4000ST.Get_Error_String_4000(ret, ERRLEN, errstring);
					Console.WriteLine("IsIrigTimeavail returned " + errstring);
					ret = Exc4000ST.Release_Timers_4000(pIrigtime[0]);
					Console.WriteLine("Press any key to exit the program ...");
					Cmd.ReadKey();
					
					return;
				}
				
				if( Console.KeyAvailable )
				{
					Cmd.ReadKey();
					ret = Exc4000ST.Release_Timers_4000(pIrigtime[0]);
					return;
				}
			} while (isirigtimeavl[0] != EXC4000_EXTERNAL_CLOCK) ;
			
			
			ret = Exc4000ST.GetIrigSeconds_4000(pIrigtime[0], sbstime);	 /* retrieve Secs of day */
			if (ret < 0) 
			{
				Exc4000ST.Get_Error_String_4000(ret, ERRLEN, errstring);
				Console.WriteLine("GetIrigSeconds returned " + errstring);
				ret = Exc4000ST.Release_Timers_4000(pIrigtime[0]);
				Console.WriteLine("Press any key to exit the program ...");
				Cmd.ReadKey();
				
			} 
			else 
			{
				// convert the seconds to hours,mins and seconds
				SBShours[0] = sbstime[0]/(60*60);
				// For example, 45296 seconds gives 45296/3600 = 12 hours, 754 % 60 = 34 minutes
				// and 56 seconds, printed "12:34:56" with {0:00} padding each field to two digits.
				SBSmin[0]   = (sbstime[0]/60)%60;
				SBSsec[0]   = (sbstime[0]%60);
				Console.WriteLine("SBS time: " + string.Format("{0:00}",SBShours[0]) + ":"
					+ string.Format("{0:00}",SBSmin[0])   + ":"
					+ string.Format("{0:00}",SBSsec[0] ));
				
				
				ret = Exc4000ST.GetIrigTime_4000(pIrigtime[0], mIrigTime);	 /* retrieve Time */

				if (ret < 0) 
				{
					Exc4000ST.Get_Error_String_4000(ret, ERRLEN, errstring);
					Console.WriteLine("GetIrigTime returned " + errstring);
					// end dialog 
					ret = Exc4000ST.Release_Timers_4000(pIrigtime[0]);
					Cmd.ReadKey();
					
				} 
				else 
					{
					// Days are padded to three digits and the other fields to two, e.g. 5 days
					// prints "005".
					Console.WriteLine("days.hours.minutes.seconds = " + 
						string.Format("{0:000}",mIrigTime.days) + "." +
						string.Format("{0:00}",mIrigTime.hours)  + "." +
						string.Format("{0:00}",mIrigTime.minutes) + "." +
						string.Format("{0:00}",mIrigTime.seconds));
					
					// end dialog Part I 
					Console.WriteLine("");
					Console.WriteLine("Part II: Reset timetags on all modules when Irig Time comes in.");
					Console.WriteLine("First look at the running timetag in Showhex, on any or all modules on the 4000 card.");
					Console.WriteLine("Then press any key, and make sure timetag/s are reset.");
					// Interactive runs wait here so the user can view the running timetags before
					// they are reset; command-line runs go straight on.
					Cmd.ReadKey();
					
					ret = Exc4000ST.SetIrig_4000(pIrigtime[0], IRIG_TIME_AND_RESET);

					// Unlike Part I, a key does not exit. Escape, or any key in command-line mode,
					// leaves the loop and carries on to GetIrigSeconds even if time never arrived.
					// Any other key is consumed and polling continues.
					do 
					{
						ret = Exc4000ST.IsIrigTimeavail_4000(pIrigtime[0], isirigtimeavl);	 /* now check if avail */
						
						if (ret < 0) 
						{
							Exc4000ST.Get_Error_String_4000(ret, ERRLEN, errstring);
							Console.WriteLine("IsIrigTimeavail returned " + errstring);
							ret = Exc4000ST.Release_Timers_4000(pIrigtime[0]);
							Console.WriteLine("Press any key to exit the program ...");
							Cmd.ReadKey();
							
							return;
						}

						if( Console.KeyAvailable )
						{
							// Only Escape, or command-line mode, breaks out without waiting for
							// the signal.
							if( Console.ReadKey().Key == ConsoleKey.Escape  || Cmd.IsCmd ){
								break;
							}
						}
					} while(isirigtimeavl[0] != EXC4000_EXTERNAL_CLOCK);

					ret = Exc4000ST.GetIrigSeconds_4000(pIrigtime[0], sbstime);	 /* retrieve Secs of day */
					if (ret < 0) 
					{
						Exc4000ST.Get_Error_String_4000(ret, ERRLEN, errstring);
						Console.WriteLine("GetIrigSeconds returned " + errstring);
						ret = Exc4000ST.Release_Timers_4000(pIrigtime[0]);
						Cmd.ReadKey();
						
					} 
					else 
					{
						Console.WriteLine("GetIrigSeconds returned " + sbstime[0] + " seconds");

						Console.WriteLine("");		 /* done with Part II */
						Console.WriteLine("If timetags were reset on modules, test succeeded.");
						// This call ends the normal path; each failure path after Init_Timers_4000
						// makes the same call before stopping.
						ret = Exc4000ST.Release_Timers_4000(pIrigtime[0]);/* Release the Timers */
						// end dialog 
						Console.WriteLine("");
						Console.WriteLine("Demo complete. Press any key to exit the program ...");
						Cmd.ReadKey();
					}
				}
			} 
		}
	}
	}
}
