/*
 * Holds one parcel shop's id, company, street, city, postal code, phone and email in private
 * fields, each exposed through a plain get/set property. The two constructors fill the same seven
 * values: one takes every parameter as optional in reverse field order and assigns through the
 * properties, the other takes them positionally in field order and writes the fields directly.
 */
namespace BelsaVia.Alaposztalyok.Csomagexport2
{
    class DPDParcelShop
    {

        private int id;
        private string company;
        private string street;
        private string city;
        private int pcode;
        private string phone;
        private string email;
        public string Email { get => email; set => email = value; }
        public string Phone { get => phone; set => phone = value; }
        public int PostalCode { get => pcode; set => pcode = value; }
        public string City { get => city; set => city = value; }
        public string Street { get => street; set => street = value; }
        public string Company { get => company; set => company = value; }
        public int ID { get => id; set => id = value; }
        /// <summary>
        /// Every parameter has a default, so a call with no arguments gives empty strings and zero
        /// for both numbers.
        /// </summary>
        public DPDParcelShop(string email = "", string phone = "", int postalCode = 0, string city = "", string street = "", string company = "", int iD = 0)
        {
            Email = email;
            Phone = phone;
            PostalCode = postalCode;
            City = city;
            Street = street;
            Company = company;
            ID = iD;
        }

        /// <summary>
        /// This constructor's parameter order is the reverse of the optional constructor's, so
        /// check the order when switching between them.
        /// </summary>
        public DPDParcelShop(int id, string company, string street, string city, int pcode, string phone, string email)
        {
            this.id = id;
            this.company = company;
            this.street = street;
            this.city = city;
            this.pcode = pcode;
            this.phone = phone;
            this.email = email;
        }
    }
}
