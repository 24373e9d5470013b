/*
 * Checks that ImageQualityConstConfigValue reads its wait times from appSettings and that
 * ON_OFF_State raises PropertyChanged for each switch it sets.
 */
using System.Collections.Generic;
using Common.ImageQuality.CommonData;
using Xunit;

namespace Common.ImageQuality.Tests
{
    public class SettingsAndStateTests
    {
        [Fact]
        public void WaitTimesComeFromAppSettingsOrKeepTheirDefaults()
        {
            // testhost.dll.config sets LightGunThreadTime to 50 and InstructThreadTime to "fast".
            var values = ImageQualityConstConfigValue.Instance;
            Assert.Equal(50, values.LightGunThreadTime);
            // "fast" is not a number, so InstructThreadTime keeps its default of 100.
            Assert.Equal(100, values.InstructThreadTime);
            Assert.Equal(3000, values.SwitchFrameThreadTime);
        }

        [Fact]
        public void SwitchesRaisePropertyChanged()
        {
            var raised = new List<string>();
            ON_OFF_State.Instance.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);
            ON_OFF_State.Instance.IsXbitEN = true;
            ON_OFF_State.Instance.IsGrayCoefficientEN = true;
            ON_OFF_State.Instance.Bit18Switch = true;
            // Property names arrive in the order the switches were set. The handler stays
            // subscribed to the shared singleton after the test.
            Assert.Equal(new[] { "IsXbitEN", "IsGrayCoefficientEN", "Bit18Switch" }, raised);
            Assert.True(ON_OFF_State.Instance.Bit18Switch);
        }
    }
}
