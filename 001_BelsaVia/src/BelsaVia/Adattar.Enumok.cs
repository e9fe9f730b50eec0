namespace BelsaVia
{
    public partial class Adattar
    {
        /// <summary>
        /// A haszonkimutatás (getHaszon) csoportosítása.
        /// </summary>
        internal enum haszonCsoportositas
        {
            nincsSemmiSzerint,
            napSzerint,
            honapSzerint,
            partnerekSzerint,
            raktarakSzerint,
            uzletSzerint
        }

        /// <summary>
        /// Melyik beszerzési ár alapján számol a haszonkimutatás.
        /// </summary>
        internal enum haszonBeszarAlapja
        {
            aktBeszar,
            utolsoBeszar,
            sulyzottBeszar
        }
    }
}
