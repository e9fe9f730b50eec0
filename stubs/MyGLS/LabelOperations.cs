// Stand-in for the GLS MyGLS API data-transfer classes (GLS's client sample, not on NuGet), written from the callers: the PrintLabels request/response data contracts the REST client sends and reads as XML.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GLS.MyGLS.ServiceData.APIDTOs.LabelOperations
{
    /// <summary>
    /// These contracts hold only the members listed in this file, and a PrintLabels reply element
    /// with no matching member is dropped when the XML is read. GLS's own MyGLS contracts define
    /// more members.
    /// </summary>
    [DataContract]
    public class PrintLabelsRequest
    {
        [DataMember] public string Username { get; set; }
        /// <summary>SHA512 hash of the password.</summary>
        [DataMember] public byte[] Password { get; set; }
        [DataMember] public List<Parcel> ParcelList { get; set; }
        [DataMember] public int PrintPosition { get; set; }
        [DataMember] public string TypeOfPrinter { get; set; }
        [DataMember] public bool ShowPrintDialog { get; set; }
    }

    [DataContract]
    public class PrintLabelsResponse
    {
        /// <summary>The labels as one PDF.</summary>
        [DataMember] public byte[] Labels { get; set; }
        [DataMember] public List<ErrorInfo> PrintLabelsErrorList { get; set; }
        [DataMember] public List<PrintLabelsInfo> PrintLabelsInfoList { get; set; }
    }

    [DataContract]
    public class ErrorInfo
    {
        [DataMember] public string ErrorDescription { get; set; }
    }

    [DataContract]
    public class PrintLabelsInfo
    {
        [DataMember] public long ParcelNumber { get; set; }
    }

    [DataContract]
    public class Parcel
    {
        [DataMember] public int ClientNumber { get; set; }
        [DataMember] public string ClientReference { get; set; }
        [DataMember] public decimal? CODAmount { get; set; }
        [DataMember] public string CODCurrency { get; set; }
        [DataMember] public string CODReference { get; set; }
        [DataMember] public string Content { get; set; }
        [DataMember] public int Count { get; set; }
        [DataMember] public Address DeliveryAddress { get; set; }
        [DataMember] public Address PickupAddress { get; set; }
        [DataMember] public DateTime PickupDate { get; set; }
        [DataMember] public List<Service> ServiceList { get; set; }
    }

    [DataContract]
    public class Address
    {
        [DataMember] public string City { get; set; }
        [DataMember] public string ContactEmail { get; set; }
        [DataMember] public string ContactName { get; set; }
        [DataMember] public string ContactPhone { get; set; }
        [DataMember] public string CountryIsoCode { get; set; }
        [DataMember] public string HouseNumber { get; set; }
        [DataMember] public string HouseNumberInfo { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Street { get; set; }
        [DataMember] public string ZipCode { get; set; }
    }

    [DataContract]
    public class Service
    {
        [DataMember] public string Code { get; set; }
        /// <summary>Parcel-shop delivery: the parcel shop id.</summary>
        [DataMember] public ServiceParameterStringInteger PSDParameter { get; set; }
    }

    [DataContract]
    public class ServiceParameterStringInteger
    {
        [DataMember] public string StringValue { get; set; }
    }
}

// Named only in `using` lines.
namespace GLS.MyGLS.APIServiceData { }
