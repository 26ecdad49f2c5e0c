/*
 * Gives managed callers a static entry point to a native module library: one struct, one direct
 * import, and a long run of static methods that hand their arguments to Px1553PINVOKE and return
 * its result unchanged. Apart from the GetWord overloads, each wrapper calls the Px1553PINVOKE
 * member of its own name. Most wrappers take an int handlepx that picks the module. Init_Module_Px
 * and Attach_Module_Px take a ushort device and module number instead, and helpers such as
 * Command_Word_Px, Parse_CommandWord_Px and RT_Id_Px take no handle. The class has no fields, so
 * it keeps no state between calls and enforces no call order. Arrays, StringBuilders and wrapper
 * objects come from the caller and are neither allocated, resized nor checked here.
 */
using System.Runtime.InteropServices;

namespace calvivan  {
/// <summary>
/// The class is not marked static, but every member is static and there are no instance fields. An
/// instance of Px1553 therefore has nothing to call and nothing to hold.
/// </summary>
public class Px1553 {
  /// <summary>
  /// Sequential layout with Pack=4 fixes the memory image of each element. id sits at offset 0, two
  /// padding bytes follow, gaptime starts at offset 4, and each element is 8 bytes. Both fields are
  /// blittable, so the struct is too. Reordering the fields, changing their types or changing Pack
  /// moves these offsets, and every FRAME[] handed to Create_Frame_Px would then be laid out
  /// differently.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack=4) ]  public struct FRAME {
    /// <summary>
    /// A 16-bit short rather than an int. Its 2-byte size is what leaves the padding before
    /// gaptime. Its range ends at 32767, the same 16-bit width as the short id taken by
    /// Re_Create_Message_Px.
    /// </summary>
    public short id;
    public int gaptime;
  }

  /// <summary>
  /// Create_Frame_Px is the only member bound directly with DllImport rather than through
  /// Px1553PINVOKE. It calls the export named in EntryPoint inside LormeNixImp, so its C# name can
  /// be renamed without affecting the binding. LPArray passes a pointer to the first element, and a
  /// null array goes through as a null pointer. [In, Out] makes element changes made by the callee
  /// show up in the caller's array after the call returns. No element count travels with the
  /// pointer, so the array's length is left entirely to the caller.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Create_Frame_Px")]
  public static extern int Create_Frame_Px(int handlepx, [Out, In, MarshalAs(UnmanagedType.LPArray)] Px1553.FRAME[] framestruct);
  /// <summary>
  /// frameid and nummsgs reach the callee exactly as given. Nothing here ties frameid to an array
  /// passed earlier to Create_Frame_Px.
  /// </summary>
  public static int Start_Frame_Px(int handlepx, int frameid, int nummsgs) {   return Px1553PINVOKE.Start_Frame_Px(handlepx, frameid, nummsgs);
  }

  /// <summary>
  /// Selecting an asynchronous frame and sending it are two separate calls. The selection is made
  /// here with a frame id and message count.
  /// </summary>
  public static int Select_Async_Frame_Px(int handlepx, int frameid, int nummsgs) {   return Px1553PINVOKE.Select_Async_Frame_Px(handlepx, frameid, nummsgs);
  }

  /// <summary>
  /// Send_Async_Frame_Px names no frame. Whatever it sends must come from state held behind
  /// handlepx, since this class keeps none of its own.
  /// </summary>
  public static int Send_Async_Frame_Px(int handlepx) {   return Px1553PINVOKE.Send_Async_Frame_Px(handlepx);
  }

  /// <summary>
  /// img is a uint, so the full unsigned 32-bit range reaches the callee with no sign conversion
  /// here. The same holds for mst in Alter_MsgSendTime_Px.
  /// </summary>
  public static int Alter_IMG_Px(int handlepx, int frameid, int msgentry, uint img) {   return Px1553PINVOKE.Alter_IMG_Px(handlepx, frameid, msgentry, img);
  }

  public static int Alter_MsgSendTime_Px(int handlepx, int frameid, int msgentry, uint mst) {   return Px1553PINVOKE.Alter_MsgSendTime_Px(handlepx, frameid, msgentry, mst);
  }

  /// <summary>
  /// The enable flags on this and the next two methods are plain ints, not bools. Whether only 0
  /// and 1 are meaningful is up to the callee, because no conversion or check happens here.
  /// </summary>
  public static int Set_Interrupt_On_Msg_Px(int handlepx, int frameid, int msgentry, int enable) {   return Px1553PINVOKE.Set_Interrupt_On_Msg_Px(handlepx, frameid, msgentry, enable);
  }

  public static int Enable_Checksum_Px(int handlepx, int frameid, int msgentry, int enable) {   return Px1553PINVOKE.Enable_Checksum_Px(handlepx, frameid, msgentry, enable);
  }

  public static int Enable_Checksum_Error_Px(int handlepx, int frameid, int msgentry, int enable) {   return Px1553PINVOKE.Enable_Checksum_Error_Px(handlepx, frameid, msgentry, enable);
  }

  /// <summary>
  /// The result is returned directly as an int instead of through a caller-supplied array. Several
  /// other status readers further down follow the same pattern.
  /// </summary>
  public static int Get_BC_Status_Px(int handlepx) {   return Px1553PINVOKE.Get_BC_Status_Px(handlepx);
  }

  public static int Get_Msg_Status_Px(int handlepx, int id) {   return Px1553PINVOKE.Get_Msg_Status_Px(handlepx, id);
  }

  /// <summary>
  /// frame_time is caller-allocated and passed as is. A null or empty array is not rejected here,
  /// so it must have room for whatever the callee writes.
  /// </summary>
  public static int Get_Minor_Frame_Time_Px(int handlepx, int[] frame_time) {   return Px1553PINVOKE.Get_Minor_Frame_Time_Px(handlepx, frame_time);
  }

  /// <summary>
  /// The per-entry status arrives through a ushort[] that the caller supplies. Its frameid and
  /// msgentry pair uses the same addressing as Alter_IMG_Px and the other per-entry setters above.
  /// </summary>
  public static int Get_Msgentry_Status_Px(int handlepx, int frameid, int msgentry, ushort[] msgstatusword) {   return Px1553PINVOKE.Get_Msgentry_Status_Px(handlepx, frameid, msgentry, msgstatusword);
  }

  public static int Get_Instruction_Counter_Px(int handlepx, ushort[] instructionCounter) {   return Px1553PINVOKE.Get_Instruction_Counter_Px(handlepx, instructionCounter);
  }

