using System;
using System.Configuration;
using System.ServiceModel.Web;
using System.Threading;

namespace HereCut_Cloud_App
{
    /// <summary>
    /// Self-hosts the service at the base address in the config file, in place of IIS and the .svc file.
    /// </summary>
    public static class Program
    {
        public static WebServiceHost Start()
        {
            WebServiceHost host = new WebServiceHost(typeof(UserManagement_Service), new Uri(ConfigurationManager.AppSettings["BaseAddress"]));
            host.Open();
            return host;
        }

        public static void Main()
        {
            Console.WriteLine("Listening on " + Start().BaseAddresses[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
