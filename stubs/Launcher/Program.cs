// The host's part on this machine: starts the app's MainLauncher activity through the stand-in host's
// launch entry; each Enter is a press of the back button, until the activity finishes.
using System;
using Android.App;

var activity = Activity.Launch(typeof(App_eParkingXamarin.Droid.MainActivity).Assembly);
while (!activity.IsFinishing && Console.ReadLine() != null)
    activity.OnBackPressed();
