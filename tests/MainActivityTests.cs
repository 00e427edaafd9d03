/*
 * Each test relaunches MainActivity through Host.Start, then inspects what that launch produced:
 * the static client dictionaries, Application.Current, Server.Errors and AndroidPayService's task.
 * The dictionaries are static and rebuilt on every launch, so each test reads them right after its
 * own Start call. Tests that change Settings or Server.Data restore them in finally blocks, so
 * later launches see the default state.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.Res;
using App_eParkingXamarin;
using App_eParkingXamarin.Droid;
using App_eParkingXamarin.Droid.Services;
using App_eParkingXamarin.Helpers;
using BackEnd;
using Com.Braintreepayments.Api;
using Xamarin.Forms;
using Xunit;

public class MainActivityTests
{
    /// <summary>
    /// Builds the URL that a user's UserBraintreeUrl is expected to equal; "merchant-north" gives
    /// Server.Url + "/braintree/merchant-north".
    /// </summary>
    static string BraintreeUrl(string merchantId) => $"{Server.Url}/braintree/{merchantId}";

    // The stand-in back end's client token reads "merchant|customer|nonce".
    static string CustomerOf(DropInClient client) => Encoding.UTF8.GetString(Convert.FromBase64String(client.Authorization)).Split('|')[1];

    [Fact]
    public void StartWithoutLoginMakesOneLoggedOutClientPerParkMasterFirst()
    {
        var activity = Host.Start();

        // Select yields a sequence, so Assert.Equal checks the order of the keys as well as which
        // URLs are present.
        Assert.Equal(new[] { BraintreeUrl("merchant-centre"), BraintreeUrl("merchant-north"), BraintreeUrl("merchant-south") },
            MainActivity.LogoutParkingDropInClients.Keys.Select(user => user.UserBraintreeUrl));
        // Every logged-out client must name the launched activity as its listener, so its results
        // come back to that activity.
        Assert.All(MainActivity.LogoutParkingDropInClients.Values, client => Assert.Same(activity, client.Listener));
        // With no saved credentials, no logged client is made.
        Assert.Empty(MainActivity.LoggedParkingDropInClients);
        Assert.IsType<App>(Application.Current);
    }

    [Fact]
    public void SavedLoginMakesLoggedClientOnlyWhereItIsValid()
    {
        try
        {
            // An operator, with a Braintree customer for its code.
            Settings.lastEmail = "operator";
            Settings.lastPassword = "op-pass";
            Host.Start();
            // Assert.Single both requires exactly one logged client and returns its key-value
            // pair, which is deconstructed into user and client.
            var (user, client) = Assert.Single(MainActivity.LoggedParkingDropInClients);
            Assert.Equal((BraintreeUrl("merchant-centre"), "OP1", "operator", "operator@parks.test"), (user.UserBraintreeUrl, user.Code, user.Username, user.Email));
            // CustomerOf decodes the token from base64, splits on '|' and takes index 1.
            Assert.Equal("cust-op1-centre", CustomerOf(client));
            // Host.Start() is evaluated before the dictionary is read, so this checks that a
            // relaunch rebuilds the client with the new activity as its listener.
            Assert.Same(Host.Start(), MainActivity.LoggedParkingDropInClients.Values.Single().Listener);

            // This session's login comes before the remembered one; a manager with no customer for its code uses its IdBraintree.
            Settings.lastEmailSess = "manager";
            Settings.lastPasswordSess = "mgr-pass";
            Host.Start();
            (user, client) = Assert.Single(MainActivity.LoggedParkingDropInClients);
            // Comparing tuples makes a single failure report both the URL and the code.
            Assert.Equal((BraintreeUrl("merchant-north"), "VIP2"), (user.UserBraintreeUrl, user.Code));
            Assert.Equal("cust-mgr", CustomerOf(client));

            // A customer the merchant does not know gets no token; wrong credentials get nothing.
            Settings.lastEmailSess = "stranger";
            Settings.lastPasswordSess = "st-pass";
            Host.Start();
            // A login whose customer is unknown to the merchant leaves no logged client.
            Assert.Empty(MainActivity.LoggedParkingDropInClients);
            Settings.lastPasswordSess = "wrong";
            Host.Start();
            Assert.Empty(MainActivity.LoggedParkingDropInClients);
            // Failed logins still leave one logged-out client for each of the three park masters.
            Assert.Equal(3, MainActivity.LogoutParkingDropInClients.Count);
        }
        finally
        {
            // The chained assignment clears all four settings so that no saved login carries into
            // later tests.
            Settings.lastEmail = Settings.lastPassword = Settings.lastEmailSess = Settings.lastPasswordSess = null;
        }
    }

    [Fact]
    public void ParkThatCannotBeReachedIsLoggedAndTheAppStillLoads()
    {
        // Listed before the others, which still get their clients.
        var unreachable = new Park(9, "merchant-far", new(), new(), "http://localhost:9/parks/9");
        // Inserting at index 0 makes the failing park the first one handled. The three clients
        // that still appear show that its failure does not stop the others.
        Server.Data.Parks.Insert(0, unreachable);
        try
        {
            Host.Start();

            Assert.IsType<App>(Application.Current);
            Assert.Equal(3, MainActivity.LogoutParkingDropInClients.Count);
            // The error can appear after Start returns, so the loop polls up to 100 times at 50
            // ms, about five seconds, before asserting.
            for (var wait = 0; wait < 100 && !Server.Errors.Any(e => e.Error.Contains("localhost:9")); wait++)
                Thread.Sleep(50);
            // The logged error must name MainActivity.OnCreate as its method.
            Assert.Contains(Server.Errors, e => e.Method == "MainActivity.OnCreate" && e.Error.Contains("localhost:9"));
        }
        finally
        {
            // Server.Data is shared by every later launch, so the extra park is removed even if an
            // assertion fails.
            Server.Data.Parks.Remove(unreachable);
        }
    }

    [Fact]
    public void BackWithNoPopupFinishesTheActivity()
    {
        var activity = Host.Start();

        activity.OnBackPressed();

        // With no popup open, Back finishes the activity.
        Assert.True(activity.IsFinishing);
    }

    [Fact]
    public async Task ActivityResultReachesAndroidPayServiceOnlyWithItsRequestCode()
    {
        var activity = Host.Start();
        // OnActivityResult is protected, so it is reached through reflection with NonPublic and
        // Instance.
        var onActivityResult = typeof(MainActivity).GetMethod("OnActivityResult", BindingFlags.NonPublic | BindingFlags.Instance);
        // The task is taken before any result arrives, so the test holds the pending task that the
        // result should complete.
        var paymentData = AndroidPayService.PaymentData;
        var data = new Intent();

        // A request code off by one must be ignored and leave the task pending.
        onActivityResult.Invoke(activity, new object[] { AndroidPayService.LoadPaymentDataRequestCode + 1, Result.Ok, data });
        Assert.False(paymentData.IsCompleted);
        onActivityResult.Invoke(activity, new object[] { AndroidPayService.LoadPaymentDataRequestCode, Result.Ok, data });
        Assert.Equal(TaskStatus.RanToCompletion, paymentData.Status);
        // The completed task yields the same Intent instance that was passed in.
        Assert.Same(data, await paymentData);

        // A task that has run to completion cannot later be cancelled, so this read must return a
        // new pending task.
        var cancelled = AndroidPayService.PaymentData;
        // A Canceled result with null data cancels the task instead of completing it.
        onActivityResult.Invoke(activity, new object[] { AndroidPayService.LoadPaymentDataRequestCode, Result.Canceled, null });
        Assert.True(cancelled.IsCanceled);
    }

    [Fact]
    public void ResourcesKeepFontScaleOneWhateverTheDeviceScale()
    {
        var activity = Host.Start();
        // Resources.System is shared, so the 1.5 scale is reset to 1 in finally.
        Resources.System.Configuration.FontScale = 1.5f;
        try
        {
            // The activity's own configuration must stay at 1 even though the system scale is 1.5.
            Assert.Equal(1f, activity.Resources.Configuration.FontScale);
        }
        finally
        {
            Resources.System.Configuration.FontScale = 1f;
        }
    }
}
