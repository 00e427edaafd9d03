/*
 * Launcher activity that pins the culture to it-IT, initialises the Forms plugins and
 * synchronously prepares Braintree drop-in clients before loading the App. It fetches the park
 * list, puts the master service first, and reads each service's configuration and client token to
 * create a logged-out client. When saved credentials exist, it also logs in (operator first, then
 * manager), resolves the Braintree customer id and creates a client bound to that customer. The
 * two static dictionaries hold these clients and are cleared on each OnCreate. Failures are logged
 * in the background and do not stop the app from loading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.Fragment.App;
using App_eParkingXamarin;
using App_eParkingXamarin.Droid.Services;
using App_eParkingXamarin.Helpers;
using App_eParkingXamarin.Models;
using App_eParkingXamarin.Services;
using Com.Braintreepayments.Api;
using FFImageLoading.Svg.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Plugin.CurrentActivity;
using Xamarin.CommunityToolkit.Initializer;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace App_eParkingXamarin.Droid
{
    [Activity(Label = "Pam", Icon = "@drawable/logo", Theme = "@style/MainTheme.Splash", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : FormsAppCompatActivity, IDropInListener
    {

        /// <summary>
        /// Clients built from an anonymous client token, one per service whose token call
        /// succeeded. Each key carries only the Braintree URL.
        /// </summary>
        public static readonly Dictionary<DropInUser, DropInClient> LogoutParkingDropInClients = new Dictionary<DropInUser, DropInClient>();
        /// <summary>
        /// Clients bound to the logged-in customer, keyed by a DropInUser that also carries code,
        /// username and email.
        /// </summary>
        public static readonly Dictionary<DropInUser, DropInClient> LoggedParkingDropInClients = new Dictionary<DropInUser, DropInClient>();
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The action bar feature and MainTheme are set before base.OnCreate, replacing the
            // splash theme named in the Activity attribute.
            Window.RequestFeature(WindowFeatures.ActionBar);
            SetTheme(Resource.Style.MainTheme);
            // Both thread cultures and the multilingual plugin are set to it-IT, so formatting and
            // localized lookups ignore the device locale.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("it-IT");
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("it-IT");
            Plugin.Multilingual.CrossMultilingual.Current.CurrentCultureInfo = new System.Globalization.CultureInfo("it-IT");
            // Tab and toolbar layouts are assigned before base.OnCreate, which reads them.
            FormsAppCompatActivity.TabLayoutResource = Resource.Layout.DefaultTab;
            FormsAppCompatActivity.ToolbarResource = Resource.Layout.DefaultToolbar;
            base.OnCreate(savedInstanceState);
            // These plugins take the activity and are initialised before LoadApplication creates
            // any Forms page.
            Rg.Plugins.Popup.Popup.Init(this);
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            UserDialogs.Init(this);
            CrossCurrentActivity.Current.Init(this, savedInstanceState);
            Forms.Init(this, savedInstanceState);
            SvgCachedImage.Init();
            FFImageLoading.Forms.Platform.CachedImageRenderer.Init(enableFastRenderer: true);
            FFImageLoading.Forms.Platform.CachedImageRenderer.InitImageViewHandler();

            // The dictionaries are static and outlive the activity. Clearing them keeps a
            // recreated activity from holding clients built for a previous instance.
            LogoutParkingDropInClients.Clear();
            LoggedParkingDropInClients.Clear();
            try
            {
                // This call and everything below block the UI thread, so the first page appears
                // only after every service has been processed.
                string routineParkList = MainActivity.SyncGetRequest($"{AppConfig.ServiceUrl}/GetParkList");
                if (!string.IsNullOrEmpty(routineParkList))
                {
                    var listServiceUrlParkList = JsonConvert.DeserializeObject<List<ParkList>>(routineParkList).Select(x => x.ServiceUrl).ToList();
                    // The master service goes first, so its clients are added before the parks'
                    // clients. An empty park list reply skips the master service too.
                    listServiceUrlParkList.Insert(0, AppConfig.MasterServiceUrl);


                    foreach (var serviceUrlPark in listServiceUrlParkList)
                    {
                        // This try sits inside the loop, so a failing service is logged and the
                        // loop moves on to the next one.
                        try
                        {
                            string routineString = MainActivity.SyncGetRequest($"{serviceUrlPark}/GetConfiguration");
                            if (!string.IsNullOrEmpty(routineString))
                            {
                                GetConfigurationResult calledConfigurationData = JsonConvert.DeserializeObject<GetConfigurationResult>(routineString);
                                if (calledConfigurationData != null)
                                {
                                    // The anonymous token is requested from the Braintree API URL
                                    // given in the service's configuration, not from the service
                                    // itself.
                                    string clientTokenCallString = MainActivity.SyncGetRequest($"{calledConfigurationData.BraintreeUrlApi}/Transactions/ClientToken");
                                    if (!string.IsNullOrEmpty(clientTokenCallString))
                                    {
                                        GetClientTokenResult responseCall = JsonConvert.DeserializeObject<GetClientTokenResult>(clientTokenCallString);
                                        // Message carries the token. If Status is false or the
                                        // message is empty, the service gets no clients at all,
                                        // including the logged-in one.
                                        if (responseCall != null && responseCall.Status && !string.IsNullOrEmpty(responseCall.Message))
                                        {
                                            var dropInClientVip = new DropInClient(this, responseCall.Message);
                                            dropInClientVip.SetListener(this);
                                            LogoutParkingDropInClients.Add(new DropInUser() { UserBraintreeUrl = calledConfigurationData.BraintreeUrlApi }, dropInClientVip);

                                            //Logged Instance
                                            if ((!string.IsNullOrEmpty(Settings.lastEmailSess) && !string.IsNullOrEmpty(Settings.lastPasswordSess)) || (!string.IsNullOrEmpty(Settings.lastEmail) && !string.IsNullOrEmpty(Settings.lastPassword)))
                                            {
                                                // Reached only when the session pair or the saved
                                                // email/password pair is complete. Each field
                                                // prefers its session value. Example: with a session
                                                // email, an empty session password and a saved pair,
                                                // the email comes from the session and the password
                                                // from the saved pair.
                                                var settingsIso = new JsonSerializerSettings();
                                                // Dates in the login replies are parsed in the
                                                // compact ISO form with no separators.
                                                var dtConverter = new IsoDateTimeConverter() { DateTimeFormat = "yyyyMMddTHHmmssZ" };
                                                settingsIso.Converters.Add(dtConverter);

                                                var userEmail = string.IsNullOrEmpty(Settings.lastEmailSess) ? Settings.lastEmail : Settings.lastEmailSess;
                                                var userPsw = string.IsNullOrEmpty(Settings.lastPasswordSess) ? Settings.lastPassword : Settings.lastPasswordSess;
                                                // Escaping keeps characters such as & or + in the
                                                // credentials from breaking the query string.
                                                var userEmailQuery = Uri.EscapeDataString(userEmail ?? string.Empty);
                                                var userPswQuery = Uri.EscapeDataString(userPsw ?? string.Empty);
                                                UserModel userLoggedCheckOp = null;
                                                // Operator login is tried first, and a user returned
                                                // by it is flagged IsOperator.
                                                string operatorLogged = MainActivity.SyncGetRequest($"{serviceUrlPark}/LoginOperator?Username={userEmailQuery}&Password={userPswQuery}");
                                                if (!string.IsNullOrEmpty(operatorLogged))
                                                {
                                                    userLoggedCheckOp = JsonConvert.DeserializeObject<UserModel>(operatorLogged, settingsIso);
                                                    if (userLoggedCheckOp != null && userLoggedCheckOp.User != null)
                                                    {
                                                        userLoggedCheckOp.User.IsOperator = true;
                                                    }
                                                }
                                                // Falls back to the ordinary login, which also sends
                                                // the park's merchant id. A user found this way is
                                                // not flagged as operator.
                                                if (userLoggedCheckOp == null || userLoggedCheckOp.User == null)
                                                {
                                                    string managerOp = MainActivity.SyncGetRequest($"{serviceUrlPark}/Login?Username={userEmailQuery}&Password={userPswQuery}&MerchantId={calledConfigurationData.MerchantId}");
                                                    if (!string.IsNullOrEmpty(managerOp))
                                                    {
                                                        userLoggedCheckOp = JsonConvert.DeserializeObject<UserModel>(managerOp, settingsIso);
                                                    }
                                                }

                                                if (userLoggedCheckOp != null && userLoggedCheckOp.User != null)
                                                {
                                                    var user = new DropInUser()
                                                    {
                                                        UserBraintreeUrl = calledConfigurationData.BraintreeUrlApi,
                                                        Code = userLoggedCheckOp.User.Code,
                                                        Username = userLoggedCheckOp.User.Username,
                                                        Email = userLoggedCheckOp.User.Email
                                                    };
                                                    // The customer id comes back as a JSON string. If it
                                                    // is null or empty, the IdBraintree from the login
                                                    // reply is used instead.
                                                    string operatorIdBraintree = JsonConvert.DeserializeObject<string>(MainActivity.SyncGetRequest($"{serviceUrlPark}/GetCustomerIdBraintree?vipCode={userLoggedCheckOp.User.Code}&merchantId={calledConfigurationData.MerchantId}"));
                                                    operatorIdBraintree = string.IsNullOrEmpty(operatorIdBraintree) ? userLoggedCheckOp.User?.IdBraintree : operatorIdBraintree;

                                                    // Asking for a token tied to this customer id lets
                                                    // the drop-in client work with that customer's
                                                    // stored Braintree payment methods.
                                                    string clientTokenCallStringLogged = MainActivity.SyncGetRequest($"{calledConfigurationData.BraintreeUrlApi}/Transactions/ClientToken?customerId={operatorIdBraintree}");
                                                    if (!string.IsNullOrEmpty(clientTokenCallStringLogged))
                                                    {
                                                        GetClientTokenResult responseCallLogged = JsonConvert.DeserializeObject<GetClientTokenResult>(clientTokenCallStringLogged);
                                                        if (responseCallLogged != null && responseCallLogged.Status && !string.IsNullOrEmpty(responseCallLogged.Message))
                                                        {
                                                            var dropInClientVipLogged = new DropInClient(this, responseCallLogged.Message);
                                                            dropInClientVipLogged.SetListener(this);
                                                            LoggedParkingDropInClients.Add(user, dropInClientVipLogged);
                                                        }
                                                    }
                                                }

                                            }
                                        }
                                    }

                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            // Logging is started on the thread pool and not awaited, so it adds no
                            // time to the blocking startup.
                            var Svc = new eParkingServices();
                            Task.Run(async () => { await Svc.LogErrors(ex.ToString(), Svc.GetDeclaringName(nameof(OnCreate))); });
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                var Svc = new eParkingServices();
                // Reached when the park list request or its parsing fails. No clients are built
                // then, but the app still loads below.
                Task.Run(async () => { await Svc.LogErrors(ex.ToString(), Svc.GetDeclaringName(nameof(OnCreate))); });
            }

            // Runs whatever the outcome of the setup above, so either dictionary may be empty or
            // partly filled.
            LoadApplication(new App());
        }


        public override void OnBackPressed()
        {
            // The popup plugin handles the back press first; the base handler runs only through
            // this callback.
            Rg.Plugins.Popup.Popup.SendBackPressed(() => { base.OnBackPressed(); });
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            // Forwards permission results to Xamarin.Essentials, whose permission requests wait
            // for them.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Activity results go through base handling first, then to AndroidPayService.
            AndroidPayService.OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// Task.Run starts GetAsync on the thread pool, so its continuation does not need the
        /// blocked calling thread. The body is returned whatever the status code, and a failed
        /// request surfaces as an AggregateException from Wait.
        /// </summary>
        private static string SyncGetRequest(string url)
        {
            using var httpClient = new HttpClient();
            var responseTask = Task.Run(() => httpClient.GetAsync(url));
            responseTask.Wait();
            var readTask = responseTask.Result.Content.ReadAsStringAsync();
            readTask.Wait();
            return readTask.Result;
        }

        protected override void OnStart()
        {
            base.OnStart();
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        public override Resources Resources
        {
            get
            {
                // Forces font scale to 1 and returns resources from a default configuration, so
                // the system font-size setting does not scale the app's text.
                base.Resources.Configuration.FontScale = 1f;
                Configuration config = new Configuration();
                config.SetToDefaults();

                return CreateConfigurationContext(config).Resources;
            }
        }

        /// <summary>
        /// The activity is the listener for every drop-in client created in OnCreate, and a failure
        /// reported here is ignored.
        /// </summary>
        public void OnDropInFailure(Java.Lang.Exception p0)
        {
        }

        public void OnDropInSuccess(DropInResult p0)
        {
            var obj = p0.PaymentMethodNonce.ToString();


        }
    }
}
