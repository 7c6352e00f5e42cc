namespace IxraTra.Services.DTOs.Feedback
{
    public class FeedbackDto
    {
        public string message { get; set; }
    }
}
