/*
 * Implements a WCF service for barbers and customers: sign-up and login, profile edits, barber
 * service listings, appointment jobs, star ratings, pictures, and a ping-and-bid flow. Each
 * operation opens its own entity context (several generated context classes are used), reads or
 * changes rows, calls SaveChanges and returns, so no state is shared between calls. Passwords go
 * through HashPassword when written and VerifyPassword when checked. In the ping flow,
 * PingAllBarbers creates Pending ping rows, BarberWhoPingMe lists them for a barber, AnswerThePing
 * or AnswerThePingGCM sets a rate, ShowMyPingJobs returns the rated ones to the customer, and
 * ApproveTheBid marks one Approved. Appointment jobs start as Waiting in TakeAppointmentWithBarber
 * and change through UpdateStatus or AnswerTheApptReqGCM.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;

namespace HereCut_Cloud_App
{
    /// <summary>
    /// Holds no fields, so every call is independent; each method builds a fresh context and lets
    /// it go when it returns.
    /// </summary>
    public class UserManagement_Service : IUserManagement_Service
    {
            /// <summary>
            /// Loads every barber row into memory and blanks username and password on each entity
            /// before returning it. The context is never saved after the blanking, so the stored
            /// credentials stay as they are and only the returned objects lose them.
            /// </summary>
            public List<Barber> GetBarberInfo()
            {
                HereCut_DatabaseEntities objHereCut_DBEntities = new HereCut_DatabaseEntities();
                List<Barber> barber_list = objHereCut_DBEntities.Barbers.ToList();
                List<Barber> barber_list_to_send = new List<Barber>();
                foreach (Barber b in barber_list)
                {
                    b.username = null;
                    b.password = null;
                    barber_list_to_send.Add(b);
                }
                return barber_list_to_send;

            }

            /// <summary>
            /// Scans all barbers in memory and returns the first whose username matches exactly
            /// (ordinal, case-sensitive) and whose stored salted hash accepts the given password;
            /// returns null if none does. The username check runs first, so VerifyPassword is only
            /// computed for rows with a matching name.
            /// </summary>
            public Barber AuthenticateBarber(string username_str1, string password_str1)
            {
                HereCut_DatabaseEntities objHereCut_DBEntities = new HereCut_DatabaseEntities();
                List<Barber> barber_list = objHereCut_DBEntities.Barbers.ToList();
                foreach(Barber b in barber_list)
                {
                    if(b.username.Equals(username_str1) && VerifyPassword(password_str1, b.password))
                    {
                        // Only the returned object loses its hash; the context is not saved, so
                        // the database row is untouched.
                        b.password = null;
                        return b;
                    }
                }
                return null;
            }

            /// <summary>
            /// Writes three rows through three different contexts, each saved on its own: the
            /// barber, a Rating with all five counters at zero, and an empty Picture. If a later
            /// save throws, the earlier rows remain. The input DTO is returned as received, so the
            /// caller gets no generated ids back.
            /// </summary>
            public BarberDTO RegisterBarber(BarberDTO barber_dto)
            {
                HereCut_DatabaseEntities objHereCut_DBEntities = new HereCut_DatabaseEntities();
                Barber barber = new Barber();

                barber.name = barber_dto.Name;
                barber.cnic = barber_dto.Cnic;
                barber.cellno = barber_dto.CellNo;
                // The registration time is the server's local clock, not UTC.
                barber.register_date = DateTime.Now;
                barber.username = barber_dto.UserName;
                // A new random salt is drawn here, so registering the same password twice stores
                // two different strings.
                barber.password = HashPassword(barber_dto.Password);
                barber.staffcount = barber_dto.StaffCount;
                barber.barber_experience = barber_dto.BarberExperience;
                // Both location fields are written as fixed literals, not taken from the DTO.
                barber.curr_loc_longitude = "23x";
                barber.cur_loc_latitude = "32y";
                barber.homeno = barber_dto.HomeNo;
                barber.home_town = barber_dto.HomeTown;
                barber.home_city = barber_dto.HomeCity;
                barber.home_province = barber_dto.HomeProvince;
                barber.home_country = barber_dto.HomeCountry;
                barber.shopno = barber_dto.ShopNo;
                barber.shop_town = barber_dto.ShopTown;
                barber.shop_city = barber_dto.ShopCity;
                barber.shop_province = barber_dto.ShopProvince;
                barber.shop_country = barber_dto.ShopCountry;

                objHereCut_DBEntities.Barbers.Add(barber);
                objHereCut_DBEntities.SaveChanges();

                HereCut_DatabaseEntities4 objHereCut_DBEntities4 = new HereCut_DatabaseEntities4();
                Rating rating = new Rating();
                // All counters start at zero; RateBarber later increments one of them per vote.
                rating.c1 = 0;
                rating.c2 = 0;
                rating.c3 = 0;
                rating.c4 = 0;
                rating.c5 = 0;
                objHereCut_DBEntities4.Ratings.Add(rating);
                objHereCut_DBEntities4.SaveChanges();

                HereCut_DatabaseEntities5 objHereCut_DBEntities5 = new HereCut_DatabaseEntities5();
                // The picture row is created without an image; StorePic fills it in later by id.
                Picture pict = new Picture();
                objHereCut_DBEntities5.Pictures.Add(pict);
                objHereCut_DBEntities5.SaveChanges();


                return barber_dto;
            }


            /// <summary>
            /// Works like AuthenticateBarber on the Customers set: full in-memory scan, exact
            /// username match, salted hash check, first match returned with its password blanked on
            /// the object only, or null.
            /// </summary>
            public Customer AuthenticateCustomer(string username_str1, string password_str1)
            {
                HereCut_DatabaseEntities objHereCut_DBEntities = new HereCut_DatabaseEntities();
                List<Customer> customer_list = objHereCut_DBEntities.Customers.ToList();
                foreach (Customer c in customer_list)
                {
                    if (c.username.Equals(username_str1) && VerifyPassword(password_str1, c.password))
                    {
                        c.password = null;
                        return c;
                    }
                }
                return null;
            }
            //Currently same with Registeration for Phone
            public Customer RegisterCustomerforWeb(CustomerDTO customer_dto)
            {
                // Copies the DTO into a new customer, hashes the password, sets both register_date
                // and last_login to now with a login count of 1, and saves through the fourth
                // context class. The password is blanked only after SaveChanges, so the stored row
                // keeps the hash while the returned entity does not.
                HereCut_DatabaseEntities4 objHereCut_DBEntities4 = new HereCut_DatabaseEntities4();
                Customer customer = new Customer();

                customer.name = customer_dto.Name;
                customer.cnic = customer_dto.Cnic;
                customer.cellno = customer_dto.Cellno;
                customer.homeno = customer_dto.Homeno;
                customer.town = customer_dto.Town;
                customer.city = customer_dto.City;
                customer.province = customer_dto.Province;
                customer.country = customer_dto.Country;
                customer.username = customer_dto.Username;
                customer.password = HashPassword(customer_dto.Password);
                customer.register_date = DateTime.Now;
                customer.last_login = DateTime.Now;
                customer.total_no_of_logins = 1;
                // Location fields are written as fixed literals, not taken from the input.
                customer.curr_loc_latitude = "23x";
                customer.curr_loc_longitude = "32y";

                objHereCut_DBEntities4.Customers.Add(customer);
                objHereCut_DBEntities4.SaveChanges();
                customer.password = null;

                return customer;
            }
            
            //for phone
            public Customer RegisterCustomer(string Name, string Cnic, string Cellno, string Homeno,
                string Town, string City, string Province, string Country, string Username, string Password)
            {
                // Does the same as RegisterCustomerforWeb but takes each field as a separate
                // string and saves through the first context class instead of the fourth.
                HereCut_DatabaseEntities objHereCut_DBEntities = new HereCut_DatabaseEntities();
                Customer customer = new Customer();

                customer.name = Name;
                customer.cnic = Cnic;
                customer.cellno = Cellno;
                customer.homeno = Homeno;
                customer.town = Town;
                customer.city = City;
                customer.province = Province;
                customer.country = Country;
                customer.username = Username;
                customer.password = HashPassword(Password);
                customer.register_date = DateTime.Now;
                customer.last_login = DateTime.Now;
                customer.total_no_of_logins = 1;
                customer.curr_loc_latitude = "23x";
                customer.curr_loc_longitude = "32y";

                objHereCut_DBEntities.Customers.Add(customer);
                objHereCut_DBEntities.SaveChanges();
                customer.password = null;

                return customer;
            }


            //returns the list of jobs requested from the barber
            public List<Job> RequestedJobs(string barber_id)
            {
                // Convert.ToInt32 turns a null string into 0 and throws FormatException on
                // non-numeric text. All jobs are loaded and filtered in memory; when none belong
                // to the barber the method returns null rather than an empty list, so callers must
                // check for null.
                int barber_id_int = Convert.ToInt32(barber_id);
                HereCut_DatabaseEntities3 objHereCut_DBEntities = new HereCut_DatabaseEntities3();
                List<Job> jobs = objHereCut_DBEntities.Jobs.ToList();
                List<Job> joblist = new List<Job>();
                // Set only when at least one job matches; it is what decides between returning the
                // list and returning null.
                bool flag = false;
                foreach(Job job in jobs)
                {
                    if (job.barber_id.Equals(barber_id_int))
                    {
                        joblist.Add(job);
                        flag = true;
                    }                    
                }
                if (flag == true)
                {
                    return joblist;
                }
                else
                {
                    return null;
                }
            }
        //returns the list of services that requested by the customers end
        public List<BarberService> RequestedServices(int[] array_of_service_id)
        {
            // Looks up each id with Find in the order given, so the result has one entry per input
            // id, duplicates included. Find returns null for an id with no row, and that null is
            // added to the list as is.
            HereCut_DatabaseEntities3 objHereCut_DBEntities = new HereCut_DatabaseEntities3();

            List<BarberService> list_of_barber_service = new List<BarberService>();
            for (int i = 0; i < array_of_service_id.Length; i++)
            {
                BarberService barberservice = objHereCut_DBEntities.BarberServices.Find(array_of_service_id[i]);
                list_of_barber_service.Add(barberservice);
            }
            return list_of_barber_service;
        }

        //returns the list of customers that requested by the barbers
        public List<CustomerDTO> RequestedCustomer(int[] array_of_customer_id)
        {
            // Builds a CustomerDTO per id in input order with the credential fields left null.
            // Each id must exist: Find returns null for an unknown id and reading its fields then
            // throws.
            HereCut_DatabaseEntities3 objHereCut_DBEntities = new HereCut_DatabaseEntities3();
            List<CustomerDTO> list_of_customers = new List<CustomerDTO>();

            for (int i = 0; i < array_of_customer_id.Length; i++)
            {
                Customer customer = objHereCut_DBEntities.Customers.Find(array_of_customer_id[i]);
                CustomerDTO customer_to_send = new CustomerDTO();
                customer_to_send.Name = customer.name;
                customer_to_send.Cnic = customer.cnic;
                customer_to_send.Cellno = customer.cellno;
                customer_to_send.Homeno = customer.homeno;
                customer_to_send.Town = customer.town;
                customer_to_send.City = customer.city;
                customer_to_send.Province = customer.province;
                customer_to_send.Country = customer.country;
                customer_to_send.Username = null;
                customer_to_send.Username = null;
                list_of_customers.Add(customer_to_send);
            }
            return list_of_customers;
        }

        /// <summary>
        /// Finds the job by the DTO's id and overwrites only its status; the other job fields are
        /// left as stored. The DTO is returned unchanged, and an unknown id makes job null so the
        /// assignment throws.
        /// </summary>
        public JobDTO UpdateStatus(JobDTO job_dto)
        {
            HereCut_DatabaseEntities3 objHereCut_DBEntities = new HereCut_DatabaseEntities3();

            Job job = objHereCut_DBEntities.Jobs.Find(job_dto.id);
            job.status = job_dto.status;

            objHereCut_DBEntities.SaveChanges();

            return job_dto;
        }

            /// <summary>
            /// Projects every BarberService row to a DTO, renaming the entity's id to service_id;
            /// that is the id EditServicesByBarber later looks up.
            /// </summary>
            public List<BarberServiceDTO> AllBarberServiceInfo()
            {
                HereCut_DatabaseEntities3 objHereCut_DBEntities = new HereCut_DatabaseEntities3();
                List<BarberService> service_list = objHereCut_DBEntities.BarberServices.ToList();
                List<BarberServiceDTO> barber_services_list = new List<BarberServiceDTO>();
                 foreach (BarberService b in service_list)
                {
                    BarberServiceDTO barber_services_to_send = new BarberServiceDTO();                   
                    barber_services_to_send.service_id = b.id;
                    barber_services_to_send.barber_id = b.barber_id;
                    barber_services_to_send.service_name = b.service_name;
                    barber_services_to_send.service_rate = b.service_rate;
                    barber_services_to_send.service_type = b.service_type;
                    barber_services_list.Add(barber_services_to_send);
                }
                return barber_services_list;

            }

            /// <summary>
            /// Takes barber id and a 1 to 5 star value as strings, bumps the matching counter in
            /// the Rating row that has the barber's id as key, and stores the integer weighted mean
            /// in the barber's total_no_of_services field. A star value outside 1 to 5 changes no
            /// counter, yet the mean is still recomputed and saved.
            /// </summary>
            public void RateBarber(string barber_id,string barber_rating)
            {
                int barber_id_int = Convert.ToInt32(barber_id);
                int barber_rating_int = Convert.ToInt32(barber_rating);
                HereCut_DatabaseEntities4 objHereCut_DBEntities = new HereCut_DatabaseEntities4();

                Rating rating = objHereCut_DBEntities.Ratings.Find(barber_id_int);
                if (barber_rating_int == 1)
                {
                    rating.c1 += 1;
                }
                else if (barber_rating_int == 2)
                {
                    rating.c2 += 1;
                }
                else if (barber_rating_int == 3)
                {
                    rating.c3 += 1;
                }
                else if (barber_rating_int == 4)
                {
                    rating.c4 += 1;
                }
                else if (barber_rating_int == 5)
                {
                    rating.c5 += 1;
                }

                // Integer division drops the fraction. Example: c1=1, c5=2 gives (1 + 10) / 3 = 11
                // / 3 = 3, not 3.67. When all five counters are zero the divisor is zero and the
                // division throws.
                int average_rating = (rating.c1 + rating.c2 * 2 + rating.c3 * 3 + rating.c4 * 4 + rating.c5 * 5) / (rating.c1 + rating.c2 + rating.c3 + rating.c4 + rating.c5);
                // The rating counters are saved before the barber is looked up, so the vote is
                // kept even if the barber lookup then fails.
                objHereCut_DBEntities.SaveChanges();
                Barber barber = objHereCut_DBEntities.Barbers.Find(barber_id_int);
                barber.total_no_of_services = average_rating;
                objHereCut_DBEntities.SaveChanges();
            }

            /// <summary>
            /// Returns the number of votes as the sum of the five counters of the Rating row keyed
            /// by the barber id; a missing row makes rating null and the sum throws.
            /// </summary>
            public int GetTotalRaters(string barber_id)
            {
                HereCut_DatabaseEntities4 objHereCut_DBEntities = new HereCut_DatabaseEntities4();
                Rating rating = objHereCut_DBEntities.Ratings.Find(Convert.ToInt32(barber_id));
                int total_raters = rating.c1 + rating.c2 + rating.c3 + rating.c4 + rating.c5;    
                return total_raters;
            }

            /// <summary>
            /// Creates one job from the DTO with status "Waiting" and returns that same literal,
            /// not the new job's id. Convert.ToDateTime parses date_time with the server's current
            /// culture, so the text format has to match it.
            /// </summary>
            public string TakeAppointmentWithBarber(AppointmentDTO appointment_dto)
            {
                    HereCut_DatabaseEntities4 objHereCut_DBEntities = new HereCut_DatabaseEntities4();
                    Job job = new Job();
                    job.service_id = appointment_dto.service_id;
                    job.customer_id = appointment_dto.customer_id;
                    job.status = "Waiting";
                    job.type_of_appointment = appointment_dto.type_of_appointment;
                    job.date_time = Convert.ToDateTime(appointment_dto.date_time);
                    job.curr_loc_lattitude = appointment_dto.curr_loc_lattitude;
                    job.curr_loc_longitude = appointment_dto.curr_loc_longitude;
                    job.job_address = appointment_dto.job_address;
                    job.barber_id = appointment_dto.barber_id;

                    objHereCut_DBEntities.Jobs.Add(job);
                    objHereCut_DBEntities.SaveChanges();


                    return "Waiting";
            }

            /// <summary>
            /// Does the same as TakeAppointmentWithBarber for callers that pass every field as a
            /// string; the three id strings go through Convert.ToInt32, so null becomes 0 and
            /// non-numeric text throws.
            /// </summary>
            public string TakeAppointmentWithBarberURL(string service_id,string customer_id,string type_of_appointment,string date_time,
                string curr_loc_longitude, string curr_loc_lattitude,string job_address,string barber_id)
            {
                    HereCut_DatabaseEntities4 objHereCut_DBEntities = new HereCut_DatabaseEntities4();
                    Job job = new Job();
                    job.service_id =Convert.ToInt32(service_id);
                    job.customer_id = Convert.ToInt32(customer_id);
                    job.status = "Waiting";
                    job.type_of_appointment = type_of_appointment;
                    job.date_time = Convert.ToDateTime(date_time);
                    job.curr_loc_lattitude = curr_loc_lattitude;
                    job.curr_loc_longitude = curr_loc_longitude;
                    job.job_address = job_address;
                    job.barber_id = Convert.ToInt32(barber_id);

                    objHereCut_DBEntities.Jobs.Add(job);
                    objHereCut_DBEntities.SaveChanges();


                    return "Waiting";
            }


            /// <summary>
            /// Inserts a new service row for the given barber and returns the input DTO, so its
            /// service_id is not filled with the id the database gives the new row.
            /// </summary>
            public BarberServiceDTO AddServicesByBarber(BarberServiceDTO barberservice_dto)
            {
                    HereCut_DatabaseEntities4 objHereCut_DBEntities = new HereCut_DatabaseEntities4();
                    BarberService barberservice = new BarberService();
                    barberservice.barber_id = barberservice_dto.barber_id;
                    barberservice.service_name = barberservice_dto.service_name;
                    barberservice.service_rate = barberservice_dto.service_rate;
					barberservice.service_type= barberservice_dto.service_type;
                
                    objHereCut_DBEntities.BarberServices.Add(barberservice);
                    objHereCut_DBEntities.SaveChanges();
                    return barberservice_dto;
            }
            /// <summary>
            /// Looks the service up by service_id and overwrites name, rate and type; barber_id is
            /// not changed, so a service cannot move to another barber through this call.
            /// </summary>
            public BarberServiceDTO EditServicesByBarber(BarberServiceDTO barberservice_dto)
            {        
                HereCut_DatabaseEntities4 objHereCut_DBEntities = new HereCut_DatabaseEntities4();
                    BarberService barberservice = objHereCut_DBEntities.BarberServices.Find(barberservice_dto.service_id);
                    barberservice.service_name = barberservice_dto.service_name;
                    barberservice.service_rate = barberservice_dto.service_rate;
                    barberservice.service_type = barberservice_dto.service_type;

                    objHereCut_DBEntities.SaveChanges();
                    return barberservice_dto;
            }

            /// <summary>
            /// Finds the service by id, removes it and saves, returning the literal "Removed". An
            /// unknown id makes Find return null, which is then passed to Remove.
            /// </summary>
            public string DeleteServicesByBarber(string barberservice_id)
            {
                int barberservice_id_int = Convert.ToInt32(barberservice_id);
                    HereCut_DatabaseEntities4 objHereCut_DBEntities = new HereCut_DatabaseEntities4();
                    BarberService barberservice = objHereCut_DBEntities.BarberServices.Find(barberservice_id_int);
                    objHereCut_DBEntities.BarberServices.Remove(barberservice);
                    objHereCut_DBEntities.SaveChanges();
                    return "Removed";
            }
            /// <summary>
            /// Only acts when the DTO's username and current password match a stored barber, so the
            /// DTO must carry the existing password in plain text. Every matching row is updated
            /// and saved inside the loop; the method returns null if none matched, otherwise the
            /// DTO as received.
            /// </summary>
            public BarberDTO EditBarberProfile(BarberDTO barber_dto)
            {    
                HereCut_DatabaseEntities4 objHereCut_DBEntities = new HereCut_DatabaseEntities4();
                List<Barber> barber_list = objHereCut_DBEntities.Barbers.ToList();
                Barber barber = null;

                foreach (Barber b in barber_list)
                {
                    // The password check runs against the stored hash before it is replaced below,
                    // which keeps the old password valid for this call.
                    if(b.username.Equals(barber_dto.UserName) && VerifyPassword(barber_dto.Password, b.password))
                    {
                      barber = b;
                      b.name=barber_dto.Name;
                      b.cnic=barber_dto.Cnic;  
                      b.cellno=barber_dto.CellNo;
                      b.username=barber_dto.UserName;
                      // The same password is hashed again with a fresh salt, so the stored string
                      // changes though the password itself stays the same.
                      b.password=HashPassword(barber_dto.Password);
                      b.staffcount=barber_dto.StaffCount;
                      b.barber_experience=barber_dto.BarberExperience;
                      b.curr_loc_longitude = "23x";
                      b.cur_loc_latitude="32y";
                      b.homeno=barber_dto.HomeNo;
                      b.home_town=barber_dto.HomeTown;
                    b.home_city=barber_dto.HomeCity;
                    b.home_province=barber_dto.HomeProvince;
                    b.home_country=barber_dto.HomeCountry;
                    b.shopno=barber_dto.ShopNo;
                    b.shop_town=barber_dto.ShopTown;
                    b.shop_city=barber_dto.ShopCity;
                    b.shop_province=barber_dto.ShopProvince;
                    b.shop_country=barber_dto.ShopCountry;
                    objHereCut_DBEntities.SaveChanges();                
                    }
                }
                if (barber == null)
                {
                    return null;
                }
                    return barber_dto;
            }

            /// <summary>
            /// Finds the customer by username and current password, then updates one row. If
            /// several rows match, the loop keeps the last one seen; if none match it returns null
            /// without saving.
            /// </summary>
            public CustomerDTO EditCustomerProfile(CustomerDTO customer_dto)
            {
                HereCut_DatabaseEntities4 objHereCut_DBEntities = new HereCut_DatabaseEntities4();
                List<Customer> customer_list = objHereCut_DBEntities.Customers.ToList();
                Customer customer_to_edit = null;
                foreach (Customer c in customer_list)
                {
                    if (c.username.Equals(customer_dto.Username) && VerifyPassword(customer_dto.Password, c.password))
                    {
                        customer_to_edit = c;
                    }
                }
                if (customer_to_edit == null)
                {
                    return null;
                }
                customer_to_edit.name = customer_dto.Name;
                customer_to_edit.cnic = customer_dto.Cnic;
                customer_to_edit.cellno = customer_dto.Cellno;
                customer_to_edit.homeno = customer_dto.Homeno;
                customer_to_edit.town = customer_dto.Town;
                customer_to_edit.city = customer_dto.City;
                customer_to_edit.province = customer_dto.Province;
                customer_to_edit.country = customer_dto.Country;
                customer_to_edit.username = customer_dto.Username;
                // Rehashes the same password given for verification, so this call never changes
                // the password, only its salt and hash string.
                customer_to_edit.password = HashPassword(customer_dto.Password);
                customer_to_edit.curr_loc_latitude = "23x";
                customer_to_edit.curr_loc_longitude = "32y";
                objHereCut_DBEntities.SaveChanges();
                return customer_dto;
            }

            /// <summary>
            /// Updates type, date and address of an existing job by job_id; status, barber,
            /// customer and service stay as they were. Returns the DTO unchanged.
            /// </summary>
            public CustomerJobDTO EditJobOrderofCustomer(CustomerJobDTO customer_dto)
            {
                HereCut_DatabaseEntities4 objHereCut_DBEntities = new HereCut_DatabaseEntities4();
                Job job = objHereCut_DBEntities.Jobs.Find(customer_dto.job_id);
                
                job.type_of_appointment = customer_dto.type_of_appointment;
                job.date_time = customer_dto.date_time;
                job.job_address = customer_dto.job_address;
                
                objHereCut_DBEntities.SaveChanges();
                return customer_dto;
            }

            /// <summary>
            /// Deletes the job whose id is given as a string and returns the literal "Deleted";
            /// Convert.ToInt32 maps a null string to 0.
            /// </summary>
            public string DeleteJobOrderofCustomer(string customerorder_id)
            {
                int customerorder_id_int = Convert.ToInt32(customerorder_id);
                HereCut_DatabaseEntities4 objHereCut_DBEntities = new HereCut_DatabaseEntities4();
                
                Job job_to_delete = objHereCut_DBEntities.Jobs.Find(customerorder_id_int);
                objHereCut_DBEntities.Jobs.Remove(job_to_delete);
                objHereCut_DBEntities.SaveChanges();
                return "Deleted";
            }

            /// <summary>
            /// Loads all services and keeps those whose barber_id equals the parsed id; returns an
            /// empty list, not null, when the barber has none.
            /// </summary>
            public List<BarberService> ShowMyServicesbyBarber(string barber_id)
            {
                int barber_id_int = Convert.ToInt32(barber_id);
                HereCut_DatabaseEntities4 objHereCut_DBEntities = new HereCut_DatabaseEntities4();
                List<BarberService> service_list = objHereCut_DBEntities.BarberServices.ToList();
                List<BarberService> barber_service_list = new List<BarberService>();
                foreach(BarberService b in service_list)
                {
                    if (b.barber_id.Equals(barber_id_int))
                    {
                        barber_service_list.Add(b);
                    }
                }
                return barber_service_list;
            }

            /// <summary>
            /// Returns the service with the given id or null if Find finds none; credentials are
            /// not involved, so nothing is blanked.
            /// </summary>
            public BarberService ShowMyServicesbyServiceID(string service_id)
            {
                    int service_id_int = Convert.ToInt32(service_id);
                    HereCut_DatabaseEntities4 objHereCut_DBEntities = new HereCut_DatabaseEntities4();
                    BarberService barber_service = objHereCut_DBEntities.BarberServices.Find(service_id_int);
                                                            
                    return barber_service;
            }

            /// <summary>
            /// Returns the barber by id with username and password cleared on the returned object
            /// only, since the context is not saved; returns null for an unknown id.
            /// </summary>
            public Barber ShowBarberInfobyBarberID(string barber_id)
            {
                    int barber_id_int = Convert.ToInt32(barber_id);
                    HereCut_DatabaseEntities4 objHereCut_DBEntities = new HereCut_DatabaseEntities4();
                    Barber barber = objHereCut_DBEntities.Barbers.Find(barber_id_int);
                    if (barber != null)
                    {
                        barber.username = null;
                        barber.password = null;
                    }
                    return barber;
            }
            /// <summary>
            /// Same as ShowBarberInfobyBarberID for customers: credentials are cleared on the
            /// returned entity only, null if not found.
            /// </summary>
            public Customer ShowCustomerInfobyCustomerID(string customer_id)
            {
                int customer_id_int = Convert.ToInt32(customer_id);
                HereCut_DatabaseEntities4 objHereCut_DBEntities = new HereCut_DatabaseEntities4();
                Customer customer = objHereCut_DBEntities.Customers.Find(customer_id_int);
                if (customer != null)
                {
                    customer.username = null;
                    customer.password = null;
                }
                return customer;
            }

            /// <summary>
            /// Filters all jobs in memory by customer_id; unlike RequestedJobs, no match gives an
            /// empty list rather than null.
            /// </summary>
            public List<Job> ShowMyOrdersbyCustomerID(string customer_id)
            {
                int customer_id_int = Convert.ToInt32(customer_id);
                HereCut_DatabaseEntities4 objHereCut_DBEntities = new HereCut_DatabaseEntities4();
                List<Job> jobs = objHereCut_DBEntities.Jobs.ToList();
                List<Job> joblist = new List<Job>();
                foreach (Job job in jobs)
                {
                    if (job.customer_id.Equals(customer_id_int))
                    {
                        joblist.Add(job);
                    }
                }
                    return joblist;
            }

            /// <summary>
            /// Finds the picture by the DTO id and replaces its image. RegisterBarber creates these
            /// rows empty, so this call is what fills them; an unknown id makes picture null and
            /// the assignment throws.
            /// </summary>
            public void StorePic(PictureDTO StorePic_dto)
            {
                HereCut_DatabaseEntities5 objHereCut_DBEntities = new HereCut_DatabaseEntities5();
                Picture picture = objHereCut_DBEntities.Pictures.Find(StorePic_dto.id);
                picture.image = StorePic_dto.img; 
                objHereCut_DBEntities.SaveChanges();
            }
            //push start


            public PingDTO PingAllBarbers(PingDTO ping_dto)
            {
                // Creates one Pending PingJob per barber id in the list, all sharing the customer,
                // service, appointment type, address, date and time from the DTO, with rate left
                // null until a barber answers. SaveChanges runs per row, so rows added before a
                // failure remain; duplicate ids create duplicate rows and an empty list creates
                // none.
                HereCut_DatabaseEntities8 objHereCut_DBEntities = new HereCut_DatabaseEntities8();
                List<int> barberlist = ping_dto.barber_id_list;
                
                    foreach (int b in barberlist)
                    {
                        PingJob newjob = new PingJob();
                        newjob.customer_id = ping_dto.customer_id;
                        newjob.status = "Pending";
                        newjob.typeofservice = ping_dto.typeOfService;
                        newjob.typeofappointment = ping_dto.typeOfAppointment;
                        newjob.customerAddress = ping_dto.customerAddress;
                        newjob.time = ping_dto.time;
                        newjob.date = ping_dto.date;
                        // Location fields are fixed literals, not read from the DTO.
                        newjob.location_latitude = "y32";
                        newjob.location_longitude = "x32";
                        newjob.rate = null;
                        newjob.barber_id = b;

                        objHereCut_DBEntities.PingJobs.Add(newjob);
                        objHereCut_DBEntities.SaveChanges();
                    }
                    return ping_dto;
            }               

            /// <summary>
            /// Lists every ping addressed to the barber, joining the customer's name by a Find
            /// through the same context. Each ping's customer must exist, since reading
            /// customer.name on a null lookup throws.
            /// </summary>
            public List<WhoPingMeDTO> BarberWhoPingMe(string barber_id)
            {
                HereCut_DatabaseEntities8 objHereCut_DBEntities = new HereCut_DatabaseEntities8();
                int barber_id_int = Convert.ToInt32(barber_id);
                List<PingJob> pings = objHereCut_DBEntities.PingJobs.ToList();
                List<WhoPingMeDTO> pingers = new List<WhoPingMeDTO>();
                foreach (PingJob ping in pings)
                {
                    if (ping.barber_id.Equals(barber_id_int))
                    {
                        Customer customer = objHereCut_DBEntities.Customers.Find(ping.customer_id);
                        WhoPingMeDTO pinger = new WhoPingMeDTO();
                        pinger.customerName = customer.name;
                        pinger.customer_id = ping.customer_id;
                        pinger.barber_id = ping.barber_id;
                        pinger.typeOfService = ping.typeofservice;
                        pinger.time = ping.time;
                        pinger.date = ping.date;
                        pinger.loc_longitude = ping.location_longitude;
                        pinger.loc_latitude = ping.location_latitude;
                        // A null rate is reported as 0, so an unanswered ping and one answered
                        // with 0 look the same to the caller.
                        pinger.rate = ping.rate.GetValueOrDefault();
                        pinger.status = ping.status;
                        pinger.customerAddress = ping.customerAddress;
                        pinger.typeOfAppointment = ping.typeofappointment;
                        pinger.pingJob_id = ping.id;

                        pingers.Add(pinger);
                    }
                }
                return pingers;
            }

            /// <summary>
            /// Stores the barber's quoted rate on the ping job. The DTO field is a non-nullable
            /// int, so after this call the ping always has a rate and ShowMyPingJobs will include
            /// it.
            /// </summary>
            public void AnswerThePing(WhoPingMeDTO pingJob_dto)
            {
                HereCut_DatabaseEntities8 objHereCut_DBEntities = new HereCut_DatabaseEntities8();

                PingJob pingerJob = objHereCut_DBEntities.PingJobs.Find(pingJob_dto.pingJob_id);

                pingerJob.rate = pingJob_dto.rate;
                
                objHereCut_DBEntities.SaveChanges();
            }
                       
            /// <summary>
            /// Returns the customer's pings that have a rate set, that is the ones a barber has
            /// answered; pending ones with a null rate are skipped.
            /// </summary>
            public List<PingJob> ShowMyPingJobs(string customer_id)
            {
                int customer_id_int = Convert.ToInt32(customer_id);
                HereCut_DatabaseEntities8 objHereCut_DBEntities = new HereCut_DatabaseEntities8();
                List<PingJob> pings = objHereCut_DBEntities.PingJobs.ToList(); 
                List<PingJob> answered_pings = new List<PingJob>();
                foreach(PingJob ping in pings)
                {
                    if(ping.customer_id.Equals(customer_id_int))
                    {
                        // For a nullable int, Equals(null) is true exactly when no value is set,
                        // so the negation keeps only rated pings.
                        if (!(ping.rate.Equals(null)))
                        {
                            answered_pings.Add(ping);
                        }
                    }
                }
                return answered_pings;
            }

            /// <summary>
            /// Marks the ping job Approved by id; the other pings from the same request keep their
            /// status.
            /// </summary>
            public void ApproveTheBid(string pingJob_id)
            {
                int pingJob_id_int = Convert.ToInt32(pingJob_id);
                HereCut_DatabaseEntities8 objHereCut_DBEntities = new HereCut_DatabaseEntities8();
                PingJob pingerJob = objHereCut_DBEntities.PingJobs.Find(pingJob_id_int);
                pingerJob.status = "Approved";
                objHereCut_DBEntities.SaveChanges();
            }

            //for GCM
            public string AnswerThePingGCM(string pingJob_id,string rate)
            {
                // Does the same as AnswerThePing but takes the job id and rate as strings; a null
                // rate string becomes 0 and non-numeric text throws.
                int job_id = Convert.ToInt32(pingJob_id);
                HereCut_DatabaseEntities8 objHereCut_DBEntities = new HereCut_DatabaseEntities8();
                PingJob pingerjob = objHereCut_DBEntities.PingJobs.Find(job_id);

                pingerjob.rate = Convert.ToInt32(rate);

                objHereCut_DBEntities.SaveChanges();
                return "Success";
            }

            //for GCM
            public string AnswerTheApptReqGCM(string Job_id, string status)
            {
                // Maps y or Y to status "Accept" and n or N to "Reject". Any other value leaves
                // the job status unchanged, yet SaveChanges still runs and "Success" is still
                // returned.
                int job_id = Convert.ToInt32(Job_id);
                HereCut_DatabaseEntities8 objHereCut_DBEntities = new HereCut_DatabaseEntities8();
                Job apptjob = objHereCut_DBEntities.Jobs.Find(job_id);

                if (status == "y" || status == "Y")
                {
                    apptjob.status = "Accept";
                }
                else if (status == "n" || status == "N")
                {
                    apptjob.status = "Reject";
                }

                objHereCut_DBEntities.SaveChanges();
                return "Success";
            }


            //push end

            public string Hello()
            {
                // Returns a fixed greeting and touches no data.
                return "Hello World!";
            }    

            //passwords are stored as a salted PBKDF2 hash: "salt:hash", both in Base64
            private static string HashPassword(string password)
            {
                // The constructor draws a random 16-byte salt and derives 32 bytes with 10000
                // SHA-256 iterations. Base64 makes the salt 24 characters and the hash 44, so the
                // stored value is 24 + 1 + 44 = 69 characters.
                using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, 16, 10000, HashAlgorithmName.SHA256))
                {
                    return Convert.ToBase64String(pbkdf2.Salt) + ":" + Convert.ToBase64String(pbkdf2.GetBytes(32));
                }
            }

            /// <summary>
            /// Splits the stored value at the colon, which Base64 never contains, so part 0 is the
            /// salt and part 1 the hash. It reruns PBKDF2 with that salt and the same iteration
            /// count and algorithm as HashPassword and compares the Base64 results as strings; any
            /// change to those settings makes existing hashes stop matching.
            /// </summary>
            private static bool VerifyPassword(string password, string stored_hash)
            {
                string[] salt_and_hash = stored_hash.Split(':');
                using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, Convert.FromBase64String(salt_and_hash[0]), 10000, HashAlgorithmName.SHA256))
                {
                    return Convert.ToBase64String(pbkdf2.GetBytes(32)).Equals(salt_and_hash[1]);
                }
            }
    }
    /// <summary>
    /// Carries one ping row to a barber together with the customer's name; rate is a plain int, so
    /// a missing rate arrives as 0.
    /// </summary>
    public class WhoPingMeDTO
    {
        public int pingJob_id;
        public string customerName;
        public int customer_id;
        public int barber_id;
        public string typeOfService;
        public string time;
        public string date;
        public string loc_longitude;
        public string loc_latitude;
        public int rate;
        public string status;
        public string customerAddress;
        public string typeOfAppointment;

    }
}
