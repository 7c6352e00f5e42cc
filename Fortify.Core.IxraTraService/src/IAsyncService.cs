using System.Threading.Tasks;

namespace Fortify.Core.IxraTraService
{
    public interface IAsyncService
    {
        Task StartAsync();
        Task StopAsync();
    }
}
