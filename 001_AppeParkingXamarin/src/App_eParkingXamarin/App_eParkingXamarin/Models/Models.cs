/*
 * These are plain property holders with no logic of their own. UserModel wraps one User rather
 * than carrying its fields. DropInUser repeats User's Code, Username and Email beside a URL
 * instead of holding a User. GetClientTokenResult pairs a Status flag with one Message string.
 */
namespace App_eParkingXamarin.Models
{
    public class ParkList
    {
        public string ServiceUrl { get; set; }
    }

    public class GetConfigurationResult
    {
        public string MerchantId { get; set; }
        public string BraintreeUrlApi { get; set; }
    }

    public class GetClientTokenResult
    {
        public bool Status { get; set; }
        public string Message { get; set; }
    }

    public class UserModel
    {
        public User User { get; set; }
    }

    public class User
    {
        public string Code { get; set; }
        public string Username { get; set; }
        public string Email { get; set; }
        public string IdBraintree { get; set; }
        public bool IsOperator { get; set; }
    }

    public class DropInUser
    {
        public string UserBraintreeUrl { get; set; }
        public string Code { get; set; }
        public string Username { get; set; }
        public string Email { get; set; }
    }
}
