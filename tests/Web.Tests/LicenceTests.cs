/*
 * Checks that creating a masked edit box without a licence throws LicenseException.
 */
using System.ComponentModel;
using Syncfusion.Web.UI.WebControls.Tools;
using Xunit;

namespace Web.Tests
{
	public class LicenceTests
	{
		[Fact]
		public void AnEditBoxIsRefusedWithoutALicence()
		{
			Assert.Throws<LicenseException>( () => new MaskedEditTextBox() );
		}
	}
}