  public static int BC_Check_Alter_Msgentry_Px(int handlepx, int frameid, int msgentry) {   return Px1553PINVOKE.BC_Check_Alter_Msgentry_Px(handlepx, frameid, msgentry);
  }

  public static int BC_Check_Alter_Msg_Px(int handlepx, int id) {   return Px1553PINVOKE.BC_Check_Alter_Msg_Px(handlepx, id);
  }

  /// <summary>
  /// data carries no separate word count, so the callee sees only the array. Sizing it correctly is
  /// left to the caller, both here and for Read_Message_Px.
  /// </summary>
  public static int Alter_Message_Px(int handlepx, int id, ushort[] data) {   return Px1553PINVOKE.Alter_Message_Px(handlepx, id, data);
  }

  public static int Alter_Cmd_Px(int handlepx, int id, ushort rt, ushort sa) {   return Px1553PINVOKE.Alter_Cmd_Px(handlepx, id, rt, sa);
  }

  public static int Read_Message_Px(int handlepx, int id, ushort[] data) {   return Px1553PINVOKE.Read_Message_Px(handlepx, id, data);
  }

  /// <summary>
  /// handle is a short[], the same 16-bit type as Re_Create_Message_Px's id and FRAME.id, whereas
  /// most other id parameters in this class are int. Keeping the same width avoids narrowing when a
  /// value taken from this array is passed back as that id.
  /// </summary>
  public static int Create_1553_Message_Px(int handlepx, ushort cmdtype, ushort[] data, short[] handle) {   return Px1553PINVOKE.Create_1553_Message_Px(handlepx, cmdtype, data, handle);
  }

  /// <summary>
  /// The BCMSG object itself is never passed. BCMSG.getCPtr(msgptr) is passed instead, and the same
  /// getCPtr step is used for every MONMSG, MONIRIGMSG, MONMSGINFO, CMDENTRY, CMDENTRYRT, loopback
  /// and t_IrigOnModuleTime argument below.
  /// </summary>
  public static int Get_BC_Msgentry_Px(int handlepx, int frameid, int msgentry, BCMSG msgptr) {   return Px1553PINVOKE.Get_BC_Msgentry_Px(handlepx, frameid, msgentry, BCMSG.getCPtr(msgptr));
  }

  public static int Get_BC_Message_Px(int handlepx, int id, BCMSG msgptr) {   return Px1553PINVOKE.Get_BC_Message_Px(handlepx, id, BCMSG.getCPtr(msgptr));
  }

  /// <summary>
  /// msg_addr is a caller-supplied ushort[] that is passed alongside the message object. The same
  /// shape appears again in Get_Next_Message_RTM_Px.
  /// </summary>
  public static int Get_Next_Message_BCM_Px(int handlepx, MONMSG msgptr, ushort[] msg_addr) {   return Px1553PINVOKE.Get_Next_Message_BCM_Px(handlepx, MONMSG.getCPtr(msgptr), msg_addr);
  }

  public static int Re_Create_Message_Px(int handlepx, ushort cmdtype, ushort[] data, short id) {   return Px1553PINVOKE.Re_Create_Message_Px(handlepx, cmdtype, data, id);
  }

  /// <summary>
  /// Command_Word_15EP and Command_Word_Px have identical parameter lists and take no module
  /// handle. The two differ only in which Px1553PINVOKE member they call. The result slot is
  /// commandword, a caller-supplied ushort[].
  /// </summary>
  public static int Command_Word_15EP(int rtnum, int type, int subaddr, int wordcount, ushort[] commandword) {   return Px1553PINVOKE.Command_Word_15EP(rtnum, type, subaddr, wordcount, commandword);
  }

  public static int Command_Word_Px(int rtnum, int type, int subaddr, int wordcount, ushort[] commandword) {   return Px1553PINVOKE.Command_Word_Px(rtnum, type, subaddr, wordcount, commandword);
  }

  /// <summary>
  /// Four separate caller arrays are passed in one call. Each must be allocated by the caller
  /// beforehand, because none is created here.
  /// </summary>
  public static int Read_SRQ_Message_Px(int handlepx, ushort[] vector_status, ushort[] msg_status, ushort[] data, ushort[] srq_counter) {   return Px1553PINVOKE.Read_SRQ_Message_Px(handlepx, vector_status, msg_status, data, srq_counter);
  }

  public static int Insert_Msg_Err_Px(int handlepx, int id, int flags) {   return Px1553PINVOKE.Insert_Msg_Err_Px(handlepx, id, flags);
  }

  public static int Reset_BC_Status_Px(int handlepx) {   return Px1553PINVOKE.Reset_BC_Status_Px(handlepx);
  }

  /// <summary>
  /// type is passed as a bare int. Its accepted values are not listed or checked in this class.
  /// </summary>
  public static int Run_BC_Px(int handlepx, int type) {   return Px1553PINVOKE.Run_BC_Px(handlepx, type);
  }

  public static int Set_BC_Resp_Px(int handlepx, int time) {   return Px1553PINVOKE.Set_BC_Resp_Px(handlepx, time);
  }

  public static int Set_Bit_Cnt_Px(int handlepx, int offset) {   return Px1553PINVOKE.Set_Bit_Cnt_Px(handlepx, offset);
  }

  public static int Set_Bus_Px(int handlepx, int id, int bus) {   return Px1553PINVOKE.Set_Bus_Px(handlepx, id, bus);
  }

  public static int Set_Continue_Px(int handlepx, int id) {   return Px1553PINVOKE.Set_Continue_Px(handlepx, id);
  }

  public static int Set_Frame_Time_Px(int handlepx, int time) {   return Px1553PINVOKE.Set_Frame_Time_Px(handlepx, time);
  }

  public static int Set_Halt_Px(int handlepx, int id) {   return Px1553PINVOKE.Set_Halt_Px(handlepx, id);
  }

  public static int Set_Interrupt_Px(int handlepx, int flag) {   return Px1553PINVOKE.Set_Interrupt_Px(handlepx, flag);
  }

  public static int Set_Jump_Px(int handlepx, int id, int frameid, int intcnt) {   return Px1553PINVOKE.Set_Jump_Px(handlepx, id, frameid, intcnt);
  }

  public static int Set_Retry_Px(int handlepx, int id, int num, int altchan) {   return Px1553PINVOKE.Set_Retry_Px(handlepx, id, num, altchan);
  }

  public static int Set_Stop_On_Error_Px(int handlepx, int id) {   return Px1553PINVOKE.Set_Stop_On_Error_Px(handlepx, id);
  }

