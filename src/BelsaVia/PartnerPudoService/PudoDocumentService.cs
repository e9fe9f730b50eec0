// A PUDO dokumentumszolgáltatás vonalkód-adata, ahogy a SprinterAPI.cs használja; a hívóból írva.
namespace BelsaVia.PudoDocumentService
{
    public class BarcodeData
    {
        public string Barcode { get; set; }
        public BarcodeType Type { get; set; }
    }

    public enum BarcodeType
    {
        BT_PackageBarcode,
    }
}
