/*
 * Runs one command-line demo that drives a single 1553 bus message as bus controller through the
 * Px1553 API. It takes device and module numbers from the arguments or from prompts, initializes
 * the module and prints its status, mode and revision, then switches it to BC mode. It builds a
 * command word, one message and a frame around that message, and runs the bus controller. It polls
 * the message entry until the end-of-message bit is set and prints the status bits and words read
 * back. The handle returned by Init_Module_Px is passed to every later call, and StopRunning stops
 * and releases it on every exit path that reaches the hardware. Cmd.IsCmd is set first and decides
 * whether each later read prompts the user or echoes an argument.
 */
using System;
using System.Text;
using cmdFunctions;
using calvivan;

namespace DemoBCgeneralCS
{
    class Program
    {
        /// <summary>
        /// Mode codes compared against the Get_Mode_Px result; BC_MODE is also the value passed to
        /// Set_Mode_Px.
        /// </summary>
        const UInt16 RT_MODE = 0x2;
        const UInt16 BC_RT_MODE = 0x4;
        const UInt16 MON_BLOCK = 0x8;
        const UInt16 MON_LOOKUP = 0x20;
        const UInt16 BC_MODE = 0x4;
        /// <summary>
        /// Single-bit masks tested one at a time against the value returned by Get_Board_Status_Px.
        /// </summary>
        const UInt16 BOARD_READY = 0x1;
        const UInt16 RAM_OK = 0x2;
        const UInt16 TIMERS_OK = 0x4;
        const UInt16 SELF_TEST_OK = 0x8;
        const UInt16 BOARD_HALTED = 0x10;
        /// <summary>
        /// Message type codes; the demo passes only BC2RT and RT2BC to Create_1553_Message_Px.
        /// </summary>
        const UInt16 RT2BC = 0;
        const UInt16 BC2RT = 1;
        const UInt16 RT2RT = 2;
        const UInt16 MODE = 3;
        const UInt16 BRD_RCV = 4;
        const UInt16 BRD_RT2RT = 5;
        const UInt16 BRD_MODE = 6;
        const UInt16 MINOR_FRAME = 15;
        const UInt16 FULLFRAME = 0;
        /// <summary>
        /// END_OF_MSG is the bit the status poll waits for; printstat tests it and the other masks
        /// below against a message entry status.
        /// </summary>
        const UInt16 END_OF_MSG = 0x8000;
        const UInt16 MSG_ERROR = 0x0001;
        const UInt16 ME_SET = 0x1000;
        const UInt16 BAD_SYNC = 0x0008;
        const UInt16 BAD_GAP = 0x0004;
        const UInt16 BAD_STATUS = 0x0800;
        const UInt16 LATE_RESP = 0x0200;
        const UInt16 INVALID_WORD = 0x0080;
        const UInt16 INVALID_MSG = 0x0400;
        const UInt16 WD_CNT_HI = 0x0040;
        const UInt16 WD_CNT_LO = 0x0020;
        const UInt16 BAD_RT_ADDR = 0x0010;

