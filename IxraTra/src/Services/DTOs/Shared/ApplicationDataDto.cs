using System.Collections.Generic;

namespace IxraTra.Services.DTOs.Shared
{
    public class ApplicationDataDto
    {
        public string firstname { get; set; }
        public string lastname { get; set; }
        public bool is_premium { get; set; }
        public List<ServerDto> servers { get; set; }
    }

    public class ServerDto
    {
        public string id { get; set; }
        public string name { get; set; }
        public string[] ips { get; set; }
        public int connection_level { get; set; }
        public bool is_premium { get; set; }
    }
}
