/*
 * Names every document kind that the invoice classes can report through their Tipus property. Some
 * classes switch between two members, such as a delivery note and its handled variant.
 */
namespace BelsaVia
{
    /// <summary>
    /// Bizonylattípusok. Az adatbázisban a tag neve tárolódik (szamlak.tipus, bizonylattipus,
    /// szamlatipus oszlopok), ezért a nevek nem módosíthatók.
    /// </summary>
    public enum Szamlatipus
    {
        /// <summary>
        /// No member has an explicit value, so inserting one shifts the integer value of every
        /// later member, though each stored name stays the same.
        /// </summary>
        szamla,
        szallitolevel,
        szallitolevel_kezelt,
        visszaru,
        proforma,
        bizomanyikihelyezes,
        bizomanyikihelyezes_torolt,
        bizomanyivisszahelyezes,
        gyujtoszamla,
        gyujtoszamla_torolt,
        gyujto,
        sztornoszamla,
        pozitivsztornoszamla,
        szamlatomboseladas,
        szamlatomboseladassztorno,
        szamlatomboseladasvisszaru,
        foglalas,
        foglalas_torolve,
        termekminta,
        termekminta_sztorno,
        helyesbitoszamla,
        helyesbitosztorno,
        elolegszamla,
        arajanlat,
        arajanlatvisszaigazolasa,
        gyartoigarancia,
        selejtezes,
        szamlamentes,
        termekrendelese,
        megrendeles,
        penztarbizonylat,
        raktarjegy,
        ismeretlen,
        nullTipus,
        Null,
        Semmi
    }
}