        static void Main(string[] args)
        {
            // data holds the command word plus up to 32 data words (1 + 32 = 33); rcv_data has
            // room for the read-back layouts used by the two print routines, which reach at most
            // index 33.
            const int numDataStatus = 33;
            const int numMsgStatus = 36;

            UInt16[] data = new UInt16[numDataStatus];
            // Thirty-two fixed payload words; the first wordCount of them are sent when the RT
            // receives.
            UInt16[] senddata = { 0x0101, 0x0202, 0x0303, 0x0404, 0x0505, 0x0606, 0x0707, 0x0808, 0x0909, 0x0A0A, 
                                  0x0B0B, 0x0C0C, 0x0D0D, 0x0E0E, 0x0F0F, 0x0F1F, 0x1111, 0x2222, 0x3333, 0x4444, 
                                  0x5555, 0x6666, 0x7777, 0x8888, 0x9999, 0xAAAA, 0xBBBB, 0xCCCC, 0xDDDD, 0xEEEE, 
                                  0xFFFF, 0x0F2F};
            UInt16[] rcv_data = new UInt16[numMsgStatus];
            UInt16 id;
            UInt16 RT_addr;
            int retval = 0;
            int numArgsNeeded = 7;
            int deviceNum, moduleNum, rt, sa, direction, wordCount, numTimes;
            string parameters = "device_number  module_number  rt_number  sub_adress_number  direction  word_count  number_of_times";

            // With no arguments the demo runs interactively: the numeric fields start at 0, and
            // each Cmd.ReadInt call below replaces them with typed input.
            if (args.Length == 0) // non-command prompt
            {
                Cmd.IsCmd = false;
                deviceNum = moduleNum = rt = sa = direction = wordCount = numTimes = 0;
            }
            else
            {
                Cmd.IsCmd = true;

                // The help check runs before the argument count check, so "?" alone prints usage
                // instead of "Not enough arguments".
                if (args[0].Equals("/?") || args[0].Equals("?"))
                {
                    Console.WriteLine("Demo_bc_General_CS" + parameters);
                    return;
                }
                else if (args.Length < numArgsNeeded)
                {
                    Console.WriteLine("Not enough arguments");
                    return;
                }
                else
                {
                    // Arguments are read by position in the order shown in the parameters string;
                    // Cmd.atoi does not validate the digits.
                    deviceNum = Cmd.atoi(args[0].ToCharArray());
                    moduleNum = Cmd.atoi(args[1].ToCharArray());
                    rt = Cmd.atoi(args[2].ToCharArray());
                    sa = Cmd.atoi(args[3].ToCharArray());
                    direction = Cmd.atoi(args[4].ToCharArray());
                    wordCount = Cmd.atoi(args[5].ToCharArray());
                    numTimes = Cmd.atoi(args[6].ToCharArray());
                }
            }
            Console.WriteLine("***********************************************************");
            Console.WriteLine("    Calvivan Bus Controller (General) One Message Demo");
            Console.WriteLine("***********************************************************\n");
            Console.WriteLine("This program prompts you for input for a single message ...");
            Console.WriteLine("   RT, SA, Direction, Word Count, Number of Times to transmit the message.");
            Console.WriteLine("Run program [ demo_rt_general_CS ] using the same RT-SA-Direction, opposite this program.");
            Console.WriteLine("Make sure that the RT program is running before you press GO.\n");
            Console.WriteLine("----------------------------------------------------------------------");
            Console.WriteLine("This program will prompt you for a Device Number, and a Module Number.");
            Console.WriteLine("Device Number: Use 25 for 4000PCI boards");
            Console.WriteLine("               Or use the device number from ExcConfig");
            Console.WriteLine("\nModule Number: Use 0-3 for modules on 4000PCI boards");
            Console.WriteLine("               Use 100 for PCMCIA/EPII cards");
            Console.WriteLine("               Use 100 or 101 for PCMCIA/Px cards");
            Console.WriteLine("               Use 0 or 1 for ExCARD/Px cards (100 or 101 may also be used)");
            Console.WriteLine("----------------------------------------------------------------------\n");

            UInt16 deviceNumber;
            UInt16 moduleNumber;

            if (!Cmd.IsCmd)
            {
                Console.Write("Enter the device number of the Calvivan board (default 25): ");
                string deviceInput = Console.ReadLine();
                // A blank entry selects device 25; any other text must parse as a UInt16 or
                // UInt16.Parse throws.
                deviceNumber = string.IsNullOrWhiteSpace(deviceInput) ? (UInt16)25 : UInt16.Parse(deviceInput);
                Console.Write("Enter the module number of the Px Module: ");
                moduleNumber = UInt16.Parse(Console.ReadLine());
            }
            else
            {
                // Convert.ToUInt16 throws OverflowException for negative values or values above
                // 65535.
                deviceNumber = Convert.ToUInt16(deviceNum);
                moduleNumber = Convert.ToUInt16(moduleNum);
            }

            if (!Cmd.IsCmd)
                Console.WriteLine("Calling Init_Module_Px with device:" + deviceNumber.ToString()
                + "  Module: " + moduleNumber.ToString() + "\n");
            else
                Console.WriteLine("Calling Init_Module_Px");

            // The return value is both the handle and the error code: a negative value is an
            // error, and anything else is the handle used by every later call.
            retval = Px1553.Init_Module_Px(deviceNumber, moduleNumber);
            int handle = retval;

            if (retval < 0)
            {
                Console.WriteLine("Init_Module FAILURE: " + retval.ToString());
                // The failing code is passed as both status and handle; StopRunning then exits the
                // process, so the else branch never runs.
                StopRunning(retval, retval);
            }
            else
            {
                Console.WriteLine("Init_Module PASSED");
                // retval is reused to hold the status bitmask; each flag is printed on its own.
                retval = Px1553.Get_Board_Status_Px(handle);
                Console.WriteLine("Board status is ");
                if ((retval & SELF_TEST_OK) != 0)
                    Console.WriteLine("\tSELF TEST OK  ");

                if ((retval & RAM_OK) != 0)
                    Console.WriteLine("\tRAM OK  ");

                if ((retval & TIMERS_OK) != 0)
                    Console.WriteLine("\tTIMERS OK  ");

                if ((retval & BOARD_READY) != 0)
                    Console.WriteLine("\tBOARD READY\n");
                else
                    Console.WriteLine("\tBOARD NOT READY\n");

                if (!Cmd.IsCmd)
                    Console.WriteLine("Board Id = 0x" + Px1553.Get_Id_Px(handle).ToString("x"));

                // The module must be switched to BC mode before any message or frame is created.
                retval = Px1553.Set_Mode_Px(handle, BC_MODE);

                if (retval < 0)
                {
                    Console.WriteLine("Set_Mode returned error");
                    StopRunning(retval, handle);
                }
                else
                {
                    Console.WriteLine("Set Mode Passed");
                    retval = Px1553.Get_Mode_Px(handle);

                    // BC_RT_MODE and BC_MODE hold the same value, so this first comparison catches
                    // that mode.
                    if (retval == BC_RT_MODE)
                        Console.WriteLine("Board is configured as Bus_Controller / Concurrent-RT(s)");
                    else if (retval == RT_MODE)
                        Console.WriteLine("Board is configured as Remote Terminal(s)");
                    else if (retval == MON_BLOCK)
                        Console.WriteLine("Board is configured as Monitor in Sequential Mode");
                    else if (retval == MON_LOOKUP)
                        Console.WriteLine("Board is configured as Monitor in Table Lookup Mode");
                    else if (retval == BC_MODE)
                        Console.WriteLine("Board is configured as Bus Controller");
                    else
                        Console.WriteLine("Bad configuration = {0:x}", retval);

                    retval = Px1553.Get_Rev_Level_Px(handle);
                    // The revision is split into two hexadecimal digits: 0x23 (35) gives major 35
                    // / 16 = 2 and minor 35 % 16 = 3, printed as "2.3".
                    int major = retval / 16;
                    int minor = retval % 16;

                    if (!Cmd.IsCmd)
                        Console.WriteLine("Board revision level is : " + major.ToString("X") + "." + minor.ToString("X"));

                    // get data for the message
                    Console.Write("\nSelect an RT number (0-31): ");
                    // In command-line mode ReadInt only echoes the argument value; interactively
                    // it reads a line and stores 0 if the text does not parse.
                    Cmd.ReadInt(ref rt);
                    // A negative entry makes Convert.ToUInt16 throw here, since the typed ranges
                    // are shown but not checked.
                    RT_addr = Convert.ToUInt16(rt);

                    Console.Write("Select a SubAddress number (0-31): ");
                    Cmd.ReadInt(ref sa);
                    UInt16 SA = Convert.ToUInt16(sa);

                    Console.Write("Select a direction (0=Receive, 1=Transmit): ");
                    Cmd.ReadInt(ref direction);
                    UInt16 DIR = Convert.ToUInt16(direction);

                    Console.Write("Select a Word Count (1-32): ");
                    Cmd.ReadInt(ref wordCount);
                    UInt16 WORD_COUNT = Convert.ToUInt16(wordCount);

                    Console.Write("Number of times to send the message over the bus (1-255, 0=continuous): ");
                    Cmd.ReadInt(ref numTimes);
                    UInt16 NUM_TIMES = Convert.ToUInt16(numTimes);

                    // create the command word
                    UInt16[] wordArr = new UInt16[1];
                    // The command word comes back through the one-element array and becomes
                    // data[0], ahead of any data words; the return value is not checked.
                    retval = Px1553.Command_Word_Px(RT_addr, DIR, SA, WORD_COUNT, wordArr);
                    data[0] = wordArr[0];

                    // Only a receive message carries data words from the BC, copied into
                    // data[1..WORD_COUNT]; for a transmit message data holds just the command
                    // word.
                    if (DIR == 0)
                    {
                        //receive
                        for (int i = 0; i < WORD_COUNT; i++)
                        {
                            data[i + 1] = senddata[i];
                        }
                    }
                    else
                    {
                        //transmit
                    }

                    // create the 1553 Message
                    short[] msgId = new short[1];
                    // The second argument is the message type: BC2RT when the RT receives, RT2BC
                    // when it transmits.
                    if (DIR == 0)
                    {
                        retval = Px1553.Create_1553_Message_Px(handle, BC2RT, data, msgId);
                    }
                    else
                    {
                        retval = Px1553.Create_1553_Message_Px(handle, RT2BC, data, msgId);
                    }
                    Console.WriteLine("Create_1553_Message returns message id " + msgId[0].ToString());

                    // create the 1553 Frame
                    Px1553.FRAME[] bcFrame = new Px1553.FRAME[3];
                    for (int i = 0; i < 3; i++)
                    {
                        bcFrame[i] = new Px1553.FRAME();
                    }

                    bcFrame[0].id = msgId[0];
                    bcFrame[0].gaptime = 100;
                    bcFrame[1].id = 0;
                    // The frame id is narrowed to UInt16 and is the key for both Start_Frame_Px
                    // and the status poll.
                    id = (UInt16)Px1553.Create_Frame_Px(handle, bcFrame);
                    Console.WriteLine("Create_Frame_Px returns " + id.ToString());

                    Console.WriteLine("\nPress any key to start transmitting the message ...");
                    // In command-line mode Cmd.ReadKey returns at once, so transmission starts
                    // without waiting.
                    Cmd.ReadKey();

                    Console.WriteLine("\nGO...");
                    bool flag = true;

                    // Interactively the loop repeats until Esc is pressed; in command-line mode it
                    // clears flag once the message count reaches NUM_TIMES, so it runs once.
                    while (flag)
                    {
                        // start the frame
                        retval = Px1553.Start_Frame_Px(handle, id, 0);
                        Console.WriteLine("Start_Frame returns " + retval.ToString());

                        Px1553.Set_Frame_Time_Px(handle, 2000);

                        Console.WriteLine("\nCalling Run_BC to start the BC running " + NUM_TIMES.ToString() + " times");
                        // The prompt text describes NUM_TIMES 0 as continuous transmission.
                        retval = Px1553.Run_BC_Px(handle, NUM_TIMES);
                        Console.WriteLine("Run_BC returns " + retval.ToString());

                        // get the message status
                        UInt16[] statusTF = new UInt16[1];
                        // The loop spins with no delay or limit until entry 0 of the frame reports
                        // END_OF_MSG, so it holds the thread until the message completes.
                        do
                        {
                            retval = Px1553.Get_Msgentry_Status_Px(handle, id, 0, statusTF);
                        } while ((statusTF[0] & END_OF_MSG) != END_OF_MSG);

                        Console.WriteLine("Status of message id " + msgId[0].ToString() + " is 0x" + statusTF[0].ToString("X"));
                        printstat(statusTF[0]);

                        // read the 1553 data
                        if (DIR == 1)
                        {
                            // Both directions read into the same buffer; only the print routine,
                            // which knows where the status word sits, differs.
                            Px1553.Read_Message_Px(handle, msgId[0], rcv_data);
                            printTransmitMessage(rcv_data, WORD_COUNT);
                        }
                        else
                        {
                            Px1553.Read_Message_Px(handle, msgId[0], rcv_data);
                            printReceiveMessage(rcv_data, WORD_COUNT);
                        }

                        if (!Cmd.IsCmd)
                        {
                            Console.Write("\nRun again ? (ESC = NO, any other key = YES): ");
                            if (Console.ReadKey(true).Key == System.ConsoleKey.Escape)
                                break;
                        }
                        else
                        {
                            // The loop busy-waits on the library's message count; with NUM_TIMES
                            // 0, any uint count satisfies count >= 0, so it ends on the first
                            // read.
                            uint[] count = new uint[1];
                            while (true)
                            {
                                Px1553.Get_Message_Count_Px(handle, count);
                                if (count[0] >= NUM_TIMES)
                                {
                                    flag = false;
                                    break;
                                }
                            }
                        }
                    }

                    Console.WriteLine("\nDemo complete ...");
                    // A positive status skips the error text, and StopRunning exits with code 0.
                    StopRunning(1, handle);
                }
            }
        }

