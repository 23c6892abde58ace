/*
 * Registered with DependencyService, it lets shared code recolor the Android status bar at runtime
 * from an RGBColor through the activity in Forms.Context. Any exception is swallowed, leaving the
 * current color unchanged.
 */
using System;
using Xamarin.Forms;
using BridaVan.ValsaNex.Client;
using Android.App;
using Android.Graphics;

[assembly: Dependency(typeof(BridaVan.ValsaNex.Client.Droid.StatusBarChanger))]
namespace BridaVan.ValsaNex.Client.Droid
{
    public class StatusBarChanger : IStatusBarChanger
    {
        public void ChangeColor(RGBColor rgbColor)
        {
            try
            {
                Android.App.Activity activity = (Android.App.Activity)Forms.Context;
                if (activity != null) activity.Window.SetStatusBarColor(Android.Graphics.Color.Argb(rgbColor.Alpha, rgbColor.Red, rgbColor.Green, rgbColor.Blue));
            }
            catch (Exception)
            {

            }
        }
    }
}
