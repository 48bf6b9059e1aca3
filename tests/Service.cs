/*
 * Provides the shared test fixture and the request helpers. xUnit creates Service once for the
 * "service" collection, which empties every table and then starts the host through Program.Start,
 * and disposes it after the last test, closing the host. Get and Post build URLs from the
 * BaseAddress app setting, send bodies as JSON with DataContractJsonSerializer and read replies
 * the same way. Sql takes the provider connection string out of the Entity Framework one, so the
 * tests query the same database the service writes.
 */
using System;
using System.Configuration;
using System.Data.Entity.Core.EntityClient;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.ServiceModel.Web;
using Npgsql;
using Xunit;

namespace HereCut_Cloud_App.Tests
{
    /// <summary>
    /// Empties the tables, then starts the service as the start command does, once for all tests.
    /// </summary>
    public class Service : IDisposable
    {
        private readonly WebServiceHost host;

        public Service()
        {
            // Truncation runs before the host opens so no request sees old rows; RESTART IDENTITY
            // resets the id sequences, so the first row inserted into each table gets id 1 again.
            Sql("TRUNCATE barbers, customers, barberservices, jobs, ratings, pictures, pingjobs RESTART IDENTITY");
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
            // An empty reply body gives default(T): null for reference types and 0 for int; any
            // other body must be JSON of type T.
            return json.Length == 0 ? default(T) : (T)new DataContractJsonSerializer(typeof(T)).ReadObject(new MemoryStream(json));
        }

        public static int RegisterBarber(string username)
        {
            Post<BarberDTO>("/Registerbarber", new BarberDTO { Name = "Ali", CellNo = "0300", UserName = username, Password = "pw", StaffCount = 3, ShopCity = "Lahore" });
            // Registration's reply is discarded, and the id is read back from the table by
            // username.
            return (int)Sql("SELECT id FROM barbers WHERE username = @p0", username);
        }

        public static Customer RegisterCustomer(string username)
        {
            return Get<Customer>("/RegisterCustomer/Bob/35202/0301/5/Model%20Town/Lahore/Punjab/Pakistan/" + username + "/pw");
        }

        /// <summary>
        /// Runs one statement on the service's database and gives the first column of its first row.
        /// </summary>
        public static object Sql(string sql, params object[] values)
        {
            // The configured string is an Entity Framework connection string; only its inner
            // provider part is a valid Npgsql connection string.
            string connection = new EntityConnectionStringBuilder(ConfigurationManager.ConnectionStrings["HereCut_DatabaseEntities"].ConnectionString).ProviderConnectionString;
            using (NpgsqlConnection db = new NpgsqlConnection(connection))
            {
                db.Open();
                NpgsqlCommand command = new NpgsqlCommand(sql, db);
                for (int i = 0; i < values.Length; i++)
                {
                    // Values bind by position, so the first value answers @p0, the second @p1, and
                    // so on.
                    command.Parameters.AddWithValue("p" + i, values[i]);
                }
                return command.ExecuteScalar();
            }
        }
    }

    /// <summary>
    /// Ties the collection name used by the test classes to the Service fixture, so they all share
    /// one instance.
    /// </summary>
    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<Service>
    {
    }
}
