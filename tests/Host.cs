using System;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using App_eParkingXamarin.Droid;
using BackEnd;
using Xamarin.Forms;
using Xunit;

// The back end listens on one port and MainActivity keeps its clients in static fields: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Host
{
    static readonly Task backEnd = Server.Create(Path.Combine(AppContext.BaseDirectory, "data.json")).StartAsync();

    // Starts the app as the stand-in host does, with the stand-in back end running.
    public static MainActivity Start()
    {
        backEnd.Wait();
        Application.Current = null;
        return (MainActivity)Activity.Launch(typeof(MainActivity).Assembly);
    }
}
