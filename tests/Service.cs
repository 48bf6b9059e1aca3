using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.ServiceModel.Web;
using Xunit;

namespace HereCut_Cloud_App.Tests
{
    /// <summary>
    /// Starts the service as the start command does, once for all tests.
    /// </summary>
    public class Service : IDisposable
    {
        private readonly WebServiceHost host;

        public Service()
        {
            host = Program.Start();
        }

        public void Dispose()
        {
            host.Close();
        }

        public static T Get<T>(string path)
        {
            return Read<T>(new WebClient().DownloadData(ConfigurationManager.AppSettings["BaseAddress"] + path));
        }

        public static T Post<T>(string path, object body)
        {
            MemoryStream json = new MemoryStream();
            new DataContractJsonSerializer(body.GetType()).WriteObject(json, body);
            WebClient client = new WebClient();
            client.Headers[HttpRequestHeader.ContentType] = "application/json";
            return Read<T>(client.UploadData(ConfigurationManager.AppSettings["BaseAddress"] + path, json.ToArray()));
        }

        private static T Read<T>(byte[] json)
        {
            return json.Length == 0 ? default(T) : (T)new DataContractJsonSerializer(typeof(T)).ReadObject(new MemoryStream(json));
        }
    }

    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<Service>
    {
    }
}
