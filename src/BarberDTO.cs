/*
 * Defines a barber payload for DataContract serialization, where only DataMember fields are
 * serialized; unlike Barber it has no id, register date, image path, location or login data.
 */
using System;
using System.Runtime.Serialization;

namespace HereCut_Cloud_App
{
    /// <summary>
    /// Membership is opt-in under DataContract, so a new field without DataMember is left out of
    /// serialized data.
    /// </summary>
    [DataContract]
    public class BarberDTO
    {
        [DataMember]
        public string Name;
        [DataMember]
        public string Cnic;
        [DataMember]
        public string CellNo;
        [DataMember]
        public string UserName;
        [DataMember]
        public string Password;
        [DataMember]
        public Nullable<int> StaffCount;
        [DataMember]
        public Nullable<int> BarberExperience;
        [DataMember]
        public string HomeNo;
        [DataMember]
        public string HomeTown;
        [DataMember]
        public string HomeCity;
        [DataMember]
        public string HomeProvince;
        [DataMember]
        public string HomeCountry;
        [DataMember]
        public string ShopNo;
        [DataMember]
        public string ShopTown;
        [DataMember]
        public string ShopCity;
        [DataMember]
        public string ShopProvince;
        [DataMember]
        public string ShopCountry;
    }
}
