/*
 * Exercises the work operations of the service: barber service catalogues, appointment booking and
 * status changes, customer orders, ratings, pictures, and bid requests (pings) sent to barbers.
 * Tests share one service and database through the "service" collection, so each uses its own
 * barber ids or usernames, such as 1010 to 1013 and 2001 and 2002, to keep its rows apart. Book
 * posts an appointment and returns the new job id, which later steps pass back to the service.
 * Results are checked through the service's own read operations and by direct SQL on the tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace HereCut_Cloud_App.Tests
{
    [Collection("service")]
    public class WorkTests
    {
        /// <summary>
        /// The booking reply is only the status text, so the job id is read as the largest job id
        /// for that barber; this works because each test books under its own barber id.
        /// </summary>
        private static int Book(int barber_id, int customer_id)
        {
            // date_time goes as text; the booking test finds "2026-12-20 10:30" stored as the
            // timestamp 2026-12-20 10:30:00.
            Assert.Equal("Waiting", Service.Post<string>("/TakeAppointmentWithBarber", new AppointmentDTO { service_id = 1, customer_id = customer_id, type_of_appointment = "home", date_time = "2026-12-20 10:30", job_address = "Street 1", barber_id = barber_id }));
            return (int)Service.Sql("SELECT max(id) FROM jobs WHERE barber_id = @p0", barber_id);
        }

        [Fact]
        public void BarberKeepsHisServiceCatalogue()
        {
            int barber = Service.RegisterBarber("catalogue");
            Service.Post<BarberServiceDTO>("/AddServicesByBarber", new BarberServiceDTO { barber_id = barber, service_name = "Cut", service_rate = 300, service_type = "Hair" });
            Service.Post<BarberServiceDTO>("/AddServicesByBarber", new BarberServiceDTO { barber_id = barber, service_name = "Shave", service_rate = 150, service_type = "Beard" });

            List<BarberService> mine = Service.Get<List<BarberService>>("/ShowMyServicesbyBarber/" + barber);
            // Single fails unless the catalogue holds exactly one service of that name.
            int cut = mine.Single(s => s.service_name == "Cut").id;
            int shave = mine.Single(s => s.service_name == "Shave").id;
            Service.Post<BarberServiceDTO>("/EditServicesByBarber", new BarberServiceDTO { service_id = shave, service_name = "Shave", service_rate = 200, service_type = "Beard" });
            Assert.Equal(200, Service.Get<BarberService>("/ShowMyServicesbyServiceID/" + shave).service_rate);
            Assert.Contains(Service.Get<List<BarberServiceDTO>>("/AllBarberServiceInfo"), s => s.service_id == cut && s.barber_id == barber);
            // The reply follows the order of the requested ids, shave before cut here, although
            // cut was created first.
            Assert.Equal(new[] { shave, cut }, Service.Post<List<BarberService>>("/RequestedServices", new[] { shave, cut }).Select(s => s.id));
            Assert.Equal("Removed", Service.Get<string>("/DeleteServicesByBarber/" + cut));
            // After cut is removed, shave must be the barber's only service left.
            Assert.Equal(shave, Service.Get<List<BarberService>>("/ShowMyServicesbyBarber/" + barber).Single().id);
        }

        [Fact]
        public void CustomerBooksAnAppointmentByBothOperations()
        {
            Book(1010, 1);
            // The URL form carries the same fields in the path: service, customer, appointment
            // type, date and time, two coordinates, address and barber id, with %20 for each
            // space.
            Assert.Equal("Waiting", Service.Get<string>("/TakeAppointmentWithBarberURL/1/1/shop/2026-12-21%2011:00/74.3/31.5/Main%20Road/1010"));

            // Each operation must leave one Waiting job for barber 1010 at its own time.
            Assert.Equal(1L, Service.Sql("SELECT count(*) FROM jobs WHERE barber_id = 1010 AND status = 'Waiting' AND date_time = @p0", new DateTime(2026, 12, 20, 10, 30, 0)));
            Assert.Equal(1L, Service.Sql("SELECT count(*) FROM jobs WHERE barber_id = 1010 AND status = 'Waiting' AND date_time = @p0", new DateTime(2026, 12, 21, 11, 0, 0)));
        }

        [Fact]
        public void BarberHandlesHisRequestedJobs()
        {
            Customer customer = Service.RegisterCustomer("requester");
            int job = Book(1011, customer.id);

            Assert.Equal(job, Service.Get<List<Job>>("/RequestedJobs/1011").Single().id);
            // A barber with no requested jobs gets null back, not an empty list.
            Assert.Null(Service.Get<List<Job>>("/RequestedJobs/999"));
            CustomerDTO requester = Service.Post<List<CustomerDTO>>("/RequestedCustomer", new[] { customer.id }).Single();
            Assert.Equal("Bob", requester.Name);
            // The requesting customer's details come back without username or password.
            Assert.Null(requester.Username ?? requester.Password);
            Service.Post<JobDTO>("/UpdateStatus", new JobDTO { id = job, status = "Done" });
            Assert.Equal("Done", Service.Sql("SELECT status FROM jobs WHERE id = @p0", job));
        }

        [Fact]
        public void AnswerToAnAppointmentTurnsYIntoAcceptAndNIntoRejectAndOtherwiseLeavesIt()
        {
            int job = Book(1012, 1);

            // The answer letter sets the status: y gives Accept and n gives Reject.
            Service.Get<string>("/AnswerTheApptReqGCM/" + job + "/y");
            Assert.Equal("Accept", Service.Sql("SELECT status FROM jobs WHERE id = @p0", job));
            Service.Get<string>("/AnswerTheApptReqGCM/" + job + "/n");
            Assert.Equal("Reject", Service.Sql("SELECT status FROM jobs WHERE id = @p0", job));
            // Any other letter still answers "Success" but leaves the status at Reject.
            Assert.Equal("Success", Service.Get<string>("/AnswerTheApptReqGCM/" + job + "/x"));
            Assert.Equal("Reject", Service.Sql("SELECT status FROM jobs WHERE id = @p0", job));
        }

        [Fact]
        public void CustomerManagesHisOrders()
        {
            int customer = Service.RegisterCustomer("orders").id;
            int job = Book(1013, customer);

            Assert.Equal(job, Service.Get<List<Job>>("/ShowMyOrdersbyCustomerID/" + customer).Single().id);
            // The edit finds the job by job_id and replaces its type, time and address.
            Service.Post<CustomerJobDTO>("/EditJobOrderofCustomer", new CustomerJobDTO { job_id = job, type_of_appointment = "shop", date_time = new DateTime(2027, 1, 2, 9, 0, 0), job_address = "Mall Road" });
            Assert.Equal(1L, Service.Sql("SELECT count(*) FROM jobs WHERE id = @p0 AND job_address = 'Mall Road' AND date_time = @p1", job, new DateTime(2027, 1, 2, 9, 0, 0)));
            Assert.Equal("Deleted", Service.Get<string>("/DeleteJobOrderofCustomer/" + job));
            // After deletion the orders list comes back empty, not null, unlike RequestedJobs for
            // a barber with no jobs.
            Assert.Empty(Service.Get<List<Job>>("/ShowMyOrdersbyCustomerID/" + customer));
        }

        [Fact]
        public void RatingCountsEachStarAndStoresTheWholeNumberAverage()
        {
            int barber = Service.RegisterBarber("rated");

            // Seven ratings give the star counts c1 to c5 = 1 1 1 1 3, and the average
            // (1+2+3+4+5+5+5)/7 = 25/7, about 3.57.
            foreach (int stars in new[] { 1, 2, 3, 4, 5, 5, 5 })
            {
                Service.Get<string>("/RateBarber/" + barber + "/" + stars);
            }

            Assert.Equal(7, Service.Get<int>("/GetTotalRaters/" + barber));
            Assert.Equal("1 1 1 1 3", Service.Sql("SELECT concat_ws(' ', c1, c2, c3, c4, c5) FROM ratings WHERE id = @p0", barber));
            // The average is stored in total_no_of_services as 3, not 4, so the fraction is
            // dropped rather than rounded.
            Assert.Equal(3, Service.Sql("SELECT total_no_of_services FROM barbers WHERE id = @p0", barber));
        }

        [Fact]
        public void BarberStoresHisPicture()
        {
            int barber = Service.RegisterBarber("pictured");

            Service.Post<string>("/StorePic", new PictureDTO { img = new byte[] { 1, 2, 3, 255 }, id = barber });

            // The stored image must match the posted bytes exactly, 255 included.
            Assert.Equal(new byte[] { 1, 2, 3, 255 }, Service.Sql("SELECT image FROM pictures WHERE id = @p0", barber));
        }

        [Fact]
        public void CustomerAsksBarbersForBidsAndSeesOnlyAnsweredOnes()
        {
            int customer = Service.RegisterCustomer("bidder").id;

            // Pinging two barbers must create one Pending ping job for each barber.
            Service.Post<PingDTO>("/PingAllBarbers", new PingDTO { customer_id = customer, barber_id_list = new List<int> { 2001, 2002 }, typeOfService = "Cut", time = "10:00", date = "2026-12-22" });

            Assert.Equal(2L, Service.Sql("SELECT count(*) FROM pingjobs WHERE customer_id = @p0 AND status = 'Pending'", customer));
            WhoPingMeDTO first = Service.Get<List<WhoPingMeDTO>>("/BarberWhoPingMe/2001").Single();
            WhoPingMeDTO second = Service.Get<List<WhoPingMeDTO>>("/BarberWhoPingMe/2002").Single();
            Assert.Equal("Bob", first.customerName);
            // Pings no barber has answered do not appear in the customer's list.
            Assert.Empty(Service.Get<List<PingJob>>("/ShowMyPingJobs/" + customer));
            first.rate = 500;
            // A barber answers by posting back the WhoPingMeDTO he received with a rate filled in;
            // the GCM route instead takes the ping job id and the rate in the path.
            Service.Post<string>("/AnswerThePing", first);
            Assert.Equal(500, Service.Get<List<PingJob>>("/ShowMyPingJobs/" + customer).Single().rate);
            Assert.Equal("Success", Service.Get<string>("/AnswerThePingGCM/" + second.pingJob_id + "/450"));
            // Both answered pings are now listed for the customer.
            Assert.Equal(2, Service.Get<List<PingJob>>("/ShowMyPingJobs/" + customer).Count);
            Service.Get<string>("/ApproveTheBid/" + second.pingJob_id);
            // Approving a bid sets that ping job's status to Approved.
            Assert.Equal("Approved", Service.Sql("SELECT status FROM pingjobs WHERE id = @p0", second.pingJob_id));
        }
    }
}
