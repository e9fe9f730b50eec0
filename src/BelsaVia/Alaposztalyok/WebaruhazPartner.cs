using BelsaVia.Alaposztalyok;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// A Partner with the id of a web-shop record and of a similar partner found for it, used when
    /// matching partners.
    /// </summary>
    public class WebaruhazPartner : Partner
    {
        private int webaruhazAzon;
        private int hasonloPartnerId;

        public WebaruhazPartner()
        {
        }

        public int WebaruhazAzon
        {
            get { return webaruhazAzon; }
            set { webaruhazAzon = value; }
        }

        public int HasonloPartnerId
        {
            get { return hasonloPartnerId; }
            set { hasonloPartnerId = value; }
        }
    }
}
