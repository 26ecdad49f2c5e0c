/*
 * Declares the static extern signatures through which the managed wrapper calls exports of the
 * native LormeNixImp library for a 1553 module: bus-controller frames and messages, monitor
 * capture, remote-terminal setup, interrupts, time tags, loopback tests and raw memory access. The
 * class has no fields and runs no managed logic, so all state lives on the native side. That state
 * is reached through the int handlepx that most calls take, or through HandleRef pointers to
 * native structures. Structures come from the new_ functions, are read and written through their
 * _get and _set accessors, and are paired by name with a delete_ function that takes the same
 * HandleRef. The library loads on the first call to any member, so a missing library surfaces as
 * DllNotFoundException, and a missing export as EntryPointNotFoundException, at that call rather
 * than at startup. Because the class has no access modifier it is internal, so only code in the
 * same assembly can reach these bindings.
 */
namespace calvivan {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The wrapper's P/Invoke bindings: each member calls the driver's entry point of the same name in
/// the native LormeNixImp library.
/// </summary>
class Px1553PINVOKE {
  /// <summary>
  /// No binding here sets CallingConvention or CharSet, so the platform default convention and ANSI
  /// string marshaling apply to all of them. Any change here must match how the exports are built.
  /// The EntryPoint strings add the CSharp_calvivan_ prefix to the member name, so renaming a
  /// member leaves the export it binds unchanged. frameid and nummsgs pass as plain 32-bit ints
  /// with no check on this side; any range rule is applied natively and reported only through the
  /// int result.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Start_Frame_Px")]
  public static extern int Start_Frame_Px(int handlepx, int frameid, int nummsgs);

  /// <summary>
  /// Takes the same parameters as Start_Frame_Px. Send_Async_Frame_Px below takes only the handle,
  /// so the frame it acts on can only be identified by state the native side keeps under handlepx
  /// from an earlier call such as this one.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Select_Async_Frame_Px")]
  public static extern int Select_Async_Frame_Px(int handlepx, int frameid, int nummsgs);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Send_Async_Frame_Px")]
  public static extern int Send_Async_Frame_Px(int handlepx);

  /// <summary>
  /// img and mst are unsigned 32-bit values, so an int variable needs an explicit cast. In an
  /// unchecked context (uint)(-1) becomes 4294967295, with no error raised before the call.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Alter_IMG_Px")]
  public static extern int Alter_IMG_Px(int handlepx, int frameid, int msgentry, uint img);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Alter_MsgSendTime_Px")]
  public static extern int Alter_MsgSendTime_Px(int handlepx, int frameid, int msgentry, uint mst);

  /// <summary>
  /// enable is an int rather than a bool, so no bool marshaling (which defaults to a 4-byte Win32
  /// BOOL) is involved. The caller passes whatever integer the export tests. The checksum bindings
  /// that follow use the same frameid and msgentry addressing.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Interrupt_On_Msg_Px")]
  public static extern int Set_Interrupt_On_Msg_Px(int handlepx, int frameid, int msgentry, int enable);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Enable_Checksum_Px")]
  public static extern int Enable_Checksum_Px(int handlepx, int frameid, int msgentry, int enable);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Enable_Checksum_Error_Px")]
  public static extern int Enable_Checksum_Error_Px(int handlepx, int frameid, int msgentry, int enable);

  /// <summary>
  /// The status comes back only as the int return value, with no out-buffer, so a status value and
  /// any failure code share that one int. Get_Msg_Status_Px, by contrast, addresses a single
  /// message by id.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_BC_Status_Px")]
  public static extern int Get_BC_Status_Px(int handlepx);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Msg_Status_Px")]
  public static extern int Get_Msg_Status_Px(int handlepx, int id);

  /// <summary>
  /// Blittable arrays such as int[], uint[], ushort[], short[] and byte[] are pinned and passed as
  /// a pointer to element 0. Native writes therefore land directly in the caller's array with no
  /// copy step. The array length is never passed, so the array must have at least as many elements
  /// as the export writes. A null array passes a null pointer.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Minor_Frame_Time_Px")]
  public static extern int Get_Minor_Frame_Time_Px(int handlepx, int[] frame_time);

  /// <summary>
  /// The element type sets the stride the native code sees. With ushort[] each element is 2 bytes,
  /// so a second word written by the export lands in element 1 at byte offset 2. Passing an int[]
  /// instead would not compile against this signature.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Msgentry_Status_Px")]
  public static extern int Get_Msgentry_Status_Px(int handlepx, int frameid, int msgentry, ushort[] msgstatusword);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Instruction_Counter_Px")]
  public static extern int Get_Instruction_Counter_Px(int handlepx, ushort[] instructionCounter);

  /// <summary>
  /// Two checks: one addresses a message by frame and entry, the other by message id. They match
  /// the two addressing styles used by Alter_IMG_Px and Alter_Message_Px.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_BC_Check_Alter_Msgentry_Px")]
  public static extern int BC_Check_Alter_Msgentry_Px(int handlepx, int frameid, int msgentry);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_BC_Check_Alter_Msg_Px")]
  public static extern int BC_Check_Alter_Msg_Px(int handlepx, int id);

  /// <summary>
  /// Here data is read by the export rather than filled. Pinning works in both directions, but
  /// because no length is passed, the array must hold at least as many words as the export reads
  /// for that message.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Alter_Message_Px")]
  public static extern int Alter_Message_Px(int handlepx, int id, ushort[] data);

  /// <summary>
  /// rt and sa are ushort. A constant in range converts implicitly, but an int variable needs a
  /// cast that silently truncates: (ushort)70000 becomes 4464 (70000 − 65536) in an unchecked
  /// context.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Alter_Cmd_Px")]
  public static extern int Alter_Cmd_Px(int handlepx, int id, ushort rt, ushort sa);

  /// <summary>
  /// Read_Message_Px fills data for the message named by id. The buffer size rule from
  /// Alter_Message_Px applies in the other direction.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Read_Message_Px")]
  public static extern int Read_Message_Px(int handlepx, int id, ushort[] data);

  /// <summary>
  /// The message handle is written into a short[], a signed 16-bit value. Re_Create_Message_Px
  /// takes its id as a short by value, so an element read from handle can be passed back without a
  /// cast. A value above 32767 cannot be held: (short)40000 is −25536.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Create_1553_Message_Px")]
  public static extern int Create_1553_Message_Px(int handlepx, ushort cmdtype, ushort[] data, short[] handle);

  /// <summary>
  /// HandleRef passes its IntPtr and keeps its wrapper object reachable until the call returns, so
  /// a finalizer cannot run on that wrapper mid-call. The structure at msgptr must already exist,
  /// because nothing in this signature allocates it.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_BC_Msgentry_Px")]
  public static extern int Get_BC_Msgentry_Px(int handlepx, int frameid, int msgentry, HandleRef msgptr);

  /// <summary>
  /// Same structure pointer as Get_BC_Msgentry_Px, but the message is chosen by id instead of by
  /// frame and entry.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_BC_Message_Px")]
  public static extern int Get_BC_Message_Px(int handlepx, int id, HandleRef msgptr);

  /// <summary>
  /// Returns results through two channels at once: the structure behind msgptr and the ushort[]
  /// msg_addr. Both buffers must be supplied for a single call.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Next_Message_BCM_Px")]
  public static extern int Get_Next_Message_BCM_Px(int handlepx, HandleRef msgptr, ushort[] msg_addr);

