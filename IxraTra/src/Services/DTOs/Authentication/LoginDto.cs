namespace IxraTra.Services.DTOs.Authentication
{
    public class LoginDto
    {
        public string id { get; set; }
        public string access_token { get; set; }
        public string firstname { get; set; }
        public string lastname { get; set; }
        public bool is_premium { get; set; }
        /// <summary>
        /// The server's reason when the login is refused.
        /// </summary>
        public string message { get; set; }
    }
}