  /// <summary>
  /// The amplitude is given as an int count of millivolts. Any limit on it is not applied here.
  /// </summary>
  public static int Set_Var_Amp_Px(int handlepx, int millivolts) {   return Px1553PINVOKE.Set_Var_Amp_Px(handlepx, millivolts);
  }

  public static int Set_Word_Cnt_Px(int handlepx, int offset) {   return Px1553PINVOKE.Set_Word_Cnt_Px(handlepx, offset);
  }

  public static int Clear_Card_Px(int handlepx) {   return Px1553PINVOKE.Clear_Card_Px(handlepx);
  }

  public static int Clear_Frame_Px(int handlepx) {   return Px1553PINVOKE.Clear_Frame_Px(handlepx);
  }

  public static int Set_Skip_Px(int handlepx, int id) {   return Px1553PINVOKE.Set_Skip_Px(handlepx, id);
  }

  public static int Set_Restore_Px(int handlepx, int id, int msgtype) {   return Px1553PINVOKE.Set_Restore_Px(handlepx, id, msgtype);
  }

  /// <summary>
  /// The minor frame time is given in micro_sec. Set_Frame_Time_Px above also takes a bare int
  /// time, and nothing in this class relates the two values to each other.
  /// </summary>
  public static int Set_Minor_Frame_Time_Px(int handlepx, int micro_sec) {   return Px1553PINVOKE.Set_Minor_Frame_Time_Px(handlepx, micro_sec);
  }

  public static int Set_Replay_Px(int handlepx, int flag) {   return Px1553PINVOKE.Set_Replay_Px(handlepx, flag);
  }

  public static int Send_Timetag_Sync_Px(int handlepx, int flag) {   return Px1553PINVOKE.Send_Timetag_Sync_Px(handlepx, flag);
  }

  public static int Enable_SRQ_Support_Px(int handlepx, int enableflag) {   return Px1553PINVOKE.Enable_SRQ_Support_Px(handlepx, enableflag);
  }

  public static int Set_Sync_Pattern_Px(int handlepx, int pattern) {   return Px1553PINVOKE.Set_Sync_Pattern_Px(handlepx, pattern);
  }

  public static int Set_Error_Location_Px(int handlepx, uint errorWord, uint zcerrorBit) {   return Px1553PINVOKE.Set_Error_Location_Px(handlepx, errorWord, zcerrorBit);
  }

  public static int Set_Zero_Cross_Px(int handlepx, uint zctype) {   return Px1553PINVOKE.Set_Zero_Cross_Px(handlepx, zctype);
  }

  public static int Enable_Checksum_MMSI_Px(int handlepx, int id, int enable) {   return Px1553PINVOKE.Enable_Checksum_MMSI_Px(handlepx, id, enable);
  }

  public static int Enable_Checksum_Error_MMSI_Px(int handlepx, int id, int enable) {   return Px1553PINVOKE.Enable_Checksum_Error_MMSI_Px(handlepx, id, enable);
  }

  /// <summary>
  /// This variant takes only a handle, named g_handlepx. Wait_For_Interrupt_Px below also takes a
  /// uint timeout.
  /// </summary>
  public static int Wait_For_Interrupt_15EP(int g_handlepx) {   return Px1553PINVOKE.Wait_For_Interrupt_15EP(g_handlepx);
  }

  public static int Wait_For_Interrupt_Px(int handlepx, uint timeout) {   return Px1553PINVOKE.Wait_For_Interrupt_Px(handlepx, timeout);
  }

  public static int Get_Interrupt_Count_Px(int handlepx, uint[] Sys_Interrupts_Ptr) {   return Px1553PINVOKE.Get_Interrupt_Count_Px(handlepx, Sys_Interrupts_Ptr);
  }

  /// <summary>
  /// This call takes no handlepx. The boards come from brd_array, with their count given separately
  /// in numints, and nothing here checks that numints matches brd_array.Length. Interrupt_Bitfield
  /// is a uint[] that the caller allocates.
  /// </summary>
  public static int Wait_For_Multiple_Interrupts_Px(int numints, int[] brd_array, uint timeout, uint[] Interrupt_Bitfield) {   return Px1553PINVOKE.Wait_For_Multiple_Interrupts_Px(numints, brd_array, timeout, Interrupt_Bitfield);
  }

  public static int InitializeInterrupt_Px(int handlepx) {   return Px1553PINVOKE.InitializeInterrupt_Px(handlepx);
  }

  /// <summary>
  /// Get_Error_String_Px fills a caller-supplied StringBuilder, while Print_Error_Px below returns
  /// a string. Both take the code as a plain int. The builder is passed on unchanged, and no
  /// capacity is set for it here.
  /// </summary>
  public static int Get_Error_String_Px(int errcode, System.Text.StringBuilder errstring) {   return Px1553PINVOKE.Get_Error_String_Px(errcode, errstring);
  }

  public static string Print_Error_Px(int errorcode) {   return Px1553PINVOKE.Print_Error_Px(errorcode);
  }

  public static int Get_Board_Status_Px(int handlepx) {   return Px1553PINVOKE.Get_Board_Status_Px(handlepx);
  }

  public static int Get_Id_Px(int handlepx) {   return Px1553PINVOKE.Get_Id_Px(handlepx);
  }

  public static int Get_Mode_Px(int handlepx) {   return Px1553PINVOKE.Get_Mode_Px(handlepx);
  }

  /// <summary>
  /// Two StringBuilders are passed, pRtNum and pRtLock. Both go through unchanged, so their
  /// capacity is whatever the caller gave them.
  /// </summary>
  public static int Get_RT_Info_Px(int handlepx, System.Text.StringBuilder pRtNum, System.Text.StringBuilder pRtLock) {   return Px1553PINVOKE.Get_RT_Info_Px(handlepx, pRtNum, pRtLock);
  }

  public static int Get_Rev_Level_Px(int handlepx) {   return Px1553PINVOKE.Get_Rev_Level_Px(handlepx);
  }

  public static int Read_Start_Reg_Px(int handlepx, ushort[] startval) {   return Px1553PINVOKE.Read_Start_Reg_Px(handlepx, startval);
  }

  public static int Get_Card_Type_Px(int handlepx, ushort[] cardtype) {   return Px1553PINVOKE.Get_Card_Type_Px(handlepx, cardtype);
  }

  public static int Get_Board_Options_Lo_Px(int handlepx, int[] cardopt) {   return Px1553PINVOKE.Get_Board_Options_Lo_Px(handlepx, cardopt);
  }