  /// <summary>
  /// Unlike Create_1553_Message_Px, the id goes in by value and nothing is written back through a
  /// handle array.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Re_Create_Message_Px")]
  public static extern int Re_Create_Message_Px(int handlepx, ushort cmdtype, ushort[] data, short id);

  /// <summary>
  /// Neither command-word binding takes handlepx, so no argument names a module. The encoded word
  /// is returned only through the commandword array, with the int result separate from it.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Command_Word_15EP")]
  public static extern int Command_Word_15EP(int rtnum, int type, int subaddr, int wordcount, ushort[] commandword);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Command_Word_Px")]
  public static extern int Command_Word_Px(int rtnum, int type, int subaddr, int wordcount, ushort[] commandword);

  /// <summary>
  /// Four separate output arrays are filled in one call. Because no lengths are passed, each must
  /// be sized for what the export writes, and data in particular must cover the words it returns.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Read_SRQ_Message_Px")]
  public static extern int Read_SRQ_Message_Px(int handlepx, ushort[] vector_status, ushort[] msg_status, ushort[] data, ushort[] srq_counter);

  /// <summary>
  /// flags is an int passed unchanged. The bit meanings are set by the native side, and nothing
  /// here combines or validates them.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Insert_Msg_Err_Px")]
  public static extern int Insert_Msg_Err_Px(int handlepx, int id, int flags);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Reset_BC_Status_Px")]
  public static extern int Reset_BC_Status_Px(int handlepx);

  /// <summary>
  /// Run_BC_Px and the setters that follow pass their ints unchanged. Parameter names such as time,
  /// offset and bus are the only hint at units here, and range checks happen natively if at all.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Run_BC_Px")]
  public static extern int Run_BC_Px(int handlepx, int type);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_BC_Resp_Px")]
  public static extern int Set_BC_Resp_Px(int handlepx, int time);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Bit_Cnt_Px")]
  public static extern int Set_Bit_Cnt_Px(int handlepx, int offset);

  /// <summary>
  /// bus is an int here, but Set_RT_Active_Bus_Px further down takes it as a ushort. Code calling
  /// both needs a cast for the latter.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Bus_Px")]
  public static extern int Set_Bus_Px(int handlepx, int id, int bus);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Continue_Px")]
  public static extern int Set_Continue_Px(int handlepx, int id);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Frame_Time_Px")]
  public static extern int Set_Frame_Time_Px(int handlepx, int time);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Halt_Px")]
  public static extern int Set_Halt_Px(int handlepx, int id);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Interrupt_Px")]
  public static extern int Set_Interrupt_Px(int handlepx, int flag);

  /// <summary>
  /// Set_Jump_Px carries three values in one call: the message id, the frameid to move to and
  /// intcnt.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Jump_Px")]
  public static extern int Set_Jump_Px(int handlepx, int id, int frameid, int intcnt);

  /// <summary>
  /// num and altchan are both ints, so nothing at the type level stops swapping them. Their order
  /// must match the export's parameter order.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Retry_Px")]
  public static extern int Set_Retry_Px(int handlepx, int id, int num, int altchan);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Stop_On_Error_Px")]
  public static extern int Set_Stop_On_Error_Px(int handlepx, int id);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Var_Amp_Px")]
  public static extern int Set_Var_Amp_Px(int handlepx, int millivolts);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Word_Cnt_Px")]
  public static extern int Set_Word_Cnt_Px(int handlepx, int offset);

  /// <summary>
  /// Both clear operations take only the handle, so their scope is decided entirely by native state
  /// held under handlepx.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Clear_Card_Px")]
  public static extern int Clear_Card_Px(int handlepx);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Clear_Frame_Px")]
  public static extern int Clear_Frame_Px(int handlepx);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Skip_Px")]
  public static extern int Set_Skip_Px(int handlepx, int id);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Restore_Px")]
  public static extern int Set_Restore_Px(int handlepx, int id, int msgtype);

  /// <summary>
  /// micro_sec is named for microseconds, but only the native export fixes the unit. An int allows
  /// values up to 2147483647.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Minor_Frame_Time_Px")]
  public static extern int Set_Minor_Frame_Time_Px(int handlepx, int micro_sec);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Replay_Px")]
  public static extern int Set_Replay_Px(int handlepx, int flag);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Send_Timetag_Sync_Px")]
  public static extern int Send_Timetag_Sync_Px(int handlepx, int flag);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Enable_SRQ_Support_Px")]
  public static extern int Enable_SRQ_Support_Px(int handlepx, int enableflag);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Sync_Pattern_Px")]
  public static extern int Set_Sync_Pattern_Px(int handlepx, int pattern);

  /// <summary>
  /// Both arguments are uint, unlike most setters here, so negative int values need an explicit
  /// cast and wrap: (uint)(-1) is 4294967295.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Error_Location_Px")]
  public static extern int Set_Error_Location_Px(int handlepx, uint errorWord, uint zcerrorBit);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Zero_Cross_Px")]
  public static extern int Set_Zero_Cross_Px(int handlepx, uint zctype);

  /// <summary>
  /// The MMSI checksum variants address a message by id, while Enable_Checksum_Px and
  /// Enable_Checksum_Error_Px use frameid and msgentry. The two families are not interchangeable.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Enable_Checksum_MMSI_Px")]
  public static extern int Enable_Checksum_MMSI_Px(int handlepx, int id, int enable);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Enable_Checksum_Error_MMSI_Px")]
  public static extern int Enable_Checksum_Error_MMSI_Px(int handlepx, int id, int enable);

  /// <summary>
  /// While a waiting export runs, the calling managed thread stays in native code, and managed
  /// timeouts or cancellation tokens cannot end the call. Of the single-module waits, only
  /// Wait_For_Interrupt_Px passes a timeout.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Wait_For_Interrupt_15EP")]
  public static extern int Wait_For_Interrupt_15EP(int g_handlepx);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Wait_For_Interrupt_Px")]
  public static extern int Wait_For_Interrupt_Px(int handlepx, uint timeout);

  /// <summary>
  /// Sys_Interrupts_Ptr is a uint[] filled by the export. As with all arrays here, its length is
  /// not passed.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Interrupt_Count_Px")]
  public static extern int Get_Interrupt_Count_Px(int handlepx, uint[] Sys_Interrupts_Ptr);

  /// <summary>
  /// numints tells the export how many entries of brd_array to read, because the array's own length
  /// is not marshaled. Passing a count larger than brd_array.Length lets native code read past the
  /// pinned array. Interrupt_Bitfield receives the result.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Wait_For_Multiple_Interrupts_Px")]
  public static extern int Wait_For_Multiple_Interrupts_Px(int numints, int[] brd_array, uint timeout, uint[] Interrupt_Bitfield);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_InitializeInterrupt_Px")]
  public static extern int InitializeInterrupt_Px(int handlepx);

  /// <summary>
  /// A StringBuilder is marshaled as an ANSI buffer sized to its Capacity, and the native text is
  /// copied back into it on return. The length is not passed separately, so the caller must give
  /// the builder enough capacity before the call, for example new StringBuilder(256).
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Error_String_Px")]
  public static extern int Get_Error_String_Px(int errcode, System.Text.StringBuilder errstring);

  /// <summary>
  /// With a string return type, the marshaler copies the returned ANSI text into a managed string
  /// and then releases the native buffer with CoTaskMemFree, so the export's buffer must come from
  /// that allocator.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Print_Error_Px")]
  public static extern string Print_Error_Px(int errorcode);

