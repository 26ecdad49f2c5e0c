/*
 * Writes a board and module information report for one device to a text file in the working
 * directory, named after the current minute, then opens that file through the shell. The device
 * number comes from the first command-line argument, parsed by Cmd.atoi with Cmd.IsCmd set to
 * true, or from a console prompt that defaults to 25. Exc4000ST queries return the board type, the
 * type of each of the eight module slots, the DIP switch value and the interface revision. The
 * module types are stored in ModuleType so that a second pass can initialise each M4K1553Px slot
 * through Px1553 and report its IDs, revisions, card type and status bits. Each numeric result is
 * translated through the constant tables at the top of Program.
 */
using System;
using System.Text;
using calvivan;
using Px1553 = calvivan.Px1553;
using System.IO;


namespace demo_information_1553_CS

//NOTE: make sure to add a reference in your project for the
//         Exc4000STCS C# wrapper library
{
    class Program
    {
        // Board types
        private const Int32 EXC4000_BRDTYPE_PCI = 0x4000;
        private const Int32 EXC4000_BRDTYPE_CPCI = 0x4001;
        private const Int32 EXC4000_BRDTYPE_MCH_PCI = 0x4002;
        private const Int32 EXC4000_BRDTYPE_MCH_CPCI = 0x4003;
        private const Int32 EXC4000_BRDTYPE_MCH_PMC = 0x4004;
        private const Int32 EXC4000_BRDTYPE_429_PMC = 0x4005;
        private const Int32 EXC2000_BRDTYPE_PCI = 0x4006;
        private const Int32 EXC4000_BRDTYPE_P104P = 0x4007;  //Pentium/PII/PIII, PC/104+ form factor - no longer available
        private const Int32 EXC4000_BRDTYPE_PCIHC = 0x4008;  //non-PLX - highcompatibility board - no longer available
        private const Int32 EXC4000_BRDTYPE_708_PMC = 0x4009;
        private const Int32 EXC4000_BRDTYPE_1553PX_PMC = 0x400A;
        private const Int32 EXC4000_BRDTYPE_DISCR_PCI = 0x400D;

        private const Int32 EXC8000_BRDTYPE_CPCI = 0x8001;  //no longer available

        /// <summary>
        /// The 0xE4xx/0xE8xx codes still fit in 16 bits, so they compare directly against the
        /// UInt16 the board-type query fills in.
        /// </summary>
        private const Int32 EXC4000_BRDTYPE_PCIE = 0xE400;
        private const Int32 EXC2000_BRDTYPE_PCIE = 0xE406;
        private const Int32 EXCARD_BRDTYPE_1553PX = 0xE401;
        private const Int32 EXCARD_BRDTYPE_429RTX = 0xE402;
        private const Int32 MINIPCIE_BRDTYPE_1553PX = 0xE403;
        private const Int32 MINIPCIE_BRDTYPE_429RTX = 0xE404;
        private const Int32 EXC4500_BRDTYPE_PCIE_VPX = 0xE450;
        private const Int32 EXC4000_BRDTYPE_PCIE64 = 0xE444;
        private const Int32 EXC_BRDTYPE_664PCIE = 0xE664;
        private const Int32 EXC8000_BRDTYPE_PCIe = 0xE800;
        private const Int32 EXC8000_BRDTYPE_PCIEHC = 0xE801;
        private const Int32 EXC_BRDTYPE_8000P104e = 0xE807;
        private const Int32 EXC8000_BRDTYPE_PCIE_VPX = 0xE850;

        private const Int32 EXC_BRDTYPE_1394PCI = 0x1394;
        private const Int32 EXC_BRDTYPE_1394PCIE = 0xEF00;
        private const Int32 EXC_BRDTYPE_UNET = 0x5502;
        private const Int32 EXC_BRDTYPE_RNET = 0x5505;
        private const Int32 EXC_BRDTYPE_USB_INLINE = 0x5507;
        private const Int32 EXC_BRDTYPE_UNET2 = 0x5508;

        // 4000 Module Type Definitions
        private const Int32 EXC4000_MODTYPE_SERIAL = 2;  //M4KSerial
        /// <summary>
        /// Module codes fit in the low five bits. EXC4000_MODTYPE_NONE (31, all five bits set) also
        /// serves as the mask in the module scan, while CAN825 (40) needs more than five bits and
        /// is matched on the full value.
        /// </summary>
        private const Int32 EXC4000_MODTYPE_MCH = 3;     //M4K1553MCH
        private const Int32 EXC4000_MODTYPE_RTX = 4;     //M4K429RTx
        private const Int32 EXC4000_MODTYPE_PX = 5;      //M4K1553Px
        private const Int32 EXC4000_MODTYPE_MMSI = 6;    //M4KMMSI
        private const Int32 EXC4000_MODTYPE_708 = 7;     //M4K708
        private const Int32 EXC4000_MODTYPE_MA = 8;
        private const Int32 EXC4000_MODTYPE_CAN825 = 40; //825 CAN controller
        private const Int32 EXC4000_MODTYPE_CAN = 12;    //M4KCAN
        private const Int32 EXC4000_MODTYPE_DIO = 13;    //M4KDiscrete
        private const Int32 EXC4000_MODTYPE_H009 = 9;    //M4KH009
        private const Int32 EXC4000_MODTYPE_M4KETHERNET = 14;    //M4KEthernet
        private const Int32 EXC4000_MODTYPE_SERIAL_PLUS = 18;    //M4KSerial+
        private const Int32 EXC4000_MODTYPE_AFDX_TX = 28;    //AFDX_TX
        private const Int32 EXC4000_MODTYPE_AFDX_RX = 26;    //AFDX_RX
        private const Int32 EXC4000_MODTYPE_ETHERNET = 27;    //ETH_PCIe
        private const Int32 EXC4000_MODTYPE_NONE = 31;   //No module present

        // 1760 Type Definitions
        private const Int32 MOD_1760 = 0x1760;   // Dual Function, Mon/Multi
        /// <summary>
        /// Codes returned by Get_Card_Type_Px, compared as whole 16-bit values.
        /// </summary>
        private const Int32 MOD_1760_MON_ONLY = 0x4D17;   // Mon only
        private const Int32 MOD_1760_SF = 0x1F17;   // Single Function
        // 1553 Type Definitions
        private const Int32 MOD_1553 = 0x1553;   // Dual Function, Mon/Multi
        private const Int32 MOD_1553_MON_ONLY = 0x4D53;   // Mon only
        private const Int32 MOD_1553_SF = 0x1F53;   // Single Function

        // Board status bit definitions
        private const Int32 BOARD_READY = 0x0001;
        /// <summary>
        /// Each status flag is a single bit, tested independently with &amp; against the value
        /// Get_Board_Status_Px returns.
        /// </summary>
        private const Int32 RAM_OK = 0x0002;
        private const Int32 TIMERS_OK = 0x0004;
        private const Int32 SELF_TEST_OK = 0x0008;
        private const Int32 BOARD_HALTED = 0x0010;

        static void Main(string[] args)
        {
            Int32 module, ret;      // used for status returns for secondary modules, Px, and Connexall
            Int32 dev, i;       // used for device number and modules loop
            int cmdParamNum = 1;    // used for command line arguments
            byte[] buffer;

            // One entry per slot 0–7. An entry stays 0 when its query fails, and 0 & 31 never
            // equals the Px code, so the status pass skips that slot.
            UInt16[] ModuleType = new UInt16[8];
            UInt16 device;
            string full_filename;

            string device_number = "device_number";
 
            DateTime date = DateTime.Now;
            // The pattern contains no ':' or '/', so the result can go into a file name; hour and
            // minute are joined by a hyphen. It resolves only to the minute, so two runs in the
            // same minute get the same name, and StreamWriter(string) overwrites the earlier file.
            string format = "MMM ddd d HH-mm yyyy";

            System.Console.WriteLine(date.ToString(format));

            string fileName = Directory.GetCurrentDirectory();
            // Joined with a backslash, which is Windows path syntax.
            full_filename = fileName + "\\demo-information-1553-" + date.ToString(format) + ".txt";


            // The report file is created or truncated here, before the arguments are checked.
            System.IO.StreamWriter file = new System.IO.StreamWriter(full_filename);

            
            // With no arguments the program runs interactively and prompts for the device later;
            // dev is not used on that path.
            if (args.Length == 0)
            {
                cmdFunctions.Cmd.IsCmd = false;
                dev = 0;
            }
            else
            {
                // Any argument switches the Cmd readers to echo mode and makes args[0] the device
                // number.
                cmdFunctions.Cmd.IsCmd = true;

                // "/?" or "?" prints a usage line and exits before any board is queried.
                if (args[0].Equals("/?") || args[0].Equals("?"))
                {
                    Console.WriteLine("Demo_bc_General_CS" + device_number);
                        return;
                }

                if (args.Length < cmdParamNum)
                    {
                        Console.WriteLine("Not enough arguments");
                        return;
                    }
                // Example: "25" gives 25. A leading '-' gives a negative value, which
                // Convert.ToUInt16 rejects with OverflowException when the device is set below.
                dev = cmdFunctions.Cmd.atoi(args[0].ToCharArray());   // device number
            }


            System.Console.WriteLine("***********************************************************");
            System.Console.WriteLine("    Calvivan 1553Px Board Type Information");
            System.Console.WriteLine("***********************************************************");
            System.Console.WriteLine("----------------------------------------------------------------------");
            System.Console.WriteLine("This program will prompt you for a Device Number, and a Module Number.");
            System.Console.WriteLine("Device Number: Use 25 for 4000PCI boards");
            System.Console.WriteLine("               Or use the device number from ExcConfig");
            System.Console.WriteLine("The program output is a file in the folder where the EXE sits.");
            System.Console.WriteLine(" The filename is: " + full_filename);
            System.Console.WriteLine("----------------------------------------------------------------------\n");

            // The raw line is read instead of calling Cmd.ReadInt so that blank input can map to
            // 25; non-numeric or out-of-range text makes UInt16.Parse throw.
            if (!cmdFunctions.Cmd.IsCmd)
            {
                Console.Write("Enter the device number of the Calvivan board (default 25): ");
                string deviceInput = Console.ReadLine();
                if (String.IsNullOrWhiteSpace(deviceInput))
                    device = 25;
                else
                    device = UInt16.Parse(deviceInput);
            }
            else
                device = Convert.ToUInt16(dev);

            // The header is written before any board access, so it is present even when the
            // board-type query fails.
            file.WriteLine("Calvivan 1553Px Board Type Information");
            file.WriteLine("");
            file.WriteLine("[-- This file is named : " + full_filename + "--]");
            file.WriteLine("");
            file.WriteLine("-------------------------------------");
            file.WriteLine("--  Board Level Status Information --");
            file.WriteLine("-------------------------------------");
            file.WriteLine("");


            //  4000 Board Type
            UInt16[] wtempType = new UInt16[1];
            // Each wrapper query fills element 0 of a one-element array and returns 0 on success.
            // The rest of the report is written only when the board type can be read; otherwise
            // the report is closed with just its header.
            ret = Exc4000ST.Get_4000Board_Type(device, wtempType);
            if (ret == 0)
            {
                String tempString;
                // Board codes are compared as exact values; a code with no entry here falls to the
                // final else branch.
                if (wtempType[0] == EXC4000_BRDTYPE_PCI) { tempString = "EXC-4000PCI"; }
                else if (wtempType[0] == EXC4000_BRDTYPE_CPCI) { tempString = "EXC-4000cPCI"; }
                else if (wtempType[0] == EXC4000_BRDTYPE_MCH_PCI) { tempString = "EXC-1553PCI/MCH"; }
                else if (wtempType[0] == EXC4000_BRDTYPE_MCH_CPCI) { tempString = "EXC-1553cPCI/MCH"; }
                else if (wtempType[0] == EXC4000_BRDTYPE_MCH_PMC) { tempString = "EXC-1553PMC/MCH"; }
                else if (wtempType[0] == EXC4000_BRDTYPE_429_PMC) { tempString = "DAS-429PMC/RTx"; }
                else if (wtempType[0] == EXC2000_BRDTYPE_PCI) { tempString = "EXC-2000PCI"; }
                else if (wtempType[0] == EXC4000_BRDTYPE_P104P) { tempString = "EXC-4000P104Plus"; }
                else if (wtempType[0] == EXC4000_BRDTYPE_708_PMC) { tempString = "EXC-708PMC"; }
                else if (wtempType[0] == EXC4000_BRDTYPE_1553PX_PMC) { tempString = "EXC-1553PMC/Px"; }
                else if (wtempType[0] == EXC4000_BRDTYPE_DISCR_PCI) { tempString = "EXC-DiscretePCI"; }
                else if (wtempType[0] == EXC8000_BRDTYPE_CPCI) { tempString = "EXC-8000cPCI"; }
                else if (wtempType[0] == EXC4000_BRDTYPE_PCIE) { tempString = "EXC-4000PCIe"; }
                else if (wtempType[0] == EXCARD_BRDTYPE_1553PX) { tempString = "EXC-1553ExCARD/Px"; }
                else if (wtempType[0] == EXCARD_BRDTYPE_429RTX) { tempString = "EXC-429ExCARD/RTx"; }
                else if (wtempType[0] == MINIPCIE_BRDTYPE_1553PX) { tempString = "EXC-1553mPCIe/Px"; }
                else if (wtempType[0] == MINIPCIE_BRDTYPE_429RTX) { tempString = "DAS-429mPCIe/RTx[-717]"; }
                else if (wtempType[0] == EXC2000_BRDTYPE_PCIE) { tempString = "EXC-2000PCIe"; }
                else if (wtempType[0] == EXC4500_BRDTYPE_PCIE_VPX) { tempString = "EXC-4500ccVPX"; }
                else if (wtempType[0] == EXC4000_BRDTYPE_PCIE64) { tempString = "EXC-4000PCIe64"; }
                else if (wtempType[0] == EXC_BRDTYPE_664PCIE) { tempString = "EXC-664PCIe"; }
                else if (wtempType[0] == EXC8000_BRDTYPE_PCIe) { tempString = "EXC-8000PCIe"; }
                else if (wtempType[0] == EXC8000_BRDTYPE_PCIEHC) { tempString = "EXC-8000PCIeHC"; }
                else if (wtempType[0] == EXC_BRDTYPE_8000P104e) { tempString = "EXC-8000PCIe104"; }
                else if (wtempType[0] == EXC8000_BRDTYPE_PCIE_VPX) { tempString = "EXC-8000VPX"; }
                else if (wtempType[0] == EXC_BRDTYPE_1394PCI) { tempString = "EXC-1394PCI"; }
                else if (wtempType[0] == EXC_BRDTYPE_1394PCIE) { tempString = "EXC-1394PCIe"; }
                else if (wtempType[0] == EXC_BRDTYPE_UNET) { tempString = "EXC-UNET"; }
                else if (wtempType[0] == EXC_BRDTYPE_RNET) { tempString = "EXC-RUNET"; }
                else if (wtempType[0] == EXC_BRDTYPE_USB_INLINE) { tempString = "EXC-1553USB/Px"; }
                else if (wtempType[0] == EXC_BRDTYPE_UNET2) { tempString = "EXC-UNET2"; }
                else { tempString = "Error : " + ret.ToString(); }

                // The raw code is printed in uppercase hex next to the name, e.g. 0x4000 appears
                // as "0x4000 [ EXC-4000PCI]".
                file.WriteLine("Board Type is: 0x" + wtempType[0].ToString("X") + " [ " + tempString + "]");
                file.WriteLine("");

                // scan the modules
                UInt16[] wtempMod = new UInt16[1];
                // Slots are queried from 0 to 7; a failed query writes no line for that slot and
                // leaves its ModuleType entry at 0.
                for (i = 0; i < 8; i++)
                {
                    ret = Exc4000ST.Get_4000Module_Type(device, (UInt16)i, wtempMod);
                    if (ret == 0)
                    {
                        // The unmasked value is kept for the Px status pass below.
                        ModuleType[i] = wtempMod[0];
                        // put the type in the requested window through
                        // a test of the bits - mask the unused upper bits
                        if ((wtempMod[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_SERIAL)	//M4KSerial
                        {
                            // Example: a raw value of 0x22 (34) masks to 34 & 31 = 2 and is
                            // reported as M4KSerial; the upper bits play no part in the match.
                            tempString = "M4KSerial";
                        }
                        else if ((wtempMod[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_MCH)	//M4K1553MCH
                        {
                            tempString = "M4K1553MCH";
                        }
                        else if ((wtempMod[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_RTX)	//M4K429RTx
                        {
                            tempString = "M4K429RTx";
                        }
                        else if ((wtempMod[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_PX)	//M4K1553Px
                        {
                            tempString = "M4K1553Px";
                        }
                        else if ((wtempMod[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_MMSI)	//M4KMMSI
                        {
                            tempString = "M4KMMSI";
                        }
                        else if ((wtempMod[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_708)	//M4K708
                        {
                            tempString = "M4K708";
                        }
                        else if ((wtempMod[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_H009)	//M4KH009
                        {
                            tempString = "M4KH009";
                        }
                        else if ((wtempMod[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_CAN)	//M4KCAN
                        {
                            tempString = "M4KCAN";
                        }
                        else if ((wtempMod[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_DIO)	//M4KDiscrete
                        {
                            tempString = "M4KDiscrete";
                        }
                        else if ((wtempMod[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_M4KETHERNET)	//M4KEthernet
                        {
                            tempString = "M4KETH";
                        }
                        else if (wtempMod[0] == EXC4000_MODTYPE_CAN825)	//825 CAN controller
                        {
                            // Matched on the full value because 40 & 31 = 8, which no masked
                            // branch tests.
                            tempString = "M4K825CAN";
                        }										//M4K825CAN
                        else if ((wtempMod[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_SERIAL_PLUS)	//M4KSerial+
                        {
                            tempString = "M4KSerialPlus";
                        }
                        else if ((wtempMod[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_AFDX_RX)	//AFDX_RX
                        {
                            tempString = "AFDX_RX";
                        }
                        else if ((wtempMod[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_ETHERNET)	//ETH_PCIe
                        {
                            tempString = "ETH_PCIe";
                        }
                        else if ((wtempMod[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_AFDX_TX)	//AFDX_TX
                        {
                            tempString = "AFDX_TX";
                        }
                        else if ((wtempMod[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_NONE)   //No module present
                        {
                            // A masked value of 31, all five low bits set, marks an empty slot.
                            tempString = "No module present";
                        }
                        else if (wtempMod[0] == 0x37)
                        {
                            // Reached only when no earlier branch matched; 0x37 = 55 masks to 23,
                            // which no masked branch tests, so the full value is compared here.
                            tempString = "M4K717";
                        }
                        else
                        {
                            // Any other code ends here, for example a masked value of 0 or 8 whose
                            // full value is not 40.
                            tempString = "this position does not accept a module on this card";
                        }

                        file.WriteLine("Module " + i.ToString() + " is of type : " + tempString);
                    }
                }	// end module look-up loop
                file.WriteLine("");


                // dip switch information - returns DSW1 0's and DSW2 0's and 1's
                UInt16[] wtempDIP = new UInt16[1];
                ret = Exc4000ST.Get_UniqueID_P4000(device, wtempDIP);
                if (ret == 0)
                {
                    file.WriteLine("Dip Switch setting is: 0x" + wtempDIP[0].ToString("X"));
                }
                else
                {
                    // A failed query writes the wrapper's return code, and the report continues.
                    file.WriteLine("Error : " + ret.ToString());
                }
                file.WriteLine("");


                // 4000 INTERFACE
                UInt16[] wtemp4KI = new UInt16[1];
                ret = Exc4000ST.Get_4000Interface_Rev(device, wtemp4KI);
                if (ret == 0)
                {
                    file.WriteLine("4000 Interface Rev is: 0x" + wtemp4KI[0].ToString("X"));
                }
                else
                {
                    // As with the DIP switch, a failure is logged with its return code and does
                    // not stop the report.
                    file.WriteLine("Error: " + ret.ToString());
                }
                file.WriteLine("");
                file.WriteLine("");


                //-------------------------------------------------
                // check status of all 1553Px in system
                file.WriteLine("-------------------------------");
                file.WriteLine("-- Module Status Information --");
                file.WriteLine("-------------------------------");
                for (i = 0; i < 8; i++)  //board loop
                {
                    // Uses the types stored in the first pass; e.g. a raw 0x25 (37) masks to 37 &
                    // 31 = 5 and is visited.
                    if ((ModuleType[i] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_PX)
                    {
                        file.WriteLine("Module " + i.ToString() + " is a M4K1553Px module");
                        // A negative result is a failure, whose text Get_Error_String_Px writes
                        // into a builder with an initial capacity of 300; otherwise the result is
                        // reported as a pass.
                        ret = Px1553.Init_Module_Px(device, (UInt16)i);
                        if (ret < 0)
                        {
                            StringBuilder strBuilder = new StringBuilder(300);
                            Px1553.Get_Error_String_Px(ret, strBuilder);
                            file.WriteLine("Init_Module_Px Failure : " + strBuilder);

                        }
                        else
                        {
                            file.WriteLine("Init_Module_Px PASSED");
                        }

                        // The init result becomes the module value passed to every Px call below
                        // for this slot.
                        module = ret;

                        buffer = new byte[1];
                        // The peek's return code is not checked; the byte value alone picks the
                        // M8K or M4K label.
                        ret = Px1553.Exc_Peek_BYTE_Px(module, 0x70FC, buffer);
                        if (buffer[0] == 8) /* 1PJ1 card in board type field */
                            file.WriteLine("--- Module " + i.ToString() + " is an M8K1553Px module ...");
                        else
                            file.WriteLine("--- Module " + i.ToString() + " is an M4K1553Px module ...");

                        // Get_Id_Px returns its value directly instead of filling an array, and it
                        // is printed in hex.
                        file.WriteLine("Board Id = 0x" + Px1553.Get_Id_Px(module).ToString("X"));

                        ret = Px1553.Get_Rev_Level_Px(module);
                        // The revision is split into two hex digits: 0x23 (35) gives 35 / 16 = 2
                        // and 35 % 16 = 3, printed as "2.3".
                        Int32 pk = ret / 16;
                        Int32 pj = ret % 16;
                        file.WriteLine("Firmware revision level is : " + pk.ToString("X") + "." + pj.ToString("X"));

                        ushort[] wstatus = new ushort[1];  //Int16 width - 16bits
                        ret = Px1553.Exc_Peek_WORD_Px(module, 0x700E, wstatus);
                        // The same split is applied to the 16-bit word at 0x700E; a value above
                        // 0xFF keeps its upper bits in the first part, e.g. 0x123 gives "12.3".
                        pk = wstatus[0] / 16;
                        pj = wstatus[0] % 16;
                        file.WriteLine("Hardware revision level is : " + pk.ToString("X") + "." + pj.ToString("X"));

                        UInt16[] wCard_Type = new UInt16[1];
                        ret = Px1553.Get_Card_Type_Px(module, wCard_Type);
                        if (wCard_Type[0] == MOD_1760)
                            tempString = "Px-1760, Multi-Function";
                        else if (wCard_Type[0] == MOD_1760_MON_ONLY)
                            tempString = "Px-1760, Monitor only";
                        else if (wCard_Type[0] == MOD_1760_SF)
                            tempString = "PxS-1760, Single Function";
                        else if (wCard_Type[0] == MOD_1553)
                            tempString = "Px-1553, Multi-Function";
                        else if (wCard_Type[0] == MOD_1553_MON_ONLY)
                            tempString = "Px-1553, Monitor only";
                        else if (wCard_Type[0] == MOD_1553_SF)
                            tempString = "PxS-1553, Single Function";

                        file.WriteLine("Card type is " + tempString);

                        tempString = "Module status is: ";
                        // The result is a bit set, and each flag appends its own text. For
                        // example, 0x000F lists all three OK texts followed by the ready text,
                        // while 0x0000 lists only the not-ready text.
                        ret = Px1553.Get_Board_Status_Px(module);

                        if ((ret & SELF_TEST_OK) != 0)
                            tempString = tempString + "SELF TEST OK  ";
                        if ((ret & RAM_OK) != 0)
                            tempString = tempString + "RAM OK  ";
                        if ((ret & TIMERS_OK) != 0)
                            tempString = tempString + "TIMERS OK  ";
                        if ((ret & BOARD_READY) != 0)
                            tempString = tempString + "BOARD READ";
                        else
                            tempString = tempString + "BOARD NOT READY";

                        file.WriteLine("Module status is: " + tempString);
                        file.WriteLine("");

                    }
                }  //board loop end
                // Closing flushes the writer, so the file is complete before the shell opens it.
                file.Close();

                // UseShellExecute = true lets the operating system open the .txt with its default
                // handler; without it, Process.Start would try to run the text file as a program.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(full_filename) { UseShellExecute = true });
            }
            else
                file.Close();
        }
    }
}
