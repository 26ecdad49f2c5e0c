/*
 * Runs one 1553 module as a simulated remote terminal that serves a single RT, subaddress and
 * direction from a chosen data block, and prints each matching message it receives. Main takes
 * either six command-line values or interactive answers, and the shared Cmd.IsCmd flag decides
 * whether the Cmd.Read helpers prompt the user or only echo the preset value. The hardware steps
 * run in a fixed order: Init_Module_Px yields the handle that every later call uses; then the
 * board is set to RT mode, the RT is activated, its RTid is bound to a block, transmit data is
 * preloaded if needed, and Run_RT_Px starts the RT before polling begins. StopRunning stops and
 * releases that handle and ends the process on every path out of the polling loop. Cmd also holds
 * standalone parsing helpers for integers, month names, timestamp strings and BCD values.
 */
using System;
using System.Text;

using calvivan;
using cmdFunctions;

namespace demo_rt_general
{


    /// <summary>
    /// Holds the mode and status constants and the demo flow; all hardware access goes through
    /// static Px1553 calls keyed by the handle from Init_Module_Px.
    /// </summary>
    class Program
    {
        // Note: While Px devices use Hex values, BUS-65xxx devices use decimal 
        // values for semilar constants.
       
        //Mode constants
        const int RT_MODE = 0x0002;     // configured as 1553 RT only
        /// <summary>
        /// Mode values are compared for equality against the whole value Get_Mode_Px returns, not
        /// tested as separate bits.
        /// </summary>
        const int BC_RT_MODE = 0x0004;  // configured as 1553 BC & concurrent-RT
        const int MON_BLOCK = 0x0008;   // configured as 1553 Monitor in Sequential Mode
        const int MON_LOOKUP = 0x0020;  // configured as 1553 Monitor in Table Lookup Mode
        // Bus Controller Constant
        const int BC_MODE = 0x0004; // configured as 1553 BC only
        /// <summary>
        /// Status flags, each tested separately with a bitwise AND against the Get_Board_Status_Px
        /// result, so several can be reported at once.
        /// </summary>
        const int BOARD_READY = 0x0001;
        const int RAM_OK = 0x0002;
        const int TIMERS_OK = 0x0004;
        const int SELF_TEST_OK = 0x0008;
        const int BOARD_HALTED = 0x0010;

        /// <summary>
        /// Passed as the on value to Set_Expanded_Block_Mode_Px; when that call succeeds, the block
        /// prompt offers 0-511 instead of 0-255.
        /// </summary>
        const int ENABLE = 0x0001;   // define for most of BUS-651xx library functions including this
        /// <summary>
        /// Status that StopRunning treats as no error: it prints no error text and exits with code
        /// 0 for it.
        /// </summary>
        const int enomsg = -18;

