/*
 * Tests what happens at startup: the order of the first pages shown, and whether the header's
 * no-internet icon follows the connection state. The header test also checks that the header of a
 * page that has been popped can be garbage collected.
 */
using System;
using System.Runtime.CompilerServices;
using BridaVan.ValsaNex.Client.Pages.AppointmentPages.Phone;
using BridaVan.ValsaNex.Client.Pages.LoginPages;
using BridaVan.ValsaNex.Client.Views.Phone;
using Xamarin.Forms;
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
            // Only the first two pages shown are compared, so any later pages are not checked.
            Assert.Equal(new[] { nameof(CalendarPage), nameof(LoginOrSignUpPage) }, host.PagesShown.ToArray()[..2]);
        }

        [Fact]
        public void TheHeaderShowsNoInternetOnlyWhileTheConnectionIsLost()
        {
            var page = StartApp().WaitForPage<LoginOrSignUpPage>();
            var icon = page.FindByName<HeaderView>("HeaderView").FindByName<View>("syncNoInternetIcon");
            SetConnected(false);
            Assert.True(Host.Run(() => icon.IsVisible));
            SetConnected(true);
            Assert.False(Host.Run(() => icon.IsVisible));

            var closed = ClosedHeader(page);
            // Collect, then wait for finalizers, then collect again, so objects released by
            // finalizers are reclaimed too; if the header is still alive, something still holds
            // it.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            Assert.False(closed.IsAlive);
        }

        /// <summary>Opens the sign-in page and goes back; the header of the page that closed.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        WeakReference ClosedHeader(LoginOrSignUpPage from)
        {
            Tap(from, "LoginButton");
            var page = Host.WaitForPage<LoginPage>();
            // Passing false pops the page without animation.
            Host.Run(() => page.Navigation.PopAsync(false));
            Host.WaitForPage<LoginOrSignUpPage>();
            // Only a weak reference leaves this method, and NoInlining keeps its locals out of the
            // caller's frame, so the collection in the caller can reclaim the header.
            return new WeakReference(page.FindByName<HeaderView>("HeaderView"));
        }
    }
}
