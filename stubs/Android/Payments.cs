// Stand-ins for the payment libraries: the Braintree drop-in classes MainActivity makes, and the
// Google Pay, PayPal and Braintree model types the binding names. No payment sheet opens here.
using System;
using AndroidX.Fragment.App;

namespace Com.Braintreepayments.Api
{
    public interface IDropInListener
    {
        void OnDropInSuccess(DropInResult p0);
        void OnDropInFailure(Java.Lang.Exception p0);
    }

    public class DropInResult
    {
        public Models.PaymentMethodNonce PaymentMethodNonce { get; set; }
    }

    public class DropInClient
    {
        public DropInClient(FragmentActivity activity, string authorization)
        {
            Authorization = authorization;
            Console.WriteLine($"DropInClient made with client token {authorization}");
        }

        public string Authorization { get; }
        public IDropInListener Listener { get; private set; }
        public void SetListener(IDropInListener listener) => Listener = listener;
    }
}

namespace Com.Braintreepayments.Api.Models
{
    public class PaymentMethodNonce : Java.Lang.Object { }

    public class Configuration : Java.Lang.Object { }
}

namespace Android.Gms.Wallet
{
    public class PaymentMethodTokenizationParameters : Java.Lang.Object { }
}

namespace Com.Paypal.Android.Sdk.Onetouch.Core
{
    public class Request : Java.Lang.Object { }
}
