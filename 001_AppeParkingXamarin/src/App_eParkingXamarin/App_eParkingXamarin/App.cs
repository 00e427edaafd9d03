/*
 * Starts the Xamarin.Forms application with a blank ContentPage as its main page.
 */
using Xamarin.Forms;

namespace App_eParkingXamarin
{
    public class App : Application
    {
        public App()
        {
            MainPage = new ContentPage();
        }
    }
}
