using Xamarin.Forms;

namespace App_eParkingXamarin
{
    public static class AppConfig
    {
        // The back end's services: here the stand-in back end (stubs/Server) on this machine.
        public static readonly string ServiceUrl = "http://localhost:5080/routine";
        public static readonly string MasterServiceUrl = "http://localhost:5080/parks/1";

        public static readonly Color InvalidateColor = Color.Red;
        public static readonly Color placeHolderColor = Color.Gray;
    }
}
