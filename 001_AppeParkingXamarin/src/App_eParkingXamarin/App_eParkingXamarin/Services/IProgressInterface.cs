/*
 * A contract to show a progress indicator, titled Loading unless told otherwise, and to hide it.
 */
namespace App_eParkingXamarin.Services
{
    public interface IProgressInterface
    {
        void Show(string title = "Loading");
        void Hide();
    }
}
