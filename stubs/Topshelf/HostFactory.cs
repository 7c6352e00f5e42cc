// Stand-in for the Topshelf service host (the package is not served here). It runs the service in
// the console only: installing, the Windows service verbs, recovery, the account and automatic
// start belong to Windows' service manager and are recorded, not acted on.
using System;
using System.Threading;

namespace Topshelf
{
    public enum TopshelfExitCode
    {
        Ok = 0,
        AbnormalExit = 1
    }

    public static class HostFactory
    {
        public static TopshelfExitCode Run(Action<HostConfigurator> configure)
        {
            var host = new HostConfigurator();
            configure(host);
            AppDomain.CurrentDomain.UnhandledException += (s, e) => host.ExceptionCallback?.Invoke(e.ExceptionObject as Exception);
            try
            {
                var stopped = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stopped.Set(); };
                host.Start();
                Console.WriteLine($"{host.ServiceName} is running. Press Ctrl+C to stop.");
                stopped.WaitOne();
                host.Stop();
                return TopshelfExitCode.Ok;
            }
            catch (Exception ex)
            {
                host.ExceptionCallback?.Invoke(ex);
                return TopshelfExitCode.AbnormalExit;
            }
        }
    }

    public class HostConfigurator
    {
        internal string ServiceName { get; private set; }
        internal string DisplayName { get; private set; }
        internal string Description { get; private set; }
        internal bool RunsAsLocalSystem { get; private set; }
        internal bool StartsAutomatically { get; private set; }
        internal Action<Exception> ExceptionCallback { get; private set; }
        internal ServiceRecoveryConfigurator Recovery { get; } = new ServiceRecoveryConfigurator();
        internal Action Start;
        internal Action Stop;

        public void Service<T>(Action<ServiceConfigurator<T>> configure) where T : class
        {
            var service = new ServiceConfigurator<T>();
            configure(service);
            T instance = null;
            Start = () => { instance = service.Factory(ServiceName); service.Started(instance); };
            Stop = () => service.Stopped(instance);
        }

        public void OnException(Action<Exception> callback) => ExceptionCallback = callback;
        public void EnableServiceRecovery(Action<ServiceRecoveryConfigurator> configure) => configure(Recovery);
        public void RunAsLocalSystem() => RunsAsLocalSystem = true;
        public void StartAutomatically() => StartsAutomatically = true;
        public void SetDescription(string description) => Description = description;
        public void SetDisplayName(string name) => DisplayName = name;
        public void SetServiceName(string name) => ServiceName = name;
    }

    public class ServiceConfigurator<T> where T : class
    {
        internal Func<string, T> Factory;
        internal Action<T> Started;
        internal Action<T> Stopped;

        public void ConstructUsing(Func<string, T> factory) => Factory = factory;
        public void WhenStarted(Action<T> start) => Started = start;
        public void WhenStopped(Action<T> stop) => Stopped = stop;
    }

    public class ServiceRecoveryConfigurator
    {
        internal bool CrashOnly { get; private set; }
        internal int ResetPeriodDays { get; private set; }
        internal System.Collections.Generic.List<int> RestartDelaysMinutes { get; } = new System.Collections.Generic.List<int>();

        public void OnCrashOnly() => CrashOnly = true;
        public void RestartService(int delayInMinutes) => RestartDelaysMinutes.Add(delayInMinutes);
        public void SetResetPeriod(int days) => ResetPeriodDays = days;
    }
}
