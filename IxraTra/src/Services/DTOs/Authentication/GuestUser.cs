namespace IxraTra.Services.DTOs.Authentication
{
    public class GuestUser
    {
        public string email { get; set; }
        public string password { get; set; }
    }
}
