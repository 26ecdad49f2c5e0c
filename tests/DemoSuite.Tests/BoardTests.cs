/*
 * Runs the 4000-board demo programs with a device number argument and checks their printed output
 * or the report file they name. Device 25 is expected to hold the board, with Px modules in slots
 * 0 to 3 only, and device 7 checks what is written when no board is found.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace DemoSuite.Tests
{
    /// <summary>The 4000 board's programs: information report (003), timers (008), time tag source (009).</summary>
    public class BoardTests
    {
        [Fact]
        public void Information4000_ReportsTheBoardAtDevice25()
        {
            using Demo demo = new Demo("003_cmdFunctions", "demo_information_4000_CS", "25");
            demo.Finish();
            // Report takes the file path printed after this label, so the file is read only after
            // Finish has seen the program exit.
            string report = demo.Report("The output filename is: ");
            Assert.Contains("Board Type is: 0x4000 [ EXC-4000PCI]", report);
            Assert.Contains("Dip Switch setting is: 0x", report);
            Assert.Contains("4000 Interface Rev is: 0x", report);
            Assert.Equal(4, Regex.Matches(report, @"Module [0-3] is of type : M4K1553Px").Count);
            // Four matches per range, one for each slot, so one module line too many or too few
            // fails the test.
            Assert.Equal(4, Regex.Matches(report, @"Module [4-7] is of type : No module present").Count);
        }

        [Fact]
        public void Information4000_WritesNoBoardTypeForAnotherDevice()
        {
            using Demo demo = new Demo("003_cmdFunctions", "demo_information_4000_CS", "7");
            demo.Finish();
            string report = demo.Report("The output filename is: ");
            Assert.Contains("Device number is: 7", report);
            Assert.DoesNotContain("Board Type is:", report);
        }

        [Fact]
        public void Timer_RunsBothInterruptCountdowns()
        {
            using Demo demo = new Demo("008_cmdFunctions", "demo_timer_CS", "25", "1\n");
            // The typed 1 answers the program's prompt, and 90 seconds instead of the default 30
            // leave time for both countdowns to run before the program exits.
            string output = demo.Finish(90);
            Assert.Contains("IsTimerRunning correctly returned TRUE", output);
            Assert.Contains("Wait_for_Interrupt_P4000 completed with success", output);
            Assert.Contains("Interrupt count: 2", output);
            Assert.Contains("Demo complete", output);
        }

        [Fact]
        public void Timer_ReportsTheErrorTextOfAMissingBoard()
        {
            using Demo demo = new Demo("008_cmdFunctions", "demo_timer_CS", "7");
            Assert.Contains("Init_Timers returned no board at this device number", demo.Finish());
        }

        [Fact]
        public void TimeTagSource_RunsToTheEnd()
        {
            using Demo demo = new Demo("009_cmdFunctions", "demo_ttsrc_CS", "25");
            Assert.Contains("Demo complete", demo.Finish());
        }
    }
}
