/*
 * Runs a 1553 bus monitor through the Px1553 driver and prints each message it captures. With no
 * arguments it prompts for its settings. With arguments it sets Cmd.IsCmd and takes all five
 * values from the command line, and the Cmd read helpers then only echo them. Setup runs in a
 * fixed order: initialise the module to get a handle, set DMA use, select monitor block mode,
 * optionally enable expanded mode, call Set_Mode_Addr_Px and Ignore_Timetag_Overrun_Px, then start
 * the monitor. A polling loop fetches messages for printmsg, which keeps the previous time tag in
 * lastttag; StopRunning ends the process.
 */
using System;
using System.Linq;
using System.Text;
using calvivan;
using cmdFunctions;
/*  This demo program shows one way of using the 1553 driver
    to set up a 1553 board as a bus monitor.

    This program will set up a board to monitor the 1553 bus.
    All messages received will be displayed on the screen.
*/

namespace demo_monCS
{
    class Program
    {

        const int ENABLE = 1;
        const int DISABLE = 0;
        const int MON_BLOCK = 8;
        const int TRUE = 1;
        const int FALSE = 0;
        const int NO_4000_DLL = 1;
        const int RT2RT_MSG = (0x2000);
        /// <summary>
        /// TRIG_RCVD, MSG_IN_PROGRESS and CNT_TRIG_MATCH are single bits of the value
        /// Get_MON_Status_Px returns, and printmstat tests each one separately.
        /// </summary>
        const int TRIG_RCVD = (0x1);
        const int MSG_IN_PROGRESS = (0x2);
        const int CNT_TRIG_MATCH = (0x4);
        const int enomsg = (-18); /* error no message available */
        const int ertbusy = (-67); /* rt busy averaging time - retry command */

        /// <summary>
        /// Elapsed time of the last printed message, shared across printmsg calls. It starts at 0,
        /// so the first delta is measured from zero.
        /// </summary>
        static uint lastttag;

        private MONMSG msgptri = new MONMSG();

