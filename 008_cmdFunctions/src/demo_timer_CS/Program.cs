/*
 * Runs a timer on a 4000-series board through the Exc4000ST API. It takes a device number from the
 * first argument or a prompt, opens the timers with Init_Timers_4000, and passes the handle
 * returned in phTimer to every later call. It then runs a user-chosen countdown polled to
 * completion, a 20-second countdown checked while running and read for its remaining time, and two
 * interrupt-driven countdowns. Finally it reads the interrupt count, stops the timer and releases
 * it. One-element arrays carry the values the API writes back, and a failed init or first start
 * prints the error text and ends the run.
 */
using System;
using cmdFunctions;
using calvivan;

namespace demo_timer_CS
{
	class Program
	{
		const Int32 EXC4000_INTERNAL_CLOCK = 0;
		const Int32 EXC4000_EXTERNAL_CLOCK = 1;
		const int ERRLEN = 255;						// Error string length
		const UInt32 INFINITE = 0xFFFFFFFF;			// Infinite timeout
		/// <summary>
		/// Flag values handed to StartTimer_4000: reload, interrupt and global reset are each
		/// switched off with 0 and on with 1.
		/// </summary>
		const int TIMER_NO_RELOAD = 0;
		const int TIMER_RELOAD = 1;					// Auto-reload of timer
		const int TIMER_NO_INTERRUPT = 0;
		const int TIMER_INTERRUPT = 1;				// Enable timer interrupt
		const int TIMER_NO_GLOBRESET = 0;
		const int TIMER_GLOBRESET = 1;				// Enable global reset on timer overflow
		static void Main(string[] args)
		{
			int retval;
			// Get_Error_String_4000 writes the message text for a negative return code into this
			// buffer, sized by ERRLEN.
			System.Text.StringBuilder err_string = new System.Text.StringBuilder(ERRLEN);	// for reporting error
			// Single-element arrays act as output slots that the Exc4000ST calls fill, such as the
			// handle in phTimer[0] and the timing offset in offset[0].
			UInt16[] device_number = new UInt16[1];
			UInt16[] timerSeconds = new ushort[8];
			UInt32[] duration_MicroSec = new UInt32[1];
			Int32[] phTimer = new Int32[1];						// Timer handle
			Int32[] value = new Int32[1];
			int[] offset = new Int32[1];
			UInt32[] interruptCount = new UInt32[1];
			UInt32[] timeLeft = new UInt32[1];
			string parameters = "device_number";

			// Prints the current local time as abbreviated month, abbreviated weekday, day,
			// hour-minute and year, as a reference point for the clock times the user is asked to
			// watch.
			DateTime currentSystemDate = System.DateTime.Now;
			string format = "MMM ddd d HH-mm yyyy";
			Console.WriteLine(currentSystemDate.ToString(format));
			int deviceNo = 0;

			int nArgs = 1;
			// With no arguments the run is interactive; any argument switches Cmd into
			// command-line mode, where Cmd.ReadKey no longer waits.
			if (args.Length == 0)
			{
				Cmd.IsCmd = false;
				deviceNo = 0;
			}
			else
			{
				Cmd.IsCmd = true;
				if (args[0].Equals("/?") || args[0].Equals("?"))
				{
					System.Console.WriteLine("Demo_bc_General_CS" + parameters);
					return;
				}
				if (args.Length < nArgs)
				{
					System.Console.WriteLine("Not enough arguments");
					return;
				}

				// The first argument becomes the device number through Cmd.atoi and then
				// Convert.ToUInt16, which throws OverflowException for values outside 0 to 65535.
				deviceNo = Cmd.atoi(args[0].ToCharArray());
			}

			Console.WriteLine("***********************************************************");
			Console.WriteLine("    Calvivan 4000-Timer Demo");
			Console.WriteLine("***********************************************************");
			Console.WriteLine("----------------------------------------------------------------------");
			Console.WriteLine("This program will prompt you for a Device Number.");
			Console.WriteLine("Device Number: Use 25 for 4000PCI boards");
			Console.WriteLine("               Or use the device number from ExcConfig");
			Console.WriteLine("----------------------------------------------------------------------");
			Console.WriteLine("");

			if (!Cmd.IsCmd)
			{
				Console.Write("Enter the device number of the Calvivan board (default 25): ");
				// Empty input takes the prompt's default of 25.
				string deviceInput = Console.ReadLine();
				device_number[0] = string.IsNullOrWhiteSpace(deviceInput) ? (UInt16)25 : UInt16.Parse(deviceInput);
			}
			else
				device_number[0] = Convert.ToUInt16(deviceNo);


			// A negative return is an error code; the program then reports it and waits for a key
			// without calling Release_Timers_4000.
			retval = Exc4000ST.Init_Timers_4000(device_number[0], phTimer);
			if (retval < 0)
			{
				Exc4000ST.Get_Error_String_4000(retval, ERRLEN, err_string);
				Console.WriteLine("Init_Timers returned {0}", err_string);

				Console.WriteLine("Press any key to exit the program ...");
				Cmd.ReadKey();
			}
			else
			{

				Console.Write("Enter the number of SECONDS you want the timer to time: ");
				// The seconds prompt reads the console in both modes, and UInt16.Parse limits the
				// answer to 0 through 65535.
				timerSeconds[0] = UInt16.Parse(Console.ReadLine());
				// Seconds become microseconds for StartTimer_4000; above 4294 seconds the UInt32
				// product wraps in unchecked arithmetic.
				duration_MicroSec[0] = ((UInt32)timerSeconds[0]) * 1000000;
				Console.WriteLine("");
				Console.WriteLine("Setting the timer to " + timerSeconds[0].ToString() + " seconds. Look at clock for start and end time.");
				Console.WriteLine("Press any key to begin.");
				Cmd.ReadKey();

				Console.WriteLine("Timer starting NOW ...");

				// First countdown: one shot, no interrupt, no global reset. On failure the handle
				// is released before the program waits to exit.
				retval = Exc4000ST.StartTimer_4000(phTimer[0], duration_MicroSec[0], TIMER_NO_RELOAD,
					TIMER_NO_INTERRUPT, TIMER_NO_GLOBRESET, offset);
				if (retval < 0)
				{
					Exc4000ST.Get_Error_String_4000(retval, ERRLEN, err_string);
					Console.WriteLine("StartTimer returned {0}", err_string);
					retval = Exc4000ST.Release_Timers_4000(phTimer[0]);
					Console.WriteLine("Press any key to exit program");
					Cmd.ReadKey();
				}
				else
				{
					// Wait for timer to finish
					while ((retval = Exc4000ST.IsTimerRunning_4000(phTimer[0], value)) != 0);
					// The poll loop ends when IsTimerRunning_4000 returns 0; value[0] is then
					// checked, and a negative value is reported as an error code.
					if (value[0] < 0)
					{
						Exc4000ST.Get_Error_String_4000(value[0], ERRLEN, err_string);
						Console.WriteLine("StartTimer returned {0}", err_string);
						retval = Exc4000ST.Release_Timers_4000(phTimer[0]);
						Console.WriteLine("Press any key to exit program");
						Cmd.ReadKey();
					}
					else
					{
						Console.WriteLine("Timer completed NOW (with " + offset[0].ToString() + " microsecond offset from requested time).");
						Console.WriteLine("");
						Console.WriteLine("Now timer will be set for 20 seconds, so we can do some other things");
						// 20000000 microseconds is 20 seconds. IsTimerRunning_4000 is queried
						// right after; a 0 return there means the timer is not running, so the
						// handle is released and the run ends.
						retval = Exc4000ST.StartTimer_4000(phTimer[0], 20000000, TIMER_NO_RELOAD,
									TIMER_NO_INTERRUPT, TIMER_NO_GLOBRESET, offset);
						retval = Exc4000ST.IsTimerRunning_4000(phTimer[0], value);
						if (retval == 0)
						{
							retval = Exc4000ST.Release_Timers_4000(phTimer[0]);
							Console.WriteLine("Timer should be running -- There's a problem here");
							Console.WriteLine("Press any key to exit program");
							Cmd.ReadKey();
						}
						else
						{
							Console.WriteLine("IsTimerRunning should now return TRUE:");
							// A second query: if it returns 0, value[0] decides which failure is
							// reported, a nonzero value as an error code and zero as a stopped
							// timer.
							retval = Exc4000ST.IsTimerRunning_4000(phTimer[0], value);
							if (retval == 0)
							{
								if (value[0] != 0)
								{
									retval = Exc4000ST.Release_Timers_4000(phTimer[0]);
									Exc4000ST.Get_Error_String_4000(value[0], ERRLEN, err_string);
									Console.WriteLine("... IsTimerRunning incorrectly returned: {0} -- There's a problem here", err_string);
									Console.WriteLine("Press any key to exit program");
									Cmd.ReadKey();
								}
								else
								{
									retval = Exc4000ST.Release_Timers_4000(phTimer[0]);
									Console.WriteLine("... Timer is not running -- There's a problem here");
									Console.WriteLine("Press any key to exit program");
									Cmd.ReadKey();
								}
							}
							else
							{
								Console.WriteLine("... IsTimerRunning correctly returned TRUE.");
								// ReadTimerValue_4000 overwrites duration_MicroSec[0] with the
								// remaining countdown in microseconds, reusing the slot of the
								// first duration.
								retval = Exc4000ST.ReadTimerValue_4000(phTimer[0], duration_MicroSec);
								Console.WriteLine("Remaining countdown time is " + duration_MicroSec[0].ToString() + " microseconds");
								Console.WriteLine("Waiting for timer to finish...");
								while ((retval = Exc4000ST.IsTimerRunning_4000(phTimer[0], value)) != 0);
								Console.WriteLine("Timer completed NOW (with " + offset[0].ToString() + " microsecond offset from requested time).");
								Console.WriteLine("");
								Console.WriteLine("Now timer will be set for 20 seconds, with interrupt");
								// Interrupt setup is done before the timer is started with
								// TIMER_INTERRUPT; a failure here is printed but the sequence
								// continues.
								retval = Exc4000ST.InitializeInterrupt_P4000(phTimer[0]);
								if (retval < 0)
								{
									Exc4000ST.Get_Error_String_4000(retval, ERRLEN, err_string);
									Console.WriteLine("Error in initialize interrupt: {0}", err_string);
								}
								else
									Console.WriteLine("InitializeInterrupt_P4000 completed with success");
								retval = Exc4000ST.StartTimer_4000(phTimer[0], 20000000, TIMER_NO_RELOAD,
							TIMER_INTERRUPT, TIMER_NO_GLOBRESET, offset);
								Console.WriteLine("StartTimer_4000 completed");
								Console.WriteLine("Now call function Wait_for_Interrupt_P4000 ...");
								// INFINITE, 0xFFFFFFFF, is passed as the timeout, so the call
								// waits for the interrupt without a time limit.
								retval = Exc4000ST.Wait_for_Interrupt_P4000(phTimer[0], INFINITE);
								if (retval < 0)
								{
									Exc4000ST.Get_Error_String_4000(retval, ERRLEN, err_string);
									Console.WriteLine("Error in WaitForInterrupt: {0}", err_string);
								}
								else
									Console.WriteLine("Wait_for_Interrupt_P4000 completed with success");
								Console.WriteLine("Received timer interrupt");
								Console.WriteLine("");
								Console.WriteLine("Again, for two seconds");
								// 2000000 microseconds is 2 seconds; this countdown again ends in
								// an interrupt that the next call waits for.
								retval = Exc4000ST.StartTimer_4000(phTimer[0], 2000000, TIMER_NO_RELOAD,
							TIMER_INTERRUPT, TIMER_NO_GLOBRESET, offset);
								retval = Exc4000ST.Wait_for_Interrupt_P4000(phTimer[0], INFINITE);
								if (retval < 0)
								{
									Exc4000ST.Get_Error_String_4000(retval, ERRLEN, err_string);
									Console.WriteLine("Error in WaitForInterrupt: {0}", err_string);
								}
								Console.WriteLine("Received timer interrupt");
								Console.WriteLine("");
								Console.WriteLine("Check interrupt count");
								// Fills interruptCount[0] through the handle; on failure the error
								// is printed before the count line.
								retval = Exc4000ST.Get_Interrupt_Count_P4000(phTimer[0], interruptCount);
								if (retval < 0)
								{
									Exc4000ST.Get_Error_String_4000(retval, ERRLEN, err_string);
									Console.WriteLine("Error in GetInterruptCount: {0}", err_string);
								}
								Console.WriteLine("Interrupt count: " + interruptCount[0].ToString());
								// StopTimer_4000 writes the remaining time into timeLeft[0], and
								// Release_Timers_4000 then frees the handle, which no later call
								// uses.
								retval = Exc4000ST.StopTimer_4000(phTimer[0], timeLeft);
								retval = Exc4000ST.Release_Timers_4000(phTimer[0]);
								Console.WriteLine("");
								Console.WriteLine("Timer stopped.");
								Console.WriteLine("Time left was " + timeLeft[0].ToString());
								Console.WriteLine("");
								Console.WriteLine("Demo complete. Press any key to exit program");
								Cmd.ReadKey();
							} // IsTimerRunning
						} //IsTimerRunning should be true
					} //error in StartTimer
				}
			}
		}
	}
}
