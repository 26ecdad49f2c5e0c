using Xunit;

namespace DemoSuite.Tests
{
    /// <summary>The device number prompt of each program that asks for one in a terminal.</summary>
    public class PromptTests
    {
        [Theory]
        [InlineData("005_DemoBCgeneralCS", "demo_loopback_CS", "Init_Module PASSED")]
        [InlineData("006_cmdFunctions", "demo_monCS", "Init_Module PASSED")]
        public void DevicePrompt_TakesTheAdvertisedDefaultOnEnter(string part, string program, string next)
        {
            using Demo demo = new Demo(part, program, "", "\n0\n0\n", terminal: true);
            demo.WaitFor(next);
        }
    }
}