  public static int Get_Board_Options_Hi_Px(int handlepx, int[] cardopt) {   return Px1553PINVOKE.Get_Board_Options_Hi_Px(handlepx, cardopt);
  }

  public static int Get_Header_Exists_Px(int handlepx, int sa, int[] enable) {   return Px1553PINVOKE.Get_Header_Exists_Px(handlepx, sa, enable);
  }

  public static int Get_Header_Value_Px(int handlepx, int sa, int direction, ushort[] header_value) {   return Px1553PINVOKE.Get_Header_Value_Px(handlepx, sa, direction, header_value);
  }

  /// <summary>
  /// Each loopback wrapper passes getCPtr of its argument object. OnBoard_Loopback_Px reuses the
  /// e_loopback type that External_Loopback_Px takes, while the MMSI variant has its own
  /// e_loopback_MMSI type.
  /// </summary>
  public static int Internal_Loopback_Px(int handlepx, i_loopback ilbvals) {   return Px1553PINVOKE.Internal_Loopback_Px(handlepx, i_loopback.getCPtr(ilbvals));
  }

  public static int External_Loopback_Px(int handlepx, e_loopback elbvals) {   return Px1553PINVOKE.External_Loopback_Px(handlepx, e_loopback.getCPtr(elbvals));
  }

  public static int External_Loopback_MMSI_Px(int handlepx, e_loopback_MMSI elbvals) {   return Px1553PINVOKE.External_Loopback_MMSI_Px(handlepx, e_loopback_MMSI.getCPtr(elbvals));
  }

  public static int OnBoard_Loopback_Px(int handlepx, e_loopback oblbvals) {   return Px1553PINVOKE.OnBoard_Loopback_Px(handlepx, e_loopback.getCPtr(oblbvals));
  }

  public static int Get_SerialNumber_Px(int handlepx, ushort[] serialNum) {   return Px1553PINVOKE.Get_SerialNumber_Px(handlepx, serialNum);
  }

  public static int Get_ModuleTime_Px(int handlepx, uint[] moduleTime) {   return Px1553PINVOKE.Get_ModuleTime_Px(handlepx, moduleTime);
  }

  /// <summary>
  /// This method returns void, so there is no status code to check. Its five ushort[] parameters
  /// are the only way results can come back, and it takes no module handle.
  /// </summary>
  public static void Parse_CommandWord_Px(ushort cmdWord, ushort[] RT, ushort[] SA, ushort[] direction, ushort[] wordCount, ushort[] RTid) {   Px1553PINVOKE.Parse_CommandWord_Px(cmdWord, RT, SA, direction, wordCount, RTid);
  }

  public static int Get_Next_Mon_Message_Px(int handlepx, MONMSG msgptr, uint[] msg_counter) {   return Px1553PINVOKE.Get_Next_Mon_Message_Px(handlepx, MONMSG.getCPtr(msgptr), msg_counter);
  }

  /// <summary>
  /// The IRIG form of the monitor read uses MONIRIGMSG instead of MONMSG. It shares the uint[]
  /// msg_counter parameter with Get_Next_Mon_Message_Px.
  /// </summary>
  public static int Get_Next_Mon_IRIG_Message_Px(int handlepx, MONIRIGMSG msgptr, uint[] msg_counter) {   return Px1553PINVOKE.Get_Next_Mon_IRIG_Message_Px(handlepx, MONIRIGMSG.getCPtr(msgptr), msg_counter);
  }

  public static int Get_UseDmaIfAvailable_Px(int handlepx, int[] pUseDmaFlag) {   return Px1553PINVOKE.Get_UseDmaIfAvailable_Px(handlepx, pUseDmaFlag);
  }

  public static int Get_Message_Count_Px(int handlepx, uint[] msgCount) {   return Px1553PINVOKE.Get_Message_Count_Px(handlepx, msgCount);
  }

  public static int Is_Expanded_Mode_Supported_Px(int handlepx, int[] isFeatureSupported) {   return Px1553PINVOKE.Is_Expanded_Mode_Supported_Px(handlepx, isFeatureSupported);
  }

  public static int Is_IrigSignal_Present_Px(int handlepx, ushort[] isIrigSignalPresent) {   return Px1553PINVOKE.Is_IrigSignal_Present_Px(handlepx, isIrigSignalPresent);
  }

  public static int Get_ModuleIrigTime_BCD_Px(int handlepx, ushort[] moduleTime2) {   return Px1553PINVOKE.Get_ModuleIrigTime_BCD_Px(handlepx, moduleTime2);
  }

  public static int Get_ModuleIrigTime_Px(int handlepx, t_IrigOnModuleTime IrigTime) {   return Px1553PINVOKE.Get_ModuleIrigTime_Px(handlepx, t_IrigOnModuleTime.getCPtr(IrigTime));
  }

  /// <summary>
  /// No handle is taken here. The BCD words come in through moduleTime3, and the t_IrigOnModuleTime
  /// target is passed via getCPtr, the same type used by Get_ModuleIrigTime_Px and
  /// PrintIRIGtime_Px.
  /// </summary>
  public static int Convert_IrigTimetag_BCD_to_Decimal_Px(ushort[] moduleTime3, t_IrigOnModuleTime IrigTime) {   return Px1553PINVOKE.Convert_IrigTimetag_BCD_to_Decimal_Px(moduleTime3, t_IrigOnModuleTime.getCPtr(IrigTime));
  }

  /// <summary>
  /// Day, Hour, Minute and Second are separate ushorts. They pass through without any range checks
  /// in this class.
  /// </summary>
  public static int Preset_IrigTimeTag_Px(int handlepx, ushort Day, ushort Hour, ushort Minute, ushort Second) {   return Px1553PINVOKE.Preset_IrigTimeTag_Px(handlepx, Day, Hour, Minute, Second);
  }

  /// <summary>
  /// This is a void formatter that takes four ushort time-tag words and writes into outString. The
  /// builder's capacity is whatever the caller created it with.
  /// </summary>
  public static void PrintIRIGtime_BCD_Px(ushort ttag1, ushort ttag2, ushort ttag3, ushort ttag4, System.Text.StringBuilder outString) {   Px1553PINVOKE.PrintIRIGtime_BCD_Px(ttag1, ttag2, ttag3, ttag4, outString);
  }

  public static void PrintIRIGtime_Px(t_IrigOnModuleTime IrigTime, System.Text.StringBuilder outString) {   Px1553PINVOKE.PrintIRIGtime_Px(t_IrigOnModuleTime.getCPtr(IrigTime), outString);
  }

