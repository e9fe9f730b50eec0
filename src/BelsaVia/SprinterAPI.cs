/*
 * Sends one invoice's parcels to the courier's PUDO web service and turns each accepted parcel
 * into a label object. registerParcell builds one or two Parcel objects from the invoice and its
 * buyer and collects them in the static _parcelContainer. It then sends them in a single
 * RegisterParcelContainerRequest carrying the shop's partner code and token. Each returned
 * ParcelResult is matched back to its Parcel by barcode, and the parcel's service type decides
 * whether a SprinterHDCsomag or a SprinterFXCsomag is created. Phone formatting reuses
 * CsomagkuldoExportSprinter.telszamFormazasa, and the barcode sequence in _sorszam carries over
 * from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security.Tokens;
using System.Threading.Tasks;
using BelsaVia.Alaposztalyok.Csomagexport2;
using BelsaVia.PartnerPudoService;
using BelsaVia.PudoDocumentService;
using BelsaVia.Segedosztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia
{
    /// <summary>
    /// Registers an invoice's parcels with the courier's web service and returns label data for
    /// each accepted parcel.
    /// </summary>
    class SprinterAPI : CsomagkuldoAPI
    {
        /// <summary>
        /// Static fields are shared by every instance and reset on each call, so concurrent
        /// registrations would overwrite one another.
        /// </summary>
        private static List<Parcel> _parcelContainer = new List<Parcel>();
        /// <summary>
        /// Holds the results of the latest call. It is replaced with an empty list when a
        /// registration starts and again with the service's results when a response arrives.
        /// </summary>
        private static List<ParcelResult> _parcelResult = new List<ParcelResult>();
        /// <summary>
        /// Sequence number appended to every barcode. It keeps its value between calls and is
        /// reduced modulo 10 at the start of each one, e.g. a call starting at 9 with an exchange
        /// parcel uses 9 and 10, ends at 11, and the next call starts at 1.
        /// </summary>
        private static int _sorszam = 0;

        /// <summary>
        /// Pickup point invoices produce one parcel. Home delivery produces one parcel plus an
        /// exchange parcel when property 4 is "True". Any failure is shown to the user and the list
        /// built so far is returned; an empty response returns null.
        /// </summary>
        internal override async Task<List<AbsztraktCsomag>> registerParcell(AbsztraktSzamla szamla)
        {
            // darab is the fallback package weight, used whenever property 2 does not parse as a
            // decimal.
            int darab = 1;
            // This list is what the method returns. After a failure inside the request block, the
            // caller gets whatever labels were added before the failure.
            List<AbsztraktCsomag> csomagadatok = new List<AbsztraktCsomag>();
            // Both static lists are replaced rather than cleared, so no parcel from an earlier
            // invoice is sent again.
            _parcelContainer = new List<Parcel>();
            _parcelResult = new List<ParcelResult>();

            // Upper-cased once here and used as the start of every barcode built below.
            var vonalkodPrefix = szamla.Uzletadatok.SPRINTERvonalkodprefix.ToUpper();

            // Timestamp to the second. With the sequence digit below, it keeps barcodes apart
            // within one second, e.g. prefix + 240115093005 + 3.
            var sprId = DateTime.Now.ToString("yMMddHHmmss") ?? "";

            // This object is the first parcel in both branches; for an exchange, a fresh object
            // replaces it only after it has been added to the container.
            var parcelItem = new Parcel();

            // Keeps the sequence to a single digit; it can still exceed 9 within a call, since up
            // to two parcels increment it.
            _sorszam %= 10;

            // Property 0 must match the description of hazhozSprinter exactly for home delivery;
            // any other text means a pickup point.
            bool HDval = (szamla.Tulajdonsagok[0].Ertek == EnumHelper<SzallitasiMod>.GetEnumDescription(SzallitasiMod.hazhozSprinter.ToString()));
            // For example, a Szamla paid by Utanvet with a total of 12500 collects 12500, while
            // the same invoice paid another way, or any other AbsztraktSzamla subtype, collects 0.
            var utanvet = szamla is Szamla szlmA && (szlmA.FizetesiMod == FizetesiMod.Utanvet) && szamla.TeljesOsszeg > 0d;
            string cim = "";

            // A non-empty delivery postcode selects the delivery street, otherwise the main
            // street; the same test picks the name, postcode and city for every parcel below.
            var c = (szamla.Vevo.SzallitasicimIrszam != "" ? szamla.Vevo.SzallitasicimUtca : szamla.Vevo.Utca);

            try
            {
                // No digit in the street makes Substring throw; the message reports the bad
                // address and replaces the original exception.
                cim = c.Substring(0, c.IndexOfAny("0123456789".ToCharArray()));
            }
            catch (Exception ex)
            {
                // This exception leaves registerParcell. Request and result failures, by contrast,
                // are caught further down and shown to the user.
                throw new Exception("A(z) " + szamla.SorszamTeljes + " sorszámú bizonylat szállítási adata hibás: " + c);
            }
            // In the house number, a slash is written as PER and dots are dropped.
            c = c.Substring(cim.Length).Replace(".", "").Replace("/", "PER");    //PER = jel

            // HDval false means a pickup point parcel: ServiceType Normal, no DeliveryType, a
            // Small package, and property 16 as the destination point.
            if (HDval == false)
            {
                parcelItem.ServiceType = ParcelServiceType.Normal;
                parcelItem.ParcelCreationStatus = ParcelCreationStatus.Create;
                // With prefix ABC, timestamp 240115093005 and sequence 3, the barcode is
                // ABC2401150930053. The post-increment gives the next parcel built in the same
                // second a different final digit.
                parcelItem.BarCode = string.Format("{0}{1}{2}", vonalkodPrefix, sprId, _sorszam++);
                // The order identifier and the full invoice number joined by a semicolon, the same
                // text the Excel export writes.
                parcelItem.AutorizationCode = szamla.Rendelesazonosito.ToString() + ";" + szamla.SorszamTeljes;
                parcelItem.PriceAtDelivery = (decimal)(utanvet ? szamla.TeljesOsszeg : 0);
                parcelItem.PriceAtDeliveryCurrency = "HUF";
                // The declared value is the total, but at least 5000, e.g. a total of 3200 gives
                // 5000 and 12500 stays 12500.
                parcelItem.PackagePrice = Math.Abs(Math.Max((decimal)szamla.TeljesOsszeg, (decimal)5000));
                parcelItem.PackagePriceCurrency = "HUF";

                parcelItem.CustomerName = (szamla.Vevo.SzallitasicimIrszam != "" ? szamla.Vevo.SzallitasicimNev : szamla.Vevo.Partnernev).Truncate(35);
                // The mobile number is used unless it is an empty string, then the landline. The
                // formatter can return an empty string for numbers of four or fewer digits.
                parcelItem.CustomerPhone = CsomagkuldoExportSprinter.telszamFormazasa(szamla.Vevo.Mobil != "" ? szamla.Vevo.Mobil : szamla.Vevo.Telefon);
                parcelItem.CustomerEmail = (szamla.Vevo.Email).Truncate(64);
                parcelItem.CustomerCountryCode = "HU";
                parcelItem.CustomerPostalCode = szamla.Vevo.SzallitasicimIrszam != "" ? szamla.Vevo.SzallitasicimIrszam : szamla.Vevo.Irszam;
                // The city is looked up from the chosen postcode, not read from the partner
                // record.
                parcelItem.CustomerCity = Adattar.getVarosFromIranyitoszamok(parcelItem.CustomerPostalCode);
                parcelItem.CustomerAddress = cim.Truncate(100);
                parcelItem.CustomerStreetNumber = c.Truncate(10);
                parcelItem.PackageType = PackageType.Small;
                try
                {
                    // Weight is in whole units from property 2 divided by 1000; an unparsable
                    // value falls back to 1.
                    parcelItem.PackageWeight = (int)Math.Round((decimal.Parse(szamla.Tulajdonsagok[2].Ertek) / 1000), 0);
                }
                catch
                {
                    parcelItem.PackageWeight = darab;
                }
                // Property 16 names the pickup point that receives the parcel.
                parcelItem.DestinationLocationId = szamla.Tulajdonsagok[16].Ertek.ToString();

                _parcelContainer.Add(parcelItem);
            }
            else
            {
                // OnlyDelivery marks the outbound home delivery parcel. The label loop below uses
                // DeliveryType to tell it apart from the exchange parcel.
                parcelItem.ServiceType = ParcelServiceType.HomeDeliver;
                parcelItem.DeliveryType = ParcelDeliveryType.OnlyDelivery;
                parcelItem.ParcelCreationStatus = ParcelCreationStatus.Create;
                parcelItem.BarCode = string.Format("{0}{1}{2}", vonalkodPrefix, sprId, _sorszam++);
                parcelItem.AutorizationCode = szamla.Rendelesazonosito.ToString() + ";" + szamla.SorszamTeljes;
                parcelItem.PriceAtDelivery = (decimal)(utanvet ? szamla.TeljesOsszeg : 0);
                parcelItem.PriceAtDeliveryCurrency = "HUF";
                parcelItem.PackagePrice = Math.Abs(Math.Max((decimal)szamla.TeljesOsszeg, (decimal)5000));
                parcelItem.PackagePriceCurrency = "HUF";

                parcelItem.CustomerName = (szamla.Vevo.SzallitasicimIrszam != "" ? szamla.Vevo.SzallitasicimNev : szamla.Vevo.Partnernev).Truncate(35);
                parcelItem.CustomerPhone = CsomagkuldoExportSprinter.telszamFormazasa(szamla.Vevo.Mobil != "" ? szamla.Vevo.Mobil : szamla.Vevo.Telefon);
                parcelItem.CustomerEmail = (szamla.Vevo.Email).Truncate(64);
                parcelItem.CustomerCountryCode = "HU";
                parcelItem.CustomerPostalCode = szamla.Vevo.SzallitasicimIrszam != "" ? szamla.Vevo.SzallitasicimIrszam : szamla.Vevo.Irszam;
                parcelItem.CustomerCity = Adattar.getVarosFromIranyitoszamok(parcelItem.CustomerPostalCode);
                parcelItem.CustomerAddress = cim.Truncate(100);
                parcelItem.CustomerStreetNumber = c.Truncate(10);
                try
                {
                    // Here the weight stays a decimal, with no int cast. Math.Round on a decimal
                    // rounds halves to even, so 2500 gives 2 and 2600 gives 3.
                    parcelItem.PackageWeight = Math.Round((decimal.Parse(szamla.Tulajdonsagok[2].Ertek.ToString())) / 1000, 0);
                }
                catch
                {
                    parcelItem.PackageWeight = darab;
                }
                try
                {
                    // Parcel count comes from property 1, with 1 when it is not an integer.
                    parcelItem.ParcelCount = int.Parse(szamla.Tulajdonsagok[SzamlaTulajdonsag.Darabszam].Ertek);
                }
                catch
                {
                    parcelItem.ParcelCount = 1;
                }
                // Property 18 becomes the description, the same property the Excel export writes
                // as a column.
                parcelItem.Description = szamla.Tulajdonsagok[18].Ertek;
                // Transit time is fixed at 2 for both home delivery parcels.
                parcelItem.TransitTime = 2;

                // The outbound parcel is added first, so it comes before the exchange parcel in
                // the request array.
                _parcelContainer.Add(parcelItem);

                // Only the exact text True adds an exchange parcel; any other casing or value
                // sends the outbound parcel alone.
                if (szamla.Tulajdonsagok[4].Ertek == "True")
                {
                    // A new object is needed because the outbound Parcel is already in the
                    // container; setting fields on it again would change that entry.
                    parcelItem = new Parcel();

                    parcelItem.ServiceType = ParcelServiceType.HomeDeliver;
                    // The label loop checks for DeliveryAndReturns to build the label with sender
                    // and recipient swapped.
                    parcelItem.DeliveryType = ParcelDeliveryType.DeliveryAndReturns;
                    parcelItem.ParcelCreationStatus = ParcelCreationStatus.Create;
                    // The V in the exchange barcode keeps it distinct from the outbound parcel,
                    // which shares the same timestamp.
                    parcelItem.BarCode = string.Format("{0}V{1}{2}", vonalkodPrefix, sprId, _sorszam++);
                    parcelItem.AutorizationCode = szamla.Rendelesazonosito.ToString() + ";" + szamla.SorszamTeljes;
                    // The exchange parcel never collects cash, even on a cash on delivery invoice.
                    parcelItem.PriceAtDelivery = 0;
                    parcelItem.PriceAtDeliveryCurrency = "HUF";
                    // The exchange parcel declares the same value as the outbound one: the total,
                    // but at least 5000.
                    parcelItem.PackagePrice = Math.Abs(Math.Max((decimal)szamla.TeljesOsszeg, (decimal)5000));
                    parcelItem.PackagePriceCurrency = "HUF";

                    parcelItem.CustomerName = (szamla.Vevo.SzallitasicimIrszam != "" ? szamla.Vevo.SzallitasicimNev : szamla.Vevo.Partnernev).Truncate(35);
                    parcelItem.CustomerPhone = CsomagkuldoExportSprinter.telszamFormazasa(szamla.Vevo.Mobil != "" ? szamla.Vevo.Mobil : szamla.Vevo.Telefon);
                    parcelItem.CustomerEmail = (szamla.Vevo.Email).Truncate(64);
                    parcelItem.CustomerCountryCode = "HU";
                    parcelItem.CustomerPostalCode = szamla.Vevo.SzallitasicimIrszam != "" ? szamla.Vevo.SzallitasicimIrszam : szamla.Vevo.Irszam;
                    parcelItem.CustomerCity = Adattar.getVarosFromIranyitoszamok(parcelItem.CustomerPostalCode);
                    parcelItem.CustomerAddress = cim.Truncate(100);
                    parcelItem.CustomerStreetNumber = c.Truncate(10);
                    try
                    {
                        // This uses the same rounding and the same fallback of 1 as the outbound
                        // parcel, so both parcels carry the same weight.
                        parcelItem.PackageWeight = Math.Round((decimal.Parse(szamla.Tulajdonsagok[2].Ertek.ToString())) / 1000, 0);
                    }
                    catch
                    {
                        parcelItem.PackageWeight = darab;
                    }
                    try
                    {
                        parcelItem.ParcelCount = 1;
                    }
                    catch
                    {
                        parcelItem.ParcelCount = 1;
                    }
                    // The same marker is also written as the Megjegyzes of the exchange label
                    // below.
                    parcelItem.Description = "CSERECSOMAG";
                    parcelItem.TransitTime = 2;


                    _parcelContainer.Add(parcelItem);
                }
            }
            // One request carries every parcel built for this invoice, identified by the shop's
            // partner code and token.
            RegisterParcelContainerRequest request = new RegisterParcelContainerRequest()
            {
                PartnerCode = szamla.Uzletadatok.SPRINTERazonosito,
                ParcelContainer = _parcelContainer.ToArray(),
                Supplier = Supplier.Partner,
                Token = szamla.Uzletadatok.SPRINTERtoken,
            };

            try
            {
                csomagadatok = new List<AbsztraktCsomag>();
                // Process-wide settings: they affect every HTTP connection in the application, not
                // only this client.
                ServicePointManager.DefaultConnectionLimit = 9999;
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                // With Transport security, the configured URL must use the https scheme.
                BasicHttpsBinding binding = new BasicHttpsBinding(BasicHttpsSecurityMode.Transport);

                string url = szamla.Uzletadatok.SPRINTERURL;
                EndpointAddress address = new EndpointAddress(url);
                // The client is disposed when this block ends, including when a rejected result
                // throws inside it.
                using (var client = new PartnerPudoClient(binding, address))
                {
                    // The call is synchronous: the method has no await, so the caller waits for
                    // the service to reply.
                    RegisterParcelContainerResponse respons = client.RegisterParcelContainer(request);

                    // A missing response or result list is reported and returns null. Every other
                    // failure returns the list collected so far.
                    if (respons == null || respons.ParcelResults == null)
                    {
                        MainWindow.HibaUzenet("Üres válasz a PUDO -tól!");
                        return null;
                    }

                    // The overall error code is only logged; the loop still judges each parcel by
                    // its own result code.
                    Console.WriteLine("Head result: " + respons.ErrorCode);

                    List<BarcodeData> bdl = new List<BarcodeData>();

                    _parcelResult = respons.ParcelResults.ToList();
                    foreach (ParcelResult r in respons.ParcelResults)
                    {
                        Cimadat cimato = null;
                        // The first rejected parcel aborts processing; labels already added for
                        // earlier results stay in the returned list.
                        if (r.ErrorCode != "PSR_OK")
                        {
                            // The text combines the code and the international message; the outer
                            // catch shows it to the user.
                            throw new Exception(r.ErrorCode + ": " + r.ErrorMessageInternational);
                        }
                        foreach (Parcel p in _parcelContainer)
                        {
                            // Results are matched to sent parcels by the original barcode; a
                            // result with no match adds no label.
                            if (p.BarCode == r.OriginalBarCode)
                            {
                                // The shop's courier address from the business settings, built
                                // afresh for each matched parcel.
                                cimato = new Cimadat
                                {
                                    Nev = szamla.Uzletadatok.SPRINTERcegnev,
                                    Nev2 = szamla.Uzletadatok.SPRINTERcegnev2,
                                    Hazszam = szamla.Uzletadatok.SPRINTERhazszam,
                                    Telefon = szamla.Uzletadatok.SPRINTERtelefon,
                                    Iranyitoszam = szamla.Uzletadatok.SPRINTERirszam,
                                    KOD = szamla.Uzletadatok.SPRINTERazonosito,
                                    Utca = szamla.Uzletadatok.SPRINTERutca,
                                    Varos = szamla.Uzletadatok.SPRINTERvaros
                                };

                                if (p.ServiceType == ParcelServiceType.HomeDeliver)
                                {
                                    if (p.DeliveryType == ParcelDeliveryType.DeliveryAndReturns)
                                    {
                                        // For the exchange parcel, sender and recipient are
                                        // swapped: the customer is the sender and the shop's
                                        // courier address is the recipient.
                                        var csereCsomag = new SprinterHDCsomag(p, r, cimato)
                                        {
                                            Logo = szamla.Uzletadatok.Logo,
                                            Felado = new Cimadat()
                                            {
                                                Nev = (szamla.Vevo.SzallitasicimIrszam != "" ? szamla.Vevo.SzallitasicimNev : szamla.Vevo.Partnernev).Truncate(35),
                                                Nev2 = "",
                                                Hazszam = c.Truncate(10),
                                                Telefon = CsomagkuldoExportSprinter.telszamFormazasa(szamla.Vevo.Mobil != "" ? szamla.Vevo.Mobil : szamla.Vevo.Telefon),
                                                Iranyitoszam = szamla.Vevo.SzallitasicimIrszam != "" ? szamla.Vevo.SzallitasicimIrszam : szamla.Vevo.Irszam,
                                                KOD = szamla.Uzletadatok.SPRINTERazonosito,
                                                Utca = cim.Truncate(100),
                                                Varos = Adattar.getVarosFromIranyitoszamok(szamla.Vevo.SzallitasicimIrszam != "" ? szamla.Vevo.SzallitasicimIrszam : szamla.Vevo.Irszam)
                                            },
                                            Cimzett = cimato,
                                            Iranyszam = "HD " + r.DirectionNumberSender,
                                            Megjegyzes = "CSERECSOMAG"
                                        };

                                        csomagadatok.Add(csereCsomag);
                                    }
                                    else
                                    {
                                        // The outbound label is built from the parcel, its result
                                        // and the shop's address, with only the logo added.
                                        csomagadatok.Add(new SprinterHDCsomag(p, r, cimato)
                                        {
                                            Logo = szamla.Uzletadatok.Logo
                                        });
                                    }
                                }
                                // Pickup point parcels, with ServiceType Normal, get a
                                // SprinterFXCsomag label.
                                if (p.ServiceType == ParcelServiceType.Normal)
                                {
                                    csomagadatok.Add(new SprinterFXCsomag(p, r, cimato)
                                    {
                                        Logo = szamla.Uzletadatok.Logo
                                    });
                                }
                                // Stops at the first sent parcel whose barcode matches, so each
                                // result adds at most one label.
                                break;
                            }
                        }
                        // Always true here, because rejected results have already thrown. The
                        // collected barcodes are not used afterwards.
                        if(r.ErrorCode == "PSR_OK")
                        {
                            bdl.Add(new BarcodeData()
                            {
                                Barcode = r.NewBarCode,
                                Type = BarcodeType.BT_PackageBarcode,
                            });
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The error is shown and not rethrown, so the caller receives a partial list and
                // no exception.
                MainWindow.HibaUzenet("Hiba történt a csomagcímke létrehozása során: " + e.Message);
            }

            // This list is empty when the request fails before any match or when no result barcode
            // matches a sent parcel.
            return csomagadatok;
        }
    }
}