        /// <summary>
        /// Only command-line runs use this limit; interactive runs poll until a key stops them.
        /// </summary>
        const int numOfLoops = 200; // number of messages receive in command line mode

            
        /// <summary>
        /// After setup, Main never returns normally: every way out of the loop goes through
        /// StopRunning, which ends the process. Arguments, when given, must be six integers in the
        /// order listed in parameters.
        /// </summary>
        static void Main(string[] args)
        {
            
            // Data words loaded into the block for transmit
            ushort[] msgdata = { 0xbead,  0xbead,  0xbead,  0xbead,  
                                 0xbead,  0xbead,  0xbead,  0xbead,  
                                 0xface,  0xface,  0xface,  0xface,
                                 0xface,  0xface,  0xface,  0xface,

                                 0xbead,  0xbead,  0xbead,  0xbead,  
                                 0xbead,  0xbead,  0xbead,  0xbead,  
                                 0xface,  0xface,  0xface,  0xface,
                                 0xface,  0xface,  0xface,  0xface    };
            // Filled by Read_RTid_Px for each matching message; 32 words covers the largest count
            // printblock reads, since a word count of 0 means 32.
            ushort[] msgdata2 = new ushort[32];   // message data union

            int i1553Status;    // 1553 function status variable
            int handle;         // Px library handles
            ushort rt, sa, dir;         
            int mode;
            int wordCount;

            int msgCount, n;

            ulong old_ttag, new_ttag;

            int argslen;
            // Count of positional values expected after the program name: device, module, RT,
            // subaddress, direction and block.
            argslen = 6;
            UInt16 deviceNumber, moduleNumber;
            int devNum, modNum, rt_num, sub_adrs, dir_num, block_num;
            // Shared text buffer for Get_Error_String_Px; each failing call overwrites it before
            // it is printed.
            StringBuilder error_string = new StringBuilder(300);

            string parameters = "device_number  module_number  RT_number  sub_adress_number  direction  Block_Number";

           // With no arguments, all preset values stay 0 and are unused, because every later read
           // prompts the user instead.
           if (args.Length == 0)
            {
                Cmd.IsCmd = false;
                devNum = modNum = rt_num = sub_adrs = dir_num = block_num = 0;
             }
            else
            {
                Cmd.IsCmd = true;
                // A help request only prints the parameter list and exits.
                if( args[0].Equals("/?") || args[0].Equals("?") )
                {
                    System.Console.WriteLine("Demo_Filter_CS" + parameters);
                    return;
                }
                else if (args.Length < argslen)
                {
                    System.Console.WriteLine("Not enough arguments");
                    return;
                }
                // Cmd.atoi does no digit check, so a value such as 12 parses to 12, while any
                // non-digit character shifts the result by its distance from '0'.
                devNum = Cmd.atoi(args[0].ToCharArray());
                modNum = Cmd.atoi(args[1].ToCharArray());
                rt_num = Cmd.atoi(args[2].ToCharArray());
                sub_adrs = Cmd.atoi(args[3].ToCharArray());
                dir_num = Cmd.atoi(args[4].ToCharArray());
                block_num = Cmd.atoi(args[5].ToCharArray());
            }

            Console.WriteLine("***********************************");
            Console.WriteLine("    Calvivan RT (General) Demo    ");
            Console.WriteLine("***********************************\n");
            Console.WriteLine("This demo assigns an RT-SA-Direction to a selected buffer (block number).");
            Console.WriteLine("The buffer will be filled with incoming data and is");
            Console.WriteLine("displayed on the screen until a key is pressed.");
            Console.WriteLine("Run program [ demo_bc_general_CS ] opposite this program.");
            Console.WriteLine("Make sure to start this RT program before you press GO on the BC program.\n");
            Console.WriteLine("----------------------------------------------------------------------");
            Console.WriteLine("This program will prompt you for a Device Number, and a Module Number.");
            Console.WriteLine("Device Number: Use 25 for 4000PCI boards");
            Console.WriteLine("               Or use the device number from ExcConfig");
            Console.WriteLine("\nModule Number: Use 0-3 for modules on 4000PCI boards");
            Console.WriteLine("               Use 100 for PCMCIA/EPII cards");
            Console.WriteLine("               Use 100 or 101 for PCMCIA/Px cards");
            Console.WriteLine("               Use 0 or 1 for ExCARD/Px cards (100 or 101 may also be used)");
            Console.WriteLine("----------------------------------------------------------------------\n");

            // Get device number from user. Use 25 for PCI 4000 boards
            // Or, to use the device number as shown in ExcConfig, enter that number instead.
            if (!Cmd.IsCmd)
            {
                Console.Write("Enter the device number of the Calvivan board (default 25): ");
                string deviceInput = Console.ReadLine();
                // An empty or blank answer selects device 25. Any other text must parse as an
                // unsigned 16-bit number, or UInt16.Parse throws and nothing here catches it. The
                // module number below has no default and fails the same way on blank input.
                deviceNumber = string.IsNullOrWhiteSpace(deviceInput) ? (UInt16)25 : UInt16.Parse(deviceInput);
                Console.Write("Enter the module number of the RTx Module: ");
                moduleNumber = UInt16.Parse(Console.ReadLine());
            }
            else
            {
                // Convert.ToUInt16 throws OverflowException for argument values that are negative
                // or above 65535.
                deviceNumber = System.Convert.ToUInt16(devNum);
                moduleNumber = System.Convert.ToUInt16(modNum);
            }

            if ( Cmd.IsCmd == false )
                Console.Write("\nCalling Init_Module_Px with device:" + deviceNumber.ToString()
                          + "  Module: " + moduleNumber.ToString() + "  ...  ");
            else
                Console.Write("\nCalling Init_Module_Px");
            // A negative result is an error code; zero or above is the module handle.
            i1553Status = Px1553.Init_Module_Px(deviceNumber, moduleNumber);

            if (i1553Status < 0)
            {
                Console.WriteLine("Init_Module FAILURE: " + i1553Status.ToString());
                // The status doubles as the handle here. StopRunning ends the process, so the
                // lines after this block run only on success.
                StopRunning(i1553Status, i1553Status);
            }

            Console.WriteLine("Init_Module PASSED");

            // if we got this far Init_Module_Px was successful, returning Handle to Px-module
            handle = i1553Status;

            /************************************
            Get current status of 1553 Board
            ************************************/
            i1553Status = Px1553.Get_Board_Status_Px(handle);
            Console.WriteLine("Board status is ");
            // The status value is read as a set of bits. Each flag prints on its own, and only
            // BOARD_READY has a message for the cleared case.
            if ( (i1553Status & SELF_TEST_OK) !=0 )   // do and compare
                Console.WriteLine("\tSELF TEST OK  ");
            if ( (i1553Status & RAM_OK)       !=0 )   // do and compare
                Console.WriteLine("\tRAM OK  ");
            if ((i1553Status & TIMERS_OK)     !=0 )   // do and compare
                Console.WriteLine("\tTIMERS OK  ");
            if ((i1553Status & BOARD_READY)   != 0 )  // do and compare
                Console.WriteLine("\tBOARD READY\n");
            else
                Console.WriteLine("\tBOARD NOT READY\n");


            // Board Id and revision level are printed only in interactive runs.
            if ( Cmd.IsCmd == false )
              Console.WriteLine("Board Id = 0x" + (Px1553.Get_Id_Px(handle)).ToString("x"));

            /***************************
            Set desired Mode RT
            ***************************/
            Console.WriteLine("Call Set_Mode (RT_MODE)\n");
            // A failure is printed in hex but is not fatal; the mode read back next shows what the
            // board actually holds.
            i1553Status = Px1553.Set_Mode_Px(handle, RT_MODE);
            if (i1553Status < 0)
                Console.WriteLine("Set_Mode returns {0:x}\n", i1553Status);

            //Check the current board setting
            i1553Status = Px1553.Get_Mode_Px(handle);
            if (i1553Status == BC_MODE )
                Console.WriteLine("Board is configured as Bus Controller");
            else if (i1553Status == RT_MODE )
                Console.WriteLine("Board is configured as Remote Terminal(s)");
            else if (i1553Status == BC_RT_MODE )
                Console.WriteLine("Board is configured as Bus_Controller / Concurrent-RT(s)");
            else if (i1553Status == MON_BLOCK )
                Console.WriteLine("Board is configured as Monitor in Sequential Mode");
            else if (i1553Status == MON_LOOKUP )
                Console.WriteLine("Board is configured as Monitor in Table Lookup Mode");
            else
                Console.WriteLine("Bad configuration = {0:x}", i1553Status);

            //Check the revision level of the board
            i1553Status = Px1553.Get_Rev_Level_Px(handle);

            int major, minor;  //needs to be decleared so console.writeline can print it.

            // The revision splits at the low hex digit: 0x23 gives major 2 and minor 3 and prints
            // as 2.3, while 0x123 gives major 0x12 and prints as 12.3.
            major = i1553Status / 0x00000010;
            minor = i1553Status % 0x00000010;

            if (Cmd.IsCmd == false )
                Console.WriteLine("Board revision level is : " + major.ToString("X") + "." + minor.ToString("X"));
                

            /**************************
            Get 1553 Parameters.
            RT Address, SA, Direction
            **************************/
            Console.Write("\nSelect an RT number (0-31): ");
            // In command-line runs ReadInt only echoes the argument value. Interactively it parses
            // a line and uses 0 when the text is not an integer. Convert.ToUInt16 then throws for
            // negative values.
            Cmd.ReadInt(ref rt_num);
            rt = System.Convert.ToUInt16(rt_num);

            Console.Write("Select a SubAddress number (0-31): ");
            Cmd.ReadInt(ref sub_adrs); 
            sa = System.Convert.ToUInt16(sub_adrs);

            Console.Write("Select a direction (0=Receive, 1=Transmit): ");
            Cmd.ReadInt(ref dir_num);
            dir = System.Convert.ToUInt16(dir_num);

            mode = 0x20;

            // One-element array that Command_Word_Px fills with the built command word.
            ushort[] cmdptr = { 0 };
            Px1553.Command_Word_Px(rt, dir, sa, mode, cmdptr);

            /***************************
            Set desired RT address
            ***************************/
            Console.WriteLine("Call Set_RT_Active for RT " + rt.ToString());
            // Errors here and in the setup calls that follow are reported but not fatal, so the
            // demo still reaches Run_RT_Px.
            i1553Status = Px1553.Set_RT_Active_Px(handle, rt, 0);
            if (i1553Status < 0)
            {
                Px1553.Get_Error_String_Px(i1553Status, error_string);
                Console.WriteLine("Set_RT_Active: " + rt.ToString() + " returned error: " + error_string);
            }
            Console.WriteLine("");

            /**************************
            Assign RT datablock
            **************************/
            i1553Status = Px1553.Set_Expanded_Block_Mode_Px(handle, ENABLE);
            // When expanded block mode can't be enabled, the prompt offers the smaller range
            // 0-255; the entered number itself is not range-checked here.
            if (i1553Status < 0)
            {
                Px1553.Get_Error_String_Px(i1553Status, error_string);
                Console.WriteLine("Set_Expanded_Block_Mode_Px(ENABLE) returned error:" + error_string);
                Console.Write("\nEnter the block number to use for the RTid data (0-255): ");
            }
            else
            {
                Console.Write("\nEnter the block number to use for the RTid data (0-511): ");
            }

            Cmd.ReadInt(ref block_num);
            // In the MIL-STD-1553 command word, the low five bits hold the word count. Shifting
            // them out leaves RT address, direction and subaddress as one RTid. For RT 5, transmit
            // and subaddress 3, that is (5<<6)|(1<<5)|3 = 355.
            n = cmdptr[0] >> 5;
            // The same n is matched against each received command later, so block assignment and
            // message filtering share one key.
            i1553Status = Px1553.Assign_RT_Data_Px(handle, n, block_num);
            if (i1553Status < 0)
            {
                Px1553.Get_Error_String_Px(i1553Status,error_string);
                Console.WriteLine("Assign_RT_Data: " + cmdptr[0].ToString() + " returned error: " + error_string);
            }

            // Only a transmit RTid needs data ready before the bus controller asks for it; a
            // receive block is filled by incoming messages.
            if (dir == 1)
            {   // load block with data to be transmitted from the RT if TX/T bit is set(sa=0 || sa=31)
                i1553Status = Px1553.Load_Datablk_Px(handle, block_num, msgdata);
                if (i1553Status < 0)
                {
                    Px1553.Get_Error_String_Px(i1553Status, error_string);
                    Console.WriteLine("Load_Datablk msgdata : " + msgdata[0].ToString("X") + " BlockNum : " + block_num.ToString() + "Error : " + error_string);
                }
            }

            /* Activate RT */
            Console.WriteLine("Start RT Simulation\n");
            // Run_RT_Px starts the RT after all RT and block settings are in place, and polling
            // begins only after this call.
            i1553Status = Px1553.Run_RT_Px(handle);
            if (i1553Status < 0)
            {
                Px1553.Get_Error_String_Px(i1553Status, error_string);
                Console.WriteLine("Run_RT returned error : " + error_string);
            }

            // msgCount counts every message returned by Get_Next_RT_Message_Px, including ones for
            // other RTids, so the printed message numbers can skip.
            msgCount = 0;
            // Starting at 0 means the first command-line timetag check reports an increase for any
            // nonzero timetag.
            old_ttag = 0;


            Console.WriteLine("Press any key to stop the RT application ...");
            // Polls without delay; the loop ends only through StopRunning, which exits the
            // process.
            while (true)
            {
                /*******************************
                Check if ESC key is pressed
                *******************************/
                CMDENTRYRT cmdentry = new calvivan.CMDENTRYRT(); // structure to store the message block information
                // Exceptions from the key checks are swallowed. For example, Console.KeyAvailable
                // throws InvalidOperationException when input is redirected; in that case no key
                // can stop the loop and polling goes on.
                try
                {
                    if (Console.KeyAvailable == true)
                    {
                        // In command-line runs any key stops the run at once, passing the last
                        // call's status, so a negative status other than enomsg gives exit code 1.
                        // Because StopRunning exits, the checks below are never reached in that
                        // mode.
                        if(Cmd.IsCmd == true )
                            StopRunning(i1553Status, handle);
                        // Interactively, Escape ends the run. Any other key pauses until a second
                        // key is pressed; that key ends the run if it is Escape and otherwise
                        // resumes polling.
                        if (Console.ReadKey().Key == ConsoleKey.Escape || Cmd.IsCmd == true )
                        {
                            StopRunning(1, handle);
                            return;
                        }
                        else
                            Console.WriteLine("\nPress any key to continue...");
     
                        if (Console.ReadKey().Key == ConsoleKey.Escape || Cmd.IsCmd == true )
                        {
                            StopRunning(1,handle);
                            return;
                        }
                    }
                }
                catch
                {}
                // Reached after 200 counted messages, including ones for other RTids.
                if( Cmd.IsCmd == true && msgCount >= numOfLoops )
                    StopRunning(1, handle);

                /****************************
                Check for a message
                ****************************/
                i1553Status = Px1553.Get_Next_RT_Message_Px(handle, cmdentry);
                // A negative status skips straight to the next poll without counting a message.
                if (i1553Status < 0)
                {
                    continue;
                }

                else
                {
                    // Only messages whose command word, without its low five bits, equals the
                    // assigned RTid are read back and printed.
                    if( (cmdentry.command >> 5) == n )
                    {
                        // Reads the block data for RTid n into msgdata2.
                        i1553Status = Px1553.Read_RTid_Px(handle, n, msgdata2);
                        if (i1553Status < 0)
                        {
                            Px1553.Get_Error_String_Px(i1553Status, error_string);
                            Console.WriteLine("Read_RTid_Px returned error : " + error_string);
                        }
                        else
                        {
                            Console.Write("\nMsg # " + msgCount.ToString());
                            Console.Write(", Command: 0x" + cmdentry.command.ToString("X4") + ", MsgStatus: 0x" + cmdentry.status.ToString("X4"));
                            // Interactive runs print the high and low 16-bit halves side by side.
                            // Command-line runs join them instead and report only whether the
                            // value grew.
                            if (Cmd.IsCmd == false )
                                Console.WriteLine(", Ttag: 0x" + cmdentry.timetaghi.ToString("X4") + cmdentry.timetaglo.ToString("X4"));
                            else
                            {
                                new_ttag = cmdentry.timetaghi;
                                // For example, hi 0x0001 and lo 0x0002 give 0x00010002.
                                new_ttag = (new_ttag << 0x10) | cmdentry.timetaglo;
                                if (new_ttag > old_ttag)
                                    Console.Write(", TTag increased");
                                else
                                    Console.Write(", TTag *NOT* increased");
                                old_ttag = new_ttag;
                            }
                            // The low five bits are the word count; 0 is passed unchanged and
                            // printblock reads it as 32.
                            wordCount = cmdentry.command & 0x1F;
                            printblock(msgCount, msgdata2, wordCount);
                        }
                    }
                    msgCount++;
                }
            }
        }



