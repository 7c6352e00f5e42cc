namespace IxraTra.Services.DTOs.Authentication
{
    public class LogoutDto
    {
        public string message { get; set; }
    }
}
