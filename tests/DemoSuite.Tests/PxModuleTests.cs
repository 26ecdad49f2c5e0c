/*
 * Runs the Px-module demo programs. The loopback and information tests search the printed output
 * or the named report file, and the IRIG test compares the printed clock readings with the
 * machine's UTC clock. Device 25 with module 0 is expected to be present, while module 9 and
 * device 7 check the failure text.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace DemoSuite.Tests
{
    /// <summary>The Px module's own jobs: loopback (005), module information (002), IRIG time (004).</summary>
    public class PxModuleTests
    {
        [Fact]
        public void Loopback_PassesBothTests()
        {
            using Demo demo = new Demo("005_DemoBCgeneralCS", "demo_loopback_CS", "25 0");
            string output = demo.Finish();
            Assert.Contains("Init_Module PASSED", output);
            Assert.Contains("Internal Loopback Test - SUCCESS", output);
            Assert.Contains("External Loopback Test - SUCCESS", output);
            Assert.Contains("Demo complete", output);
        }

        [Fact]
        public void Loopback_ReportsTheErrorOfAMissingModule()
        {
            using Demo demo = new Demo("005_DemoBCgeneralCS", "demo_loopback_CS", "25 9");
            string output = demo.Finish();
            Assert.Contains("Init_Module FAILURE", output);
            Assert.Contains("Error : no Px module at this device and module number", output);
        }

        [Fact]
        public void Information1553_ReportsEachPxModule()
        {
            using Demo demo = new Demo("002_cmdFunctions", "demo_information_1553_CS", "25");
            demo.Finish();
            string report = demo.Report("The filename is: ");
            Assert.Contains("Board Type is: 0x4000 [ EXC-4000PCI]", report);
            // Four passes and four identical card lines are expected, one for each Px module on
            // the board.
            Assert.Equal(4, Regex.Matches(report, "Init_Module_Px PASSED").Count);
            Assert.Equal(4, Regex.Matches(report, "Card type is Px-1553, Multi-Function").Count);
            Assert.Equal(4, Regex.Matches(report, "Hardware revision level is : 1.5").Count);
        }

        [Fact]
        public void Information1553_KeepsTheHeaderForAnotherDevice()
        {
            using Demo demo = new Demo("002_cmdFunctions", "demo_information_1553_CS", "7");
            demo.Finish();
            string report = demo.Report("The filename is: ");
            Assert.Contains("--  Board Level Status Information --", report);
            Assert.DoesNotContain("Board Type is:", report);
        }

        [Fact]
        public void Irig_PrintsTheTimeOfTheMachinesUtcClock()
        {
            using Demo demo = new Demo("004_cmdFunctions", "demo_irig_CS", "25", terminal: true);
            string output = demo.Finish();
            // This is read after the program has exited, so both printed times must fall within
            // the 30 seconds before this moment, the same as Finish's default limit.
            DateTime now = DateTime.UtcNow;
            Match sbs = Regex.Match(output, @"SBS time: (\d\d):(\d\d):(\d\d)");
            Match irig = Regex.Match(output, @"days\.hours\.minutes\.seconds = (\d{3})\.(\d\d)\.(\d\d)\.(\d\d)");
            Assert.True(sbs.Success && irig.Success, output);
            // This can be negative when midnight passes between the print and now; it is wrapped
            // below.
            TimeSpan sinceSbs = now.TimeOfDay - new TimeSpan(Number(sbs, 1), Number(sbs, 2), Number(sbs, 3));
            // Day 1 is 1 January, so the day count is reduced by one before it is added.
            DateTime irigTime = new DateTime(now.Year, 1, 1).AddDays(Number(irig, 1) - 1)
                .Add(new TimeSpan(Number(irig, 2), Number(irig, 3), Number(irig, 4)));
            // Adding a day and taking the remainder turns a midnight wrap into a small gap. For
            // example, a printed 23:59:50 and a current 00:00:10 give -86380, which becomes 20
            // seconds.
            Assert.InRange((sinceSbs.TotalSeconds + 86400) % 86400, 0, 30);
            Assert.InRange((now - irigTime).TotalSeconds, 0, 30);
            Assert.Contains("Demo complete", output);
        }

        private static int Number(Match match, int group)
        {
            // This is called only after both matches have been asserted successful, and each group
            // is at most three digits, so Parse gets a valid number.
            return int.Parse(match.Groups[group].Value);
        }
    }
}
