/*
 * Exercises the profile operations of the running service over HTTP: registering, logging in,
 * listing, showing and editing barbers and customers. All tests share one service and one database
 * through the "service" collection, whose fixture empties the tables only once, so each test uses
 * its own usernames to keep its rows apart. Requests go through Service.Get and Service.Post, and
 * the stored state is checked directly with Service.Sql. Several tests require that returned
 * records carry no username or password and that the stored password differs from the plain text
 * sent.
 */
using System.Collections.Generic;
using Xunit;

namespace HereCut_Cloud_App.Tests
{
    /// <summary>
    /// Joins the collection that shares the single Service fixture; xUnit runs the tests of one
    /// collection one at a time, so they never race on the shared tables.
    /// </summary>
    [Collection("service")]
    public class ProfileTests
    {
        [Fact]
        public void ServiceAnswersHello()
        {
            Assert.Equal("Hello World!", Service.Get<string>("/Hello"));
        }

        [Fact]
        public void BarberRegistersWithRatingAndPictureUnderHisId()
        {
            BarberDTO back = Service.Post<BarberDTO>("/Registerbarber", new BarberDTO { Name = "Ali", UserName = "registers", Password = "pw" });

            Assert.Equal("registers", back.UserName);
            // The reply is not used for the id; the row is found by its username, which no other
            // test uses.
            int id = (int)Service.Sql("SELECT id FROM barbers WHERE username = 'registers'");
            // Registration must also create a rating row with all five counts at zero and a
            // picture row with no image, both keyed by the barber id; count(*) is a PostgreSQL
            // bigint and comes back as long, hence 1L.
            Assert.Equal(1L, Service.Sql("SELECT count(*) FROM ratings WHERE id = @p0 AND c1 = 0 AND c2 = 0 AND c3 = 0 AND c4 = 0 AND c5 = 0", id));
            Assert.Equal(1L, Service.Sql("SELECT count(*) FROM pictures WHERE id = @p0 AND image IS NULL", id));
        }

        [Fact]
        public void BarberLogsInOnlyWithHisPassword()
        {
            int id = Service.RegisterBarber("logsin");

            Barber barber = Service.Get<Barber>("/authenticatebarber/logsin/pw");
            Assert.Equal(id, barber.id);
            Assert.Null(barber.password);
            // The stored password must not be the plain text that was sent, so the service stores
            // it transformed.
            Assert.NotEqual("pw", Service.Sql("SELECT password FROM barbers WHERE id = @p0", id));
            // A wrong password yields an empty reply, which Service.Read turns into null.
            Assert.Null(Service.Get<Barber>("/authenticatebarber/logsin/wrong"));
        }

        [Fact]
        public void BarbersAreListedAndLookedUpWithoutCredentials()
        {
            int id = Service.RegisterBarber("listed");

            List<Barber> barbers = Service.Get<List<Barber>>("/barberinfo");
            Assert.Contains(barbers, b => b.id == id && b.shop_city == "Lahore");
            // b.username ?? b.password is null only when both are null, so one assertion covers
            // both fields.
            Assert.All(barbers, b => Assert.Null(b.username ?? b.password));
            Barber barber = Service.Get<Barber>("/ShowBarberInfobyBarberID/" + id);
            Assert.Equal("Ali", barber.name);
            Assert.Null(barber.username ?? barber.password);
        }

        [Fact]
        public void BarberEditsHisProfile()
        {
            int id = Service.RegisterBarber("edits");

            BarberDTO back = Service.Post<BarberDTO>("/EditBarberProfile", new BarberDTO { Name = "Ali Khan", UserName = "edits", Password = "pw", ShopCity = "Karachi" });

            Assert.Equal("Ali Khan", back.Name);
            Assert.Equal("Karachi", Service.Sql("SELECT shop_city FROM barbers WHERE id = @p0", id));
        }

        [Fact]
        public void CustomerRegistersByPhoneAndByWeb()
        {
            Customer phone = Service.RegisterCustomer("phone");
            Customer web = Service.Post<Customer>("/RegisterCustomerforWeb", new CustomerDTO { Name = "Carl", City = "Lahore", Username = "web", Password = "pw" });

            // RegisterCustomer sends the name Bob and the city Lahore in its URL path.
            Assert.Equal(new[] { "Bob", "Lahore" }, new[] { phone.name, phone.city });
            Assert.Equal(1, phone.total_no_of_logins);
            Assert.Equal(1, web.total_no_of_logins);
            // Both registration routes must store exactly the username they were given.
            Assert.Equal("web", Service.Sql("SELECT username FROM customers WHERE id = @p0", web.id));
            Assert.Equal("phone", Service.Sql("SELECT username FROM customers WHERE id = @p0", phone.id));
        }

        [Fact]
        public void CustomerLogsInOnlyWithHisPassword()
        {
            int id = Service.RegisterCustomer("custlogin").id;

            Customer customer = Service.Get<Customer>("/AuthenticateCustomer/custlogin/pw");
            Assert.Equal(id, customer.id);
            Assert.Null(customer.password);
            Assert.NotEqual("pw", Service.Sql("SELECT password FROM customers WHERE id = @p0", id));
            Assert.Null(Service.Get<Customer>("/AuthenticateCustomer/custlogin/wrong"));
        }

        [Fact]
        public void CustomerProfileIsShownWithoutCredentialsAndEdited()
        {
            int id = Service.RegisterCustomer("profile").id;

            Customer shown = Service.Get<Customer>("/ShowCustomerInfobyCustomerID/" + id);
            Assert.Equal("Bob", shown.name);
            Assert.Null(shown.username ?? shown.password);
            // The body carries no id, so the edit reaches the row through the username and
            // password; the new city is then read straight from the table.
            Service.Post<CustomerDTO>("/EditCustomerProfile", new CustomerDTO { Name = "Bob", City = "Multan", Username = "profile", Password = "pw" });
            Assert.Equal("Multan", Service.Sql("SELECT city FROM customers WHERE id = @p0", id));
        }
    }
}
