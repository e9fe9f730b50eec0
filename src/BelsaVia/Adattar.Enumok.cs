/*
 * Holds the two option enums of the profit report, each value carrying a Description attribute
 * with its Hungarian label for display.
 */
namespace BelsaVia
{
    public partial class Adattar
    {
        /// <summary>
        /// A haszonkimutatás (getHaszon) csoportosítása; a leírást a haszon_javitott listája mutatja.
        /// </summary>
        internal enum haszonCsoportositas
        {
            /// <summary>
            /// As the first member, nincsSemmiSzerint has the value 0, so an unset field of this
            /// type means no grouping.
            /// </summary>
            [System.ComponentModel.Description("Nincs csoportosítás")]
            nincsSemmiSzerint,
            [System.ComponentModel.Description("Nap szerint")]
            napSzerint,
            [System.ComponentModel.Description("Hónap szerint")]
            honapSzerint,
            [System.ComponentModel.Description("Partnerek szerint")]
            partnerekSzerint,
            [System.ComponentModel.Description("Raktárak szerint")]
            raktarakSzerint,
            [System.ComponentModel.Description("Üzlet szerint")]
            uzletSzerint
        }

        /// <summary>
        /// Melyik beszerzési ár alapján számol a haszonkimutatás.
        /// </summary>
        internal enum haszonBeszarAlapja
        {
            /// <summary>
            /// aktBeszar is 0 and therefore the default; changing a Description alters only the
            /// shown label, not the member or its number.
            /// </summary>
            [System.ComponentModel.Description("Aktuális beszerzési ár")]
            aktBeszar,
            [System.ComponentModel.Description("Utolsó beszerzési ár")]
            utolsoBeszar,
            [System.ComponentModel.Description("Súlyozott beszerzési ár")]
            sulyzottBeszar
        }
    }
}
