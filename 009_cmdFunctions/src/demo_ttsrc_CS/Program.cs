/*
 * Console demo that switches a board's time-tag source to an external clock and back through the
 * calvivan library. With no arguments it runs interactively and asks for a device number; with
 * arguments it takes the number from args[0] and sets Cmd.IsCmd, so the Cmd.ReadKey pauses do not
 * wait. In interactive mode each clock change happens only after a key press.
 */
using System;
using calvivan;
using cmdFunctions;

namespace demo_ttsrc_CS
{
    class Program
    {
        /// <summary>
        /// Source selectors passed to Select_Time_Tag_Source_4000.
        /// </summary>
        const int EXC4000_INTERNAL_CLOCK = 0;
        const int EXC4000_EXTERNAL_CLOCK = 1;

        static void Main(string[] args)
        {
            int status, cmd_device_number;
            int cmdParamNum = 1;
            UInt16 device_number;
            string parameters = "device_number";



            // Prints the current local time as month abbreviation, weekday abbreviation, day,
            // hour-minute and year; the value is not used later.
            DateTime myDate = System.DateTime.Now;
            string myFormattedDate;
            string format = ("MMM ddd d HH-mm yyyy");

            myFormattedDate = myDate.ToString(format);
            Console.WriteLine(myFormattedDate);

            if (args.Length == 0)
            {

                Cmd.IsCmd = false;         //set to no-console mode
                cmd_device_number = 0; //desired device number, match to configuration utility
            }
            else
            {

                Cmd.IsCmd = true;        //set to console mode
                if ((args[0].Equals("/?")) || (args[0].Equals("?")))
                {
                    Console.WriteLine("Demo_bc_General_CS" + parameters);
                    return;
                }

                // With cmdParamNum at 1 this never fires, since args is already known to be non-empty
                // here.
                if (args.Length < cmdParamNum)
                { 
                    Console.WriteLine("Not enough arguments"); 
                    return; 
                }

                // The argument is parsed without validation; Convert.ToUInt16 below throws
                // OverflowException if the result is negative or above 65535.
                cmd_device_number = Cmd.atoi(args[0].ToCharArray()); 
            }

            Console.WriteLine("***********************************************************");
            Console.WriteLine("    Calvivan 4000 Board Time Tag Source Selection");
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
                string input = Console.ReadLine();
                // Blank input falls back to 25, the number the banner gives for 4000PCI boards;
                // any other text must parse as a UInt16, or UInt16.Parse throws.
                if (string.IsNullOrWhiteSpace(input))
                    device_number = 25;
                else
                    device_number = UInt16.Parse(input);
            }
            else device_number = Convert.ToUInt16(cmd_device_number);

            Console.WriteLine("");
            Console.WriteLine("");
            Console.WriteLine("Open the ShowHex utility, and note the running timetag on some module.");
            Console.WriteLine("This reflects its connection to the board's internal clock.\n");
            Console.WriteLine("NOW, press any key to change the timetag's source to an external clock.");
            Console.WriteLine("Note that the timetag will stop running, as no external clock is connected.");
            Cmd.ReadKey();
            // A failed switch is reported and ends the demo.
            status = Exc4000ST.Select_Time_Tag_Source_4000(device_number, EXC4000_EXTERNAL_CLOCK);
            if (status < 0)
            {
                Console.WriteLine("Select_Time_Tag_Source_4000 returned " + status);
                return;
            }

            Console.WriteLine("");
            Console.WriteLine("To reconnect the timetag to the internal clock, press any key.");
            Console.WriteLine("Note that once reconnected to the internal clock, the timetag resumes running.");
            // In command mode this pause returns at once, so the external clock stays selected
            // only briefly before the internal one is restored.
            Cmd.ReadKey();
            status = Exc4000ST.Select_Time_Tag_Source_4000(device_number, EXC4000_INTERNAL_CLOCK);

            Console.WriteLine("");
            Console.WriteLine("Demo complete. Press any key to exit the program.");
            Cmd.ReadKey();
        }
    }
}
