using System.Collections.Generic;

namespace IxraTra.Services.DTOs.Shared
{
    public class ErrorMessageDto
    {
        public string message { get; set; }
    }

    public class ErrorMessageContainterDto
    {
        public List<ErrorMessageDto> errors { get; set; }
    }
}