  /// <summary>
  /// The port count comes back through a byte[], the only byte-array output among the status
  /// readers in this class.
  /// </summary>
  public static int Get_Num_Ports_MMSI_Px(int handlepx, byte[] numPorts) {   return Px1553PINVOKE.Get_Num_Ports_MMSI_Px(handlepx, numPorts);
  }

  public static int Restart_Px(int handlepx) {   return Px1553PINVOKE.Restart_Px(handlepx);
  }

  public static int Set_Mode_Px(int handlepx, int mode) {   return Px1553PINVOKE.Set_Mode_Px(handlepx, mode);
  }

  public static int Stop_Px(int handlepx) {   return Px1553PINVOKE.Stop_Px(handlepx);
  }

  public static int Set_Header_Exists_Px(int handlepx, int sa, int enable) {   return Px1553PINVOKE.Set_Header_Exists_Px(handlepx, sa, enable);
  }

  public static int Set_Header_Value_Px(int handlepx, int sa, int direction, ushort header_value) {   return Px1553PINVOKE.Set_Header_Value_Px(handlepx, sa, direction, header_value);
  }

  public static int Enable_1553A_Support_Px(int handlepx, int enableflag) {   return Px1553PINVOKE.Enable_1553A_Support_Px(handlepx, enableflag);
  }

  public static int Set_Timetag_Res_Px(int handlepx, ushort resolution) {   return Px1553PINVOKE.Set_Timetag_Res_Px(handlepx, resolution);
  }

  public static int Clear_Timetag_Sync_Px(int handlepx, int modecode, int flag) {   return Px1553PINVOKE.Clear_Timetag_Sync_Px(handlepx, modecode, flag);
  }

  public static int Set_Hubmode_MMSI_Px(int handlepx, int hubmode) {   return Px1553PINVOKE.Set_Hubmode_MMSI_Px(handlepx, hubmode);
  }

  public static int Ignore_Timetag_Overrun_Px(int handlepx, int enableflag) {   return Px1553PINVOKE.Ignore_Timetag_Overrun_Px(handlepx, enableflag);
  }

  public static int Set_ModuleTime_Px(int handlepx, uint moduleTime) {   return Px1553PINVOKE.Set_ModuleTime_Px(handlepx, moduleTime);
  }

  public static int Set_IRIG_TimeTag_Mode_Px(int handlepx, int flag) {   return Px1553PINVOKE.Set_IRIG_TimeTag_Mode_Px(handlepx, flag);
  }

  public static int Set_Expanded_Block_Mode_Px(int handlepx, int flag) {   return Px1553PINVOKE.Set_Expanded_Block_Mode_Px(handlepx, flag);
  }

  public static int Set_UseDmaIfAvailable_Px(int handlepx, int useDmaFlag) {   return Px1553PINVOKE.Set_UseDmaIfAvailable_Px(handlepx, useDmaFlag);
  }

  /// <summary>
  /// Init_Module_Px and Attach_Module_Px are the only wrappers keyed by a ushort devnum and modnum
  /// pair. Every other module-specific wrapper takes an int handlepx, as Release_Module_Px does.
  /// </summary>
  public static int Init_Module_Px(ushort devnum, ushort modnum) {   return Px1553PINVOKE.Init_Module_Px(devnum, modnum);
  }

  public static int Attach_Module_Px(ushort devnum, ushort modnum) {   return Px1553PINVOKE.Attach_Module_Px(devnum, modnum);
  }

  public static int Release_Module_Px(int handlepx) {   return Px1553PINVOKE.Release_Module_Px(handlepx);
  }

  /// <summary>
  /// Get_Time_Tag_Px returns a uint value directly. GetTimeTag_Px below instead returns an int and
  /// takes a caller-supplied uint[] Time_Tag.
  /// </summary>
  public static uint Get_Time_Tag_Px(int handlepx) {   return Px1553PINVOKE.Get_Time_Tag_Px(handlepx);
  }

  public static int GetTimeTag_Px(int handlepx, uint[] Time_Tag) {   return Px1553PINVOKE.GetTimeTag_Px(handlepx, Time_Tag);
  }

  public static int Reset_Time_Tag_Px(int handlepx) {   return Px1553PINVOKE.Reset_Time_Tag_Px(handlepx);
  }

  public static int Set_RT_Broadcast_Px(int handlepx, int toggle) {   return Px1553PINVOKE.Set_RT_Broadcast_Px(handlepx, toggle);
  }

  public static int DelayMicroSec_Px(int handlepx, uint delayMicroSec) {   return Px1553PINVOKE.DelayMicroSec_Px(handlepx, delayMicroSec);
  }

  public static int Get_DmaAvailable_Px(int handlepx, int[] pDmaEnabled) {   return Px1553PINVOKE.Get_DmaAvailable_Px(handlepx, pDmaEnabled);
  }

  public static int Host_Reset_PCMCIA_Px(int handlepx) {   return Px1553PINVOKE.Host_Reset_PCMCIA_Px(handlepx);
  }

  /// <summary>
  /// The handle parameter here is named handlertx rather than handlepx. It is still an int and
  /// passes through unchanged.
  /// </summary>
  public static int Get_PCMCIA_HWInterface_Rev_Px(int handlertx, ushort[] hwInterfaceRev) {   return Px1553PINVOKE.Get_PCMCIA_HWInterface_Rev_Px(handlertx, hwInterfaceRev);
  }

  public static int Global_Ttag_Reset_PCMCIA_Px(int handlepx) {   return Px1553PINVOKE.Global_Ttag_Reset_PCMCIA_Px(handlepx);
  }

  public static int Clear_Msg_Blks_Px(int handlepx) {   return Px1553PINVOKE.Clear_Msg_Blks_Px(handlepx);
  }

  public static int Get_Message_Px(int handlepx, int blknum, MONMSG msgptr) {   return Px1553PINVOKE.Get_Message_Px(handlepx, blknum, MONMSG.getCPtr(msgptr));
  }

  public static int Get_MON_Status_Px(int handlepx) {   return Px1553PINVOKE.Get_MON_Status_Px(handlepx);
  }

  public static int Run_MON_Px(int handlepx) {   return Px1553PINVOKE.Run_MON_Px(handlepx);
  }

  public static int Set_Broad_Ctl_Px(int handlepx, int flag) {   return Px1553PINVOKE.Set_Broad_Ctl_Px(handlepx, flag);
  }

  public static int Set_MON_Concurrent_Px(int handlepx, int flag) {   return Px1553PINVOKE.Set_MON_Concurrent_Px(handlepx, flag);
  }