        /// <summary>
        /// Stops and releases the module before reporting, then always exits the process, with code
        /// 1 on a reported error and 0 otherwise, so callers never get control back.
        /// </summary>
        private static void StopRunning(int status, int handle)
        {
            // Runs before any reporting, so the module is stopped and released on the error path
            // too. After an Init_Module_Px failure, the handle argument is the negative status
            // itself.
            Px1553.Stop_Px(handle);
            Px1553.Release_Module_Px(handle);

            if (status < 0 && status != enomsg)
            {
                StringBuilder error_string = new StringBuilder (300);
                Px1553.Get_Error_String_Px(status, error_string);
                Console.WriteLine("---------------------------");
                Console.WriteLine("Error : " + error_string + "... Error status is " + status.ToString());
                Console.WriteLine("Exiting Demo. Test NOT completed successfully.\n\n");
            }

            Console.WriteLine("\nPress any key to exit the program ... ");
            // Cmd.ReadKey returns at once in command-line runs, so unattended runs exit without
            // waiting.
            Cmd.ReadKey();
            System.Environment.Exit(status < 0 && status != enomsg ? 1 : 0);
        }

        /// <summary>
        /// Prints wordCount words of msgdata2 as up to four rows of eight, each row led by its
        /// starting offset in hex, and always returns 0.
        /// </summary>
        private static int printblock(int messageNumber, ushort[] msgdata2, int wordCount)
        {
            int i, j;

            // A count of 0 stands for 32 words, following the 1553 convention for a zero
            // word-count field.
            if (wordCount == 0)
            {
                wordCount = 32;
            }

            Console.WriteLine();

            for (i = 0; i < 4; i++)
            {
                int temp;
                temp = i * 8;
                Console.Write(temp.ToString("X4") + ":  ");

                for (j = 0; j < 8; j++)
                {
                    // Stops mid-row once wordCount words are printed. With 10 words, row 0 prints
                    // 8 and row 1 prints 2; then the line ends and the method returns.
                    if (!((i * 8 + j) < wordCount))
                    {
                        Console.WriteLine("");
                        return 0;
                    }
                    temp = i * 8 + j;
                    // msgdata2 must hold at least wordCount entries, which is at most 32 here.
                    Console.Write(msgdata2[temp].ToString("X4") + "  ");
                }
                Console.WriteLine("");
            }
            return 0;
        }
    }

}

