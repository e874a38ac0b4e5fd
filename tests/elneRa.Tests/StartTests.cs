using elneRa.Properties;
using Xunit;

namespace elneRa.Tests
{
    public class StartTests : AddIn
    {
        [Fact]
        public void LoadWithoutLicenceShowsOnlyTheActivationGroup()
        {
            this.Ribbon.PerformLoad();

            Assert.False(this.Ribbon.group1.Visible);
            Assert.False(this.Ribbon.group3.Visible);
            Assert.False(this.Ribbon.group4.Visible);
            Assert.False(this.Ribbon.groupAdmin.Visible);
            Assert.True(this.Ribbon.group2.Visible);
            Assert.Equal("false", Settings.Default.validLicense);
        }
    }
}
