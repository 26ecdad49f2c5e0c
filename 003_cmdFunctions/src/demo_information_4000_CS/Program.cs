/*
 * Writes a text report about one board, chosen by device number, using the Exc4000ST queries. A
 * timestamped file is created in the current directory first. The device number then comes from
 * the first command-line argument or from a console prompt that defaults to 25, and Cmd.IsCmd
 * records which mode applies. After a header, the board type is read and, on success, named from
 * the constant table, followed by the dip switch setting, the interface revision and the type of
 * each of eight module slots. The file is then closed and opened with its associated application.
 */
using System;
using System.Linq;
using System.IO;
using calvivan;
using System.Diagnostics;
using System.Security.Permissions;
using cmdFunctions;




namespace demo_information_4000_CS
{
    class Program
    {
         // Board Types 
        private const int EXC4000_BRDTYPE_PCI = 0x4000;
        /// <summary>
        /// Board type codes as returned by Get_4000Board_Type; Main matches the returned value
        /// against them by plain equality.
        /// </summary>
        private const int EXC4000_BRDTYPE_CPCI = 0x4001;
        private const int EXC4000_BRDTYPE_MCH_PCI = 0x4002;
        private const int EXC4000_BRDTYPE_MCH_CPCI = 0x4003;
        private const int EXC4000_BRDTYPE_MCH_PMC = 0x4004;
        private const int EXC4000_BRDTYPE_429_PMC = 0x4005;
        private const int EXC2000_BRDTYPE_PCI = 0x4006;
        private const int EXC4000_BRDTYPE_P104P = 0x4007;
        private const int EXC4000_BRDTYPE_PCIHC = 0x4008;
        private const int EXC4000_BRDTYPE_708_PMC = 0x4009;
        private const int EXC4000_BRDTYPE_1553PX_PMC = 0x400A;
        private const int EXC4000_BRDTYPE_DISCR_PCI = 0x400D;
        private const int EXC8000_BRDTYPE_CPCI = 0x8001;
        private const int EXC4000_BRDTYPE_PCIE = 0xE400;
        private const int EXC2000_BRDTYPE_PCIE = 0xE406;
        private const int EXCARD_BRDTYPE_1553PX = 0xE401;
        private const int EXCARD_BRDTYPE_429RTX = 0xE402;
        private const int MINIPCIE_BRDTYPE_1553PX = 0xE403;
        private const int MINIPCIE_BRDTYPE_429RTX = 0xE404;
        private const int EXC4500_BRDTYPE_PCIE_VPX = 0xE450;
        private const int EXC4000_BRDTYPE_PCIE64 = 0xE464;
        private const int EXC_BRDTYPE_664PCIE = 0xE664;
        private const int EXC8000_BRDTYPE_PCIe = 0xE800;
        private const int EXC8000_BRDTYPE_PCIEHC = 0xE801;
        private const int EXC_BRDTYPE_8000P104e = 0xE807;
        private const int EXC8000_BRDTYPE_PCIE_VPX = 0xE850;
        private const int EXC_BRDTYPE_1394PCI = 0x1394;
        private const int EXC_BRDTYPE_1394PCIE = 0xef00;
        private const int  EXC_BRDTYPE_UNET				=0x5502;
        private const int  EXC_BRDTYPE_RNET				=0x5505;
        private const int  EXC_BRDTYPE_USB_INLINE		=0x5507;
        private const int  EXC_BRDTYPE_UNET2			=0x5508;

        // Module Types 
        private const int EXC4000_MODTYPE_SERIAL = 2;
        private const int EXC4000_MODTYPE_MCH = 3;
        private const int EXC4000_MODTYPE_RTX = 4;
        private const int EXC4000_MODTYPE_PX = 5;
        private const int EXC4000_MODTYPE_MMSI = 6;
        private const int EXC4000_MODTYPE_708 = 7;
        private const int EXC4000_MODTYPE_MA = 8;
        private const int EXC4000_MODTYPE_CAN825 = 40;
        private const int EXC4000_MODTYPE_CAN = 12;
        private const int EXC4000_MODTYPE_DIO = 13;
        private const int EXC4000_MODTYPE_H009 = 9;
        private const int EXC4000_MODTYPE_M4KETHERNET = 14;
        private const int EXC4000_MODTYPE_SERIAL_PLUS = 18;
        private const int EXC4000_MODTYPE_AFDX_TX = 28;
        private const int EXC4000_MODTYPE_AFDX_RX = 26;
        private const int EXC4000_MODTYPE_ETHERNET = 27;
        private const int EXC4000_MODTYPE_NONE = 31;


