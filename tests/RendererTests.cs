/*
 * Each test launches the app with Host.Start for an Android context and its registrations. It then
 * builds renderers with Platform.CreateRendererWithContext, or fetches a service through
 * DependencyService, and checks the native views or shared AndHUD state that result.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using AndroidHUD;
using App_eParkingXamarin;
using App_eParkingXamarin.Droid;
using App_eParkingXamarin.Renderer;
using App_eParkingXamarin.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

public class RendererTests
{
    [Fact]
    public void RequiredEntryPlaceholderTurnsInvalidateColorAndBack()
    {
        var activity = Host.Start();
        var entry = new ExtendedEntry();
        // The renderer chosen for ExtendedEntry must be CustomEntryAndroid.
        Assert.IsType<CustomEntryAndroid>(Platform.CreateRendererWithContext(entry, activity));

        // Setting isRequired switches PlaceholderColor to InvalidateColor, and clearing it
        // restores placeHolderColor, so the toggle is checked in both directions.
        entry.isRequired = true;
        Assert.Equal(AppConfig.InvalidateColor, entry.PlaceholderColor);
        entry.isRequired = false;
        Assert.Equal(AppConfig.placeHolderColor, entry.PlaceholderColor);
    }

    [Fact]
    public void PickersGetTransparentOrLayeredBackgrounds()
    {
        var activity = Host.Start();

        var picker = (CustomPickerAndroid)Platform.CreateRendererWithContext(new Picker(), activity);
        // A plain picker's native background is a GradientDrawable filled with transparent.
        Assert.Equal((int)Android.Graphics.Color.Transparent, ((GradientDrawable)picker.Control.Background).Color);

        var bordered = (CustomPickerBorderAndroid)Platform.CreateRendererWithContext(new PickerBorder { Image = "logo" }, activity);
        // With an Image set, the background is a LayerDrawable with the border shape in layer 0
        // and the arrow bitmap in layer 1.
        var layers = ((LayerDrawable)bordered.Control.Background).Layers;
        Assert.Equal(2, layers.Length);
        var border = (ShapeDrawable)layers[0];
        Assert.Equal(new[] { 10, 10, 10, 10 }, border.Padding);
        // The border is drawn as a transparent stroke with 10 padding on every side.
        Assert.Equal(((int)Android.Graphics.Color.Transparent, Paint.Style.Stroke), ((int)border.Paint.Color, border.Paint.GetStyle()));
        var arrow = (BitmapDrawable)layers[1];
        // The arrow bitmap is sized 25 by 25 and kept to the right edge.
        Assert.Equal((25, 25, GravityFlags.Right), (arrow.Bitmap.Width, arrow.Bitmap.Height, arrow.Gravity));

        var plain = (CustomPickerBorderAndroid)Platform.CreateRendererWithContext(new PickerBorder(), activity);
        // Without an Image, the bordered picker gets no background at all.
        Assert.Null(plain.Control.Background);
    }

    [Fact]
    public void ProgressLoaderShowsTheHudOverABlackMaskAndHidesIt()
    {
        Host.Start();
        var progress = DependencyService.Get<IProgressInterface>();
        Assert.IsType<ProgressLoader>(progress);

        progress.Show("Paying");
        // Show sets the status text, shows the HUD and applies a black mask on the shared AndHUD
        // instance, and Hide clears IsShowing.
        Assert.Equal((true, "Paying", MaskType.Black), (AndHUD.Shared.IsShowing, AndHUD.Shared.Status, AndHUD.Shared.Mask));
        progress.Hide();
        Assert.False(AndHUD.Shared.IsShowing);
    }
}