  /// <summary>
  /// These getters return their value directly as the int result rather than through an array.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Board_Status_Px")]
  public static extern int Get_Board_Status_Px(int handlepx);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Id_Px")]
  public static extern int Get_Id_Px(int handlepx);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Mode_Px")]
  public static extern int Get_Mode_Px(int handlepx);

  /// <summary>
  /// Both pRtNum and pRtLock are output text buffers, so each StringBuilder needs its own capacity
  /// set beforehand, as with Get_Error_String_Px.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_RT_Info_Px")]
  public static extern int Get_RT_Info_Px(int handlepx, System.Text.StringBuilder pRtNum, System.Text.StringBuilder pRtLock);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Rev_Level_Px")]
  public static extern int Get_Rev_Level_Px(int handlepx);

  /// <summary>
  /// The start register value comes back in startval[0] onward, as 16-bit elements. The int result
  /// stays separate.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Read_Start_Reg_Px")]
  public static extern int Read_Start_Reg_Px(int handlepx, ushort[] startval);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Card_Type_Px")]
  public static extern int Get_Card_Type_Px(int handlepx, ushort[] cardtype);

  /// <summary>
  /// The board options are split into Lo and Hi halves, each fetched by its own call into an int[].
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Board_Options_Lo_Px")]
  public static extern int Get_Board_Options_Lo_Px(int handlepx, int[] cardopt);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Board_Options_Hi_Px")]
  public static extern int Get_Board_Options_Hi_Px(int handlepx, int[] cardopt);

  /// <summary>
  /// Get_Header_Exists_Px and Get_Header_Value_Px are read counterparts of Set_Header_Exists_Px and
  /// Set_Header_Value_Px. The setters take values by value, while these write into arrays.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Header_Exists_Px")]
  public static extern int Get_Header_Exists_Px(int handlepx, int sa, int[] enable);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Header_Value_Px")]
  public static extern int Get_Header_Value_Px(int handlepx, int sa, int direction, ushort[] header_value);

  /// <summary>
  /// HandleRef carries no type information, so the structure behind ilbvals, elbvals or oblbvals
  /// must be the kind the export expects. A mismatch is not caught on the managed side.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Internal_Loopback_Px")]
  public static extern int Internal_Loopback_Px(int handlepx, HandleRef ilbvals);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_External_Loopback_Px")]
  public static extern int External_Loopback_Px(int handlepx, HandleRef elbvals);

  /// <summary>
  /// Uses the same HandleRef shape as External_Loopback_Px, yet e_loopback and e_loopback_MMSI
  /// expose different fields. The MMSI form hands several fields over as pointers, so the two
  /// structures cannot be swapped.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_External_Loopback_MMSI_Px")]
  public static extern int External_Loopback_MMSI_Px(int handlepx, HandleRef elbvals);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_OnBoard_Loopback_Px")]
  public static extern int OnBoard_Loopback_Px(int handlepx, HandleRef oblbvals);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_SerialNumber_Px")]
  public static extern int Get_SerialNumber_Px(int handlepx, ushort[] serialNum);

  /// <summary>
  /// The module time is read into a uint[] here, while Set_ModuleTime_Px below takes a single uint
  /// by value.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_ModuleTime_Px")]
  public static extern int Get_ModuleTime_Px(int handlepx, uint[] moduleTime);

  /// <summary>
  /// Returns void, so no status is reported. All five results come back only through the RT, SA,
  /// direction, wordCount and RTid arrays, each of which must exist before the call. No handle is
  /// involved.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Parse_CommandWord_Px")]
  public static extern void Parse_CommandWord_Px(ushort cmdWord, ushort[] RT, ushort[] SA, ushort[] direction, ushort[] wordCount, ushort[] RTid);

  /// <summary>
  /// Both monitor readers fill a structure through msgptr and a uint[] msg_counter. The IRIG
  /// variant has the same signature, so only the structure passed tells them apart.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Next_Mon_Message_Px")]
  public static extern int Get_Next_Mon_Message_Px(int handlepx, HandleRef msgptr, uint[] msg_counter);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Next_Mon_IRIG_Message_Px")]
  public static extern int Get_Next_Mon_IRIG_Message_Px(int handlepx, HandleRef msgptr, uint[] msg_counter);

  /// <summary>
  /// The flag is read into an int[] here and written by value through Set_UseDmaIfAvailable_Px.
  /// Get_DmaAvailable_Px is a separate query.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_UseDmaIfAvailable_Px")]
  public static extern int Get_UseDmaIfAvailable_Px(int handlepx, int[] pUseDmaFlag);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Message_Count_Px")]
  public static extern int Get_Message_Count_Px(int handlepx, uint[] msgCount);

  /// <summary>
  /// The feature flag is an int[], while Is_IrigSignal_Present_Px below writes into a ushort[].
  /// Each array must match its export's element width.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Is_Expanded_Mode_Supported_Px")]
  public static extern int Is_Expanded_Mode_Supported_Px(int handlepx, int[] isFeatureSupported);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Is_IrigSignal_Present_Px")]
  public static extern int Is_IrigSignal_Present_Px(int handlepx, ushort[] isIrigSignalPresent);

  /// <summary>
  /// The BCD read fills a ushort[], which Convert_IrigTimetag_BCD_to_Decimal_Px then accepts as
  /// input. BCD stores one decimal digit per 4-bit nibble, so a word 0x0123 reads as 123 rather
  /// than 291.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_ModuleIrigTime_BCD_Px")]
  public static extern int Get_ModuleIrigTime_BCD_Px(int handlepx, ushort[] moduleTime2);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_ModuleIrigTime_Px")]
  public static extern int Get_ModuleIrigTime_Px(int handlepx, HandleRef IrigTime);

  /// <summary>
  /// No handle is taken. The input is the ushort[] moduleTime3, and the decoded fields go into the
  /// structure behind IrigTime, which must already be allocated.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Convert_IrigTimetag_BCD_to_Decimal_Px")]
  public static extern int Convert_IrigTimetag_BCD_to_Decimal_Px(ushort[] moduleTime3, HandleRef IrigTime);

  /// <summary>
  /// Day, Hour, Minute and Second are each 16-bit unsigned, so an int argument needs a cast, and
  /// values over 65535 would be truncated before reaching native code.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Preset_IrigTimeTag_Px")]
  public static extern int Preset_IrigTimeTag_Px(int handlepx, ushort Day, ushort Hour, ushort Minute, ushort Second);

  /// <summary>
  /// Takes the four 16-bit time tag parts by value and writes text into outString. Because it
  /// returns void, the builder's contents are the only result, and its capacity must be set
  /// beforehand.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_PrintIRIGtime_BCD_Px")]
  public static extern void PrintIRIGtime_BCD_Px(ushort ttag1, ushort ttag2, ushort ttag3, ushort ttag4, System.Text.StringBuilder outString);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_PrintIRIGtime_Px")]
  public static extern void PrintIRIGtime_Px(HandleRef IrigTime, System.Text.StringBuilder outString);

  /// <summary>
  /// numPorts is a byte[], so the count it can hold tops out at 255.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Num_Ports_MMSI_Px")]
  public static extern int Get_Num_Ports_MMSI_Px(int handlepx, byte[] numPorts);

  /// <summary>
  /// Restart_Px, Set_Mode_Px and Stop_Px take only the handle, apart from mode, so they act on
  /// whatever native state handlepx names.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Restart_Px")]
  public static extern int Restart_Px(int handlepx);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Mode_Px")]
  public static extern int Set_Mode_Px(int handlepx, int mode);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Stop_Px")]
  public static extern int Stop_Px(int handlepx);

