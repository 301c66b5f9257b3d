/*
 * Checks how PuckSetupNotify turns a notification code, a float and an int into text and a message
 * type.
 */
using System.Globalization;
using System.Threading;
using Durian.Interop.Driver.PuckSetup;
using Xunit;

namespace Durian.Interop.Tests
{
	public class PuckSetupNotifyTests
	{
		[Fact]
		public void MessageTakesTheParameterItsTemplateNames()
		{
			// Invariant culture fixes the decimal point, so 1.23456 with four decimals reads
			// "1.2346".
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			// "{0:d}" takes the int, "{0:f4}" the float; a plain text ignores both.
			Assert.Contains("[7]", PuckSetupNotify.GetPuckSetupNotificationMsg(puckSetupNotificationCode_t.PS_PSF_FAIL_MSG, 1.5f, 7));
			Assert.Contains("1.2346mm", PuckSetupNotify.GetPuckSetupNotificationMsg(puckSetupNotificationCode_t.PC_OUTLIERS + 1, 1.23456f, 3));
			Assert.Equal("Collecting camera data...\n", PuckSetupNotify.GetPuckSetupNotificationMsg(puckSetupNotificationCode_t.PS_START_MSG, 2f, 2));
		}

		[Fact]
		public void UnknownCodeGivesEmptyTextAndAnOkMessage()
		{
			// 99 serves as a code with no template.
			var code = (puckSetupNotificationCode_t)99;
			Assert.Equal(string.Empty, PuckSetupNotify.GetPuckSetupNotificationMsg(code, 0f, 0));
			// An unknown code still yields a message type, PL_MSG_OK, rather than failing.
			Assert.Equal(puckMessages_t.PL_MSG_OK, new PuckSetupNotify(code, puckSetupState_t.PS_OFF, 0, 0f, 0).MsgType);
			Assert.Equal(puckMessages_t.PL_MSG_FINISH, PuckSetupNotify.GetPuckSetupMessageType(puckSetupNotificationCode_t.PS_FINISH_MSG));
		}
	}
}
