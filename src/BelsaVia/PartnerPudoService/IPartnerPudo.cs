// A PUDO (Sprinter / Pick Pack Pont) partnerszolgáltatás szerződése és az üzenetosztályok, amelyeket a
// PartnerPudoClient, a PPStemplate1.cs, a Parcel.cs és a SprinterAPI.cs használ; a hívókból írva.
using System.Runtime.Serialization;
using System.ServiceModel;

namespace BelsaVia.PartnerPudoService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "PartnerPudoService.IPartnerPudo")]
    public interface IPartnerPudo
    {
        [OperationContract]
        RegisterShipmentResponse RegisterShipment(RegisterShipmentRequest request);

        [OperationContract]
        RegisterShopShipmentResponse RegisterShopShipment(RegisterShopShipmentRequest request);

        [OperationContract]
        RegisterParcelContainerResponse RegisterParcelContainer(RegisterParcelContainerRequest request);

        [OperationContract]
        RegisterReturningPackagesResponse RegisterReturningPackages(RegisterReturningPackagesRequest request);

        [OperationContract]
        UpdatePackagePriceAtCustomerDeliveryResponse UpdatePackagePriceAtCustomerDelivery(UpdatePackagePriceAtCustomerDeliveryRequest request);
    }

    [DataContract(Name = "RegisterParcelContainerRequest", Namespace = "http://Lapker.Pudo.PudoService.Interface.PartnerPudo.Messages")]
    public class RegisterParcelContainerRequest
    {
        [DataMember] public Parcel[] ParcelContainer { get; set; }
        [DataMember] public string PartnerCode { get; set; }
        [DataMember] public Supplier Supplier { get; set; }
        [DataMember] public string Token { get; set; }
    }

    [DataContract(Name = "RegisterShipmentRequest", Namespace = "http://Lapker.Pudo.PudoService.Interface.PartnerPudo.Messages")]
    public class RegisterShipmentRequest
    {
    }

    [DataContract(Name = "RegisterShipmentResponse", Namespace = "http://Lapker.Pudo.PudoService.Interface.PartnerPudo.Messages")]
    public class RegisterShipmentResponse
    {
    }

    [DataContract(Name = "RegisterShopShipmentRequest", Namespace = "http://Lapker.Pudo.PudoService.Interface.PartnerPudo.Messages")]
    public class RegisterShopShipmentRequest
    {
    }

    [DataContract(Name = "RegisterShopShipmentResponse", Namespace = "http://Lapker.Pudo.PudoService.Interface.PartnerPudo.Messages")]
    public class RegisterShopShipmentResponse
    {
    }

    [DataContract(Name = "Package", Namespace = "http://Lapker.Pudo.PudoService.Interface.PartnerPudo.Classes")]
    public class Package
    {
    }

    [DataContract(Name = "PackageResult", Namespace = "http://Lapker.Pudo.PudoService.Interface.PartnerPudo.Classes")]
    public class PackageResult
    {
    }

    public enum Supplier
    {
        Partner,
    }

    public enum ParcelServiceType
    {
        Normal,
        HomeDeliver,
    }

    public enum ParcelDeliveryType
    {
        OnlyDelivery,
        DeliveryAndReturns,
    }

    public enum ParcelCreationStatus
    {
        Create,
    }

    public enum PackageType
    {
        Small,
    }

    public enum CustomerType
    {
        // the value a parcel carries when the caller sets none (the serializer sends it)
        Private,
    }
}