  /// <summary>
  /// enable and header_value go in by value here, unlike the Get_Header_ bindings, which write
  /// through arrays.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Header_Exists_Px")]
  public static extern int Set_Header_Exists_Px(int handlepx, int sa, int enable);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Header_Value_Px")]
  public static extern int Set_Header_Value_Px(int handlepx, int sa, int direction, ushort header_value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Enable_1553A_Support_Px")]
  public static extern int Enable_1553A_Support_Px(int handlepx, int enableflag);

  /// <summary>
  /// resolution is a ushort, so 0 to 65535 is the full range reachable from this signature.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Timetag_Res_Px")]
  public static extern int Set_Timetag_Res_Px(int handlepx, ushort resolution);

  /// <summary>
  /// Takes both a modecode and a flag. Send_Timetag_Sync_Px above takes only a flag.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Clear_Timetag_Sync_Px")]
  public static extern int Clear_Timetag_Sync_Px(int handlepx, int modecode, int flag);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Hubmode_MMSI_Px")]
  public static extern int Set_Hubmode_MMSI_Px(int handlepx, int hubmode);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Ignore_Timetag_Overrun_Px")]
  public static extern int Ignore_Timetag_Overrun_Px(int handlepx, int enableflag);

  /// <summary>
  /// moduleTime is a uint, so values from 2147483648 to 4294967295 are expressible here but not
  /// through an int.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_ModuleTime_Px")]
  public static extern int Set_ModuleTime_Px(int handlepx, uint moduleTime);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_IRIG_TimeTag_Mode_Px")]
  public static extern int Set_IRIG_TimeTag_Mode_Px(int handlepx, int flag);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Expanded_Block_Mode_Px")]
  public static extern int Set_Expanded_Block_Mode_Px(int handlepx, int flag);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_UseDmaIfAvailable_Px")]
  public static extern int Set_UseDmaIfAvailable_Px(int handlepx, int useDmaFlag);

  /// <summary>
  /// Init_Module_Px and Attach_Module_Px take device and module numbers as ushorts instead of a
  /// handle. They are the only module-level calls here that need no handlepx.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Init_Module_Px")]
  public static extern int Init_Module_Px(ushort devnum, ushort modnum);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Attach_Module_Px")]
  public static extern int Attach_Module_Px(ushort devnum, ushort modnum);

  /// <summary>
  /// Takes the handle to be released. The class itself keeps no record of which handles are live.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Release_Module_Px")]
  public static extern int Release_Module_Px(int handlepx);

  /// <summary>
  /// Get_Time_Tag_Px returns the tag directly as uint, while GetTimeTag_Px writes it into a uint[]
  /// and returns an int result. With the uint return, 0x80000000 comes back as 2147483648, not a
  /// negative number.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Time_Tag_Px")]
  public static extern uint Get_Time_Tag_Px(int handlepx);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_GetTimeTag_Px")]
  public static extern int GetTimeTag_Px(int handlepx, uint[] Time_Tag);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Reset_Time_Tag_Px")]
  public static extern int Reset_Time_Tag_Px(int handlepx);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_RT_Broadcast_Px")]
  public static extern int Set_RT_Broadcast_Px(int handlepx, int toggle);

  /// <summary>
  /// The delay length is a uint passed unchanged. Any waiting happens inside the native call, on
  /// the calling thread.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_DelayMicroSec_Px")]
  public static extern int DelayMicroSec_Px(int handlepx, uint delayMicroSec);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_DmaAvailable_Px")]
  public static extern int Get_DmaAvailable_Px(int handlepx, int[] pDmaEnabled);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Host_Reset_PCMCIA_Px")]
  public static extern int Host_Reset_PCMCIA_Px(int handlepx);

  /// <summary>
  /// The first parameter is named handlertx rather than handlepx, but it has the same int type.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_PCMCIA_HWInterface_Rev_Px")]
  public static extern int Get_PCMCIA_HWInterface_Rev_Px(int handlertx, ushort[] hwInterfaceRev);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Global_Ttag_Reset_PCMCIA_Px")]
  public static extern int Global_Ttag_Reset_PCMCIA_Px(int handlepx);

  /// <summary>
  /// Clears message blocks for the module, while Get_Message_Px reads one block, chosen by blknum,
  /// into the structure behind msgptr.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Clear_Msg_Blks_Px")]
  public static extern int Clear_Msg_Blks_Px(int handlepx);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Message_Px")]
  public static extern int Get_Message_Px(int handlepx, int blknum, HandleRef msgptr);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_MON_Status_Px")]
  public static extern int Get_MON_Status_Px(int handlepx);

  /// <summary>
  /// Run_MON_Px takes only the handle, and Get_MON_Status_Px returns status as its int result.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Run_MON_Px")]
  public static extern int Run_MON_Px(int handlepx);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Broad_Ctl_Px")]
  public static extern int Set_Broad_Ctl_Px(int handlepx, int flag);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_MON_Concurrent_Px")]
  public static extern int Set_MON_Concurrent_Px(int handlepx, int flag);

  /// <summary>
  /// Run_LL_0018_Px, Get_0018_Message_Px and Create_0018_Word_Px form their own group. numwords is
  /// returned through an int[], and the new id through a short[], with the same 16-bit signed limit
  /// as Create_1553_Message_Px.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Run_LL_0018_Px")]
  public static extern int Run_LL_0018_Px(int handlepx);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_0018_Message_Px")]
  public static extern int Get_0018_Message_Px(int handlepx, HandleRef msgptr, int[] numwords);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Create_0018_Word_Px")]
  public static extern int Create_0018_Word_Px(int handlepx, ushort cmdword, short[] id);

  /// <summary>
  /// rtime is a ushort in both response time setters. The 1553A variant has an identical signature,
  /// so only the export name separates them.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Mon_Response_Time_Px")]
  public static extern int Set_Mon_Response_Time_Px(int handlepx, ushort rtime);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Mon_Response_Time_1553A_Px")]
  public static extern int Set_Mon_Response_Time_1553A_Px(int handlepx, ushort rtime);

  /// <summary>
  /// Assign_Blk_Px links an rtid to a blknum. Get_Last_Blknum_Px returns a block number as its int
  /// result.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Assign_Blk_Px")]
  public static extern int Assign_Blk_Px(int handlepx, int rtid, int blknum);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Last_Blknum_Px")]
  public static extern int Get_Last_Blknum_Px(int handlepx);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Enable_Lkup_Int_Px")]
  public static extern int Enable_Lkup_Int_Px(int handlepx, int rtid, int toggle);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Counter_Px")]
  public static extern int Get_Counter_Px(int handlepx);

  /// <summary>
  /// Set_Trigger1_Px and Set_Trigger2_Px each take a trigger and a mask as ints, and
  /// Set_Trigger_Mode_Px takes a separate mode. Each is a separate native call.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Cnt_Trig_Px")]
  public static extern int Set_Cnt_Trig_Px(int handlepx, int blknum);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Trigger1_Px")]
  public static extern int Set_Trigger1_Px(int handlepx, int trigger, int mask);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Trigger2_Px")]
  public static extern int Set_Trigger2_Px(int handlepx, int trigger, int mask);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Trigger_Mode_Px")]
  public static extern int Set_Trigger_Mode_Px(int handlepx, int mode);

  /// <summary>
  /// Four next-message readers share the msgptr structure pattern. Only the New variant adds the
  /// int[] overwritten output, so its caller must supply that array too.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Next_Message_New_Px")]
  public static extern int Get_Next_Message_New_Px(int handlepx, HandleRef msgptr, int[] overwritten);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Next_Message_Old_Px")]
  public static extern int Get_Next_Message_Old_Px(int handlepx, HandleRef msgptr);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Next_Message_Px")]
  public static extern int Get_Next_Message_Px(int handlepx, HandleRef msgptr);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Next_Message_32Bit_Px")]
  public static extern int Get_Next_Message_32Bit_Px(int handlepx, HandleRef msgptr);

  /// <summary>
  /// interval is a ushort, so 65535 is the largest value this binding can pass.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Message_Interval_Interrupt_Value_Px")]
  public static extern int Set_Message_Interval_Interrupt_Value_Px(int handlepx, ushort interval);

  /// <summary>
  /// The info goes into the structure behind msgInfoPtr. MONMSGINFO has the new_ and delete_
  /// functions for that kind of structure.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Message_Info_Px")]
  public static extern int Get_Message_Info_Px(int handlepx, int blknum, HandleRef msgInfoPtr);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Enhanced_Mon_Px")]
  public static extern int Set_Enhanced_Mon_Px(int handlepx, int enableFlag);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Is_Enhanced_Mon_Supported_Px")]
  public static extern int Is_Enhanced_Mon_Supported_Px(int handlepx, int[] isFeatureSupported);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Enable_Mon_1553A_Support_Px")]
  public static extern int Enable_Mon_1553A_Support_Px(int handlepx, int rtNum, int enableflag);

  /// <summary>
  /// Peek and Poke share one signature, so their marshaling is identical: the pinned array serves
  /// as destination for one and source for the other. offset is a ushort, which limits it to 0 to
  /// 65535.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Exc_Peek_Px")]
  public static extern int Exc_Peek_Px(int handlepx, ushort offset, ushort[] data);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Exc_Poke_Px")]
  public static extern int Exc_Poke_Px(int handlepx, ushort offset, ushort[] data);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Exc_Peek_WORD_Px")]
  public static extern int Exc_Peek_WORD_Px(int handlepx, ushort offset, ushort[] data);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Exc_Poke_WORD_Px")]
  public static extern int Exc_Poke_WORD_Px(int handlepx, ushort offset, ushort[] data);

  /// <summary>
  /// The _BYTE, _WORD and _32Bit variants differ only in array element type (byte, ushort, uint).
  /// That type sets how many bytes each element covers at the native side.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Exc_Peek_BYTE_Px")]
  public static extern int Exc_Peek_BYTE_Px(int handlepx, ushort offset, byte[] data);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Exc_Poke_BYTE_Px")]
  public static extern int Exc_Poke_BYTE_Px(int handlepx, ushort offset, byte[] data);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Exc_Peek_32Bit_Px")]
  public static extern int Exc_Peek_32Bit_Px(int handlepx, ushort offset, uint[] data);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Exc_Poke_32Bit_Px")]
  public static extern int Exc_Poke_32Bit_Px(int handlepx, ushort offset, uint[] data);

  /// <summary>
  /// size travels separately because the byte[] length is not marshaled. The buffer must be at
  /// least as large as the size describes.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Exc_Peek_Word_Buffer_Px")]
  public static extern int Exc_Peek_Word_Buffer_Px(int handlepx, ushort offset, byte[] buffer, ushort size);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Exc_Poke_Word_Buffer_Px")]
  public static extern int Exc_Poke_Word_Buffer_Px(int handlepx, ushort offset, byte[] buffer, ushort size);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_RT_Stack_Entry_Count_Px")]
  public static extern int Get_RT_Stack_Entry_Count_Px(int handlepx, uint[] entryCount);

  /// <summary>
  /// Load_Datablk_Px reads words from the array and Read_Datablk_Px writes into it, each for
  /// blknum. In both cases the array must cover the whole block the export handles.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Assign_RT_Data_Px")]
  public static extern int Assign_RT_Data_Px(int handlepx, int rtid, int blknum);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Load_Datablk_Px")]
  public static extern int Load_Datablk_Px(int handlepx, int blknum, ushort[] words);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Read_Datablk_Px")]
  public static extern int Read_Datablk_Px(int handlepx, int blknum, ushort[] words);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Read_RT_Status_Px")]
  public static extern int Read_RT_Status_Px(int handlepx);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Reset_RT_Interrupt_Px")]
  public static extern int Reset_RT_Interrupt_Px(int handlepx);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Run_RT_Px")]
  public static extern int Run_RT_Px(int handlepx);

  /// <summary>
  /// rtnum and bitvalue are ints passed unchanged. The export applies them to the terminal the
  /// number selects.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Bit_Px")]
  public static extern int Set_Bit_Px(int handlepx, int rtnum, int bitvalue);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Invalid_Data_Res_Px")]
  public static extern int Set_Invalid_Data_Res_Px(int handlepx, int flag);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Mode_Addr_Px")]
  public static extern int Set_Mode_Addr_Px(int handlepx, int flag);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_RT_Active_Px")]
  public static extern int Set_RT_Active_Px(int handlepx, int rtnum, int intrpt);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Broad_Interrupt_Px")]
  public static extern int Set_Broad_Interrupt_Px(int handlepx, int intrpt);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_RT_Errors_Px")]
  public static extern int Set_RT_Errors_Px(int handlepx, int errormask);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_RT_Interrupt_Px")]
  public static extern int Set_RT_Interrupt_Px(int handlepx);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_RT_Nonactive_Px")]
  public static extern int Set_RT_Nonactive_Px(int handlepx, int rtnum);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_RT_Resp_Time_Px")]
  public static extern int Set_RT_Resp_Time_Px(int handlepx, int nsecs);

  /// <summary>
  /// Set_1553Status_Px takes an extra durationflag that Set_Status_Px does not, so the two are
  /// separate exports with different parameter counts.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_1553Status_Px")]
  public static extern int Set_1553Status_Px(int handlepx, int rtnum, int statusvalue, int durationflag);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Status_Px")]
  public static extern int Set_Status_Px(int handlepx, int rtnum, int statusvalue);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Vector_Px")]
  public static extern int Set_Vector_Px(int handlepx, int rtnum, int vecvalue);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Wd_Cnt_Err_Px")]
  public static extern int Set_Wd_Cnt_Err_Px(int handlepx, int rtnum, int offset);

  /// <summary>
  /// These RT message readers all take a HandleRef named cmdstruct. Because HandleRef is untyped,
  /// the structure kind, such as CMDENTRY or CMDENTRYRT, must match what each export fills.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_RT_Message_Px")]
  public static extern int Get_RT_Message_Px(int handlepx, HandleRef cmdstruct);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Next_RT_Message_Px")]
  public static extern int Get_Next_RT_Message_Px(int handlepx, HandleRef cmdstruct);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Next_RT_Message_With_Counter_Px")]
  public static extern int Get_Next_RT_Message_With_Counter_Px(int handlepx, HandleRef cmdstruct);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Next_RT_Message_With_Status_Px")]
  public static extern int Get_Next_RT_Message_With_Status_Px(int handlepx, HandleRef cmdstruct);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Both_RT_Stacks_Px")]
  public static extern int Set_Both_RT_Stacks_Px(int handlepx, int enableFlag);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Blknum_Px")]
  public static extern int Get_Blknum_Px(int handlepx, int rtid);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Next_Message_RTM_Px")]
  public static extern int Get_Next_Message_RTM_Px(int handlepx, HandleRef msgptr, ushort[] msg_addr);

  /// <summary>
  /// RT_Id_Px and SA_Id_Px take no handle. They return their computed id only through rtid or said,
  /// each an int[].
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_RT_Id_Px")]
  public static extern int RT_Id_Px(int rtnum, int type, int subaddr, int[] rtid);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_SA_Id_Px")]
  public static extern int SA_Id_Px(int type, int subaddr, int wordcount, int[] said);

  /// <summary>
  /// bus is a ushort here but an int in Set_Bus_Px.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_RT_Active_Bus_Px")]
  public static extern int Set_RT_Active_Bus_Px(int handlepx, int rtnum, ushort bus);

  /// <summary>
  /// Three setters share the pattern of an id, an enabled_flag and one more int. That last int
  /// differs in meaning (int_type, status_type, broadcast_flag), so its order must match the
  /// export.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_RTid_Interrupt_Px")]
  public static extern int Set_RTid_Interrupt_Px(int handlepx, int rtid, int enabled_flag, int int_type);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_RTid_Status_Px")]
  public static extern int Set_RTid_Status_Px(int handlepx, int rtid, int enabled_flag, int status_type);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_SAid_Illegal_Px")]
  public static extern int Set_SAid_Illegal_Px(int handlepx, int said, int enabled_flag, int broadcast_flag);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Assign_DB_Datablk_Px")]
  public static extern int Assign_DB_Datablk_Px(int handlepx, int rtid, int enabled_flag, int blknum);

  /// <summary>
  /// Read_RTid_Px fills words and Load_RTid_Px reads from them. Both rely on the array being large
  /// enough, since no length is passed.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Read_RTid_Px")]
  public static extern int Read_RTid_Px(int handlepx, int rtid, ushort[] words);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Load_RTid_Px")]
  public static extern int Load_RTid_Px(int handlepx, int rtid, ushort[] words);

  /// <summary>
  /// sync_timetag is a uint[] here but a ushort[] in Get_RT_Sync_Entry_Px, so a buffer sized for
  /// one is not a valid argument to the other.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_RT_Sync_Info_Px")]
  public static extern int Get_RT_Sync_Info_Px(int handlepx, int rtnum, uint[] sync_timetag, ushort[] sync_data);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_RT_Sync_Entry_Px")]
  public static extern int Get_RT_Sync_Entry_Px(int handlepx, int rtnum, ushort[] sync_timetag, ushort[] sync_data);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Clear_RT_Sync_Entry_Px")]
  public static extern int Clear_RT_Sync_Entry_Px(int handlepx, int rtnum);

  /// <summary>
  /// rtlinks is a 16-bit value passed with enableflag in one call.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_RT_Links_Control_MMSI_Px")]
  public static extern int RT_Links_Control_MMSI_Px(int handlepx, int enableflag, ushort rtlinks);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_Checksum_Blocks_Px")]
  public static extern int Set_Checksum_Blocks_Px(int handlepx, int csum_blocks);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Checksum_Blocks_Px")]
  public static extern int Get_Checksum_Blocks_Px(int handlepx);

  /// <summary>
  /// Set_RTid_Multibuf_Px takes numbufs by value, and Get_Multibuf_Nextbuffer_Px returns the next
  /// buffer index through nextbuf, an int[].
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Set_RTid_Multibuf_Px")]
  public static extern int Set_RTid_Multibuf_Px(int handlepx, int rtid, int numbufs);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Reset_RTid_Multibuf_Px")]
  public static extern int Reset_RTid_Multibuf_Px(int handlepx, int rtid);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_Get_Multibuf_Nextbuffer_Px")]
  public static extern int Get_Multibuf_Nextbuffer_Px(int handlepx, int rtid, int[] nextbuf);

  /// <summary>
  /// Export names must be unique, so the five GetWord variants are told apart only by suffix. Each
  /// takes a HandleRef and a ushort wordnum and returns a ushort, so the signature does not show
  /// which structure each expects. Passing the wrong kind is not caught here.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_GetWord__SWIG_0")]
  public static extern ushort GetWord__SWIG_0(HandleRef msg, ushort wordnum);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_GetWord__SWIG_1")]
  public static extern ushort GetWord__SWIG_1(HandleRef msg, ushort wordnum);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_GetWord__SWIG_2")]
  public static extern ushort GetWord__SWIG_2(HandleRef msg, ushort wordnum);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_GetWord__SWIG_3")]
  public static extern ushort GetWord__SWIG_3(HandleRef msg, ushort wordnum);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_GetWord__SWIG_4")]
  public static extern ushort GetWord__SWIG_4(HandleRef elb, ushort wordnum);

  /// <summary>
  /// Nothing in this class tracks whether a pointer has already gone to a delete_ function. Keeping
  /// each native structure deleted once, and unused afterwards, is up to the caller.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_delete_BCMSG")]
  public static extern void delete_BCMSG(HandleRef self);

  /// <summary>
  /// msgstatus is a 16-bit field read and written one value per native call.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_BCMSG_msgstatus_set")]
  public static extern void BCMSG_msgstatus_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_BCMSG_msgstatus_get")]
  public static extern ushort BCMSG_msgstatus_get(HandleRef self);

  /// <summary>
  /// words_get returns a raw IntPtr, so the marshaler makes no managed copy of what it points to.
  /// Reading through it needs Marshal.Copy or a similar call. words_set likewise passes a pointer,
  /// not an array.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_BCMSG_words_set")]
  public static extern void BCMSG_words_set(HandleRef self, HandleRef value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_BCMSG_words_get")]
  public static extern IntPtr BCMSG_words_get(HandleRef self);

  /// <summary>
  /// Returns a raw native pointer that the garbage collector does not track. The caller wraps it in
  /// a HandleRef to pass it to the accessors and to delete_BCMSG.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_new_BCMSG")]
  public static extern IntPtr new_BCMSG();

  /// <summary>
  /// CMDENTRY has a single 16-bit timetag, whereas CMDENTRYRT below splits its timetag into
  /// timetaghi and timetaglo. Code moving values between them must handle the two halves
  /// separately.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_delete_CMDENTRY")]
  public static extern void delete_CMDENTRY(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_CMDENTRY_command_set")]
  public static extern void CMDENTRY_command_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_CMDENTRY_command_get")]
  public static extern ushort CMDENTRY_command_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_CMDENTRY_command2_set")]
  public static extern void CMDENTRY_command2_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_CMDENTRY_command2_get")]
  public static extern ushort CMDENTRY_command2_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_CMDENTRY_timetag_set")]
  public static extern void CMDENTRY_timetag_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_CMDENTRY_timetag_get")]
  public static extern ushort CMDENTRY_timetag_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_CMDENTRY_status_set")]
  public static extern void CMDENTRY_status_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_CMDENTRY_status_get")]
  public static extern ushort CMDENTRY_status_get(HandleRef self);

  /// <summary>
  /// new_CMDENTRY follows the same pattern as new_BCMSG: the IntPtr result is untracked until the
  /// caller wraps it.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_new_CMDENTRY")]
  public static extern IntPtr new_CMDENTRY();

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_delete_CMDENTRYRT")]
  public static extern void delete_CMDENTRYRT(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_CMDENTRYRT_command_set")]
  public static extern void CMDENTRYRT_command_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_CMDENTRYRT_command_get")]
  public static extern ushort CMDENTRYRT_command_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_CMDENTRYRT_command2_set")]
  public static extern void CMDENTRYRT_command2_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_CMDENTRYRT_command2_get")]
  public static extern ushort CMDENTRYRT_command2_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_CMDENTRYRT_timetaghi_set")]
  public static extern void CMDENTRYRT_timetaghi_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_CMDENTRYRT_timetaghi_get")]
  public static extern ushort CMDENTRYRT_timetaghi_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_CMDENTRYRT_timetaglo_set")]
  public static extern void CMDENTRYRT_timetaglo_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_CMDENTRYRT_timetaglo_get")]
  public static extern ushort CMDENTRYRT_timetaglo_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_CMDENTRYRT_status_set")]
  public static extern void CMDENTRYRT_status_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_CMDENTRYRT_status_get")]
  public static extern ushort CMDENTRYRT_status_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_new_CMDENTRYRT")]
  public static extern IntPtr new_CMDENTRYRT();

  /// <summary>
  /// t_IrigOnModuleTime is the structure that Get_ModuleIrigTime_Px,
  /// Convert_IrigTimetag_BCD_to_Decimal_Px and PrintIRIGtime_Px can receive through HandleRef.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_delete_t_IrigOnModuleTime")]
  public static extern void delete_t_IrigOnModuleTime(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_t_IrigOnModuleTime_days_set")]
  public static extern void t_IrigOnModuleTime_days_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_t_IrigOnModuleTime_days_get")]
  public static extern ushort t_IrigOnModuleTime_days_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_t_IrigOnModuleTime_hours_set")]
  public static extern void t_IrigOnModuleTime_hours_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_t_IrigOnModuleTime_hours_get")]
  public static extern ushort t_IrigOnModuleTime_hours_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_t_IrigOnModuleTime_minutes_set")]
  public static extern void t_IrigOnModuleTime_minutes_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_t_IrigOnModuleTime_minutes_get")]
  public static extern ushort t_IrigOnModuleTime_minutes_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_t_IrigOnModuleTime_seconds_set")]
  public static extern void t_IrigOnModuleTime_seconds_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_t_IrigOnModuleTime_seconds_get")]
  public static extern ushort t_IrigOnModuleTime_seconds_get(HandleRef self);

  /// <summary>
  /// microsecs is the only 32-bit field in t_IrigOnModuleTime. days, hours, minutes and seconds are
  /// 16-bit, so each holds at most 65535.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_t_IrigOnModuleTime_microsecs_set")]
  public static extern void t_IrigOnModuleTime_microsecs_set(HandleRef self, uint value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_t_IrigOnModuleTime_microsecs_get")]
  public static extern uint t_IrigOnModuleTime_microsecs_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_new_t_IrigOnModuleTime")]
  public static extern IntPtr new_t_IrigOnModuleTime();

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_delete_MONIRIGMSG")]
  public static extern void delete_MONIRIGMSG(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONIRIGMSG_msgstatus_set")]
  public static extern void MONIRIGMSG_msgstatus_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONIRIGMSG_msgstatus_get")]
  public static extern ushort MONIRIGMSG_msgstatus_get(HandleRef self);

  /// <summary>
  /// The time tag is spread over four 16-bit fields, LoLo, LoHi, HiLo and HiHi. Each is read or set
  /// with its own native call, so a full tag takes four calls.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONIRIGMSG_timetagLoLo_set")]
  public static extern void MONIRIGMSG_timetagLoLo_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONIRIGMSG_timetagLoLo_get")]
  public static extern ushort MONIRIGMSG_timetagLoLo_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONIRIGMSG_timetagLoHi_set")]
  public static extern void MONIRIGMSG_timetagLoHi_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONIRIGMSG_timetagLoHi_get")]
  public static extern ushort MONIRIGMSG_timetagLoHi_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONIRIGMSG_timetagHiLo_set")]
  public static extern void MONIRIGMSG_timetagHiLo_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONIRIGMSG_timetagHiLo_get")]
  public static extern ushort MONIRIGMSG_timetagHiLo_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONIRIGMSG_timetagHiHi_set")]
  public static extern void MONIRIGMSG_timetagHiHi_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONIRIGMSG_timetagHiHi_get")]
  public static extern ushort MONIRIGMSG_timetagHiHi_get(HandleRef self);

  /// <summary>
  /// As with BCMSG, words crosses as a pointer in both directions, with no managed copy.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONIRIGMSG_words_set")]
  public static extern void MONIRIGMSG_words_set(HandleRef self, HandleRef value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONIRIGMSG_words_get")]
  public static extern IntPtr MONIRIGMSG_words_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONIRIGMSG_spare_set")]
  public static extern void MONIRIGMSG_spare_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONIRIGMSG_spare_get")]
  public static extern ushort MONIRIGMSG_spare_get(HandleRef self);

  /// <summary>
  /// The message counter is split into 16-bit msgCounterLo and msgCounterHi fields. MONMSG has a
  /// single 16-bit msgCounter instead.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONIRIGMSG_msgCounterLo_set")]
  public static extern void MONIRIGMSG_msgCounterLo_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONIRIGMSG_msgCounterLo_get")]
  public static extern ushort MONIRIGMSG_msgCounterLo_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONIRIGMSG_msgCounterHi_set")]
  public static extern void MONIRIGMSG_msgCounterHi_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONIRIGMSG_msgCounterHi_get")]
  public static extern ushort MONIRIGMSG_msgCounterHi_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_new_MONIRIGMSG")]
  public static extern IntPtr new_MONIRIGMSG();

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_delete_MONMSG")]
  public static extern void delete_MONMSG(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONMSG_msgstatus_set")]
  public static extern void MONMSG_msgstatus_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONMSG_msgstatus_get")]
  public static extern ushort MONMSG_msgstatus_get(HandleRef self);

  /// <summary>
  /// elapsedtime is a uint, while msgCounter is a ushort and therefore holds at most 65535.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONMSG_elapsedtime_set")]
  public static extern void MONMSG_elapsedtime_set(HandleRef self, uint value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONMSG_elapsedtime_get")]
  public static extern uint MONMSG_elapsedtime_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONMSG_words_set")]
  public static extern void MONMSG_words_set(HandleRef self, HandleRef value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONMSG_words_get")]
  public static extern IntPtr MONMSG_words_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONMSG_msgCounter_set")]
  public static extern void MONMSG_msgCounter_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONMSG_msgCounter_get")]
  public static extern ushort MONMSG_msgCounter_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_new_MONMSG")]
  public static extern IntPtr new_MONMSG();

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_delete_MONMSGINFO")]
  public static extern void delete_MONMSGINFO(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONMSGINFO_msgstatus_set")]
  public static extern void MONMSGINFO_msgstatus_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONMSGINFO_msgstatus_get")]
  public static extern ushort MONMSGINFO_msgstatus_get(HandleRef self);

  /// <summary>
  /// reserved1 and reserved2 are exposed with the same get and set pattern as the other fields.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONMSGINFO_reserved1_set")]
  public static extern void MONMSGINFO_reserved1_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONMSGINFO_reserved1_get")]
  public static extern ushort MONMSGINFO_reserved1_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONMSGINFO_reserved2_set")]
  public static extern void MONMSGINFO_reserved2_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONMSGINFO_reserved2_get")]
  public static extern ushort MONMSGINFO_reserved2_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONMSGINFO_words_set")]
  public static extern void MONMSGINFO_words_set(HandleRef self, HandleRef value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONMSGINFO_words_get")]
  public static extern IntPtr MONMSGINFO_words_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONMSGINFO_msgCounter_set")]
  public static extern void MONMSGINFO_msgCounter_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_MONMSGINFO_msgCounter_get")]
  public static extern ushort MONMSGINFO_msgCounter_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_new_MONMSGINFO")]
  public static extern IntPtr new_MONMSGINFO();

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_delete_e_loopback")]
  public static extern void delete_e_loopback(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_frame_val_set")]
  public static extern void e_loopback_frame_val_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_frame_val_get")]
  public static extern ushort e_loopback_frame_val_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_frame_status_set")]
  public static extern void e_loopback_frame_status_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_frame_status_get")]
  public static extern ushort e_loopback_frame_status_get(HandleRef self);

  /// <summary>
  /// cmd_send is exchanged as a pointer, not as a ushort, unlike the neighbouring frame_val and
  /// ttag fields.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_cmd_send_set")]
  public static extern void e_loopback_cmd_send_set(HandleRef self, HandleRef value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_cmd_send_get")]
  public static extern IntPtr e_loopback_cmd_send_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_ttag_val_lo_set")]
  public static extern void e_loopback_ttag_val_lo_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_ttag_val_lo_get")]
  public static extern ushort e_loopback_ttag_val_lo_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_ttag_val_hi_set")]
  public static extern void e_loopback_ttag_val_hi_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_ttag_val_hi_get")]
  public static extern ushort e_loopback_ttag_val_hi_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_ttag_status_set")]
  public static extern void e_loopback_ttag_status_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_ttag_status_get")]
  public static extern ushort e_loopback_ttag_status_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_new_e_loopback")]
  public static extern IntPtr new_e_loopback();

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_delete_e_loopback_MMSI")]
  public static extern void delete_e_loopback_MMSI(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_MMSI_frame_val_set")]
  public static extern void e_loopback_MMSI_frame_val_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_MMSI_frame_val_get")]
  public static extern ushort e_loopback_MMSI_frame_val_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_MMSI_frame_status_set")]
  public static extern void e_loopback_MMSI_frame_status_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_MMSI_frame_status_get")]
  public static extern ushort e_loopback_MMSI_frame_status_get(HandleRef self);

  /// <summary>
  /// In e_loopback_MMSI, early_val, receive_data1, status_1, receive_data2 and status_2 all cross
  /// as pointers. In i_loopback further down, same-named fields are plain ushort values.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_MMSI_early_val_set")]
  public static extern void e_loopback_MMSI_early_val_set(HandleRef self, HandleRef value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_MMSI_early_val_get")]
  public static extern IntPtr e_loopback_MMSI_early_val_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_MMSI_receive_data1_set")]
  public static extern void e_loopback_MMSI_receive_data1_set(HandleRef self, HandleRef value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_MMSI_receive_data1_get")]
  public static extern IntPtr e_loopback_MMSI_receive_data1_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_MMSI_status_1_set")]
  public static extern void e_loopback_MMSI_status_1_set(HandleRef self, HandleRef value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_MMSI_status_1_get")]
  public static extern IntPtr e_loopback_MMSI_status_1_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_MMSI_receive_data2_set")]
  public static extern void e_loopback_MMSI_receive_data2_set(HandleRef self, HandleRef value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_MMSI_receive_data2_get")]
  public static extern IntPtr e_loopback_MMSI_receive_data2_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_MMSI_status_2_set")]
  public static extern void e_loopback_MMSI_status_2_set(HandleRef self, HandleRef value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_MMSI_status_2_get")]
  public static extern IntPtr e_loopback_MMSI_status_2_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_MMSI_ttag_val_lo_set")]
  public static extern void e_loopback_MMSI_ttag_val_lo_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_MMSI_ttag_val_lo_get")]
  public static extern ushort e_loopback_MMSI_ttag_val_lo_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_MMSI_ttag_val_hi_set")]
  public static extern void e_loopback_MMSI_ttag_val_hi_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_MMSI_ttag_val_hi_get")]
  public static extern ushort e_loopback_MMSI_ttag_val_hi_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_MMSI_ttag_status_set")]
  public static extern void e_loopback_MMSI_ttag_status_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_e_loopback_MMSI_ttag_status_get")]
  public static extern ushort e_loopback_MMSI_ttag_status_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_new_e_loopback_MMSI")]
  public static extern IntPtr new_e_loopback_MMSI();

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_delete_i_loopback")]
  public static extern void delete_i_loopback(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_i_loopback_frame_val_set")]
  public static extern void i_loopback_frame_val_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_i_loopback_frame_val_get")]
  public static extern ushort i_loopback_frame_val_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_i_loopback_frame_status_set")]
  public static extern void i_loopback_frame_status_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_i_loopback_frame_status_get")]
  public static extern ushort i_loopback_frame_status_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_i_loopback_resp_status_set")]
  public static extern void i_loopback_resp_status_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_i_loopback_resp_status_get")]
  public static extern ushort i_loopback_resp_status_get(HandleRef self);

  /// <summary>
  /// Here early_val, receive_data1 and receive_data2 are single 16-bit values. Reading them needs
  /// only the returned ushort, with no pointer to follow.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_i_loopback_early_val_set")]
  public static extern void i_loopback_early_val_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_i_loopback_early_val_get")]
  public static extern ushort i_loopback_early_val_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_i_loopback_receive_data1_set")]
  public static extern void i_loopback_receive_data1_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_i_loopback_receive_data1_get")]
  public static extern ushort i_loopback_receive_data1_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_i_loopback_status_1_set")]
  public static extern void i_loopback_status_1_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_i_loopback_status_1_get")]
  public static extern ushort i_loopback_status_1_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_i_loopback_receive_data2_set")]
  public static extern void i_loopback_receive_data2_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_i_loopback_receive_data2_get")]
  public static extern ushort i_loopback_receive_data2_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_i_loopback_status_2_set")]
  public static extern void i_loopback_status_2_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_i_loopback_status_2_get")]
  public static extern ushort i_loopback_status_2_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_i_loopback_mc_status_set")]
  public static extern void i_loopback_mc_status_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_i_loopback_mc_status_get")]
  public static extern ushort i_loopback_mc_status_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_i_loopback_ttag_val_lo_set")]
  public static extern void i_loopback_ttag_val_lo_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_i_loopback_ttag_val_lo_get")]
  public static extern ushort i_loopback_ttag_val_lo_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_i_loopback_ttag_val_hi_set")]
  public static extern void i_loopback_ttag_val_hi_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_i_loopback_ttag_val_hi_get")]
  public static extern ushort i_loopback_ttag_val_hi_get(HandleRef self);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_i_loopback_ttag_status_set")]
  public static extern void i_loopback_ttag_status_set(HandleRef self, ushort value);

  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_i_loopback_ttag_status_get")]
  public static extern ushort i_loopback_ttag_status_get(HandleRef self);

  /// <summary>
  /// Returns the raw pointer for a new i_loopback structure, which the caller wraps in a HandleRef
  /// before passing it to Internal_Loopback_Px or to the accessors above.
  /// </summary>
  [DllImport("LormeNixImp", EntryPoint="CSharp_calvivan_new_i_loopback")]
  public static extern IntPtr new_i_loopback();
}
}
