namespace Fortify.Core.IxraTraService
{
    public interface IService
    {
        void Start();
        void Stop();
    }
}
