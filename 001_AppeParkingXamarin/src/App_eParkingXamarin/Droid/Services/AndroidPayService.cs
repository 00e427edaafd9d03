using System.Threading.Tasks;
using Android.App;
using Android.Content;

namespace App_eParkingXamarin.Droid.Services
{
    public static class AndroidPayService
    {
        // The request code the payment sheet is started with.
        public const int LoadPaymentDataRequestCode = 991;

        static TaskCompletionSource<Intent> paymentData = new TaskCompletionSource<Intent>();

        // What waits for the payment sheet: its payment data, or cancelled.
        public static Task<Intent> PaymentData => paymentData.Task;

        public static void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode != LoadPaymentDataRequestCode)
                return;

            if (resultCode == Result.Ok)
                paymentData.TrySetResult(data);
            else
                paymentData.TrySetCanceled();
            paymentData = new TaskCompletionSource<Intent>();
        }
    }
}
