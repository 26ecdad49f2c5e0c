// STAND-IN: this is not the 4000 board's library. The board and its library are not on this
// machine, so this small class stands for one EXC-4000PCI board at device number 25 with Px
// modules in positions 0 to 3. Its timers count down on the machine's clock and its IRIG-B input is
// fed from the machine's UTC time. It holds only the members that the demo programs call.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;

namespace calvivan
{
    public static class Exc4000ST
    {
        private const ushort BOARD_DEVICE = 25;
        private const ushort BOARD_TYPE = 0x4000;          // EXC-4000PCI
        private const ushort BOARD_UNIQUE_ID = 0x3;        // DIP switch setting
        private const ushort BOARD_INTERFACE_REV = 0x21;
        private const ushort MODTYPE_PX = 5;
        private const ushort MODTYPE_NONE = 31;
        private const int PX_POSITIONS = 4;
        private const int POSITIONS = 8;
        private const int EXTERNAL_CLOCK = 1;
        private const uint INFINITE = 0xFFFFFFFF;

        // The stand-in's own error codes.
        private const int ENODEVICE = -1;   // no board at this device number
        private const int ENOMODULE = -2;   // no such module position
        private const int EBADHANDLE = -3;  // no timers open under this handle
        private const int ETIMEOUT = -4;    // no interrupt within the timeout

        private class Timer
        {
            public long Start;          // Stopwatch timestamp of the start
            public long Microseconds;   // 0 when stopped
            public bool Interrupt;      // an interrupt is due when the countdown ends
            public uint Interrupts;
        }

        private static readonly Dictionary<int, Timer> timers = new Dictionary<int, Timer>();
        private static int lastHandle;
        private static ushort irigFlag;
        private static int timeTagSource;

        public static int Get_4000Board_Type(ushort device, ushort[] boardType)
        {
            if (device != BOARD_DEVICE)
                return ENODEVICE;
            boardType[0] = BOARD_TYPE;
            return 0;
        }

        public static int Get_4000Module_Type(ushort device, ushort module, ushort[] moduleType)
        {
            if (device != BOARD_DEVICE)
                return ENODEVICE;
            if (module >= POSITIONS)
                return ENOMODULE;
            moduleType[0] = module < PX_POSITIONS ? MODTYPE_PX : MODTYPE_NONE;
            return 0;
        }

        public static int Get_UniqueID_P4000(ushort device, ushort[] uniqueId)
        {
            if (device != BOARD_DEVICE)
                return ENODEVICE;
            uniqueId[0] = BOARD_UNIQUE_ID;
            return 0;
        }

        public static int Get_4000Interface_Rev(ushort device, ushort[] revision)
        {
            if (device != BOARD_DEVICE)
                return ENODEVICE;
            revision[0] = BOARD_INTERFACE_REV;
            return 0;
        }

        public static int Select_Time_Tag_Source_4000(ushort device, int source)
        {
            if (device != BOARD_DEVICE)
                return ENODEVICE;
            timeTagSource = source;
            return 0;
        }

        /// <summary>
        /// Puts the text of one of the stand-in's error codes in the caller's buffer, cut to length.
        /// </summary>
        public static int Get_Error_String_4000(int errorCode, int length, StringBuilder errorString)
        {
            string text = errorCode switch
            {
                ENODEVICE => "no board at this device number",
                ENOMODULE => "no such module position",
                EBADHANDLE => "no timers open under this handle",
                ETIMEOUT => "no interrupt within the timeout",
                _ => "unknown error " + errorCode,
            };
            errorString.Clear().Append(text, 0, Math.Min(text.Length, length));
            return 0;
        }

        public static int Init_Timers_4000(ushort device, int[] handle)
        {
            if (device != BOARD_DEVICE)
                return ENODEVICE;
            handle[0] = ++lastHandle;
            timers[handle[0]] = new Timer();
            return 0;
        }

        public static int Release_Timers_4000(int handle)
        {
            return timers.Remove(handle) ? 0 : EBADHANDLE;
        }