        /// <summary>
        /// Stops and releases the module, prints the library's error text when status is negative,
        /// and ends the process with exit code 1 then, 0 otherwise.
        /// </summary>
        static void StopRunning(int status, int handle)
        {
            Px1553.Stop_Px(handle);
            Px1553.Release_Module_Px(handle);

            if (status < 0)
            {
                // The library writes the error text into this 300-character buffer.
                StringBuilder errStr = new StringBuilder(300);
                Px1553.Get_Error_String_Px(status, errStr);
                Console.WriteLine("---------------------------");
                Console.WriteLine("Error : " + errStr + "... Error status is " + status.ToString());
                Console.WriteLine("Exiting Demo. Test NOT completed successfully.\n\n");
            }

            Console.WriteLine("Press any key to exit the program ... ");
            Cmd.ReadKey();
            Environment.Exit(status < 0 ? 1 : 0);
        }

        /// <summary>
        /// Returns 0 on every path. Without END_OF_MSG only the incomplete notice is printed and
        /// the error bits are not checked. For example, 0x8801 prints END_OF_MSG, MSG_ERROR and
        /// BAD_STATUS. A UInt16 status widens to uint implicitly.
        /// </summary>
        static int printstat(uint stat)
        {
            if ((stat & END_OF_MSG) == END_OF_MSG)
                Console.WriteLine("\tEND_OF_MSG  ");
            else
            {
                Console.WriteLine("\tInvalid status - Message not yet complete\n");
                return 0;
            }

            if ((stat & MSG_ERROR) == MSG_ERROR)
                Console.WriteLine("\tMSG_ERROR  ");

            if ((stat & ME_SET) == ME_SET)
                Console.WriteLine("\tME_SET  ");

            if ((stat & BAD_STATUS) == BAD_STATUS)
                Console.WriteLine("\tBAD_STATUS  ");

            if ((stat & INVALID_MSG) == INVALID_MSG)
                Console.WriteLine("\tINVALID_MSG  ");

            if ((stat & LATE_RESP) == LATE_RESP)
                Console.WriteLine("\tLATE_RESP  ");

            if ((stat & INVALID_WORD) == INVALID_WORD)
                Console.WriteLine("\tINVALID_WORD  ");

            if ((stat & WD_CNT_HI) == WD_CNT_HI)
                Console.WriteLine("\tWD_CNT_HI  ");

            if ((stat & WD_CNT_LO) == WD_CNT_LO)
                Console.WriteLine("\tWD_CNT_LO  ");

            if ((stat & BAD_RT_ADDR) == BAD_RT_ADDR)
                Console.WriteLine("\tBAD_RT_ADDR  ");

            if ((stat & BAD_SYNC) == BAD_SYNC)
                Console.WriteLine("\tBAD_SYNC  ");

            if ((stat & BAD_GAP) == BAD_GAP)
                Console.WriteLine("\tBAD_GAP  ");

            return 0;
        } // printstat

