/*
 * Android renderer for PickerBorder. When the element names an image, the picker's background
 * becomes a two-layer drawable: a transparent stroked shape under that image, scaled to 25x25 and
 * kept at the right edge. OnElementChanged calls AddPickerStyles, which loads the bitmap through
 * GetDrawable.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using App_eParkingXamarin.Renderer;
using AndroidX.Core.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(PickerBorder), typeof(App_eParkingXamarin.Droid.CustomPickerBorderAndroid))]

namespace App_eParkingXamarin.Droid
{
    public class CustomPickerBorderAndroid : PickerRenderer
    {
        PickerBorder element;

        public CustomPickerBorderAndroid(Context context) : base(context)
        {

        }
        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);

            element = (PickerBorder)Element;
            if (Control != null && Element != null)
            {

                // A null or empty Image leaves the control's default background untouched.
                if (!string.IsNullOrEmpty(element.Image))
                {
                    Control.Background = AddPickerStyles(element.Image);
                }
            }

        }

        public LayerDrawable AddPickerStyles(string imagePath)
        {
            //Set Border color
            ShapeDrawable border = new ShapeDrawable();
            border.Paint.Color = Android.Graphics.Color.Transparent;
            border.SetPadding(10, 10, 10, 10);
            border.Paint.SetStyle(Paint.Style.Stroke);

            //Push Border and background
            LayerDrawable layerDrawable = new LayerDrawable(new Drawable[] { border, GetDrawable(imagePath) });
            // Layer 0, the transparent border, gets zero insets so it covers the whole control
            // under the arrow layer.
            layerDrawable.SetLayerInset(0, 0, 0, 0, 0);
            return layerDrawable;
        }

        private BitmapDrawable GetDrawable(string imagePath)
        {
            // Image is looked up by name among the app package's drawable resources, so it must be
            // a resource name rather than a file path.
            int ResourceId = Resources.GetIdentifier(imagePath, "drawable", Context.PackageName);
            var bitmapDraw = (BitmapDrawable)ContextCompat.GetDrawable(Context, ResourceId);
            Bitmap bitmap = bitmapDraw.Bitmap;
            //Set Picker arrow
            BitmapDrawable drawable = new BitmapDrawable(Resources, Bitmap.CreateScaledBitmap(bitmap, 25, 25, true));
            // Right gravity draws the 25x25 bitmap at its own size on the right edge instead of
            // stretching it across the picker.
            drawable.Gravity = Android.Views.GravityFlags.Right;
            return drawable;
        }
    }

}