        public static int StartTimer_4000(int handle, uint microseconds, int reload, int interrupt, int globalReset, int[] offset)
        {
            if (!timers.TryGetValue(handle, out Timer timer))
                return EBADHANDLE;
            timer.Start = Stopwatch.GetTimestamp();
            timer.Microseconds = microseconds;
            timer.Interrupt = interrupt != 0;
            // The countdown runs in whole microseconds, exactly as requested.
            offset[0] = 0;
            return 0;
        }

        private static long MicrosecondsLeft(Timer timer)
        {
            long elapsed = (long)Stopwatch.GetElapsedTime(timer.Start).TotalMicroseconds;
            return Math.Max(0, timer.Microseconds - elapsed);
        }

        /// <summary>
        /// Returns non-zero while the countdown runs; an error goes to value[0] with a zero return.
        /// </summary>
        public static int IsTimerRunning_4000(int handle, int[] value)
        {
            if (!timers.TryGetValue(handle, out Timer timer))
            {
                value[0] = EBADHANDLE;
                return 0;
            }
            value[0] = 0;
            return MicrosecondsLeft(timer) > 0 ? 1 : 0;
        }

        public static int ReadTimerValue_4000(int handle, uint[] microseconds)
        {
            if (!timers.TryGetValue(handle, out Timer timer))
                return EBADHANDLE;
            microseconds[0] = (uint)MicrosecondsLeft(timer);
            return 0;
        }

        public static int StopTimer_4000(int handle, uint[] microsecondsLeft)
        {
            if (!timers.TryGetValue(handle, out Timer timer))
                return EBADHANDLE;
            microsecondsLeft[0] = (uint)MicrosecondsLeft(timer);
            timer.Microseconds = 0;
            timer.Interrupt = false;
            return 0;
        }

        public static int InitializeInterrupt_P4000(int handle)
        {
            return timers.ContainsKey(handle) ? 0 : EBADHANDLE;
        }

        /// <summary>
        /// Blocks until the countdown of a timer started with its interrupt ends, then counts that
        /// interrupt. Without a pending interrupt only the timeout (in milliseconds) ends the wait.
        /// </summary>
        public static int Wait_for_Interrupt_P4000(int handle, uint timeout)
        {
            if (!timers.TryGetValue(handle, out Timer timer))
                return EBADHANDLE;
            long wait = timer.Interrupt ? (MicrosecondsLeft(timer) + 999) / 1000 : Timeout.Infinite;
            if (timeout != INFINITE && (wait == Timeout.Infinite || timeout < wait))
            {
                Thread.Sleep((int)timeout);
                return ETIMEOUT;
            }
            Thread.Sleep((int)wait);
            timer.Interrupt = false;
            timer.Interrupts++;
            return 0;
        }

        public static int Get_Interrupt_Count_P4000(int handle, uint[] count)
        {
            if (!timers.TryGetValue(handle, out Timer timer))
                return EBADHANDLE;
            count[0] = timer.Interrupts;
            return 0;
        }

        public static int SetIrig_4000(int handle, ushort flag)
        {
            if (!timers.ContainsKey(handle))
                return EBADHANDLE;
            irigFlag = flag;
            return 0;
        }

        public static int IsIrigTimeavail_4000(int handle, int[] available)
        {
            if (!timers.ContainsKey(handle))
                return EBADHANDLE;
            available[0] = EXTERNAL_CLOCK;
            return 0;
        }

        public static int GetIrigSeconds_4000(int handle, uint[] seconds)
        {
            if (!timers.ContainsKey(handle))
                return EBADHANDLE;
            seconds[0] = (uint)DateTime.UtcNow.TimeOfDay.TotalSeconds;
            return 0;
        }

        public static int GetIrigTime_4000(int handle, t_IrigOnModuleTime irigTime)
        {
            if (!timers.ContainsKey(handle))
                return EBADHANDLE;
            DateTime now = DateTime.UtcNow;
            irigTime.days = (ushort)now.DayOfYear;
            irigTime.hours = (ushort)now.Hour;
            irigTime.minutes = (ushort)now.Minute;
            irigTime.seconds = (ushort)now.Second;
            return 0;
        }
    }
}
