/*
 * Android implementation of IProgressInterface, registered with the Forms DependencyService, that
 * shows and dismisses the shared AndHUD overlay. Both calls are posted to the main thread, so
 * background code may call them. Show passes progress -1 and a black mask.
 */
using System;
using Android.Widget;
using AndroidHUD;
using App_eParkingXamarin.Services;
using Xamarin.Forms;

[assembly: Dependency(typeof(App_eParkingXamarin.Droid.ProgressLoader))]
namespace App_eParkingXamarin.Droid
{
    public class ProgressLoader : IProgressInterface
    {
        public ProgressLoader(){
        }

        public void Hide()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                AndHUD.Shared.Dismiss();
            });
        }

        [System.Obsolete]
        public void Show(string title = "Loading")
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                AndHUD.Shared.Show(Forms.Context, title, -1, MaskType.Black);
            });
        }
    }
}