        static void Main(string[] args)
        {
            int ret;
            int i;
		    ushort cmdParamNum= 1;

            // Keeps the raw code of each of the eight slots by index; a slot whose query fails
            // keeps 0.
            ushort[] uiModType = new ushort[8];
            ushort uiDevNum;
            string filename;
            string device_number = "device_number";
            DateTime today = DateTime.Now;
            // Gives the abbreviated month, day name, day, 24-hour time and year. A hyphen joins
            // hour and minute because a colon is not allowed in Windows file names, and this same
            // text goes into the file name.
            string format = "MMM ddd d HH-mm yyyy";
            Console.WriteLine(today.ToString(format));

            String path = Directory.GetCurrentDirectory();
            // Uses the current working directory with a backslash separator. The name changes only
            // once a minute, so a second run within the same minute reuses it, and the
            // StreamWriter constructor overwrites that file.
            filename = path + "\\demo-information-4000-" + today.ToString(format) + ".txt";
            StreamWriter Sw = new StreamWriter(filename);


            //cmd file variables
            int cmd_device_number;

            // IsCmd must be set before any Cmd read helper runs; with no arguments the program
            // prompts, and cmd_device_number is not used on that path.
            if (args.Length == 0)
            {
                Cmd.IsCmd = false;
                cmd_device_number = 0;
            }
            else
            {
                Cmd.IsCmd = true;

                // Either help form prints a one-line usage text and exits without writing the
                // report body.
                if (args[0].Equals("/?") || args[0].Equals("?"))
                {
                    Console.WriteLine("demo_information_4000_CS" + device_number);
                    return;
                }

               if (args.Length < cmdParamNum)
                {
                    Console.WriteLine("Not enough arguments");
                    return;
                }


                // Only the first argument is read. Cmd.atoi does no digit checks, and the later
                // Convert.ToUInt16 throws OverflowException for a negative result or one above
                // 65535, so "-1" stops the program there.
                cmd_device_number = Cmd.atoi(args[0].ToCharArray());

            }


            Console.WriteLine("***********************************************************");
            Console.WriteLine("    Calvivan 4000 Board Type Information");
            Console.WriteLine("***********************************************************");
            Console.WriteLine("----------------------------------------------------------------------");
            Console.WriteLine("This program will prompt you for a Device Number.\n");
            Console.WriteLine("Device Number: Use 25 for 4000PCI boards");
            Console.WriteLine("               Or use the device number from ExcConfig");
            Console.WriteLine("The program output is a file in the folder where the EXE sits.");
            Console.WriteLine("\nThe output filename is: "+filename);
            Console.WriteLine("----------------------------------------------------------------------\n");
            if (!Cmd.IsCmd)
            {
                Console.Write("Enter the device number of the Calvivan board (default 25): ");


                string input = Console.ReadLine();
                // Blank or whitespace-only input selects 25, including null at end of input; any
                // other text goes through ushort.Parse, which throws on non-numeric or
                // out-of-range text.
                if (string.IsNullOrWhiteSpace(input))
                    uiDevNum = 25;
                else
                    uiDevNum = ushort.Parse(input);
               
            }
            else
                uiDevNum = Convert.ToUInt16(cmd_device_number);
            
            Sw.WriteLine("Calvivan 4000 Board Type Information");
            Sw.WriteLine("");
            Sw.WriteLine("[-- This file is named : " + filename + "--]");
            Sw.WriteLine("");
		    Sw.WriteLine( "-------------------------------------");				
			Sw.WriteLine( "--  Board Level Status Information --");				
			Sw.WriteLine( "-------------------------------------");
			Sw.WriteLine( "");
		    Sw.WriteLine( "Device number is: " + uiDevNum);

		    // Each Exc4000ST query fills element 0 of a one-element array and returns a status
		    // where 0 means success. The dip switch, interface revision and module queries below
		    // follow the same pattern.
		    ushort[] uiBrdType = new ushort[1];
		    //get board type
		    ret = Exc4000ST.Get_4000Board_Type(uiDevNum, uiBrdType);

		    // Everything after the header happens only when the board type can be read: the module
		    // list and opening the report. Otherwise the file is closed with just the header.
		    if(ret == 0)
		    {
                string stype;
			    // Compares the code against the constants in order. Codes not listed, 0x4008 among
			    // them, reach the final else, and because this block runs only when ret is 0, that
			    // text reads "Error : 0".
			    if (uiBrdType[0] == EXC4000_BRDTYPE_PCI)
				    stype = "EXC-4000PCI";	//0x4000
			    else if (uiBrdType[0] == EXC4000_BRDTYPE_CPCI)
                    stype = "EXC-4000cPCI"; //0x4001
			    else if (uiBrdType[0] == EXC4000_BRDTYPE_MCH_PCI)
                    stype = "EXC-1553PCI/MCH"; //0x4002
			    else if (uiBrdType[0] == EXC4000_BRDTYPE_MCH_CPCI)
                    stype = "EXC-1553cPCI/MCH";// 0x4003
			    else if (uiBrdType[0] == EXC4000_BRDTYPE_MCH_PMC)
                    stype = "EXC-1553PMC/MCH";	//0x4004
			    else if (uiBrdType[0] == EXC4000_BRDTYPE_429_PMC)
                    stype = "DAS-429PMC/RTx";//0x4005
			    else if (uiBrdType[0] == EXC2000_BRDTYPE_PCI)
                    stype = "EXC-2000PCI";//0x4006
			    else if (uiBrdType[0] == EXC4000_BRDTYPE_P104P)
                    stype = "EXC-4000P104Plus"; //0x4007
			    else if (uiBrdType[0] == EXC4000_BRDTYPE_708_PMC)
                    stype = "EXC-708PMC";	//0x4009
			    else if (uiBrdType[0] == EXC4000_BRDTYPE_1553PX_PMC)
                    stype = "EXC-1553PMC/Px";	//0x400A
			    else if (uiBrdType[0] == EXC4000_BRDTYPE_DISCR_PCI)
                    stype = "EXC-DiscretePCI";	//0x400D
			    else if (uiBrdType[0] == EXC8000_BRDTYPE_CPCI)
                    stype = "EXC-8000cPCI";//0x8001
			    else if (uiBrdType[0] == EXC4000_BRDTYPE_PCIE)
                    stype = "EXC-4000PCIe";//0xE400
			    else if (uiBrdType[0] == EXCARD_BRDTYPE_1553PX)
                    stype = "EXC-1553ExCARD/Px"; //0xE401
			    else if (uiBrdType[0] == EXCARD_BRDTYPE_429RTX)
                    stype = "EXC-429ExCARD/RTx";// 0xE402
			    else if (uiBrdType[0] == MINIPCIE_BRDTYPE_1553PX)
                    stype = "EXC-1553mPCIe/Px";//0xE403
			    else if (uiBrdType[0] == MINIPCIE_BRDTYPE_429RTX)
                    stype = "DAS-429mPCIe/RTx[-717]";//0xE404
			    else if (uiBrdType[0] == EXC2000_BRDTYPE_PCIE)
                    stype = "EXC-2000PCIe";//0xE406 
			    else if (uiBrdType[0] == EXC4500_BRDTYPE_PCIE_VPX)
                    stype = "EXC-4500ccVPX";	//0xE450
			    else if (uiBrdType[0] == EXC4000_BRDTYPE_PCIE64)
                    stype = "EXC-4000PCIe64";//0xE464
			    else if (uiBrdType[0] == EXC_BRDTYPE_664PCIE)
                    stype = "EXC-664PCIe";//0xE664
			    else if (uiBrdType[0] == EXC8000_BRDTYPE_PCIe)
                    stype = "EXC-8000PCIe";//0xE800
                else if (uiBrdType[0] == EXC8000_BRDTYPE_PCIEHC)
                    stype = "EXC-8000PCIeHC";//0xE801
			    else if (uiBrdType[0] == EXC_BRDTYPE_8000P104e)
                    stype = "EXC-8000PCIe104";//0xE807
			    else if (uiBrdType[0] == EXC8000_BRDTYPE_PCIE_VPX)
                    stype = "EXC-8000VPX";	//0xE850
                else if (uiBrdType[0] == EXC_BRDTYPE_1394PCI)
                    stype = "EXC-1394PCI";//0x1394
                else if (uiBrdType[0] == EXC_BRDTYPE_1394PCIE)
                    stype = "EXC-1394PCIe";//0xef00
                else if (uiBrdType[0] == EXC_BRDTYPE_UNET)
                    stype = "EXC-UNET";        //0x5502
                else if (uiBrdType[0] == EXC_BRDTYPE_RNET)
                    stype = "EXC-RUNET"; //0x5505
                else if (uiBrdType[0] == EXC_BRDTYPE_USB_INLINE)
                    stype = "EXC-1553USB/Px";          //0x5507
                else if (uiBrdType[0] == EXC_BRDTYPE_UNET2)
                    stype = "EXC-UNET2";//0x5508
			    else
			    {
				    stype="Error : "+ret;
			    }
                
                // ToString("X") gives uppercase hex without padding, so 0xE400 prints as "0xE400"
                // and 0x1394 as "0x1394".
                Sw.WriteLine("Board Type is: 0x" + uiBrdType[0].ToString("X") + " [ " + stype + "]");
                ushort[] Brd_Setting = new ushort[1];
                // A failed dip switch or interface revision query writes its status code, and the
                // report moves on to the next item.
                ret = Exc4000ST.Get_UniqueID_P4000(uiDevNum, Brd_Setting);
                if (ret == 0)
                {
                    Sw.WriteLine("Dip Switch setting is: 0x" + Brd_Setting[0].ToString("X"));
                }
                else
                {
                    Sw.WriteLine("Error : " + ret);
                }
                ushort[] int_rev = new ushort[1];
                ret = Exc4000ST.Get_4000Interface_Rev(uiDevNum, int_rev);
                if (ret == 0)
                {
                    Sw.WriteLine("4000 Interface Rev is: 0x" + int_rev[0].ToString("X"));
                }
                else
                {
                    Sw.WriteLine("Error: " + ret);
                }
                Sw.WriteLine("");
                Sw.WriteLine("");
                // Get Modules
                ushort[] Mod_Type = new ushort[1];
			    //get module type
			    for(i=0; i<8; i++)
			    {
				    // Indices 0 to 7 are queried in turn; an index whose query fails gets no line
				    // in the report at all.
				    ret = Exc4000ST.Get_4000Module_Type(uiDevNum, (ushort)i, Mod_Type);
				    if(ret == 0)
				    {
                        uiModType[i] = Mod_Type[0];
					    // Masking with EXC4000_MODTYPE_NONE (31, 0x1F) keeps only the low five
					    // bits, so a raw 35 (0x23) compares as 3, the MCH type. A result of 31,
					    // with all five bits set, means an empty slot. The CAN825 (40) and 717
					    // (55) codes do not fit in five bits and are compared whole.
					    if((Mod_Type[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_SERIAL)
						    stype="M4KSerial";
					    else if((Mod_Type[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_MCH)
						    stype="M4K1553MCH";
					    else if((Mod_Type[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_RTX)
						    stype="M4K429RTx";
					    else if((Mod_Type[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_PX)
						    stype="M4K1553Px";
					    else if((Mod_Type[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_MMSI)
						    stype="M4KMMSI";
					    else if((Mod_Type[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_708)
						    stype="M4K708";
					    else if((Mod_Type[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_H009)
						    stype="M4KH009";
					    else if((Mod_Type[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_CAN)
						    stype="M4KCAN";
					    else if((Mod_Type[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_DIO)
						    stype="M4KDiscrete";
					    else if((Mod_Type[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_M4KETHERNET)
						    stype="M4KETH";
					    else if(Mod_Type[0] == EXC4000_MODTYPE_CAN825)
						    stype="M4K825CAN";
					    else if((Mod_Type[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_SERIAL_PLUS)
						    stype="M4KSerialPlus";
					    else if((Mod_Type[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_AFDX_RX)
						    stype="AFDX_RX";
					    else if((Mod_Type[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_ETHERNET)
						    stype="ETH_PCIe";
					    else if((Mod_Type[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_AFDX_TX)
						    stype="AFDX_TX";
					    else if((Mod_Type[0] & EXC4000_MODTYPE_NONE) == EXC4000_MODTYPE_NONE)
						    stype="No module present";
					    else if(Mod_Type[0] == 55)
						    stype="M4K717";
					    else
						    stype="this position does not accept a module on this card";
					    Sw.WriteLine("Module " + i + " is of type : "+stype);
				    }

		        }
                Sw.WriteLine("");

                // Closing first flushes the buffered text, so the opened file is complete.
                // UseShellExecute lets Process.Start open the .txt with the application the system
                // associates with it instead of trying to run it.
                Sw.Close();
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(filename) { UseShellExecute = true });

            }
            else
                Sw.Close();

        }
    }
}
