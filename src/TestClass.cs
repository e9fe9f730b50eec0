/*
 * Sample code for the shipment API. One method constructs an MPLAPI_Client from an HttpClient and
 * credential strings. The other builds a full ShipmentCreateRequest with sender, recipient,
 * payment mode and two items. Neither method makes a network call.
 */
using BelsaVia;
using MPLAPI_test;
using System.Collections.Generic;
using System.Net.Http;

public class TestClass
    {
    public static void TestShipmentInsert()
    {
        // The arguments go in the order HttpClient, key, secret, customer code, then an empty
        // string.
        MPLAPI_Client client = new MPLAPI_Client(new HttpClient(), "YOUR_API_KEY", "YOUR_API_SECRET", "YOUR_CUSTOMER_CODE", "");
    }

    /// <summary>
    /// Each call returns a new request object, so a caller can change it without affecting later
    /// calls.
    /// </summary>
    public static ShipmentCreateRequest GetTestShipment()
    {
        // The agreement and bank account belong to the sender. The recipient uses a
        // DeliveryAddress with a remark field. GroupTogether is true for the two entries in Item.
        return new ShipmentCreateRequest
        {
            Developer = "Belsavia",
            WebshopId = "0",
            OrderId = "string",
            Sender = new Sender
            {
                Agreement = "YOUR_AGREEMENT_CODE",
                AccountNo = "YOUR_BANK_ACCOUNT_NO",
                Contact = new Contact
                {
                    Name = "Minta Webshop",
                    Email = "info@webshop.example",
                    Phone = "+3611234567"
                },
                Address = new Address
                {
                    PostCode = "1138",
                    City = "Budapest",
                    Address1 = "Dunavirág utca 2."
                }
            },
            PaymentMode = PaymentModeEnum.UV_AT,
            Tag = "pesti raktár",
            Recipient = new Recipient
            {
                Contact = new Contact
                {
                    Name = "Teszt Vevő",
                    Email = "vevo@recipient.example",
                    Phone = "+36201234567"
                },
                Address = new DeliveryAddress
                {
                    PostCode = "1084",
                    City = "Budapest",
                    Address = "Fecske utca 1",
                    Remark = "Nem jó a csengő, dudáljon a futár"
                }
            },
            GroupTogether = true,
            Item = new List<Item>
        {
            new Item
            {
                // Each item has its own weight in grams, basic and extra services, Cod and Value
                // amounts, and delivery mode. The second item repeats the first one's services but
                // uses 2000 g, Cod 6000 and Value 4500 instead of 1500 g, 5000 and 4200.
                CustomData1 = "Megrendelés: 26B22GR",
                CustomData2 = "Vevőkód: 14433344",
                Weight = new UnitValue
                {
                    Value = 1500,
                    Unit = UnitEnum.G
                },
                Services = new Service
                {
                    Basic = BasicServiceEnum.A_175_UZL,
                    Extra = new List<ExtraServiceEnum>
                    {
                        ExtraServiceEnum.K_UVT,
                        ExtraServiceEnum.K_ENY
                    },
                    Cod = 5000,
                    Value = 4200,
                    DeliveryMode = DeliveryModeEnum.HA
                }
            },
            new Item
            {
                CustomData1 = "Megrendelés: 2ndShipment",
                CustomData2 = "Vevőkód: 2ndCustomer",
                Weight = new UnitValue
                {
                    Value = 2000,
                    Unit = UnitEnum.G
                },
                Services = new Service
                {
                    Basic = BasicServiceEnum.A_175_UZL,
                    Extra = new List<ExtraServiceEnum>
                    {
                        ExtraServiceEnum.K_UVT,
                        ExtraServiceEnum.K_ENY
                    },
                    Cod = 6000,
                    Value = 4500,
                    DeliveryMode = DeliveryModeEnum.HA
                }
            }
        },
            PackageRetention = 5
        };
    }
    }
