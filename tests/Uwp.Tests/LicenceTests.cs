/*
 * Checks that the licence check refuses an unlicensed use, naming the type it was asked about and
 * giving the provider's unlicensed message.
 */
using System;
using System.ComponentModel;
using Syncfusion.Licensing;
using Xunit;

namespace Uwp.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void TreeNavigatorLicenceCheckRefuses()
        {
            var refusal = Assert.Throws<LicenseException>(() => EnvironmentTestSfTreeNavigation.ValidateLicense(typeof(LicenceTests)));

            Assert.Equal(typeof(LicenceTests), refusal.LicensedType);
            Assert.Equal(FusionLicenseProvider.UnlicensedMessage, refusal.Message);
        }
    }
}
