using System.ComponentModel;

namespace BelsaVia
{
    /// <summary>
    /// Webáruházi rendelés állapota; a tag neve kerül a webaruhaz.rendelesek.statusz mezőbe.
    /// </summary>
    public enum rendelesStatusz
    {
        /// <summary>
        /// Description holds the text shown to users. Renaming a member changes the value written
        /// to and matched in the statusz field.
        /// </summary>
        [Description("Feldolgozás alatt")] feldolgozas_alatt,
        [Description("Számlázható")] szamlazhato,
        [Description("Számlázva")] szamlazva,
        [Description("Futárnak átadva")] futarnak_atadva,
        [Description("Átvehető")] atveheto,
        [Description("Egyeztetés szükséges")] egyeztetes_szukseges,
        [Description("Beérkezés alatt")] beerkezes_alatt,
        [Description("Csomagolható")] csomagolhato,
        [Description("Törölve")] torolve
    }
}
