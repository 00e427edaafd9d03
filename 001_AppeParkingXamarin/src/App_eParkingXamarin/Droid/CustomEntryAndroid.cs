/*
 * The assembly attribute registers this as the Android renderer for ExtendedEntry. It keeps the
 * default entry rendering and only switches the placeholder colour when the required property
 * changes.
 */
using System.ComponentModel;
using Android.Content;
using App_eParkingXamarin.Renderer;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ExtendedEntry), typeof(App_eParkingXamarin.Droid.CustomEntryAndroid))]
namespace App_eParkingXamarin.Droid
{
    public class CustomEntryAndroid : EntryRenderer
    {
        public CustomEntryAndroid(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // The colour is set on the Forms element, not the native view, so the change comes
            // back through property-changed handling. Nothing is applied in OnElementChanged, so
            // an entry that starts out required keeps its default placeholder colour until
            // required changes.
            if (e.PropertyName == ExtendedEntry.required.PropertyName)
            {
                if (((ExtendedEntry)Element).isRequired)
                {
                    Element.PlaceholderColor = AppConfig.InvalidateColor;
                }
                else
                {
                    Element.PlaceholderColor = AppConfig.placeHolderColor;
                }
            }
        }
    }
}