  public static int Run_LL_0018_Px(int handlepx) {   return Px1553PINVOKE.Run_LL_0018_Px(handlepx);
  }

  /// <summary>
  /// Besides the MONMSG pointer, numwords is an int[] supplied by the caller. Create_0018_Word_Px
  /// below uses a short[] id, matching the 16-bit id of Create_1553_Message_Px.
  /// </summary>
  public static int Get_0018_Message_Px(int handlepx, MONMSG msgptr, int[] numwords) {   return Px1553PINVOKE.Get_0018_Message_Px(handlepx, MONMSG.getCPtr(msgptr), numwords);
  }

  public static int Create_0018_Word_Px(int handlepx, ushort cmdword, short[] id) {   return Px1553PINVOKE.Create_0018_Word_Px(handlepx, cmdword, id);
  }

  public static int Set_Mon_Response_Time_Px(int handlepx, ushort rtime) {   return Px1553PINVOKE.Set_Mon_Response_Time_Px(handlepx, rtime);
  }

  public static int Set_Mon_Response_Time_1553A_Px(int handlepx, ushort rtime) {   return Px1553PINVOKE.Set_Mon_Response_Time_1553A_Px(handlepx, rtime);
  }

  public static int Assign_Blk_Px(int handlepx, int rtid, int blknum) {   return Px1553PINVOKE.Assign_Blk_Px(handlepx, rtid, blknum);
  }

  public static int Get_Last_Blknum_Px(int handlepx) {   return Px1553PINVOKE.Get_Last_Blknum_Px(handlepx);
  }

  public static int Enable_Lkup_Int_Px(int handlepx, int rtid, int toggle) {   return Px1553PINVOKE.Enable_Lkup_Int_Px(handlepx, rtid, toggle);
  }

  public static int Get_Counter_Px(int handlepx) {   return Px1553PINVOKE.Get_Counter_Px(handlepx);
  }

  public static int Set_Cnt_Trig_Px(int handlepx, int blknum) {   return Px1553PINVOKE.Set_Cnt_Trig_Px(handlepx, blknum);
  }

  public static int Set_Trigger1_Px(int handlepx, int trigger, int mask) {   return Px1553PINVOKE.Set_Trigger1_Px(handlepx, trigger, mask);
  }

  public static int Set_Trigger2_Px(int handlepx, int trigger, int mask) {   return Px1553PINVOKE.Set_Trigger2_Px(handlepx, trigger, mask);
  }

  public static int Set_Trigger_Mode_Px(int handlepx, int mode) {   return Px1553PINVOKE.Set_Trigger_Mode_Px(handlepx, mode);
  }

  /// <summary>
  /// Get_Next_Message_New_Px is the only variant in this family that adds a caller array,
  /// overwritten. The Old, plain and 32Bit forms pass just the handle and the MONMSG pointer.
  /// </summary>
  public static int Get_Next_Message_New_Px(int handlepx, MONMSG msgptr, int[] overwritten) {   return Px1553PINVOKE.Get_Next_Message_New_Px(handlepx, MONMSG.getCPtr(msgptr), overwritten);
  }

  public static int Get_Next_Message_Old_Px(int handlepx, MONMSG msgptr) {   return Px1553PINVOKE.Get_Next_Message_Old_Px(handlepx, MONMSG.getCPtr(msgptr));
  }

  public static int Get_Next_Message_Px(int handlepx, MONMSG msgptr) {   return Px1553PINVOKE.Get_Next_Message_Px(handlepx, MONMSG.getCPtr(msgptr));
  }

  public static int Get_Next_Message_32Bit_Px(int handlepx, MONMSG msgptr) {   return Px1553PINVOKE.Get_Next_Message_32Bit_Px(handlepx, MONMSG.getCPtr(msgptr));
  }

  public static int Set_Message_Interval_Interrupt_Value_Px(int handlepx, ushort interval) {   return Px1553PINVOKE.Set_Message_Interval_Interrupt_Value_Px(handlepx, interval);
  }

  public static int Get_Message_Info_Px(int handlepx, int blknum, MONMSGINFO msgInfoPtr) {   return Px1553PINVOKE.Get_Message_Info_Px(handlepx, blknum, MONMSGINFO.getCPtr(msgInfoPtr));
  }

  public static int Set_Enhanced_Mon_Px(int handlepx, int enableFlag) {   return Px1553PINVOKE.Set_Enhanced_Mon_Px(handlepx, enableFlag);
  }

  public static int Is_Enhanced_Mon_Supported_Px(int handlepx, int[] isFeatureSupported) {   return Px1553PINVOKE.Is_Enhanced_Mon_Supported_Px(handlepx, isFeatureSupported);
  }

  public static int Enable_Mon_1553A_Support_Px(int handlepx, int rtNum, int enableflag) {   return Px1553PINVOKE.Enable_Mon_1553A_Support_Px(handlepx, rtNum, enableflag);
  }

  /// <summary>
  /// offset is a ushort, so it ranges from 0 to 65535. The element type of data tracks the access
  /// width used by each variant: ushort[] for the plain and WORD forms, byte[] for BYTE, and uint[]
  /// for 32Bit.
  /// </summary>
  public static int Exc_Peek_Px(int handlepx, ushort offset, ushort[] data) {   return Px1553PINVOKE.Exc_Peek_Px(handlepx, offset, data);
  }

  public static int Exc_Poke_Px(int handlepx, ushort offset, ushort[] data) {   return Px1553PINVOKE.Exc_Poke_Px(handlepx, offset, data);
  }

  public static int Exc_Peek_WORD_Px(int handlepx, ushort offset, ushort[] data) {   return Px1553PINVOKE.Exc_Peek_WORD_Px(handlepx, offset, data);
  }

  public static int Exc_Poke_WORD_Px(int handlepx, ushort offset, ushort[] data) {   return Px1553PINVOKE.Exc_Poke_WORD_Px(handlepx, offset, data);
  }

  public static int Exc_Peek_BYTE_Px(int handlepx, ushort offset, byte[] data) {   return Px1553PINVOKE.Exc_Peek_BYTE_Px(handlepx, offset, data);
  }

  public static int Exc_Poke_BYTE_Px(int handlepx, ushort offset, byte[] data) {   return Px1553PINVOKE.Exc_Poke_BYTE_Px(handlepx, offset, data);
  }

  public static int Exc_Peek_32Bit_Px(int handlepx, ushort offset, uint[] data) {   return Px1553PINVOKE.Exc_Peek_32Bit_Px(handlepx, offset, data);
  }

