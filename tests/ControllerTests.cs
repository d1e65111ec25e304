using ORiN2.ManagedCaoProvBase;
using Xunit;

// The device windows live in one static map, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ORiN2.DummyBase.Tests
{
    public class ControllerTests
    {
        [Fact]
        public void ConnectedControllerReadsStatusVariablesFromItsPanel()
        {
            var ctrl = new DummyProvControllerBase();
            ctrl.Connect("ctrl", "");
            Assert.Equal(0, ctrl.AddVariable("@ERROR_CODE").Value);
            Assert.Equal(true, ctrl.AddVariable("@NORMAL_STATUS").Value);
            ctrl.Disconnect();
        }
    }
}
