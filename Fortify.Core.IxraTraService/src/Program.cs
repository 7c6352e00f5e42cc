using Fortify.Core.IxraTraService.Configuration;

namespace Fortify.Core.IxraTraService
{
    static class Program
    {
        static void Main(string[] args)
        {
            WindowsServiceConfig.Config(args);
        }
    }
}
