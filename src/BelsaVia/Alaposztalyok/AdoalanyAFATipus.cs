using System.ComponentModel;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// A partner ÁFA szerinti besorolása; az adatbázisban a tag neve áll (EnumHelper.ParseEnum).
    /// </summary>
    public enum AdoalanyAFATipus
    {
        [Description("Ismeretlen")]
        ismeretlen,
        [Description("Magánszemély")]
        maganyszemely,
        [Description("Belföldi ÁFA alany")]
        belfoldiafaalany
    }
}