        /// <summary>
        /// Expects the transmit layout: command word at 0, RT status at 1, and data words from
        /// index 2. It prints up to four rows of eight words, each labelled with the hex offset of
        /// its first word, and stops mid-row at wordCount. For example, wordCount 10 prints row
        /// 0000 with indices 2-9 and row 0008 with indices 10-11, then returns.
        /// </summary>
        static int printTransmitMessage(UInt16[] msgdata2, int wordCount)
        {
            const int columns = 8;
            const int rows = 4;

            // A word count of 0 is treated as a full 32-word message.
            if (wordCount == 0)
            {
                wordCount = 32;
            }

            Console.WriteLine("\n");
            Console.WriteLine("Command word is 0x" + msgdata2[0].ToString("X4") + ", RT Status Word is 0x" + msgdata2[1].ToString("X4") + ", Data words are...");

            for (int i = 0; i < rows; i++)
            {
                int val = i * columns;
                Console.Write(val.ToString("X4") + ":  ");

                for (int j = 0; j < columns; j++)
                {
                    if (((i * columns) + j) >= wordCount)
                    {
                        Console.WriteLine("");
                        return 0;
                    }
                    val = i * columns + j + 2;
                    Console.Write(msgdata2[val].ToString("X4") + "  ");
                }
                Console.WriteLine("");
            }
            return 0;
        } // printTransmitMessage

