/*
 * Checks the bus controller, remote terminal and monitor programs against each other. The listener
 * starts first and the test waits for its ready text, then the bus controller starts with the
 * listener's BusFile so both use one bus. The controller's output shows what it sent and got back,
 * and the listener's output, read after the controller ends, shows what arrived. A program given
 * no BusFile gets a bus file of its own in its temp folder.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace DemoSuite.Tests
{
    /// <summary>Bus controller (001), remote terminal (007) and monitor (006) on one bus.</summary>
    public class BusTests
    {
        private const string RtReady = "Press any key to stop the RT application";

        [Fact]
        public void BusController_SendsDataWordsToTheRemoteTerminal()
        {
            using Demo rt = new Demo("007_demortgeneral", "demo_rt_general_CS", "25 1 5 1 0 3");
            // If the controller started before the terminal prints this, its messages could go out
            // with no terminal to answer them.
            rt.WaitFor(RtReady);
            using Demo bc = new Demo("001_DemoBCgeneralCS", "demo_bc_general_CS", "25 0 5 1 0 4 200", busFile: rt.BusFile);
            string sent = bc.Finish();
            Assert.Contains("END_OF_MSG", sent);
            Assert.DoesNotContain("MSG_ERROR", sent);
            Assert.Contains("Command word is 0x2824, RT Status Word is 0x2800", sent);
            Assert.Contains("0000:  0101  0202  0303  0404  ", sent);
            string received = rt.Finish();
            // 200 equals the controller's last argument, so every message it sent must appear in
            // the terminal's log with the same four data words.
            Assert.Equal(200, Regex.Matches(received, @"Command: 0x2824, MsgStatus: 0x8000, TTag increased\s+0000:  0101  0202  0303  0404").Count);
            Assert.DoesNotContain("*NOT*", received);
        }

        [Fact]
        public void BusController_ReadsTheRemoteTerminalsBlock()
        {
            using Demo rt = new Demo("007_demortgeneral", "demo_rt_general_CS", "25 1 5 2 1 4");
            rt.WaitFor(RtReady);
            using Demo bc = new Demo("001_DemoBCgeneralCS", "demo_bc_general_CS", "25 0 5 2 1 32 1", busFile: rt.BusFile);
            string sent = bc.Finish();
            Assert.Contains("Command word is 0x2C40, RT Status Word is 0x2800", sent);
            Assert.Contains("0000:  BEAD  BEAD  BEAD  BEAD  BEAD  BEAD  BEAD  BEAD", sent);
            Assert.Contains("0018:  FACE  FACE  FACE  FACE  FACE  FACE  FACE  FACE", sent);
        }

        [Fact]
        public void BusController_WithoutARemoteTerminal_GetsNoResponse()
        {
            using Demo bc = new Demo("001_DemoBCgeneralCS", "demo_bc_general_CS", "25 0 5 1 0 4 1");
            string sent = bc.Finish();
            Assert.Contains("MSG_ERROR", sent);
            Assert.Contains("LATE_RESP", sent);
        }

        [Fact]
        public void RemoteTerminal_RefusesABlockOutOfRange()
        {
            using Demo rt = new Demo("007_demortgeneral", "demo_rt_general_CS", "25 1 5 1 0 512");
            rt.WaitFor(RtReady);
            // Output is read right after the ready text appears, so the range error must already
            // be printed by then.
            Assert.Contains("returned error: block number out of range", rt.Output);
        }

        [Fact]
        public void Monitor_PrintsEveryMessageOnTheBus()
        {
            using Demo monitor = new Demo("006_cmdFunctions", "demo_monCS", "25 2 0 0 3");
            monitor.WaitFor("The board is set up to begin monitoring");
            using Demo bc = new Demo("001_DemoBCgeneralCS", "demo_bc_general_CS", "25 0 5 1 0 4 3", busFile: monitor.BusFile);
            bc.Finish();
            string seen = monitor.Finish();
            for (int i = 0; i < 3; i++)
                Assert.Matches(@"Msg #" + i + @", Command 0x2824, Msgstatus 0x8201, TTag increased\s+0101 0202 0303 0404 ", seen);
            Assert.Contains("Demo complete", seen);
        }
    }
}
