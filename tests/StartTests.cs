using BridaVan.ValsaNex.Client.Pages.AppointmentPages.Phone;
using BridaVan.ValsaNex.Client.Pages.LoginPages;
using Xunit;

namespace ValsaNex.Tests
{
    public class StartTests : AppTest
    {
        [Fact]
        public void StartsOnCalendarThenAsksNobodyToSignIn()
        {
            var host = StartApp();
            host.WaitForPage<LoginOrSignUpPage>();
            Assert.Equal(new[] { nameof(CalendarPage), nameof(LoginOrSignUpPage) }, host.PagesShown.ToArray()[..2]);
        }
    }
}
