using Fortify.Core.IxraTraService.Core;
using System;
using System.Threading.Tasks;
using Topshelf;

namespace Fortify.Core.IxraTraService.Configuration
{
    static class WindowsServiceConfig
    {
        internal const string ServiceName = "IxraTraService";
        internal const string NamedPipeName = "FortifyPipe";
        internal const string ServiceDescription = "IxraTraService processes commands that require permanent work within the computer with a high level of administration, such as openvpn demand and Schdeual Task, use NamedPipe as communication server and other IxraTra apps";
        internal static void Config(string[] args)
        {
            var rc = HostFactory.Run(x =>
            {
                x.Service<FortifyService>(s =>
                {
                    s.ConstructUsing(name => new FortifyService());

                    s.WhenStarted(async tc => await tc.StartAsync());
                    s.WhenStopped(async tc => await tc.StopAsync());

                    x.OnException((ex) =>
                    {
                    });
                });
                
                x.EnableServiceRecovery(r =>
                {
                    r.OnCrashOnly();
                    r.RestartService(0); //first
                    r.RestartService(0); //second
                    r.RestartService(1); //subsequents
                    r.SetResetPeriod(1); //Days after desire next action
                });


                x.RunAsLocalSystem();

                x.StartAutomatically();

                x.SetDescription(ServiceDescription);
                x.SetDisplayName(ServiceName);
                x.SetServiceName(ServiceName);

            });

            var exitCode = (int)Convert.ChangeType(rc, rc.GetTypeCode());
            Environment.ExitCode = exitCode;

        }

        static string ToFullException(this Exception exception)
        {
            string FullMessage = string.Empty;
            string Recursive(Exception deep)
            {
                FullMessage += Environment.NewLine + deep.ToString() + " " + deep.Message;
                if (deep.InnerException == null)
                    return FullMessage;
                else
                    return Recursive(deep.InnerException);
            }
            return Recursive(exception);
        }
    }
}
