/*
 * Starts each program in a terminal with no arguments, so it asks for a device number, then types
 * Enter and two zeros. A program passes as soon as it prints the text given for it; it need not
 * exit, because Dispose kills it.
 */
using Xunit;

namespace DemoSuite.Tests
{
    /// <summary>The device number prompt of each program that asks for one in a terminal.</summary>
    public class PromptTests
    {
        [Theory]
        [InlineData("001_DemoBCgeneralCS", "demo_bc_general_CS", "Init_Module PASSED")]
        [InlineData("005_DemoBCgeneralCS", "demo_loopback_CS", "Init_Module PASSED")]
        [InlineData("006_cmdFunctions", "demo_monCS", "Init_Module PASSED")]
        [InlineData("007_demortgeneral", "demo_rt_general_CS", "Init_Module PASSED")]
        [InlineData("008_cmdFunctions", "demo_timer_CS", "Setting the timer to 0 seconds")]
        public void DevicePrompt_TakesTheAdvertisedDefaultOnEnter(string part, string program, string next)
        {
            using Demo demo = new Demo(part, program, "", "\n0\n0\n", terminal: true);
            demo.WaitFor(next);
        }
    }
}