        static void Main(string[] args)
        {
            uint deviceNumber;
            uint moduleNumber;
            int dmaMod = 0;
            int expMode = 0;
            int numArgsNeeded = 5;
            int devInt, moduleInt, loopCounter;

            string argType = "device_number  module_number  dmaSetting  expandedMode  loop_counter";
            // Any argument at all switches to command-line mode. With none, the numeric settings
            // start at 0 and are read from the console later; loopCounter is only consulted in
            // command-line mode.
            if (args.Length == 0)
            {
                Cmd.IsCmd = false;
                loopCounter = devInt = moduleInt = dmaMod = 0;
            }
            else
            {
                Cmd.IsCmd = true;
                // Help is checked before the argument count, so "/?" on its own prints the usage
                // line instead of "Not enough arguments".
                if (args[0].Equals("/?") || args[0].Equals("?"))
                {
                    Console.WriteLine("Demo_Mon_CS" + argType);
                    return;
                }
                // Both early returns happen before any driver call, so no module is opened.
                if (args.Length < numArgsNeeded)
                {
                    Console.WriteLine("Not enough arguments");
                    return;
                }
                // Arguments are positional: device, module, DMA setting, expanded mode, loop
                // count, as listed in argType. Extra arguments are ignored.
                devInt = Cmd.atoi(args[0].ToCharArray());
                moduleInt = Cmd.atoi(args[1].ToCharArray());
                dmaMod = Cmd.atoi(args[2].ToCharArray());
                expMode = Cmd.atoi(args[3].ToCharArray());
                loopCounter = Cmd.atoi(args[4].ToCharArray());
            }
            Console.WriteLine("Calvivan Galahad Bus Monitor Demo\n\n");
            Console.WriteLine("----------------------------------------------------------------------");
            Console.WriteLine("This program will prompt you for a Device Number, and a Module Number.");
            Console.WriteLine("Device Number: Use 25 for 4000PCI boards");
            Console.WriteLine("               Or use the device number from ExcConfig");
            Console.WriteLine("\nModule Number: Use 0-3 for modules on 4000PCI boards");
            Console.WriteLine("               Use 100 for PCMCIA/EPII cards");
            Console.WriteLine("               Use 100 or 101 for PCMCIA/Px cards");
            Console.WriteLine("               Use 0 or 1 for ExCARD/Px cards (100 or 101 may also be used)");
            Console.WriteLine("----------------------------------------------------------------------\n");
            if (!Cmd.IsCmd)
            {
                Console.Write("Enter the device number of the Calvivan board (default 25): ");
                // Pressing Enter picks the advertised default of 25; ushort.Parse throws on
                // non-numeric input.
                string deviceInput = Console.ReadLine();
                deviceNumber = string.IsNullOrWhiteSpace(deviceInput) ? (ushort)25 : ushort.Parse(deviceInput);

                Console.Write("Enter the module number of the Px Module: ");
                // There is no default here, so a blank line makes ushort.Parse throw.
                moduleNumber = ushort.Parse(Console.ReadLine());
            }
            else
            {
                // Convert.ToUInt16 throws OverflowException for a negative argument or one above
                // 65535.
                deviceNumber = Convert.ToUInt16(devInt);
                moduleNumber = Convert.ToUInt16(moduleInt);
            }
            Console.Write("Do you want to use DMA for memory processing ? (1=yes, 0=no): ");
            // In command-line mode this only prints the DMA value from the arguments.
            // Interactively, a non-numeric answer reads as 0, which turns DMA off.
            Cmd.ReadInt(ref dmaMod);

            // initialize the module, we will get a handle for the area if it works
            int status;
            if (!Cmd.IsCmd) Console.WriteLine("\nCalling Init_Module_Px with device:" + deviceNumber + "  Module: " + moduleNumber + "  ...  ");
            else Console.WriteLine("\nCalling Init_Module_Px");
            // A non-negative status is the module handle that every later driver call uses; a
            // negative one is an error code.
            status = Px1553.Init_Module_Px((ushort)deviceNumber, (ushort)moduleNumber);
            if (status < 0)
            {
                Console.WriteLine("Init_Module FAILURE: " + status);
                // StopRunning exits the process, so only the else branch continues.
                StopRunning(status, status);
            }
            else
            {
                Console.WriteLine("Init_Module PASSED");
                int handle;
                // Any nonzero dmaMod requests DMA by passing 1, and 0 disables it.
                handle = status;
                // Set the DMA mode to zero or 1
                if (dmaMod == 0) Px1553.Set_UseDmaIfAvailable_Px(handle, 0);
                else Px1553.Set_UseDmaIfAvailable_Px(handle, 1);
                // set the module to bus monitor mode.  The monitor will initially be stopped
                // after the set mode command so we don't miss any messages that occur during
                // buffer cleanup or debugger activity.

                status = Px1553.Set_Mode_Px(handle, MON_BLOCK);
                if (status < 0)
                {
                    Console.WriteLine("Set_Mode returned error");
                    StopRunning(status, handle);
                }
                else
                {
                    // Check to see if this device supports expanded monitor mode
                    int[] supported = new int[1];
                    // The driver writes its answer into the single element of supported, and only
                    // TRUE (1) counts as supported.
                    status = Px1553.Is_Expanded_Mode_Supported_Px(handle, supported);
                    if (status < 0)
                    {
                        Console.WriteLine("Is_Expanded_Mode_Supported_Px returned error");
                        StopRunning(status, handle);
                    }
                    else
                    {
                        // If supported, we actually expand the message to include the error mask,
                        // uptime and delta time
                        if (supported[0] == TRUE)
                        {
                            Console.Write("Use expanded mode?  (1=yes, 0=no): ");
                            // In command-line mode expMode comes from the fourth argument. Only 1
                            // enables expanded mode; any other value leaves it off.
                            Cmd.ReadInt(ref expMode);

                            if (expMode == 1)
                            {
                                status = Px1553.Set_Expanded_Block_Mode_Px(handle, TRUE);
                                Console.WriteLine("Set_Expanded_Block_Mode_Px returns status of : " + status);
                                if (status < 0)
                                {
                                    Console.WriteLine("Set_Expanded_Block_Mode_Px returned error");
                                    StopRunning(status, handle);
                                    return;
                                }
                            }
                        }


                        // A failure is printed in hex and ends the run.
                        status = Px1553.Set_Mode_Addr_Px(handle, 0);
                        if (status < 0)
                        {
                            Console.WriteLine("Set_Mode_Addr failed returned {0:X}\n", status);
                            StopRunning(status, handle);
                        }
                        else
                        {
                            // A failure here is only reported, and setup goes on to start the
                            // monitor.
                            status = Px1553.Ignore_Timetag_Overrun_Px(handle, TRUE);
                            if (status < 0)
                                Console.WriteLine("Ignore_Timetag_Overrun failed returned {0:X}\n", status);

                            // start the monitor running by issuing the RUN_MON_CMD
                            status = Px1553.Run_MON_Px(handle);
                            if (status < 0)
                            {
                                Console.WriteLine("Run_Mon failed");
                                StopRunning(status, handle);
                            }
                            else
                            {
                                // msgnum numbers the printed messages from 0, and num counts them
                                // against loopCounter. Both advance only when a message was read.
                                int msgnum = 0;
                                Console.WriteLine("\nThe board is set up to begin monitoring");
                                Console.WriteLine("All subsequent messages will be displayed");
                                Console.WriteLine("Type any character to halt\n");

                                // The same MONMSG is passed to every Get_Next_Message_Px call and
                                // then to printmsg.
                                MONMSG msgptri = new MONMSG();
                                int num = 0;
                                while (true)
                                {
                                    // Console.KeyAvailable throws InvalidOperationException when
                                    // input is redirected, and the empty catch lets polling carry
                                    // on in that case.
                                    try
                                    {
                                        if (Console.KeyAvailable)
                                        {
                                            // In command-line mode any key stops the run.
                                            // Interactively, Escape stops it and any other key
                                            // pauses until a second key, where Escape also stops.
                                            if (Console.ReadKey().Key == ConsoleKey.Escape || Cmd.IsCmd)
                                            {
                                                StopRunning(ENABLE, handle);
                                                return;
                                            }
                                            Console.WriteLine("\nPress any key to continue... Esc to EXIT");
                                            if (Console.ReadKey().Key == ConsoleKey.Escape || Cmd.IsCmd)
                                            {
                                                StopRunning(ENABLE, handle);
                                                return;
                                            }
                                        }
                                    }
                                    catch { };


                                    // StopRunning exits, so the run ends on the first pass after
                                    // loopCounter messages. With a count of 3, three messages
                                    // print and the fourth pass stops; with a count of 0, it stops
                                    // before any message is read.
                                    if (Cmd.IsCmd && num >= loopCounter)
                                    {
                                        printmstat(status, handle);
                                        Console.WriteLine("Demo complete");
                                        StopRunning(ENABLE, handle);
                                    }

                                    status = Px1553.Get_Next_Message_Px(handle, msgptri);
                                    if (status >= 0)
                                    {
                                        printmsg(msgnum++, msgptri);
                                        num++;
                                    }
                                    else
                                    {
                                        // enomsg and ertbusy mean nothing can be read yet, so the
                                        // loop polls again silently. Other errors are printed and
                                        // the loop keeps going.
                                        if (status < 0 && status != enomsg && status != ertbusy)
                                        {
                                            Console.WriteLine("Get_Next_Message_Px returned error");
                                            StringBuilder buffer = new StringBuilder(300);
                                            Px1553.Get_Error_String_Px(status, buffer);
                                            Console.WriteLine("---------------------------");
                                            Console.WriteLine("Error : {0}... Error status is {1}", buffer, status);
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prints one header line and then the words after the command; it always returns 0.
        /// </summary>
        private static int printmsg(int msgnum, MONMSG msgptri)
        {
            int numOfWords;
            UInt16 i;

            // With lastttag at 100 and elapsedtime at 150, the delta is (150 - 100) * 4 = 200.
            uint deltatime = (msgptri.elapsedtime - lastttag) * 4;

            // Stored before printing, so the header shows this message's time tag and the next
            // call measures from it.
            lastttag = msgptri.elapsedtime;

            // Print out the message information
            Console.Write("Msg #" + msgnum + ", Command 0x" + Px1553.GetWord(msgptri, 0).ToString("X4")
                + ", Msgstatus 0x" + msgptri.msgstatus.ToString("X4"));
            // Interactive output shows the raw time tag and delta. Command-line output only says
            // whether the delta is nonzero, so it does not change with exact timing.
            if (!Cmd.IsCmd) Console.WriteLine(", Ttag 0x" + lastttag.ToString("X8") + ", Delta ttag " + deltatime);
            else
            {
                if (deltatime != 0) Console.WriteLine(", TTag increased");
                else Console.WriteLine("TTag *NOT* increased");
            }

            // Determine message length with the T/R, SA and Word Count Bits
            if ((Px1553.GetWord(msgptri, 0) & 0x3E0) == 0x00 ||
                (Px1553.GetWord(msgptri, 0) & 0x3E0) == 0x3E0)
            {
                // Mode commands - the result will be two words (command and status word)
                numOfWords = 1;
                // Mode command 16 and higher require a data word
                if ((Px1553.GetWord(msgptri, 0) & 0x10) == 0x10)
                    numOfWords++;
            }
            else
            {
                // All other commands - the result will be command word + data words + status word
                numOfWords = (Px1553.GetWord(msgptri, 0) & 0x1F);
                // A word count field of 0 stands for 32. For command 0x0823, 0x0823 & 0x3E0 =
                // 0x020, which is not a mode code, and 0x0823 & 0x1F = 3, so numOfWords ends at 4:
                // three data words plus the status word.
                if (numOfWords == 0) numOfWords = 32;
                numOfWords++;

                // RT-RT msgs include an extra command and status word
                if ((msgptri.msgstatus & RT2RT_MSG) == RT2RT_MSG)
                    numOfWords += 2;
            }


            // Word 0 is the command already shown in the header, so printing starts at word 1. A
            // line break before words 9, 17 and 25 keeps eight words per row.
            for (i = 1; i <= numOfWords; i++)
            {
                if (i > 1)
                    if ((i - 1) % 8 == 0) Console.WriteLine("");

                Console.Write(Px1553.GetWord(msgptri, i).ToString("X4") + " ");
            }
            Console.WriteLine("");
            return 0;
        }

        private static int printmstat(int status, int handle)
        {
            // The status argument is replaced here before use. Each set flag prints on its own
            // line, and a value of 0 prints a single no-bits line.
            status = Px1553.Get_MON_Status_Px(handle);

            Console.WriteLine("Monitor status is ");
            if ((status & TRIG_RCVD) != 0)
                Console.WriteLine("\tTRIGGER RECEIVED ");
            if ((status & MSG_IN_PROGRESS) != 0)
                Console.WriteLine("\tMESSAGE IN PROGRESS ");
            if ((status & CNT_TRIG_MATCH) != 0)
                Console.WriteLine("\tCOUNT TRIGGER MATCH");
            if (status == 0)
                Console.WriteLine("\tNo status bits set");
            Console.WriteLine("\n");
            return 0;
        }

        /// <summary>
        /// Always stops and releases the module and then exits, with code 1 on a reported error and
        /// 0 otherwise, so callers never get control back.
        /// </summary>
        private static void StopRunning(int status, int handle)
        {
            // The module is stopped and released before any output, even when status reports an
            // error.
            Px1553.Stop_Px(handle);
            Px1553.Release_Module_Px(handle);

            // enomsg is not treated as an error. Main passes ENABLE (1) for normal stops, so those
            // skip the error report.
            if (status < 0 && status != enomsg)
            {
                StringBuilder buffer = new StringBuilder(300);
                Px1553.Get_Error_String_Px(status, buffer);
                Console.WriteLine("---------------------------");
                Console.WriteLine("Error : " + buffer + "... Error status is " + status);
                Console.WriteLine("Exiting Demo. Test NOT completed successfully.\n\n");
            }
            Console.WriteLine("Press any key to exit the program ... ");
            // In command-line mode Cmd.ReadKey does not wait, so the process exits at once.
            Cmd.ReadKey();
            System.Environment.Exit(status < 0 && status != enomsg ? 1 : 0);
        }
    }
}
