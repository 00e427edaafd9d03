/*
 * Replaces the Android renderer for every Forms Picker. It swaps the native control's default
 * background for a transparent GradientDrawable.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using App_eParkingXamarin.Renderer;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Picker), typeof(App_eParkingXamarin.Droid.CustomPickerAndroid))]
    
namespace App_eParkingXamarin.Droid
{
    public class CustomPickerAndroid : PickerRenderer
    {
        public CustomPickerAndroid(Context context) : base(context)
        {

        }
        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);
            
            // Control is null when no native view exists yet, so the background is only replaced
            // once there is a view to style.
            if(Control != null)
            {
                GradientDrawable gd = new GradientDrawable();
                gd.SetColor((int)Android.Graphics.Color.Transparent);
                Control.SetBackgroundDrawable(gd);   
            }
            
        }
    }
}
