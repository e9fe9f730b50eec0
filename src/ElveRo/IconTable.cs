/*
 * Builds one parcel from an AbsztraktSzamla order, registers it with the partner PUDO SOAP service
 * (PartnerPudoClient), and wraps each accepted result for the caller. ChangeDatabase first resets
 * the static lists. It reads the delivery mode from property 16 and splits the street into name
 * and house number. It then fills either a pickup-point or a home-delivery Parcel and sends a
 * RegisterParcelContainerRequest over HTTPS. Each returned ParcelResult is matched back to the
 * sent parcel by barcode and added to VisualSprint as ActionScope or AddinList. The fields are
 * static, so each call replaces the previous call's lists, while the barcode counter sorszam
 * carries on from call to call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelsaVia;
using System.Windows.Forms;
using System.Web;
using BelsaVia.Segedosztalyok;
using BelsaVia.Adattartalmak;
using BelsaVia.Szamlak;
using System.ServiceModel;
using BelsaVia.PartnerPudoService;

namespace ElveRo
{
    class IconTable
    {
        /// <summary>
        /// Parcels sent in the current request; renewed at the start of each call and searched
        /// later to match results by barcode.
        /// </summary>
        static List<Parcel> Neworder = new List<Parcel>();
        /// <summary>
        /// Copy of the ParcelResult array from the last response that had results; renewed to empty
        /// at each call.
        /// </summary>
        static List<ParcelResult> ParrSell = new List<ParcelResult>();
        /// <summary>
        /// List returned by ChangeDatabase; renewed inside the service try block, so it holds the
        /// wrappers from the latest call that reached that point.
        /// </summary>
        public static List<FileContext> VisualSprint = new List<FileContext>();
        /// <summary>
        /// Sequence number for the barcode suffix; static, so it continues across calls and is
        /// reduced modulo 10 before use.
        /// </summary>
        static int sorszam = 0;

        /// <summary>
        /// Returns the wrappers for accepted parcels, or null when the service gives no response or
        /// no results, or a possibly partial list after a per-parcel error. A street without
        /// digits, or an unparsable weight on a pickup-point parcel, throws to the caller instead
        /// of being shown as a message.
        /// </summary>
        public static List<FileContext> ChangeDatabase(AbsztraktSzamla previousAddress, bool variablePosition)
        {
            bool defaultValue;
            bool houseNumber;
            bool flag;

            // Both lists are new for each call, and the two branches below exclude each other, so
            // the request carries exactly one parcel.
            Neworder = new List<Parcel>();
            ParrSell = new List<ParcelResult>();

            // Fixed prefix of every generated barcode.
            string barCode = "36";
            // The date part of the barcode is the current date, followed by the time of day.
            string value = "{0}";
            string text = string.Format(value, DateTime.Now.ToString("yyyy-MM-ddHHmmss"));
            
            Parcel parcel = new Parcel();
            // Keeps the counter within 0 to 9 before it is used: after a call that used 9 it
            // stands at 10, and this turns it back to 0, so the six-digit suffix never exceeds
            // 000009.
            sorszam %= 10;
            // A missing or unparsable property 16 counts as home delivery here; the Excel export
            // also takes a missing one as home delivery, but throws on an unparsable one.
            houseNumber = (!bool.TryParse(previousAddress.Tulajdonsagok[16].Ertek, out defaultValue) || !defaultValue);
            // Cash on delivery applies only to a Szamla paid by Utanvet with a positive total; in
            // every other case the amount to collect is 0.
            flag = (previousAddress is Szamla && ((Szamla)previousAddress).FizetesiMod == FizetesiMod.Utanvet && previousAddress.TeljesOsszeg > 0.0);
            string houseNumber2 = "";
            // A non-empty shipping postal code selects the separate shipping address, otherwise
            // the billing street is used; the same test picks the name, postal code and city
            // below.
            string text2 = previousAddress.Vevo.SzallitasicimIrszam != "" ? previousAddress.Vevo.SzallitasicimUtca : previousAddress.Vevo.Utca;
            try
            {
                // The street name is everything before the first digit. With no digit, IndexOfAny
                // gives -1 and Substring throws, which is rethrown with the order number and the
                // raw street. A leading digit gives an empty street name.
                houseNumber2 = text2.Substring(0, text2.IndexOfAny("1234567890".ToCharArray()));
            }
            catch (Exception)
            {
                throw new Exception(string.Concat(
                    new object[]
                    {
                        "Hiba a generálás során \n", 
                        previousAddress.SorszamTeljes, " : ", 
                        text2
                    }));
            }
            // The rest becomes the house number with dots and slashes removed, e.g. "Fő utca
            // 12/B." gives street "Fő utca " (trailing space kept) and number "12B".
            text2 = text2.Substring(houseNumber2.Length).Replace(".", "").Replace("/", "");
            // Pickup-point delivery: the parcel is addressed to the location id in property 15.
            if (!houseNumber)
            {
                parcel.ServiceType = ParcelServiceType.Normal;
                parcel.ParcelCreationStatus = ParcelCreationStatus.Create;
                // The barcode reads 36-<timestamp>-000003 for sequence 3; the post-increment
                // readies the counter for the next parcel.
                parcel.BarCode = string.Format("{0}-{1}-{2:000000}", barCode, text, sorszam++);
                parcel.AutorizationCode = previousAddress.Rendelesazonosito + "." + previousAddress.SorszamTeljes;
                parcel.PriceAtDelivery = (decimal)(flag ? previousAddress.TeljesOsszeg : 0.0);
                parcel.PriceAtDeliveryCurrency = "HUF";
                // The declared value has a floor of 5000: a total of 3200 sends 5000, and a total
                // of 12000 sends 12000.
                parcel.PackagePrice = (decimal)Math.Abs(Math.Max(previousAddress.TeljesOsszeg, 5000.0));
                parcel.PackagePriceCurrency = "HUF";
                parcel.CustomerName = (previousAddress.Vevo.SzallitasicimIrszam != "" ? previousAddress.Vevo.SzallitasicimNev : previousAddress.Vevo.Partnernev).Truncate(35);
                // The mobile number is preferred over the landline; either one is normalised by
                // ImageEditor.ChangeDatabase(string).
                parcel.CustomerPhone = ImageEditor.ChangeDatabase(previousAddress.Vevo.Mobil != "" ? previousAddress.Vevo.Mobil : previousAddress.Vevo.Telefon);
                parcel.CustomerEmail = previousAddress.Vevo.Email.Truncate(64);
                parcel.CustomerCountryCode = "HU";
                parcel.CustomerPostalCode = previousAddress.Vevo.SzallitasicimIrszam != "" ? previousAddress.Vevo.SzallitasicimIrszam : previousAddress.Vevo.Irszam;
                parcel.CustomerCity = Adattar.evz(previousAddress.Vevo.SzallitasicimIrszam != "" ? previousAddress.Vevo.SzallitasicimIrszam : previousAddress.Vevo.Irszam);
                parcel.CustomerAddress = houseNumber2.Truncate(100);
                parcel.CustomerStreetNumber = text2.Truncate(10);
                parcel.PackageType = PackageType.Small;
                // Grams in property 1 become whole kilograms: 2600 gives 3, and 2500 gives 2
                // because decimal Math.Round rounds half to even. Unlike the home-delivery branch,
                // an unparsable value throws here and leaves the method.
                parcel.PackageWeight = new decimal?((decimal)((int)Math.Round(decimal.Parse(previousAddress.Tulajdonsagok[1].Ertek) / 1000.0m, 0)));
                parcel.DestinationLocationId = previousAddress.Tulajdonsagok[15].Ertek.ToString();

                Neworder.Add(parcel);
            }
            // Home delivery: the same fields as above, plus parcel count, description, transit
            // time and delivery type, with fallbacks for bad numbers.
            if (houseNumber)
            {
                parcel.ServiceType = ParcelServiceType.HomeDeliver;
                parcel.ParcelCreationStatus = ParcelCreationStatus.Create;
                parcel.BarCode = string.Format("{0}-{1}-{2:000000}", barCode, text, sorszam++);
                parcel.AutorizationCode = previousAddress.Rendelesazonosito + "." + previousAddress.SorszamTeljes;
                parcel.PriceAtDelivery = (decimal)(flag ? previousAddress.TeljesOsszeg : 0.0);
                parcel.PriceAtDeliveryCurrency = "HUF";
                parcel.PackagePrice = (decimal)Math.Abs(Math.Max(previousAddress.TeljesOsszeg, 5000.0));
                parcel.PackagePriceCurrency = "HUF";
                parcel.CustomerName = (previousAddress.Vevo.SzallitasicimIrszam != "" ? previousAddress.Vevo.SzallitasicimNev : previousAddress.Vevo.Partnernev).Truncate(35);
                parcel.CustomerPhone = ImageEditor.ChangeDatabase(previousAddress.Vevo.Mobil != "" ? previousAddress.Vevo.Mobil : previousAddress.Vevo.Telefon);
                parcel.CustomerEmail = previousAddress.Vevo.Email.Truncate(64);
                parcel.CustomerCountryCode = "HU";
                parcel.CustomerPostalCode = previousAddress.Vevo.SzallitasicimIrszam != "" ? previousAddress.Vevo.SzallitasicimIrszam : previousAddress.Vevo.Irszam;
                parcel.CustomerCity = Adattar.evz(previousAddress.Vevo.SzallitasicimIrszam != "" ? previousAddress.Vevo.SzallitasicimIrszam : previousAddress.Vevo.Irszam);
                parcel.CustomerAddress = houseNumber2.Truncate(100);
                parcel.CustomerStreetNumber = text2.Truncate(10);

                try
                {
                    // Same rounding as the pickup branch, but any parse failure falls back to 1
                    // kg.
                    parcel.PackageWeight = new decimal?((decimal)Math.Round(decimal.Parse(previousAddress.Tulajdonsagok[1].Ertek.ToString()) / 1000.0m, 0));
                }
                catch
                {
                    parcel.PackageWeight = 1;
                }
                try
                {
                    // Parcel count comes from property 0, or 1 if it is missing or not an integer.
                    parcel.ParcelCount = int.Parse(previousAddress.Tulajdonsagok[0].Ertek);
                }
                catch
                {
                    parcel.ParcelCount = 1;
                }
                parcel.Description = previousAddress.Tulajdonsagok[17].Ertek;
                parcel.TransitTime = 2;
                parcel.DeliveryType = ParcelDeliveryType.OnlyDelivery;

                Neworder.Add(parcel);
            }
            // The partner code and token come from the business settings in Uzletadatok.
            RegisterParcelContainerRequest registerParcelContainerRequest = new RegisterParcelContainerRequest
            {
                PartnerCode = previousAddress.Uzletadatok.SPRINTERazonosito,
                ParcelContainer = Neworder.ToArray(),
                Supplier = Supplier.Partner,
                Token = previousAddress.Uzletadatok.SPRINTERtoken
            };
            try
            {
                VisualSprint = new List<FileContext>();
                // Transport security mode needs SPRINTERURL to be an https address.
                BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
                string sSOAPAddress = previousAddress.Uzletadatok.SPRINTERURL;
                EndpointAddress remoteAddress = new EndpointAddress(sSOAPAddress);
                using (PartnerPudoClient partnerPudo = new PartnerPudoClient(binding, remoteAddress))
                {
                    RegisterParcelContainerResponse registerParcelContainerResponseonse = partnerPudo.RegisterParcelContainer(registerParcelContainerRequest);
                    // A missing response or result array is reported to the user and yields null,
                    // not an empty list, so callers must check for null.
                    if (registerParcelContainerResponseonse == null || registerParcelContainerResponseonse.ParcelResults == null)
                    {
                        MainWindow.eya("Sprinter API nem választ. Lehet, hogy nincs eléréshez szükséges internet, vagy a Sprinter szervere nehéz időket él t.");
                        return null;
                    }
                    // The overall error code is only written to the console; per-parcel codes are
                    // checked below.
                    Console.WriteLine(string.Format("ResponseCode:{0}", registerParcelContainerResponseonse.ErrorCode));

                    ParrSell = registerParcelContainerResponseonse.ParcelResults.ToList();

                    foreach (ParcelResult packet in registerParcelContainerResponseonse.ParcelResults)
                    {

                        // "-1" counts as success. Any other code throws, the catch below shows the
                        // message, and wrappers added for earlier results stay in the returned
                        // list.
                        if (packet.ErrorCode != "-1")
                        {

                            throw new Exception(packet.ErrorCode + " : " + packet.ErrorMessageInternational);
                        }

                        foreach (Parcel parcel2 in Neworder)
                        {
                            // Each result is tied to the sent parcel through the barcode generated
                            // above.
                            if (parcel2.BarCode == packet.OriginalBarCode)
                            {

                                // Sender details copied from the SPRINTER settings; both wrapper
                                // types receive the same object.
                                LineSerializer interimBoxData = new LineSerializer
                                {
                                    previousAddress = previousAddress.Uzletadatok.SPRINTERcegnev,
                                    variablePosition = previousAddress.Uzletadatok.SPRINTERcegnev2,
                                    nameHandle = previousAddress.Uzletadatok.SPRINTERhazszam,
                                    activeData = previousAddress.Uzletadatok.SPRINTERtelefon,
                                    valuesCache = previousAddress.Uzletadatok.SPRINTERirszam,
                                    pathHeader = previousAddress.Uzletadatok.SPRINTERazonosito,
                                    activeId = previousAddress.Uzletadatok.SPRINTERutca,
                                    parentValues = previousAddress.Uzletadatok.SPRINTERvaros
                                };
                                // Home-delivery parcels become ActionScope and pickup-point
                                // parcels become AddinList; any other service type adds nothing.
                                // Each break ends the search once the matching parcel has been
                                // handled.
                                if (parcel2.ServiceType == ParcelServiceType.HomeDeliver)
                                {
                                    VisualSprint.Add(new ActionScope(parcel2, packet, interimBoxData)
                                    {
                                        afj = previousAddress.Uzletadatok.Logo
                                    });
                                    break;
                                }
                                if (parcel2.ServiceType != ParcelServiceType.Normal)
                                {

                                    break;
                                }
                                VisualSprint.Add(new AddinList(parcel2, packet, interimBoxData) 
                                {
                                    afj = previousAddress.Uzletadatok.Logo
                                });
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // Service and per-parcel errors end here as a message; the method still returns
                // VisualSprint, empty or partly filled.
                MainWindow.eya(string.Format("{0}", ex.Message));
            }
            return VisualSprint;
        }
    }
}