/************************************************************
* Function for parsing arguments that aren't using the 
* Console.WriteLine lines above. They are instead opting
* to use the command line arguments to get information.
************************************************************/
namespace cmdFunctions
{

/// <summary>
/// Static helpers for the demo. IsCmd is global state, so it must be set before any Read helper is
/// called.
/// </summary>
public static class Cmd
    {
        public static bool IsCmd { get; set; }  // Global variable to hold if any command line arguments were entered.

    // atoi - ASCII to Integer function
    public static int atoi(char[] str)
        {       // description: convert from single string number to int
                // Parameters: str - character array of single number of any sign
                // Returns: the given array of characters as an integer

            int res = 0; // Initialize result

            // Initialize sign as positive
            int sign = 1;
            // number up to i (\0)
            int i = 0;
            // Se if there is a '-'.
            if (str[0] == '-')
            {
                // Only a leading '-' counts as a sign; every other character, including '+' and
                // spaces, is added as its offset from '0'. An empty array throws
                // IndexOutOfRangeException at str[0].
                sign = -1;
                // Update offset so first element skipped
                i = 1;
            }

            // Iterate through rest of string
            for (; i < str.Length; i++)
                res = res * 10 + str[i] - '0';

            // For "-42", sign is -1 and res goes to 4 and then 42, giving -42. Very long inputs
            // wrap around silently in the default unchecked context.
            return sign * res;
        }