        /// <summary>
        /// Expects the receive layout: command word at 0, data words at 1..wordCount, and the RT
        /// status word right after them. For example, wordCount 3 reads the status from index 4 and
        /// the data from indices 1-3.
        /// </summary>
        static int printReceiveMessage(UInt16[] msgdata2, int wordCount)
        {
            const int columns = 8;
            const int rows = 4;

            if (wordCount == 0)
            {
                wordCount = 32;
            }

            Console.WriteLine("\n");
            // The status index depends on the word count, so the 0-to-32 substitution above must
            // happen first.
            Console.WriteLine("Command word is 0x" + msgdata2[0].ToString("X4") + ", RT Status Word is 0x" + msgdata2[wordCount + 1].ToString("X4") + ", Data words are...");

            for (int i = 0; i < rows; i++)
            {
                int val = i * columns;
                Console.Write(val.ToString("X4") + ":  ");

                for (int j = 0; j < columns; j++)
                {
                    if (((i * columns) + j) >= wordCount)
                    {
                        Console.WriteLine("");
                        return 0;
                    }
                    val = i * columns + j + 1;
                    Console.Write(msgdata2[val].ToString("X4") + "  ");
                }
                Console.WriteLine("");
            }
            return 0;
        } // printReceiveMessage

    } // Class Program
} // Namespace DemoBCgeneralCS
