namespace Fortify.Core.PipeService
{
    public delegate void PipeServiceEvent<T>(T info);

    /// <summary>
    /// One message received on the pipe (null data for connect and close notices).
    /// </summary>
    public class PipeServiceInfo
    {
        private readonly string data;

        public PipeServiceInfo(string data)
        {
            this.data = data;
        }

        public string GetData()
        {
            return data;
        }
    }
}