        // User Input functions to check for commandline
        public static void ReadString(ref string val)
        {
            // In command-line runs the preset value is only echoed, so the output lines up with
            // the prompts, and val keeps its value. Interactively, val takes the line read, which
            // is null at end of input.
            if( IsCmd )
            {
                Console.WriteLine("{0}", val);
            }
            else
            {
                val = Console.ReadLine();
            }
        }

        /// <summary>
        /// Unlike the other Read helpers, a line that is not an int sets val to 0 instead of
        /// throwing.
        /// </summary>
        public static void ReadInt(ref int val)
        {
            if( IsCmd )
            {
                Console.WriteLine("{0}", val);
            }
            else
            {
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

        /// <summary>
        /// Parse errors propagate as FormatException or OverflowException, and a negative entry
        /// also throws.
        /// </summary>
        public static void ReadUInt(ref uint val)
        {
            if( IsCmd )
            {
                Console.WriteLine("{0}", val);
            }
            else
            {
                val = uint.Parse(Console.ReadLine());
            }
        }

        /// <summary>
        /// Same pattern for 64-bit unsigned values; bad input throws.
        /// </summary>
        public static void ReadULong(ref ulong val)
        {
            if( IsCmd )
            {
                Console.WriteLine("{0}", val);
            }
            else
            {
                val = ulong.Parse(Console.ReadLine());
            }
        }

        /// <summary>
        /// Uses hex both ways: the preset prints in lowercase hex, and input such as 1F parses to
        /// 31. A leading 0x is rejected by NumberStyles.HexNumber.
        /// </summary>
        public static void ReadXULong(ref ulong val)
        {
            if( IsCmd )
            {
                Console.WriteLine("{0}", val.ToString("x"));
            }
            else
            {
                val = ulong.Parse(Console.ReadLine(), System.Globalization.NumberStyles.HexNumber);
            }
        }

        /// <summary>
        /// float.Parse uses the current culture, so the accepted decimal separator depends on the
        /// machine's settings.
        /// </summary>
        public static void ReadFloat(ref float val)
        {
            if( IsCmd )
            {
                Console.WriteLine("{0}", val);
            }
            else
            {
                val = float.Parse(Console.ReadLine());
            }
        }

        /// <summary>
        /// Returns at once in command-line runs, so unattended runs never block waiting for a key.
        /// </summary>
        public static void ReadKey()
        {
            if( IsCmd )
            {
                return;
            }
            else
            {
                Console.ReadKey();
            }
        }

        /************************************************************
        * Subroutine monTOInt() converts ASCII Day character string
        * to month number.  The issue here is that both of 2 months
        * start with "J", both of 2 months start with "M" and both
        * of 2 months start with "A".  If a case-insensitive string
        * comparison is used then only one of "JUN", "JUL" & "JAN"
        * will 'compare equal'.  Therefore, to handle these cases, the
        * optional third character of the 3 letter month name is checked
        * to determine the month and the usual first character check
        * is made for the other months.
        * The valid values are Jan-Dec in English.
        ************************************************************/
        public static int monTOInt(char[] mon)
        {
            // Returns 1-12, or 0 when no case matches. Names starting with J or M need three
            // characters and names starting with A need two, otherwise indexing throws. The
            // letters F, S, O, N and D decide on their own, so "Foo" returns 2. Example: "jUn" has
            // 'n' third and 'U' second, giving 6.
            switch (mon[0])
            {
                case 'j':
                case 'J':
                    switch (mon[2])
                    {
                        case 'n':
                        case 'N':
                            switch (mon[1])
                            {
                                case 'A':
                                case 'a':
                                    return 1;
                                case 'U':
                                case 'u':
                                    return 6;
                                default:
                                    break;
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
                    switch (mon[2])
                    {
                        case 'R':
                        case 'r':
                            return 3;
                        case 'Y':
                        case 'y':
                            return 5;
                        default:
                            break;
                    }
                    break;
                case 'A':
                case 'a':
                    switch (mon[1])
                    {
                        case 'P':
                        case 'p':
                            return 4;
                        case 'U':
                        case 'u':
                            return 8;
                        default:
                            break;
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
                default:
                    break;
            }
            return 0;
        }
        /*  Note that this function compares the various absolute magnitude
            times between time slices only to check that truely the specified
            time is after the start time.  It does NOT check the real time
            of day to detect a case when the real time of day has gone backwards
            while the demo was running (which can happen when the local computer's
            time zone has changed.)
        */
        public static int isBigger(ref string date1, ref string date2)
        {
            /* local variables */
            int i11 = 0;
            // i11 and i21 are separate cursors that walk date1 and date2 through the same fixed
            // field layout.
            int i21 = 0;
            int mon1, mon2, day1, day2, hr1, hr2, min1, min2;
            double sec1, sec2;

            // A null date1 returns 0 even when date2 is also null; a null date2 alone returns 1.
            if (date1 == null)
                return 0;
            if (date2 == null)
                return 1;

            // The day takes one or two characters and ends at a space: "5 Jan ..." gives day 5 and
            // "15 Jan ..." gives 15. Strings shorter than the full layout throw
            // IndexOutOfRangeException.
            string day1_tmp = date1[i11].ToString();
            i11++;
            if (date1[i11] != ' ')
            {
                day1_tmp += date1[i11].ToString();
                i11++;
            }
            // Skips the space after the day.
            i11++;

            // The month is exactly the next three characters, later turned into 1-12 by monTOInt.
            string mon1_tmp = date1[i11].ToString();
            i11++;
            mon1_tmp += date1[i11].ToString();
            i11++;
            mon1_tmp += date1[i11].ToString();
            i11++;
            // Skips one separator character after the month, whatever it is.
            i11++;

            // The hour is one or two characters ending at ':', and the ':' is then skipped.
            string hr1_tmp = date1[i11].ToString();
            i11++;
            if (!(date1[i11].Equals(':')))
            {
                hr1_tmp += date1[i11].ToString();
                i11++;
            }
            i11++;

            // The minute is always two characters, followed by one skipped separator.
            string min1_tmp = date1[i11].ToString();
            i11++;
            min1_tmp += date1[i11].ToString();
            i11++;
            i11++;

            // The seconds are the next nine characters, taken as one field; anything after them is
            // ignored.
            string sec1_tmp = date1[i11].ToString();
            i11++;
            sec1_tmp += date1[i11].ToString();
            i11++;
            sec1_tmp += date1[i11].ToString();
            i11++;
            sec1_tmp += date1[i11].ToString();
            i11++;
            sec1_tmp += date1[i11].ToString();
            i11++;
            sec1_tmp += date1[i11].ToString();
            i11++;
            sec1_tmp += date1[i11].ToString();
            i11++;
            sec1_tmp += date1[i11].ToString();
            i11++;
            sec1_tmp += date1[i11].ToString();
            i11++;

            // date2 is cut up in the same way.
            string day2_tmp = date2[i21].ToString();
            i21++;
            if (date2[i21] != ' ')
            {
                day2_tmp += date2[i21].ToString();
                i21++;
            }
            i21++;

            string mon2_tmp = date2[i21].ToString();
            i21++;
            mon2_tmp += date2[i21].ToString();
            i21++;
            mon2_tmp += date2[i21].ToString();
            i21++;

            i21++;

            string hr2_tmp = date2[i21].ToString();
            i21++;
            if (!date2[i21].Equals(':'))
            {
                hr2_tmp += date2[i21].ToString();
                i21++;
            }
            i21++;

            string min2_tmp = date2[i21].ToString();
            i21++;
            min2_tmp += date2[i21].ToString();
            i21++;
            i21++;

            string sec2_tmp = date2[i21].ToString();
            i21++;
            sec2_tmp += date2[i21].ToString();
            i21++;
            sec2_tmp += date2[i21].ToString();
            i21++;
            sec2_tmp += date2[i21].ToString();
            i21++;
            sec2_tmp += date2[i21].ToString();
            i21++;
            sec2_tmp += date2[i21].ToString();
            i21++;
            sec2_tmp += date2[i21].ToString();
            i21++;
            sec2_tmp += date2[i21].ToString();
            i21++;
            sec2_tmp += date2[i21].ToString();
            i21++;

            // Fields are compared from month down to seconds, and the first difference decides.
            // Example: "5 Jan 3:07:..." against "5 Feb 1:00:..." stops at months 1 < 2 and returns
            // 0.
            mon1 = monTOInt(mon1_tmp.ToCharArray());
            mon2 = monTOInt(mon2_tmp.ToCharArray());
            if (mon1 < mon2)
                return 0;
            if (mon1 > mon2)
                return 1;
            day1 = cmdFunctions.Cmd.atoi(day1_tmp.ToCharArray());
            day2 = cmdFunctions.Cmd.atoi(day2_tmp.ToCharArray());
            if (day1 < day2)
                return 0;
            if (day1 > day2)
                return 1;
            hr1 = cmdFunctions.Cmd.atoi(hr1_tmp.ToCharArray());
            hr2 = cmdFunctions.Cmd.atoi(hr2_tmp.ToCharArray());
            if (hr1 < hr2)
                return 0;
            if (hr1 > hr2)
                return 1;
            min1 = cmdFunctions.Cmd.atoi(min1_tmp.ToCharArray());
            min2 = cmdFunctions.Cmd.atoi(min2_tmp.ToCharArray());
            if (min1 < min2)
                return 0;
            if (min1 > min2)
                return 1;
            sec1 = cmdFunctions.Cmd.atoi(sec1_tmp.ToCharArray());
            sec2 = cmdFunctions.Cmd.atoi(sec2_tmp.ToCharArray());
            if (sec1 < sec2)
                return 0;

            // Reached when date1's seconds are not smaller, so equal timestamps also return 1.
            return 1;
        }

        /**************************************************
        Routine to take in a 32 bit integer and convert 
        it from BCD to binary
        **************************************************/
        public static int BCDtoBinary(uint BCDvalue)
        {
            // Each 4-bit nibble is one decimal digit, lowest nibble first: 0x1234 gives 4*1 + 3*10
            // + 2*100 + 1*1000 = 1234. Nibbles above 9 are not rejected and are weighted like
            // digits.
            uint mask = 0x0000000f;
            uint binValue = 0;
            uint mult = 1;

            uint BCD_DIGITS_IN_INT = 8;
            uint SIZE_OF_DIGIT = 4;

            for (int digitCount = 0; digitCount < BCD_DIGITS_IN_INT; digitCount++)
            {
                binValue += (BCDvalue & mask) * mult;
                BCDvalue >>= (int)SIZE_OF_DIGIT;
                mult *= 10;
            }

            // Even an all-ones input gives 15 * 11,111,111 = 166,666,665, so the cast to int never
            // goes negative.
            return (int)binValue;
        }
    }
}