  public static int Exc_Poke_32Bit_Px(int handlepx, ushort offset, uint[] data) {   return Px1553PINVOKE.Exc_Poke_32Bit_Px(handlepx, offset, data);
  }

  /// <summary>
  /// The buffer forms take a byte[] plus an explicit ushort size. size is not compared with
  /// buffer.Length here, so keeping the two consistent is up to the caller.
  /// </summary>
  public static int Exc_Peek_Word_Buffer_Px(int handlepx, ushort offset, byte[] buffer, ushort size) {   return Px1553PINVOKE.Exc_Peek_Word_Buffer_Px(handlepx, offset, buffer, size);
  }

  public static int Exc_Poke_Word_Buffer_Px(int handlepx, ushort offset, byte[] buffer, ushort size) {   return Px1553PINVOKE.Exc_Poke_Word_Buffer_Px(handlepx, offset, buffer, size);
  }

  public static int Get_RT_Stack_Entry_Count_Px(int handlepx, uint[] entryCount) {   return Px1553PINVOKE.Get_RT_Stack_Entry_Count_Px(handlepx, entryCount);
  }

  public static int Assign_RT_Data_Px(int handlepx, int rtid, int blknum) {   return Px1553PINVOKE.Assign_RT_Data_Px(handlepx, rtid, blknum);
  }

  /// <summary>
  /// words is passed without a count for both loading and reading a block. The array length needed
  /// for blknum is left to the caller.
  /// </summary>
  public static int Load_Datablk_Px(int handlepx, int blknum, ushort[] words) {   return Px1553PINVOKE.Load_Datablk_Px(handlepx, blknum, words);
  }

  public static int Read_Datablk_Px(int handlepx, int blknum, ushort[] words) {   return Px1553PINVOKE.Read_Datablk_Px(handlepx, blknum, words);
  }

  public static int Read_RT_Status_Px(int handlepx) {   return Px1553PINVOKE.Read_RT_Status_Px(handlepx);
  }

  public static int Reset_RT_Interrupt_Px(int handlepx) {   return Px1553PINVOKE.Reset_RT_Interrupt_Px(handlepx);
  }

  public static int Run_RT_Px(int handlepx) {   return Px1553PINVOKE.Run_RT_Px(handlepx);
  }

  public static int Set_Bit_Px(int handlepx, int rtnum, int bitvalue) {   return Px1553PINVOKE.Set_Bit_Px(handlepx, rtnum, bitvalue);
  }

  public static int Set_Invalid_Data_Res_Px(int handlepx, int flag) {   return Px1553PINVOKE.Set_Invalid_Data_Res_Px(handlepx, flag);
  }

  public static int Set_Mode_Addr_Px(int handlepx, int flag) {   return Px1553PINVOKE.Set_Mode_Addr_Px(handlepx, flag);
  }

  public static int Set_RT_Active_Px(int handlepx, int rtnum, int intrpt) {   return Px1553PINVOKE.Set_RT_Active_Px(handlepx, rtnum, intrpt);
  }

  public static int Set_Broad_Interrupt_Px(int handlepx, int intrpt) {   return Px1553PINVOKE.Set_Broad_Interrupt_Px(handlepx, intrpt);
  }

  public static int Set_RT_Errors_Px(int handlepx, int errormask) {   return Px1553PINVOKE.Set_RT_Errors_Px(handlepx, errormask);
  }

  public static int Set_RT_Interrupt_Px(int handlepx) {   return Px1553PINVOKE.Set_RT_Interrupt_Px(handlepx);
  }

  public static int Set_RT_Nonactive_Px(int handlepx, int rtnum) {   return Px1553PINVOKE.Set_RT_Nonactive_Px(handlepx, rtnum);
  }

  /// <summary>
  /// The response time is passed as an int named nsecs, with no conversion or range check applied
  /// here.
  /// </summary>
  public static int Set_RT_Resp_Time_Px(int handlepx, int nsecs) {   return Px1553PINVOKE.Set_RT_Resp_Time_Px(handlepx, nsecs);
  }

  /// <summary>
  /// Set_1553Status_Px adds a durationflag to the rtnum and statusvalue pair that Set_Status_Px
  /// below takes on its own.
  /// </summary>
  public static int Set_1553Status_Px(int handlepx, int rtnum, int statusvalue, int durationflag) {   return Px1553PINVOKE.Set_1553Status_Px(handlepx, rtnum, statusvalue, durationflag);
  }

  public static int Set_Status_Px(int handlepx, int rtnum, int statusvalue) {   return Px1553PINVOKE.Set_Status_Px(handlepx, rtnum, statusvalue);
  }

  public static int Set_Vector_Px(int handlepx, int rtnum, int vecvalue) {   return Px1553PINVOKE.Set_Vector_Px(handlepx, rtnum, vecvalue);
  }

  public static int Set_Wd_Cnt_Err_Px(int handlepx, int rtnum, int offset) {   return Px1553PINVOKE.Set_Wd_Cnt_Err_Px(handlepx, rtnum, offset);
  }

  public static int Get_RT_Message_Px(int handlepx, CMDENTRY cmdstruct) {   return Px1553PINVOKE.Get_RT_Message_Px(handlepx, CMDENTRY.getCPtr(cmdstruct));
  }

  /// <summary>
  /// The three Get_Next_RT_Message forms share one signature, taking a handle and getCPtr of a
  /// CMDENTRYRT. They differ only in the Px1553PINVOKE member they call.
  /// </summary>
  public static int Get_Next_RT_Message_Px(int handlepx, CMDENTRYRT cmdstruct) {   return Px1553PINVOKE.Get_Next_RT_Message_Px(handlepx, CMDENTRYRT.getCPtr(cmdstruct));
  }

  public static int Get_Next_RT_Message_With_Counter_Px(int handlepx, CMDENTRYRT cmdstruct) {   return Px1553PINVOKE.Get_Next_RT_Message_With_Counter_Px(handlepx, CMDENTRYRT.getCPtr(cmdstruct));
  }

  public static int Get_Next_RT_Message_With_Status_Px(int handlepx, CMDENTRYRT cmdstruct) {   return Px1553PINVOKE.Get_Next_RT_Message_With_Status_Px(handlepx, CMDENTRYRT.getCPtr(cmdstruct));
  }

  public static int Set_Both_RT_Stacks_Px(int handlepx, int enableFlag) {   return Px1553PINVOKE.Set_Both_RT_Stacks_Px(handlepx, enableFlag);
  }

  public static int Get_Blknum_Px(int handlepx, int rtid) {   return Px1553PINVOKE.Get_Blknum_Px(handlepx, rtid);
  }

