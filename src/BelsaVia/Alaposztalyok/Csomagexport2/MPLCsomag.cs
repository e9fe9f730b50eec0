/*
 * Builds a Hungarian Post (MPL) package record from a shipment create request and its result. The
 * constructor copies the sender's contact and address into Felado and takes the COD amount and
 * declared value from the first item. It also uses the tracking number as the barcode, sets only
 * the recipient's name, uses the item count as the package count and derives a PDF label path.
 * Nyomtat draws nothing on the page. SzallitasiMod reports the bulky variant when the first item
 * carries the K_TER extra service.
 */
using System;

using Ionic.Zip;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using MPLAPI_test;

namespace BelsaVia.Alaposztalyok.Csomagexport2
{
    class MPLCsomag : AbsztraktCsomag
    {
        private bool XL;
        public MPLCsomag(ShipmentCreateRequest shipmentCreateRequest, ShipmentCreateResult result)
        {
            Felado = new Cimadat
            {
                Nev = shipmentCreateRequest.Sender.Contact.Name,
                email = shipmentCreateRequest.Sender.Contact.Email,
                Hazszam = shipmentCreateRequest.Sender.Address.Address1,
                Iranyitoszam = shipmentCreateRequest.Sender.Address.PostCode,
                Telefon = shipmentCreateRequest.Sender.Contact.Phone,
                Utca = shipmentCreateRequest.Sender.Address.Address1,
                Varos = shipmentCreateRequest.Sender.Address.City,
            };
            // Only the first item's extra services are checked, and the result is kept for
            // SzallitasiMod.
            XL = shipmentCreateRequest.Item.FirstOrDefault().Services.Extra.Contains(ExtraServiceEnum.K_TER);
            Szallito.Nev = "Magyar Posta Zrt.";
            UtanvetOsszeg = (decimal)shipmentCreateRequest.Item.First().Services.Cod.Value;
            Ertek = (decimal)shipmentCreateRequest.Item.First().Services.Value.Value;
            Megjegyzes = shipmentCreateRequest.Recipient.Address.Remark;
            Vonalkod = result.TrackingNumber;
            Szamlaazonosito = shipmentCreateRequest.WebshopId;
            Cimzett.Nev = shipmentCreateRequest.Recipient.Contact.Name;
            Csomagszam = shipmentCreateRequest.Item.Count();
            // This needs Vonalkod, which is set a few lines above, so those assignments must stay
            // in this order; a tracking number "X1" gives "<current directory>\MPL\X1.pdf".
            pdfCimke = Directory.GetCurrentDirectory() + "\\MPL\\" + Vonalkod + ".pdf";
            lezart = false;
        }
        public string CimzettEgyebAdatok { get; protected set; }
        public bool CimzettRejtett { get; protected set; }

        public override void Nyomtat(PrintPageEventArgs e)
        {
            // Nothing is drawn, and setting HasMorePages to false ends the print job after this
            // one page.
            e.HasMorePages = false;
        }

        public override string getTrackingLink()
        {
            // The tracking number is appended to the query string as is, with no URL encoding.
            return "https://www.posta.hu/ugyfelszolgalat/nyomkovetes?ids=" + Vonalkod;
        }
        /// <summary>
        /// XL is fixed in the constructor, so the mode cannot change after construction.
        /// </summary>
        public override string SzallitasiMod { get
            {
                if (!XL)
                    return "MPL";
                else return "MPL TERJEDELMES";
            }}
    }
}
