/*
 * Declares the WCF contract for an HTTP service that exchanges JSON about barbers, customers,
 * barber services, jobs, appointments, pictures and pings. WebGet operations take their arguments
 * from URI path segments, so those parameters are strings even when they carry ids or ratings, and
 * any parsing falls to the implementing class. WebInvoke operations read one JSON body into a
 * single parameter. Some actions appear in both styles: customer registration and appointment
 * booking each have a path-segment operation and a DTO-body operation.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Data.Entity.Infrastructure;
using System.ServiceModel.Description;
using System.Runtime.Serialization.Json;
using System.Data.Entity;


namespace HereCut_Cloud_App
{
    /// <summary>
    /// WCF exposes only members marked OperationContract as endpoints, and every member of this
    /// interface carries that attribute.
    /// </summary>
    [ServiceContract]
    public interface IUserManagement_Service
    {
        /// <summary>
        /// GET with no template variables, answered with the Barber entities as a JSON array.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/barberinfo", ResponseFormat = WebMessageFormat.Json)]
        List<Barber> GetBarberInfo();

        /// <summary>
        /// WCF binds template variables to parameters by name, so renaming one side without the
        /// other stops the service from starting.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/authenticatebarber/{username_str1}/{password_str1}", ResponseFormat = WebMessageFormat.Json)]
        Barber AuthenticateBarber(string username_str1, string password_str1);

        /// <summary>
        /// WebInvoke with no Method set answers POST, and the request body is read as one JSON
        /// BarberDTO.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "/Registerbarber", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        BarberDTO RegisterBarber(BarberDTO barber_dto);

        [OperationContract]
        [WebGet(UriTemplate = "/AuthenticateCustomer/{username_str1}/{password_str1}", ResponseFormat = WebMessageFormat.Json)]
        Customer AuthenticateCustomer(string username_str1, string password_str1);

        /// <summary>
        /// A request matches only when all ten segments are present, and a value containing '/'
        /// would be split into extra segments, so the template would not match.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/RegisterCustomer/{Name}/{Cnic}/{Cellno}/{Homeno}/{Town}/{City}/{Province}/{Country}/{Username}/{Password}", ResponseFormat = WebMessageFormat.Json)]
        Customer RegisterCustomer(string Name, string Cnic, string Cellno,
            string Homeno, string Town, string City, string Province, string Country, string Username, string Password);

        /// <summary>
        /// Takes the same customer data as RegisterCustomer in one CustomerDTO body instead of ten
        /// path values, and returns the same Customer type.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "/RegisterCustomerforWeb", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        Customer RegisterCustomerforWeb(CustomerDTO customer_dto);

        /// <summary>
        /// barber_id arrives as text because path variables bind to strings.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/RequestedJobs/{barber_id}", ResponseFormat = WebMessageFormat.Json)]
        List<Job> RequestedJobs(string barber_id);

        /// <summary>
        /// With the default bare body style the JSON body is the array itself, such as [3, 7], not
        /// an object wrapping it.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "/RequestedServices", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        List<BarberService> RequestedServices(int[] array_of_service_id);

        /// <summary>
        /// Reads the same kind of id array as RequestedServices but returns CustomerDTO objects,
        /// not entities.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "/RequestedCustomer", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        List<CustomerDTO> RequestedCustomer(int[] array_of_customer_id);

        /// <summary>
        /// Takes a JobDTO in the body and returns a JobDTO.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "/UpdateStatus", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        JobDTO UpdateStatus(JobDTO job_dto);

        [OperationContract]
        [WebGet(UriTemplate = "/AllBarberServiceInfo", ResponseFormat = WebMessageFormat.Json)]
        List<BarberServiceDTO> AllBarberServiceInfo();

        /// <summary>
        /// Both the barber id and the rating are path strings, and the void result gives the caller
        /// an empty response body.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/RateBarber/{barber_id}/{barber_rating}", ResponseFormat = WebMessageFormat.Json)]
        void RateBarber(string barber_id, string barber_rating);

        /// <summary>
        /// Unlike most lookups here, the result is a bare JSON number.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/GetTotalRaters/{barber_id}", ResponseFormat=WebMessageFormat.Json)]
        int GetTotalRaters(string barber_id);

        /// <summary>
        /// Body form of appointment booking; the string result carries whatever message the
        /// implementation returns.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "/TakeAppointmentWithBarber", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        string TakeAppointmentWithBarber(AppointmentDTO appointment_dto);


        /// <summary>
        /// Path form of TakeAppointmentWithBarber. The date, coordinates and address travel as path
        /// segments, so they must not contain '/'.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/TakeAppointmentWithBarberURL/{service_id}/{customer_id}/{type_of_appointment}/{date_time}/{curr_loc_longitude}/{curr_loc_lattitude}/{job_address}/{barber_id}", ResponseFormat = WebMessageFormat.Json)]
        string TakeAppointmentWithBarberURL(string service_id, string customer_id, string type_of_appointment,
            string date_time, string curr_loc_longitude, string curr_loc_lattitude, string job_address, string barber_id);

        /// <summary>
        /// Add and edit share BarberServiceDTO for input and output.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "/AddServicesByBarber", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        BarberServiceDTO AddServicesByBarber(BarberServiceDTO barberservice_dto);

        [OperationContract]
        [WebInvoke(UriTemplate = "/EditServicesByBarber", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        BarberServiceDTO EditServicesByBarber(BarberServiceDTO barberservice_dto);

        /// <summary>
        /// Removal uses GET with the id in the path, unlike add and edit, which POST a body.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/DeleteServicesByBarber/{barberservice_id}", ResponseFormat = WebMessageFormat.Json)]
        string DeleteServicesByBarber(string barberservice_id);

        /// <summary>
        /// Profile edits for barbers and customers each take and return their own DTO type.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "/EditBarberProfile", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        BarberDTO EditBarberProfile(BarberDTO barber_dto);

        [OperationContract]
        [WebInvoke(UriTemplate = "/EditCustomerProfile", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CustomerDTO EditCustomerProfile(CustomerDTO customer_dto);

        /// <summary>
        /// Despite its name, the parameter is a CustomerJobDTO.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "/EditJobOrderofCustomer", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CustomerJobDTO EditJobOrderofCustomer (CustomerJobDTO customer_dto);

        /// <summary>
        /// GET removal keyed by the id in the path, returning a string.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/DeleteJobOrderofCustomer/{customerorder_id}", ResponseFormat = WebMessageFormat.Json)]
        string DeleteJobOrderofCustomer(string customerorder_id);

        /// <summary>
        /// Returns every BarberService tied to the barber id in the path.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/ShowMyServicesbyBarber/{barber_id}", ResponseFormat = WebMessageFormat.Json)]
        List<BarberService> ShowMyServicesbyBarber(string barber_id);

        [OperationContract]
        [WebGet(UriTemplate = "/ShowMyServicesbyServiceID/{service_id}", ResponseFormat = WebMessageFormat.Json)]
        BarberService ShowMyServicesbyServiceID(string service_id);

        /// <summary>
        /// Single-record lookups return entity types, not DTOs.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/ShowCustomerInfobyCustomerID/{customer_id}", ResponseFormat = WebMessageFormat.Json)]
        Customer ShowCustomerInfobyCustomerID(string customer_id);

        [OperationContract]
        [WebGet(UriTemplate = "/ShowBarberInfobyBarberID/{barber_id}", ResponseFormat = WebMessageFormat.Json)]
        Barber ShowBarberInfobyBarberID(string barber_id);

        /// <summary>
        /// Returns Job entities for the customer id in the path.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/ShowMyOrdersbyCustomerID/{customer_id}", ResponseFormat = WebMessageFormat.Json)]
        List<Job> ShowMyOrdersbyCustomerID(string customer_id);

        /// <summary>
        /// POST with a PictureDTO body and no response content.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "/StorePic", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        void StorePic(PictureDTO StorePic_dto);

        /// <summary>
        /// Takes and returns a PingDTO.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "/PingAllBarbers", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        PingDTO PingAllBarbers(PingDTO ping_dto);

        /// <summary>
        /// Lists WhoPingMeDTO entries for one barber, and AnswerThePing accepts that same type as
        /// its body.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/BarberWhoPingMe/{barber_id}", ResponseFormat = WebMessageFormat.Json)]
        List<WhoPingMeDTO> BarberWhoPingMe(string barber_id);

        /// <summary>
        /// POST with a WhoPingMeDTO body and no response content.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "/AnswerThePing", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        void AnswerThePing(WhoPingMeDTO pingJob_dto);

        /// <summary>
        /// Returns PingJob entities for a customer id.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/ShowMyPingJobs/{customer_id}", ResponseFormat = WebMessageFormat.Json)]
        List<PingJob> ShowMyPingJobs(string customer_id);

        /// <summary>
        /// GET with a single path id and no response content.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/ApproveTheBid/{pingJob_id}", ResponseFormat = WebMessageFormat.Json)]
        void ApproveTheBid(string pingJob_id);

        /// <summary>
        /// GET form that answers a ping job by id and rate, both as path strings, and returns a
        /// string.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/AnswerThePingGCM/{pingJob_id}/{rate}", ResponseFormat = WebMessageFormat.Json)]
        string AnswerThePingGCM(string pingJob_id, string rate);

        /// <summary>
        /// GET form that sets a job's status from path strings and returns a string.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/AnswerTheApptReqGCM/{Job_id}/{status}", ResponseFormat = WebMessageFormat.Json)]
        string AnswerTheApptReqGCM(string Job_id, string status);

        /// <summary>
        /// Parameterless GET that returns a JSON string.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/Hello",ResponseFormat = WebMessageFormat.Json)]
        string Hello();
    }
}
