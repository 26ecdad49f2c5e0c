/*
 * Checks one board module from the console. It takes a device number and a module number from the
 * command line or from prompts, opens the module, and prints its status bits, ID and revision. It
 * then runs an internal loopback test and an external loopback test. The handle from
 * Init_Module_Px is passed to the board calls that follow. The shared Cmd.IsCmd flag, set here
 * from whether any arguments were given, decides whether key waits and the ID and revision lines
 * happen. Every path after Init_Module_Px ends in StopRunning, which reports any error and ends
 * the process.
 */
using System;

namespace DemoBCgeneralCS
{
    class Program
    {
        /// <summary>
        /// Bit masks tested against the value from Get_Board_Status_Px. Each set bit prints its own
        /// line, and only BOARD_READY also has a message for when its bit is clear.
        /// </summary>
        const UInt16 BOARD_READY = 0x0001;
        const UInt16 RAM_OK = 0x0002;
        const UInt16 TIMERS_OK = 0x0004;
        const UInt16 SELF_TEST_OK = 0x0008;
        const UInt16 BOARD_HALTED = 0x0010;

        static void Main(string[] args)
        {
            UInt16 module_number;
            Int32 handle;
            Int32 stat;
            UInt16 device_number;
            // Number of positional arguments needed in command-line mode: the device number first,
            // then the module number.
            Int32 num_cmdline_args = 2;

            string parameters = "device_number  module_number";
            Int32 cmd_module_number, cmd_device_number;
            
            

            // With no arguments the program runs interactively. Any argument switches Cmd into
            // command-line mode, which makes Cmd.ReadKey return at once and hides the ID and
            // revision lines printed below.
            if (args.Length == 0)
            {
                cmdFunctions.Cmd.IsCmd = false;
                cmd_module_number = 0;
                cmd_device_number = 0;
            }
            else
            {
                cmdFunctions.Cmd.IsCmd = true;
                // A help request prints the usage line and returns before any board call, so there
                // is no module to release.
                if (args[0].Equals("/?") || args[0].Equals("?"))
                {
                    Console.WriteLine("Demo_loopback_CS" + parameters);
                    return;
                }
                if (args.Length < num_cmdline_args)
                {
                    Console.WriteLine("Not enough arguments");
                    return;
                }

                // Cmd.atoi does no range check. A value outside 0..65535, such as -1 or 70000,
                // makes Convert.ToUInt16 throw OverflowException further down.
                cmd_device_number = cmdFunctions.Cmd.atoi(args[0].ToCharArray());
                cmd_module_number = cmdFunctions.Cmd.atoi(args[1].ToCharArray());
            }

            Console.WriteLine("*******************************");
            Console.WriteLine("    Calvivan Loopback Demo");
            Console.WriteLine("*******************************\n");
            Console.WriteLine("This program performs an Internal Loopback followed by an External Loopback.\n");
            Console.WriteLine(@"----------------------------------------------------------------------");
            Console.WriteLine("This program will prompt you for a Device Number, and a Module Number.");
            Console.WriteLine("Device Number: Use 25 for 4000PCI boards");
            Console.WriteLine("               Or use the device number from ExcConfig");
            Console.WriteLine("\nModule Number: Use 0-3 for modules on 4000PCI boards");
            Console.WriteLine("               Use 100 for PCMCIA/EPII cards");
            Console.WriteLine("               Use 100 or 101 for PCMCIA/Px cards");
            Console.WriteLine("               Use 0 or 1 for ExCARD/Px cards (100 or 101 may also be used)");
            Console.WriteLine("----------------------------------------------------------------------\n");

            if (!cmdFunctions.Cmd.IsCmd)
            {
                // read inputs                
                Console.Write("Enter the device number of the Calvivan board (default 25): ");
                // Just pressing Enter gives the default 25 shown in the prompt; UInt16.Parse throws
                // on non-numeric or out-of-range input.
                string device_input = Console.ReadLine();
                device_number = string.IsNullOrWhiteSpace(device_input) ? (UInt16)25 : UInt16.Parse(device_input);

                Console.Write("Enter the module number of the Px Module: ");
                // Unlike the device prompt, this one has no default, so an empty line makes
                // UInt16.Parse throw FormatException.
                module_number = UInt16.Parse(Console.ReadLine());
            }
            else
            {
                module_number = Convert.ToUInt16(cmd_module_number);
                device_number = Convert.ToUInt16(cmd_device_number);
            }

            if (!cmdFunctions.Cmd.IsCmd)
            {
                Console.Write("\nCalling Init_Module_Px with device:" + device_number.ToString() + "  Module: " + module_number.ToString() + "  ...  ");
            }
            else
            {
                Console.Write("\nCalling Init_Module_Px");
            }
            // Initialize Module.
            stat = calvivan.Px1553.Init_Module_Px(device_number, module_number);

            // A negative result is an error code; any other value is the module handle. On failure
            // StopRunning prints the error text and exits the process with code 1.
            if (stat < 0)
            {
                Console.WriteLine("Init_Module FAILURE: " + stat.ToString());
                StopRunning(stat, stat);
                return;
            }

            Console.WriteLine("Init_Module PASSED");

            // Get handle of the module.
            handle = stat;

            // The whole status word is kept in stat and tested bit by bit against the masks above.
            stat = calvivan.Px1553.Get_Board_Status_Px(handle);

            Console.WriteLine("Board status is ");
            if ((stat & SELF_TEST_OK) != 0)
            {
                Console.WriteLine("\tSELF TEST OK  ");
            }
            if ((stat & RAM_OK) != 0)
            {
                Console.WriteLine("\tRAM OK  ");
            }
            if ((stat & TIMERS_OK) != 0)
            {
                Console.WriteLine("\tTIMERS OK  ");
            }
            if ((stat & BOARD_READY) != 0)
            {
                Console.WriteLine("\tBOARD READY\n");
            }
            else
            {
                Console.WriteLine("\tBOARD NOT READY\n");
            }
            if (!cmdFunctions.Cmd.IsCmd)
            {
                Console.WriteLine("Board Id = 0x" + calvivan.Px1553.Get_Id_Px(handle).ToString("x"));
            }
            stat = calvivan.Px1553.Get_Rev_Level_Px(handle);
            Int32 major;
            Int32 minor;
            // Dividing by 16 splits the value into an upper part and a low nibble. For example,
            // 0x23 (35) gives 35/16 = 2 and 35%16 = 3, printed as "2.3".
            major = stat / 16;
            minor = (stat % 16);
            if (!cmdFunctions.Cmd.IsCmd)
            {
                Console.WriteLine("Board revision level is : " + major.ToString("X") + "." + minor.ToString("X"));
            }

            // Run Loopback Test
            calvivan.i_loopback idata = new calvivan.i_loopback();

            Console.WriteLine("\n------------------------------");
            Console.WriteLine("Running INTERNAL Loopback test.");

            stat = calvivan.Px1553.Internal_Loopback_Px(handle, idata);

            if (stat < 0)
            {
                Console.WriteLine("\tInternal Loopback Test - FAILED");
                // Print_Error_Px reports the code first, and the raw debug fields of idata follow
                // in hex.
                calvivan.Px1553.Print_Error_Px(stat);

                Console.WriteLine("Note the following debug values for troubleshooting INTERNAL LOOPBACK test:");
                Console.WriteLine("frame_val: " + idata.frame_val.ToString("x"));
                Console.WriteLine("frame_status: " + idata.frame_status.ToString("x"));
                Console.WriteLine("resp_status: n" + idata.resp_status.ToString("x"));
                Console.WriteLine("early_val: " + idata.early_val.ToString("x"));
                Console.WriteLine("receive_data1: " + idata.receive_data1.ToString("x"));
                Console.WriteLine("status_1: " + idata.status_1.ToString("x"));
                Console.WriteLine("receive_data2: " + idata.receive_data2.ToString("x"));
                Console.WriteLine("status_2: " + idata.status_2.ToString("x"));
                Console.WriteLine("mc_status: " + idata.mc_status.ToString("x"));
                Console.WriteLine("ttag_val_lo: " + idata.ttag_val_lo.ToString("x"));
                Console.WriteLine("ttag_val_hi: " + idata.ttag_val_hi.ToString("x"));
                Console.WriteLine("ttag_status: " + idata.ttag_status.ToString("x"));
            }
            else
            {
                Console.WriteLine("\tInternal Loopback Test - SUCCESS");
            }

            // Kept because stat is overwritten by the external test result below.
            Int32 internal_stat = stat;
            calvivan.e_loopback edata = new calvivan.e_loopback();
            Console.WriteLine("\n------------------------------");
            Console.WriteLine("Running EXTERNAL Loopback test.");
            Console.WriteLine("\nBefore running the external loopback test, loopback cable must be connected.");
            Console.WriteLine("Press any key to begin test.");
            // In command-line mode this returns at once, so the loopback cable must already be
            // connected before the program starts.
            cmdFunctions.Cmd.ReadKey();
            stat = calvivan.Px1553.External_Loopback_Px(handle, edata);

            if (stat < 0)
            {
                Console.WriteLine("\tExternal Loopback Test - FAILED");
                calvivan.Px1553.Print_Error_Px(stat);
                
                Console.WriteLine("Note the following debug values for troubleshooting EXTERNAL LOOPBACK test:");
                Console.WriteLine("frame_val: 0x" + edata.frame_val.ToString("x"));
                Console.WriteLine("frame_status: 0x" + edata.frame_status.ToString("x"));

                Console.Write("error values (cmd_send array): ");
                // Eight words, at indexes 0 to 7, are read out of edata through GetWord and
                // printed as four hex digits each.
                for (UInt16 i = 0; i < 8; i++)
                {
                    Console.Write(calvivan.Px1553.GetWord(edata, i).ToString("X4") + " ");
                }
                Console.WriteLine("");
                Console.WriteLine("ttag_val_lo: 0x" + edata.ttag_val_lo.ToString("x"));
                Console.WriteLine("ttag_val_hi: 0x" + edata.ttag_val_hi.ToString("x"));
                Console.WriteLine("ttag_status: 0x" + edata.ttag_status.ToString("x"));
            }
            else
            {
                Console.WriteLine("\tExternal Loopback Test - SUCCESS");
            }

            Console.WriteLine("Demo complete");
            // An external-loopback failure reaches StopRunning, else an internal-loopback one.
            StopRunning(stat < 0 ? stat : internal_stat, handle);
        }
        /// <summary>
        /// Ends the program. It first stops and releases the given handle, prints the error text
        /// only for a negative status, and waits for a key only in interactive mode. It then calls
        /// Environment.Exit, so control never returns to the caller.
        /// </summary>
        private static void StopRunning(Int32 status, Int32 handle)
        {
            calvivan.Px1553.Stop_Px(handle);
            calvivan.Px1553.Release_Module_Px(handle);
            if (status < 0)
            {
                // A buffer of 300 characters is handed to Get_Error_String_Px, and the message
                // text is read back from it for the line below.
                System.Text.StringBuilder error_string_buffer = new System.Text.StringBuilder(300);

                calvivan.Px1553.Get_Error_String_Px(status, error_string_buffer);
                Console.WriteLine("---------------------------");
                Console.WriteLine("Error : " + error_string_buffer + "... Error status is " + status.ToString());
                Console.WriteLine("Exiting Demo. Test NOT completed successfully.\n\n");
            }
            Console.WriteLine("Press any key to exit the program ... ");
            // Skipped in command-line mode, so the process exits without waiting.
            cmdFunctions.Cmd.ReadKey();
            // The exit code is 1 when status is an error, 0 otherwise.
            Environment.Exit(status < 0 ? 1 : 0);
        }
    }
}