  public static int Get_Next_Message_RTM_Px(int handlepx, MONMSG msgptr, ushort[] msg_addr) {   return Px1553PINVOKE.Get_Next_Message_RTM_Px(handlepx, MONMSG.getCPtr(msgptr), msg_addr);
  }

  /// <summary>
  /// RT_Id_Px and SA_Id_Px take no module handle. Each returns an id through a caller-supplied
  /// int[], and those ids are then taken as plain int rtid or said by the Set_RTid and Set_SAid
  /// wrappers below.
  /// </summary>
  public static int RT_Id_Px(int rtnum, int type, int subaddr, int[] rtid) {   return Px1553PINVOKE.RT_Id_Px(rtnum, type, subaddr, rtid);
  }

  public static int SA_Id_Px(int type, int subaddr, int wordcount, int[] said) {   return Px1553PINVOKE.SA_Id_Px(type, subaddr, wordcount, said);
  }

  public static int Set_RT_Active_Bus_Px(int handlepx, int rtnum, ushort bus) {   return Px1553PINVOKE.Set_RT_Active_Bus_Px(handlepx, rtnum, bus);
  }

  public static int Set_RTid_Interrupt_Px(int handlepx, int rtid, int enabled_flag, int int_type) {   return Px1553PINVOKE.Set_RTid_Interrupt_Px(handlepx, rtid, enabled_flag, int_type);
  }

  public static int Set_RTid_Status_Px(int handlepx, int rtid, int enabled_flag, int status_type) {   return Px1553PINVOKE.Set_RTid_Status_Px(handlepx, rtid, enabled_flag, status_type);
  }

  public static int Set_SAid_Illegal_Px(int handlepx, int said, int enabled_flag, int broadcast_flag) {   return Px1553PINVOKE.Set_SAid_Illegal_Px(handlepx, said, enabled_flag, broadcast_flag);
  }

  public static int Assign_DB_Datablk_Px(int handlepx, int rtid, int enabled_flag, int blknum) {   return Px1553PINVOKE.Assign_DB_Datablk_Px(handlepx, rtid, enabled_flag, blknum);
  }

  public static int Read_RTid_Px(int handlepx, int rtid, ushort[] words) {   return Px1553PINVOKE.Read_RTid_Px(handlepx, rtid, words);
  }

  public static int Load_RTid_Px(int handlepx, int rtid, ushort[] words) {   return Px1553PINVOKE.Load_RTid_Px(handlepx, rtid, words);
  }

  /// <summary>
  /// Get_RT_Sync_Info_Px takes sync_timetag as a uint[], while Get_RT_Sync_Entry_Px below takes it
  /// as a ushort[]. Passing an array of the wrong element type to either one does not compile.
  /// </summary>
  public static int Get_RT_Sync_Info_Px(int handlepx, int rtnum, uint[] sync_timetag, ushort[] sync_data) {   return Px1553PINVOKE.Get_RT_Sync_Info_Px(handlepx, rtnum, sync_timetag, sync_data);
  }

  public static int Get_RT_Sync_Entry_Px(int handlepx, int rtnum, ushort[] sync_timetag, ushort[] sync_data) {   return Px1553PINVOKE.Get_RT_Sync_Entry_Px(handlepx, rtnum, sync_timetag, sync_data);
  }

  public static int Clear_RT_Sync_Entry_Px(int handlepx, int rtnum) {   return Px1553PINVOKE.Clear_RT_Sync_Entry_Px(handlepx, rtnum);
  }

  public static int RT_Links_Control_MMSI_Px(int handlepx, int enableflag, ushort rtlinks) {   return Px1553PINVOKE.RT_Links_Control_MMSI_Px(handlepx, enableflag, rtlinks);
  }

  public static int Set_Checksum_Blocks_Px(int handlepx, int csum_blocks) {   return Px1553PINVOKE.Set_Checksum_Blocks_Px(handlepx, csum_blocks);
  }

  public static int Get_Checksum_Blocks_Px(int handlepx) {   return Px1553PINVOKE.Get_Checksum_Blocks_Px(handlepx);
  }

  /// <summary>
  /// numbufs sets the buffer count for an rtid. Reset_RTid_Multibuf_Px and
  /// Get_Multibuf_Nextbuffer_Px below address the same rtid as plain ints.
  /// </summary>
  public static int Set_RTid_Multibuf_Px(int handlepx, int rtid, int numbufs) {   return Px1553PINVOKE.Set_RTid_Multibuf_Px(handlepx, rtid, numbufs);
  }

  public static int Reset_RTid_Multibuf_Px(int handlepx, int rtid) {   return Px1553PINVOKE.Reset_RTid_Multibuf_Px(handlepx, rtid);
  }

  public static int Get_Multibuf_Nextbuffer_Px(int handlepx, int rtid, int[] nextbuf) {   return Px1553PINVOKE.Get_Multibuf_Nextbuffer_Px(handlepx, rtid, nextbuf);
  }

  /// <summary>
  /// The five GetWord overloads are chosen at compile time from the static type of msg. Each maps
  /// to its own numbered Px1553PINVOKE entry, from GetWord__SWIG_0 to GetWord__SWIG_4. Passing an
  /// untyped null literal matches every overload and fails to compile as ambiguous. wordnum is a
  /// ushort and is not bounds-checked here.
  /// </summary>
  public static ushort GetWord(MONMSG msg, ushort wordnum) {    return Px1553PINVOKE.GetWord__SWIG_0(MONMSG.getCPtr(msg), wordnum);
  }

  public static ushort GetWord(BCMSG msg, ushort wordnum) {    return Px1553PINVOKE.GetWord__SWIG_1(BCMSG.getCPtr(msg), wordnum);
  }

  public static ushort GetWord(MONMSGINFO msg, ushort wordnum) {    return Px1553PINVOKE.GetWord__SWIG_2(MONMSGINFO.getCPtr(msg), wordnum);
  }

  public static ushort GetWord(MONIRIGMSG msg, ushort wordnum) {    return Px1553PINVOKE.GetWord__SWIG_3(MONIRIGMSG.getCPtr(msg), wordnum);
  }

  /// <summary>
  /// This is the only overload that takes a loopback object. An e_loopback filled by
  /// External_Loopback_Px or OnBoard_Loopback_Px can be read back word by word through it.
  /// </summary>
  public static ushort GetWord(e_loopback elb, ushort wordnum) {    return Px1553PINVOKE.GetWord__SWIG_4(e_loopback.getCPtr(elb), wordnum);
  }
}
}
